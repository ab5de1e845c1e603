namespace IS.DaldeNia.UI.Operation.WinForms
{
    partial class MedicalCertificateOperationEditWinForm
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
            this.editFormButtonsControl = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ceNotPayment = new DevExpress.XtraEditors.CheckEdit();
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageControl = new IS.DaldeNia.UI.Common.WinControls.ImageControl();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.deMedicalCertificateDateIssued = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.aceMedicalCertificateIssued = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.teMedicalCertificateNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.deOperationDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.liOperationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.liNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.liMedicalCertificate = new DevExpress.XtraLayout.LayoutControlGroup();
            this.liMedicalCertificateNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.liMedicalCertificateIssued = new DevExpress.XtraLayout.LayoutControlItem();
            this.liMedicalCrtificateIssuedDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.liImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.liNotPayment = new DevExpress.XtraLayout.LayoutControlItem();
            this.sbPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceNotPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMedicalCertificateDateIssued.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMedicalCertificateDateIssued.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aceMedicalCertificateIssued.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMedicalCertificateNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liOperationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCertificate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCertificateNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCertificateIssued)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCrtificateIssuedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liNotPayment)).BeginInit();
            this.SuspendLayout();
            // 
            // editFormButtonsControl
            // 
            this.editFormButtonsControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl.Location = new System.Drawing.Point(0, 325);
            this.editFormButtonsControl.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl.Name = "editFormButtonsControl";
            this.editFormButtonsControl.Size = new System.Drawing.Size(820, 36);
            this.editFormButtonsControl.TabIndex = 0;
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.ceNotPayment);
            this.layoutControl.Controls.Add(this.imageControl);
            this.layoutControl.Controls.Add(this.deMedicalCertificateDateIssued);
            this.layoutControl.Controls.Add(this.aceMedicalCertificateIssued);
            this.layoutControl.Controls.Add(this.teMedicalCertificateNumber);
            this.layoutControl.Controls.Add(this.meNote);
            this.layoutControl.Controls.Add(this.deOperationDate);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(995, 125, 483, 465);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(820, 325);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl";
            // 
            // ceNotPayment
            // 
            this.ceNotPayment.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IsNotPayment", true));
            this.ceNotPayment.Location = new System.Drawing.Point(12, 294);
            this.ceNotPayment.Name = "ceNotPayment";
            this.ceNotPayment.Properties.Caption = "Не взимать плату";
            this.ceNotPayment.Size = new System.Drawing.Size(796, 19);
            this.ceNotPayment.StyleController = this.layoutControl;
            this.ceNotPayment.TabIndex = 10;
            this.ceNotPayment.EditValueChanged += new System.EventHandler(this.ceNotPayment_EditValueChanged);
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.MedicalCertificateOperation);
            // 
            // imageControl
            // 
            this.imageControl.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.imageControl.DataBindings.Add(new System.Windows.Forms.Binding("ViewModel", this.viewModelBindingSource, "ImageControlModel", true));
            this.imageControl.Location = new System.Drawing.Point(774, 256);
            this.imageControl.Margin = new System.Windows.Forms.Padding(0);
            this.imageControl.MinimumSize = new System.Drawing.Size(22, 22);
            this.imageControl.Name = "imageControl";
            this.imageControl.Size = new System.Drawing.Size(22, 22);
            this.imageControl.TabIndex = 9;
            this.imageControl.ViewModel = null;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Operation.ViewModels.MedicalCertificateOperationEditViewModel);
            // 
            // deMedicalCertificateDateIssued
            // 
            this.deMedicalCertificateDateIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssuedDate", true));
            this.deMedicalCertificateDateIssued.EditValue = null;
            this.deMedicalCertificateDateIssued.Location = new System.Drawing.Point(692, 256);
            this.deMedicalCertificateDateIssued.Name = "deMedicalCertificateDateIssued";
            this.deMedicalCertificateDateIssued.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.deMedicalCertificateDateIssued.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deMedicalCertificateDateIssued.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.deMedicalCertificateDateIssued.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deMedicalCertificateDateIssued.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.deMedicalCertificateDateIssued.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deMedicalCertificateDateIssued.Size = new System.Drawing.Size(78, 20);
            this.deMedicalCertificateDateIssued.StyleController = this.layoutControl;
            this.deMedicalCertificateDateIssued.TabIndex = 8;
            // 
            // aceMedicalCertificateIssued
            // 
            this.aceMedicalCertificateIssued.AutoCompleteTypeCode = null;
            this.aceMedicalCertificateIssued.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Issued", true));
            this.aceMedicalCertificateIssued.Location = new System.Drawing.Point(342, 256);
            this.aceMedicalCertificateIssued.Name = "aceMedicalCertificateIssued";
            this.aceMedicalCertificateIssued.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.aceMedicalCertificateIssued.Properties.ImmediatePopup = true;
            this.aceMedicalCertificateIssued.Properties.Sorted = true;
            this.aceMedicalCertificateIssued.Size = new System.Drawing.Size(273, 20);
            this.aceMedicalCertificateIssued.StyleController = this.layoutControl;
            this.aceMedicalCertificateIssued.TabIndex = 7;
            // 
            // teMedicalCertificateNumber
            // 
            this.teMedicalCertificateNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Number", true));
            this.teMedicalCertificateNumber.Location = new System.Drawing.Point(60, 256);
            this.teMedicalCertificateNumber.Name = "teMedicalCertificateNumber";
            this.teMedicalCertificateNumber.Size = new System.Drawing.Size(212, 20);
            this.teMedicalCertificateNumber.StyleController = this.layoutControl;
            this.teMedicalCertificateNumber.TabIndex = 6;
            // 
            // meNote
            // 
            this.meNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.meNote.Location = new System.Drawing.Point(92, 37);
            this.meNote.Name = "meNote";
            this.meNote.Size = new System.Drawing.Size(716, 184);
            this.meNote.StyleController = this.layoutControl;
            this.meNote.TabIndex = 5;
            // 
            // deOperationDate
            // 
            this.deOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "OperationDate", true));
            this.deOperationDate.EditValueWithTime = new System.DateTime(2019, 10, 22, 14, 44, 0, 0);
            this.deOperationDate.Location = new System.Drawing.Point(92, 12);
            this.deOperationDate.Name = "deOperationDate";
            this.deOperationDate.Size = new System.Drawing.Size(181, 21);
            this.deOperationDate.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.liOperationDate,
            this.liNote,
            this.liMedicalCertificate,
            this.emptySpaceItem1,
            this.liNotPayment});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(820, 325);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // liOperationDate
            // 
            this.liOperationDate.Control = this.deOperationDate;
            this.liOperationDate.CustomizationFormText = "Дата операции";
            this.liOperationDate.Location = new System.Drawing.Point(0, 0);
            this.liOperationDate.MaxSize = new System.Drawing.Size(265, 25);
            this.liOperationDate.MinSize = new System.Drawing.Size(265, 25);
            this.liOperationDate.Name = "liOperationDate";
            this.liOperationDate.Size = new System.Drawing.Size(265, 25);
            this.liOperationDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.liOperationDate.Text = "Дата операции";
            this.liOperationDate.TextSize = new System.Drawing.Size(77, 13);
            // 
            // liNote
            // 
            this.liNote.Control = this.meNote;
            this.liNote.CustomizationFormText = "Примечание";
            this.liNote.Location = new System.Drawing.Point(0, 25);
            this.liNote.Name = "liNote";
            this.liNote.Size = new System.Drawing.Size(800, 188);
            this.liNote.Text = "Примечание";
            this.liNote.TextSize = new System.Drawing.Size(77, 13);
            // 
            // liMedicalCertificate
            // 
            this.liMedicalCertificate.CustomizationFormText = "Медицинская справка";
            this.liMedicalCertificate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.liMedicalCertificateNumber,
            this.liMedicalCertificateIssued,
            this.liMedicalCrtificateIssuedDate,
            this.liImage});
            this.liMedicalCertificate.Location = new System.Drawing.Point(0, 213);
            this.liMedicalCertificate.Name = "liMedicalCertificate";
            this.liMedicalCertificate.Size = new System.Drawing.Size(800, 69);
            this.liMedicalCertificate.Text = "Медицинская справка";
            // 
            // liMedicalCertificateNumber
            // 
            this.liMedicalCertificateNumber.Control = this.teMedicalCertificateNumber;
            this.liMedicalCertificateNumber.CustomizationFormText = "Номер";
            this.liMedicalCertificateNumber.Location = new System.Drawing.Point(0, 0);
            this.liMedicalCertificateNumber.Name = "liMedicalCertificateNumber";
            this.liMedicalCertificateNumber.Size = new System.Drawing.Size(252, 26);
            this.liMedicalCertificateNumber.Text = "Номер";
            this.liMedicalCertificateNumber.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.liMedicalCertificateNumber.TextSize = new System.Drawing.Size(31, 13);
            this.liMedicalCertificateNumber.TextToControlDistance = 5;
            // 
            // liMedicalCertificateIssued
            // 
            this.liMedicalCertificateIssued.Control = this.aceMedicalCertificateIssued;
            this.liMedicalCertificateIssued.CustomizationFormText = "Кем выдана";
            this.liMedicalCertificateIssued.Location = new System.Drawing.Point(252, 0);
            this.liMedicalCertificateIssued.Name = "liMedicalCertificateIssued";
            this.liMedicalCertificateIssued.Size = new System.Drawing.Size(343, 26);
            this.liMedicalCertificateIssued.Text = "Кем выдана";
            this.liMedicalCertificateIssued.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.liMedicalCertificateIssued.TextSize = new System.Drawing.Size(61, 13);
            this.liMedicalCertificateIssued.TextToControlDistance = 5;
            // 
            // liMedicalCrtificateIssuedDate
            // 
            this.liMedicalCrtificateIssuedDate.Control = this.deMedicalCertificateDateIssued;
            this.liMedicalCrtificateIssuedDate.CustomizationFormText = "Дата выдачи";
            this.liMedicalCrtificateIssuedDate.Location = new System.Drawing.Point(595, 0);
            this.liMedicalCrtificateIssuedDate.Name = "liMedicalCrtificateIssuedDate";
            this.liMedicalCrtificateIssuedDate.Size = new System.Drawing.Size(155, 26);
            this.liMedicalCrtificateIssuedDate.Text = "Дата выдачи";
            this.liMedicalCrtificateIssuedDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.liMedicalCrtificateIssuedDate.TextSize = new System.Drawing.Size(68, 13);
            this.liMedicalCrtificateIssuedDate.TextToControlDistance = 5;
            // 
            // liImage
            // 
            this.liImage.Control = this.imageControl;
            this.liImage.CustomizationFormText = "liImage";
            this.liImage.Location = new System.Drawing.Point(750, 0);
            this.liImage.MaxSize = new System.Drawing.Size(26, 26);
            this.liImage.MinSize = new System.Drawing.Size(26, 26);
            this.liImage.Name = "liImage";
            this.liImage.Size = new System.Drawing.Size(26, 26);
            this.liImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.liImage.Text = "liImage";
            this.liImage.TextSize = new System.Drawing.Size(0, 0);
            this.liImage.TextToControlDistance = 0;
            this.liImage.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(265, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(535, 25);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // liNotPayment
            // 
            this.liNotPayment.Control = this.ceNotPayment;
            this.liNotPayment.CustomizationFormText = "liNotPayment";
            this.liNotPayment.Location = new System.Drawing.Point(0, 282);
            this.liNotPayment.Name = "liNotPayment";
            this.liNotPayment.Size = new System.Drawing.Size(800, 23);
            this.liNotPayment.Text = "liNotPayment";
            this.liNotPayment.TextSize = new System.Drawing.Size(0, 0);
            this.liNotPayment.TextToControlDistance = 0;
            this.liNotPayment.TextVisible = false;
            // 
            // sbPrint
            // 
            this.sbPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbPrint.Location = new System.Drawing.Point(575, 332);
            this.sbPrint.Name = "sbPrint";
            this.sbPrint.Size = new System.Drawing.Size(75, 23);
            this.sbPrint.TabIndex = 2;
            this.sbPrint.Text = "Печать";
            this.sbPrint.ToolTip = "Печать заявления на выдачу удостоверения";
            this.sbPrint.Click += new System.EventHandler(this.sbPrint_Click);
            // 
            // MedicalCertificateOperationEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 361);
            this.Controls.Add(this.sbPrint);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.editFormButtonsControl);
            this.Name = "MedicalCertificateOperationEditWinForm";
            this.Text = "Операция";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceNotPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMedicalCertificateDateIssued.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deMedicalCertificateDateIssued.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aceMedicalCertificateIssued.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMedicalCertificateNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liOperationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCertificate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCertificateNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCertificateIssued)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liMedicalCrtificateIssuedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liNotPayment)).EndInit();
            this.ResumeLayout(false);
        }

        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private IS.DaldeNia.UI.Common.WinControls.ImageControl imageControl;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deMedicalCertificateDateIssued;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit aceMedicalCertificateIssued;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teMedicalCertificateNumber;
        private DevExpress.XtraEditors.MemoEdit meNote;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit deOperationDate;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem liOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem liNote;
        private DevExpress.XtraLayout.LayoutControlGroup liMedicalCertificate;
        private DevExpress.XtraLayout.LayoutControlItem liMedicalCertificateNumber;
        private DevExpress.XtraLayout.LayoutControlItem liMedicalCertificateIssued;
        private DevExpress.XtraLayout.LayoutControlItem liMedicalCrtificateIssuedDate;
        private DevExpress.XtraLayout.LayoutControlItem liImage;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit ceNotPayment;
        private DevExpress.XtraLayout.LayoutControlItem liNotPayment;
        private DevExpress.XtraEditors.SimpleButton sbPrint;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
    }
}
