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
            using (var unitOfWork = new UnitOfWork())
            {
                Image = unitOfWork.ExecuteQuery<byte[]>("select Data from dbo.ImageSet where ObjectType = {0} and Object_Id = {1} order by Id",
                                                        objectType, objectId).FirstOrDefault();
            }
        }

        public bool IsReadOnly { get; private set; }

        /// <summary>The first image of the record (the bytes of an image file), or null.</summary>
        public byte[] Image { get; private set; }
    }
}
