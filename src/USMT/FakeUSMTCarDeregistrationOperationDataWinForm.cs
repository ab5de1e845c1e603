/*
 * Declares a form class, typed to USMTCarDeregistrationOperationView, that adds no members beyond
 * its AbstractDataWinForm base.
 */
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Operation.USMT
{
    public class FakeUSMTCarDeregistrationOperationDataWinForm : AbstractDataWinForm<USMTCarDeregistrationOperationView>
    {
        /// <summary>
        /// The empty body leaves all setup to the base constructor.
        /// </summary>
        public FakeUSMTCarDeregistrationOperationDataWinForm()
        {
        }
    }
}
