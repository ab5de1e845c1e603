using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Stealing.Infrastructure
{
    /// <summary>
    /// Looks a machine up in the stolen-vehicle list before a registration action.
    /// </summary>
    public class StealingCarChecker
    {
        private CarView _found;

        /// <summary>Checks the machine; remembers it when it is listed as stolen.</summary>
        public void CheckCar(CarView car)
        {
            _found = car != null && car.IsStolen ? car : null;
        }

        /// <summary>Gives whether the action may go on: false when the machine was found (told to the user when <paramref name="showMessage"/>).</summary>
        public bool ShowStealingIfFound(bool showMessage)
        {
            if (_found == null)
            {
                return true;
            }
            if (showMessage)
            {
                MdiManager.ShowMessage("Машина " + _found.Mark + " № " + _found.FactoryNumber + " числится в списке угнанных. Действие запрещено.",
                                       "Розыск", MessageBoxButton.OK, MessageBoxImage.Stop);
            }
            return false;
        }
    }
}
