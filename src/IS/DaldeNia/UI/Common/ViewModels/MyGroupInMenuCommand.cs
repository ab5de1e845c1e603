using System.Collections.ObjectModel;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A submenu inside a drop-down group: a caption with its own commands.
    /// </summary>
    public class MyGroupInMenuCommand : MyCommand
    {
        public MyGroupInMenuCommand()
            : base(null, true)
        {
            Commands = new ObservableCollection<MyCommand>();
        }

        public ObservableCollection<MyCommand> Commands { get; private set; }
    }
}
