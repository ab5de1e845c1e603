/*
 * Provides a two-tab window for browsing records of the vehicle restriction registry: the first
 * tab lists inclusions, the second lists exclusions. Each tab has a toolbar, a filter panel
 * (inspectorate lookup, date range, refresh button) and a grid. CreateDataViewModel must run
 * first: it builds the shared view model, points both grids, the toolbars and every binding source
 * at it, and only then do the refresh buttons and close buttons reach the view model. The view
 * model calls back through UpdateGrid and UpdateExcludeGrid, and the RowStyle handlers colour each
 * row by its numeric Status.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.NSI.WinForms.USMT;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using DevExpress.XtraTab;
using IS.DaldeNia.UI.Common.ViewModels;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Platform.Common.Delegates;
#endregion
namespace IS.DaldeNia.UI.Operation.WinForms.USMT
{
    /// <summary>
    /// Serves as the data view for the inclusion records through the generic interface, and also
    /// hosts the exclusion grid on its second tab.
    /// </summary>
    public class USMTCarRestrictionAboutRegistrationDataWinForm : FakeUSMTCarRestrictionAboutRegistrationDataWinForm, IUSMTRegisterInformationDataView<USMTCarRestrictionAboutRegistration>
    {
        #region fields for ViewModel
        /// <summary>
        /// Holds the one view model shared by both tabs. It stays null until CreateDataViewModel
        /// assigns it, which is why the refresh handlers check it first.
        /// </summary>
        private USMTCarRestrictionAboutRegistrationDataViewModel _viewModel;
        #endregion

        #region designer fields
        /// <summary>
        /// Owns the binding sources and both bar managers created with it, so they are disposed
        /// together in Dispose.
        /// </summary>
        private IContainer components;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Its DataSource is a type at design time and becomes the live view model in
        /// CreateDataViewModel. All filter editors on both tabs bind through it.
        /// </summary>
        private BindingSource viewModelBindingSource;
        /// <summary>
        /// Gets its ViewModel in CreateDataViewModel, and that is how the first tab's toolbar is
        /// driven.
        /// </summary>
        private DataBarManager bmData;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar bar2;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private LayoutControlItem layoutControlItem2;
        private BindingSource inspectorateBindingSource;
        private PanelControl panelControl1;
        private DataLookUpEdit cbInspectorate;
        private CurrentDateEdit currentDateEditTo;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private SimpleButton refreshButton;
        private CurrentDateEdit currentDateEditFrom;
        private LayoutControlItem layoutControlItem8;
        private BindingSource dataBindingSource;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn12;
        private GridColumn gridColumn15;
        private LayoutControlItem layoutControlItem1;
        private LayoutControl layoutControl2;
        private StandaloneBarDockControl standaloneBarDockControl2;
        private DataGridControl gcDataExclude;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvDataExclude;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private PanelControl panelControl2;
        private DataLookUpEdit cbInspectorateExclude;
        private CurrentDateEdit currentDateEdit1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl6;
        private SimpleButton refreshExcludeButton;
        private CurrentDateEdit currentDateEdit2;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem3;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BindingSource dataExcludeBindingSource;
        private BindingSource inspectorateExcludeBindingSource;
        /// <summary>
        /// Filled explicitly through DataBarManager.FillToolBar rather than through a ViewModel
        /// property.
        /// </summary>
        private DataBarManager bmDataExclude;
        private Bar bar4;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        #endregion

        #region context

        public IExecutableForm<USMTCarRestrictionAboutRegistration> EditForm
        {
            // Returns a fresh edit form on each access, so callers must not expect to get the same
            // instance twice.
            get { return new USMTCarRestrictionAboutRegistrationEditWinForm(); }
        }

        public IExecutableForm<USMTExcludeDateFromTheRegistry> EditExcludeForm
        {
            // Also returns a new instance on every read.
            get { return new USMTExcludeDateFromTheRegistryEditWinForm(); }
        }
        #endregion

        #region ctor

        public USMTCarRestrictionAboutRegistrationDataWinForm()
        {
            InitializeComponent();

            if (cbInspectorate.Properties != null)
            {
                // Under a process named devenv, the Visual Studio designer, the null text keeps
                // the empty value set in InitializeComponent. At runtime an unselected
                // inspectorate shows "Все" instead.
                if (Process.GetCurrentProcess().ProcessName != "devenv")
                {
                    cbInspectorate.Properties.NullText = "Все";
                }
                // Adds a Close-kind button, so the user can clear the selection even though
                // AllowNullInput is False.
                cbInspectorate.Properties.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Close, Caption = "Все" });
                cbInspectorate.ButtonClick += (sender, e) =>
                {
                    if (e.Button.Kind == ButtonPredefines.Close)
                    {
                        // Clearing the view model property, not the editor, resets the filter. The
                        // binding then shows NullText.
                        _viewModel.Inspectorate = null;
                    }
                };
            }

            if (cbInspectorateExclude.Properties != null)
            {
                if (Process.GetCurrentProcess().ProcessName != "devenv")
                {
                    cbInspectorateExclude.Properties.NullText = "Все";
                }
                cbInspectorateExclude.Properties.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Close, Caption = "Все" });
                cbInspectorateExclude.ButtonClick += (sender, e) =>
                {
                    if (e.Button.Kind == ButtonPredefines.Close)
                    {
                        // Does the same as the first tab, but for the exclusion filter's property.
                        _viewModel.InspectorateExclude = null;
                    }
                };
            }

            refreshButton.Click += (a, b) =>
            {
                // Clicks before CreateDataViewModel has run do nothing, because _viewModel is
                // still null.
                if (_viewModel != null)
                {
                    _viewModel.RefreshCommand.Execute(null);
                }
            };

            refreshExcludeButton.Click += (a, b) =>
            {
                if (_viewModel != null)
                {
                    // Runs the exclusion tab's own refresh command, which is kept separate from
                    // RefreshCommand.
                    _viewModel.RefresExcludeCommand.Execute(null);
                }
            };
        }
        #endregion

        /// <summary>
        /// Wires the view into a newly built view model and returns it as the abstract data view
        /// model. The grid and bar manager are given the view model before viewModelBindingSource
        /// receives it, and that last assignment is what makes the date and inspectorate bindings
        /// read and write live values.
        /// </summary>
        protected override IAbstractDataViewModel<USMTCarRestrictionAboutRegistrationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new USMTCarRestrictionAboutRegistrationDataViewModel(this);
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            // Both lookups use the same Inspectorates list, through two separate binding sources,
            // so each tab keeps its own selection.
            inspectorateBindingSource.DataSource = _viewModel.Inspectorates;
            viewModelBindingSource.DataSource = _viewModel;

            gcDataExclude.DataCollection = _viewModel.USMTExcludeUnavailableDocumentsDataCollection;
            // Each time the collection changes, DataCollection is reassigned from the view model's
            // property, so the grid rebinds to whatever that property now holds.
            _viewModel.USMTExcludeUnavailableDocumentsDataCollection.ListCollectionChanged += () =>
            {
                gcDataExclude.DataCollection = _viewModel.USMTExcludeUnavailableDocumentsDataCollection;
            };
            gcDataExclude.DoubleClick += (a, b) =>
            {
                // Forwards double-clicks on the exclusion grid to the view model. The main grid
                // gets no such handler here.
                _viewModel.DataGridExcludeDoubleClick();
            };
            // Builds the exclusion toolbar from the view model's bar definition into
            // bmDataExclude, whose bar docks in the second tab's standalone dock.
            DataBarManager.FillToolBar(bmDataExclude, _viewModel.BarUSMTExcludeCar);

            inspectorateExcludeBindingSource.DataSource = _viewModel.Inspectorates;
            return _viewModel;
        }

        public void UpdateGrid()
        {
            // Has the grid reread its current data source. It does not replace the collection.
            gcData.RefreshDataSource();
        }

        public void UpdateExcludeGrid()
        {
            gcDataExclude.RefreshDataSource();
        }

        /// <summary>
        /// Colours each row of the inclusion grid by Status: 0 is yellow, 1 light blue, 2 light
        /// green, 3 red, and null is lavender. Any other value, for example 5, leaves the default
        /// appearance.
        /// </summary>
        private void gvData_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles belong to DevExpress group rows and special rows, which carry no
            // data object and so are skipped.
            if (e.RowHandle > -1)
            {
                // The cast assumes the grid's rows are USMTCarRestrictionAboutRegistrationView
                // items, which matches dataBindingSource's type.
                var data = (USMTCarRestrictionAboutRegistrationView)gvData.GetRow(e.RowHandle);
                if (data != null)
                {
                    if (data.Status != null)
                    {
                        if (data.Status == 0)
                        {
                            e.Appearance.BackColor = Color.Yellow;
                        }
                        else if (data.Status == 2)
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                        }
                        else if (data.Status == 1)
                        {
                            e.Appearance.BackColor = Color.LightBlue;
                        }
                        else if (data.Status == 3)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                    else
                    {
                        // A record whose Status is null is shown lavender, so it stands apart from
                        // every coded status.
                        e.Appearance.BackColor = Color.Lavender;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same colour scheme as gvData_RowStyle, applied to exclusion rows. Changing one
        /// scheme without the other makes the tabs disagree.
        /// </summary>
        private void gvDataExclude_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle > -1)
            {
                // The exclusion rows are cast to USMTExcludeDateFromTheRegistryView, which is the
                // type given to dataExcludeBindingSource.
                var data = (USMTExcludeDateFromTheRegistryView)gvDataExclude.GetRow(e.RowHandle);
                if (data != null)
                {
                    if (data.Status != null)
                    {
                        if (data.Status == 0)
                        {
                            e.Appearance.BackColor = Color.Yellow;
                        }
                        else if (data.Status == 2)
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                        }
                        else if (data.Status == 1)
                        {
                            e.Appearance.BackColor = Color.LightBlue;
                        }
                        else if (data.Status == 3)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.Lavender;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components releases everything created with it: the binding sources and
            // both DataBarManagers. Controls are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds both tabs with BeginInit/SuspendLayout first and EndInit/ResumeLayout last, so
        /// properties are applied as one batch. The first tab's inspectorate lookup pushes changes
        /// with OnPropertyChanged, while the exclusion lookup and all four date editors use the
        /// default update mode. The date editors accept null, with a minimum of 1900-01-01. Each
        /// grid's VisibleIndex values set the display order, with creation date, status and result
        /// first, and the result columns use memo editors so auto-height rows can wrap text.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            xtraTabControl1 = new XtraTabControl();
            xtraTabPage1 = new XtraTabPage();
            layoutControl1 = new LayoutControl();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            panelControl1 = new PanelControl();
            cbInspectorate = new DataLookUpEdit();
            viewModelBindingSource = new BindingSource(components);
            inspectorateBindingSource = new BindingSource(components);
            currentDateEditTo = new CurrentDateEdit();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            labelControl5 = new LabelControl();
            refreshButton = new SimpleButton();
            currentDateEditFrom = new CurrentDateEdit();
            gcData = new DataGridControl();
            dataBindingSource = new BindingSource(components);
            gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            gridColumn14 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            gridColumn13 = new GridColumn();
            gridColumn12 = new GridColumn();
            gridColumn15 = new GridColumn();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            gridColumn22 = new GridColumn();
            gridColumn23 = new GridColumn();
            gridColumn24 = new GridColumn();
            gridColumn25 = new GridColumn();
            gridColumn26 = new GridColumn();
            gridColumn31 = new GridColumn();
            gridColumn32 = new GridColumn();
            gridColumn33 = new GridColumn();
            gridColumn34 = new GridColumn();
            gridColumn35 = new GridColumn();
            gridColumn36 = new GridColumn();
            gridColumn37 = new GridColumn();
            gridColumn38 = new GridColumn();
            gridColumn39 = new GridColumn();
            gridColumn40 = new GridColumn();
            gridColumn41 = new GridColumn();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            xtraTabPage2 = new XtraTabPage();
            layoutControl2 = new LayoutControl();
            standaloneBarDockControl2 = new StandaloneBarDockControl();
            gcDataExclude = new DataGridControl();
            dataExcludeBindingSource = new BindingSource(components);
            gvDataExclude = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            gridColumn16 = new GridColumn();
            gridColumn17 = new GridColumn();
            gridColumn18 = new GridColumn();
            gridColumn19 = new GridColumn();
            gridColumn20 = new GridColumn();
            gridColumn21 = new GridColumn();
            gridColumn27 = new GridColumn();
            gridColumn28 = new GridColumn();
            gridColumn29 = new GridColumn();
            gridColumn30 = new GridColumn();
            repositoryItemMemoEdit2 = new RepositoryItemMemoEdit();
            panelControl2 = new PanelControl();
            cbInspectorateExclude = new DataLookUpEdit();
            inspectorateExcludeBindingSource = new BindingSource(components);
            currentDateEdit1 = new CurrentDateEdit();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            labelControl6 = new LabelControl();
            refreshExcludeButton = new SimpleButton();
            currentDateEdit2 = new CurrentDateEdit();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            bmData = new DataBarManager(components);
            bar1 = new Bar();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            bar2 = new Bar();
            bmDataExclude = new DataBarManager(components);
            bar4 = new Bar();
            barDockControl1 = new BarDockControl();
            barDockControl2 = new BarDockControl();
            barDockControl3 = new BarDockControl();
            barDockControl4 = new BarDockControl();
            ((ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)cbInspectorate.Properties).BeginInit();
            ((ISupportInitialize)viewModelBindingSource).BeginInit();
            ((ISupportInitialize)inspectorateBindingSource).BeginInit();
            ((ISupportInitialize)currentDateEditTo.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)currentDateEditTo.Properties).BeginInit();
            ((ISupportInitialize)currentDateEditFrom.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)currentDateEditFrom.Properties).BeginInit();
            ((ISupportInitialize)gcData).BeginInit();
            ((ISupportInitialize)dataBindingSource).BeginInit();
            ((ISupportInitialize)gvData).BeginInit();
            ((ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)layoutControl2).BeginInit();
            layoutControl2.SuspendLayout();
            ((ISupportInitialize)gcDataExclude).BeginInit();
            ((ISupportInitialize)dataExcludeBindingSource).BeginInit();
            ((ISupportInitialize)gvDataExclude).BeginInit();
            ((ISupportInitialize)repositoryItemMemoEdit2).BeginInit();
            ((ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)cbInspectorateExclude.Properties).BeginInit();
            ((ISupportInitialize)inspectorateExcludeBindingSource).BeginInit();
            ((ISupportInitialize)currentDateEdit1.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)currentDateEdit1.Properties).BeginInit();
            ((ISupportInitialize)currentDateEdit2.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)currentDateEdit2.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)bmData).BeginInit();
            ((ISupportInitialize)bmDataExclude).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Location = new Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new Size(800, 461);
            xtraTabControl1.TabIndex = 0;
            xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(layoutControl1);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new Size(794, 433);
            xtraTabPage1.Text = "Включение в реестр ограничений ТС";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(standaloneBarDockControl1);
            layoutControl1.Controls.Add(panelControl1);
            layoutControl1.Controls.Add(gcData);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(867, 159, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(794, 433);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Location = new Point(12, 12);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new Size(770, 29);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(cbInspectorate);
            panelControl1.Controls.Add(currentDateEditTo);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(labelControl5);
            panelControl1.Controls.Add(refreshButton);
            panelControl1.Controls.Add(currentDateEditFrom);
            panelControl1.Location = new Point(12, 45);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(770, 40);
            panelControl1.TabIndex = 34;
            // 
            // cbInspectorate
            // 
            cbInspectorate.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "Inspectorate", true, DataSourceUpdateMode.OnPropertyChanged));
            cbInspectorate.Location = new Point(68, 7);
            cbInspectorate.Name = "cbInspectorate";
            cbInspectorate.Properties.AllowNullInput = DefaultBoolean.False;
            cbInspectorate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cbInspectorate.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Code", 5, FormatType.None, "", true, HorzAlignment.Near) });
            cbInspectorate.Properties.DataSource = inspectorateBindingSource;
            cbInspectorate.Properties.DisplayMember = "Code";
            cbInspectorate.Properties.NullText = "";
            cbInspectorate.Properties.ShowHeader = false;
            cbInspectorate.Size = new Size(141, 20);
            cbInspectorate.TabIndex = 39;
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(USMTCarRestrictionAboutRegistrationDataViewModel);
            // 
            // inspectorateBindingSource
            // 
            inspectorateBindingSource.DataSource = typeof(Inspectorate);
            // 
            // currentDateEditTo
            // 
            currentDateEditTo.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "EndDate", true));
            currentDateEditTo.EditValue = null;
            currentDateEditTo.Location = new Point(401, 7);
            currentDateEditTo.Name = "currentDateEditTo";
            currentDateEditTo.Properties.AllowNullInput = DefaultBoolean.True;
            currentDateEditTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            currentDateEditTo.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            currentDateEditTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEditTo.Properties.MinValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEditTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            currentDateEditTo.Size = new Size(141, 20);
            currentDateEditTo.TabIndex = 34;
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(8, 10);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(54, 13);
            labelControl3.TabIndex = 39;
            labelControl3.Text = "Инспекция";
            // 
            // labelControl4
            // 
            labelControl4.Location = new Point(382, 10);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(13, 13);
            labelControl4.TabIndex = 33;
            labelControl4.Text = "до";
            // 
            // labelControl5
            // 
            labelControl5.Location = new Point(223, 10);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(5, 13);
            labelControl5.TabIndex = 32;
            labelControl5.Text = "c";
            // 
            // refreshButton
            // 
            refreshButton.Location = new Point(548, 4);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new Size(75, 23);
            refreshButton.TabIndex = 0;
            refreshButton.Text = "Обновить";
            // 
            // currentDateEditFrom
            // 
            currentDateEditFrom.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "StartDate", true));
            currentDateEditFrom.EditValue = null;
            currentDateEditFrom.Location = new Point(234, 7);
            currentDateEditFrom.Name = "currentDateEditFrom";
            currentDateEditFrom.Properties.AllowNullInput = DefaultBoolean.True;
            currentDateEditFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            currentDateEditFrom.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            currentDateEditFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEditFrom.Properties.MinValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEditFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            currentDateEditFrom.Size = new Size(141, 20);
            currentDateEditFrom.TabIndex = 30;
            // 
            // gcData
            // 
            gcData.DataCollection = null;
            gcData.DataSource = dataBindingSource;
            gcData.Location = new Point(12, 89);
            gcData.MainView = gvData;
            gcData.Name = "gcData";
            gcData.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemMemoEdit1 });
            gcData.Size = new Size(770, 332);
            gcData.TabIndex = 5;
            gcData.ViewCollection.AddRange(new BaseView[] { gvData });
            // 
            // dataBindingSource
            // 
            dataBindingSource.DataSource = typeof(USMTCarRestrictionAboutRegistrationView);
            dataBindingSource.Sort = "";
            // 
            // gvData
            // 
            gvData.Columns.AddRange(new GridColumn[] {
                gridColumn14, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7,
                gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn13, gridColumn12, gridColumn15, gridColumn22,
                gridColumn23, gridColumn24, gridColumn25, gridColumn26, gridColumn31, gridColumn32, gridColumn33, gridColumn34,
                gridColumn35, gridColumn36, gridColumn37, gridColumn38, gridColumn39, gridColumn40, gridColumn41 });
            gvData.GridControl = gcData;
            gvData.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            gvData.Name = "gvData";
            gvData.OptionsHint.ShowCellHints = false;
            gvData.OptionsView.RowAutoHeight = true;
            gvData.OptionsView.ShowFooter = true;
            gvData.RowStyle += new RowStyleEventHandler(gvData_RowStyle);
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = "Дата создания";
            gridColumn14.FieldName = "CreateDate";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 0;
            gridColumn14.Width = 95;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Дата хищения(дата обращения в правоохранительные органы)";
            gridColumn1.FieldName = "ClaimLossDate";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 3;
            gridColumn1.Width = 164;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Примечание к заявке";
            gridColumn2.FieldName = "ClaimComment";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 4;
            gridColumn2.Width = 127;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Наименование машины";
            gridColumn3.FieldName = "VehicleType";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 5;
            gridColumn3.Width = 176;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Марка машины";
            gridColumn4.FieldName = "VehicleModel";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 6;
            gridColumn4.Width = 294;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Марка двигателя";
            gridColumn5.FieldName = "VehicleEngineModel";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 7;
            gridColumn5.Width = 108;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Год выпуска";
            gridColumn6.FieldName = "VehicleProductionYear";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 8;
            gridColumn6.Width = 108;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Цвет";
            gridColumn7.FieldName = "VehicleColor";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 9;
            gridColumn7.Width = 141;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Заводской номер машины";
            gridColumn8.FieldName = "WorkNumber";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 10;
            gridColumn8.Width = 193;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "VIN";
            gridColumn9.FieldName = "VehicleVin";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 11;
            gridColumn9.Width = 145;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Заводской номер двигателя";
            gridColumn10.FieldName = "VehicleEngineNumber";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 12;
            gridColumn10.Width = 163;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Инспектор";
            gridColumn11.FieldName = "FullNameInspector";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 13;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "Код инспекции";
            gridColumn13.FieldName = "InspectorateCode";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 14;
            gridColumn13.Width = 95;
            // 
            // gridColumn12
            // 
            gridColumn12.Caption = "Статус";
            gridColumn12.FieldName = "StatusText";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 1;
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = "Результат обработки";
            gridColumn15.ColumnEdit = repositoryItemMemoEdit1;
            gridColumn15.FieldName = "ResultText";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 2;
            gridColumn15.Width = 129;
            // 
            // repositoryItemMemoEdit1
            // 
            repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridColumn22
            // 
            gridColumn22.Caption = "Заводской номер КПП";
            gridColumn22.FieldName = "VehicleGearboxNumber";
            gridColumn22.Name = "gridColumn22";
            gridColumn22.Visible = true;
            gridColumn22.VisibleIndex = 15;
            gridColumn22.Width = 130;
            // 
            // gridColumn23
            // 
            gridColumn23.Caption = "Заводской номер переднего моста";
            gridColumn23.FieldName = "VehicleFrontAxleNumber";
            gridColumn23.Name = "gridColumn23";
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 16;
            gridColumn23.Width = 195;
            // 
            // gridColumn24
            // 
            gridColumn24.Caption = "Заводской номер заднего моста";
            gridColumn24.FieldName = "VehicleRearAxleNumber";
            gridColumn24.Name = "gridColumn24";
            gridColumn24.Visible = true;
            gridColumn24.VisibleIndex = 17;
            gridColumn24.Width = 182;
            // 
            // gridColumn25
            // 
            gridColumn25.Caption = "Символ государственной принадлежности бланка";
            gridColumn25.FieldName = "PassportStateSymbol";
            gridColumn25.Name = "gridColumn25";
            gridColumn25.Visible = true;
            gridColumn25.VisibleIndex = 18;
            gridColumn25.Width = 275;
            // 
            // gridColumn26
            // 
            gridColumn26.Caption = "Серия ПСМ";
            gridColumn26.FieldName = "PassportSeries";
            gridColumn26.Name = "gridColumn26";
            gridColumn26.Visible = true;
            gridColumn26.VisibleIndex = 19;
            // 
            // gridColumn31
            // 
            gridColumn31.Caption = "Номер ПСМ";
            gridColumn31.FieldName = "PassportNumber";
            gridColumn31.Name = "gridColumn31";
            gridColumn31.Visible = true;
            gridColumn31.VisibleIndex = 20;
            // 
            // gridColumn32
            // 
            gridColumn32.Caption = "Организация выдавшая ПСМ";
            gridColumn32.FieldName = "PassportAgency";
            gridColumn32.Name = "gridColumn32";
            gridColumn32.Visible = true;
            gridColumn32.VisibleIndex = 21;
            gridColumn32.Width = 166;
            // 
            // gridColumn33
            // 
            gridColumn33.Caption = "Дата выдачи ПСМ";
            gridColumn33.FieldName = "PassportDate";
            gridColumn33.Name = "gridColumn33";
            gridColumn33.Visible = true;
            gridColumn33.VisibleIndex = 22;
            gridColumn33.Width = 112;
            // 
            // gridColumn34
            // 
            gridColumn34.Caption = "Особые отметки ПСМ";
            gridColumn34.FieldName = "PassportNotes";
            gridColumn34.Name = "gridColumn34";
            gridColumn34.Visible = true;
            gridColumn34.VisibleIndex = 23;
            gridColumn34.Width = 128;
            // 
            // gridColumn35
            // 
            gridColumn35.Caption = "Серия СОР";
            gridColumn35.FieldName = "CertificateSeries";
            gridColumn35.Name = "gridColumn35";
            gridColumn35.Visible = true;
            gridColumn35.VisibleIndex = 24;
            // 
            // gridColumn36
            // 
            gridColumn36.Caption = "Номер СОР";
            gridColumn36.FieldName = "CertificateNumber";
            gridColumn36.Name = "gridColumn36";
            gridColumn36.Visible = true;
            gridColumn36.VisibleIndex = 25;
            // 
            // gridColumn37
            // 
            gridColumn37.Caption = "Организация выдавшая СОР";
            gridColumn37.FieldName = "CertificateAgency";
            gridColumn37.Name = "gridColumn37";
            gridColumn37.Visible = true;
            gridColumn37.VisibleIndex = 26;
            gridColumn37.Width = 165;
            // 
            // gridColumn38
            // 
            gridColumn38.Caption = "Дата выдачи СОР";
            gridColumn38.FieldName = "CertificateDate";
            gridColumn38.Name = "gridColumn38";
            gridColumn38.Visible = true;
            gridColumn38.VisibleIndex = 27;
            gridColumn38.Width = 111;
            // 
            // gridColumn39
            // 
            gridColumn39.Caption = "Серия ГРЗ";
            gridColumn39.FieldName = "StatePlateSeries";
            gridColumn39.Name = "gridColumn39";
            gridColumn39.Visible = true;
            gridColumn39.VisibleIndex = 28;
            // 
            // gridColumn40
            // 
            gridColumn40.Caption = "Номер ГРЗ";
            gridColumn40.FieldName = "StatePlateNumber";
            gridColumn40.Name = "gridColumn40";
            gridColumn40.Visible = true;
            gridColumn40.VisibleIndex = 29;
            // 
            // gridColumn41
            // 
            gridColumn41.Caption = "Код региона ГРЗ";
            gridColumn41.FieldName = "StatePlateRegionCode";
            gridColumn41.Name = "gridColumn41";
            gridColumn41.Visible = true;
            gridColumn41.VisibleIndex = 30;
            gridColumn41.Width = 104;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem8, layoutControlItem1 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(794, 433);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gcData;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 77);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(774, 336);
            layoutControlItem2.Text = "layoutControlItem2";
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.BestFitWeight = 44;
            layoutControlItem8.Control = panelControl1;
            layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            layoutControlItem8.Location = new Point(0, 33);
            layoutControlItem8.MaxSize = new Size(3000, 44);
            layoutControlItem8.MinSize = new Size(104, 24);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(774, 44);
            layoutControlItem8.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem8.Text = "layoutControlItem8";
            layoutControlItem8.TextSize = new Size(0, 0);
            layoutControlItem8.TextToControlDistance = 0;
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = standaloneBarDockControl1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(774, 33);
            layoutControlItem1.Text = "layoutControlItem1";
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextToControlDistance = 0;
            layoutControlItem1.TextVisible = false;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(layoutControl2);
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new Size(794, 433);
            xtraTabPage2.Text = "Исключение из реестра ограничений ТС";
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(standaloneBarDockControl2);
            layoutControl2.Controls.Add(gcDataExclude);
            layoutControl2.Controls.Add(panelControl2);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(0, 0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(600, 258, 250, 350);
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new Size(794, 433);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // standaloneBarDockControl2
            // 
            standaloneBarDockControl2.CausesValidation = false;
            standaloneBarDockControl2.Location = new Point(12, 12);
            standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            standaloneBarDockControl2.Size = new Size(60, 29);
            standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // gcDataExclude
            // 
            gcDataExclude.DataCollection = null;
            gcDataExclude.DataSource = dataExcludeBindingSource;
            gcDataExclude.Location = new Point(12, 83);
            gcDataExclude.MainView = gvDataExclude;
            gcDataExclude.Name = "gcDataExclude";
            gcDataExclude.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemMemoEdit2 });
            gcDataExclude.Size = new Size(770, 338);
            gcDataExclude.TabIndex = 6;
            gcDataExclude.ViewCollection.AddRange(new BaseView[] { gvDataExclude });
            // 
            // dataExcludeBindingSource
            // 
            dataExcludeBindingSource.DataSource = typeof(USMTExcludeDateFromTheRegistryView);
            dataExcludeBindingSource.Sort = "";
            // 
            // gvDataExclude
            // 
            gvDataExclude.Columns.AddRange(new GridColumn[] {
                gridColumn16, gridColumn17, gridColumn18, gridColumn19, gridColumn20,
                gridColumn21, gridColumn27, gridColumn28, gridColumn29, gridColumn30 });
            gvDataExclude.GridControl = gcDataExclude;
            gvDataExclude.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            gvDataExclude.Name = "gvDataExclude";
            gvDataExclude.OptionsHint.ShowCellHints = false;
            gvDataExclude.OptionsView.RowAutoHeight = true;
            gvDataExclude.OptionsView.ShowFooter = true;
            gvDataExclude.RowStyle += new RowStyleEventHandler(gvDataExclude_RowStyle);
            // 
            // gridColumn16
            // 
            gridColumn16.Caption = "Дата создания";
            gridColumn16.FieldName = "CreateDate";
            gridColumn16.Name = "gridColumn16";
            gridColumn16.Visible = true;
            gridColumn16.VisibleIndex = 0;
            gridColumn16.Width = 95;
            // 
            // gridColumn17
            // 
            gridColumn17.Caption = "Номер заявки";
            gridColumn17.FieldName = "ClaimNumber";
            gridColumn17.Name = "gridColumn17";
            gridColumn17.Visible = true;
            gridColumn17.VisibleIndex = 3;
            gridColumn17.Width = 88;
            // 
            // gridColumn18
            // 
            gridColumn18.Caption = "Дата, когда найдено";
            gridColumn18.FieldName = "ClaimFoundDate";
            gridColumn18.Name = "gridColumn18";
            gridColumn18.Visible = true;
            gridColumn18.VisibleIndex = 4;
            gridColumn18.Width = 128;
            // 
            // gridColumn19
            // 
            gridColumn19.Caption = "Наименование органа, кто нашел";
            gridColumn19.FieldName = "ClaimFoundWhom";
            gridColumn19.Name = "gridColumn19";
            gridColumn19.Visible = true;
            gridColumn19.VisibleIndex = 5;
            gridColumn19.Width = 190;
            // 
            // gridColumn20
            // 
            gridColumn20.Caption = "Причина исключения данных из реестра";
            gridColumn20.FieldName = "ClaimStatus";
            gridColumn20.Name = "gridColumn20";
            gridColumn20.Visible = true;
            gridColumn20.VisibleIndex = 6;
            gridColumn20.Width = 227;
            // 
            // gridColumn21
            // 
            gridColumn21.Caption = "Примечание к заявке";
            gridColumn21.FieldName = "ClaimComment";
            gridColumn21.Name = "gridColumn21";
            gridColumn21.Visible = true;
            gridColumn21.VisibleIndex = 7;
            gridColumn21.Width = 127;
            // 
            // gridColumn27
            // 
            gridColumn27.Caption = "Инспектор";
            gridColumn27.FieldName = "FullNameInspector";
            gridColumn27.Name = "gridColumn27";
            gridColumn27.Visible = true;
            gridColumn27.VisibleIndex = 8;
            // 
            // gridColumn28
            // 
            gridColumn28.Caption = "Код инспекции";
            gridColumn28.FieldName = "InspectorateCode";
            gridColumn28.Name = "gridColumn28";
            gridColumn28.Visible = true;
            gridColumn28.VisibleIndex = 9;
            gridColumn28.Width = 95;
            // 
            // gridColumn29
            // 
            gridColumn29.Caption = "Статус";
            gridColumn29.FieldName = "StatusText";
            gridColumn29.Name = "gridColumn29";
            gridColumn29.Visible = true;
            gridColumn29.VisibleIndex = 1;
            // 
            // gridColumn30
            // 
            gridColumn30.Caption = "Результат обработки";
            gridColumn30.ColumnEdit = repositoryItemMemoEdit2;
            gridColumn30.FieldName = "ResultText";
            gridColumn30.Name = "gridColumn30";
            gridColumn30.Visible = true;
            gridColumn30.VisibleIndex = 2;
            gridColumn30.Width = 129;
            // 
            // repositoryItemMemoEdit2
            // 
            repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(cbInspectorateExclude);
            panelControl2.Controls.Add(currentDateEdit1);
            panelControl2.Controls.Add(labelControl1);
            panelControl2.Controls.Add(labelControl2);
            panelControl2.Controls.Add(labelControl6);
            panelControl2.Controls.Add(refreshExcludeButton);
            panelControl2.Controls.Add(currentDateEdit2);
            panelControl2.Location = new Point(12, 45);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new Size(770, 34);
            panelControl2.TabIndex = 35;
            // 
            // cbInspectorateExclude
            // 
            cbInspectorateExclude.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "InspectorateExclude", true));
            cbInspectorateExclude.Location = new Point(68, 7);
            cbInspectorateExclude.Name = "cbInspectorateExclude";
            cbInspectorateExclude.Properties.AllowNullInput = DefaultBoolean.False;
            cbInspectorateExclude.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cbInspectorateExclude.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Code", 5, FormatType.None, "", true, HorzAlignment.Near) });
            cbInspectorateExclude.Properties.DataSource = inspectorateExcludeBindingSource;
            cbInspectorateExclude.Properties.DisplayMember = "Code";
            cbInspectorateExclude.Properties.NullText = "";
            cbInspectorateExclude.Properties.ShowHeader = false;
            cbInspectorateExclude.Size = new Size(141, 20);
            cbInspectorateExclude.TabIndex = 39;
            // 
            // inspectorateExcludeBindingSource
            // 
            inspectorateExcludeBindingSource.DataSource = typeof(Inspectorate);
            // 
            // currentDateEdit1
            // 
            currentDateEdit1.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "EndDateExclude", true));
            currentDateEdit1.EditValue = null;
            currentDateEdit1.Location = new Point(401, 7);
            currentDateEdit1.Name = "currentDateEdit1";
            currentDateEdit1.Properties.AllowNullInput = DefaultBoolean.True;
            currentDateEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            currentDateEdit1.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            currentDateEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEdit1.Properties.MinValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            currentDateEdit1.Size = new Size(141, 20);
            currentDateEdit1.TabIndex = 34;
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(8, 10);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(54, 13);
            labelControl1.TabIndex = 39;
            labelControl1.Text = "Инспекция";
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(382, 10);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(13, 13);
            labelControl2.TabIndex = 33;
            labelControl2.Text = "до";
            // 
            // labelControl6
            // 
            labelControl6.Location = new Point(223, 10);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(5, 13);
            labelControl6.TabIndex = 32;
            labelControl6.Text = "c";
            // 
            // refreshExcludeButton
            // 
            refreshExcludeButton.Location = new Point(548, 4);
            refreshExcludeButton.Name = "refreshExcludeButton";
            refreshExcludeButton.Size = new Size(75, 23);
            refreshExcludeButton.TabIndex = 0;
            refreshExcludeButton.Text = "Обновить";
            // 
            // currentDateEdit2
            // 
            currentDateEdit2.DataBindings.Add(new Binding("EditValue", viewModelBindingSource, "StartDateExclude", true));
            currentDateEdit2.EditValue = null;
            currentDateEdit2.Location = new Point(234, 7);
            currentDateEdit2.Name = "currentDateEdit2";
            currentDateEdit2.Properties.AllowNullInput = DefaultBoolean.True;
            currentDateEdit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            currentDateEdit2.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            currentDateEdit2.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEdit2.Properties.MinValue = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            currentDateEdit2.Size = new Size(141, 20);
            currentDateEdit2.TabIndex = 30;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem5, layoutControlItem4, layoutControlItem3 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(794, 433);
            layoutControlGroup2.Text = "layoutControlGroup2";
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = gcDataExclude;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new Point(0, 71);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(774, 342);
            layoutControlItem5.Text = "layoutControlItem5";
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextToControlDistance = 0;
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = panelControl2;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(0, 33);
            layoutControlItem4.MaxSize = new Size(3000, 44);
            layoutControlItem4.MinSize = new Size(104, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(774, 38);
            layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem4.Text = "layoutControlItem4";
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextToControlDistance = 0;
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = standaloneBarDockControl2;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(774, 33);
            layoutControlItem3.Text = "layoutControlItem3";
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextToControlDistance = 0;
            layoutControlItem3.TextVisible = false;
            // 
            // bmData
            // 
            bmData.Bars.AddRange(new Bar[] { bar1 });
            bmData.BarsCollection = null;
            bmData.DockControls.Add(barDockControlTop);
            bmData.DockControls.Add(barDockControlBottom);
            bmData.DockControls.Add(barDockControlLeft);
            bmData.DockControls.Add(barDockControlRight);
            bmData.DockControls.Add(standaloneBarDockControl1);
            bmData.DockControls.Add(standaloneBarDockControl2);
            bmData.Form = this;
            bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Standalone;
            bar1.FloatLocation = new Point(198, 199);
            bar1.StandaloneBarDockControl = standaloneBarDockControl1;
            bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(800, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 461);
            barDockControlBottom.Size = new Size(800, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 461);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(800, 0);
            barDockControlRight.Size = new Size(0, 461);
            // 
            // bar2
            // 
            bar2.BarName = "Tools";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = BarDockStyle.Standalone;
            bar2.Text = "Tools";
            // 
            // bmDataExclude
            // 
            bmDataExclude.Bars.AddRange(new Bar[] { bar4 });
            bmDataExclude.BarsCollection = null;
            bmDataExclude.DockControls.Add(barDockControl1);
            bmDataExclude.DockControls.Add(barDockControl2);
            bmDataExclude.DockControls.Add(barDockControl3);
            bmDataExclude.DockControls.Add(barDockControl4);
            bmDataExclude.Form = this;
            bmDataExclude.MaxItemId = 0;
            // 
            // bar4
            // 
            bar4.BarName = "Custom 3";
            bar4.DockCol = 0;
            bar4.DockRow = 0;
            bar4.DockStyle = BarDockStyle.Standalone;
            bar4.StandaloneBarDockControl = standaloneBarDockControl2;
            bar4.Text = "Custom 3";
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = DockStyle.Top;
            barDockControl1.Location = new Point(0, 0);
            barDockControl1.Size = new Size(800, 0);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = DockStyle.Bottom;
            barDockControl2.Location = new Point(0, 461);
            barDockControl2.Size = new Size(800, 0);
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = DockStyle.Left;
            barDockControl3.Location = new Point(0, 0);
            barDockControl3.Size = new Size(0, 461);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = DockStyle.Right;
            barDockControl4.Location = new Point(800, 0);
            barDockControl4.Size = new Size(0, 461);
            // 
            // USMTCarRestrictionAboutRegistrationDataWinForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 461);
            Controls.Add(xtraTabControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Controls.Add(barDockControl3);
            Controls.Add(barDockControl4);
            Controls.Add(barDockControl2);
            Controls.Add(barDockControl1);
            Name = "USMTCarRestrictionAboutRegistrationDataWinForm";
            Text = "Ограничения ТС по регистрации";
            ((ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)cbInspectorate.Properties).EndInit();
            ((ISupportInitialize)viewModelBindingSource).EndInit();
            ((ISupportInitialize)inspectorateBindingSource).EndInit();
            ((ISupportInitialize)currentDateEditTo.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)currentDateEditTo.Properties).EndInit();
            ((ISupportInitialize)currentDateEditFrom.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)currentDateEditFrom.Properties).EndInit();
            ((ISupportInitialize)gcData).EndInit();
            ((ISupportInitialize)dataBindingSource).EndInit();
            ((ISupportInitialize)gvData).EndInit();
            ((ISupportInitialize)repositoryItemMemoEdit1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)layoutControl2).EndInit();
            layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)gcDataExclude).EndInit();
            ((ISupportInitialize)dataExcludeBindingSource).EndInit();
            ((ISupportInitialize)gvDataExclude).EndInit();
            ((ISupportInitialize)repositoryItemMemoEdit2).EndInit();
            ((ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((ISupportInitialize)cbInspectorateExclude.Properties).EndInit();
            ((ISupportInitialize)inspectorateExcludeBindingSource).EndInit();
            ((ISupportInitialize)currentDateEdit1.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)currentDateEdit1.Properties).EndInit();
            ((ISupportInitialize)currentDateEdit2.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)currentDateEdit2.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)bmData).EndInit();
            ((ISupportInitialize)bmDataExclude).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
