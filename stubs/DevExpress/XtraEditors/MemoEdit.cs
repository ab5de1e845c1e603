// Stand-in for DevExpress DevExpress.XtraEditors.MemoEdit (commercial, not served): a multi-line text editor.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }

        /// <summary>
        /// Mono's multi-line text box takes its docked height only from a layout after its window exists.
        /// </summary>
        protected override Control CreateEditor()
        {
            var editor = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
            editor.HandleCreated += (sender, e) => BeginInvoke(new MethodInvoker(PerformLayout));
            return editor;
        }
    }
}
