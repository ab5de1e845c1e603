using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Edits one record (<see cref="Model"/>) through <typeparamref name="TDAO"/>. A new record
    /// (Create, AddEPGU, Copy) is made by the DAO; any other execute type loads the given record
    /// again (<see cref="ReloadAndFill"/>); View opens it read-only. OK checks, saves and then
    /// <see cref="RaiseExecutionFinishedEvent"/> hands the record to the caller and closes the view.
    /// </summary>
    public abstract class AbstractEditViewModel<TItem, TDAO, TView> : ValidationViewModel, IAbstractEditViewModel<TItem>
        where TItem : DomainObject, new()
        where TDAO : class
        where TView : class, IEditView
    {
        protected readonly ExecuteType _executeType;
        protected TView _view;

        /// <summary>The view model that opened this one, if any.</summary>
        protected readonly ValidationViewModel _parentViewModel;
        private TItem _model;

        protected AbstractEditViewModel(ExecuteType executeType, TItem item, TView view)
            : this(executeType, item, view, null)
        {
        }

        protected AbstractEditViewModel(ExecuteType executeType, TItem item, TView view, ValidationViewModel parentViewModel)
        {
            _executeType = executeType;
            _view = view;
            _parentViewModel = parentViewModel;
            Client = (TDAO)Activator.CreateInstance(typeof(TDAO), _context);
            Bars = new ObservableCollection<BarModel>();
            if (executeType == ExecuteType.Create || executeType == ExecuteType.AddEPGU || executeType == ExecuteType.Copy)
            {
                Model = GenericClient.Create();
            }
            else
            {
                ReloadAndFill(item);
            }
        }

        public event AfterExecuteAction<TItem> ExecutionFinished;

        /// <summary>The DAO of the record, over this view model's unit of work.</summary>
        public TDAO Client { get; private set; }

        public ObservableCollection<BarModel> Bars { get; private set; }

        public TItem Model
        {
            get { return _model; }
            set
            {
                _model = value;
                OnPropertyChanged(() => Model);
            }
        }

        public bool IsReadOnly
        {
            get { return _executeType == ExecuteType.View; }
        }

        public ICommand SaveAndExitCommand
        {
            get { return new RelayCommand(SaveAndExit); }
        }

        public virtual ICommand CancelCommand
        {
            get { return new RelayCommand(Cancel); }
        }

        /// <summary>Loads the record again by its Id.</summary>
        protected virtual void ReloadAndFill(TItem item)
        {
            Model = GenericClient.GetById(item.Id);
        }

        /// <summary>Checks the record (its IDataErrorInfo.Error) and tells the user what is wrong.</summary>
        protected virtual bool IsValidate()
        {
            string error = Model == null ? null : Model.Error;
            if (!string.IsNullOrEmpty(error))
            {
                _view.ShowMessage(error, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks and saves the record; a failure is shown to the user and gives false. With
        /// <paramref name="exit"/> a saved record finishes the view model.
        /// </summary>
        protected virtual bool Save(bool exit)
        {
            if (IsReadOnly)
            {
                if (exit)
                {
                    _view.Close();
                }
                return true;
            }
            if (!CheckCanEdit(Model) || !IsValidate())
            {
                return false;
            }
            try
            {
                GenericClient.Save(Model);
            }
            catch (Exception ex)
            {
                _view.ShowMessage("Невозможно сохранить запись: " + FullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            if (exit)
            {
                RaiseExecutionFinishedEvent(Model);
            }
            return true;
        }

        protected virtual void SaveAndExit()
        {
            Save(true);
        }

        /// <summary>Closes the view without saving.</summary>
        protected virtual void Cancel()
        {
            _view.Close();
        }

        /// <summary>Hands the record to the caller's after-action, then closes the view.</summary>
        protected void RaiseExecutionFinishedEvent(TItem item)
        {
            ExecutionFinished?.Invoke(item);
            _view.Close();
        }

        /// <summary>Records of another inspectorate may not be changed; tells the user so.</summary>
        protected virtual bool CheckCanEdit(DomainObject item)
        {
            if (IsOfOtherInspectorate(item))
            {
                _view.ShowMessage("Редактирование и удаление записей других инспекций запрещено.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        private GenericDAO<TItem> GenericClient
        {
            get
            {
                return Client as GenericDAO<TItem>
                    ?? throw new NotSupportedException(typeof(TDAO).Name + " не является GenericDAO<" + typeof(TItem).Name + ">.");
            }
        }

        private static string FullMessage(Exception ex)
        {
            string message = ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                message += Environment.NewLine + inner.Message;
            }
            return message;
        }
    }
}
