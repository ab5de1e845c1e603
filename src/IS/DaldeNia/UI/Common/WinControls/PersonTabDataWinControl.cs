using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A read-only list of rows of type T on a tab of the person card: a grid of the columns given by field name and
    /// caption, showing the rows of the view model the card hands it.
    /// </summary>
    public class PersonTabDataWinControl<T> : AbstractDataWinControl<T>
    {
        private readonly string _caption;
        private readonly DataGridControl _gcData = new DataGridControl();

        /// <summary>A list captioned <paramref name="caption"/> with columns given as pairs: field name, caption.</summary>
        protected PersonTabDataWinControl(string caption, params string[] columns)
        {
            _caption = caption;
            var gvData = new DataGridView();
            gvData.AddColumns(columns);
            gvData.OptionsBehavior.Editable = false;
            gvData.OptionsView.ShowGroupPanel = false;
            _gcData.MainView = gvData;
            _gcData.ViewCollection.Add(gvData);
            gvData.GridControl = _gcData;
            _gcData.Dock = DockStyle.Fill;
            _gcData.RemoveDefaultDoubleClickEventHandler();
            Controls.Add(_gcData);
        }

        protected override string Text
        {
            get { return _caption; }
        }

        /// <summary>The view model whose rows the grid shows.</summary>
        public IAbstractDataViewModel ViewModel
        {
            get { return _gcData.ViewModel; }
            set { _gcData.ViewModel = value; }
        }
    }
}
