/*
 * A person list view model that lets the user mark person records as checked and fills a code
 * collection filtered by inspectorate. The constructor sets the initialized flag and loads codes
 * for the current inspectorate. After that, RefreshCollection reloads persons for the selected
 * inspectorate. The toolbar groups four check/uncheck commands, which change only the IsChecked
 * flags and then redraw the table through the view.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using System.Windows.Data;
using IS.DaldeNia.DAL.Payment;
using System.Collections;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class PersonFillOkatoViewModel : PersonDataViewModel
    {
        private MyGroupCommand AddGroupCommand = new MyGroupCommand
        {
            Caption = "",
            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png")
        };

        /// <summary>
        /// Kept as a field so each toolbar rebuild reuses the same group object, refilling its
        /// child commands.
        /// </summary>
        private MyGroupCommand CheckGroupCommand = new MyGroupCommand
        {
            Caption = "",
            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/check2_32.png"),
            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/check2_16.png")
        };


        public PersonFillOkatoViewModel(DataFormExecuteType executeType, IPersonDataView view)
            : base(executeType, view)
        {
            // The flag is set after the base constructor has run, so any RefreshCollection call
            // before this line does nothing.
            _initialized = true;
            UpdateOkatoCodeCollection(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate_Id);
        }

        /// <summary>
        /// Reloads the source data first, then reapplies the collection view's sorting and
        /// filtering, and only then asks the view to redraw its table.
        /// </summary>
        public void Refresh()
        {
            RefreshCollection();
            DataCollection.Refresh();
            _view.UpdateDataTable();
        }

        public ListCollectionView OkatoCodeCollection { get; private set; }
        public void UpdateOkatoCodeCollection(long? inspectorate_Id)
        {
            // With no inspectorate id, every code is loaded instead of a filtered subset.
            if (inspectorate_Id.HasValue)
            {
                OkatoCodeCollection = new ListCollectionView(GetDAO<OkatoDAO>().GetByInspectorateId(inspectorate_Id.Value));
            }
            else
                OkatoCodeCollection = new ListCollectionView(GetDAO<OkatoDAO>().GetAll());
        }

        /// <summary>
        /// Marks every item in the source list, including rows hidden by the view's filter, unlike
        /// CheckVisible, which touches only the rows the view reports.
        /// </summary>
        private void CheckAll()
        {
            (DataCollection.SourceCollection as List<PersonView>).ForEach(x => x.IsChecked = true);
            // The table is redrawn explicitly because the command changes item flags, not the
            // collection itself.
            _view.UpdateDataTable();
        }


        private void UncheckVisible()
        {
            _view.VisibleRows.ForEach(x => x.IsChecked = false);
            _view.UpdateDataTable();
        }

        private void CheckVisible()
        {
            _view.VisibleRows.ForEach(x => x.IsChecked = true);
            _view.UpdateDataTable();
        }
        private void UncheckAll()
        {
            (DataCollection.SourceCollection as List<PersonView>).ForEach(x => x.IsChecked = false);
            _view.UpdateDataTable();
        }

        /// <summary>
        /// Each read builds a new command, so the rights check for "IN" is evaluated at the moment
        /// the toolbar reads the property.
        /// </summary>
        public MyParentCommand CheckVisibleCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.OnlyModifyDataSource, CheckVisible, UserHasRights("IN"))
                {
                    Caption = "Отметить все видимые записи"
                };
            }
        }


        public MyParentCommand CheckAllCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.OnlyModifyDataSource, CheckAll, UserHasRights("IN"))
                {
                    Caption = "Отметить все записи"
                };
            }
        }


        public MyParentCommand UncheckAllCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.OnlyModifyDataSource, UncheckAll, UserHasRights("IN"))
                {
                    Caption = "Снять отметку со всех записей"
                };
            }
        }

        public MyParentCommand UncheckVisibleCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.OnlyModifyDataSource, UncheckVisible, UserHasRights("IN"))
                {
                    Caption = "Снять отметку со всех видимых записей"
                };
            }
        }

        protected override void RefreshCollection(PersonView item)
        {
            if (_initialized)
            {
                using (var unitOfWork = new UnitOfWork(false))
                {
                    // Persons are loaded for the selected inspectorate's id, or with a null id
                    // when none is selected; the item argument is passed on to
                    // CollectionHelper.Refresh together with the new data.
                    CollectionHelper.Refresh(base.DataCollection, new PersonViewDAO(unitOfWork).Get(false, SelectedInspectorate == null ? null : (long?)SelectedInspectorate.Id), item);
                }
                // Raised after the unit of work is disposed, so handlers run once loading has
                // finished.
                OnCollectionRefreshed();
            }
        }

        protected override void CreateToolBar()
        {
            // Clearing first lets CreateToolBar run repeatedly without stacking duplicate bars.
            Bars.Clear();
            BarModel mainBar = new BarModel();
            Bars.Add(mainBar);

            // The group object is reused, so its children are cleared to avoid adding the four
            // commands again on each rebuild.
            CheckGroupCommand.Commands.Clear();
            CheckGroupCommand.Commands.Add(CheckAllCommand);
            CheckGroupCommand.Commands.Add(CheckVisibleCommand);
            CheckGroupCommand.Commands.Add(UncheckAllCommand);
            CheckGroupCommand.Commands.Add(UncheckVisibleCommand);
            
            mainBar.Commands.Add(CheckGroupCommand);

            mainBar.Commands.Add(ShowCommand);
            mainBar.Commands.Add(RefreshCommand);
        }
    }
}
