/*
 * A reusable tab page of a register list: a filter panel, a toolbar strip and a read-only grid.
 * The caller names the view model properties for the inspectorate and the two dates, so one view
 * model can drive several tabs with different property names. The caller also wires RefreshButton
 * and attaches its view model to BarManager and Grid, because the tab itself only lays out and
 * binds the filter. Row colours come from a hidden Status column read in the RowStyle handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using IS.DaldeNia.UI.Common.WinControls;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Operation.WinForms.USMT
{
    /// <summary>
    /// A tab of a USMT register list: the inspectorate and period filter bound to the view model's properties (the "Все"
    /// button clears the inspectorate), the "Обновить" button, a toolbar and a grid whose rows are coloured by their
    /// sending status (Status: 0 yellow, 1 light blue, 2 light green, 3 red, none lavender).
    /// </summary>
    public class USMTRegisterTabPage : XtraTabPage
    {
        /// <summary>
        /// Public so the owning form can attach a view model or fill the toolbar.
        /// </summary>
        public readonly DataBarManager BarManager;
        public readonly DataGridControl Grid;
        /// <summary>
        /// The tab adds the button but no click handler; the owner attaches the refresh action.
        /// </summary>
        public readonly SimpleButton RefreshButton = new SimpleButton { Text = "Обновить", Location = new Point(590, 6), Size = new Size(90, 22) };
        private readonly DataGridView _gridView = new DataGridView();
        /// <summary>
        /// Indexed by the row's status value, so the array's order matters.
        /// </summary>
        private static readonly Color[] StatusColors = { Color.Yellow, Color.LightBlue, Color.LightGreen, Color.Red };
        /// <summary>
        /// A hidden column, added after the visible ones, which lets RowStyle read Status even when
        /// it is not among the given fields.
        /// </summary>
        private readonly GridColumn _status = new GridColumn { FieldName = "Status", Visible = false };

        /// <param name="fields">Pairs of the grid's field name and caption.</param>
        public USMTRegisterTabPage(IContainer components, string caption, BindingSource viewModel, BindingSource inspectorates,
            string inspectorate, string startDate, string endDate, params string[] fields)
        {
            Text = caption;
            var inspectorateEdit = new DataLookUpEdit { Location = new Point(75, 7), Size = new Size(220, 20) };
            inspectorateEdit.Properties.DataSource = inspectorates;
            inspectorateEdit.Properties.DisplayMember = "Name";
            inspectorateEdit.Properties.NullText = "Все";
            // The extra Close-kind button, captioned "Все", clears the choice in the handler
            // below.
            inspectorateEdit.Properties.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Close, Caption = "Все" });
            inspectorateEdit.ButtonClick += (sender, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Close)
                {
                    // A null value shows the NullText "Все", and the OnPropertyChanged binding
                    // passes null on to the view model.
                    inspectorateEdit.EditValue = null;
                }
            };
            inspectorateEdit.DataBindings.Add(new Binding("EditValue", viewModel, inspectorate, true, DataSourceUpdateMode.OnPropertyChanged));
            var from = new CurrentDateEdit { Location = new Point(325, 7), Size = new Size(110, 20) };
            // The dates use the default binding update mode, so they reach the view model on
            // validation. The inspectorate uses OnPropertyChanged and reaches it at once.
            from.DataBindings.Add(new Binding("EditValue", viewModel, startDate, true));
            var to = new CurrentDateEdit { Location = new Point(465, 7), Size = new Size(110, 20) };
            to.DataBindings.Add(new Binding("EditValue", viewModel, endDate, true));
            var filter = new PanelControl { Dock = DockStyle.Top, Height = 36 };
            filter.Controls.Add(new LabelControl { Text = "Инспекция", Location = new Point(8, 10), Size = new Size(65, 16) });
            filter.Controls.Add(inspectorateEdit);
            filter.Controls.Add(new LabelControl { Text = "c", Location = new Point(308, 10), Size = new Size(15, 16) });
            filter.Controls.Add(from);
            filter.Controls.Add(new LabelControl { Text = "до", Location = new Point(443, 10), Size = new Size(20, 16) });
            filter.Controls.Add(to);
            filter.Controls.Add(RefreshButton);

            // A standalone dock control keeps this tab's toolbar inside the tab instead of at the
            // top of the form.
            var dock = new StandaloneBarDockControl { Dock = DockStyle.Top };
            BarManager = new DataBarManager(components);
            BarManager.DockControls.Add(dock);
            BarManager.Bars.Add(new Bar { BarName = "Tools", DockStyle = BarDockStyle.Standalone, StandaloneBarDockControl = dock });

            Grid = new DataGridControl { Dock = DockStyle.Fill, MainView = _gridView };
            _gridView.GridControl = Grid;
            _gridView.OptionsBehavior.Editable = false;
            _gridView.OptionsView.ShowGroupPanel = false;
            _gridView.AddColumns(fields);
            _gridView.Columns.Add(_status);
            _gridView.RowStyle += (sender, e) =>
            {
                var status = (int?)_gridView.GetRowCellValue(e.RowHandle, _status);
                // Statuses 0 to 3 pick a colour and null picks lavender; a status of 4 or more
                // keeps the grid's default background.
                if (status == null || status < StatusColors.Length)
                {
                    e.Appearance.BackColor = status == null ? Color.Lavender : StatusColors[status.Value];
                }
            };
            // Docked controls added later are laid out first, so the filter ends up on top, the
            // toolbar under it, and the grid fills the rest.
            Controls.Add(Grid);
            Controls.Add(dock);
            Controls.Add(filter);
        }
    }
}
