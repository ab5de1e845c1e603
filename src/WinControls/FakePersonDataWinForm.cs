/*
 * Declares a form for PersonView records that adds nothing to what AbstractDataWinForm<PersonView>
 * provides.
 */
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.DataHandlers;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Operation.WinControls
{
    public class FakePersonDataWinForm : AbstractDataWinForm<PersonView>
    {
        /// <summary>
        /// Does nothing itself; the base class's parameterless constructor runs first.
        /// </summary>
        public FakePersonDataWinForm()
        {
        }
    }
}
