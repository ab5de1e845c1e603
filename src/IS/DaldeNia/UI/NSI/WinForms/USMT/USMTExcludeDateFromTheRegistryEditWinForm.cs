using System;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms.USMT
{
    /// <summary>
    /// Edit form of a request to exclude data from a USMT registry. A new request takes the registry type from the
    /// first parameter (an int or a long), the user's inspectorate and inspector, and is marked for sending (status 0).
    /// </summary>
    public class USMTExcludeDateFromTheRegistryEditWinForm : FieldsEditWinForm<USMTExcludeDateFromTheRegistry>
    {
        protected override IAbstractEditViewModel<USMTExcludeDateFromTheRegistry> CreateViewModel(ExecuteType executeType,
            USMTExcludeDateFromTheRegistry item, object[] properties)
        {
            Text = "Исключение данных из реестра";
            return new FieldsEditViewModel<USMTExcludeDateFromTheRegistry>(executeType, item, this, x =>
            {
                x.RegistryType = Convert.ToInt64(properties[0]);
                x.Inspectorate_Id = Current.Inspectorate_Id;
                x.Inspector_Id = Current.Inspector_Id;
                x.CreateDate = DateTime.Now;
                x.Status = 0;
            });
        }

        protected override void AddEditors(IAbstractEditViewModel<USMTExcludeDateFromTheRegistry> viewModel)
        {
            AddText("Номер заявки", "ClaimNumber");
            AddDate("Дата, когда найдено", "ClaimFoundDate");
            AddText("Кто нашёл", "ClaimFoundWhom");
            AddText("Причина исключения", "ClaimStatus");
            AddText("Примечание к заявке", "ClaimComment");
        }
    }
}
