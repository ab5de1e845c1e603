using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// The payment order (properties: person Id, true) or the receipt (person Id, false) of a person: its fields,
    /// printed on OK.
    /// </summary>
    public class PaymentDocumentPrintEditWinForm : FieldsEditWinForm<PaymentDocument>
    {
        protected override IAbstractEditViewModel<PaymentDocument> CreateViewModel(ExecuteType executeType, PaymentDocument item, object[] properties)
        {
            var viewModel = new PaymentDocumentPrintEditViewModel(executeType, this, (long)properties[0], (bool)properties[1]);
            Text = viewModel.Title;
            return viewModel;
        }

        protected override void AddEditors(IAbstractEditViewModel<PaymentDocument> viewModel)
        {
            AddDate("Дата", "Date");
            AddText("Плательщик", "PayerName");
            AddText("ИНН плательщика", "PayerInn");
            AddText("Адрес плательщика", "PayerAddress");
            AddNumber("Сумма", "Sum");
            AddText("Назначение платежа", "Purpose");
            NextColumn();
            AddText("Получатель", "RecipientName");
            AddText("ИНН получателя", "RecipientInn");
            AddText("КПП получателя", "RecipientKpp");
            AddText("Счёт получателя", "RecipientAccount");
            AddText("Банк получателя", "RecipientBank");
            AddText("БИК", "RecipientBik");
            AddText("КБК", "Kbk");
            AddText("ОКТМО", "Oktmo");
        }
    }
}
