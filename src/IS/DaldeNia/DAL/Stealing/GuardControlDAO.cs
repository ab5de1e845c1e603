using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    /// <summary>
    /// Persons under guard control. A record names a physical person by full name and birth date, a juridical one by
    /// INN; the view dbo.GuardControlPerson joins the records to the persons they name.
    /// </summary>
    public class GuardControlDAO : GenericDAO<GuardControl>
    {
        public GuardControlDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// Whether the person is under guard control.
        /// </summary>
        public bool CheckPerson(PersonView person)
        {
            return _unitOfWork.ExecuteQuery<bool>("select exists(select 1 from dbo.GuardControlPerson where Person_Id = {0})", person.Id).Single();
        }

        /// <summary>
        /// The notes of the person's guard control records, one a record (null where a record has none).
        /// </summary>
        public List<string> GetNote(PersonView person)
        {
            return _unitOfWork.ExecuteQuery<string>("select Note from dbo.GuardControlPerson where Person_Id = {0} order by GuardControl_Id", person.Id);
        }
    }
}
