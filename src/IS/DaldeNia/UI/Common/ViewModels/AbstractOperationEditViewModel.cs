using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Edits an operation of a person: the person's number and the payment the operation is
    /// saved with (payment document, charge, the sums of the fees). An operation (Operation) has its
    /// fees (PaidAction): they are listed in <see cref="PaidActionCollection"/> and summed by payment group.
    /// </summary>
    public abstract class AbstractOperationEditViewModel<TItem, TDAO, TView> : AbstractEditViewModel<TItem, TDAO, TView>,
        IAbstractOperationEditViewModel
        where TItem : DomainObject, new()
        where TDAO : class
        where TView : class, IEditView
    {
        /// <summary>The payment document the fees are paid from; null for none.</summary>
        protected long? _paymentDocument_Id;

        /// <summary>The GIS GMP charge the operation is saved with, and the one it had before.</summary>
        protected long? charge_Id;
        protected long? oldCharge_Id;

        /// <summary>The person's residue is read (cleared to have it read again).</summary>
        protected bool isLoadResidueMoneyOnPersonSB;

        private bool _allowPrint;
        private decimal _sumMoneyOperationSB;
        private decimal _sumMoneyOperationGT;
        private string _paidActions1;
        private string _paidActions2;
        private string _paidActions3;
        private ListCollectionView _paidActionCollection = new ListCollectionView(new List<PaidAction>());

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
        /// <summary>The fees of the operation.</summary>
        public CollectionView PaidActionCollection
        {
            get { return _paidActionCollection; }
        }

        /// <summary>The list of the fees with their prices.</summary>
        public string PaidActions1
        {
            get { return _paidActions1; }
            set
            {
                _paidActions1 = value;
                OnPropertyChanged(() => PaidActions1);
            }
        }

        /// <summary>The state duty tariff caption.</summary>
        public string PaidActions2
        {
            get { return _paidActions2; }
            set
            {
                _paidActions2 = value;
                OnPropertyChanged(() => PaidActions2);
            }
        }

        /// <summary>The Gostekhnadzor fee tariff caption.</summary>
        public string PaidActions3
        {
            get { return _paidActions3; }
            set
            {
                _paidActions3 = value;
                OnPropertyChanged(() => PaidActions3);
            }
        }

        /// <summary>
        /// The money the person has left over on the state duty and the Gostekhnadzor fee. Payment documents belong
        /// to the payment module, which is not in this build, so nothing is left over.
        /// </summary>
        public decimal ResidueMoneyOnPersonSB { get; private set; }
        public decimal ResidueMoneyOnPersonGT { get; private set; }

        /// <summary>Adds a fee to the operation; <paramref name="refresh"/> lists it at once.</summary>
        protected void AddPaidAction(PaidAction paidAction, bool refresh)
        {
            paidAction.Operation = Model as IS.DaldeNia.Platform.Core.Data.Operation;
            if (refresh)
            {
                RefreshPaidActionCollection();
            }
        }

        /// <summary>Adds a fee, with its kind, to an operation (a form opened from this one adds them); without refresh the caller
        /// lists the fees when all are added.</summary>
        public void AddPaidAction(IS.DaldeNia.Platform.Core.Data.Operation operation, PaidAction paidAction, bool refresh = false)
        {
            paidAction.InternalPaidActionType = GetDAO<PaidActionTypeDAO>().GetById(paidAction.PaidActionType_Id.Value);
            paidAction.Operation = operation;
            if (refresh)
            {
                RefreshPaidActionCollection();
            }
        }

        /// <summary>Lists the fees of the operation again and sums them.</summary>
        protected void RefreshPaidActionCollection()
        {
            var operation = Model as IS.DaldeNia.Platform.Core.Data.Operation;
            _paidActionCollection = new ListCollectionView(operation == null ? new List<PaidAction>() : operation.PaidAction.ToList());
            OnPropertyChanged(() => PaidActionCollection);
            PaidActionCollection_ListCollectionChanged();
        }

        /// <summary>Sums the listed fees by payment group and describes them.</summary>
        protected void PaidActionCollection_ListCollectionChanged()
        {
            var paidActions = _paidActionCollection.Cast<PaidAction>().ToList();
            var types = GetDAO<PaidActionTypeDAO>().GetAll().ToDictionary(x => x.Id);
            System.Func<PaidAction, long> group = x => x.PaidActionType_Id != null && types.ContainsKey(x.PaidActionType_Id.Value)
                ? types[x.PaidActionType_Id.Value].PaymentGroup_Id : 0;
            SumMoneyOperationSB = paidActions.Where(x => group(x) == 2).Sum(x => x.Price ?? 0);
            SumMoneyOperationGT = paidActions.Where(x => group(x) == 3).Sum(x => x.Price ?? 0);
            PaidActions1 = string.Join("; ", paidActions.Select(x => (x.PaidActionType_Id != null && types.ContainsKey(x.PaidActionType_Id.Value)
                ? types[x.PaidActionType_Id.Value].ShortName : "?") + " - " + (x.Price ?? 0).ToString("0.00")));
        }

        /// <summary>
        /// Checks the operation against what the USMT exchange tells of the person. Operations of this build keep no
        /// USMT data, so nothing stops one.
        /// </summary>
        protected virtual bool IsValidateUSMT()
        {
            return true;
        }

        /// <summary>Reads what the person has left over (see <see cref="ResidueMoneyOnPersonSB"/>).</summary>
        protected void RefreshResidueMoney()
        {
            ResidueMoneyOnPersonSB = 0;
            ResidueMoneyOnPersonGT = 0;
        }
    }
}
