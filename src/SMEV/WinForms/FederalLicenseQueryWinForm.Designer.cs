namespace IS.DaldeNia.UI.Operation.SMEV.WinForms
{
    partial class FederalLicenseQueryWinForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.teINN = new IS.DaldeNia.UI.Common.WinControls.InnEdit();
            this.teOGRN = new IS.DaldeNia.UI.Common.WinControls.OgrnEdit();
            ((System.ComponentModel.ISupportInitialize)(this.teINN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOGRN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(21, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "ИНН";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(27, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "ОГРН";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(226, 83);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "ОК";
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // teINN
            // 
            this.teINN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teINN.Location = new System.Drawing.Point(52, 16);
            this.teINN.Name = "teINN";
            this.teINN.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.teINN.Properties.Appearance.Options.UseForeColor = true;
            this.teINN.Properties.MaxLength = 12;
            this.teINN.Size = new System.Drawing.Size(249, 20);
            this.teINN.TabIndex = 6;
            // 
            // teOGRN
            // 
            this.teOGRN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teOGRN.Location = new System.Drawing.Point(52, 42);
            this.teOGRN.Name = "teOGRN";
            this.teOGRN.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.teOGRN.Properties.Appearance.Options.UseForeColor = true;
            this.teOGRN.Properties.MaxLength = 15;
            this.teOGRN.Size = new System.Drawing.Size(249, 20);
            this.teOGRN.TabIndex = 7;
            // 
            // FederalLicenseQueryWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 118);
            this.Controls.Add(this.teOGRN);
            this.Controls.Add(this.teINN);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "FederalLicenseQueryWinForm";
            this.Text = "Запрос на сервис РосОбрНадзор";
            ((System.ComponentModel.ISupportInitialize)(this.teINN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOGRN.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private Common.WinControls.InnEdit teINN;
        private Common.WinControls.OgrnEdit teOGRN;
    }
}
