using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// A grid of a list view model's rows: its <see cref="DataCollection"/> is the data source, so the
    /// focused row and the collection's current row follow each other and a reload of the collection
    /// redraws the grid. A double click on a row is the view model's DataGridDoubleClick. A right click
    /// opens <see cref="contextMenu"/> with the items of <see cref="ContextMenuStrip"/> (first of them the
    /// export of the shown rows).
    /// </summary>
    public class DataGridControl : GridControl
    {
        /// <summary>The menu shown on a right click; it takes the items of <see cref="ContextMenuStrip"/>.</summary>
        public ContextMenuStrip contextMenu = new ContextMenuStrip();

        private IAbstractDataViewModel _viewModel;
        private ListCollectionView _dataCollection;

        public DataGridControl()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("Выгрузка в Excel", Properties.Resources.excel_16, (sender, e) => ExportRows());
            // An item added to contextMenu leaves ContextMenuStrip, as WinForms moves an item between strips (Mono keeps
            // it in both); the item is added anew once gone, since taking it out of the old strip clears its owner.
            contextMenu.ItemAdded += (sender, e) =>
            {
                if (ContextMenuStrip.Items.Contains(e.Item))
                {
                    ContextMenuStrip.Items.Remove(e.Item);
                    contextMenu.Items.Remove(e.Item);
                    contextMenu.Items.Add(e.Item);
                }
            };
            DoubleClick += DataGridControl_DoubleClick;
            Load += DataGridControl_Load;
        }

        /// <summary>The items of the grid's menu, moved into <see cref="contextMenu"/> when it opens.</summary>
        public new ContextMenuStrip ContextMenuStrip { get; private set; }

        public IAbstractDataViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                DataCollection = value == null ? null : value.DataCollection;
            }
        }

        public ListCollectionView DataCollection
        {
            get { return _dataCollection; }
            set
            {
                _dataCollection = value;
                DataSource = value;
            }
        }

        /// <summary>Leaves double clicks to the form's own handler.</summary>
        public void RemoveDefaultDoubleClickEventHandler()
        {
            DoubleClick -= DataGridControl_DoubleClick;
        }

        public void DataGridControl_Load(object sender, EventArgs e)
        {
            var view = MainView as GridView;
            if (view != null)
            {
                view.ShowGridMenu -= DataGridControl_PopupMenuShowing;
                view.ShowGridMenu += DataGridControl_PopupMenuShowing;
            }
        }

        /// <summary>Opens the grid's menu; a click on a row focuses that row first.</summary>
        public void DataGridControl_PopupMenuShowing(object sender, GridMenuEventArgs e)
        {
            while (ContextMenuStrip.Items.Count > 0)
            {
                ToolStripItem item = ContextMenuStrip.Items[0];
                ContextMenuStrip.Items.RemoveAt(0);
                contextMenu.Items.Add(item);
            }
            var view = (GridView)sender;
            var hit = view.CalcHitInfo(e.Point);
            if (hit.InRow)
            {
                view.FocusedRowHandle = hit.RowHandle;
            }
            contextMenu.Show(this, e.Point);
        }

        private void DataGridControl_DoubleClick(object sender, EventArgs e)
        {
            var view = MainView as GridView;
            if (_viewModel != null && view != null && view.CalcHitInfo(PointToClient(MousePosition)).InRow)
            {
                _viewModel.DataGridDoubleClick();
            }
        }

        /// <summary>Saves the shown rows and columns as a CSV file (semicolons, UTF-8) that Excel opens.</summary>
        private void ExportRows()
        {
            var view = MainView as GridView;
            if (view == null)
            {
                return;
            }
            var columns = view.Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex).ToList();
            using (var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", FileName = "Выгрузка.csv" })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                var lines = new List<string> { Line(columns.Select(x => x.Caption ?? x.FieldName)) };
                for (int i = 0; i < view.RowCount; i++)
                {
                    lines.Add(Line(columns.Select(x => Convert.ToString(view.GetRowCellValue(i, x)))));
                }
                File.WriteAllLines(dialog.FileName, lines, Encoding.UTF8);
            }
        }

        private static string Line(IEnumerable<string> cells)
        {
            return string.Join(";", cells.Select(x => "\"" + (x ?? string.Empty).Replace("\"", "\"\"") + "\""));
        }
    }
}
