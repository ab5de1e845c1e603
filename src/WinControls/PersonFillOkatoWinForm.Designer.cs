namespace IS.DaldeNia.UI.Operation.WinControls
{
    partial class PersonFillOkatoWinForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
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
            this.colZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegionDistrict = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVillage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStreet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHouseNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuilding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApartmentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.personDataViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnFillOkato = new DevExpress.XtraEditors.SimpleButton();
            this.cbOKATO = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.okatoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbInspection = new DevExpress.XtraEditors.LookUpEdit();
            this.inspectorateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personDataViewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOKATO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okatoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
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
            this.bmData.Form = this;
            this.bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(59, 142);
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(799, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Size = new System.Drawing.Size(799, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 545);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(799, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 545);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.PersonView);
            this.dataBindingSource.Sort = "";
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.NSI.Forms.SelectedPersonDataViewModel);
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.personViewBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 103);
            this.gcData.MainView = this.gvData;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(799, 471);
            this.gcData.TabIndex = 43;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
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
            this.colZipCode,
            this.colRegion,
            this.colRegionDistrict,
            this.colCity,
            this.colVillage,
            this.colStreet,
            this.colHouseNumber,
            this.colBuilding,
            this.colApartmentNumber,
            this.colIsChecked});
            this.gvData.GridControl = this.gcData;
            this.gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvData.Name = "gvData";
            this.gvData.OptionsBehavior.Editable = true;
            this.gvData.OptionsBehavior.ReadOnly = false;
            this.gvData.OptionsView.ShowFooter = true;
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
            this.colInn.VisibleIndex = 10;
            // 
            // colPhoneNumber
            // 
            this.colPhoneNumber.Caption = "Телефон";
            this.colPhoneNumber.FieldName = "PhoneNumber";
            this.colPhoneNumber.Name = "colPhoneNumber";
            this.colPhoneNumber.OptionsColumn.AllowEdit = false;
            this.colPhoneNumber.OptionsColumn.ReadOnly = true;
            this.colPhoneNumber.Visible = true;
            this.colPhoneNumber.VisibleIndex = 25;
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
            this.colVersion.VisibleIndex = 5;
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
            this.colNote.VisibleIndex = 26;
            // 
            // colIsActive
            // 
            this.colIsActive.Caption = "Активно";
            this.colIsActive.FieldName = "IsActive";
            this.colIsActive.Name = "colIsActive";
            this.colIsActive.OptionsColumn.AllowEdit = false;
            this.colIsActive.OptionsColumn.ReadOnly = true;
            this.colIsActive.Visible = true;
            this.colIsActive.VisibleIndex = 2;
            this.colIsActive.Width = 60;
            // 
            // colNumber
            // 
            this.colNumber.Caption = "Номер";
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 4;
            // 
            // colInspectorateCode
            // 
            this.colInspectorateCode.Caption = "Код инсп.";
            this.colInspectorateCode.FieldName = "InspectorateCode";
            this.colInspectorateCode.Name = "colInspectorateCode";
            this.colInspectorateCode.OptionsColumn.AllowEdit = false;
            this.colInspectorateCode.OptionsColumn.ReadOnly = true;
            this.colInspectorateCode.OptionsFilter.AllowAutoFilter = false;
            this.colInspectorateCode.OptionsFilter.AllowFilter = false;
            this.colInspectorateCode.Visible = true;
            this.colInspectorateCode.VisibleIndex = 3;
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
            this.colName2.VisibleIndex = 7;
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
            this.colOgrn.VisibleIndex = 11;
            // 
            // colKpp
            // 
            this.colKpp.Caption = "КПП";
            this.colKpp.FieldName = "Kpp";
            this.colKpp.Name = "colKpp";
            this.colKpp.OptionsColumn.AllowEdit = false;
            this.colKpp.OptionsColumn.ReadOnly = true;
            this.colKpp.Visible = true;
            this.colKpp.VisibleIndex = 12;
            // 
            // colAddress
            // 
            this.colAddress.Caption = "Адрес";
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.OptionsColumn.AllowEdit = false;
            this.colAddress.OptionsColumn.ReadOnly = true;
            this.colAddress.Visible = true;
            this.colAddress.VisibleIndex = 8;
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
            this.colRegisteredCarCount.VisibleIndex = 13;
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
            this.colTempRegistrationCount.Visible = true;
            this.colTempRegistrationCount.VisibleIndex = 17;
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
            this.colArchivedCarCount.VisibleIndex = 14;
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
            this.colRegisteredAttractionCount.VisibleIndex = 15;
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
            this.colArchivedAttractionCount.VisibleIndex = 16;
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
            this.colIsInMortgage.VisibleIndex = 22;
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
            this.colIsInLeasing.VisibleIndex = 23;
            this.colIsInLeasing.Width = 50;
            // 
            // colIsDeprivation
            // 
            this.colIsDeprivation.Caption = "Лишение";
            this.colIsDeprivation.FieldName = "IsDeprivation";
            this.colIsDeprivation.Name = "colIsDeprivation";
            this.colIsDeprivation.OptionsColumn.AllowEdit = false;
            this.colIsDeprivation.OptionsColumn.ReadOnly = true;
            this.colIsDeprivation.Visible = true;
            this.colIsDeprivation.VisibleIndex = 24;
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
            this.colPersonGroupName.VisibleIndex = 6;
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
            this.gridColumn1.VisibleIndex = 9;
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
            this.colIdentityDocument.VisibleIndex = 27;
            // 
            // colIdentityDocumentIssued
            // 
            this.colIdentityDocumentIssued.Caption = "Кем выдан док. удост. личность";
            this.colIdentityDocumentIssued.FieldName = "IdentityDocumentIssued";
            this.colIdentityDocumentIssued.Name = "colIdentityDocumentIssued";
            this.colIdentityDocumentIssued.OptionsColumn.AllowEdit = false;
            this.colIdentityDocumentIssued.OptionsColumn.ReadOnly = true;
            this.colIdentityDocumentIssued.Visible = true;
            this.colIdentityDocumentIssued.VisibleIndex = 28;
            // 
            // colIdentityDocumentIssueDate
            // 
            this.colIdentityDocumentIssueDate.Caption = "Дата выдачи док. удост. личность";
            this.colIdentityDocumentIssueDate.FieldName = "IdentityDocumentIssueDate";
            this.colIdentityDocumentIssueDate.Name = "colIdentityDocumentIssueDate";
            this.colIdentityDocumentIssueDate.OptionsColumn.AllowEdit = false;
            this.colIdentityDocumentIssueDate.OptionsColumn.ReadOnly = true;
            this.colIdentityDocumentIssueDate.Visible = true;
            this.colIdentityDocumentIssueDate.VisibleIndex = 29;
            // 
            // colSnils
            // 
            this.colSnils.Caption = "СНИЛС";
            this.colSnils.FieldName = "Snils";
            this.colSnils.Name = "colSnils";
            this.colSnils.OptionsColumn.AllowEdit = false;
            this.colSnils.OptionsColumn.ReadOnly = true;
            this.colSnils.Visible = true;
            this.colSnils.VisibleIndex = 30;
            // 
            // colHasGostax
            // 
            this.colHasGostax.Caption = "Освобожден от госпошлины";
            this.colHasGostax.FieldName = "HasNoGostax";
            this.colHasGostax.Name = "colHasGostax";
            this.colHasGostax.OptionsColumn.AllowEdit = false;
            this.colHasGostax.OptionsColumn.ReadOnly = true;
            this.colHasGostax.Visible = true;
            this.colHasGostax.VisibleIndex = 31;
            // 
            // colSexText
            // 
            this.colSexText.Caption = "Пол";
            this.colSexText.FieldName = "TextSex";
            this.colSexText.Name = "colSexText";
            this.colSexText.OptionsColumn.AllowEdit = false;
            this.colSexText.OptionsColumn.ReadOnly = true;
            this.colSexText.Visible = true;
            this.colSexText.VisibleIndex = 32;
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
            this.colEmail.VisibleIndex = 33;
            // 
            // colFax
            // 
            this.colFax.Caption = "Факс";
            this.colFax.FieldName = "Fax";
            this.colFax.Name = "colFax";
            this.colFax.OptionsColumn.AllowEdit = false;
            this.colFax.OptionsColumn.ReadOnly = true;
            this.colFax.Visible = true;
            this.colFax.VisibleIndex = 34;
            // 
            // colCitizenship
            // 
            this.colCitizenship.Caption = "Гражданство";
            this.colCitizenship.FieldName = "Citizenship";
            this.colCitizenship.Name = "colCitizenship";
            this.colCitizenship.OptionsColumn.AllowEdit = false;
            this.colCitizenship.OptionsColumn.ReadOnly = true;
            this.colCitizenship.Visible = true;
            this.colCitizenship.VisibleIndex = 35;
            // 
            // colCreatedInspectorateCode
            // 
            this.colCreatedInspectorateCode.Caption = "Инспекция, создавшая владельца";
            this.colCreatedInspectorateCode.FieldName = "CreatedInspectorateCode";
            this.colCreatedInspectorateCode.Name = "colCreatedInspectorateCode";
            this.colCreatedInspectorateCode.OptionsColumn.AllowEdit = false;
            this.colCreatedInspectorateCode.OptionsColumn.ReadOnly = true;
            this.colCreatedInspectorateCode.Visible = true;
            this.colCreatedInspectorateCode.VisibleIndex = 36;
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
            this.colRuralSettlement.VisibleIndex = 37;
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
            this.colFactualAdres.VisibleIndex = 38;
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
            this.colBirthplace.VisibleIndex = 39;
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
            this.colEmpoweredFullName.VisibleIndex = 40;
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
            this.colEmpoweredIdentityDocument.VisibleIndex = 41;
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
            this.colEmpoweredIdentityDocumentIssued.VisibleIndex = 42;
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
            this.colEmpoweredIdentityDocumentIssuedate.VisibleIndex = 43;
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
            this.colRegistrationPlace.VisibleIndex = 44;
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
            this.colRegistrationDate.VisibleIndex = 45;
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
            this.colEmpoweredAuthorityDocumentNumber.VisibleIndex = 46;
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
            this.colEmpoweredAuthorityDocumentType.VisibleIndex = 47;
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
            this.colEmpoweredAuthorityDocumentBeginDate.VisibleIndex = 48;
            // 
            // colEmpoweredAuthorityDocumentEndDate
            // 
            this.colEmpoweredAuthorityDocumentEndDate.Caption = "Дата окончания доверености";
            this.colEmpoweredAuthorityDocumentEndDate.FieldName = "EmpoweredAuthorityDocumentEndDate";
            this.colEmpoweredAuthorityDocumentEndDate.Name = "colEmpoweredAuthorityDocumentEndDate";
            this.colEmpoweredAuthorityDocumentEndDate.OptionsColumn.AllowEdit = false;
            this.colEmpoweredAuthorityDocumentEndDate.OptionsColumn.ReadOnly = true;
            this.colEmpoweredAuthorityDocumentEndDate.Visible = true;
            this.colEmpoweredAuthorityDocumentEndDate.VisibleIndex = 49;
            // 
            // colOkatoCode
            // 
            this.colOkatoCode.Caption = "ОКТМО";
            this.colOkatoCode.FieldName = "OKATOCode";
            this.colOkatoCode.Name = "colOkatoCode";
            this.colOkatoCode.OptionsColumn.AllowEdit = false;
            this.colOkatoCode.OptionsColumn.ReadOnly = true;
            this.colOkatoCode.Visible = true;
            this.colOkatoCode.VisibleIndex = 1;
            this.colOkatoCode.Width = 90;
            // 
            // colZipCode
            // 
            this.colZipCode.Caption = "Почтовый индекс";
            this.colZipCode.FieldName = "ZipCode";
            this.colZipCode.Name = "colZipCode";
            this.colZipCode.OptionsColumn.AllowEdit = false;
            this.colZipCode.OptionsColumn.ReadOnly = true;
            this.colZipCode.Visible = true;
            this.colZipCode.VisibleIndex = 50;
            // 
            // colRegion
            // 
            this.colRegion.Caption = "Регион";
            this.colRegion.FieldName = "Region";
            this.colRegion.Name = "colRegion";
            this.colRegion.OptionsColumn.AllowEdit = false;
            this.colRegion.OptionsColumn.ReadOnly = true;
            this.colRegion.Visible = true;
            this.colRegion.VisibleIndex = 51;
            // 
            // colRegionDistrict
            // 
            this.colRegionDistrict.Caption = "Район";
            this.colRegionDistrict.FieldName = "RegionDistrict";
            this.colRegionDistrict.Name = "colRegionDistrict";
            this.colRegionDistrict.OptionsColumn.AllowEdit = false;
            this.colRegionDistrict.OptionsColumn.ReadOnly = true;
            this.colRegionDistrict.Visible = true;
            this.colRegionDistrict.VisibleIndex = 52;
            // 
            // colCity
            // 
            this.colCity.Caption = "Город";
            this.colCity.FieldName = "City";
            this.colCity.Name = "colCity";
            this.colCity.OptionsColumn.AllowEdit = false;
            this.colCity.OptionsColumn.ReadOnly = true;
            this.colCity.Visible = true;
            this.colCity.VisibleIndex = 53;
            // 
            // colVillage
            // 
            this.colVillage.Caption = "Населенный пункт";
            this.colVillage.FieldName = "Village";
            this.colVillage.Name = "colVillage";
            this.colVillage.OptionsColumn.AllowEdit = false;
            this.colVillage.OptionsColumn.ReadOnly = true;
            this.colVillage.Visible = true;
            this.colVillage.VisibleIndex = 54;
            // 
            // colStreet
            // 
            this.colStreet.Caption = "Улица";
            this.colStreet.FieldName = "Street";
            this.colStreet.Name = "colStreet";
            this.colStreet.OptionsColumn.AllowEdit = false;
            this.colStreet.OptionsColumn.ReadOnly = true;
            this.colStreet.Visible = true;
            this.colStreet.VisibleIndex = 55;
            // 
            // colHouseNumber
            // 
            this.colHouseNumber.Caption = "Дом";
            this.colHouseNumber.FieldName = "HouseNumber";
            this.colHouseNumber.Name = "colHouseNumber";
            this.colHouseNumber.OptionsColumn.AllowEdit = false;
            this.colHouseNumber.OptionsColumn.ReadOnly = true;
            this.colHouseNumber.Visible = true;
            this.colHouseNumber.VisibleIndex = 56;
            // 
            // colBuilding
            // 
            this.colBuilding.Caption = "Корпус";
            this.colBuilding.FieldName = "Building";
            this.colBuilding.Name = "colBuilding";
            this.colBuilding.OptionsColumn.AllowEdit = false;
            this.colBuilding.OptionsColumn.ReadOnly = true;
            this.colBuilding.Visible = true;
            this.colBuilding.VisibleIndex = 57;
            // 
            // colApartmentNumber
            // 
            this.colApartmentNumber.Caption = "Квартира";
            this.colApartmentNumber.FieldName = "ApartmentNumber";
            this.colApartmentNumber.Name = "colApartmentNumber";
            this.colApartmentNumber.OptionsColumn.AllowEdit = false;
            this.colApartmentNumber.OptionsColumn.ReadOnly = true;
            this.colApartmentNumber.Visible = true;
            this.colApartmentNumber.VisibleIndex = 58;
            // 
            // colIsChecked
            // 
            this.colIsChecked.Caption = "*";
            this.colIsChecked.FieldName = "IsChecked";
            this.colIsChecked.Name = "colIsChecked";
            this.colIsChecked.UnboundExpression = "[IsChecked]";
            this.colIsChecked.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colIsChecked.Visible = true;
            this.colIsChecked.VisibleIndex = 0;
            this.colIsChecked.Width = 30;
            // 
            // personDataViewModelBindingSource
            // 
            this.personDataViewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Operation.ViewModels.PersonDataViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnFillOkato);
            this.layoutControl1.Controls.Add(this.cbOKATO);
            this.layoutControl1.Controls.Add(this.cbInspection);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(0, 29);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1121, 92, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(799, 74);
            this.layoutControl1.TabIndex = 39;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnFillOkato
            // 
            this.btnFillOkato.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnFillOkato.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.btnFillOkato.Appearance.Options.UseForeColor = true;
            this.btnFillOkato.Location = new System.Drawing.Point(442, 12);
            this.btnFillOkato.Name = "btnFillOkato";
            this.btnFillOkato.Size = new System.Drawing.Size(106, 22);
            this.btnFillOkato.StyleController = this.layoutControl1;
            this.btnFillOkato.TabIndex = 48;
            this.btnFillOkato.Text = "Присвоить ОКТМО";
            this.btnFillOkato.Click += new System.EventHandler(this.btnFillOkato_Click);
            // 
            // cbOKATO
            // 
            this.cbOKATO.Location = new System.Drawing.Point(88, 38);
            this.cbOKATO.MaximumSize = new System.Drawing.Size(350, 0);
            this.cbOKATO.Name = "cbOKATO";
            this.cbOKATO.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cbOKATO.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbOKATO.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodeNote", "", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.cbOKATO.Properties.DataSource = this.okatoBindingSource;
            this.cbOKATO.Properties.DisplayMember = "Code";
            this.cbOKATO.Properties.NullText = " ";
            this.cbOKATO.Properties.ShowHeader = false;
            this.cbOKATO.Properties.ValueMember = "Code";
            this.cbOKATO.Size = new System.Drawing.Size(350, 20);
            this.cbOKATO.StyleController = this.layoutControl1;
            this.cbOKATO.TabIndex = 44;
            // 
            // okatoBindingSource
            // 
            this.okatoBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.OKATO);
            // 
            // cbInspection
            // 
            this.cbInspection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbInspection.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbInspection.EditValue = "";
            this.cbInspection.Location = new System.Drawing.Point(88, 12);
            this.cbInspection.MaximumSize = new System.Drawing.Size(350, 0);
            this.cbInspection.Name = "cbInspection";
            this.cbInspection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.cbInspection.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CodeWithName", "Название")});
            this.cbInspection.Properties.DataSource = this.inspectorateBindingSource;
            this.cbInspection.Properties.DisplayMember = "CodeWithName";
            this.cbInspection.Properties.NullText = "";
            this.cbInspection.Properties.PopupSizeable = false;
            this.cbInspection.Properties.ValueMember = "Code";
            this.cbInspection.Size = new System.Drawing.Size(350, 20);
            this.cbInspection.StyleController = this.layoutControl1;
            this.cbInspection.TabIndex = 41;
            this.cbInspection.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbInspection_ButtonClick);
            this.cbInspection.EditValueChanged += new System.EventHandler(this.cbInspection_EditValueChanged);
            // 
            // inspectorateBindingSource
            // 
            this.inspectorateBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspectorate);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(799, 74);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cbInspection;
            this.layoutControlItem6.CustomizationFormText = "Инспекция";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(430, 26);
            this.layoutControlItem6.Text = "Инспекция";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cbOKATO;
            this.layoutControlItem1.CustomizationFormText = "Новый ОКТМО";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(779, 28);
            this.layoutControlItem1.Text = "Новый ОКТМО";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnFillOkato;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(430, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(110, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(349, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // PersonFillOkatoWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 574);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PersonFillOkatoWinForm";
            this.Text = "Массовое заполнение ОКТМО";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PersonFillOkatoWinForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personDataViewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbOKATO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okatoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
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
        private DevExpress.XtraGrid.Columns.GridColumn colTempRegistrationCount;
        private DevExpress.XtraGrid.Columns.GridColumn colArchivedCarCount;
        private DevExpress.XtraGrid.Columns.GridColumn colRegisteredAttractionCount;
        private DevExpress.XtraGrid.Columns.GridColumn colArchivedAttractionCount;
        private DevExpress.XtraGrid.Columns.GridColumn colCertificateSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTempCertificateSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTimeResolutionSerieNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInConstraint;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInMortgage;
        private DevExpress.XtraGrid.Columns.GridColumn colIsInLeasing;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDeprivation;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonGroupName;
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
        private DevExpress.XtraGrid.Columns.GridColumn colZipCode;
        private System.Windows.Forms.BindingSource personViewBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        private DevExpress.XtraGrid.Columns.GridColumn colRegionDistrict;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colVillage;
        private DevExpress.XtraGrid.Columns.GridColumn colStreet;
        private DevExpress.XtraGrid.Columns.GridColumn colHouseNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colBuilding;
        private DevExpress.XtraGrid.Columns.GridColumn colApartmentNumber;
        private System.Windows.Forms.BindingSource personDataViewModelBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIsChecked;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.BindingSource okatoBindingSource;
        private System.Windows.Forms.BindingSource inspectorateBindingSource;
        private DevExpress.XtraEditors.LookUpEdit cbInspection;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbOKATO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        public DevExpress.XtraEditors.SimpleButton btnFillOkato;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
