using System;
using System.Drawing;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A command that sits inside a group (<see cref="MyGroupCommand"/>): a menu item, or a colour
    /// legend entry when it is given a colour.
    /// </summary>
    public class MyParentCommand : MyCommand
    {
        public MyParentCommand(MyParentCommandType type, Action execute, bool canExecute)
            : base(execute, canExecute)
        {
            Type = type;
        }

        public MyParentCommand(MyParentCommandType type, Action execute)
            : this(type, execute, true)
        {
        }

        public MyParentCommand(MyParentCommandType type, Action execute, Color color)
            : this(type, execute, true)
        {
            Color = color;
        }

        public MyParentCommandType Type { get; private set; }

        /// <summary>The legend colour; empty for plain items.</summary>
        public Color Color { get; private set; }
    }
}
