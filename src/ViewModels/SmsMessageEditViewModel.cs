/*
 * Edit view model for an SMS message; all of its behaviour comes from AbstractEditViewModel,
 * working with SmsMessageViewDAO and a plain edit view.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class SmsMessageEditViewModel : AbstractEditViewModel<SmsMessageView, SmsMessageViewDAO, IEditView>
    {
        public SmsMessageEditViewModel(ExecuteType executeType, SmsMessageView item, IEditView view) : base(executeType, item, view)
        {
        }
    }
}
