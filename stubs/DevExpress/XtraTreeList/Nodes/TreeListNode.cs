// Stand-in for DevExpress DevExpress.XtraTreeList.Nodes.TreeListNode (commercial, not served): a tree node of one data
// row, captioned by the row's value of the first visible column.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        private readonly TreeList _treeList;

        internal TreeListNode(TreeList treeList, object row)
        {
            _treeList = treeList;
            Row = row;
            var first = treeList.Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex).FirstOrDefault();
            Text = first == null ? Convert.ToString(row, CultureInfo.CurrentCulture) : GetDisplayText(treeList.Columns.IndexOf(first));
        }

        /// <summary>The data row the node shows.</summary>
        public object Row { get; }

        /// <summary>The text of the row's value in the column at this index of the tree's Columns.</summary>
        public string GetDisplayText(int columnIndex)
        {
            var value = DataSourceAdapter.GetValue(Row, _treeList.Columns[columnIndex].FieldName);
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }
    }
}
