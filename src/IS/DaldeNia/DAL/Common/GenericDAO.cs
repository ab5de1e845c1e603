using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Base of the DAO classes: reads and writes the rows of T through a unit of work.
    /// </summary>
    public class GenericDAO<T> where T : DomainObject, new()
    {
        /// <summary>
        /// The unit of work the DAO reads and writes through (public: screens reach its sets).
        /// </summary>
        public UnitOfWork _unitOfWork;

        public GenericDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// The set of T in the unit of work.
        /// </summary>
        protected EntitySet<T> Set
        {
            get { return _unitOfWork.DbSet<T>(); }
        }

        /// <summary>
        /// The row with this Id (tracked), or null.
        /// </summary>
        public virtual T GetById(long id)
        {
            return Set.Find(id);
        }

        /// <summary>
        /// All rows (tracked).
        /// </summary>
        public virtual List<T> GetAll()
        {
            return Set.ToList();
        }

        /// <summary>
        /// Adds the object to the unit of work if it is not tracked yet and saves all changes.
        /// </summary>
        public virtual void Save(T item)
        {
            Set.Add(item);
            _unitOfWork.SaveChanges();
        }

        /// <summary>
        /// A new object, added to the unit of work (inserted by the next save).
        /// </summary>
        public virtual T Create()
        {
            return Set.Add(new T());
        }

        /// <summary>
        /// Removes the object: its row is deleted by the next save.
        /// </summary>
        public virtual void Delete(T item)
        {
            Set.Remove(item);
        }

        /// <summary>
        /// Deletes the object's row at once; a delete the database refuses is taken back, so the object stays.
        /// </summary>
        public virtual void DeleteAndCommit(T item)
        {
            Delete(item);
            try
            {
                _unitOfWork.SaveChanges();
            }
            catch
            {
                Set.Add(item);
                throw;
            }
        }

        /// <summary>
        /// Deletes the row with this Id at once.
        /// </summary>
        public virtual void DeleteAndCommit(long id)
        {
            DeleteAndCommit(GetById(id));
        }

        /// <summary>
        /// Takes the object out of the unit of work's local objects, as EF's Local.Remove: a new object is
        /// dropped, a saved one is deleted by the next save.
        /// </summary>
        public virtual void DeleteFromLocal(T item)
        {
            Set.Local.Remove(item);
        }

        /// <summary>
        /// Reads all rows anew into the unit of work, dropping what it held.
        /// </summary>
        public virtual void Load()
        {
            Set.Load();
        }
    }
}
