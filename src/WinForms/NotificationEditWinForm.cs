/*
 * Edits a platform Notification through a memo for its Text, lookups for its inspectorate and
 * notification type, and the shared edit buttons. The constructor builds the controls and, in main
 * mode, adds a button that clears the inspectorate. The CreateEditViewModel override then points
 * the binding sources at the view model's lists and model and applies its read-only flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.Interfaces;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IS.DaldeNia.Platform.DAL.Query;
using IS.DaldeNia.UI.Operation.ViewModels;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Operation.Providers;
using IS.DaldeNia.DAL.Operation.Query;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Common.Query;


namespace IS.DaldeNia.UI.Operation.WinForms
{
	public class NotificationEditWinForm : FakeAddNotificationWinForm, IEditView, IView
	{
		/// <summary>
		/// Null until CreateEditViewModel assigns it.
		/// </summary>
		private IS.DaldeNia.UI.Operation.ViewModels.NotificationEditViewModel viewModel;
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private MemoEdit edRequest;
        private LayoutControlItem layoutControlItem1;
        private PanelControl panelControl2;
        private DataLookUpEdit cbEventType;
        private LabelControl labelControl2;
        private BindingSource eventTypeBindingSource;
        private EditFormButtonsControl editFormButtonsControl1;
        private BindingSource inspectorateBindingSource;
        private LabelControl labelControl3;
        private BindingSource modelBindingSource;
        private DataLookUpEdit cbInspectorate;

        public NotificationEditWinForm():
			base()
		{
			InitializeComponent();
            // The "Все" null text and glyph button are added only when Current.IsMain holds.
            if( cbInspectorate.Properties != null && Current.IsMain)
            {
                // Leaves the null text empty when the host process is devenv, the Visual Studio
                // designer.
                if( System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv" )
                {
                    cbInspectorate.Properties.NullText = "Все";
                }
                cbInspectorate.Properties.Buttons.Add(new EditorButton()
                    {
                        Kind = ButtonPredefines.Glyph,
                        Caption = "Все"
                    });

                // The handler reads viewModel when clicked, so it clears Inspectorate on whatever
                // model CreateEditViewModel last assigned.
                cbInspectorate.ButtonClick += (sender, e) =>
                    { 
                        if( e.Button.Kind == ButtonPredefines.Glyph )
                        {
                            viewModel.Model.Inspectorate = null;
                        }
                    };
            }
		}
		
		protected override  IS.DaldeNia.UI.Common.ViewModels.IAbstractEditViewModel<IS.DaldeNia.Platform.Core.Data.Notification> CreateEditViewModel(IS.DaldeNia.Platform.Core.Data.Enum.ExecuteType executeType, IS.DaldeNia.Platform.Core.Data.Notification item, object[] properties)
		{
            // The binding sources hold only type shapes from InitializeComponent and get real data
            // here.
            viewModel = new NotificationEditViewModel(executeType, item, this);
            this.inspectorateBindingSource.DataSource = viewModel.Inspectorates;
            this.eventTypeBindingSource.DataSource = viewModel.EventType;
            this.editFormButtonsControl1.ViewModel = viewModel;
            this.modelBindingSource.DataSource = viewModel.Model;
            // Read-only mode locks the memo and disables the panel holding both lookups.
            this.edRequest.Properties.ReadOnly = viewModel.IsReadOnly;
            this.panelControl2.Enabled = !viewModel.IsReadOnly;
			return viewModel;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelControl2 sits on the form outside layoutControl1, and the buttons dock at the
        /// bottom. cbInspectorate sets no ValueMember and binds the whole Inspectorate object,
        /// showing Code. cbEventType maps the selected Id into NotificationType_Id.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new LayoutControl();
            this.edRequest = new MemoEdit();
            this.modelBindingSource = new BindingSource(this.components);
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.panelControl2 = new PanelControl();
            this.cbInspectorate = new DataLookUpEdit();
            this.inspectorateBindingSource = new BindingSource(this.components);
            this.cbEventType = new DataLookUpEdit();
            this.eventTypeBindingSource = new BindingSource(this.components);
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.editFormButtonsControl1 = new EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edRequest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEventType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTypeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edRequest);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(308, 170, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(508, 445);
            this.layoutControl1.TabIndex = 19;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // edRequest
            // 
            this.edRequest.DataBindings.Add(new Binding("EditValue", this.modelBindingSource, "Text", true));
            this.edRequest.Location = new Point(12, 87);
            this.edRequest.Name = "edRequest";
            this.edRequest.Size = new Size(484, 318);
            this.edRequest.StyleController = this.layoutControl1;
            this.edRequest.TabIndex = 20;
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Notification);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(508, 445);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.edRequest;
            this.layoutControlItem1.CustomizationFormText = "Введите сообщение:";
            this.layoutControlItem1.Location = new Point(0, 50);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 80);
            this.layoutControlItem1.Size = new Size(488, 425);
            this.layoutControlItem1.Text = "Введите сообщение:";
            this.layoutControlItem1.TextAlignMode = TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextLocation = Locations.Top;
            this.layoutControlItem1.TextSize = new Size(50, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.cbInspectorate);
            this.panelControl2.Controls.Add(this.cbEventType);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Location = new Point(10, 5);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(484, 49);
            this.panelControl2.TabIndex = 34;
            // 
            // cbInspectorate
            // 
            this.cbInspectorate.DataBindings.Add(new Binding("EditValue", this.modelBindingSource, "Inspectorate", true));
            this.cbInspectorate.Location = new Point(72, 16);
            this.cbInspectorate.Name = "cbInspectorate";
            this.cbInspectorate.Properties.AllowNullInput = DefaultBoolean.False;
            this.cbInspectorate.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbInspectorate.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Code", "Code", 5, FormatType.None, "", true, HorzAlignment.Near)});
            this.cbInspectorate.Properties.DataSource = this.inspectorateBindingSource;
            this.cbInspectorate.Properties.DisplayMember = "Code";
            this.cbInspectorate.Properties.NullText = "";
            this.cbInspectorate.Properties.ShowHeader = false;
            this.cbInspectorate.Size = new Size(141, 20);
            this.cbInspectorate.TabIndex = 44;
            // 
            // inspectorateBindingSource
            // 
            this.inspectorateBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspectorate);
            // 
            // cbEventType
            // 
            this.cbEventType.DataBindings.Add(new Binding("EditValue", this.modelBindingSource, "NotificationType_Id", true));
            this.cbEventType.Location = new Point(335, 16);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Properties.AllowNullInput = DefaultBoolean.False;
            this.cbEventType.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbEventType.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Name", "Name", 5, FormatType.None, "", true, HorzAlignment.Near)});
            this.cbEventType.Properties.DataSource = this.eventTypeBindingSource;
            this.cbEventType.Properties.DisplayMember = "Name";
            this.cbEventType.Properties.NullText = "";
            this.cbEventType.Properties.ShowHeader = false;
            this.cbEventType.Properties.ValueMember = "Id";
            this.cbEventType.Size = new Size(141, 20);
            this.cbEventType.TabIndex = 42;
            // 
            // eventTypeBindingSource
            // 
            this.eventTypeBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.NotificationType);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(12, 19);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(54, 13);
            this.labelControl3.TabIndex = 41;
            this.labelControl3.Text = "Инспекция";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(241, 19);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(88, 13);
            this.labelControl2.TabIndex = 43;
            this.labelControl2.Text = "Тип уведомления";
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new Point(0, 409);
            this.editFormButtonsControl1.MaximumSize = new Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new Size(508, 36);
            this.editFormButtonsControl1.TabIndex = 35;
            // 
            // NotificationEditWinForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(508, 445);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.layoutControl1);
            this.Name = "NotificationEditWinForm";
            this.Text = "Уведомление";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edRequest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbInspectorate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEventType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTypeBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
