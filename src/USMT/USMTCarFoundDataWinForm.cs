/*
 * Shows the cars found by a search as a grid of CarView rows with a toolbar manager. The
 * constructor builds every control, and CreateDataViewModel then creates a
 * USMTCarFoundDataViewModel for this form and hands that one instance to both the grid and the bar
 * manager. CreateDataViewModel dereferences gcData and bmData, so it relies on InitializeComponent
 * having already run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Operation.USMT
{
    public class USMTCarFoundDataWinForm: FakeUSMTCarFoundDataWinForm,
        IOperationDataView<Car>
    {
        /// <summary>
        /// InitializeComponent must run here, because CreateDataViewModel assigns to gcData and
        /// bmData, which would still be null without it.
        /// </summary>
        public USMTCarFoundDataWinForm()
        {
            InitializeComponent();
        }

        #region IView Implementation

        /// <summary>
        /// The executeType argument is ignored. The same view model is stored in _viewModel and
        /// given to the grid and the bar manager, so toolbar commands and grid rows work on one
        /// data set.
        /// </summary>
        protected override IAbstractDataViewModel<CarView> CreateDataViewModel(
            DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new USMTCarFoundDataViewModel(this, properties);
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            return _viewModel;
        }
        #endregion

        /// <summary>
        /// Returns null for every caller, so this view offers no edit form for a Car.
        /// </summary>
        public IExecutableForm<Car> EditForm
        {
            get { return null; }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose with a non-null
        /// container, and the base class always runs afterward.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// VisibleIndex, not the order the columns are added, sets the on-screen order. For
        /// example, colCheckUpDate is added 30th but sits at index 20, between colOwnershipDocument
        /// (19) and colIsInStealing (21). The Count summary on IssuedGrz appears because ShowFooter
        /// is true.
        /// </summary>
        private void InitializeComponent()
        {
            bmData = new DataBarManager();
            bar1 = new DevExpress.XtraBars.Bar();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            standaloneBarDockControl2 = new DevExpress.XtraBars.StandaloneBarDockControl();
            standaloneBarDockControl3 = new DevExpress.XtraBars.StandaloneBarDockControl();
            standaloneBarDockControl4 = new DevExpress.XtraBars.StandaloneBarDockControl();
            standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            standaloneBarDockControl5 = new DevExpress.XtraBars.StandaloneBarDockControl();
            standaloneBarDockControl6 = new DevExpress.XtraBars.StandaloneBarDockControl();
            standaloneBarDockControl7 = new DevExpress.XtraBars.StandaloneBarDockControl();
            carViewBindingSource = new System.Windows.Forms.BindingSource();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            gcData = new DataGridControl();
            gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            colNumber = new GridColumn();
            colIssuedGrz = new GridColumn();
            colMark = new GridColumn();
            colCarName = new GridColumn();
            colWorkNumberText = new GridColumn();
            colEngineNumberText = new GridColumn();
            colTransmissionNumberText = new GridColumn();
            colMainAxleNumberText = new GridColumn();
            colOtherAxleNumbersText = new GridColumn();
            colVINText = new GridColumn();
            colColor = new GridColumn();
            colEngineModel = new GridColumn();
            colEnginePowerKW = new GridColumn();
            colEnginePowerLS = new GridColumn();
            colCategory = new GridColumn();
            colIssueYear = new GridColumn();
            colRegistrationDate = new GridColumn();
            colIssuedSvr = new GridColumn();
            colCurrentPsm = new GridColumn();
            colOwnershipDocument = new GridColumn();
            colIsInStealing = new GridColumn();
            colIsInMortgage = new GridColumn();
            colIsInConstraint = new GridColumn();
            colIsInLeasing = new GridColumn();
            colHasNoCheckup = new GridColumn();
            colChangeDate = new GridColumn();
            colDeregistrationDate = new GridColumn();
            colIsExportedAbroad = new GridColumn();
            colNote = new GridColumn();
            colCheckUpDate = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn8 = new GridColumn();
            colUtilizationTax = new GridColumn();
            colUtilizationTaxType = new GridColumn();
            colUtilizationTaxNumber = new GridColumn();
            colHasOsago = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(carViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvData)).BeginInit();
            SuspendLayout();
            // 
            // bmData
            // 
            bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            bar1});
            bmData.BarsCollection = null;
            bmData.DockControls.Add(barDockControlTop);
            bmData.DockControls.Add(barDockControlBottom);
            bmData.DockControls.Add(barDockControlLeft);
            bmData.DockControls.Add(barDockControlRight);
            bmData.DockControls.Add(standaloneBarDockControl2);
            bmData.DockControls.Add(standaloneBarDockControl3);
            bmData.DockControls.Add(standaloneBarDockControl4);
            bmData.DockControls.Add(standaloneBarDockControl1);
            bmData.DockControls.Add(standaloneBarDockControl5);
            bmData.DockControls.Add(standaloneBarDockControl6);
            bmData.DockControls.Add(standaloneBarDockControl7);
            bmData.Form = this;
            bmData.MaxItemId = 1;
            // 
            // bar1
            // 
            bar1.BarName = "Toolbox";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.FloatLocation = new System.Drawing.Point(46, 152);
            bar1.OptionsBar.AllowRename = true;
            bar1.Text = "Toolbox";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(918, 29);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 461);
            barDockControlBottom.Size = new System.Drawing.Size(918, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            barDockControlLeft.Size = new System.Drawing.Size(0, 432);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(918, 29);
            barDockControlRight.Size = new System.Drawing.Size(0, 432);
            // 
            // standaloneBarDockControl2
            // 
            standaloneBarDockControl2.CausesValidation = false;
            standaloneBarDockControl2.Location = new System.Drawing.Point(112, 215);
            standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            standaloneBarDockControl2.Size = new System.Drawing.Size(61, 29);
            standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // standaloneBarDockControl3
            // 
            standaloneBarDockControl3.AutoSize = true;
            standaloneBarDockControl3.CausesValidation = false;
            standaloneBarDockControl3.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl3.Location = new System.Drawing.Point(0, 29);
            standaloneBarDockControl3.Name = "standaloneBarDockControl3";
            standaloneBarDockControl3.Size = new System.Drawing.Size(918, 0);
            standaloneBarDockControl3.Text = "standaloneBarDockControl3";
            // 
            // standaloneBarDockControl4
            // 
            standaloneBarDockControl4.AutoSize = true;
            standaloneBarDockControl4.CausesValidation = false;
            standaloneBarDockControl4.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl4.Location = new System.Drawing.Point(0, 29);
            standaloneBarDockControl4.Name = "standaloneBarDockControl4";
            standaloneBarDockControl4.Size = new System.Drawing.Size(918, 0);
            standaloneBarDockControl4.Text = "standaloneBarDockControl4";
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.AutoSize = true;
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl1.Location = new System.Drawing.Point(0, 29);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new System.Drawing.Size(918, 0);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // standaloneBarDockControl5
            // 
            standaloneBarDockControl5.AutoSize = true;
            standaloneBarDockControl5.CausesValidation = false;
            standaloneBarDockControl5.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl5.Location = new System.Drawing.Point(0, 29);
            standaloneBarDockControl5.Name = "standaloneBarDockControl5";
            standaloneBarDockControl5.Size = new System.Drawing.Size(918, 0);
            standaloneBarDockControl5.Text = "standaloneBarDockControl5";
            // 
            // standaloneBarDockControl6
            // 
            standaloneBarDockControl6.AutoSize = true;
            standaloneBarDockControl6.CausesValidation = false;
            standaloneBarDockControl6.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl6.Location = new System.Drawing.Point(0, 29);
            standaloneBarDockControl6.Name = "standaloneBarDockControl6";
            standaloneBarDockControl6.Size = new System.Drawing.Size(918, 0);
            standaloneBarDockControl6.Text = "standaloneBarDockControl6";
            // 
            // standaloneBarDockControl7
            // 
            standaloneBarDockControl7.AutoSize = true;
            standaloneBarDockControl7.CausesValidation = false;
            standaloneBarDockControl7.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl7.Location = new System.Drawing.Point(0, 29);
            standaloneBarDockControl7.Name = "standaloneBarDockControl7";
            standaloneBarDockControl7.Size = new System.Drawing.Size(918, 0);
            standaloneBarDockControl7.Text = "standaloneBarDockControl7";
            // 
            // carViewBindingSource
            // 
            carViewBindingSource.DataSource = typeof(CarView);
            // 
            // layoutControl1
            // 
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 29);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(918, 432);
            layoutControl1.TabIndex = 18;
            layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(918, 432);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // gcData
            // 
            gcData.DataCollection = null;
            gcData.DataSource = carViewBindingSource;
            gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            gcData.Location = new System.Drawing.Point(0, 29);
            gcData.MainView = gvData;
            gcData.MenuManager = bmData;
            gcData.Name = "gcData";
            gcData.Size = new System.Drawing.Size(918, 432);
            gcData.TabIndex = 23;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gvData});
            // 
            // gvData
            // 
            gvData.Columns.AddRange(new GridColumn[] {
            colNumber,
            colIssuedGrz,
            colMark,
            colCarName,
            colWorkNumberText,
            colEngineNumberText,
            colTransmissionNumberText,
            colMainAxleNumberText,
            colOtherAxleNumbersText,
            colVINText,
            colColor,
            colEngineModel,
            colEnginePowerKW,
            colEnginePowerLS,
            colCategory,
            colIssueYear,
            colRegistrationDate,
            colIssuedSvr,
            colCurrentPsm,
            colOwnershipDocument,
            colIsInStealing,
            colIsInMortgage,
            colIsInConstraint,
            colIsInLeasing,
            colHasNoCheckup,
            colChangeDate,
            colDeregistrationDate,
            colIsExportedAbroad,
            colNote,
            colCheckUpDate,
            gridColumn1,
            gridColumn2,
            gridColumn6,
            gridColumn8,
            colUtilizationTax,
            colUtilizationTaxType,
            colUtilizationTaxNumber,
            colHasOsago});
            gvData.GridControl = gcData;
            gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            gvData.Name = "gvData";
            gvData.OptionsView.ShowFooter = true;
            // 
            // colNumber
            // 
            colNumber.Caption = "Номер";
            colNumber.FieldName = "Number";
            colNumber.Name = "colNumber";
            colNumber.Visible = true;
            colNumber.VisibleIndex = 0;
            // 
            // colIssuedGrz
            // 
            colIssuedGrz.Caption = "Гос. рег. знак";
            colIssuedGrz.FieldName = "IssuedGrz";
            colIssuedGrz.Name = "colIssuedGrz";
            colIssuedGrz.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(SummaryItemType.Count, "IssuedGrz", "Кол-во: {0}")});
            colIssuedGrz.Visible = true;
            colIssuedGrz.VisibleIndex = 1;
            // 
            // colMark
            // 
            colMark.Caption = "Марка";
            colMark.FieldName = "Mark";
            colMark.Name = "colMark";
            colMark.Visible = true;
            colMark.VisibleIndex = 2;
            colMark.Width = 120;
            // 
            // colCarName
            // 
            colCarName.Caption = "Наименование";
            colCarName.FieldName = "CarName";
            colCarName.Name = "colCarName";
            colCarName.Visible = true;
            colCarName.VisibleIndex = 3;
            colCarName.Width = 120;
            // 
            // colWorkNumberText
            // 
            colWorkNumberText.Caption = "Зав. №";
            colWorkNumberText.FieldName = "WorkNumberText";
            colWorkNumberText.Name = "colWorkNumberText";
            colWorkNumberText.OptionsColumn.ReadOnly = true;
            colWorkNumberText.Visible = true;
            colWorkNumberText.VisibleIndex = 4;
            // 
            // colEngineNumberText
            // 
            colEngineNumberText.Caption = "№ двиг.";
            colEngineNumberText.FieldName = "EngineNumberText";
            colEngineNumberText.Name = "colEngineNumberText";
            colEngineNumberText.OptionsColumn.ReadOnly = true;
            colEngineNumberText.Visible = true;
            colEngineNumberText.VisibleIndex = 5;
            // 
            // colTransmissionNumberText
            // 
            colTransmissionNumberText.Caption = "№ КПП";
            colTransmissionNumberText.FieldName = "TransmissionNumberText";
            colTransmissionNumberText.Name = "colTransmissionNumberText";
            colTransmissionNumberText.OptionsColumn.ReadOnly = true;
            colTransmissionNumberText.Visible = true;
            colTransmissionNumberText.VisibleIndex = 6;
            // 
            // colMainAxleNumberText
            // 
            colMainAxleNumberText.Caption = "№ моста";
            colMainAxleNumberText.FieldName = "MainAxleNumberText";
            colMainAxleNumberText.Name = "colMainAxleNumberText";
            colMainAxleNumberText.OptionsColumn.ReadOnly = true;
            colMainAxleNumberText.Visible = true;
            colMainAxleNumberText.VisibleIndex = 7;
            // 
            // colOtherAxleNumbersText
            // 
            colOtherAxleNumbersText.Caption = "№ доп. мостов";
            colOtherAxleNumbersText.FieldName = "OtherAxleNumbersText";
            colOtherAxleNumbersText.Name = "colOtherAxleNumbersText";
            colOtherAxleNumbersText.OptionsColumn.ReadOnly = true;
            colOtherAxleNumbersText.Visible = true;
            colOtherAxleNumbersText.VisibleIndex = 8;
            // 
            // colVINText
            // 
            colVINText.Caption = "VIN";
            colVINText.FieldName = "VINText";
            colVINText.Name = "colVINText";
            colVINText.OptionsColumn.ReadOnly = true;
            colVINText.Visible = true;
            colVINText.VisibleIndex = 9;
            // 
            // colColor
            // 
            colColor.Caption = "Цвет";
            colColor.FieldName = "Color";
            colColor.Name = "colColor";
            colColor.Visible = true;
            colColor.VisibleIndex = 10;
            // 
            // colEngineModel
            // 
            colEngineModel.Caption = "Двигатель";
            colEngineModel.FieldName = "EngineModel";
            colEngineModel.Name = "colEngineModel";
            colEngineModel.Visible = true;
            colEngineModel.VisibleIndex = 11;
            // 
            // colEnginePowerKW
            // 
            colEnginePowerKW.Caption = "Мощн., кВт";
            colEnginePowerKW.FieldName = "EnginePowerKW";
            colEnginePowerKW.Name = "colEnginePowerKW";
            colEnginePowerKW.Visible = true;
            colEnginePowerKW.VisibleIndex = 12;
            // 
            // colEnginePowerLS
            // 
            colEnginePowerLS.Caption = "Мощн, л.с.";
            colEnginePowerLS.FieldName = "EnginePowerLS";
            colEnginePowerLS.Name = "colEnginePowerLS";
            colEnginePowerLS.Visible = true;
            colEnginePowerLS.VisibleIndex = 13;
            // 
            // colCategory
            // 
            colCategory.Caption = "Категория";
            colCategory.FieldName = "Category";
            colCategory.Name = "colCategory";
            colCategory.Visible = true;
            colCategory.VisibleIndex = 14;
            // 
            // colIssueYear
            // 
            colIssueYear.Caption = "Год выпуска";
            colIssueYear.FieldName = "IssueYear";
            colIssueYear.Name = "colIssueYear";
            colIssueYear.Visible = true;
            colIssueYear.VisibleIndex = 15;
            // 
            // colRegistrationDate
            // 
            colRegistrationDate.Caption = "Дата регистрации";
            colRegistrationDate.FieldName = "RegistrationDate";
            colRegistrationDate.Name = "colRegistrationDate";
            colRegistrationDate.Visible = true;
            colRegistrationDate.VisibleIndex = 16;
            // 
            // colIssuedSvr
            // 
            colIssuedSvr.Caption = "СВР";
            colIssuedSvr.FieldName = "IssuedSvr";
            colIssuedSvr.Name = "colIssuedSvr";
            colIssuedSvr.Visible = true;
            colIssuedSvr.VisibleIndex = 17;
            // 
            // colCurrentPsm
            // 
            colCurrentPsm.Caption = "ПСМ";
            colCurrentPsm.FieldName = "CurrentPsm";
            colCurrentPsm.Name = "colCurrentPsm";
            colCurrentPsm.Visible = true;
            colCurrentPsm.VisibleIndex = 18;
            // 
            // colOwnershipDocument
            // 
            colOwnershipDocument.Caption = "Документ на право собственности";
            colOwnershipDocument.FieldName = "OwnershipDocument";
            colOwnershipDocument.Name = "colOwnershipDocument";
            colOwnershipDocument.Visible = true;
            colOwnershipDocument.VisibleIndex = 19;
            colOwnershipDocument.Width = 120;
            // 
            // colIsInStealing
            // 
            colIsInStealing.Caption = "Угон";
            colIsInStealing.FieldName = "IsInStealing";
            colIsInStealing.Name = "colIsInStealing";
            colIsInStealing.Visible = true;
            colIsInStealing.VisibleIndex = 21;
            colIsInStealing.Width = 50;
            // 
            // colIsInMortgage
            // 
            colIsInMortgage.Caption = "Залог";
            colIsInMortgage.FieldName = "IsInMortgage";
            colIsInMortgage.Name = "colIsInMortgage";
            colIsInMortgage.Visible = true;
            colIsInMortgage.VisibleIndex = 22;
            colIsInMortgage.Width = 50;
            // 
            // colIsInConstraint
            // 
            colIsInConstraint.Caption = "Ограничение";
            colIsInConstraint.FieldName = "IsInConstraint";
            colIsInConstraint.Name = "colIsInConstraint";
            colIsInConstraint.Visible = true;
            colIsInConstraint.VisibleIndex = 23;
            colIsInConstraint.Width = 50;
            // 
            // colIsInLeasing
            // 
            colIsInLeasing.Caption = "Лизинг";
            colIsInLeasing.FieldName = "IsInLeasing";
            colIsInLeasing.Name = "colIsInLeasing";
            colIsInLeasing.Visible = true;
            colIsInLeasing.VisibleIndex = 24;
            colIsInLeasing.Width = 50;
            // 
            // colHasNoCheckup
            // 
            colHasNoCheckup.Caption = "Без ТО";
            colHasNoCheckup.FieldName = "HasNoCheckup";
            colHasNoCheckup.Name = "colHasNoCheckup";
            colHasNoCheckup.Visible = true;
            colHasNoCheckup.VisibleIndex = 25;
            colHasNoCheckup.Width = 50;
            // 
            // colChangeDate
            // 
            colChangeDate.Caption = "Дата изменения";
            colChangeDate.FieldName = "ChangeDate";
            colChangeDate.Name = "colChangeDate";
            colChangeDate.Visible = true;
            colChangeDate.VisibleIndex = 27;
            // 
            // colDeregistrationDate
            // 
            colDeregistrationDate.Caption = "Дата снятия";
            colDeregistrationDate.FieldName = "DeregistrationDate";
            colDeregistrationDate.Name = "colDeregistrationDate";
            colDeregistrationDate.Visible = true;
            colDeregistrationDate.VisibleIndex = 28;
            // 
            // colIsExportedAbroad
            // 
            colIsExportedAbroad.Caption = "Вывезена за рубеж";
            colIsExportedAbroad.FieldName = "IsExportedAbroad";
            colIsExportedAbroad.Name = "colIsExportedAbroad";
            colIsExportedAbroad.Visible = true;
            colIsExportedAbroad.VisibleIndex = 29;
            // 
            // colNote
            // 
            colNote.Caption = "Примечание";
            colNote.FieldName = "Note";
            colNote.Name = "colNote";
            colNote.Visible = true;
            colNote.VisibleIndex = 30;
            colNote.Width = 200;
            // 
            // colCheckUpDate
            // 
            colCheckUpDate.Caption = "Дата последнего ТО";
            colCheckUpDate.FieldName = "CheckupDate";
            colCheckUpDate.Name = "colCheckUpDate";
            colCheckUpDate.Visible = true;
            colCheckUpDate.VisibleIndex = 20;
            colCheckUpDate.Width = 84;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Сдан ГРЗ";
            gridColumn1.FieldName = "IsGetByGRZ";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 31;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Причина сдачи";
            gridColumn2.FieldName = "GetByGRZReason";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 32;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Перерегистрация";
            gridColumn6.FieldName = "IsReregistration";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 33;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Представлено на ТО";
            gridColumn8.FieldName = "IsExistCheckupInThisYear";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 26;
            // 
            // colUtilizationTax
            // 
            colUtilizationTax.Caption = "Утилизационный сбор";
            colUtilizationTax.FieldName = "UtilizationTax";
            colUtilizationTax.Name = "colUtilizationTax";
            colUtilizationTax.Visible = true;
            colUtilizationTax.VisibleIndex = 34;
            colUtilizationTax.Width = 40;
            // 
            // colUtilizationTaxType
            // 
            colUtilizationTaxType.Caption = "Тип утилизационного сбора";
            colUtilizationTaxType.FieldName = "UtilizationTaxType";
            colUtilizationTaxType.Name = "colUtilizationTaxType";
            colUtilizationTaxType.Visible = true;
            colUtilizationTaxType.VisibleIndex = 35;
            colUtilizationTaxType.Width = 120;
            // 
            // colUtilizationTaxNumber
            // 
            colUtilizationTaxNumber.Caption = "Номер утилизационного сбора";
            colUtilizationTaxNumber.FieldName = "UtilizationTaxNumber";
            colUtilizationTaxNumber.Name = "colUtilizationTaxNumber";
            colUtilizationTaxNumber.Visible = true;
            colUtilizationTaxNumber.VisibleIndex = 36;
            colUtilizationTaxNumber.Width = 120;
            // 
            // colHasOsago
            // 
            colHasOsago.Caption = "ОСАГО";
            colHasOsago.FieldName = "HasOsago";
            colHasOsago.Name = "colHasOsago";
            colHasOsago.Visible = true;
            colHasOsago.VisibleIndex = 37;
            colHasOsago.Width = 50;
            // 
            // USMTCarFoundDataWinForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(918, 461);
            Controls.Add(gcData);
            Controls.Add(layoutControl1);
            Controls.Add(standaloneBarDockControl2);
            Controls.Add(standaloneBarDockControl3);
            Controls.Add(standaloneBarDockControl4);
            Controls.Add(standaloneBarDockControl1);
            Controls.Add(standaloneBarDockControl5);
            Controls.Add(standaloneBarDockControl6);
            Controls.Add(standaloneBarDockControl7);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "USMTCarFoundDataWinForm";
            Text = "Найденные машины";
            ((System.ComponentModel.ISupportInitialize)(bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(carViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvData)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl2;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl3;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl4;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl5;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl6;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl7;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

        /// <summary>
        /// The binding source is typed to CarView, so each column's FieldName is matched against
        /// CarView property names, including the exact spelling "CheckupDate".
        /// </summary>
        private System.Windows.Forms.BindingSource carViewBindingSource;
        private DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private GridColumn colNumber;
        private GridColumn colIssuedGrz;
        private GridColumn colMark;
        private GridColumn colCarName;
        private GridColumn colWorkNumberText;
        private GridColumn colEngineNumberText;
        private GridColumn colTransmissionNumberText;
        private GridColumn colMainAxleNumberText;
        private GridColumn colOtherAxleNumbersText;
        private GridColumn colVINText;
        private GridColumn colColor;
        private GridColumn colEngineModel;
        private GridColumn colEnginePowerKW;
        private GridColumn colEnginePowerLS;
        private GridColumn colCategory;
        private GridColumn colIssueYear;
        private GridColumn colRegistrationDate;
        private GridColumn colIssuedSvr;
        private GridColumn colCurrentPsm;
        private GridColumn colOwnershipDocument;
        private GridColumn colIsInStealing;
        private GridColumn colIsInMortgage;
        private GridColumn colIsInConstraint;
        private GridColumn colIsInLeasing;
        private GridColumn colHasNoCheckup;
        private GridColumn colChangeDate;
        private GridColumn colDeregistrationDate;
        private GridColumn colIsExportedAbroad;
        private GridColumn colNote;
        private GridColumn colCheckUpDate;
        /// <summary>
        /// These four generically named columns show IsGetByGRZ, GetByGRZReason, IsReregistration
        /// and IsExistCheckupInThisYear.
        /// </summary>
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn6;
        private GridColumn gridColumn8;
        private GridColumn colUtilizationTax;
        private GridColumn colUtilizationTaxType;
        private GridColumn colUtilizationTaxNumber;
        private GridColumn colHasOsago;
    }
}
