/*
 * Gives organisation types only the inherited GenericDAO reads, creation, saves and deletes.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// Rows of dbo.JuridicalPersonOrganizationTypeSet.
    /// </summary>
    public class JuridicalPersonOrganizationTypeDAO : GenericDAO<JuridicalPersonOrganizationType>
    {
        /// <summary>
        /// Only passes the shared unit of work on.
        /// </summary>
        public JuridicalPersonOrganizationTypeDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }
    }
}
