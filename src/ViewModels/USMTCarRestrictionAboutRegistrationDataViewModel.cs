/*
 * A view model behind two grids: registration records filtered by inspectorate and date range, and
 * exclusion records filtered by a separate inspectorate and date range. The constructor loads the
 * inspectorates and selects the one whose Id matches Current.Inspectorate_Id for both filters. It
 * then creates the exclusion collection and its toolbar, and loads both grids. Setting
 * Inspectorate calls the base RefreshCollection. Setting InspectorateExclude reloads the exclusion
 * grid once that grid's collection exists. Unset dates default to January 1 of the current year
 * through the end of today.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
	public class USMTCarRestrictionAboutRegistrationDataViewModel : AbstractDataViewModel<USMTCarRestrictionAboutRegistrationView, USMTCarRestrictionAboutRegistration, USMTCarRestrictionAboutRegistrationViewDAO, IUSMTRegisterInformationDataView<USMTCarRestrictionAboutRegistration>>
    {
        #region Props

        /// <summary>
        /// One group instance is shared by both toolbars, and each toolbar builder clears and
        /// refills its Commands, so after either runs it holds a single GreenColorCommand.
        /// </summary>
        private MyGroupCommand ColorGroupCommand;
        /// <summary>
        /// Filled once in the constructor and used as the source list for both inspectorate
        /// filters.
        /// </summary>
        public List<Inspectorate> Inspectorates { get; set; }

        private Inspectorate _inspectorate;
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                if (_inspectorate != value)
                {
                    // An inspectorate with Code 0 is stored as null, meaning no filter, so the
                    // query gets a null id. Because null is stored instead of the incoming item,
                    // assigning that same Code-0 item again passes the inequality check and
                    // refreshes again.
                    _inspectorate = (value != null && value.Code != 0) ? value : null;
                    // The reload runs before the change notification, so it uses the new filter.
                    // During construction it also runs before the exclusion collection exists.
                    RefreshCollection();
                    OnPropertyChanged(() => Inspectorate);
                }
            }
        }

        private Inspectorate _inspectorateExclude;
        public Inspectorate InspectorateExclude
        {
            get { return _inspectorateExclude; }
            set
            {
                if (_inspectorateExclude != value)
                {
                    _inspectorateExclude = (value != null && value.Code != 0) ? value : null;
                    // Reloads the exclusions grid (not yet made when the constructor sets this).
                    if (USMTExcludeUnavailableDocumentsDataCollection != null)
                    {
                        RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
                    }
                    OnPropertyChanged(() => InspectorateExclude);
                }
            }
        }

        private DateTime? _startDate;
        public DateTime? StartDate
        {
            // The getter never returns null: an unset start yields January 1 of the current year
            // at midnight. Setting a date does not refresh anything, so the new value only takes
            // effect on the next refresh.
            get { return _startDate ?? new DateTime(DateTime.Now.Year, 1, 1); }
            set { _startDate = value; }
        }

        private DateTime? _endDate;
        public DateTime? EndDate
        {
            // The seventh DateTime argument is milliseconds, so the default upper bound is today
            // at 23:59:59.059.
            get { return _endDate ?? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59); }
            set { _endDate = value; }
        }

        private DateTime? _startDateExclude;
        public DateTime? StartDateExclude
        {
            // Same default as StartDate, but read only by the exclusion query.
            get { return _startDateExclude ?? new DateTime(DateTime.Now.Year, 1, 1); }
            set { _startDateExclude = value; }
        }

        private DateTime? _endDateExclude;
        public DateTime? EndDateExclude
        {
            // Same default as EndDate, down to the 59 milliseconds, but read only by the exclusion
            // query.
            get { return _endDateExclude ?? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59); }
            set { _endDateExclude = value; }
        }


        #endregion

        #region Collections

        public USMTCarRestrictionAboutRegistrationDataViewModel(IUSMTRegisterInformationDataView<USMTCarRestrictionAboutRegistration> view)
            : base(view)
		{
            // Caption is empty, so only the palette glyph represents the color legend group.
            ColorGroupCommand = new MyGroupCommand
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
            };
			
            // Loaded first, because the next two lines search this list.
            Inspectorates =
				GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate().ToList();
            // SingleOrDefault returns null when no inspectorate matches, which leaves the main
            // grid unfiltered. It throws if more than one item shares that Id.
            Inspectorate = Inspectorates.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
            InspectorateExclude = Inspectorates.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
            // Starts empty. It must be assigned before the final refresh, which fills it through
            // CollectionHelper.Refresh.
            USMTExcludeUnavailableDocumentsDataCollection = new RangeListCollectionView(new List<USMTExcludeDateFromTheRegistryView>());
            // The dependency property defaults to null, so the collection must exist before
            // CreateToolBarUSMTExclude calls Clear on it.
            BarUSMTExcludeCar = new ObservableCollection<BarModel>();
            CreateToolBarUSMTExclude();
            RefreshCollection();
            // The item argument is not read by this overload, so null is passed.
            RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
		}

        #endregion

        #region Update collection.


            protected override void RefreshCollection(USMTCarRestrictionAboutRegistrationView item)
            {
                // Loads records by inspectorate id (null when there is no filter) and the
                // StartDate/EndDate defaults, then asks the view to redraw the grid. The item
                // parameter is ignored.
                CollectionHelper.Refresh(DataCollection, Client.GetByDate(Inspectorate == null ? (long?)null : Inspectorate.Id, StartDate, EndDate));
                _view.UpdateGrid();
            }


            protected void RefreshUSMTExcludeUnavailableDocumentsDataCollection(USMTExcludeDateFromTheRegistryView item)
            {
                // Uses the exclusion filters only, never the main-grid Inspectorate or dates. The
                // trailing argument 1 is the same value the unfiltered GetAll overload passes.
                CollectionHelper.Refresh(USMTExcludeUnavailableDocumentsDataCollection, 
                                         GetDAO<USMTExcludeDateFromTheRegistryViewDAO>().GetByDate(InspectorateExclude == null ? (long?)null : InspectorateExclude.Id, StartDateExclude, EndDateExclude, 1));
                _view.UpdateExcludeGrid();
            }


            /// <summary>
            /// This overload ignores InspectorateExclude and the exclusion dates, replacing the
            /// grid contents with everything GetAll(1) returns.
            /// </summary>
            protected void RefreshUSMTExcludeUnavailableDocumentsDataCollection()
            {
                CollectionHelper.Refresh(USMTExcludeUnavailableDocumentsDataCollection,
                                         GetDAO<USMTExcludeDateFromTheRegistryViewDAO>().GetAll(1));
                _view.UpdateExcludeGrid();
            }

        #endregion

        #region Tool bar.

            /// <summary>
            /// Builds the main toolbar as one bar in this order: add, show, refresh, then the color
            /// legend group.
            /// </summary>
            protected override void CreateToolBar()
            {
                Bars.Clear();
                Bars.Clear();
                var collection = new BarModel();
                collection.Commands.Add(AddCommand);
                collection.Commands.Add(ShowCommand);
                // Clearing first keeps the shared group from collecting a duplicate green entry
                // each time a toolbar is rebuilt.
                ColorGroupCommand.Commands.Clear();
                ColorGroupCommand.Commands.Add(GreenColorCommand);
                
                collection.Commands.Add(RefreshCommand);
                collection.Commands.Add(ColorGroupCommand);
                Bars.Add(collection);
            }


            public ObservableCollection<BarModel> BarUSMTExcludeCar
            {
                get { return (ObservableCollection<BarModel>)GetValue(BarUSMTExcludeCarProperty); }
                set { SetValue(BarUSMTExcludeCarProperty, value); }
            }

            /// <summary>
            /// Registered with a null default. The constructor assigns the real collection before
            /// building the exclusion toolbar.
            /// </summary>
            public static readonly DependencyProperty BarUSMTExcludeCarProperty =
                DependencyProperty.Register("BarUSMTExcludeCar", typeof(ObservableCollection<BarModel>), typeof(USMTCarRestrictionAboutRegistrationDataViewModel),
                new PropertyMetadata(null));

            /// <summary>
            /// Builds the exclusion toolbar in the same layout as the main one, using the exclusion
            /// add, show and refresh commands.
            /// </summary>
            protected void CreateToolBarUSMTExclude()
            {
                BarUSMTExcludeCar.Clear();
                var collection = new BarModel();
                collection.Commands.Add(AddExcludeCommand);
                collection.Commands.Add(ShowExcludeCommand);
                ColorGroupCommand.Commands.Clear();
                ColorGroupCommand.Commands.Add(GreenColorCommand);
                collection.Commands.Add(RefresExcludeCommand);
                collection.Commands.Add(ColorGroupCommand);
                BarUSMTExcludeCar.Add(collection);
            }

        #endregion

            /// <summary>
            /// A double-click on the exclusion grid opens the same show form as the Show button.
            /// </summary>
            public void DataGridExcludeDoubleClick()
            {
                ShowExclude();
            }

            public virtual USMTExcludeDateFromTheRegistryView SelectedUSMTExclude
        {
            get
            {
                // Reads the collection view's current item. If it is not a
                // USMTExcludeDateFromTheRegistryView, Trace.Assert reports it and the as-cast
                // returns null.
                if (USMTExcludeUnavailableDocumentsDataCollection.CurrentItem != null)
                {
                    var currentItem = USMTExcludeUnavailableDocumentsDataCollection.CurrentItem as USMTExcludeDateFromTheRegistryView;
                    System.Diagnostics.Trace.Assert(currentItem != null, "Объект коллекции имеет неверный тип.");
                    return currentItem;
                }

                return null;
            }
        }
            /// <summary>
            /// Добавление
            /// </summary>
            private MyCommand AddExcludeCommand
            {
                get
                {
                    // The getter builds a new command on every read, so the rights check for "IN"
                    // on USMTExcludeDateFromTheRegistry is evaluated each time it is read.
                    return new MyCommand(AddExclude, UserHasRights<USMTExcludeDateFromTheRegistry>("IN"))
                    {
                        Caption = "Добавить",
                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png"),
                    };
                }
            }

            /// <summary>
            /// Редактирование
            /// </summary>
            private MyCommand EditExcludeCommand
            {
                get
                {
                    // Like the add command, this one is rebuilt on every read; its availability
                    // comes from the "UP" rights check.
                    return new MyCommand(EditExclude, UserHasRights<USMTExcludeDateFromTheRegistry>("UP"))
                    {
                        Caption = "Изменить",
                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png"),
                    };
                }
            }

            /// <summary>
            /// Просмотр
            /// </summary>
            private MyCommand ShowExcludeCommand
            {
                get
                {
                    // Always enabled; ShowExclude itself checks that a row is selected.
                    return new MyCommand(ShowExclude, true)
                    {
                        Caption = "Просмотр",
                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/form_green_32.png"),
                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png"),
                    };
                }
            }

            /// <summary>
            /// Обновить
            /// </summary>
            public MyCommand RefresExcludeCommand
            {
                get
                {
                    // Always enabled, and it reloads with the current exclusion filters rather
                    // than loading all rows.
                    return new MyCommand(RefresExclude, true)
                    {
                        Caption = "Обновить",
                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/refresh_32.png"),
                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/refresh_16.png"),
                    };
                }
            }

            private void AddExclude()
            {
                // Inserts with no starting item. The after-execute action reloads the filtered
                // exclusion grid, and its argument is ignored by that reload. The final 1 is the
                // same value passed to the exclusion DAO queries.
                _view.EditExcludeForm.Execute(ExecuteType.Insert, null,
                    new AfterExecuteAction<USMTExcludeDateFromTheRegistry>(item =>
                    { RefreshUSMTExcludeUnavailableDocumentsDataCollection(new USMTExcludeDateFromTheRegistryView()); }), 1);
            }

            private void EditExclude()
            {
                if (SelectedUSMTExclude != null)
                {
                    // Edits the stored entity fetched by the selected row's Id rather than the
                    // grid row itself. The reload on the next line runs once Execute returns, not
                    // in a callback.
                    _view.EditExcludeForm.Execute(ExecuteType.Update,
                        GetDAO<USMTExcludeDateFromTheRegistryDAO>().GetById(SelectedUSMTExclude.Id));
                    RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
                }
            }

            private void ShowExclude()
            {
                if (SelectedUSMTExclude != null)
                {
                    // Passes the grid row itself with no after-action, so nothing is reloaded
                    // after viewing.
                    _view.EditExcludeForm.Execute(ExecuteType.Show, SelectedUSMTExclude, null, null);
                }
            }

            private void RefresExclude()
            {
                // Uses the filtered overload, keeping InspectorateExclude and the exclusion dates.
                RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
            }

            #region Автомобили, ЭПТС которых запрошены в установленном порядке даты выдачи паспорта транспортного средства, но сведения о которых в Госавтоинспекции отсутствуют

        /// <summary>
        /// Stays null until the constructor creates it; the InspectorateExclude setter checks for
        /// this before reloading.
        /// </summary>
        public RangeListCollectionView USMTExcludeUnavailableDocumentsDataCollection { get; set; }

        #endregion
        #region Обозначения цвета

            private MyParentCommand GreenColorCommand
            {
                get
                {
                    // Each legend getter builds a new entry: a colored image with a caption naming
                    // the record status that color marks.
                    return new MyParentCommand(MyParentCommandType.Image, null, Color.LightGreen)
                    {
                        Caption = "- Запись успешно обработана",
                    };
                }
            }

            private MyParentCommand YellowColorCommand
            {
                get
                {
                    // Yellow legend entry; the toolbar builders shown add only the green one to
                    // the group.
                    return new MyParentCommand(MyParentCommandType.Image, null, Color.Yellow)
                    {
                        Caption = "- Запись отмечена на отправку",
                    };
                }
            }
            private MyParentCommand RedColorCommand
            {
                get
                {
                    // Red legend entry, built the same way as the others.
                    return new MyParentCommand(MyParentCommandType.Image, null, Color.Red)
                    {
                        Caption = "- Запись обработана с ошибками",
                    };
                }
            }
            private MyParentCommand BlueColorCommand
            {
                get
                {
                    // Light blue legend entry, built the same way as the others.
                    return new MyParentCommand(MyParentCommandType.Image, null, Color.LightBlue)
                    {
                        Caption = "- Запись в обработке",
                    };
                }
            }

        #endregion
	}
}
