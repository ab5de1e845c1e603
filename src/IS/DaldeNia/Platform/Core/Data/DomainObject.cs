using System.ComponentModel;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Base of every entity: a row of a table (or view) with a bigint key.
    /// </summary>
    public class DomainObject : IDataErrorInfo
    {
        /// <summary>
        /// Key of the row; 0 while the row is not saved yet.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Error of the whole object; null when it is valid. UnitOfWork.SaveChanges refuses to save an object with an error.
        /// </summary>
        public virtual string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Error of one property; null when it is valid.
        /// </summary>
        public virtual string this[string columnName]
        {
            get { return null; }
        }
    }
}
