using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// An outgoing request to the USMT register (<see cref="USMTQuery"/>): OK checks its fields and saves the request
    /// message of the signed-in inspectorate for the exchange to send.
    /// </summary>
    public class USMTQueryEditViewModel : AbstractEditViewModel<USMTQuery, USMTInformationMessageDAO, IEditView>
    {
        public USMTQueryEditViewModel(USMTQuery query, IEditView view)
            : base(ExecuteType.Execute, query, view)
        {
        }

        /// <summary>The request is not stored: the form edits the object it was given.</summary>
        protected override void ReloadAndFill(USMTQuery item)
        {
            Model = item;
        }

        protected override bool Save(bool exit)
        {
            if (!IsValidate())
            {
                return false;
            }
            Client.Save(Model.ToMessage(Current.Inspectorate_Id));
            if (exit)
            {
                RaiseExecutionFinishedEvent(Model);
            }
            return true;
        }
    }
}
