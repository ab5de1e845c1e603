/*
 * Builds a plain-text list of one person's unpaid fines from the rows of
 * dbo.AdministrativeViolationView.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.AdministrativeViolation
{
    /// <summary>
    /// Administrative violations (dbo.AdministrativeViolationSet).
    /// </summary>
    public class AdministrativeViolationDAO : GenericDAO<Core.Data.AdministrativeViolation>
    {
        public AdministrativeViolationDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's unpaid fines as text, a line each; empty when there are none.</summary>
        public string CheckPersonViolations(long personId)
        {
            // A row whose IsPaid is null also fails "not IsPaid", so only rows with IsPaid false
            // are listed, oldest first.
            var unpaid = _unitOfWork.ExecuteQuery<AdministrativeViolationView>(
                "select * from dbo.AdministrativeViolationView where Person_Id = {0} and not IsPaid order by ViolationDate", personId);
            // An empty string rather than a bare header lets the result be tested for emptiness.
            if (unpaid.Count == 0)
            {
                return string.Empty;
            }
            // Each fine starts with "\n", so the header and each fine take a line of their own.
            // Article 12.5 with a fine of 500 gives "dd.MM.yyyy ст. 12.5: 500 руб.". A missing
            // date leaves the line starting with " ст.".
            return "Неоплаченные штрафы владельца:" + string.Concat(unpaid.Select(x => "\n" + (x.ViolationDate.HasValue ? x.ViolationDate.Value.ToString("dd.MM.yyyy") : "")
                                                                                      + " ст. " + x.Article + ": " + x.Fine + " руб."));
        }
    }
}
