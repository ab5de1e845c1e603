/*
 * Edit form of a GEPS message template: CreateEditViewModel builds the view model, binds its model
 * to the name and text editors, shows the parameters the template text may use, and makes both
 * editors read-only when the view model says so.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The edit form of a portal (GEPS) message template: its name and text, with the parameters the text may use.
    /// </summary>
    public class GEPSTemplateEditWinForm : AbstractEditWinForm<GEPSTemplate>
    {
        private BindingSource modelBindingSource;
        private TextEdit teName;
        private MemoEdit meTemplateText;
        private LabelControl lcParams;
        private EditFormButtonsControl editFormButtonsControl1;

        public GEPSTemplateEditWinForm()
        {
            InitializeComponent();
        }

        protected override IAbstractEditViewModel<GEPSTemplate> CreateEditViewModel(ExecuteType executeType, GEPSTemplate item, object[] properties)
        {
            var viewModel = new GEPSTemplateEditViewModel(executeType, item, this);
            modelBindingSource.DataSource = viewModel.Model;
            // The parameter list is read from the view model each time a template is opened and
            // shown after the prefix «Параметры: ».
            lcParams.Text = "Параметры: " + viewModel.TemplateParams;
            // Both editors follow the view model's read-only flag, so the same form serves both
            // editing and viewing.
            teName.Properties.ReadOnly = viewModel.IsReadOnly;
            meTemplateText.Properties.ReadOnly = viewModel.IsReadOnly;
            editFormButtonsControl1.ViewModel = viewModel;
            return viewModel;
        }


        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            modelBindingSource = new BindingSource(components) { DataSource = typeof(GEPSTemplate) };
            teName = new TextEdit { Location = new Point(110, 12), Size = new Size(460, 20), Name = "teName" };
            meTemplateText = new MemoEdit { Location = new Point(110, 38), Size = new Size(460, 150), Name = "meTemplateText" };
            lcParams = new LabelControl { Location = new Point(110, 196), MaximumSize = new Size(460, 0) };
            teName.DataBindings.Add(new Binding("EditValue", modelBindingSource, "Name", true));
            meTemplateText.DataBindings.Add(new Binding("EditValue", modelBindingSource, "TemplateText", true));
            editFormButtonsControl1 = new EditFormButtonsControl { Dock = DockStyle.Bottom, Name = "editFormButtonsControl1" };

            ClientSize = new Size(584, 260);
            Controls.Add(new LabelControl { Text = "Наименование", Location = new Point(12, 15) });
            Controls.Add(new LabelControl { Text = "Текст", Location = new Point(12, 41) });
            Controls.Add(teName);
            Controls.Add(meTemplateText);
            Controls.Add(lcParams);
            Controls.Add(editFormButtonsControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GEPSTemplateEditWinForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Шаблон сообщения ГЕПС";
        }
    }
}
