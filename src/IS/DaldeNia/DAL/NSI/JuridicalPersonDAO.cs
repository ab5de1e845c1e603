using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Juridical persons.
    /// </summary>
    public class JuridicalPersonDAO : GenericDAO<JuridicalPerson>
    {
        public JuridicalPersonDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Makes the person inactive and saves.
        /// </summary>
        public void DeactivatePerson(long id)
        {
            GetById(id).IsActive = false;
            _unitOfWork.SaveChanges();
        }
    }
}
