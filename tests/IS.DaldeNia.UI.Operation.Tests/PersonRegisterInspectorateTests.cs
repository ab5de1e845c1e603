using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Operation.WinControls;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The person register's inspectorate box shows what its view model chooses, through the real form.
    /// </summary>
    public class PersonRegisterInspectorateTests : IDisposable
    {
        private readonly PersonDataWinForm _register;

        public PersonRegisterInspectorateTests()
        {
            Current.SignIn(1);
            _register = new PersonDataWinForm(
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        public void Dispose()
        {
            _register.Dispose();
        }

        private static IEnumerable<Control> AllControls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }

        [Fact]
        public void AllInspectoratesClearsTheInspectorateBox()
        {
            _register.Show();
            Application.DoEvents();
            BaseEdit box = AllControls(_register).OfType<BaseEdit>()
                .Single(x => x.DataBindings.Count > 0 && x.DataBindings[0].BindingMemberInfo.BindingField == "SelectedInspectorate");
            Assert.NotNull(box.EditValue);

            box.Controls.OfType<Button>().Single(x => x.Text == "Все").PerformClick();

            Assert.Null(box.EditValue);
        }
    }
}
