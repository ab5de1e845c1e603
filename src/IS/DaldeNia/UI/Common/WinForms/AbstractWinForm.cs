using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>
    /// Base of the program's forms: a view that shows its view model's messages over itself and
    /// the wait cursor. Its bound controls follow the PropertyChanged of the objects they are bound to.
    /// </summary>
    public class AbstractWinForm : Form, IView
    {
        /// <summary>The components of the form (designer container).</summary>
        protected IContainer components;

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            return ShowMessage(message, Text, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            IWin32Window owner = IsHandleCreated && Visible ? this : (IWin32Window)MdiManager.MainForm;
            return (MessageBoxResult)System.Windows.Forms.MessageBox.Show(owner, message, caption ?? string.Empty,
                (MessageBoxButtons)button, (MessageBoxIcon)image);
        }

        public void SetWaitCursor()
        {
            Cursor = Cursors.WaitCursor;
        }

        public void SetDefaultCursor()
        {
            Cursor = Cursors.Default;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FollowBoundObjects(this, EventArgs.Empty);
        }

        /// <summary>
        /// Listens to the PropertyChanged of the objects the form's controls are bound to (again when a binding source
        /// takes another object), as Mono's Binding does not.
        /// </summary>
        private void FollowBoundObjects(object sender, EventArgs e)
        {
            foreach (Binding binding in Bindings(this))
            {
                var source = binding.DataSource as BindingSource;
                if (source != null)
                {
                    source.DataSourceChanged -= FollowBoundObjects;
                    source.DataSourceChanged += FollowBoundObjects;
                }
                var item = BoundObject(binding) as INotifyPropertyChanged;
                if (item != null)
                {
                    item.PropertyChanged -= ReadChangedBindings;
                    item.PropertyChanged += ReadChangedBindings;
                }
            }
        }

        /// <summary>Shows a changed property in the controls bound to it or to a member of it ("Model.X" on "Model").</summary>
        private void ReadChangedBindings(object sender, PropertyChangedEventArgs e)
        {
            foreach (Binding binding in Bindings(this).ToList())
            {
                string member = binding.BindingMemberInfo.BindingMember;
                if (ReferenceEquals(BoundObject(binding), sender)
                    && (string.IsNullOrEmpty(e.PropertyName) || member == e.PropertyName || member.StartsWith(e.PropertyName + ".")))
                {
                    binding.ReadValue();
                }
            }
        }

        private static object BoundObject(Binding binding)
        {
            var source = binding.DataSource as BindingSource;
            return source != null ? source.Current : binding.DataSource;
        }

        private static IEnumerable<Binding> Bindings(Control control)
        {
            return control.DataBindings.Cast<Binding>().Concat(control.Controls.Cast<Control>().SelectMany(Bindings));
        }
    }
}
