namespace IS.DaldeNia.UI.Operation.USMT
{
    public class USMTCommonCertificateOperationDataWinForm : FakeUSMTCommonCertificateOperationDataWinForm,
        IS.DaldeNia.UI.Operation.Views.IUSMTOperationDataView<IS.DaldeNia.Platform.Core.Data.USMTCommonCertificateOperation>,
        IS.DaldeNia.UI.Common.ViewModels.IOperationDataView<IS.DaldeNia.Platform.Core.Data.USMTCommonCertificateOperation>,
        IS.DaldeNia.UI.Common.ViewModels.IDataView<IS.DaldeNia.Platform.Core.Data.USMTCommonCertificateOperation>,
        IS.DaldeNia.UI.Common.ViewModels.IView,
        IS.DaldeNia.UI.Common.ViewModels.ISaveForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager dataBarManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEditTo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton refreshButton;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEditFrom;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private IS.DaldeNia.UI.Common.WinControls.DataBandedGridView gvData;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLastName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFirstName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMiddleName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBirthday;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFullAddress;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSnils;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentSeries;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDocumentAgency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateSeries;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateValidity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateAgency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateRegionName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateRegionCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsOldCategoryA;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryA1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryA2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryA3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryA4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryC;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryD;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryE;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsCategoryF;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSpecialNotes;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandPerson;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandDocument;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandCertificate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCreatedOn;
        private DevExpress.XtraEditors.SimpleButton bDownload;

        public USMTCommonCertificateOperationDataWinForm()
        {
            InitializeComponent();
            refreshButton.Click += (a, b) => { if (_viewModel != null) _viewModel.FindCommand.Execute(null); };
            bDownload.Click += (a, b) => { if (_viewModel != null) _viewModel.DownloadBase(); };
        }

        private IS.DaldeNia.UI.Operation.ViewModels.USMTCommonCertificateOperationViewModel _viewModel = null;
        protected override IS.DaldeNia.UI.Common.ViewModels.IAbstractDataViewModel<IS.DaldeNia.Platform.Core.Data.USMTCommonCertificateOperationView> CreateDataViewModel(IS.DaldeNia.Platform.Core.Data.Enum.DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new IS.DaldeNia.UI.Operation.ViewModels.USMTCommonCertificateOperationViewModel(this);
            gcData.ViewModel = _viewModel;
            dataBarManager1.ViewModel = _viewModel;
            viewModelBindingSource.DataSource = _viewModel;

            return _viewModel;
        }

        #region IUSMTOperationDataView Members
        public IS.DaldeNia.UI.Common.ViewModels.IExecutableForm<IS.DaldeNia.Platform.Core.Data.USMTCommonCertificateOperation> EditForm
        {
            get
            {
                return null;
            }
        }

        public void UpdateGrid()
        {
            gcData.RefreshDataSource();
        }

        public IS.DaldeNia.UI.Common.ViewModels.IExecutableForm<IS.DaldeNia.Platform.Core.Data.USMTInformationMessage> InformationMessageEditForm
        {
            get
            {
                return new USMTInformationMessageWinForm();
            }
        }
        #endregion

        #region IUSMTOperationView Members
        public IS.DaldeNia.UI.Common.ViewModels.IExecutableDataForm<IS.DaldeNia.Core.Data.CarView> USMTCarFoundDataWinForm
        {
            get
            {
                return null;
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dataBarManager1 = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.bDownload = new DevExpress.XtraEditors.SimpleButton();
            this.currentDateEditTo = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.currentDateEditFrom = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCreatedOn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandPerson = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLastName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMiddleName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBirthday = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFullAddress = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colSnils = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandDocument = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDocumentType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentSeries = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDocumentAgency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandCertificate = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCertificateSeries = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateValidity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateAgency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateRegionName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCertificateRegionCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsOldCategoryA = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryA1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryA2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryA3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryA4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryD = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsCategoryF = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSpecialNotes = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBarManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1821, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 442);
            // 
            // dataBarManager1
            // 
            this.dataBarManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.dataBarManager1.BarsCollection = null;
            this.dataBarManager1.DockControls.Add(this.barDockControlTop);
            this.dataBarManager1.DockControls.Add(this.barDockControlBottom);
            this.dataBarManager1.DockControls.Add(this.barDockControlLeft);
            this.dataBarManager1.DockControls.Add(this.barDockControl1);
            this.dataBarManager1.Form = this;
            this.dataBarManager1.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1821, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 471);
            this.barDockControlBottom.Size = new System.Drawing.Size(1821, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 442);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl1.Location = new System.Drawing.Point(1821, 29);
            this.barDockControl1.Size = new System.Drawing.Size(0, 442);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.bDownload);
            this.panelControl1.Controls.Add(this.currentDateEditTo);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.refreshButton);
            this.panelControl1.Controls.Add(this.currentDateEditFrom);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 29);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1821, 51);
            this.panelControl1.TabIndex = 44;
            // 
            // bDownload
            // 
            this.bDownload.Location = new System.Drawing.Point(848, 13);
            this.bDownload.Name = "bDownload";
            this.bDownload.Size = new System.Drawing.Size(75, 23);
            this.bDownload.TabIndex = 51;
            this.bDownload.Text = "Загрузить";
            this.bDownload.ToolTip = "Загрузить в реестр необработанные сообщения (информационные сообщения до версии 1." +
                "5.1А)";
            this.bDownload.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // currentDateEditTo
            // 
            this.currentDateEditTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EndDate", true));
            this.currentDateEditTo.EditValue = null;
            this.currentDateEditTo.Location = new System.Drawing.Point(186, 16);
            this.currentDateEditTo.Name = "currentDateEditTo";
            this.currentDateEditTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEditTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEditTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEditTo.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEditTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEditTo.Size = new System.Drawing.Size(141, 20);
            this.currentDateEditTo.TabIndex = 34;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Operation.ViewModels.USMTCommonCertificateOperationViewModel);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(167, 19);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(13, 13);
            this.labelControl2.TabIndex = 33;
            this.labelControl2.Text = "до";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(5, 13);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "c";
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(333, 13);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.TabIndex = 0;
            this.refreshButton.Text = "Обновить";
            // 
            // currentDateEditFrom
            // 
            this.currentDateEditFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "StartDate", true));
            this.currentDateEditFrom.EditValue = null;
            this.currentDateEditFrom.Location = new System.Drawing.Point(19, 16);
            this.currentDateEditFrom.Name = "currentDateEditFrom";
            this.currentDateEditFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEditFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEditFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEditFrom.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEditFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEditFrom.Size = new System.Drawing.Size(141, 20);
            this.currentDateEditFrom.TabIndex = 30;
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.USMTCommonCertificateOperationView);
            this.dataBindingSource.Sort = "";
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.dataBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 80);
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoEdit2});
            this.gcData.Size = new System.Drawing.Size(1821, 391);
            this.gcData.TabIndex = 45;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBandPerson,
            this.gridBandDocument,
            this.gridBandCertificate});
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colLastName,
            this.colFirstName,
            this.colMiddleName,
            this.colBirthday,
            this.colFullAddress,
            this.colInn,
            this.colSnils,
            this.colDocumentType,
            this.colDocumentSeries,
            this.colDocumentNumber,
            this.colDocumentDate,
            this.colDocumentAgency,
            this.colCertificateSeries,
            this.colCertificateNumber,
            this.colCertificateDate,
            this.colCertificateValidity,
            this.colCertificateAgency,
            this.colCertificateRegionName,
            this.colCertificateRegionCode,
            this.colIsOldCategoryA,
            this.colIsCategoryA1,
            this.colIsCategoryA2,
            this.colIsCategoryA3,
            this.colIsCategoryA4,
            this.colIsCategoryB,
            this.colIsCategoryC,
            this.colIsCategoryD,
            this.colIsCategoryE,
            this.colIsCategoryF,
            this.colSpecialNotes,            
            this.colCreatedOn});
            this.gvData.CustomizationFormBounds = new System.Drawing.Rectangle(1343, 397, 222, 226);
            this.gvData.GridControl = this.gcData;
            this.gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.Editable = false;
            this.gvData.OptionsBehavior.ReadOnly = true;
            this.gvData.OptionsView.ColumnAutoWidth = false;
            this.gvData.OptionsView.RowAutoHeight = true;
            this.gvData.OptionsView.ShowAutoFilterRow = true;
            this.gvData.OptionsView.ShowFooter = true;
            this.gvData.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Columns.Add(this.colCreatedOn);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 75;
            // 
            // colCreatedOn
            // 
            this.colCreatedOn.Caption = "Дата создания";
            this.colCreatedOn.FieldName = "CreatedOn";
            this.colCreatedOn.Name = "colCreatedOn";
            this.colCreatedOn.Visible = true;
            // 
            // gridBandPerson
            // 
            this.gridBandPerson.Caption = "Лицо";
            this.gridBandPerson.Columns.Add(this.colLastName);
            this.gridBandPerson.Columns.Add(this.colFirstName);
            this.gridBandPerson.Columns.Add(this.colMiddleName);
            this.gridBandPerson.Columns.Add(this.colBirthday);
            this.gridBandPerson.Columns.Add(this.colFullAddress);
            this.gridBandPerson.Columns.Add(this.colSnils);
            this.gridBandPerson.Columns.Add(this.colInn);
            this.gridBandPerson.Name = "gridBandPerson";
            this.gridBandPerson.Width = 580;
            // 
            // colLastName
            // 
            this.colLastName.Caption = "Фамилия";
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.Visible = true;
            this.colLastName.Width = 80;
            // 
            // colFirstName
            // 
            this.colFirstName.Caption = "Имя";
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.Visible = true;
            this.colFirstName.Width = 80;
            // 
            // colMiddleName
            // 
            this.colMiddleName.Caption = "Отчество";
            this.colMiddleName.FieldName = "MiddleName";
            this.colMiddleName.Name = "colMiddleName";
            this.colMiddleName.Visible = true;
            this.colMiddleName.Width = 80;
            // 
            // colBirthday
            // 
            this.colBirthday.Caption = "Дата рождения";
            this.colBirthday.FieldName = "Birthday";
            this.colBirthday.Name = "colBirthday";
            this.colBirthday.Visible = true;
            this.colBirthday.Width = 63;
            // 
            // colFullAddress
            // 
            this.colFullAddress.Caption = "Адрес регистрации";
            this.colFullAddress.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colFullAddress.FieldName = "FullAddress";
            this.colFullAddress.Name = "colFullAddress";
            this.colFullAddress.Visible = true;
            this.colFullAddress.Width = 145;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // colSnils
            // 
            this.colSnils.Caption = "СНИЛС";
            this.colSnils.FieldName = "Snils";
            this.colSnils.Name = "colSnils";
            this.colSnils.Visible = true;
            this.colSnils.Width = 65;
            // 
            // colInn
            // 
            this.colInn.Caption = "ИНН";
            this.colInn.FieldName = "Inn";
            this.colInn.Name = "colInn";
            this.colInn.Visible = true;
            this.colInn.Width = 67;
            // 
            // gridBandDocument
            // 
            this.gridBandDocument.Caption = "Документ, удостоверяющий личность";
            this.gridBandDocument.Columns.Add(this.colDocumentType);
            this.gridBandDocument.Columns.Add(this.colDocumentSeries);
            this.gridBandDocument.Columns.Add(this.colDocumentNumber);
            this.gridBandDocument.Columns.Add(this.colDocumentDate);
            this.gridBandDocument.Columns.Add(this.colDocumentAgency);
            this.gridBandDocument.Name = "gridBandDocument";
            this.gridBandDocument.Width = 387;
            // 
            // colDocumentType
            // 
            this.colDocumentType.Caption = "Тип";
            this.colDocumentType.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDocumentType.FieldName = "DocumentType";
            this.colDocumentType.Name = "colDocumentType";
            this.colDocumentType.Visible = true;
            this.colDocumentType.Width = 80;
            // 
            // colDocumentSeries
            // 
            this.colDocumentSeries.Caption = "Серия";
            this.colDocumentSeries.FieldName = "DocumentSeries";
            this.colDocumentSeries.Name = "colDocumentSeries";
            this.colDocumentSeries.Visible = true;
            this.colDocumentSeries.Width = 40;
            // 
            // colDocumentNumber
            // 
            this.colDocumentNumber.Caption = "Номер";
            this.colDocumentNumber.FieldName = "DocumentNumber";
            this.colDocumentNumber.Name = "colDocumentNumber";
            this.colDocumentNumber.Visible = true;
            this.colDocumentNumber.Width = 55;
            // 
            // colDocumentDate
            // 
            this.colDocumentDate.Caption = "Дата выдачи";
            this.colDocumentDate.FieldName = "DocumentDate";
            this.colDocumentDate.Name = "colDocumentDate";
            this.colDocumentDate.Visible = true;
            this.colDocumentDate.Width = 67;
            // 
            // colDocumentAgency
            // 
            this.colDocumentAgency.Caption = "Орган, выдавший документ";
            this.colDocumentAgency.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDocumentAgency.FieldName = "DocumentAgency";
            this.colDocumentAgency.Name = "colDocumentAgency";
            this.colDocumentAgency.Visible = true;
            this.colDocumentAgency.Width = 145;
            // 
            // gridBandCertificate
            // 
            this.gridBandCertificate.Caption = "Удостоверение";
            this.gridBandCertificate.Columns.Add(this.colCertificateSeries);
            this.gridBandCertificate.Columns.Add(this.colCertificateNumber);
            this.gridBandCertificate.Columns.Add(this.colCertificateDate);
            this.gridBandCertificate.Columns.Add(this.colCertificateValidity);
            this.gridBandCertificate.Columns.Add(this.colCertificateAgency);
            this.gridBandCertificate.Columns.Add(this.colCertificateRegionName);
            this.gridBandCertificate.Columns.Add(this.colCertificateRegionCode);
            this.gridBandCertificate.Columns.Add(this.colIsOldCategoryA);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryA1);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryA2);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryA3);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryA4);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryB);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryC);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryD);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryE);
            this.gridBandCertificate.Columns.Add(this.colIsCategoryF);
            this.gridBandCertificate.Columns.Add(this.colSpecialNotes);
            this.gridBandCertificate.Name = "gridBandCertificate";
            this.gridBandCertificate.Width = 881;
            // 
            // colCertificateSeries
            // 
            this.colCertificateSeries.Caption = "Серия";
            this.colCertificateSeries.FieldName = "CertificateSeries";
            this.colCertificateSeries.Name = "colCertificateSeries";
            this.colCertificateSeries.Visible = true;
            this.colCertificateSeries.Width = 42;
            // 
            // colCertificateNumber
            // 
            this.colCertificateNumber.Caption = "Номер";
            this.colCertificateNumber.FieldName = "CertificateNumber";
            this.colCertificateNumber.Name = "colCertificateNumber";
            this.colCertificateNumber.Visible = true;
            this.colCertificateNumber.Width = 49;
            // 
            // colCertificateDate
            // 
            this.colCertificateDate.Caption = "Дата выдачи";
            this.colCertificateDate.FieldName = "CertificateDate";
            this.colCertificateDate.Name = "colCertificateDate";
            this.colCertificateDate.Visible = true;
            this.colCertificateDate.Width = 65;
            // 
            // colCertificateValidity
            // 
            this.colCertificateValidity.Caption = "Действительно до";
            this.colCertificateValidity.FieldName = "CertificateValidity";
            this.colCertificateValidity.Name = "colCertificateValidity";
            this.colCertificateValidity.Visible = true;
            this.colCertificateValidity.Width = 67;
            // 
            // colCertificateAgency
            // 
            this.colCertificateAgency.Caption = "Орган, выдавший удостоверение";
            this.colCertificateAgency.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colCertificateAgency.FieldName = "CertificateAgency";
            this.colCertificateAgency.Name = "colCertificateAgency";
            this.colCertificateAgency.Visible = true;
            this.colCertificateAgency.Width = 145;
            // 
            // colCertificateRegionName
            // 
            this.colCertificateRegionName.Caption = "Наименование субъекта РФ";
            this.colCertificateRegionName.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colCertificateRegionName.FieldName = "CertificateRegionName";
            this.colCertificateRegionName.Name = "colCertificateRegionName";
            this.colCertificateRegionName.Visible = true;
            this.colCertificateRegionName.Width = 39;
            // 
            // colCertificateRegionCode
            // 
            this.colCertificateRegionCode.Caption = "Код субъекта РФ";
            this.colCertificateRegionCode.FieldName = "CertificateRegionCode";
            this.colCertificateRegionCode.Name = "colCertificateRegionCode";
            this.colCertificateRegionCode.Visible = true;
            this.colCertificateRegionCode.Width = 32;
            // 
            // colIsOldCategoryA
            // 
            this.colIsOldCategoryA.Caption = "А";
            this.colIsOldCategoryA.FieldName = "IsOldCategoryA";
            this.colIsOldCategoryA.Name = "colIsOldCategoryA";
            this.colIsOldCategoryA.Visible = true;
            this.colIsOldCategoryA.Width = 25;
            // 
            // colIsCategoryA1
            // 
            this.colIsCategoryA1.Caption = "АI";
            this.colIsCategoryA1.FieldName = "IsCategoryA1";
            this.colIsCategoryA1.Name = "colIsCategoryA1";
            this.colIsCategoryA1.Visible = true;
            this.colIsCategoryA1.Width = 25;
            // 
            // colIsCategoryA2
            // 
            this.colIsCategoryA2.Caption = "АII";
            this.colIsCategoryA2.FieldName = "IsCategoryA2";
            this.colIsCategoryA2.Name = "colIsCategoryA2";
            this.colIsCategoryA2.Visible = true;
            this.colIsCategoryA2.Width = 25;
            // 
            // colIsCategoryA3
            // 
            this.colIsCategoryA3.Caption = "АIII";
            this.colIsCategoryA3.FieldName = "IsCategoryA3";
            this.colIsCategoryA3.Name = "colIsCategoryA3";
            this.colIsCategoryA3.Visible = true;
            this.colIsCategoryA3.Width = 30;
            // 
            // colIsCategoryA4
            // 
            this.colIsCategoryA4.Caption = "АIV";
            this.colIsCategoryA4.FieldName = "IsCategoryA4";
            this.colIsCategoryA4.Name = "colIsCategoryA4";
            this.colIsCategoryA4.Visible = true;
            this.colIsCategoryA4.Width = 27;
            // 
            // colIsCategoryB
            // 
            this.colIsCategoryB.Caption = "B";
            this.colIsCategoryB.FieldName = "IsCategoryB";
            this.colIsCategoryB.Name = "colIsCategoryB";
            this.colIsCategoryB.Visible = true;
            this.colIsCategoryB.Width = 23;
            // 
            // colIsCategoryC
            // 
            this.colIsCategoryC.Caption = "C";
            this.colIsCategoryC.FieldName = "IsCategoryC";
            this.colIsCategoryC.Name = "colIsCategoryC";
            this.colIsCategoryC.Visible = true;
            this.colIsCategoryC.Width = 23;
            // 
            // colIsCategoryD
            // 
            this.colIsCategoryD.Caption = "D";
            this.colIsCategoryD.FieldName = "IsCategoryD";
            this.colIsCategoryD.Name = "colIsCategoryD";
            this.colIsCategoryD.Visible = true;
            this.colIsCategoryD.Width = 23;
            // 
            // colIsCategoryE
            // 
            this.colIsCategoryE.Caption = "E";
            this.colIsCategoryE.FieldName = "IsCategoryE";
            this.colIsCategoryE.Name = "colIsCategoryE";
            this.colIsCategoryE.Visible = true;
            this.colIsCategoryE.Width = 23;
            // 
            // colIsCategoryF
            // 
            this.colIsCategoryF.Caption = "F";
            this.colIsCategoryF.FieldName = "IsCategoryF";
            this.colIsCategoryF.Name = "colIsCategoryF";
            this.colIsCategoryF.Visible = true;
            this.colIsCategoryF.Width = 23;
            // 
            // colSpecialNotes
            // 
            this.colSpecialNotes.Caption = "Особые отметки";
            this.colSpecialNotes.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colSpecialNotes.FieldName = "SpecialNotes";
            this.colSpecialNotes.Name = "colSpecialNotes";
            this.colSpecialNotes.Visible = true;
            this.colSpecialNotes.Width = 195;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // USMTCommonCertificateOperationDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1821, 471);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "USMTCommonCertificateOperationDataWinForm";
            this.Text = "Удостоверения, выданные в других регионах";
            ((System.ComponentModel.ISupportInitialize)(this.dataBarManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
