/*
 * Shows the register of USMT information messages filtered by inspectorate and period, and opens
 * the forms of outgoing requests. The constructor builds the toolbar, the filter panel and the
 * grid. The filter editors bind through _viewModelBindingSource, which gets the view model only in
 * CreateDataViewModel; the lookup also receives its inspectorate list there. The view methods
 * named Query…EditForm each map to a QueryType and run the static Query. Row colours come from
 * GvData_RowStyle.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;

namespace IS.DaldeNia.UI.Operation.USMT
{
    /// <summary>
    /// The register of USMT information messages by inspectorate and period: the toolbar's drop-down opens the form of
    /// each kind of outgoing request; rows are green for an answered request, yellow for one without an answer and
    /// light blue for an incoming notice.
    /// </summary>
    public class USMTRegisterInformationWinForm : AbstractDataWinForm<USMTInformationMessageView>, IUSMTInformationMessageView
    {
        private readonly DataBarManager _bmData;
        private readonly DataGridControl _gcData;
        private readonly DataGridView _gvData;
        private readonly DataLookUpEdit _cbInspectorate = new DataLookUpEdit();
        private readonly BindingSource _viewModelBindingSource = new BindingSource();
        private readonly SimpleButton _find = new SimpleButton { Text = "Найти", Location = new Point(620, 12), Size = new Size(80, 23) };

        public USMTRegisterInformationWinForm()
        {
            components = new System.ComponentModel.Container();
            _bmData = new DataBarManager(components);
            Bar bar = new Bar { BarName = "Tools", DockStyle = BarDockStyle.Top, Text = "Tools" };
            BarDockControl barDockControlTop = new BarDockControl { Dock = DockStyle.Top, Size = new Size(900, 25) };
            _bmData.Bars.Add(bar);
            _bmData.DockControls.Add(barDockControlTop);
            _bmData.Form = this;

            PanelControl panel = new PanelControl { Dock = DockStyle.Top, Height = 46 };
            _cbInspectorate.Location = new Point(80, 12);
            _cbInspectorate.Size = new Size(230, 20);
            _cbInspectorate.Properties.DisplayMember = "Name";
            // With Inspectorate null the lookup shows the text "Все"; the extra ellipsis button,
            // also captioned "Все", sets it to null.
            _cbInspectorate.Properties.NullText = "Все";
            _cbInspectorate.Properties.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Ellipsis, Caption = "Все" });
            _cbInspectorate.ButtonClick += (sender, e) =>
            {
                if (e.Button.Kind == ButtonPredefines.Ellipsis)
                {
                    // Clears the filter on the view model rather than in the editor; null stands
                    // for every inspectorate.
                    ViewModel.Inspectorate = null;
                }
            };
            // OnPropertyChanged writes each choice to the view model at once, so Find uses it
            // without the editor first losing focus.
            _cbInspectorate.DataBindings.Add(new Binding("EditValue", _viewModelBindingSource, "Inspectorate", true, DataSourceUpdateMode.OnPropertyChanged));
            panel.Controls.Add(new LabelControl { Text = "Инспекция", Location = new Point(10, 15) });
            panel.Controls.Add(_cbInspectorate);
            panel.Controls.Add(new LabelControl { Text = "Период с", Location = new Point(325, 15) });
            panel.Controls.Add(DateEditor("StartDate", 385));
            panel.Controls.Add(new LabelControl { Text = "по", Location = new Point(500, 15) });
            panel.Controls.Add(DateEditor("EndDate", 520));
            // ViewModel is read at click time, after the form has made it.
            _find.Click += (sender, e) => ViewModel.FindCommand.Execute(null);
            panel.Controls.Add(_find);

            _gvData = new DataGridView { Name = "gvData" };
            _gcData = new DataGridControl { Dock = DockStyle.Fill, MainView = _gvData, Name = "gcData" };
            _gvData.GridControl = _gcData;
            _gvData.OptionsBehavior.Editable = false;
            _gvData.OptionsView.ShowGroupPanel = false;
            // Field names alternate with their captions.
            string[] fields = { "CreatedOn", "Дата", "MessageType", "Тип", "Text", "Содержание", "InspectorateName", "Инспекция" };
            _gvData.AddColumns(fields);
            _gvData.RowStyle += GvData_RowStyle;

            ClientSize = new Size(900, 550);
            Controls.Add(_gcData);
            Controls.Add(panel);
            Controls.Add(barDockControlTop);
            Text = "Реестр информационных сообщений УСМТ";
        }

        /// <summary>The register's view model (made when the form is first shown).</summary>
        public USMTRegisterInformationViewModel ViewModel
        {
            get { return (USMTRegisterInformationViewModel)_viewModel; }
        }

        /// <summary>The message card, opened by Show.</summary>
        public new IExecutableForm<USMTInformationMessage> EditForm
        {
            get { return new USMTInformationMessageWinForm(); }
        }

        /// <summary>
        /// Like EditForm, gives a new message card on each access.
        /// </summary>
        public IExecutableForm<USMTInformationMessage> InformationMessageEditForm
        {
            get { return new USMTInformationMessageWinForm(); }
        }

        public void UpdateGrid()
        {
            // Re-reads the rows already bound without replacing the grid's source.
            _gcData.RefreshDataSource();
        }

        public void QueryPsmEditForm()
        {
            Query(QueryType.Psm);
        }

        public void QueryGRZEditForm(long type)
        {
            // The number is cast straight to QueryType, so the caller must pass a QueryType value;
            // C# does not check that the number is defined in the enum.
            Query((QueryType)type);
        }

        public void QueryJurAndPhyPersonEditForm(long type)
        {
            Query((QueryType)type);
        }

        public void QueryNumberedAggregatesEditForm()
        {
            Query(QueryType.NumberedAggregates);
        }

        public void QueryPersonEditForm()
        {
            Query(QueryType.Person);
        }

        public void QuerySpecialProductsEditForm()
        {
            Query(QueryType.SpecialProducts);
        }

        public void QueryDataForThePeriodEditForm(long type)
        {
            Query((QueryType)type);
        }

        public void QueryStatusClaimEditForm()
        {
            Query(QueryType.StatusClaim);
        }

        protected override IAbstractDataViewModel<USMTInformationMessageView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var viewModel = new USMTRegisterInformationViewModel(this);
            _gcData.ViewModel = viewModel;
            _bmData.ViewModel = viewModel;
            // The lookup gets its list before the binding source gets the view model, so the
            // current Inspectorate can already be matched to a list item when the binding first
            // pushes it.
            _cbInspectorate.Properties.DataSource = viewModel.Inspectorates;
            _viewModelBindingSource.DataSource = viewModel;
            return viewModel;
        }

        /// <summary>Opens the form of a request of the kind; it saves the request message on OK.</summary>
        private static void Query(QueryType type)
        {
            // Each request starts new with only its kind set; USMTQueryEditWinForm picks its
            // editors from the request's Fields, and the using block disposes the form after
            // Execute returns.
            using (var form = new USMTQueryEditWinForm())
            {
                form.Execute(ExecuteType.Create, new USMTQuery { QueryType = type });
            }
        }

        private CurrentDateEdit DateEditor(string member, int x)
        {
            var editor = new CurrentDateEdit { Location = new Point(x, 12), Size = new Size(110, 20) };
            // Same immediate update mode as the inspectorate lookup.
            editor.DataBindings.Add(new Binding("EditValue", _viewModelBindingSource, member, true, DataSourceUpdateMode.OnPropertyChanged));
            return editor;
        }

        private void GvData_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative row handles are not data rows and keep the default look.
            var row = e.RowHandle < 0 ? null : (USMTInformationMessageView)_gvData.GetRow(e.RowHandle);
            if (row != null)
            {
                // The checks run in order: a null QueryType wins over everything, then a null
                // ResultXml, so a notice that has ResultXml is still light blue.
                e.Appearance.BackColor = row.QueryType == null ? Color.LightBlue : row.ResultXml == null ? Color.Yellow : Color.LightGreen;
            }
        }
    }
}
