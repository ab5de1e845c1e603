using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A parameter a portal (GEPS) message template may use.
    /// </summary>
    public class GEPSTemplateParam : DomainObject
    {
        public long GEPSTemplate_Id { get; set; }

        public string ParamName { get; set; }
    }
}
