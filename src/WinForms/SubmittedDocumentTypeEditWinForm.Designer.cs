namespace IS.DaldeNia.UI.Operation.WinForms
{
    partial class SubmittedDocumentTypeEditWinForm
    {
        private DevExpress.XtraEditors.LabelControl lcName;
        private DevExpress.XtraEditors.TextEdit teName;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;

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
            this.lcName = new DevExpress.XtraEditors.LabelControl();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lcName
            // 
            this.lcName.Location = new System.Drawing.Point(12, 15);
            this.lcName.Name = "lcName";
            this.lcName.Size = new System.Drawing.Size(90, 13);
            this.lcName.Text = "Наименование";
            // 
            // teName
            // 
            this.teName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.teName.Location = new System.Drawing.Point(110, 12);
            this.teName.Name = "teName";
            this.teName.Size = new System.Drawing.Size(318, 20);
            this.teName.TabIndex = 0;
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.SubmittedDocumentType);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(440, 36);
            this.editFormButtonsControl1.TabIndex = 1;
            // 
            // SubmittedDocumentTypeEditWinForm
            // 
            this.ClientSize = new System.Drawing.Size(440, 80);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.lcName);
            this.Controls.Add(this.editFormButtonsControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubmittedDocumentTypeEditWinForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Тип представляемого документа";
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
