// Stand-in for DevExpress DevExpress.XtraTreeList.TreeList (commercial, not served): a tree view of the rows of
// DataSource, each row under the row whose KeyFieldName value equals its ParentFieldName value, captioned by its first
// visible column. Focusing a node raises FocusedNodeChanged and moves the source's current row (BindingSource,
// ICollectionView); the tree follows changes of the source.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView, ISupportInitialize
    {
        private readonly DataSourceAdapter _data;
        private object _dataSource;
        private string _keyFieldName;
        private string _parentFieldName;
        private TreeListNode _focusedNode;
        private int _initCount;
        private bool _rebuilding;

        public TreeList()
        {
            _data = new DataSourceAdapter(RefreshDataSource, RefreshDataSource, SelectCurrent);
            Columns = new ItemCollection<TreeListColumn>(column => column.TreeList = this, RefreshDataSource);
            HideSelection = false;
        }

        public ItemCollection<TreeListColumn> Columns { get; }

        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();

        public virtual object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                _data.Source = value;
                RefreshDataSource();
            }
        }

        public string KeyFieldName
        {
            get { return _keyFieldName; }
            set
            {
                _keyFieldName = value;
                RefreshDataSource();
            }
        }

        public string ParentFieldName
        {
            get { return _parentFieldName; }
            set
            {
                _parentFieldName = value;
                RefreshDataSource();
            }
        }

        /// <summary>
        /// FocusedNode has no setter in this stub, unlike DevExpress, where setting it focuses that
        /// node; here the focus moves only when a tree node is selected, by the user or by
        /// SelectCurrent after a rebuild.
        /// </summary>
        public TreeListNode FocusedNode
        {
            get { return _focusedNode; }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0)
            {
                RefreshDataSource();
            }
        }

        /// <summary>Rebuilds the nodes from the data source.</summary>
        public virtual void RefreshDataSource()
        {
            if (_initCount > 0)
            {
                return;
            }
            _rebuilding = true;
            BeginUpdate();
            try
            {
                Nodes.Clear();
                var nodes = _data.GetRows().Select(row => new TreeListNode(this, row)).ToList();
                var byKey = new Dictionary<object, TreeListNode>();
                foreach (var node in nodes)
                {
                    var key = KeyOf(DataSourceAdapter.GetValue(node.Row, _keyFieldName));
                    if (key != null && !byKey.ContainsKey(key))
                    {
                        byKey.Add(key, node);
                    }
                }
                foreach (var node in nodes)
                {
                    var parentKey = KeyOf(DataSourceAdapter.GetValue(node.Row, _parentFieldName));
                    TreeListNode parent = null;
                    if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != node)
                    {
                        parent.Nodes.Add(node);
                    }
                    else
                    {
                        Nodes.Add(node);
                    }
                }
            }
            finally
            {
                EndUpdate();
                _rebuilding = false;
            }
            SelectCurrent();
            if (SelectedNode == null && Nodes.Count > 0)
            {
                SelectedNode = Nodes[0];
            }
        }

        protected virtual void OnFocusedNodeChanged(FocusedNodeChangedEventArgs e)
        {
            FocusedNodeChanged?.Invoke(this, e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (_rebuilding)
            {
                return;
            }
            var old = _focusedNode;
            _focusedNode = e.Node as TreeListNode;
            if (old != _focusedNode)
            {
                _data.SetCurrent(_focusedNode?.Row);
                OnFocusedNodeChanged(new FocusedNodeChangedEventArgs(old, _focusedNode));
            }
        }

        private void SelectCurrent()
        {
            var current = _data.Current;
            var node = current == null ? null : All(Nodes).FirstOrDefault(candidate => Equals(candidate.Row, current));
            if (node != null && SelectedNode != node)
            {
                SelectedNode = node;
            }
        }

        /// <summary>Numbers of any type (and enums) match by value.</summary>
        private static object KeyOf(object value)
        {
            return value != null && DataSourceAdapter.IsNumber(value) ? (object)System.Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture) : value;
        }

        private static IEnumerable<TreeListNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (var child in All(node.Nodes))
                {
                    yield return child;
                }
            }
        }
    }
}
