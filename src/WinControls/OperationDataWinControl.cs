/*
 * A WinForms user control that shows operations in a DevExpress grid of OperationView rows, with a
 * toolbar manager docked above the grid. A view model is attached once through the write-only
 * ViewModel setter, which passes it to both the grid and the bar manager. From then on the control
 * owns that view model and disposes it. RowStyle colours each data row by its payment state, and
 * the interface members hand out new edit forms for particular operation kinds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Operation.WinForms;
using System.Collections.ObjectModel;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Operation.WinControls
{
	/// <summary>
	/// Closes the generic base over OperationView and adds no members; OperationDataWinControl
	/// derives from this closed type.
	/// </summary>
	public class FakeOperationDataWinControl : AbstractDataWinControl<OperationView>
	{
	}

	public class OperationDataWinControl : FakeOperationDataWinControl, IOperationDataWithTradingIssueView
	{
		#region Конструктор

		public OperationDataWinControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Реализация IOperationDataWithTradingIssueView

		/// <summary>
		/// Форма редактирования операции выдачи накладной
		/// </summary>
		Common.ViewModels.IExecutableForm<TradingOrganizationIssueWaybill> IOperationDataWithTradingIssueView.TradingOrganizationIssueWaybillEditForm
		{
			// Every read of this property builds a new form instance, so each caller gets its own
			// form.
			get { return new TradingOrganizationIssueWaybillEditWinForm(); }
		}

		#endregion

		#region Закрытые методы

		private void gvData_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			// Handles at or below -1 do not refer to data rows, so they are skipped before GetRow.
			if (e.RowHandle <= -1)
				return;

			OperationView data = (OperationView) gvData.GetRow(e.RowHandle);

			// GetRow can yield no object for a handle, so the row keeps its default appearance.
			if (data == null)
				return;

			// HasRest is tested first: a row that is both HasRest and IsFullPaid gets
			// HasRestColor. A row that is neither keeps the grid's default background.
			if (data.HasRest)
				e.Appearance.BackColor = Options.HasRestColor;
			else if (data.IsFullPaid)
				e.Appearance.BackColor = Options.FullPaidColor;
		}

		#endregion

		#region Свойства

		protected override string Text
		{
			get { return "Операции лица"; }
		}

		public OperationDataControlViewModel ViewModel
		{
			set
			{
				// Only the first non-null value is accepted. Later assignments, including a
				// different model, are ignored, and null never detaches the current one.
				if (value == null || _viewModel != null)
					return;

				_viewModel = value;

				// The grid and the bar manager receive the same instance, so both work against one
				// shared view model.
				gcData.ViewModel = value;
				bmData.ViewModel = value;
			}
		}

		public IExecutableForm<Platform.Core.Data.Operation> OperationEditForm
		{
			get { return new OperationEditWinForm(); }
		}

		public IExecutableForm<MedicalCertificateOperation> MedicalCertificateOperationEditForm
		{
			get { return new MedicalCertificateOperationEditWinForm(); }
		}

		public IExecutableForm<AttractionIssueReferenceOperation> AttractionIssueCertificateOfActionsEditForm
		{
			get { return new AttractionIssueCertificateOfActionsEditForm(); }
		}

		/// <summary>
		/// Returns null, so this view offers no generic OperationView edit form. The typed form
		/// properties above are the only members here that create forms.
		/// </summary>
		IExecutableForm<OperationView> IDataView<OperationView>.EditForm
		{
			get { return null; }
		}

		#endregion

		#region Методы

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			// The control owns the bound view model and disposes it with itself when Dispose is
			// called explicitly; a finalizer run with disposing false leaves it alone.
			if (disposing && _viewModel != null)
				_viewModel.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Set once by the ViewModel setter and disposed together with the control.
		/// </summary>
		private OperationDataControlViewModel _viewModel;
		private IContainer components;
		private DataBarManager bmData;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private Bar bar1;
		private GridColumn colInspectorateCode2;
		private GridColumn colMark2;
		private GridColumn colGrzSerie2;
		private GridColumn colGrzNumber2;
		private GridColumn colGrzCode1;
		private GridColumn colGrz1;
		private GridColumn colName1;
		private GridColumn colAddress1;
		private GridColumn colPhoneNumber1;
		private GridColumn colSpecialDocumentSerie1;
		private GridColumn colSpecialDocumentNumber1;
		private GridColumn colOperationDate2;
		private GridColumn colNextCheckupDate2;
		private GridColumn colNote2;
		private GridColumn colIsTempRegistration1;
		private GridColumn colResultName1;
		private GridColumn colSpecialMarks1;
		private GridColumn colSerieNumber1;
		private GridColumn colPerson_Id2;
		private GridColumn colInspectorate_Id1;
		private GridColumn colId2;
		/// <summary>
		/// Bound through operationViewBindingSource and uses gvData as its main view. Its footers
		/// show a count for OperationTypeName and sums for Price, Paid and Rest.
		/// </summary>
		private DataGridControl gcData;
		private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
		/// <summary>
		/// Its DataSource is the OperationView type itself, so on its own it holds no rows.
		/// </summary>
		private BindingSource operationViewBindingSource;
		private GridColumn colInspectorateCode;
		private GridColumn colOperationTypeModuleName;
		private GridColumn colOperationTypeName;
		private GridColumn colOperationDate;
		private GridColumn colInspectorName;
		private GridColumn colPrice;
		private GridColumn colPaid;
		/// <summary>
		/// This column is read-only, and its Sum appears in the footer and in the always-visible
		/// group footers.
		/// </summary>
		private GridColumn colRest;
		private GridColumn colNote;
		private GridColumn colId;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.colInspectorateCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMark2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGrzSerie2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGrzNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGrzCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGrz1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPhoneNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSpecialDocumentSerie1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSpecialDocumentNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOperationDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNextCheckupDate2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNote2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIsTempRegistration1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colResultName1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSpecialMarks1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSerieNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPerson_Id2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInspectorate_Id1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colId2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
			this.operationViewBindingSource = new System.Windows.Forms.BindingSource();
			this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
			this.colInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOperationTypeModuleName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOperationTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOperationDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInspectorName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPaid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRest = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.operationViewBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
			this.SuspendLayout();
			// 
			// bmData
			// 
			this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
			this.bmData.BarsCollection = ((System.Collections.ObjectModel.ObservableCollection<BarModel>)(null));
			this.bmData.DockControls.Add(this.barDockControlTop);
			this.bmData.DockControls.Add(this.barDockControlBottom);
			this.bmData.DockControls.Add(this.barDockControlLeft);
			this.bmData.DockControls.Add(this.barDockControlRight);
			this.bmData.Form = this;
			this.bmData.MaxItemId = 1;
			// 
			// bar1
			// 
			this.bar1.BarName = "Toolbox";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.FloatLocation = new System.Drawing.Point(51, 129);
			this.bar1.OptionsBar.AllowRename = true;
			this.bar1.Text = "Toolbox";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(742, 29);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
			this.barDockControlBottom.Size = new System.Drawing.Size(742, 0);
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
			this.barDockControlRight.Location = new System.Drawing.Point(742, 29);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 545);
			// 
			// colInspectorateCode2
			// 
			this.colInspectorateCode2.FieldName = "InspectorateCode";
			this.colInspectorateCode2.Name = "colInspectorateCode2";
			// 
			// colMark2
			// 
			this.colMark2.FieldName = "Mark";
			this.colMark2.Name = "colMark2";
			// 
			// colGrzSerie2
			// 
			this.colGrzSerie2.FieldName = "GrzSerie";
			this.colGrzSerie2.Name = "colGrzSerie2";
			// 
			// colGrzNumber2
			// 
			this.colGrzNumber2.FieldName = "GrzNumber";
			this.colGrzNumber2.Name = "colGrzNumber2";
			// 
			// colGrzCode1
			// 
			this.colGrzCode1.FieldName = "GrzCode";
			this.colGrzCode1.Name = "colGrzCode1";
			// 
			// colGrz1
			// 
			this.colGrz1.FieldName = "Grz";
			this.colGrz1.Name = "colGrz1";
			// 
			// colName1
			// 
			this.colName1.FieldName = "Name";
			this.colName1.Name = "colName1";
			// 
			// colAddress1
			// 
			this.colAddress1.FieldName = "Address";
			this.colAddress1.Name = "colAddress1";
			// 
			// colPhoneNumber1
			// 
			this.colPhoneNumber1.FieldName = "PhoneNumber";
			this.colPhoneNumber1.Name = "colPhoneNumber1";
			// 
			// colSpecialDocumentSerie1
			// 
			this.colSpecialDocumentSerie1.FieldName = "SpecialDocumentSerie";
			this.colSpecialDocumentSerie1.Name = "colSpecialDocumentSerie1";
			// 
			// colSpecialDocumentNumber1
			// 
			this.colSpecialDocumentNumber1.FieldName = "SpecialDocumentNumber";
			this.colSpecialDocumentNumber1.Name = "colSpecialDocumentNumber1";
			// 
			// colOperationDate2
			// 
			this.colOperationDate2.FieldName = "OperationDate";
			this.colOperationDate2.Name = "colOperationDate2";
			// 
			// colNextCheckupDate2
			// 
			this.colNextCheckupDate2.FieldName = "NextCheckupDate";
			this.colNextCheckupDate2.Name = "colNextCheckupDate2";
			// 
			// colNote2
			// 
			this.colNote2.FieldName = "Note";
			this.colNote2.Name = "colNote2";
			// 
			// colIsTempRegistration1
			// 
			this.colIsTempRegistration1.FieldName = "IsTempRegistration";
			this.colIsTempRegistration1.Name = "colIsTempRegistration1";
			// 
			// colResultName1
			// 
			this.colResultName1.FieldName = "ResultName";
			this.colResultName1.Name = "colResultName1";
			// 
			// colSpecialMarks1
			// 
			this.colSpecialMarks1.FieldName = "SpecialMarks";
			this.colSpecialMarks1.Name = "colSpecialMarks1";
			// 
			// colSerieNumber1
			// 
			this.colSerieNumber1.FieldName = "SerieNumber";
			this.colSerieNumber1.Name = "colSerieNumber1";
			this.colSerieNumber1.OptionsColumn.ReadOnly = true;
			// 
			// colPerson_Id2
			// 
			this.colPerson_Id2.FieldName = "Person_Id";
			this.colPerson_Id2.Name = "colPerson_Id2";
			// 
			// colInspectorate_Id1
			// 
			this.colInspectorate_Id1.FieldName = "Inspectorate_Id";
			this.colInspectorate_Id1.Name = "colInspectorate_Id1";
			// 
			// colId2
			// 
			this.colId2.FieldName = "Id";
			this.colId2.Name = "colId2";
			// 
			// gcData
			// 
			this.gcData.DataCollection = null;
			this.gcData.DataSource = this.operationViewBindingSource;
			this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcData.Location = new System.Drawing.Point(0, 29);
			this.gcData.MainView = this.gvData;
			this.gcData.MenuManager = this.bmData;
			this.gcData.Name = "gcData";
			this.gcData.Size = new System.Drawing.Size(742, 545);
			this.gcData.TabIndex = 56;
			this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
			// 
			// operationViewBindingSource
			// 
			this.operationViewBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.OperationView);
			// 
			// gvData
			// 
			this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInspectorateCode,
            this.colOperationTypeModuleName,
            this.colOperationTypeName,
            this.colOperationDate,
            this.colInspectorName,
            this.colPrice,
            this.colPaid,
            this.colRest,
            this.colNote,
            this.colId});
			this.gvData.GridControl = this.gcData;
			this.gvData.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
			this.gvData.Name = "gvData";
			this.gvData.OptionsView.ShowFooter = true;
			this.gvData.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvData_RowStyle);
			// 
			// colInspectorateCode
			// 
			this.colInspectorateCode.Caption = "Код инсп.";
			this.colInspectorateCode.FieldName = "InspectorateCode";
			this.colInspectorateCode.Name = "colInspectorateCode";
			this.colInspectorateCode.Visible = true;
			this.colInspectorateCode.VisibleIndex = 0;
			// 
			// colOperationTypeModuleName
			// 
			this.colOperationTypeModuleName.Caption = "Группа операций";
			this.colOperationTypeModuleName.FieldName = "OperationTypeModuleName";
			this.colOperationTypeModuleName.Name = "colOperationTypeModuleName";
			this.colOperationTypeModuleName.Visible = true;
			this.colOperationTypeModuleName.VisibleIndex = 2;
			this.colOperationTypeModuleName.Width = 100;
			// 
			// colOperationTypeName
			// 
			this.colOperationTypeName.Caption = "Операция";
			this.colOperationTypeName.FieldName = "OperationTypeName";
			this.colOperationTypeName.Name = "colOperationTypeName";
			this.colOperationTypeName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "OperationTypeName", "Кол-во={0}")});
			this.colOperationTypeName.Visible = true;
			this.colOperationTypeName.VisibleIndex = 3;
			this.colOperationTypeName.Width = 150;
			// 
			// colOperationDate
			// 
			this.colOperationDate.Caption = "Дата операции";
			this.colOperationDate.FieldName = "OperationDate";
			this.colOperationDate.Name = "colOperationDate";
			this.colOperationDate.Visible = true;
			this.colOperationDate.VisibleIndex = 4;
			// 
			// colInspectorName
			// 
			this.colInspectorName.Caption = "Инспектор";
			this.colInspectorName.FieldName = "InspectorName";
			this.colInspectorName.Name = "colInspectorName";
			this.colInspectorName.Visible = true;
			this.colInspectorName.VisibleIndex = 5;
			this.colInspectorName.Width = 100;
			// 
			// colPrice
			// 
			this.colPrice.Caption = "Стоимость";
			this.colPrice.DisplayFormat.FormatString = "#,#0.00";
			this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPrice.FieldName = "Price";
			this.colPrice.Name = "colPrice";
			this.colPrice.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
			this.colPrice.Visible = true;
			this.colPrice.VisibleIndex = 6;
			// 
			// colPaid
			// 
			this.colPaid.Caption = "Оплачено";
			this.colPaid.DisplayFormat.FormatString = "#,#0.00";
			this.colPaid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colPaid.FieldName = "Paid";
			this.colPaid.Name = "colPaid";
			this.colPaid.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
			this.colPaid.Visible = true;
			this.colPaid.VisibleIndex = 7;
			// 
			// colRest
			// 
			this.colRest.Caption = "Остаток";
			this.colRest.DisplayFormat.FormatString = "#,#0.00";
			this.colRest.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colRest.FieldName = "Rest";
			this.colRest.Name = "colRest";
			this.colRest.OptionsColumn.ReadOnly = true;
			this.colRest.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
			this.colRest.Visible = true;
			this.colRest.VisibleIndex = 8;
			// 
			// colNote
			// 
			this.colNote.Caption = "Примечание";
			this.colNote.FieldName = "Note";
			this.colNote.Name = "colNote";
			this.colNote.Visible = true;
			this.colNote.VisibleIndex = 9;
			this.colNote.Width = 150;
			// 
			// colId
			// 
			this.colId.Caption = "ID операции";
			this.colId.FieldName = "Id";
			this.colId.Name = "colId";
			this.colId.Visible = true;
			this.colId.VisibleIndex = 1;
			this.colId.Width = 120;
			// 
			// OperationDataWinControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gcData);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "OperationDataWinControl";
			this.Size = new System.Drawing.Size(742, 574);
			((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.operationViewBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
