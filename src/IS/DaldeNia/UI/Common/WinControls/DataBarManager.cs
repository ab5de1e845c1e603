using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A bar manager whose bars show a view model's toolbars (<see cref="BarModel"/>s): the n-th model in
    /// the n-th bar (models beyond the bars in the last one). A command is a button that runs it, enabled
    /// as the command is; a <see cref="MyGroupCommand"/> drops down its commands, a
    /// <see cref="MyGroupInMenuCommand"/> is a submenu, a <see cref="MyParentCommand"/> with a colour is a
    /// legend entry showing the colour. The bars are filled again when the view model builds its toolbar
    /// anew or a group's commands change.
    /// </summary>
    public class DataBarManager : BarManager
    {
        private readonly List<Action> _unsubscribe = new List<Action>();
        private IAbstractDataViewModel _viewModel;
        private ObservableCollection<BarModel> _barsCollection;

        public DataBarManager()
        {
        }

        public DataBarManager(IContainer container)
            : base(container)
        {
        }

        /// <summary>The toolbars shown.</summary>
        public ObservableCollection<BarModel> BarsCollection
        {
            get { return _barsCollection; }
            set
            {
                _barsCollection = value;
                FillToolBar(this, value);
            }
        }

        public IAbstractDataViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (_viewModel != null)
                {
                    _viewModel.ToolbarCreated -= ViewModel_ToolbarCreated;
                }
                _viewModel = value;
                BarsCollection = value == null ? null : value.Bars;
                if (value != null)
                {
                    value.ToolbarCreated += ViewModel_ToolbarCreated;
                }
            }
        }

        /// <summary>Shows the toolbars in the manager's bars, in place of what they showed.</summary>
        public static void FillToolBar(DataBarManager manager, ObservableCollection<BarModel> bars)
        {
            manager._unsubscribe.ForEach(x => x());
            manager._unsubscribe.Clear();
            foreach (Bar bar in manager.Bars)
            {
                bar.ClearLinks();
            }
            for (int i = 0; bars != null && manager.Bars.Count > 0 && i < bars.Count; i++)
            {
                Bar bar = manager.Bars[Math.Min(i, manager.Bars.Count - 1)];
                foreach (MyCommand command in bars[i].Commands)
                {
                    bar.AddItem(manager.CreateItem(command, bars));
                }
            }
        }

        private BarItem CreateItem(MyCommand command, ObservableCollection<BarModel> bars)
        {
            BarItem item;
            ObservableCollection<MyCommand> commands = command is MyGroupCommand ? ((MyGroupCommand)command).Commands
                : command is MyGroupInMenuCommand ? ((MyGroupInMenuCommand)command).Commands : null;
            if (commands != null)
            {
                var subItem = new BarSubItem();
                foreach (MyCommand subCommand in commands)
                {
                    subItem.AddItem(CreateItem(subCommand, bars));
                }
                NotifyCollectionChangedEventHandler refill = (sender, e) => FillToolBar(this, bars);
                commands.CollectionChanged += refill;
                _unsubscribe.Add(() => commands.CollectionChanged -= refill);
                item = subItem;
            }
            else
            {
                item = new BarButtonItem();
            }
            var parent = command as MyParentCommand;
            item.Caption = command.Caption;
            item.Glyph = parent != null && !parent.Color.IsEmpty ? Swatch(parent.Color) : command.SmallGlyph ?? command.LargeGlyph;
            item.Enabled = command.IsEnabled;
            item.ItemClick += (sender, e) => command.Execute(null);
            EventHandler enable = (sender, e) => item.Enabled = command.IsEnabled;
            command.CanExecuteChanged += enable;
            _unsubscribe.Add(() => command.CanExecuteChanged -= enable);
            return item;
        }

        private static Image Swatch(Color color)
        {
            var image = new Bitmap(16, 16);
            using (var graphics = Graphics.FromImage(image))
            using (var brush = new SolidBrush(color))
            {
                graphics.FillRectangle(brush, 1, 1, 14, 14);
                graphics.DrawRectangle(Pens.Gray, 1, 1, 13, 13);
            }
            return image;
        }

        private void ViewModel_ToolbarCreated(object sender, EventArgs e)
        {
            FillToolBar(this, _viewModel.Bars);
        }
    }
}
