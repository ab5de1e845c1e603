namespace IS.DaldeNia.UI.Operation.WinForms {
    partial class AttractionIssueCertificateOfActionsEditForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.carNumberEdit1 = new IS.DaldeNia.UI.Common.WinControls.CarNumberEdit();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.findButton = new DevExpress.XtraEditors.SimpleButton();
            this.meAttraction = new DevExpress.XtraEditors.MemoEdit();
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.edName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.dtOperationDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.liOperationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.liNote = new DevExpress.XtraLayout.LayoutControlItem();
            this.liWorkNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.liAttractionName = new DevExpress.XtraLayout.LayoutControlItem();
            this.liFindedOperations = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.dropDownButtonPrint = new DevExpress.XtraEditors.DropDownButton();
            this.printPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.biPrintCertificate = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPrint = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintA4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintA4v2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSVR = new DevExpress.XtraBars.BarButtonItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meAttraction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liOperationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liWorkNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liAttractionName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liFindedOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // carNumberEdit1
            // 
            this.carNumberEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "AttractionWorkumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.carNumberEdit1.EditValue = "";
            this.carNumberEdit1.Location = new System.Drawing.Point(157, 37);
            this.carNumberEdit1.Name = "carNumberEdit1";
            this.carNumberEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.carNumberEdit1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.carNumberEdit1.Properties.NullText = "Отсутствует";
            this.carNumberEdit1.Size = new System.Drawing.Size(543, 20);
            this.carNumberEdit1.StyleController = this.layoutControl1;
            this.carNumberEdit1.TabIndex = 44;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Operation.ViewModels.AttractionIssueCertificateOfActionsEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.findButton);
            this.layoutControl1.Controls.Add(this.meAttraction);
            this.layoutControl1.Controls.Add(this.edName);
            this.layoutControl1.Controls.Add(this.carNumberEdit1);
            this.layoutControl1.Controls.Add(this.meNote);
            this.layoutControl1.Controls.Add(this.dtOperationDate);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(822, 110, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(794, 341);
            this.layoutControl1.TabIndex = 36;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // findButton
            // 
            this.findButton.Location = new System.Drawing.Point(704, 37);
            this.findButton.MaximumSize = new System.Drawing.Size(78, 0);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(78, 22);
            this.findButton.StyleController = this.layoutControl1;
            this.findButton.TabIndex = 48;
            this.findButton.Text = "Найти";
            this.findButton.Click += new System.EventHandler(this.btnStartFind_Click);
            // 
            // meAttraction
            // 
            this.meAttraction.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "AttractionInformation", true));
            this.meAttraction.EditValue = "";
            this.meAttraction.Location = new System.Drawing.Point(78, 87);
            this.meAttraction.MinimumSize = new System.Drawing.Size(0, 100);
            this.meAttraction.Name = "meAttraction";
            this.meAttraction.Size = new System.Drawing.Size(704, 111);
            this.meAttraction.StyleController = this.layoutControl1;
            this.meAttraction.TabIndex = 38;
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.AttractionIssueReferenceOperation);
            // 
            // edName
            // 
            this.edName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "AttractionName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edName.Location = new System.Drawing.Point(157, 63);
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(625, 20);
            this.edName.StyleController = this.layoutControl1;
            this.edName.TabIndex = 42;
            // 
            // meNote
            // 
            this.meNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Note", true));
            this.meNote.Location = new System.Drawing.Point(78, 202);
            this.meNote.MinimumSize = new System.Drawing.Size(0, 100);
            this.meNote.Name = "meNote";
            this.meNote.Size = new System.Drawing.Size(704, 127);
            this.meNote.StyleController = this.layoutControl1;
            this.meNote.TabIndex = 37;
            // 
            // dtOperationDate
            // 
            this.dtOperationDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "OperationDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtOperationDate.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 38, 0, 0);
            this.dtOperationDate.Location = new System.Drawing.Point(157, 12);
            this.dtOperationDate.Name = "dtOperationDate";
            this.dtOperationDate.Size = new System.Drawing.Size(222, 21);
            this.dtOperationDate.TabIndex = 37;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.liOperationDate,
            this.emptySpaceItem2,
            this.liNote,
            this.liWorkNumber,
            this.liAttractionName,
            this.liFindedOperations,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(794, 341);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // liOperationDate
            // 
            this.liOperationDate.Control = this.dtOperationDate;
            this.liOperationDate.CustomizationFormText = "Дата операции";
            this.liOperationDate.Location = new System.Drawing.Point(0, 0);
            this.liOperationDate.MaxSize = new System.Drawing.Size(0, 25);
            this.liOperationDate.MinSize = new System.Drawing.Size(250, 25);
            this.liOperationDate.Name = "liOperationDate";
            this.liOperationDate.Size = new System.Drawing.Size(371, 25);
            this.liOperationDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.liOperationDate.Text = "Дата операции";
            this.liOperationDate.TextSize = new System.Drawing.Size(142, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(371, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(403, 25);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // liNote
            // 
            this.liNote.Control = this.meNote;
            this.liNote.CustomizationFormText = "Примечание";
            this.liNote.Location = new System.Drawing.Point(0, 190);
            this.liNote.Name = "liNote";
            this.liNote.Size = new System.Drawing.Size(774, 131);
            this.liNote.Text = "Примечание";
            this.liNote.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.liNote.TextSize = new System.Drawing.Size(61, 13);
            this.liNote.TextToControlDistance = 5;
            // 
            // liWorkNumber
            // 
            this.liWorkNumber.Control = this.carNumberEdit1;
            this.liWorkNumber.CustomizationFormText = "layoutControlItem1";
            this.liWorkNumber.Location = new System.Drawing.Point(0, 25);
            this.liWorkNumber.MaxSize = new System.Drawing.Size(0, 24);
            this.liWorkNumber.MinSize = new System.Drawing.Size(200, 24);
            this.liWorkNumber.Name = "liWorkNumber";
            this.liWorkNumber.Size = new System.Drawing.Size(692, 26);
            this.liWorkNumber.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.liWorkNumber.Text = "Заводской номер";
            this.liWorkNumber.TextSize = new System.Drawing.Size(142, 13);
            // 
            // liAttractionName
            // 
            this.liAttractionName.Control = this.edName;
            this.liAttractionName.CustomizationFormText = "Наименование аттракциона";
            this.liAttractionName.Location = new System.Drawing.Point(0, 51);
            this.liAttractionName.MaxSize = new System.Drawing.Size(0, 24);
            this.liAttractionName.MinSize = new System.Drawing.Size(200, 24);
            this.liAttractionName.Name = "liAttractionName";
            this.liAttractionName.Size = new System.Drawing.Size(774, 24);
            this.liAttractionName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.liAttractionName.Text = "Наименование аттракциона";
            this.liAttractionName.TextSize = new System.Drawing.Size(142, 13);
            // 
            // liFindedOperations
            // 
            this.liFindedOperations.Control = this.meAttraction;
            this.liFindedOperations.CustomizationFormText = "Операции";
            this.liFindedOperations.Location = new System.Drawing.Point(0, 75);
            this.liFindedOperations.Name = "liFindedOperations";
            this.liFindedOperations.Size = new System.Drawing.Size(774, 115);
            this.liFindedOperations.Text = "Аттракцион";
            this.liFindedOperations.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.liFindedOperations.TextSize = new System.Drawing.Size(61, 20);
            this.liFindedOperations.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.findButton;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(692, 25);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 341);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(794, 36);
            this.editFormButtonsControl1.TabIndex = 35;
            // 
            // dropDownButtonPrint
            // 
            this.dropDownButtonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dropDownButtonPrint.DropDownControl = this.printPopupMenu;
            this.dropDownButtonPrint.Location = new System.Drawing.Point(530, 348);
            this.dropDownButtonPrint.Name = "dropDownButtonPrint";
            this.dropDownButtonPrint.ShowArrowButton = false;
            this.dropDownButtonPrint.Size = new System.Drawing.Size(90, 23);
            this.dropDownButtonPrint.TabIndex = 38;
            this.dropDownButtonPrint.Text = "Печать";
            // 
            // printPopupMenu
            // 
            this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.biPrintCertificate)});
            this.printPopupMenu.Manager = this.barManagerPrint;
            this.printPopupMenu.Name = "printPopupMenu";
            // 
            // biPrintCertificate
            // 
            this.biPrintCertificate.Caption = "Печать справки";
            this.biPrintCertificate.Id = 4;
            this.biPrintCertificate.Name = "biPrintCertificate";
            this.biPrintCertificate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.biPrintCertificate_ItemClick);
            // 
            // barManagerPrint
            // 
            this.barManagerPrint.DockControls.Add(this.barDockControlTop);
            this.barManagerPrint.DockControls.Add(this.barDockControlBottom);
            this.barManagerPrint.DockControls.Add(this.barDockControlLeft);
            this.barManagerPrint.DockControls.Add(this.barDockControlRight);
            this.barManagerPrint.Form = this;
            this.barManagerPrint.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemPrint,
            this.barButtonItemPrintA4,
            this.barButtonItemPrintA4v2,
            this.barButtonItemSVR,
            this.biPrintCertificate});
            this.barManagerPrint.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(794, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 377);
            this.barDockControlBottom.Size = new System.Drawing.Size(794, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 377);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(794, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 377);
            // 
            // barButtonItemPrint
            // 
            this.barButtonItemPrint.Caption = "СВР на бланке";
            this.barButtonItemPrint.Id = 0;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            // 
            // barButtonItemPrintA4
            // 
            this.barButtonItemPrintA4.Caption = "СВР на А4";
            this.barButtonItemPrintA4.Id = 1;
            this.barButtonItemPrintA4.Name = "barButtonItemPrintA4";
            // 
            // barButtonItemPrintA4v2
            // 
            this.barButtonItemPrintA4v2.Caption = "СВР на А4 (вариант 2)";
            this.barButtonItemPrintA4v2.Id = 2;
            this.barButtonItemPrintA4v2.Name = "barButtonItemPrintA4v2";
            // 
            // barButtonItemSVR
            // 
            this.barButtonItemSVR.Caption = "СВР на бланке 2018";
            this.barButtonItemSVR.Id = 3;
            this.barButtonItemSVR.Name = "barButtonItemSVR";
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem3.Location = new System.Drawing.Point(371, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem2";
            this.emptySpaceItem3.Size = new System.Drawing.Size(403, 25);
            this.emptySpaceItem3.Text = "emptySpaceItem2";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AttractionIssueCertificateOfActionsEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 377);
            this.Controls.Add(this.dropDownButtonPrint);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AttractionIssueCertificateOfActionsEditForm";
            this.Text = "Выдача справки о совершённых регистрационных действиях в отношении аттракциона";
            ((System.ComponentModel.ISupportInitialize)(this.carNumberEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meAttraction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liOperationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liWorkNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liAttractionName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liFindedOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit dtOperationDate;
        private DevExpress.XtraLayout.LayoutControlItem liOperationDate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraLayout.LayoutControlItem liNote;
        private Common.WinControls.CarNumberEdit carNumberEdit1;
        private Common.WinControls.DataTextEdit edName;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem liWorkNumber;
        private DevExpress.XtraLayout.LayoutControlItem liAttractionName;
        private DevExpress.XtraEditors.MemoEdit meAttraction;
        private DevExpress.XtraLayout.LayoutControlItem liFindedOperations;
        private DevExpress.XtraEditors.DropDownButton dropDownButtonPrint;
        private DevExpress.XtraBars.BarManager barManagerPrint;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrintA4;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrintA4v2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSVR;
        private DevExpress.XtraBars.PopupMenu printPopupMenu;
        private DevExpress.XtraBars.BarButtonItem biPrintCertificate;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton findButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
