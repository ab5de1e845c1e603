using System;
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms.USMT
{
    /// <summary>
    /// Edit form of a special document reported to USMT as written off or stolen. A new one takes the user's inspectorate
    /// and inspector and is marked for sending (status 0).
    /// </summary>
    public class USMTWrittenOrStealingSpecialDocumentEditWinForm : FieldsEditWinForm<USMTWrittenOrStealingSpecialDocument>
    {
        protected override IAbstractEditViewModel<USMTWrittenOrStealingSpecialDocument> CreateViewModel(ExecuteType executeType,
            USMTWrittenOrStealingSpecialDocument item, object[] properties)
        {
            Text = "Списанная или похищенная спецпродукция";
            return new FieldsEditViewModel<USMTWrittenOrStealingSpecialDocument>(executeType, item, this, x =>
            {
                x.Inspectorate_Id = Current.Inspectorate_Id;
                x.Inspector_Id = Current.Inspector_Id;
                x.CreateDate = DateTime.Now;
                x.Status = 0;
            });
        }

        protected override void AddEditors(IAbstractEditViewModel<USMTWrittenOrStealingSpecialDocument> viewModel)
        {
            AddText("Вид спецпродукции", "DocumentType");
            AddText("Серия", "DocumentSeries");
            AddText("Номер", "DocumentNumber");
            AddLookUp("Списан или похищен", "IsStealing",
                new[] { new KeyValuePair<bool, string>(false, "Списан"), new KeyValuePair<bool, string>(true, "Похищен") }, "Value", "Key");
            AddDate("Дата события", "EventDate");
            AddText("Примечание", "ClaimComment");
        }
    }
}
