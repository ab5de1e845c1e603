using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.SMEV
{
    /// <summary>
    /// Parameters of the portal (GEPS) message templates (table dbo.GEPSTemplateParamSet).
    /// </summary>
    public class GEPSTemplateParamDAO : GenericDAO<GEPSTemplateParam>
    {
        public GEPSTemplateParamDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// The parameters the template may use.
        /// </summary>
        public List<GEPSTemplateParam> GetParams(long templateId)
        {
            return Set.SqlQuery("select * from dbo.GEPSTemplateParamSet where GEPSTemplate_Id = {0} order by Id", templateId);
        }
    }
}
