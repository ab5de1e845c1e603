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
        /// Makes the person inactive: at once when <paramref name="saveChanges"/> (that row alone, nothing else the unit of
        /// work holds), else with the unit of work's next save.
        /// </summary>
        public void DeactivatePerson(long id, bool saveChanges)
        {
            if (saveChanges)
            {
                _unitOfWork.ExecuteCommand("update dbo.PersonSet set IsActive = false where Id = {0}", id);
            }
            else
            {
                GetById(id).IsActive = false;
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

        /// <summary>
        /// Looks for the active physical person the imported one is: same surname, first name, middle name (any case)
        /// and birth date and, when <paramref name="byPassport"/>, the same identity document number (spaces aside) and
        /// issue date; only among the persons of the inspectorate when <paramref name="onlyInInspectorate"/>.
        /// <paramref name="count"/> is how many persons match; their number is given when exactly one does.
        /// </summary>
        public long? FindPhysicalPersonNumber(PhysicalPerson person, bool byPassport, bool onlyInInspectorate, long inspectorateId,
            out int count)
        {
            string sql = "select distinct Number from dbo.PersonSet where PersonGroup_Id = 1 and IsActive"
                         + " and upper(Surname) = upper({0}) and upper(Firstname) = upper({1})"
                         + " and upper(coalesce(Middlename, '')) = upper({2}) and BirthDate::date = {3}::date";
            if (byPassport)
            {
                sql += " and replace(IdentityDocumentNumber, ' ', '') = {4} and IdentityDocumentIssueDate::date = {5}::date";
            }
            if (onlyInInspectorate)
            {
                sql += " and Inspectorate_Id = {6}";
            }
            List<long?> numbers = _unitOfWork.ExecuteQuery<long?>(sql, person.Surname ?? "", person.Firstname ?? "",
                person.Middlename ?? "", person.BirthDate, (person.IdentityDocumentNumber ?? "").Replace(" ", ""),
                person.IdentityDocumentIssueDate, inspectorateId);
            count = numbers.Count;
            return count == 1 ? numbers[0] : null;
        }

        /// <summary>
        /// Adds imported persons to the unit of work; with <paramref name="newNumbers"/> each gets a person number not used
        /// yet (new persons), else they keep theirs (new versions); with <paramref name="saveChanges"/> all the unit of work
        /// holds (with persons deactivated for new versions) is saved in one transaction.
        /// </summary>
        public void SavePhysicalList(List<PhysicalPerson> list, bool newNumbers, bool saveChanges)
        {
            long number = newNumbers ? new PersonDAO(_unitOfWork).GetPersonNumber() : 0;
            foreach (PhysicalPerson person in list)
            {
                if (newNumbers)
                {
                    person.Number = number++;
                }
                Set.Add(person);
            }
            if (saveChanges)
            {
                _unitOfWork.SaveChanges();
            }
        }
    }
}
