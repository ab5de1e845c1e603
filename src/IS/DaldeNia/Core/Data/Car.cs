using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A registered machine (dbo.CarSet); the lists show it as <see cref="CarView"/>.
    /// </summary>
    public class Car : DomainObject
    {
    }
}
