/*
 * Reads one person's prescriptions from dbo.AdministrativePrescriptionSet through the unit of work
 * the DAO is built on.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.AdministrativeViolation
{
    /// <summary>
    /// Rows of dbo.AdministrativePrescriptionSet.
    /// </summary>
    public class AdministrativePrescriptionDAO : GenericDAO<AdministrativePrescription>
    {
        public AdministrativePrescriptionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>The person's rows, newest first.</summary>
        public List<AdministrativePrescription> GetByPerson(long personId)
        {
            // personId fills {0} as a parameter; under desc, PostgreSQL puts rows with a null
            // PrescriptionDate first.
            return Set.SqlQuery("select * from dbo.AdministrativePrescriptionSet where Person_Id = {0} order by PrescriptionDate desc", personId);
        }
    }
}
