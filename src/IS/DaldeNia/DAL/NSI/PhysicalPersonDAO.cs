using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Physical persons.
    /// </summary>
    public class PhysicalPersonDAO : GenericDAO<PhysicalPerson>
    {
        public PhysicalPersonDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Makes the person inactive; saves at once when <paramref name="saveChanges"/>, else with the unit of work's next save.
        /// </summary>
        public void DeactivatePerson(long id, bool saveChanges)
        {
            GetById(id).IsActive = false;
            if (saveChanges)
            {
                _unitOfWork.SaveChanges();
            }
        }

        /// <summary>
        /// Physical persons of an inspectorate, or of all inspectorates when null.
        /// </summary>
        public List<PhysicalPerson> GetByInspectorateId(long? inspectorateId)
        {
            return inspectorateId.HasValue
                ? Set.SqlQuery("select * from dbo.PersonSet where PersonGroup_Id = 1 and Inspectorate_Id = {0}", inspectorateId.Value)
                : Set.ToList();
        }
    }
}
