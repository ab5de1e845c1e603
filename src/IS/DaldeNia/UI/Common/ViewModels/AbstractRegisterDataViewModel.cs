using System;
using System.ComponentModel;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A register: rows of a period (<see cref="StartDate"/> to <see cref="EndDate"/>, by default
    /// today) and an inspectorate (null = all), read by a DAO that is an <see cref="IRegisterDAO{T}"/>, reloaded by <see cref="AbstractDataViewModel{TRow,TItem,TDAO,TView}.FindCommand"/>;
    /// with the card of the row's person and a print of the rows.
    /// </summary>
    public abstract class AbstractRegisterDataViewModel<TRow, TItem, TDAO, TView> : AbstractDataViewModel<TRow, TItem, TDAO, TView>
        where TRow : DomainObject, new()
        where TItem : DomainObject
        where TDAO : class
        where TView : class, IDataView<TItem>
    {
        /// <summary>Set when the base constructor has finished; subclasses skip reloads before it.</summary>
        protected bool _initialized;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private Inspectorate _inspectorate;
        private MyCommand _showPersonCommand;
        private MyCommand _printCommand;

        protected AbstractRegisterDataViewModel(TView view)
            : this(DataFormExecuteType.Edit, view)
        {
        }

        protected AbstractRegisterDataViewModel(DataFormExecuteType executeType, TView view)
            : base(executeType, view)
        {
            StartDate = DateTime.Today;
            EndDate = DateTime.Today.AddDays(1).AddSeconds(-1);
            _initialized = true;
        }

        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                OnPropertyChanged(() => StartDate);
            }
        }

        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                OnPropertyChanged(() => EndDate);
            }
        }

        /// <summary>The inspectorate filter; null for all inspectorates.</summary>
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                _inspectorate = value;
                OnPropertyChanged(() => Inspectorate);
            }
        }

        public MyCommand ShowPersonCommand
        {
            get
            {
                return _showPersonCommand ?? (_showPersonCommand = new MyCommand(ShowPerson, true)
                {
                    Caption = "Операции лица",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/worker_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/worker_16.png")
                });
            }
        }

        public MyCommand PrintCommand
        {
            get
            {
                return _printCommand ?? (_printCommand = new MyCommand(Print, true)
                {
                    Caption = "Печать",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
                });
            }
        }

        /// <summary>The page of the person card the register opens.</summary>
        protected abstract PersonOperationPage OperationType { get; }

        /// <summary>Prints the rows of the register.</summary>
        protected abstract void Print();

        /// <summary>Reloads the rows of the period and inspectorate when the DAO gives them (else all rows).</summary>
        protected override void RefreshCollection(TRow item)
        {
            var client = Client as IRegisterDAO<TRow>;
            if (client == null)
            {
                base.RefreshCollection(item);
                return;
            }
            CollectionHelper.Refresh(DataCollection, client.Get(Inspectorate, StartDate, EndDate), item);
            OnCollectionRefreshed();
        }

        /// <summary>
        /// Whether the current row may be deleted as far as its payment goes: a row with money paid (its Paid) may not,
        /// and the user is told so.
        /// </summary>
        protected bool CheckCanDeletePaymentDocument()
        {
            PropertyDescriptor property = SelectedItem == null ? null : TypeDescriptor.GetProperties(SelectedItem)["Paid"];
            if (property != null && Convert.ToDecimal(property.GetValue(SelectedItem) ?? 0m) > 0)
            {
                _view.ShowMessage("По операции есть оплата: удалите сначала платёжный документ.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return SelectedItem != null;
        }

        /// <summary>Opens the card of the current row's person (its Person_Id) on <see cref="OperationType"/>.</summary>
        protected virtual void ShowPerson()
        {
            if (SelectedItem == null)
            {
                return;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(SelectedItem)["Person_Id"];
            object personId = property == null ? null : property.GetValue(SelectedItem);
            PersonView person = personId == null ? null : GetDAO<PersonViewDAO>().GetById(Convert.ToInt64(personId));
            if (person == null || ShowPersonCallback.CallbackEventHandler == null)
            {
                _view.ShowMessage("Данные о владельце недоступны.", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            ShowPersonCallback.CallbackEventHandler(person, OperationType);
        }
    }
}
