using System.Collections.ObjectModel;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A toolbar button that drops down its commands.
    /// </summary>
    public class MyGroupCommand : MyCommand
    {
        public MyGroupCommand()
            : base(null, true)
        {
            Commands = new ObservableCollection<MyCommand>();
        }

        public ObservableCollection<MyCommand> Commands { get; private set; }
    }
}
