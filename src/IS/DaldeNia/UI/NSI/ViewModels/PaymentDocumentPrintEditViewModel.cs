using System;
using System.Globalization;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.NSI.ViewModels
{
    /// <summary>
    /// A payment order or a receipt for a person: the document is filled with the person as payer and the user's
    /// inspectorate as recipient, the user completes it, and OK prints it from its template (it is not stored).
    /// </summary>
    public class PaymentDocumentPrintEditViewModel : AbstractEditViewModel<PaymentDocument, GenericDAO<PaymentDocument>, IEditView>
    {
        /// <summary>Rows of the templates' value column (B), in the order of the document's fields.</summary>
        private const int FirstRow = 3;

        private readonly bool _isPaymentOrder;

        public PaymentDocumentPrintEditViewModel(ExecuteType executeType, IEditView view, long personId, bool isPaymentOrder)
            : base(executeType, null, view)
        {
            _isPaymentOrder = isPaymentOrder;
            PersonView person = new PersonViewDAO(_context).GetById(personId);
            Model.Date = DateTime.Today;
            Model.PayerName = person.Name;
            Model.PayerInn = person.Inn;
            Model.PayerAddress = person.Address;
            Model.RecipientName = Current.Inspectorate.LongPrintName;
            Model.RecipientInn = Current.Inspectorate.INN;
            Model.RecipientKpp = Current.Inspectorate.KPP;
        }

        /// <summary>Caption of the form: which document is printed.</summary>
        public string Title
        {
            get { return _isPaymentOrder ? "Платежное поручение" : "Квитанция"; }
        }

        protected override bool IsValidate()
        {
            if (!Model.Sum.HasValue || Model.Sum.Value <= 0)
            {
                _view.ShowMessage("Не указана сумма платежа.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>Prints the document instead of storing it.</summary>
        protected override bool Save(bool exit)
        {
            if (!IsValidate())
            {
                return false;
            }
            object app = null;
            object book = ExcelHelper.GetXlc(_isPaymentOrder ? @"Платежные документы\Платежное поручение.xltx" : @"Платежные документы\Квитанция.xltx", ref app);
            if (book == null)
            {
                ExcelHelper.ReleaseExcel(app, null);
                _view.ShowMessage("Не найден шаблон документа.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            object sheet = ExcelHelper.GetSheet(book, 1);
            string[] values =
            {
                Model.Date.HasValue ? Model.Date.Value.ToString("dd.MM.yyyy") : null, Model.PayerName, Model.PayerInn, Model.PayerAddress,
                Model.RecipientName, Model.RecipientInn, Model.RecipientKpp, Model.RecipientAccount, Model.RecipientBank, Model.RecipientBik,
                Model.Kbk, Model.Oktmo, Model.Purpose, Model.Sum.Value.ToString("N2", CultureInfo.GetCultureInfo("ru-RU"))
            };
            for (int i = 0; i < values.Length; i++)
            {
                ExcelHelper.SetCell(sheet, FirstRow + i, 2, values[i]);
            }
            ExcelHelper.ReleaseExcel(app, book);
            if (exit)
            {
                RaiseExecutionFinishedEvent(Model);
            }
            return true;
        }
    }
}
