/*
 * List form of GEPS message templates. CreateDataViewModel creates one view model and gives it to
 * both the grid and the bar manager, which owns the top toolbar; the base form gets a new template
 * edit form for each edit.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// The templates of portal (GEPS) messages, with the toolbar of its view model (edit, show, refresh).
    /// </summary>
    public class GEPSTemplateDataWinForm : AbstractDataWinForm<GEPSTemplate>
    {
        private DataBarManager bmData;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;

        public GEPSTemplateDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>The edit form of a template (a new one each time).</summary>
        public override IExecutableForm<GEPSTemplate> EditForm
        {
            get { return new GEPSTemplateEditWinForm(); }
        }

        protected override IAbstractDataViewModel<GEPSTemplate> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var viewModel = new GEPSTemplateDataViewModel(this);
            gcData.ViewModel = viewModel;
            // Grid and toolbar share this one view model, so the toolbar works on the rows the
            // grid shows.
            bmData.ViewModel = viewModel;
            return viewModel;
        }

        /// <summary>
        /// The grid is added before the toolbar's dock control, so WinForms docks the top control
        /// first and the fill-docked grid takes the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bmData = new DataBarManager(components);
            bar1 = new Bar { BarName = "Tools", Text = "Tools", DockStyle = BarDockStyle.Top };
            barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
            bmData.Bars.AddRange(new[] { bar1 });
            bmData.DockControls.Add(barDockControlTop);
            bmData.Form = this;

            gcData = new DataGridControl { Dock = DockStyle.Fill, Name = "gcData" };
            gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView { GridControl = gcData, Name = "gvData" };
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsView.ShowGroupPanel = false;
            gvData.Columns.AddRange(new[]
            {
                new GridColumn { Caption = "№", FieldName = "Id", Name = "colId", Visible = true, VisibleIndex = 0, Width = 40 },
                new GridColumn { Caption = "Наименование", FieldName = "Name", Name = "colName", Visible = true, VisibleIndex = 1, Width = 220 },
                new GridColumn { Caption = "Текст", FieldName = "TemplateText", Name = "colTemplateText", Visible = true, VisibleIndex = 2, Width = 540 }
            });
            gcData.MainView = gvData;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvData });

            ClientSize = new Size(900, 400);
            Controls.Add(gcData);
            Controls.Add(barDockControlTop);
            Name = "GEPSTemplateDataWinForm";
            Text = "Шаблоны сообщений ГЕПС";
        }
    }
}
