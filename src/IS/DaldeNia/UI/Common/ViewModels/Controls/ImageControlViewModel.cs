using System.Linq;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// The images (photos, scans) kept for one record (table dbo.ImageSet, keyed by the record's kind and Id).
    /// </summary>
    public class ImageControlViewModel : AbstractViewModel
    {
        /// <summary>The images of the record of kind <paramref name="objectType"/> with Id <paramref name="objectId"/>.</summary>
        public ImageControlViewModel(string objectType, long objectId, bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            _objectType = objectType;
            CurrentObjectId = objectId;
            using (var unitOfWork = new UnitOfWork())
            {
                Image = unitOfWork.ExecuteQuery<byte[]>("select Data from dbo.ImageSet where ObjectType = {0} and Object_Id = {1} order by Id",
                                                        objectType, objectId).FirstOrDefault();
            }
        }

        /// <summary>No images: the record keeps none.</summary>
        public ImageControlViewModel(bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
        }

        private readonly string _objectType;
        private bool _changed;

        public bool IsReadOnly { get; private set; }

        /// <summary>The record the images are saved for (a new record gets its Id on saving).</summary>
        public long CurrentObjectId { get; set; }

        /// <summary>The first image of the record (the bytes of an image file), or null.</summary>
        public byte[] Image { get; private set; }

        /// <summary>Whether the user may put an image: the view model is editable and keeps images.</summary>
        public bool CanChange
        {
            get { return !IsReadOnly && _objectType != null; }
        }

        /// <summary>Puts the user's image in place of the record's (kept by <see cref="SaveImages"/>).</summary>
        public void ChangeImage(byte[] data)
        {
            Image = data;
            _changed = true;
        }

        /// <summary>Keeps the image the user put as the record's (<see cref="CurrentObjectId"/>) only image.</summary>
        public void SaveImages()
        {
            if (!_changed || !CanChange)
            {
                return;
            }
            using (var unitOfWork = new UnitOfWork())
            {
                unitOfWork.ExecuteCommand("delete from dbo.ImageSet where ObjectType = {0} and Object_Id = {1}", _objectType, CurrentObjectId);
                unitOfWork.ExecuteCommand("insert into dbo.ImageSet (ObjectType, Object_Id, Data) values ({0}, {1}, {2})", _objectType, CurrentObjectId, Image);
            }
            _changed = false;
        }
    }
}
