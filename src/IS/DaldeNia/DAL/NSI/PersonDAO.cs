using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Persons of either kind (GetById gives a PhysicalPerson or a JuridicalPerson).
    /// </summary>
    public class PersonDAO : GenericDAO<Person>
    {
        public PersonDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// The person without its dependent rows (a person here has none loaded anyway).
        /// </summary>
        public Person GetByIdWithoutItems(long id)
        {
            return GetById(id);
        }

        /// <summary>
        /// A person number not used yet: one more than the largest.
        /// </summary>
        public long GetPersonNumber()
        {
            return _unitOfWork.ExecuteQuery<long>("select coalesce(max(Number), 0) + 1 from dbo.PersonSet").Single();
        }

        /// <summary>
        /// The number of the person with this Id (0 when it has none).
        /// </summary>
        public long GetNumber(long personId)
        {
            return _unitOfWork.ExecuteQuery<long?>("select Number from dbo.PersonSet where Id = {0}", personId).FirstOrDefault() ?? 0;
        }

        /// <summary>
        /// The tree of person groups: the root (all persons) and the physical and juridical groups.
        /// </summary>
        public List<PersonGroup> GetPersonGroupList()
        {
            return _unitOfWork.ExecuteQuery<PersonGroup>("select * from dbo.PersonGroupSet order by Id");
        }

        /// <summary>
        /// True when the person number has a version later than this one.
        /// </summary>
        public bool IsExistVersion(long number, int version)
        {
            return _unitOfWork.ExecuteQuery<bool>(
                "select exists (select 1 from dbo.PersonSet where Number = {0} and Version > {1})", number, version).Single();
        }
    }
}
