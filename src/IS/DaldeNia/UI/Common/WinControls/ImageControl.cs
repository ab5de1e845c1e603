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
        }

        public ImageControlViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                byte[] data = value == null ? null : value.Image;
                _picture.Image = data == null ? null : Image.FromStream(new MemoryStream(data));
                _picture.Visible = data != null;
                _noImage.Visible = data == null;
            }
        }
    }
}
