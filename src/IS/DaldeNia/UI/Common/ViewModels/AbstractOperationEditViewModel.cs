using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Edits an operation of a person: the person's number and the payment the operation is
    /// saved with (payment document, charge, the sums of the fees).
    /// </summary>
    public abstract class AbstractOperationEditViewModel<TItem, TDAO, TView> : AbstractEditViewModel<TItem, TDAO, TView>
        where TItem : DomainObject, new()
        where TDAO : class
        where TView : class, IEditView
    {
        /// <summary>The payment document the fees are paid from; null for none.</summary>
        protected long? _paymentDocument_Id;

        /// <summary>The GIS GMP charge the operation is saved with, and the one it had before.</summary>
        protected long? charge_Id;
        protected long? oldCharge_Id;

        private bool _allowPrint;
        private decimal _sumMoneyOperationSB;
        private decimal _sumMoneyOperationGT;

        protected AbstractOperationEditViewModel(ExecuteType executeType, TItem item, TView view)
            : base(executeType, item, view)
        {
        }

        /// <summary>The number of the person the operation is of.</summary>
        public long PersonNumber { get; set; }

        public bool AllowPrint
        {
            get { return _allowPrint; }
            set
            {
                _allowPrint = value;
                OnPropertyChanged(() => AllowPrint);
            }
        }

        /// <summary>The sum of the operation's state duty fees.</summary>
        public decimal SumMoneyOperationSB
        {
            get { return _sumMoneyOperationSB; }
            set
            {
                _sumMoneyOperationSB = value;
                OnPropertyChanged(() => SumMoneyOperationSB);
            }
        }

        /// <summary>The sum of the operation's Gostekhnadzor fees.</summary>
        public decimal SumMoneyOperationGT
        {
            get { return _sumMoneyOperationGT; }
            set
            {
                _sumMoneyOperationGT = value;
                OnPropertyChanged(() => SumMoneyOperationGT);
            }
        }
    }
}
