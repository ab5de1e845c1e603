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
        /// Makes the person inactive at once: that row alone, nothing else the unit of work holds.
        /// </summary>
        public void DeactivatePerson(long id)
        {
            _unitOfWork.ExecuteCommand("update dbo.PersonSet set IsActive = false where Id = {0}", id);
        }
    }
}
