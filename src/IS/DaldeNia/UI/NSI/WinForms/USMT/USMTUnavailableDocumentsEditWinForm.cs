using System;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms.USMT
{
    /// <summary>
    /// Edit form of a document reported to USMT as unavailable. A new one takes the user's inspectorate and inspector and
    /// is marked for sending (status 0).
    /// </summary>
    public class USMTUnavailableDocumentsEditWinForm : FieldsEditWinForm<USMTUnavailableDocuments>
    {
        protected override IAbstractEditViewModel<USMTUnavailableDocuments> CreateViewModel(ExecuteType executeType,
            USMTUnavailableDocuments item, object[] properties)
        {
            Text = "Приостановленный документ";
            return new FieldsEditViewModel<USMTUnavailableDocuments>(executeType, item, this, x =>
            {
                x.Inspectorate_Id = Current.Inspectorate_Id;
                x.Inspector_Id = Current.Inspector_Id;
                x.CreateDate = DateTime.Now;
                x.Status = 0;
            });
        }

        protected override void AddEditors(IAbstractEditViewModel<USMTUnavailableDocuments> viewModel)
        {
            AddText("Вид документа", "DocumentType");
            AddText("Серия", "DocumentSeries");
            AddText("Номер", "DocumentNumber");
            AddDate("Дата выдачи", "DocumentDate");
            AddText("Причина", "Reason");
            AddText("Примечание", "ClaimComment");
        }
    }
}
