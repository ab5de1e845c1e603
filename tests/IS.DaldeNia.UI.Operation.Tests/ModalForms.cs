using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// Drives a modal form the code under test opens: once a visible form of type T is open, the action runs on it
    /// (from a timer of the form's message loop).
    /// </summary>
    public static class ModalForms
    {
        public static void WhenShown<T>(Action<T> act)
            where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>Sets the editor bound to the field as the user would.</summary>
        public static void Type(Form form, string field, object value)
        {
            form.Controls.OfType<BaseEdit>().Single(x => x.DataBindings[0].BindingMemberInfo.BindingField == field).EditValue = value;
        }

        /// <summary>Sets the editor bound to the field, at any depth of the form, and leaves it (the binding writes the value).</summary>
        public static void TypeAndLeave(Form form, string field, object value)
        {
            BaseEdit editor = AllControls(form).OfType<BaseEdit>()
                .Single(x => x.DataBindings.Count > 0 && x.DataBindings[0].BindingMemberInfo.BindingField == field);
            editor.EditValue = value;
            editor.DataBindings[0].WriteValue();
        }

        /// <summary>The controls inside the control, at any depth.</summary>
        public static IEnumerable<Control> AllControls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }

        public static void ClickOk(Form form)
        {
            form.Controls.OfType<EditFormButtonsControl>().Single().btnOk.PerformClick();
        }
    }
}
