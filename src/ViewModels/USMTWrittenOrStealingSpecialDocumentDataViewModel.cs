/*
 * Backs a screen with two grids, each with its own filters and toolbar. The main grid lists
 * document rows filtered by the selected inspectorate and a date range. The second grid lists
 * exclusion rows of kind 2, filtered by a separate inspectorate and date range. The two toolbars
 * share one colour-legend group, which holds the five status colours. The exclusion grid's add,
 * view and refresh commands open the view's exclusion form and reload that grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.Platform.Common;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class USMTWrittenOrStealingSpecialDocumentDataViewModel : AbstractDataViewModel<USMTWrittenOrStealingSpecialDocumentView, USMTWrittenOrStealingSpecialDocument, USMTWrittenOrStealingSpecialDocumentViewDAO, IUSMTRegisterInformationDataView<USMTWrittenOrStealingSpecialDocument>>
    {
        /// <summary>
        /// A single group instance placed on both toolbars. Each toolbar build clears and refills
        /// its children, so the last build decides what both bars show.
        /// </summary>
        private MyGroupCommand ColorGroupCommand;
        private Inspectorate _inspectorate;
        public List<Inspectorate> Inspectorates { get; set; }
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                // A null value or a Code of 0 is stored as null, so the query receives a null Id.
                // The grid reloads even when the value is unchanged.
                if (_inspectorate != value)
                    _inspectorate = value == null || value.Code == 0 ? null : value;
                RefreshCollection();
                OnPropertyChanged(() => Inspectorate);
            }
        }
        private Inspectorate _inspectorateExclude;
        public Inspectorate InspectorateExclude
        {
            get { return _inspectorateExclude; }
            set 
            {
                // Same normalisation as Inspectorate: null or Code 0 becomes null.
                if (_inspectorateExclude != value)
                    _inspectorateExclude = value == null || value.Code == 0 ? null : value;
                // Reloads the exclusion grid (not while the constructor runs, before the list
                // exists).
                if (USMTExcludeUnavailableDocumentsDataCollection != null) RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
                OnPropertyChanged(() => InspectorateExclude);
            }
        }

        private DateTime? _startDate;
        public DateTime? StartDate
        {
            // While unset, the getter is recomputed on each read, giving 1 January of the current
            // year at midnight. The setter neither reloads the grid nor raises a change
            // notification.
            get { return _startDate ?? new DateTime(DateTime.Now.Year, 01, 01, 00, 00, 00, 00); }
            set { _startDate = value; }
        }

        private DateTime? _endDate;
        public DateTime? EndDate
        {
            // While unset, this is today at 23:59:59 plus 59 milliseconds, because the last
            // argument is milliseconds. It is recomputed on every read.
            get { return _endDate ?? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59); }
            set { _endDate = value; }
        }


        private DateTime? _startDateExclude;
        public DateTime? StartDateExclude
        {
            // Same default as StartDate, but read only by the exclusion query.
            get { return _startDateExclude ?? new DateTime(DateTime.Now.Year, 01, 01, 00, 00, 00, 00); }
            set { _startDateExclude = value; }
        }

        private DateTime? _endDateExclude;
        public DateTime? EndDateExclude
        {
            // Same default as EndDate, but read only by the exclusion query.
            get { return _endDateExclude ?? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59); }
            set { _endDateExclude = value; }
        }


        public USMTWrittenOrStealingSpecialDocumentDataViewModel(IUSMTRegisterInformationDataView<USMTWrittenOrStealingSpecialDocument> view) : base(view)
        {
            // Created first because CreateToolBarUSMTExclude below fills this group.
            ColorGroupCommand = new MyGroupCommand()
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png")
            };

            // The lookup list must exist before the two selections below search it.
            Inspectorates = GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate().ToList();
            // SingleOrDefault yields null when no inspectorate has the current Id, which leaves
            // the filter empty. It throws if more than one matches. Setting the property also
            // reloads the main grid.
            Inspectorate = Inspectorates.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
            // This runs before the exclusion list is created, so the setter's reload is skipped
            // here. The exclusion grid stays empty until a refresh or a new selection.
            InspectorateExclude = Inspectorates.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
            // Both the list and the bar collection must exist before CreateToolBarUSMTExclude,
            // which calls Clear on the bar collection.
            USMTExcludeUnavailableDocumentsDataCollection = new RangeListCollectionView(new List<USMTExcludeDateFromTheRegistryView>());
            BarUSMTExcludeSpec = new ObservableCollection<BarModel>();
            CreateToolBarUSMTExclude();
            RefreshCollection();
        }


        /// <summary>
        /// Обновить коллекцию данных
        /// </summary>
        protected override void RefreshCollection(USMTWrittenOrStealingSpecialDocumentView item)
        {
            // Replaces the grid contents with the rows for the chosen inspectorate and range, then
            // asks the view to redraw. The item argument is not used.
            CollectionHelper.Refresh(DataCollection, Client.GetByDate(Inspectorate?.Id,StartDate, EndDate));
            _view.UpdateGrid();
        }

        /// <summary>
        /// Обновить коллекцию исключений "невыгружаемые документы "
        /// </summary>

        protected void RefreshUSMTExcludeUnavailableDocumentsDataCollection(USMTExcludeDateFromTheRegistryView item)
        {
            // The item argument is ignored. The query always passes kind 2, the same kind
            // AddExclude gives new records.
            CollectionHelper.Refresh(USMTExcludeUnavailableDocumentsDataCollection, GetDAO<USMTExcludeDateFromTheRegistryViewDAO>().GetByDate(InspectorateExclude?.Id,StartDateExclude, EndDateExclude, 2));
            _view.UpdateExcludeGrid();
        }

        protected void RefreshUSMTExcludeUnavailableDocumentsDataCollection()
        {
            // Loads every kind-2 exclusion with no inspectorate or date filter.
            CollectionHelper.Refresh(USMTExcludeUnavailableDocumentsDataCollection, GetDAO<USMTExcludeDateFromTheRegistryViewDAO>().GetAll(2));
            _view.UpdateExcludeGrid();
        }

        /// <summary>
        /// Создать панель инструментов
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();
            Bars.Clear();

            var barSpec = new BarModel();
            barSpec.Commands.Add(AddCommand);
            barSpec.Commands.Add(ShowCommand);
            // The colour commands are properties that build new objects on each read, so every
            // rebuild adds fresh legend entries.
            ColorGroupCommand.Commands.Clear();
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(YellowColorCommand);
            ColorGroupCommand.Commands.Add(RedColorCommand);
            ColorGroupCommand.Commands.Add(BlueColorCommand);
            ColorGroupCommand.Commands.Add(LavenderColorCommand);
            barSpec.Commands.Add(RefreshCommand);
            barSpec.Commands.Add(ColorGroupCommand);

            Bars.Add(barSpec);
        }


        public ObservableCollection<BarModel> BarUSMTExcludeSpec
        {
            // Stored as a dependency property so that bindings see the value when the collection
            // is replaced.
            get { return (ObservableCollection<BarModel>)GetValue(BarUSMTExcludeSpecProperty); }
            set { SetValue(BarUSMTExcludeSpecProperty, value); }
        }
        public static readonly DependencyProperty BarUSMTExcludeSpecProperty = DependencyProperty.Register("BarUSMTExcludeSpec", typeof(ObservableCollection<BarModel>), typeof(USMTWrittenOrStealingSpecialDocumentDataViewModel));

        /// <summary>
        /// Создать панель инструментов
        /// </summary>
        protected void CreateToolBarUSMTExclude()
        {
            BarUSMTExcludeSpec.Clear();

            var barSpec = new BarModel();
            barSpec.Commands.Add(AddExcludeCommand);
            barSpec.Commands.Add(ShowExcludeCommand);
            // This clears the same group the main toolbar holds, then refills it with new
            // instances.
            ColorGroupCommand.Commands.Clear();
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(YellowColorCommand);
            ColorGroupCommand.Commands.Add(RedColorCommand);
            ColorGroupCommand.Commands.Add(BlueColorCommand);
            ColorGroupCommand.Commands.Add(LavenderColorCommand);
            barSpec.Commands.Add(RefresExcludeCommand);
            barSpec.Commands.Add(ColorGroupCommand);

            BarUSMTExcludeSpec.Add(barSpec);
        }

        public void DataGridExcludeDoubleClick()
        {
            // A double-click opens the selected row read-only. It does nothing when no row is
            // current.
            ShowExclude();
        }

        public virtual USMTExcludeDateFromTheRegistryView SelectedUSMTExclude
        {
            get
            {
                // The selection follows the collection view's current item rather than a
                // separately tracked field.
                if (USMTExcludeUnavailableDocumentsDataCollection.CurrentItem != null)
                {
                    USMTExcludeDateFromTheRegistryView item = USMTExcludeUnavailableDocumentsDataCollection.CurrentItem as USMTExcludeDateFromTheRegistryView;
                    // When the current item has the wrong type, the assert reports it and the
                    // getter then returns null.
                    System.Diagnostics.Trace.Assert(item != null, "Объект коллекции имеет неверный тип.");
                    return item;
                }
                else return null;
            }
        }

        private MyCommand AddExcludeCommand
        {
            get
            {
                // Each read builds a new command. It is enabled only when the user has the "IN"
                // right on the exclusion entity.
                return new MyCommand(AddExclude, UserHasRights<USMTExcludeDateFromTheRegistry>("IN"))
                {
                    Caption = "Добавить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png"),
                };
            }
        }

        private MyCommand EditExcludeCommand
        {
            get
            {
                // Enabled only with the "UP" right on the exclusion entity.
                return new MyCommand(EditExclude, UserHasRights<USMTExcludeDateFromTheRegistry>("UP"))
                {
                    Caption = "Изменить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png"),
                };
            }
        }

        private MyCommand ShowExcludeCommand
        {
            get
            {
                // Viewing is always enabled; ShowExclude itself checks for a selection.
                return new MyCommand(ShowExclude, true)
                {
                    Caption = "Просмотр",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/form_green_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png"),
                };
            }
        }

        public MyCommand RefresExcludeCommand
        {
            get
            {
                // Always enabled. It reloads using the current exclusion filters.
                return new MyCommand(RefresExclude, true)
                {
                    Caption = "Обновить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/refresh_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/refresh_16.png")
                };
            }
        }

        private void AddExclude()
        {
            // The new record is created with kind 2, matching the filter used when the list is
            // reloaded once it is saved.
            _view.EditExcludeForm.Execute(ExecuteType.Add, null, item => RefresExclude(), 2);
        }

        private void EditExclude()
        {
            if (SelectedUSMTExclude != null)
            {
                // The form gets the entity reloaded from its DAO by the row's Id, not the grid's
                // view row.
                _view.EditExcludeForm.Execute(ExecuteType.Edit, GetDAO<USMTExcludeDateFromTheRegistryDAO>().GetById(SelectedUSMTExclude.Id));
                // The grid is reloaded as soon as Execute returns, without a completion callback.
                RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
            }
        }

        private void ShowExclude()
        {
            if (SelectedUSMTExclude != null)
            {
                // The grid row itself is passed, with no callback and no kind, so nothing is
                // reloaded afterwards.
                _view.EditExcludeForm.Execute(ExecuteType.Show, SelectedUSMTExclude, null, null);
            }
        }

        private void RefresExclude()
        {
            // Delegates to the filtered overload; the null item is ignored there.
            RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
        }

        /// <summary>
        /// Stays null until the constructor assigns it, and InspectorateExclude's setter checks for
        /// that.
        /// </summary>
        public RangeListCollectionView USMTExcludeUnavailableDocumentsDataCollection { get; set; }

        private MyParentCommand GreenColorCommand
        {
            get
            {
                // A legend entry with no action. The colour and caption tell the user which status
                // the colour marks: successfully processed.
                return new MyParentCommand(MyParentCommandType.Colored, null, System.Drawing.Color.LightGreen)
                {
                    Caption = "- Запись успешно обработана"
                };
            }
        }

        private MyParentCommand YellowColorCommand
        {
            get
            {
                // Legend entry: record marked for sending.
                return new MyParentCommand(MyParentCommandType.Colored, null, System.Drawing.Color.Yellow)
                {
                    Caption = "- Запись отмечена на отправку"
                };
            }
        }

        private MyParentCommand RedColorCommand
        {
            get
            {
                // Legend entry: record processed with errors.
                return new MyParentCommand(MyParentCommandType.Colored, null, System.Drawing.Color.Red)
                {
                    Caption = "- Запись обработана с ошибками"
                };
            }
        }

        private MyParentCommand BlueColorCommand
        {
            get
            {
                // Legend entry: record being processed.
                return new MyParentCommand(MyParentCommandType.Colored, null, System.Drawing.Color.LightBlue)
                {
                    Caption = "- Запись в обработке"
                };
            }
        }

        private MyParentCommand LavenderColorCommand
        {
            get
            {
                // Legend entry for any other state.
                return new MyParentCommand(MyParentCommandType.Colored, null, System.Drawing.Color.Lavender)
                {
                    Caption = "- Другое"
                };
            }
        }
    }
}
