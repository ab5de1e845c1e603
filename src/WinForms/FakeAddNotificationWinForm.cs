/*
 * Declares an edit form closed over the platform Notification entity that adds nothing to
 * AbstractEditWinForm beyond fixing its generic argument.
 */
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.Interfaces;
using DevExpress.XtraEditors;
using IS.DaldeNia.Platform.DAL.Query;
using IS.DaldeNia.UI.Operation.ViewModels;
using System.Windows.Forms;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Operation.WinForms
{
    /// <summary>
    /// NotificationEditWinForm derives from this class to get its Notification typing.
    /// </summary>
    public class FakeAddNotificationWinForm : AbstractEditWinForm<IS.DaldeNia.Platform.Core.Data.Notification>
    {
        public FakeAddNotificationWinForm()
            : base()
		{
			
		}
    }
}
