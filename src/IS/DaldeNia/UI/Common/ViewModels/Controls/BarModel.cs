using System.Collections.ObjectModel;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// One toolbar: its commands in order.
    /// </summary>
    public class BarModel
    {
        public BarModel()
        {
            Commands = new ObservableCollection<MyCommand>();
        }

        public ObservableCollection<MyCommand> Commands { get; private set; }
    }
}
