// Stand-in for DevExpress DevExpress.XtraTreeList.Columns.TreeListColumn (commercial, not served): a column of a tree
// list; the first visible one captions the nodes.
namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; }

        public TreeList TreeList { get; internal set; }
    }
}
