using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A ban on a person's use of machines imposed by the bailiffs (FSSP).
    /// </summary>
    public class UTMLimitationByFSSP : DomainObject
    {
    }
}
