namespace IS.DaldeNia.UI.Operation.WinControls
{
    partial class PersonDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.BindingSource activityTypeBindingSource;
        private System.Windows.Forms.BindingSource personGroupBindingSource;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcActivityType;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvActivityType;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private IS.DaldeNia.UI.Common.WinControls.DataTreeList tlPersonGroup;
        private System.Windows.Forms.BindingSource personDataViewModelBindingSource;
        private System.Windows.Forms.BindingSource personViewBindingSource;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPersonSearch;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn colInn;
        private DevExpress.XtraGrid.Columns.GridColumn colPhoneNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colVersion;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorateCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName2;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrn;
        private DevExpress.XtraGrid.Columns.GridColumn colKpp;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colRegisteredCarCount;
        private DevExpress.XtraGrid.Columns.GridColumn colArchivedCarCount;
        private DevExpress.XtraGrid.Columns.GridColumn colRegisteredAttractionCount;
        private DevExpress.XtraGrid.Columns.GridColumn colArchivedAttractionCount;
        private DevExpress.XtraGrid.Columns.GridColumn colTempRegistrationCount;
        private DevExpress.XtraGrid.Columns.GridColumn colCertificateSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTempCertificateSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeResolutionSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInConstraint;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInMortgage;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInLeasing;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDeprivation;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbInspectorate;
        private System.Windows.Forms.BindingSource inspectorateBindingSource;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton btShowGroup;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btShowPanel;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.Columns.GridColumn colActivityType_Id;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonGroup_Id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colIdentityDocument;
        private DevExpress.XtraGrid.Columns.GridColumn colIdentityDocumentIssued;
        private DevExpress.XtraGrid.Columns.GridColumn colIdentityDocumentIssueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSnils;
        private DevExpress.XtraGrid.Columns.GridColumn colHasGostax;
        private DevExpress.XtraGrid.Columns.GridColumn colSexText;
        private DevExpress.XtraGrid.Columns.GridColumn colEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colFax;
        private DevExpress.XtraGrid.Columns.GridColumn colCitizenship;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedInspectorateCode;
        private DevExpress.XtraGrid.Columns.GridColumn colRuralSettlement;
        private DevExpress.XtraGrid.Columns.GridColumn colFactualAdres;
        private DevExpress.XtraGrid.Columns.GridColumn colBirthplace;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredIdentityDocument;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredIdentityDocumentIssued;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredIdentityDocumentIssuedate;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrationPlace;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistrationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredAuthorityDocumentNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredAuthorityDocumentType;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredAuthorityDocumentBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpoweredAuthorityDocumentEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOkatoCode;
        private DevExpress.XtraGrid.Columns.GridColumn colIsLiquidated;
        private DevExpress.XtraGrid.Columns.GridColumn colIsChecked;
        private DevExpress.XtraGrid.Columns.GridColumn isReceivershipCol;
        private DevExpress.XtraGrid.Columns.GridColumn colKppAdditional;
        private DevExpress.XtraGrid.Columns.GridColumn colOkopf;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInvalidDeprivation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.personViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colInn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOgrn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKpp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKppAdditional = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOkopf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegisteredCarCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTempRegistrationCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchivedCarCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegisteredAttractionCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArchivedAttractionCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertificateSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTempCertificateSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTimeResolutionSerieNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsInConstraint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsInMortgage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsInLeasing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsInvalidDeprivation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDeprivation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActivityType_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonGroup_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdentityDocument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdentityDocumentIssued = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdentityDocumentIssueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSnils = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasGostax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSexText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCitizenship = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRuralSettlement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactualAdres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBirthplace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredIdentityDocument = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredIdentityDocumentIssued = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredIdentityDocumentIssuedate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistrationPlace = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegistrationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredAuthorityDocumentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredAuthorityDocumentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredAuthorityDocumentBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpoweredAuthorityDocumentEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOkatoCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsLiquidated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isReceivershipCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbInspectorate = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.personDataViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.inspectorateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btShowGroup = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.edPersonSearch = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gcActivityType = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.activityTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gvActivityType = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tlPersonGroup = new IS.DaldeNia.UI.Common.WinControls.DataTreeList();
            this.colName1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.personGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.btShowPanel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personDataViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPersonSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlPersonGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personGroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.BarsCollection = null;
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.DockControls.Add(this.barDockControlBottom);
            this.bmData.DockControls.Add(this.barDockControlLeft);
            this.bmData.DockControls.Add(this.barDockControlRight);
            this.bmData.DockControls.Add(this.standaloneBarDockControl2);
            this.bmData.Form = this;
            this.bmData.MaxItemId = 2;
            // 
            // bar1
            // 
            this.bar1.BarName = "Toolbox";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.bar1.FloatLocation = new System.Drawing.Point(349, 316);
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.StandaloneBarDockControl = this.standaloneBarDockControl2;
            this.bar1.Text = "Toolbox";
            // 
            // standaloneBarDockControl2
            // 
            this.standaloneBarDockControl2.AutoSize = true;
            this.standaloneBarDockControl2.CausesValidation = false;
            this.standaloneBarDockControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl2.Location = new System.Drawing.Point(2, 2);
            this.standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl2.Size = new System.Drawing.Size(1031, 29);
            this.standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1268, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 562);
            this.barDockControlBottom.Size = new System.Drawing.Size(1268, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 562);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1268, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 562);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gcData);
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Controls.Add(this.groupControl3);
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Controls.Add(this.standaloneBarDockControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(25, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1035, 562);
            this.panelControl2.TabIndex = 21;
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.personViewBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(2, 143);
            this.gcData.MainView = this.gvData;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(1031, 417);
            this.gcData.TabIndex = 22;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            this.gcData.DoubleClick += new System.EventHandler(this.gcData_DoubleClick);
            // 
            // personViewBindingSource
            // 
            this.personViewBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.PersonView);
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInn,
            this.colPhoneNumber,
            this.colVersion,
            this.colNote,
            this.colIsActive,
            this.colNumber,
            this.colInspectorateCode,
            this.colName2,
            this.colOgrn,
            this.colKpp,
            this.colKppAdditional,
            this.colOkopf,
            this.colAddress,
            this.colRegisteredCarCount,
            this.colTempRegistrationCount,
            this.colArchivedCarCount,
            this.colRegisteredAttractionCount,
            this.colArchivedAttractionCount,
            this.colCertificateSerieNumber,
            this.colTempCertificateSerieNumber,
            this.colTimeResolutionSerieNumber,
            this.colIsInConstraint,
            this.colIsInMortgage,
            this.colIsInLeasing,
            this.colIsInvalidDeprivation,
            this.colIsDeprivation,
            this.colPersonGroupName,
            this.colActivityType_Id,
            this.colPersonGroup_Id,
            this.gridColumn1,
            this.colIdentityDocument,
            this.colIdentityDocumentIssued,
            this.colIdentityDocumentIssueDate,
            this.colSnils,
            this.colHasGostax,
            this.colSexText,
            this.colEmail,
            this.colFax,
            this.colCitizenship,
            this.colCreatedInspectorateCode,
            this.colRuralSettlement,
            this.colFactualAdres,
            this.colBirthplace,
            this.colEmpoweredFullName,
            this.colEmpoweredIdentityDocument,
            this.colEmpoweredIdentityDocumentIssued,
            this.colEmpoweredIdentityDocumentIssuedate,
            this.colRegistrationPlace,
            this.colRegistrationDate,
            this.colEmpoweredAuthorityDocumentNumber,
            this.colEmpoweredAuthorityDocumentType,
            this.colEmpoweredAuthorityDocumentBeginDate,
            this.colEmpoweredAuthorityDocumentEndDate,
            this.colOkatoCode,
            this.colIsLiquidated,
            this.colIsChecked,
            this.isReceivershipCol});
            this.gvData.CustomizationFormBounds = new System.Drawing.Rectangle(844, 524, 216, 190);
            this.gvData.GridControl = this.gcData;
            this.gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.Editable = true;
            this.gvData.OptionsBehavior.ReadOnly = false;
            this.gvData.OptionsView.ShowFooter = true;
            this.gvData.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvData_RowStyle);
            this.gvData.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvData_CellValueChanging);
            // 
            // colInn
            // 
            this.colInn.Caption = "ИНН";
            this.colInn.FieldName = "Inn";
            this.colInn.Name = "colInn";
            this.colInn.OptionsColumn.AllowEdit = false;
            this.colInn.OptionsColumn.ReadOnly = true;
            this.colInn.Visible = true;
            this.colInn.VisibleIndex = 9;
            // 
            // colPhoneNumber
            // 
            this.colPhoneNumber.Caption = "Телефон";
            this.colPhoneNumber.FieldName = "PhoneNumber";
            this.colPhoneNumber.Name = "colPhoneNumber";
            this.colPhoneNumber.OptionsColumn.AllowEdit = false;
            this.colPhoneNumber.OptionsColumn.ReadOnly = true;
            this.colPhoneNumber.Visible = true;
            this.colPhoneNumber.VisibleIndex = 26;
            this.colPhoneNumber.Width = 109;
            // 
            // colVersion
            // 
            this.colVersion.Caption = "Версия";
            this.colVersion.FieldName = "Version";
            this.colVersion.Name = "colVersion";
            this.colVersion.OptionsColumn.AllowEdit = false;
            this.colVersion.OptionsColumn.ReadOnly = true;
            this.colVersion.Visible = true;
            this.colVersion.VisibleIndex = 3;
            this.colVersion.Width = 43;
            // 
            // colNote
            // 
            this.colNote.Caption = "Примечание";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowEdit = false;
            this.colNote.OptionsColumn.ReadOnly = true;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 28;
            // 
            // colIsActive
            // 
            this.colIsActive.Caption = "Активно";
            this.colIsActive.FieldName = "IsActive";
            this.colIsActive.Name = "colIsActive";
            this.colIsActive.OptionsColumn.AllowEdit = false;
            this.colIsActive.OptionsColumn.ReadOnly = true;
            this.colIsActive.Visible = true;
            this.colIsActive.VisibleIndex = 27;
            // 
            // colNumber
            // 
            this.colNumber.Caption = "Номер";
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 2;
            // 
            // colInspectorateCode
            // 
            this.colInspectorateCode.Caption = "Код инспекции";
            this.colInspectorateCode.FieldName = "InspectorateCode";
            this.colInspectorateCode.Name = "colInspectorateCode";
            this.colInspectorateCode.OptionsColumn.AllowEdit = false;
            this.colInspectorateCode.OptionsColumn.ReadOnly = true;
            this.colInspectorateCode.Visible = true;
            this.colInspectorateCode.VisibleIndex = 1;
            this.colInspectorateCode.Width = 83;
            // 
            // colName2
            // 
            this.colName2.Caption = "Наименование";
            this.colName2.FieldName = "Name";
            this.colName2.Name = "colName2";
            this.colName2.OptionsColumn.AllowEdit = false;
            this.colName2.OptionsColumn.ReadOnly = true;
            this.colName2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Name", "Кол-во: {0}")});
            this.colName2.Visible = true;
            this.colName2.VisibleIndex = 5;
            this.colName2.Width = 199;
            // 
            // colOgrn
            // 
            this.colOgrn.Caption = "ОГРН";
            this.colOgrn.FieldName = "Ogrn";
            this.colOgrn.Name = "colOgrn";
            this.colOgrn.OptionsColumn.AllowEdit = false;
            this.colOgrn.OptionsColumn.ReadOnly = true;
            this.colOgrn.Visible = true;
            this.colOgrn.VisibleIndex = 10;
            // 
            // colKpp
            // 
            this.colKpp.Caption = "КПП";
            this.colKpp.FieldName = "Kpp";
            this.colKpp.Name = "colKpp";
            this.colKpp.OptionsColumn.AllowEdit = false;
            this.colKpp.OptionsColumn.ReadOnly = true;
            this.colKpp.Visible = true;
            this.colKpp.VisibleIndex = 11;
            // 
            // colKppAdditional
            // 
            this.colKppAdditional.Caption = "КПП доп.";
            this.colKppAdditional.FieldName = "KppAdditional";
            this.colKppAdditional.Name = "colKppAdditional";
            this.colKppAdditional.OptionsColumn.AllowEdit = false;
            this.colKppAdditional.OptionsColumn.ReadOnly = true;
            this.colKppAdditional.Visible = true;
            this.colKppAdditional.VisibleIndex = 12;
            // 
            // colOkopf
            // 
            this.colOkopf.Caption = "ОКОПФ";
            this.colOkopf.FieldName = "Okopf";
            this.colOkopf.Name = "colOkopf";
            this.colOkopf.OptionsColumn.AllowEdit = false;
            this.colOkopf.OptionsColumn.ReadOnly = true;
            this.colOkopf.Visible = true;
            this.colOkopf.VisibleIndex = 13;
            // 
            // colAddress
            // 
            this.colAddress.Caption = "Адрес";
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowEdit = false;
            this.colAddress.OptionsColumn.ReadOnly = true;
            this.colAddress.Visible = true;
            this.colAddress.VisibleIndex = 6;
            this.colAddress.Width = 259;
            // 
            // colRegisteredCarCount
            // 
            this.colRegisteredCarCount.Caption = "Учет";
            this.colRegisteredCarCount.FieldName = "RegisteredCarCount";
            this.colRegisteredCarCount.Name = "colRegisteredCarCount";
            this.colRegisteredCarCount.OptionsColumn.AllowEdit = false;
            this.colRegisteredCarCount.OptionsColumn.ReadOnly = true;
            this.colRegisteredCarCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colRegisteredCarCount.Visible = true;
            this.colRegisteredCarCount.VisibleIndex = 14;
            this.colRegisteredCarCount.Width = 50;
            // 
            // colTempRegistrationCount
            // 
            this.colTempRegistrationCount.Caption = "Вр. учет";
            this.colTempRegistrationCount.FieldName = "TempRegistrationCount";
            this.colTempRegistrationCount.Name = "colTempRegistrationCount";
            this.colTempRegistrationCount.OptionsColumn.AllowEdit = false;
            this.colTempRegistrationCount.OptionsColumn.ReadOnly = true;
            this.colTempRegistrationCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colTempRegistrationCount.Width = 50;
            // 
            // colArchivedCarCount
            // 
            this.colArchivedCarCount.Caption = "Архив";
            this.colArchivedCarCount.FieldName = "ArchivedCarCount";
            this.colArchivedCarCount.Name = "colArchivedCarCount";
            this.colArchivedCarCount.OptionsColumn.AllowEdit = false;
            this.colArchivedCarCount.OptionsColumn.ReadOnly = true;
            this.colArchivedCarCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colArchivedCarCount.Visible = true;
            this.colArchivedCarCount.VisibleIndex = 15;
            this.colArchivedCarCount.Width = 50;
            // 
            // colRegisteredAttractionCount
            // 
            this.colRegisteredAttractionCount.Caption = "Учет аттракционы";
            this.colRegisteredAttractionCount.FieldName = "RegisteredAttractionCount";
            this.colRegisteredAttractionCount.Name = "colRegisteredAttractionCount";
            this.colRegisteredAttractionCount.OptionsColumn.AllowEdit = false;
            this.colRegisteredAttractionCount.OptionsColumn.ReadOnly = true;
            this.colRegisteredAttractionCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colRegisteredAttractionCount.Visible = true;
            this.colRegisteredAttractionCount.VisibleIndex = 16;
            this.colRegisteredAttractionCount.Width = 50;
            // 
            // colArchivedAttractionCount
            // 
            this.colArchivedAttractionCount.Caption = "Архив аттракционы";
            this.colArchivedAttractionCount.FieldName = "ArchivedAttractionCount";
            this.colArchivedAttractionCount.Name = "colArchivedAttractionCount";
            this.colArchivedAttractionCount.OptionsColumn.AllowEdit = false;
            this.colArchivedAttractionCount.OptionsColumn.ReadOnly = true;
            this.colArchivedAttractionCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colArchivedAttractionCount.Visible = true;
            this.colArchivedAttractionCount.VisibleIndex = 17;
            this.colArchivedAttractionCount.Width = 50;
            // 
            // colCertificateSerieNumber
            // 
            this.colCertificateSerieNumber.Caption = "Удост.";
            this.colCertificateSerieNumber.FieldName = "CertificateSerieNumber";
            this.colCertificateSerieNumber.Name = "colCertificateSerieNumber";
            this.colCertificateSerieNumber.OptionsColumn.AllowEdit = false;
            this.colCertificateSerieNumber.OptionsColumn.ReadOnly = true;
            this.colCertificateSerieNumber.Visible = true;
            this.colCertificateSerieNumber.VisibleIndex = 18;
            // 
            // colTempCertificateSerieNumber
            // 
            this.colTempCertificateSerieNumber.Caption = "Вр. удост.";
            this.colTempCertificateSerieNumber.FieldName = "TempCertificateSerieNumber";
            this.colTempCertificateSerieNumber.Name = "colTempCertificateSerieNumber";
            this.colTempCertificateSerieNumber.OptionsColumn.AllowEdit = false;
            this.colTempCertificateSerieNumber.OptionsColumn.ReadOnly = true;
            this.colTempCertificateSerieNumber.Visible = true;
            this.colTempCertificateSerieNumber.VisibleIndex = 19;
            // 
            // colTimeResolutionSerieNumber
            // 
            this.colTimeResolutionSerieNumber.Caption = "Вр. разр.";
            this.colTimeResolutionSerieNumber.FieldName = "TimeResolutionSerieNumber";
            this.colTimeResolutionSerieNumber.Name = "colTimeResolutionSerieNumber";
            this.colTimeResolutionSerieNumber.OptionsColumn.AllowEdit = false;
            this.colTimeResolutionSerieNumber.OptionsColumn.ReadOnly = true;
            this.colTimeResolutionSerieNumber.Visible = true;
            this.colTimeResolutionSerieNumber.VisibleIndex = 20;
            // 
            // colIsInConstraint
            // 
            this.colIsInConstraint.Caption = "Ограничение";
            this.colIsInConstraint.FieldName = "IsInConstraint";
            this.colIsInConstraint.Name = "colIsInConstraint";
            this.colIsInConstraint.OptionsColumn.AllowEdit = false;
            this.colIsInConstraint.OptionsColumn.ReadOnly = true;
            this.colIsInConstraint.Visible = true;
            this.colIsInConstraint.VisibleIndex = 21;
            this.colIsInConstraint.Width = 50;
            // 
            // colIsInMortgage
            // 
            this.colIsInMortgage.Caption = "Залог";
            this.colIsInMortgage.FieldName = "IsInMortgage";
            this.colIsInMortgage.Name = "colIsInMortgage";
            this.colIsInMortgage.OptionsColumn.AllowEdit = false;
            this.colIsInMortgage.OptionsColumn.ReadOnly = true;
            this.colIsInMortgage.Visible = true;
            this.colIsInMortgage.VisibleIndex = 24;
            this.colIsInMortgage.Width = 50;
            // 
            // colIsInLeasing
            // 
            this.colIsInLeasing.Caption = "Лизинг";
            this.colIsInLeasing.FieldName = "IsInLeasing";
            this.colIsInLeasing.Name = "colIsInLeasing";
            this.colIsInLeasing.OptionsColumn.AllowEdit = false;
            this.colIsInLeasing.OptionsColumn.ReadOnly = true;
            this.colIsInLeasing.Visible = true;
            this.colIsInLeasing.VisibleIndex = 25;
            this.colIsInLeasing.Width = 50;
            // 
            // colIsInvalidDeprivation
            // 
            this.colIsInvalidDeprivation.Caption = "Недействительно";
            this.colIsInvalidDeprivation.FieldName = "IsInvalidDeprivation";
            this.colIsInvalidDeprivation.Name = "colIsInvalidDeprivation";
            this.colIsInvalidDeprivation.OptionsColumn.AllowEdit = false;
            this.colIsInvalidDeprivation.OptionsColumn.ReadOnly = true;
            this.colIsInvalidDeprivation.Visible = true;
            this.colIsInvalidDeprivation.VisibleIndex = 23;
            // 
            // colIsDeprivation
            // 
            this.colIsDeprivation.Caption = "Лишение";
            this.colIsDeprivation.FieldName = "IsDeprivation";
            this.colIsDeprivation.Name = "colIsDeprivation";
            this.colIsDeprivation.OptionsColumn.AllowEdit = false;
            this.colIsDeprivation.OptionsColumn.ReadOnly = true;
            this.colIsDeprivation.Visible = true;
            this.colIsDeprivation.VisibleIndex = 22;
            this.colIsDeprivation.Width = 50;
            // 
            // colPersonGroupName
            // 
            this.colPersonGroupName.Caption = "Группа";
            this.colPersonGroupName.FieldName = "PersonGroupName";
            this.colPersonGroupName.Name = "colPersonGroupName";
            this.colPersonGroupName.OptionsColumn.AllowEdit = false;
            this.colPersonGroupName.OptionsColumn.ReadOnly = true;
            this.colPersonGroupName.Visible = true;
            this.colPersonGroupName.VisibleIndex = 4;
            this.colPersonGroupName.Width = 50;
            // 
            // colActivityType_Id
            // 
            this.colActivityType_Id.Caption = "Вид деятельности";
            this.colActivityType_Id.FieldName = "ActivityType_Id";
            this.colActivityType_Id.Name = "colActivityType_Id";
            this.colActivityType_Id.OptionsColumn.AllowEdit = false;
            this.colActivityType_Id.OptionsColumn.ReadOnly = true;
            // 
            // colPersonGroup_Id
            // 
            this.colPersonGroup_Id.Caption = "ФЛ/ЮЛ";
            this.colPersonGroup_Id.FieldName = "PersonGroup_Id";
            this.colPersonGroup_Id.Name = "colPersonGroup_Id";
            this.colPersonGroup_Id.OptionsColumn.AllowEdit = false;
            this.colPersonGroup_Id.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Дата рождения";
            this.gridColumn1.FieldName = "BirthDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 8;
            this.gridColumn1.Width = 89;
            // 
            // colIdentityDocument
            // 
            this.colIdentityDocument.Caption = "Документ, удост. личность";
            this.colIdentityDocument.FieldName = "IdentityDocument";
            this.colIdentityDocument.Name = "colIdentityDocument";
            this.colIdentityDocument.OptionsColumn.AllowEdit = false;
            this.colIdentityDocument.OptionsColumn.ReadOnly = true;
            this.colIdentityDocument.Visible = true;
            this.colIdentityDocument.VisibleIndex = 29;
            // 
            // colIdentityDocumentIssued
            // 
            this.colIdentityDocumentIssued.Caption = "Кем выдан док. удост. личность";
            this.colIdentityDocumentIssued.FieldName = "IdentityDocumentIssued";
            this.colIdentityDocumentIssued.Name = "colIdentityDocumentIssued";
            this.colIdentityDocumentIssued.OptionsColumn.AllowEdit = false;
            this.colIdentityDocumentIssued.OptionsColumn.ReadOnly = true;
            this.colIdentityDocumentIssued.Visible = true;
            this.colIdentityDocumentIssued.VisibleIndex = 30;
            // 
            // colIdentityDocumentIssueDate
            // 
            this.colIdentityDocumentIssueDate.Caption = "Дата выдачи док. удост. личность";
            this.colIdentityDocumentIssueDate.FieldName = "IdentityDocumentIssueDate";
            this.colIdentityDocumentIssueDate.Name = "colIdentityDocumentIssueDate";
            this.colIdentityDocumentIssueDate.OptionsColumn.AllowEdit = false;
            this.colIdentityDocumentIssueDate.OptionsColumn.ReadOnly = true;
            this.colIdentityDocumentIssueDate.Visible = true;
            this.colIdentityDocumentIssueDate.VisibleIndex = 31;
            // 
            // colSnils
            // 
            this.colSnils.Caption = "СНИЛС";
            this.colSnils.FieldName = "Snils";
            this.colSnils.Name = "colSnils";
            this.colSnils.OptionsColumn.AllowEdit = false;
            this.colSnils.OptionsColumn.ReadOnly = true;
            this.colSnils.Visible = true;
            this.colSnils.VisibleIndex = 32;
            // 
            // colHasGostax
            // 
            this.colHasGostax.Caption = "Освобожден от госпошлины";
            this.colHasGostax.FieldName = "HasNoGostax";
            this.colHasGostax.Name = "colHasGostax";
            this.colHasGostax.OptionsColumn.AllowEdit = false;
            this.colHasGostax.OptionsColumn.ReadOnly = true;
            this.colHasGostax.Visible = true;
            this.colHasGostax.VisibleIndex = 33;
            // 
            // colSexText
            // 
            this.colSexText.Caption = "Пол";
            this.colSexText.FieldName = "TextSex";
            this.colSexText.Name = "colSexText";
            this.colSexText.OptionsColumn.AllowEdit = false;
            this.colSexText.OptionsColumn.ReadOnly = true;
            this.colSexText.Visible = true;
            this.colSexText.VisibleIndex = 34;
            this.colSexText.Width = 42;
            // 
            // colEmail
            // 
            this.colEmail.Caption = "E-mail";
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.OptionsColumn.AllowEdit = false;
            this.colEmail.OptionsColumn.ReadOnly = true;
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 35;
            // 
            // colFax
            // 
            this.colFax.Caption = "Факс";
            this.colFax.FieldName = "Fax";
            this.colFax.Name = "colFax";
            this.colFax.OptionsColumn.AllowEdit = false;
            this.colFax.OptionsColumn.ReadOnly = true;
            this.colFax.Visible = true;
            this.colFax.VisibleIndex = 36;
            // 
            // colCitizenship
            // 
            this.colCitizenship.Caption = "Гражданство";
            this.colCitizenship.FieldName = "Citizenship";
            this.colCitizenship.Name = "colCitizenship";
            this.colCitizenship.OptionsColumn.AllowEdit = false;
            this.colCitizenship.OptionsColumn.ReadOnly = true;
            this.colCitizenship.Visible = true;
            this.colCitizenship.VisibleIndex = 37;
            // 
            // colCreatedInspectorateCode
            // 
            this.colCreatedInspectorateCode.Caption = "Инспекция, создавшая владельца";
            this.colCreatedInspectorateCode.FieldName = "CreatedInspectorateCode";
            this.colCreatedInspectorateCode.Name = "colCreatedInspectorateCode";
            this.colCreatedInspectorateCode.OptionsColumn.AllowEdit = false;
            this.colCreatedInspectorateCode.OptionsColumn.ReadOnly = true;
            this.colCreatedInspectorateCode.Visible = true;
            this.colCreatedInspectorateCode.VisibleIndex = 38;
            this.colCreatedInspectorateCode.Width = 70;
            // 
            // colRuralSettlement
            // 
            this.colRuralSettlement.Caption = "Поселение";
            this.colRuralSettlement.FieldName = "RuralSettlement";
            this.colRuralSettlement.Name = "colRuralSettlement";
            this.colRuralSettlement.OptionsColumn.AllowEdit = false;
            this.colRuralSettlement.OptionsColumn.ReadOnly = true;
            this.colRuralSettlement.Visible = true;
            this.colRuralSettlement.VisibleIndex = 39;
            this.colRuralSettlement.Width = 88;
            // 
            // colFactualAdres
            // 
            this.colFactualAdres.Caption = "Фактический адрес";
            this.colFactualAdres.FieldName = "FactualAdres";
            this.colFactualAdres.Name = "colFactualAdres";
            this.colFactualAdres.OptionsColumn.AllowEdit = false;
            this.colFactualAdres.OptionsColumn.ReadOnly = true;
            this.colFactualAdres.Visible = true;
            this.colFactualAdres.VisibleIndex = 40;
            this.colFactualAdres.Width = 116;
            // 
            // colBirthplace
            // 
            this.colBirthplace.Caption = "Место рождения";
            this.colBirthplace.FieldName = "BirthPlace";
            this.colBirthplace.Name = "colBirthplace";
            this.colBirthplace.OptionsColumn.AllowEdit = false;
            this.colBirthplace.OptionsColumn.ReadOnly = true;
            this.colBirthplace.Visible = true;
            this.colBirthplace.VisibleIndex = 41;
            this.colBirthplace.Width = 177;
            // 
            // colEmpoweredFullName
            // 
            this.colEmpoweredFullName.Caption = "Представитель";
            this.colEmpoweredFullName.FieldName = "EmpoweredFullName";
            this.colEmpoweredFullName.Name = "colEmpoweredFullName";
            this.colEmpoweredFullName.OptionsColumn.AllowEdit = false;
            this.colEmpoweredFullName.OptionsColumn.ReadOnly = true;
            this.colEmpoweredFullName.Visible = true;
            this.colEmpoweredFullName.VisibleIndex = 42;
            this.colEmpoweredFullName.Width = 110;
            // 
            // colEmpoweredIdentityDocument
            // 
            this.colEmpoweredIdentityDocument.Caption = "Документ представителя";
            this.colEmpoweredIdentityDocument.FieldName = "EmpoweredIdentityDocument";
            this.colEmpoweredIdentityDocument.Name = "colEmpoweredIdentityDocument";
            this.colEmpoweredIdentityDocument.OptionsColumn.AllowEdit = false;
            this.colEmpoweredIdentityDocument.OptionsColumn.ReadOnly = true;
            this.colEmpoweredIdentityDocument.Visible = true;
            this.colEmpoweredIdentityDocument.VisibleIndex = 43;
            this.colEmpoweredIdentityDocument.Width = 141;
            // 
            // colEmpoweredIdentityDocumentIssued
            // 
            this.colEmpoweredIdentityDocumentIssued.Caption = "Кем выдан документ представителя";
            this.colEmpoweredIdentityDocumentIssued.FieldName = "EmpoweredIdentityDocumentIssued";
            this.colEmpoweredIdentityDocumentIssued.Name = "colEmpoweredIdentityDocumentIssued";
            this.colEmpoweredIdentityDocumentIssued.OptionsColumn.AllowEdit = false;
            this.colEmpoweredIdentityDocumentIssued.OptionsColumn.ReadOnly = true;
            this.colEmpoweredIdentityDocumentIssued.Visible = true;
            this.colEmpoweredIdentityDocumentIssued.VisibleIndex = 44;
            this.colEmpoweredIdentityDocumentIssued.Width = 132;
            // 
            // colEmpoweredIdentityDocumentIssuedate
            // 
            this.colEmpoweredIdentityDocumentIssuedate.Caption = "Дата выдачи документа представителя";
            this.colEmpoweredIdentityDocumentIssuedate.FieldName = "EmpoweredIdentityDocumentIssueDate";
            this.colEmpoweredIdentityDocumentIssuedate.Name = "colEmpoweredIdentityDocumentIssuedate";
            this.colEmpoweredIdentityDocumentIssuedate.OptionsColumn.AllowEdit = false;
            this.colEmpoweredIdentityDocumentIssuedate.OptionsColumn.ReadOnly = true;
            this.colEmpoweredIdentityDocumentIssuedate.Visible = true;
            this.colEmpoweredIdentityDocumentIssuedate.VisibleIndex = 45;
            this.colEmpoweredIdentityDocumentIssuedate.Width = 87;
            // 
            // colRegistrationPlace
            // 
            this.colRegistrationPlace.Caption = "Место регистрации ЮЛ";
            this.colRegistrationPlace.FieldName = "RegistrationPlace";
            this.colRegistrationPlace.Name = "colRegistrationPlace";
            this.colRegistrationPlace.OptionsColumn.AllowEdit = false;
            this.colRegistrationPlace.OptionsColumn.ReadOnly = true;
            this.colRegistrationPlace.Visible = true;
            this.colRegistrationPlace.VisibleIndex = 46;
            this.colRegistrationPlace.Width = 110;
            // 
            // colRegistrationDate
            // 
            this.colRegistrationDate.Caption = "Дата регистрации ЮЛ";
            this.colRegistrationDate.FieldName = "RegistrationDate";
            this.colRegistrationDate.Name = "colRegistrationDate";
            this.colRegistrationDate.OptionsColumn.AllowEdit = false;
            this.colRegistrationDate.OptionsColumn.ReadOnly = true;
            this.colRegistrationDate.Visible = true;
            this.colRegistrationDate.VisibleIndex = 47;
            this.colRegistrationDate.Width = 104;
            // 
            // colEmpoweredAuthorityDocumentNumber
            // 
            this.colEmpoweredAuthorityDocumentNumber.Caption = "Номер документ, подтверждающий полномочия";
            this.colEmpoweredAuthorityDocumentNumber.FieldName = "EmpoweredAuthorityDocumentNumber";
            this.colEmpoweredAuthorityDocumentNumber.Name = "colEmpoweredAuthorityDocumentNumber";
            this.colEmpoweredAuthorityDocumentNumber.OptionsColumn.AllowEdit = false;
            this.colEmpoweredAuthorityDocumentNumber.OptionsColumn.ReadOnly = true;
            this.colEmpoweredAuthorityDocumentNumber.Visible = true;
            this.colEmpoweredAuthorityDocumentNumber.VisibleIndex = 48;
            this.colEmpoweredAuthorityDocumentNumber.Width = 88;
            // 
            // colEmpoweredAuthorityDocumentType
            // 
            this.colEmpoweredAuthorityDocumentType.Caption = "Документ, подтверждающий полномочия";
            this.colEmpoweredAuthorityDocumentType.FieldName = "EmpoweredAuthorityDocumentType";
            this.colEmpoweredAuthorityDocumentType.Name = "colEmpoweredAuthorityDocumentType";
            this.colEmpoweredAuthorityDocumentType.OptionsColumn.AllowEdit = false;
            this.colEmpoweredAuthorityDocumentType.OptionsColumn.ReadOnly = true;
            this.colEmpoweredAuthorityDocumentType.Visible = true;
            this.colEmpoweredAuthorityDocumentType.VisibleIndex = 49;
            this.colEmpoweredAuthorityDocumentType.Width = 95;
            // 
            // colEmpoweredAuthorityDocumentBeginDate
            // 
            this.colEmpoweredAuthorityDocumentBeginDate.Caption = "Дата начала доверености";
            this.colEmpoweredAuthorityDocumentBeginDate.FieldName = "EmpoweredAuthorityDocumentBeginDate";
            this.colEmpoweredAuthorityDocumentBeginDate.Name = "colEmpoweredAuthorityDocumentBeginDate";
            this.colEmpoweredAuthorityDocumentBeginDate.OptionsColumn.AllowEdit = false;
            this.colEmpoweredAuthorityDocumentBeginDate.OptionsColumn.ReadOnly = true;
            this.colEmpoweredAuthorityDocumentBeginDate.Visible = true;
            this.colEmpoweredAuthorityDocumentBeginDate.VisibleIndex = 50;
            // 
            // colEmpoweredAuthorityDocumentEndDate
            // 
            this.colEmpoweredAuthorityDocumentEndDate.Caption = "Дата окончания доверености";
            this.colEmpoweredAuthorityDocumentEndDate.FieldName = "EmpoweredAuthorityDocumentEndDate";
            this.colEmpoweredAuthorityDocumentEndDate.Name = "colEmpoweredAuthorityDocumentEndDate";
            this.colEmpoweredAuthorityDocumentEndDate.OptionsColumn.AllowEdit = false;
            this.colEmpoweredAuthorityDocumentEndDate.OptionsColumn.ShowCaption = false;
            this.colEmpoweredAuthorityDocumentEndDate.Visible = true;
            this.colEmpoweredAuthorityDocumentEndDate.VisibleIndex = 51;
            // 
            // colOkatoCode
            // 
            this.colOkatoCode.Caption = "ОКТМО";
            this.colOkatoCode.FieldName = "OKATOCode";
            this.colOkatoCode.Name = "colOkatoCode";
            this.colOkatoCode.OptionsColumn.AllowEdit = false;
            this.colOkatoCode.OptionsColumn.ReadOnly = true;
            this.colOkatoCode.Visible = true;
            this.colOkatoCode.VisibleIndex = 7;
            this.colOkatoCode.Width = 90;
            // 
            // colIsLiquidated
            // 
            this.colIsLiquidated.Caption = "Ликвидировано";
            this.colIsLiquidated.FieldName = "IsLiquidated";
            this.colIsLiquidated.Name = "colIsLiquidated";
            this.colIsLiquidated.OptionsColumn.AllowEdit = false;
            this.colIsLiquidated.OptionsColumn.ReadOnly = true;
            this.colIsLiquidated.Visible = true;
            this.colIsLiquidated.VisibleIndex = 52;
            // 
            // colIsChecked
            // 
            this.colIsChecked.Caption = "*";
            this.colIsChecked.FieldName = "IsChecked";
            this.colIsChecked.MaxWidth = 30;
            this.colIsChecked.Name = "colIsChecked";
            this.colIsChecked.UnboundExpression = "[IsChecked]";
            this.colIsChecked.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colIsChecked.Visible = true;
            this.colIsChecked.VisibleIndex = 0;
            this.colIsChecked.Width = 30;
            // 
            // isReceivershipCol
            // 
            this.isReceivershipCol.Caption = "Конкурсное управление";
            this.isReceivershipCol.FieldName = "IsReceivership";
            this.isReceivershipCol.Name = "isReceivershipCol";
            this.isReceivershipCol.OptionsColumn.AllowEdit = false;
            this.isReceivershipCol.OptionsColumn.ReadOnly = true;
            this.isReceivershipCol.Visible = true;
            this.isReceivershipCol.VisibleIndex = 53;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cbInspectorate);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(2, 87);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1031, 56);
            this.panelControl1.TabIndex = 28;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 34);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(71, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "Владельцы из";
            // 
            // cbInspectorate
            // 
            this.cbInspectorate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.personDataViewModelBindingSource, "SelectedInspectorate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbInspectorate.Location = new System.Drawing.Point(148, 31);
            this.cbInspectorate.MenuManager = this.bmData;
            this.cbInspectorate.Name = "cbInspectorate";
            this.cbInspectorate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cbInspectorate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cbInspectorate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodeWithName", "Code With Name", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbInspectorate.Properties.DataSource = this.inspectorateBindingSource;
            this.cbInspectorate.Properties.DisplayMember = "CodeWithName";
            this.cbInspectorate.Properties.NullText = "";
            this.cbInspectorate.Properties.ShowHeader = false;
            this.cbInspectorate.Size = new System.Drawing.Size(873, 20);
            this.cbInspectorate.TabIndex = 29;
            this.cbInspectorate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbInspectorate_ButtonClick);
            // 
            // personDataViewModelBindingSource
            // 
            this.personDataViewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Operation.ViewModels.PersonDataViewModel);
            // 
            // inspectorateBindingSource
            // 
            this.inspectorateBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspectorate);
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.personDataViewModelBindingSource, "TabNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxEdit1.EditValue = "Регистрация";
            this.comboBoxEdit1.Location = new System.Drawing.Point(148, 7);
            this.comboBoxEdit1.MenuManager = this.bmData;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Лицо",
            "Удостоверение",
            "Регистрация",
            "Временная регистрация",
            "Операции",
            "Правонарушения",
            "Транзит",
            "Платежи",
            "Аттракционы",
            "Такси"});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(873, 20);
            this.comboBoxEdit1.TabIndex = 28;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(133, 13);
            this.labelControl1.TabIndex = 27;
            this.labelControl1.Text = "Открывать по умолчанию";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.btShowGroup);
            this.groupControl3.Location = new System.Drawing.Point(181, 300);
            this.groupControl3.MaximumSize = new System.Drawing.Size(0, 29);
            this.groupControl3.MinimumSize = new System.Drawing.Size(0, 29);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.ShowCaption = false;
            this.groupControl3.Size = new System.Drawing.Size(0, 29);
            this.groupControl3.TabIndex = 37;
            this.groupControl3.Text = "groupControl3";
            // 
            // btShowGroup
            // 
            this.btShowGroup.Dock = System.Windows.Forms.DockStyle.Right;
            this.btShowGroup.Location = new System.Drawing.Point(-32, 2);
            this.btShowGroup.Name = "btShowGroup";
            this.btShowGroup.Size = new System.Drawing.Size(31, 25);
            this.btShowGroup.TabIndex = 36;
            this.btShowGroup.Text = "<<";
            this.btShowGroup.Click += new System.EventHandler(this.btShowGroup_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.edPersonSearch);
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.checkEdit1);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 31);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1031, 56);
            this.panelControl4.TabIndex = 21;
            // 
            // edPersonSearch
            // 
            this.edPersonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edPersonSearch.Location = new System.Drawing.Point(45, 13);
            this.edPersonSearch.MenuManager = this.bmData;
            this.edPersonSearch.Name = "edPersonSearch";
            this.edPersonSearch.Size = new System.Drawing.Size(858, 20);
            this.edPersonSearch.TabIndex = 6;
            this.edPersonSearch.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.edPersonSearch_EditValueChanging);
            this.edPersonSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edPersonSearch_KeyDown);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(30, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Поиск";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.personDataViewModelBindingSource, "OnlyActive", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkEdit1.Location = new System.Drawing.Point(909, 14);
            this.checkEdit1.MenuManager = this.bmData;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Только активные";
            this.checkEdit1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.checkEdit1.Size = new System.Drawing.Size(112, 19);
            this.checkEdit1.TabIndex = 4;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl4);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
            this.splitContainerControl1.Panel2.Controls.Add(this.btShowPanel);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1268, 562);
            this.splitContainerControl1.SplitterPosition = 203;
            this.splitContainerControl1.TabIndex = 30;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gcActivityType);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 213);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(203, 249);
            this.groupControl2.TabIndex = 22;
            this.groupControl2.Text = "Вид деятельности";
            // 
            // gcActivityType
            // 
            this.gcActivityType.DataCollection = null;
            this.gcActivityType.DataSource = this.activityTypeBindingSource;
            this.gcActivityType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcActivityType.Location = new System.Drawing.Point(2, 21);
            this.gcActivityType.MainView = this.gvActivityType;
            this.gcActivityType.MenuManager = this.bmData;
            this.gcActivityType.Name = "gcActivityType";
            this.gcActivityType.Size = new System.Drawing.Size(199, 226);
            this.gcActivityType.TabIndex = 19;
            this.gcActivityType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvActivityType});
            // 
            // activityTypeBindingSource
            // 
            this.activityTypeBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.ActivityType);
            // 
            // gvActivityType
            // 
            this.gvActivityType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName});
            this.gvActivityType.GridControl = this.gcActivityType;
            this.gvActivityType.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvActivityType.Name = "gvActivityType";
            this.gvActivityType.OptionsView.ColumnAutoWidth = true;
            this.gvActivityType.OptionsView.ShowAutoFilterRow = false;
            this.gvActivityType.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvActivityType_FocusedRowChanged);
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tlPersonGroup);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(203, 213);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.Text = "Группы лиц";
            // 
            // tlPersonGroup
            // 
            this.tlPersonGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName1});
            this.tlPersonGroup.DataSource = this.personGroupBindingSource;
            this.tlPersonGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPersonGroup.KeyFieldName = "PersonGroupType";
            this.tlPersonGroup.Location = new System.Drawing.Point(2, 21);
            this.tlPersonGroup.Name = "tlPersonGroup";
            this.tlPersonGroup.OptionsPrint.UsePrintStyles = true;
            this.tlPersonGroup.ParentFieldName = "ParentPersonGroupType";
            this.tlPersonGroup.Size = new System.Drawing.Size(199, 190);
            this.tlPersonGroup.TabIndex = 0;
            this.tlPersonGroup.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlPersonGroup_FocusedNodeChanged);
            // 
            // colName1
            // 
            this.colName1.Caption = "Наименование";
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.colName1.Visible = true;
            this.colName1.VisibleIndex = 0;
            this.colName1.Width = 62;
            // 
            // personGroupBindingSource
            // 
            this.personGroupBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.PersonGroup);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.labelControl4);
            this.groupControl4.Controls.Add(this.textEdit2);
            this.groupControl4.Controls.Add(this.textEdit1);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl4.Location = new System.Drawing.Point(0, 462);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(203, 100);
            this.groupControl4.TabIndex = 23;
            this.groupControl4.Text = "Поиск владельца";
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl5.Location = new System.Drawing.Point(12, 65);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(21, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "ИНН";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Location = new System.Drawing.Point(12, 39);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(27, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "ОГРН";
            // 
            // textEdit2
            // 
            this.textEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textEdit2.Location = new System.Drawing.Point(54, 62);
            this.textEdit2.MenuManager = this.bmData;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(132, 20);
            this.textEdit2.TabIndex = 1;
            this.textEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit2_EditValueChanging);
            // 
            // textEdit1
            // 
            this.textEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textEdit1.Location = new System.Drawing.Point(54, 36);
            this.textEdit1.MenuManager = this.bmData;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(132, 20);
            this.textEdit1.TabIndex = 0;
            this.textEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit1_EditValueChanging);
            // 
            // btShowPanel
            // 
            this.btShowPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btShowPanel.Location = new System.Drawing.Point(0, 0);
            this.btShowPanel.Name = "btShowPanel";
            this.btShowPanel.Size = new System.Drawing.Size(25, 562);
            this.btShowPanel.TabIndex = 39;
            this.btShowPanel.Text = "<<";
            this.btShowPanel.Click += new System.EventHandler(this.btShowPanel_Click);
            // 
            // PersonDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1268, 562);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(706, 506);
            this.Name = "PersonDataWinForm";
            this.Text = "Справочник лиц";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PersonDataWinForm_FormClosing);
            this.Shown += new System.EventHandler(this.PersonDataWinForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personDataViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPersonSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActivityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlPersonGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personGroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
