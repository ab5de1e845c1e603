/*
 * Shows checkup records in a read-only banded grid, filtered by inspectorate and by a start and
 * end date. The constructor wires the filter panel, and CreateDataViewModel creates the view model
 * and binds the grid, bar manager, lookup list and filter editors to it. The Refresh and Download
 * buttons pass their work to the view model. Grid handlers colour rows that have an operation and
 * underline two kinds of Note text. Clicking an underlined note opens the list of found cars.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.USMT
{
    public partial class USMTCheckupOperationDataWinForm : FakeUSMTCheckupOperationDataWinForm, IUSMTOperationDataView<USMTCheckupOperationCar>
    {
        /// <summary>
        /// Assigned only in CreateDataViewModel and null until then, which is why both button
        /// handlers check it first.
        /// </summary>
        private USMTCheckupOperationViewModel _viewModel;

        public USMTCheckupOperationDataWinForm()
        {
            InitializeComponent();

            #region Инспекция

            if (cbInspectorate.Properties != null)
            {
                // Inside a process named "devenv" the NullText stays the empty string set in
                // InitializeComponent; at run time an empty selection reads "Все".
                if (Process.GetCurrentProcess().ProcessName != "devenv")
                    cbInspectorate.Properties.NullText = "Все";
                // AllowNullInput is false, so the editor itself will not clear its value; this
                // extra ellipsis button sets the bound Inspectorate back to null instead.
                cbInspectorate.Properties.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Ellipsis, Caption = "Все" });
                cbInspectorate.ButtonClick += (sender, e) =>
                {
                    if (e.Button.Kind == ButtonPredefines.Ellipsis)
                    {
                        _viewModel.Inspectorate = null;
                    }
                };
            }

            #endregion

            // Runs FindCommand with a null parameter. A click before the view model exists does
            // nothing.
            refreshButton.Click += (a, b) =>
            {
                if (_viewModel != null)
                {
                    _viewModel.FindCommand.Execute(null);
                }
            };
            bDownload.Click += (a, b) =>
            {
                if (_viewModel != null)
                {
                    _viewModel.DownloadBase();
                }
            };
        }
        
        #region Overrides of FakeUSMTCheckupOperationDataWinForm

        /// <summary>
        /// Создать модель представления тз данных
        /// </summary>
        /// <param name="executeType">Type of the execute.</param>
        /// <param name="properties">Параметры для отображения вьюшки</param>
        /// <returns>Созданая Модель представления по типу выполнения и передаваймых параметров</returns>
        protected override IAbstractDataViewModel<USMTCheckupOperationView> CreateDataViewModel(DataFormExecuteType executeType, params object[] properties)
        {
            // The inspectorate list is assigned before viewModelBindingSource gets the instance,
            // so the combo already has its items when the Inspectorate, StartDate and EndDate
            // bindings first read the view model.
            _viewModel = new USMTCheckupOperationViewModel(this);
            gcData.ViewModel = _viewModel;
            dataBarManager1.ViewModel = _viewModel;

            #region Инспекция

            inspectorateBindingSource.DataSource = _viewModel.Inspectorates;

            #endregion

            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        #endregion
        #region Implementation of IUSMTOperationDataView<USMTCheckupOperationCar>

        public IExecutableForm<USMTCheckupOperationCar> EditForm
        {
            // Rows have no edit form here, which matches the grid being set to read-only.
            get { return null; }
        }

        public void UpdateGrid()
        {
            // Makes the grid read its bound data again, for example after the view model has
            // changed the collection behind dataBindingSource.
            gcData.RefreshDataSource();
        }

        /// <summary>
        /// Сообщения в ТКФЛ
        /// </summary>
        public IExecutableForm<USMTInformationMessage> InformationMessageEditForm
        {
            // Each read builds a new form instance.
            get { return new USMTInformationMessageWinForm(); }
        }

        /// <summary>
        ///Ссылки на НТС 
        ///Форма ссылок на НТС электрон.
        /// </summary>
        public IExecutableDataForm<CarView> USMTCarFoundDataWinForm
        {
            get { return new USMTCarFoundDataWinForm(); }
        }
        #endregion

        #region Обработчики

        private void gvData_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles, such as group rows and the auto-filter row, have no record behind
            // them and are skipped.
            if (e.RowHandle > -1)
            {
                var view = (USMTCheckupOperationView)gvData.GetRow(e.RowHandle);
                if (view != null)
                {
                    // HasOperation is nullable. Only true paints the row light green; null and
                    // false keep the default colour.
                    if (view.HasOperation != null)
                        if (view.HasOperation.Value)
                            e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }

        private void gvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Underlining marks exactly the two Note values that gvData_RowCellClick acts on.
            if (e.Column.FieldName == "Note")
            {
                var view = (USMTCheckupOperationView)gvData.GetRow(e.RowHandle);
                if (view != null)
                {
                    if (view.Note == Platform.Core.Data.Consts.USMTCarFoundTextConst.FoundMoreThanOne || view.Note == Platform.Core.Data.Consts.USMTCarFoundTextConst.FoundMoreThanOneShortFound)
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                }
            }
        }

        private void gvData_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            var view = (USMTCheckupOperationView)gvData.GetRow(e.RowHandle);
            // Only a click on Note reacts. A note equal to FoundMoreThanOne calls
            // USMTCarFoundDataWinForm(false), FoundMoreThanOneShortFound calls it with true, and
            // any other note does nothing.
            if (e.Column.FieldName == "Note")
            {
                if (view != null && view.Note == Platform.Core.Data.Consts.USMTCarFoundTextConst.FoundMoreThanOne)
                {
                    _viewModel.USMTCarFoundDataWinForm(false);
                } else if (view != null && view.Note == Platform.Core.Data.Consts.USMTCarFoundTextConst.FoundMoreThanOneShortFound)
                {
                    _viewModel.USMTCarFoundDataWinForm(true);
                }
            }
        }

        #endregion
    }
}
