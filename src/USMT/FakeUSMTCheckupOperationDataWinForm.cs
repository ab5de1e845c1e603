/*
 * Provides a form typed to USMTCheckupOperationView that takes all its behavior from
 * AbstractDataWinForm, adding none.
 */
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.USMT
{
    public class FakeUSMTCheckupOperationDataWinForm : AbstractDataWinForm<USMTCheckupOperationView>
    {

        public FakeUSMTCheckupOperationDataWinForm()
        {
        }

    }
}
