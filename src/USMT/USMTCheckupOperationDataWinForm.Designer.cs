namespace IS.DaldeNia.UI.Operation.USMT
{
    partial class USMTCheckupOperationDataWinForm : IS.DaldeNia.UI.Operation.USMT.FakeUSMTCheckupOperationDataWinForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UI.Common.WinControls.DataBarManager dataBarManager1;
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
        private UI.Common.WinControls.DataGridControl gcData;
        private UI.Common.WinControls.DataBandedGridView gvData;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCreatedOn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNote;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colVIN;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEngineNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateSeries;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn CertificateDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCertificateAgency;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectionDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsPassedTechnicalInspection;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandCar;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandSvr;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandCheckup;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectionCertificateSeries;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectionCertificateNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectionCertificateValidity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectionAgency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectionRegionCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandAct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectionActNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private DevExpress.XtraEditors.SimpleButton bDownload;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectorateCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInspectorateName;
        private System.Windows.Forms.BindingSource inspectorateBindingSource;
        private UI.Common.WinControls.DataLookUpEdit cbInspectorate;
        private DevExpress.XtraEditors.LabelControl labelControl3;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            dataBarManager1 = new UI.Common.WinControls.DataBarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            cbInspectorate = new UI.Common.WinControls.DataLookUpEdit();
            viewModelBindingSource = new System.Windows.Forms.BindingSource(components);
            inspectorateBindingSource = new System.Windows.Forms.BindingSource(components);
            bDownload = new DevExpress.XtraEditors.SimpleButton();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            currentDateEditTo = new UI.Common.WinControls.CurrentDateEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            refreshButton = new DevExpress.XtraEditors.SimpleButton();
            currentDateEditFrom = new UI.Common.WinControls.CurrentDateEdit();
            dataBindingSource = new System.Windows.Forms.BindingSource(components);
            gcData = new UI.Common.WinControls.DataGridControl();
            gvData = new UI.Common.WinControls.DataBandedGridView();
            gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colInspectorateCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colInspectorateName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colCreatedOn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colNote = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            gridBandCar = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colVIN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colEngineNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBandSvr = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colCertificateSeries = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colCertificateNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            CertificateDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colCertificateAgency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBandCheckup = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            colInspectionDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colIsPassedTechnicalInspection = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colInspectionCertificateSeries = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colInspectionCertificateNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colInspectionCertificateValidity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colInspectionAgency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colInspectionRegionCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBandAct = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            colInspectionActNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            repositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)dataBarManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbInspectorate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewModelBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)inspectorateBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditTo.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditTo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditFrom.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditFrom.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit3).BeginInit();
            SuspendLayout();
            // 
            // dataBarManager1
            // 
            dataBarManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
            dataBarManager1.BarsCollection = null;
            // 
            // dataBarManager1
            // 
            dataBarManager1.DockControls.Add(barDockControlTop);
            dataBarManager1.DockControls.Add(barDockControlBottom);
            dataBarManager1.DockControls.Add(barDockControlLeft);
            dataBarManager1.DockControls.Add(barDockControl1);
            dataBarManager1.Form = this;
            dataBarManager1.MaxItemId = 0;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(1069, 29);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 461);
            barDockControlBottom.Size = new System.Drawing.Size(1069, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            barDockControlLeft.Size = new System.Drawing.Size(0, 432);
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControl1.Location = new System.Drawing.Point(1069, 29);
            barDockControl1.Size = new System.Drawing.Size(0, 432);
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(cbInspectorate);
            panelControl1.Controls.Add(bDownload);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(currentDateEditTo);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(refreshButton);
            panelControl1.Controls.Add(currentDateEditFrom);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 29);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1069, 51);
            panelControl1.TabIndex = 46;
            // 
            // cbInspectorate
            // 
            cbInspectorate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "Inspectorate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            cbInspectorate.Location = new System.Drawing.Point(65, 16);
            cbInspectorate.Name = "cbInspectorate";
            cbInspectorate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            cbInspectorate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbInspectorate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near) });
            cbInspectorate.Properties.DataSource = inspectorateBindingSource;
            cbInspectorate.Properties.DisplayMember = "Code";
            cbInspectorate.Properties.NullText = "";
            cbInspectorate.Properties.ShowHeader = false;
            cbInspectorate.Size = new System.Drawing.Size(141, 20);
            cbInspectorate.TabIndex = 52;
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(ViewModels.USMTCheckupOperationViewModel);
            // 
            // inspectorateBindingSource
            // 
            inspectorateBindingSource.DataSource = typeof(Platform.Core.Data.Inspectorate);
            // 
            // bDownload
            // 
            bDownload.Location = new System.Drawing.Point(854, 16);
            bDownload.Name = "bDownload";
            bDownload.Size = new System.Drawing.Size(75, 23);
            bDownload.TabIndex = 35;
            bDownload.Text = "Загрузить";
            bDownload.ToolTip = "Загрузить в реестр необработанные сообщения (информационные сообщения до версии 1.5.1А)";
            bDownload.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(5, 19);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(54, 13);
            labelControl3.TabIndex = 53;
            labelControl3.Text = "Инспекция";
            // 
            // currentDateEditTo
            // 
            currentDateEditTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "EndDate", true));
            currentDateEditTo.EditValue = null;
            currentDateEditTo.Location = new System.Drawing.Point(417, 16);
            currentDateEditTo.Name = "currentDateEditTo";
            currentDateEditTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            currentDateEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            currentDateEditTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            currentDateEditTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEditTo.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEditTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            currentDateEditTo.Size = new System.Drawing.Size(141, 20);
            currentDateEditTo.TabIndex = 34;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(398, 19);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(13, 13);
            labelControl2.TabIndex = 33;
            labelControl2.Text = "до";
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(240, 19);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(5, 13);
            labelControl1.TabIndex = 32;
            labelControl1.Text = "c";
            // 
            // refreshButton
            // 
            refreshButton.Location = new System.Drawing.Point(574, 16);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new System.Drawing.Size(75, 23);
            refreshButton.TabIndex = 0;
            refreshButton.Text = "Обновить";
            // 
            // currentDateEditFrom
            // 
            currentDateEditFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", viewModelBindingSource, "StartDate", true));
            currentDateEditFrom.EditValue = null;
            currentDateEditFrom.Location = new System.Drawing.Point(251, 16);
            currentDateEditFrom.Name = "currentDateEditFrom";
            currentDateEditFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            currentDateEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            currentDateEditFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            currentDateEditFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEditFrom.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEditFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            currentDateEditFrom.Size = new System.Drawing.Size(141, 20);
            currentDateEditFrom.TabIndex = 30;
            // 
            // dataBindingSource
            // 
            dataBindingSource.DataSource = typeof(Platform.Core.Data.USMTCheckupOperationView);
            dataBindingSource.Sort = "";
            // 
            // gcData
            // 
            gcData.DataCollection = null;
            gcData.DataSource = dataBindingSource;
            gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            gcData.Location = new System.Drawing.Point(0, 80);
            gcData.MainView = gvData;
            gcData.Name = "gcData";
            gcData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMemoEdit1, repositoryItemMemoEdit2, repositoryItemMemoEdit3 });
            gcData.Size = new System.Drawing.Size(1069, 381);
            gcData.TabIndex = 47;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvData });
            // 
            // gvData
            // 
            gvData.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand1, gridBandCar, gridBandSvr, gridBandCheckup, gridBandAct });
            gvData.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { colCreatedOn, colVIN, colEngineNumber, colCertificateSeries, colCertificateNumber, CertificateDate, colCertificateAgency, colNote, colInspectionDate, colIsPassedTechnicalInspection, colInspectionAgency, colInspectionRegionCode, colInspectionCertificateSeries, colInspectionCertificateNumber, colInspectionCertificateValidity, bandedGridColumn1, colInspectionActNumber, colInspectorateCode, colInspectorateName });
            gvData.CustomizationFormBounds = new System.Drawing.Rectangle(1343, 397, 222, 226);
            gvData.GridControl = gcData;
            gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            gvData.Name = "gvData";
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsBehavior.ReadOnly = true;
            gvData.OptionsView.ColumnAutoWidth = false;
            gvData.OptionsView.RowAutoHeight = true;
            gvData.OptionsView.ShowAutoFilterRow = true;
            gvData.OptionsView.ShowFooter = true;
            gvData.OptionsView.ShowGroupPanel = false;
            gvData.RowCellClick += gvData_RowCellClick;
            gvData.RowCellStyle += gvData_RowCellStyle;
            gvData.RowStyle += gvData_RowStyle;
            // 
            // gridBand1
            // 
            gridBand1.Columns.Add(colInspectorateCode);
            gridBand1.Columns.Add(colInspectorateName);
            gridBand1.Columns.Add(colCreatedOn);
            gridBand1.Columns.Add(colNote);
            gridBand1.Name = "gridBand1";
            gridBand1.Width = 384;
            // 
            // colInspectorateCode
            // 
            colInspectorateCode.Caption = "Код инспекции";
            colInspectorateCode.FieldName = "InspectorateCode";
            colInspectorateCode.Name = "colInspectorateCode";
            colInspectorateCode.Visible = true;
            // 
            // colInspectorateName
            // 
            colInspectorateName.Caption = "Инспекция";
            colInspectorateName.FieldName = "InspectorateName";
            colInspectorateName.Name = "colInspectorateName";
            colInspectorateName.Visible = true;
            // 
            // colCreatedOn
            // 
            colCreatedOn.Caption = "Дата создания";
            colCreatedOn.FieldName = "CreatedOn";
            colCreatedOn.Name = "colCreatedOn";
            colCreatedOn.Visible = true;
            colCreatedOn.Width = 89;
            // 
            // colNote
            // 
            colNote.Caption = "Информация о поиске";
            colNote.ColumnEdit = repositoryItemMemoEdit1;
            colNote.FieldName = "Note";
            colNote.Name = "colNote";
            colNote.OptionsColumn.ReadOnly = true;
            colNote.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            colNote.Visible = true;
            colNote.Width = 145;
            // 
            // repositoryItemMemoEdit1
            // 
            repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridBandCar
            // 
            gridBandCar.Caption = "Сведения о технике";
            gridBandCar.Columns.Add(colVIN);
            gridBandCar.Columns.Add(colEngineNumber);
            gridBandCar.Name = "gridBandCar";
            gridBandCar.Width = 272;
            // 
            // colVIN
            // 
            colVIN.Caption = "Заводской номер машины/VIN";
            colVIN.ColumnEdit = repositoryItemMemoEdit1;
            colVIN.FieldName = "VIN";
            colVIN.Name = "colVIN";
            colVIN.Visible = true;
            colVIN.Width = 160;
            // 
            // colEngineNumber
            // 
            colEngineNumber.Caption = "Номер двигателя";
            colEngineNumber.FieldName = "EngineNumber";
            colEngineNumber.Name = "colEngineNumber";
            colEngineNumber.Visible = true;
            colEngineNumber.Width = 112;
            // 
            // gridBandSvr
            // 
            gridBandSvr.Caption = "Свидетельство о регистрации";
            gridBandSvr.Columns.Add(colCertificateSeries);
            gridBandSvr.Columns.Add(colCertificateNumber);
            gridBandSvr.Columns.Add(CertificateDate);
            gridBandSvr.Columns.Add(colCertificateAgency);
            gridBandSvr.Name = "gridBandSvr";
            gridBandSvr.Width = 404;
            // 
            // colCertificateSeries
            // 
            colCertificateSeries.Caption = "Серия";
            colCertificateSeries.FieldName = "CertificateSeries";
            colCertificateSeries.Name = "colCertificateSeries";
            colCertificateSeries.Visible = true;
            colCertificateSeries.Width = 73;
            // 
            // colCertificateNumber
            // 
            colCertificateNumber.Caption = "Номер";
            colCertificateNumber.FieldName = "CertificateNumber";
            colCertificateNumber.Name = "colCertificateNumber";
            colCertificateNumber.Visible = true;
            colCertificateNumber.Width = 73;
            // 
            // CertificateDate
            // 
            CertificateDate.Caption = "Дата выдачи";
            CertificateDate.FieldName = "CertificateDate";
            CertificateDate.Name = "CertificateDate";
            CertificateDate.Visible = true;
            CertificateDate.Width = 83;
            // 
            // colCertificateAgency
            // 
            colCertificateAgency.AppearanceCell.Options.UseTextOptions = true;
            colCertificateAgency.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            colCertificateAgency.Caption = "Выдан";
            colCertificateAgency.ColumnEdit = repositoryItemMemoEdit1;
            colCertificateAgency.FieldName = "CertificateAgency";
            colCertificateAgency.Name = "colCertificateAgency";
            colCertificateAgency.Visible = true;
            colCertificateAgency.Width = 175;
            // 
            // gridBandCheckup
            // 
            gridBandCheckup.Caption = "Сведения о техническом осмотре";
            gridBandCheckup.Columns.Add(colInspectionDate);
            gridBandCheckup.Columns.Add(colIsPassedTechnicalInspection);
            gridBandCheckup.Columns.Add(colInspectionCertificateSeries);
            gridBandCheckup.Columns.Add(colInspectionCertificateNumber);
            gridBandCheckup.Columns.Add(colInspectionCertificateValidity);
            gridBandCheckup.Columns.Add(colInspectionAgency);
            gridBandCheckup.Columns.Add(colInspectionRegionCode);
            gridBandCheckup.Name = "gridBandCheckup";
            gridBandCheckup.Width = 607;
            // 
            // colInspectionDate
            // 
            colInspectionDate.Caption = "Дата";
            colInspectionDate.FieldName = "InspectionDate";
            colInspectionDate.Name = "colInspectionDate";
            colInspectionDate.Visible = true;
            colInspectionDate.Width = 74;
            // 
            // colIsPassedTechnicalInspection
            // 
            colIsPassedTechnicalInspection.Caption = "Прошла";
            colIsPassedTechnicalInspection.FieldName = "IsPassedTechnicalInspection";
            colIsPassedTechnicalInspection.Name = "colIsPassedTechnicalInspection";
            colIsPassedTechnicalInspection.Visible = true;
            colIsPassedTechnicalInspection.Width = 49;
            // 
            // colInspectionCertificateSeries
            // 
            colInspectionCertificateSeries.Caption = "Серия";
            colInspectionCertificateSeries.FieldName = "InspectionCertificateSeries";
            colInspectionCertificateSeries.Name = "colInspectionCertificateSeries";
            colInspectionCertificateSeries.Visible = true;
            // 
            // colInspectionCertificateNumber
            // 
            colInspectionCertificateNumber.Caption = "Номер";
            colInspectionCertificateNumber.FieldName = "InspectionCertificateNumber";
            colInspectionCertificateNumber.Name = "colInspectionCertificateNumber";
            colInspectionCertificateNumber.Visible = true;
            // 
            // colInspectionCertificateValidity
            // 
            colInspectionCertificateValidity.Caption = "Срок действия";
            colInspectionCertificateValidity.FieldName = "InspectionCertificateValidity";
            colInspectionCertificateValidity.Name = "colInspectionCertificateValidity";
            colInspectionCertificateValidity.Visible = true;
            colInspectionCertificateValidity.Width = 86;
            // 
            // colInspectionAgency
            // 
            colInspectionAgency.Caption = "Орган, проводивший ТО";
            colInspectionAgency.ColumnEdit = repositoryItemMemoEdit1;
            colInspectionAgency.FieldName = "InspectionAgency";
            colInspectionAgency.Name = "colInspectionAgency";
            colInspectionAgency.Visible = true;
            colInspectionAgency.Width = 175;
            // 
            // colInspectionRegionCode
            // 
            colInspectionRegionCode.Caption = "Код субъекта РФ";
            colInspectionRegionCode.FieldName = "InspectionRegionCode";
            colInspectionRegionCode.Name = "colInspectionRegionCode";
            colInspectionRegionCode.Visible = true;
            colInspectionRegionCode.Width = 73;
            // 
            // gridBandAct
            // 
            gridBandAct.Caption = "Акт ТО";
            gridBandAct.Columns.Add(bandedGridColumn1);
            gridBandAct.Columns.Add(colInspectionActNumber);
            gridBandAct.Name = "gridBandAct";
            gridBandAct.Width = 152;
            // 
            // bandedGridColumn1
            // 
            bandedGridColumn1.Caption = "Дата";
            bandedGridColumn1.FieldName = "InspectionActDate";
            bandedGridColumn1.Name = "bandedGridColumn1";
            bandedGridColumn1.Visible = true;
            bandedGridColumn1.Width = 77;
            // 
            // colInspectionActNumber
            // 
            colInspectionActNumber.Caption = "Номер";
            colInspectionActNumber.FieldName = "InspectionActNumber";
            colInspectionActNumber.Name = "colInspectionActNumber";
            colInspectionActNumber.Visible = true;
            // 
            // repositoryItemMemoEdit2
            // 
            repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // repositoryItemMemoEdit3
            // 
            repositoryItemMemoEdit3.Name = "repositoryItemMemoEdit3";
            // 
            // USMTCheckupOperationDataWinForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1069, 461);
            Controls.Add(gcData);
            Controls.Add(panelControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControl1);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "USMTCheckupOperationDataWinForm";
            Text = "Прохождение ТО в других регионах";
            ((System.ComponentModel.ISupportInitialize)dataBarManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cbInspectorate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)viewModelBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)inspectorateBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditTo.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditTo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditFrom.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)currentDateEditFrom.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcData).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvData).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit3).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
