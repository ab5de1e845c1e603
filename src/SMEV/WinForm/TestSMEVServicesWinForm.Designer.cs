namespace IS.DaldeNia.UI.Operation.SMEV.WinForm
{
    partial class TestSMEVServicesWinForm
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
            this.smevNameLabel = new System.Windows.Forms.Label();
            this.mvdNameLabel = new System.Windows.Forms.Label();
            this.rosobrNameLabel = new System.Windows.Forms.Label();
            this.fnsNameLabel = new System.Windows.Forms.Label();
            this.rosaccrNameLabel = new System.Windows.Forms.Label();
            this.smevLink = new System.Windows.Forms.LinkLabel();
            this.mvdLink = new System.Windows.Forms.LinkLabel();
            this.rosobrLink = new System.Windows.Forms.LinkLabel();
            this.fnsLink = new System.Windows.Forms.LinkLabel();
            this.rosaccrLink = new System.Windows.Forms.LinkLabel();
            this.log = new DevExpress.XtraEditors.MemoEdit();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.pbLabel = new System.Windows.Forms.Label();
            this.btnCheck = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.log.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // smevNameLabel
            // 
            this.smevNameLabel.AutoSize = true;
            this.smevNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.smevNameLabel.Location = new System.Drawing.Point(13, 13);
            this.smevNameLabel.Name = "smevNameLabel";
            this.smevNameLabel.Size = new System.Drawing.Size(39, 13);
            this.smevNameLabel.TabIndex = 7;
            this.smevNameLabel.Text = "СМЭВ:";
            // 
            // mvdNameLabel
            // 
            this.mvdNameLabel.AutoSize = true;
            this.mvdNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.mvdNameLabel.Location = new System.Drawing.Point(13, 33);
            this.mvdNameLabel.Name = "mvdNameLabel";
            this.mvdNameLabel.Size = new System.Drawing.Size(33, 13);
            this.mvdNameLabel.TabIndex = 8;
            this.mvdNameLabel.Text = "МВД:";
            // 
            // rosobrNameLabel
            // 
            this.rosobrNameLabel.AutoSize = true;
            this.rosobrNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosobrNameLabel.Location = new System.Drawing.Point(13, 53);
            this.rosobrNameLabel.Name = "rosobrNameLabel";
            this.rosobrNameLabel.Size = new System.Drawing.Size(82, 13);
            this.rosobrNameLabel.TabIndex = 9;
            this.rosobrNameLabel.Text = "Рособрнадзор:";
            // 
            // fnsNameLabel
            // 
            this.fnsNameLabel.AutoSize = true;
            this.fnsNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.fnsNameLabel.Location = new System.Drawing.Point(13, 73);
            this.fnsNameLabel.Name = "fnsNameLabel";
            this.fnsNameLabel.Size = new System.Drawing.Size(33, 13);
            this.fnsNameLabel.TabIndex = 10;
            this.fnsNameLabel.Text = "ФНС:";
            // 
            // rosaccrNameLabel
            // 
            this.rosaccrNameLabel.AutoSize = true;
            this.rosaccrNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosaccrNameLabel.Location = new System.Drawing.Point(13, 93);
            this.rosaccrNameLabel.Name = "rosaccrNameLabel";
            this.rosaccrNameLabel.Size = new System.Drawing.Size(101, 13);
            this.rosaccrNameLabel.TabIndex = 11;
            this.rosaccrNameLabel.Text = "Росаккредитация:";
            // 
            // smevLink
            // 
            this.smevLink.AutoSize = true;
            this.smevLink.Location = new System.Drawing.Point(136, 13);
            this.smevLink.Name = "smevLink";
            this.smevLink.Size = new System.Drawing.Size(19, 13);
            this.smevLink.TabIndex = 12;
            this.smevLink.TabStop = true;
            this.smevLink.Text = "...";
            this.smevLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // mvdLink
            // 
            this.mvdLink.AutoSize = true;
            this.mvdLink.Location = new System.Drawing.Point(136, 33);
            this.mvdLink.Name = "mvdLink";
            this.mvdLink.Size = new System.Drawing.Size(19, 13);
            this.mvdLink.TabIndex = 13;
            this.mvdLink.TabStop = true;
            this.mvdLink.Text = "...";
            this.mvdLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // rosobrLink
            // 
            this.rosobrLink.AutoSize = true;
            this.rosobrLink.Location = new System.Drawing.Point(136, 53);
            this.rosobrLink.Name = "rosobrLink";
            this.rosobrLink.Size = new System.Drawing.Size(19, 13);
            this.rosobrLink.TabIndex = 14;
            this.rosobrLink.TabStop = true;
            this.rosobrLink.Text = "...";
            this.rosobrLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // fnsLink
            // 
            this.fnsLink.AutoSize = true;
            this.fnsLink.Location = new System.Drawing.Point(136, 73);
            this.fnsLink.Name = "fnsLink";
            this.fnsLink.Size = new System.Drawing.Size(19, 13);
            this.fnsLink.TabIndex = 15;
            this.fnsLink.TabStop = true;
            this.fnsLink.Text = "...";
            this.fnsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // rosaccrLink
            // 
            this.rosaccrLink.AutoSize = true;
            this.rosaccrLink.Location = new System.Drawing.Point(136, 93);
            this.rosaccrLink.Name = "rosaccrLink";
            this.rosaccrLink.Size = new System.Drawing.Size(19, 13);
            this.rosaccrLink.TabIndex = 16;
            this.rosaccrLink.TabStop = true;
            this.rosaccrLink.Text = "...";
            this.rosaccrLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // log
            // 
            this.log.Location = new System.Drawing.Point(12, 189);
            this.log.Name = "log";
            this.log.Properties.ReadOnly = true;
            this.log.Size = new System.Drawing.Size(508, 200);
            this.log.TabIndex = 138;
            this.log.TextChanged += new System.EventHandler(this.log_TextChanged);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(16, 138);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.ShowTitle = true;
            this.progressBar.Properties.Step = 1;
            this.progressBar.Size = new System.Drawing.Size(497, 16);
            this.progressBar.TabIndex = 139;
            // 
            // pbLabel
            // 
            this.pbLabel.AutoSize = true;
            this.pbLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pbLabel.Location = new System.Drawing.Point(13, 122);
            this.pbLabel.Name = "pbLabel";
            this.pbLabel.Size = new System.Drawing.Size(198, 13);
            this.pbLabel.TabIndex = 140;
            this.pbLabel.Text = "Предварительная загрузка сведений";
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck.Location = new System.Drawing.Point(16, 160);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(172, 23);
            this.btnCheck.TabIndex = 141;
            this.btnCheck.Text = "Запустить проверку";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // TestSMEVServicesWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 397);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.pbLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.log);
            this.Controls.Add(this.rosaccrLink);
            this.Controls.Add(this.fnsLink);
            this.Controls.Add(this.rosobrLink);
            this.Controls.Add(this.mvdLink);
            this.Controls.Add(this.smevLink);
            this.Controls.Add(this.rosaccrNameLabel);
            this.Controls.Add(this.fnsNameLabel);
            this.Controls.Add(this.rosobrNameLabel);
            this.Controls.Add(this.mvdNameLabel);
            this.Controls.Add(this.smevNameLabel);
            this.MaximumSize = new System.Drawing.Size(800, 500);
            this.Name = "TestSMEVServicesWinForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Проверка сервисов СМЭВ";
            ((System.ComponentModel.ISupportInitialize)(this.log.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label smevNameLabel;
        private System.Windows.Forms.Label mvdNameLabel;
        private System.Windows.Forms.Label rosobrNameLabel;
        private System.Windows.Forms.Label fnsNameLabel;
        private System.Windows.Forms.Label rosaccrNameLabel;
        private System.Windows.Forms.LinkLabel smevLink;
        private System.Windows.Forms.LinkLabel mvdLink;
        private System.Windows.Forms.LinkLabel rosobrLink;
        private System.Windows.Forms.LinkLabel fnsLink;
        private System.Windows.Forms.LinkLabel rosaccrLink;
        public DevExpress.XtraEditors.MemoEdit log;
        public DevExpress.XtraEditors.ProgressBarControl progressBar;
        private System.Windows.Forms.Label pbLabel;
        private DevExpress.XtraEditors.SimpleButton btnCheck;
        private string okAnswer = "успешно.";
        private string failedOnRequestAnswer = "ошибка. Сервис не доступен.";
        private string failedOnLoadAnswer  = "ошибка. Не удалось загрузить сведения о сервисе.";
        private System.Drawing.Color successColor = System.Drawing.Color.Green;
        private System.Drawing.Color failedColor = System.Drawing.Color.Red;
    }
}
