using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.SpecialDocument.WinForms
{
    /// <summary>
    /// Checks a machine's special documents (PSM, SVR) against the list of written-off or stolen documents.
    /// </summary>
    public class StealingSpecialDocumentChecker
    {
        /// <summary>Gives false when the machine's PSM or SVR is listed (told to the user when <paramref name="showMessage"/>).</summary>
        public bool CheckDocuments(CarView car, bool showMessage)
        {
            if (!car.IsPsmSvrDiscarded)
            {
                return true;
            }
            if (showMessage)
            {
                MdiManager.ShowMessage("ПСМ или СВР машины № " + car.FactoryNumber + " числится в списке списанных или похищенных документов. Действие запрещено.",
                                       "Спецпродукция", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
            return false;
        }
    }
}
