/*
 * Declares a data form for OperationView that adds no members of its own, so all of its behaviour
 * comes from AbstractDataWinForm.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common;
using System.Windows.Controls;
using System.Windows;
using IS.DaldeNia.UI.Common.WPF;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    public class FakeRegisterOperationDataWinForm : AbstractDataWinForm<OperationView>
    {
        /// <summary>
        /// Does nothing beyond the implicit call to the base class's parameterless constructor.
        /// </summary>
        public FakeRegisterOperationDataWinForm()
        {
        }
    }
}
