using System.Collections.Generic;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Called with the records a list form has finished with (chosen, loaded).
    /// </summary>
    public delegate void AfterExecuteActionList<T>(List<T> items);
}
