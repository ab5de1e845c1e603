/*
 * Shows a view model's image bytes zoomed in a picture box, or a "Нет фото" label when there are
 * none. Setting ViewModel decodes the bytes and makes exactly one of the two filling controls
 * visible. A double click on either control, when the view model allows change, passes a chosen
 * file's bytes to the view model and sets ViewModel again to redraw.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Shows the image of its view model's record (a person's photo, say), or says there is none.
    /// </summary>
    public class ImageControl : UserControl
    {
        private readonly PictureBox _picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label _noImage = new Label { Dock = DockStyle.Fill, Text = "Нет фото", TextAlign = ContentAlignment.MiddleCenter };
        private ImageControlViewModel _viewModel;

        public ImageControl()
        {
            Controls.Add(_picture);
            Controls.Add(_noImage);
            _picture.DoubleClick += (sender, e) => ChangeImage();
            _noImage.DoubleClick += (sender, e) => ChangeImage();
        }

        /// <summary>Lets the user choose an image file for an editable view model (on a double click).</summary>
        private void ChangeImage()
        {
            if (_viewModel == null || !_viewModel.CanChange)
            {
                return;
            }
            using (var dialog = new OpenFileDialog { Filter = "Изображения|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _viewModel.ChangeImage(File.ReadAllBytes(dialog.FileName));
                    // Assigning the same view model reruns the setter, which decodes the new bytes
                    // and swaps the visible control.
                    ViewModel = _viewModel;
                }
            }
        }

        public ImageControlViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                byte[] data = value == null ? null : value.Image;
                // The stream stays open, as an Image made from a stream needs it for the image's
                // lifetime.
                _picture.Image = data == null ? null : Image.FromStream(new MemoryStream(data));
                _picture.Visible = data != null;
                _noImage.Visible = data == null;
            }
        }
    }
}
