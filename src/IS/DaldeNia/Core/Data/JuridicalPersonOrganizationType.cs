using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An organisational and legal form of a juridical person (ООО, АО ...).
    /// </summary>
    public class JuridicalPersonOrganizationType : DomainObject
    {
        public string Name { get; set; }
    }
}
