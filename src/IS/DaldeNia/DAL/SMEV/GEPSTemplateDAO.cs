using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.SMEV
{
    /// <summary>
    /// Portal (GEPS) message templates (table dbo.GEPSTemplateSet).
    /// </summary>
    public class GEPSTemplateDAO : GenericDAO<GEPSTemplate>
    {
        public GEPSTemplateDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// All templates read anew (what the unit of work held is dropped), so the list shows the edits saved by the
        /// edit form's own unit of work.
        /// </summary>
        public override List<GEPSTemplate> GetAll()
        {
            Set.Load();
            return Set.Local.ToList();
        }
    }
}
