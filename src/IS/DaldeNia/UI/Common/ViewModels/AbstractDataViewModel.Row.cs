using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// A list of rows (<typeparamref name="TRow"/>, read through <typeparamref name="TDAO"/>) whose
    /// records (<typeparamref name="TItem"/>) are added, edited and shown in the view's edit form,
    /// with the standard toolbar commands.
    /// The constructor neither builds the toolbar nor loads the list, so subclasses may use their
    /// own fields for both: see <see cref="IAbstractDataViewModel"/>.
    /// </summary>
    public abstract class AbstractDataViewModel<TRow, TItem, TDAO, TView> : AbstractViewModel, IAbstractDataViewModel<TRow>
        where TRow : DomainObject, new()
        where TItem : DomainObject
        where TDAO : class
        where TView : class, IDataView<TItem>
    {
        protected TView _view;
        protected readonly DataFormExecuteType _executeType;
        private readonly object[] _properties;
        private readonly ObservableCollection<BarModel> _bars = new ObservableCollection<BarModel>();
        private bool _toolBarCreated;
        private bool _collectionLoaded;
        private MyCommand _addCommand;
        private MyCommand _editCommand;
        private MyCommand _deleteCommand;
        private MyCommand _showCommand;
        private MyCommand _refreshCommand;
        private MyCommand _findCommand;

        protected AbstractDataViewModel(TView view)
            : this(DataFormExecuteType.Edit, view, null)
        {
        }

        protected AbstractDataViewModel(DataFormExecuteType executeType, TView view)
            : this(executeType, view, null)
        {
        }

        protected AbstractDataViewModel(DataFormExecuteType executeType, TView view, object[] properties)
        {
            _executeType = executeType;
            _view = view;
            _properties = properties ?? new object[0];
            Client = (TDAO)Activator.CreateInstance(typeof(TDAO), _context);
            DataCollection = new RangeListCollectionView(new List<TRow>());
            DataCollection.ListCollectionChanged += () => _collectionLoaded = true;
            DataCollection.CurrentChanged += (sender, e) => OnPropertyChanged("SelectedItem");
        }

        public event EventHandler ToolbarCreated;

        public event EventHandler CollectionRefreshed;

        /// <summary>Raised when a record changed that the view model this list belongs to shows too.</summary>
        public event EventHandler RefreshParent;

        /// <summary>The DAO of the rows, over this view model's unit of work.</summary>
        public TDAO Client { get; private set; }

        public RangeListCollectionView DataCollection { get; private set; }

        public ObservableCollection<BarModel> Bars
        {
            get { return _bars; }
        }

        /// <summary>The current row, or null.</summary>
        public virtual TRow SelectedItem
        {
            get { return DataCollection.CurrentItem as TRow; }
        }

        /// <summary>False when the list is opened only to look at (<see cref="DataFormExecuteType.View"/>).</summary>
        public bool IsEditing
        {
            get { return _executeType != DataFormExecuteType.View; }
        }

        public MyCommand AddCommand
        {
            get
            {
                return _addCommand ?? (_addCommand = new MyCommand(Add, UserHasRights("IN"))
                {
                    Caption = "Добавить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png")
                });
            }
        }

        public MyCommand EditCommand
        {
            get
            {
                return _editCommand ?? (_editCommand = new MyCommand(EditWithCheck, UserHasRights("UP"))
                {
                    Caption = "Изменить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png")
                });
            }
        }

        public MyCommand DeleteCommand
        {
            get
            {
                return _deleteCommand ?? (_deleteCommand = new MyCommand(DeleteWithCheck, UserHasRights("DL"))
                {
                    Caption = DeleteCaption,
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png")
                });
            }
        }

        public MyCommand ShowCommand
        {
            get { return _showCommand ?? (_showCommand = CreateShowCommand(ShowWithCheck, true)); }
        }

        public MyCommand RefreshCommand
        {
            get
            {
                return _refreshCommand ?? (_refreshCommand = new MyCommand(() => RefreshCollection(SelectedItem), true)
                {
                    Caption = "Обновить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/refresh_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/refresh_16.png")
                });
            }
        }

        /// <summary>Reloads the list with the filters the view has set.</summary>
        public MyCommand FindCommand
        {
            get
            {
                return _findCommand ?? (_findCommand = new MyCommand(RefreshCollection, true)
                {
                    Caption = "Найти",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/find_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/find_16.png")
                });
            }
        }

        /// <summary>Caption of the delete command.</summary>
        protected virtual string DeleteCaption
        {
            get { return "Удалить"; }
        }

        /// <summary>What the edit form gets after the record: by default the list's own parameters.</summary>
        protected virtual object[] EditFormProperties
        {
            get { return _properties; }
        }

        /// <summary>Builds the toolbar into <see cref="Bars"/>: by default add, edit, delete, show and refresh.</summary>
        protected virtual void CreateToolBar()
        {
            Bars.Clear();
            var bar = new BarModel();
            Bars.Add(bar);
            bar.Commands.Add(AddCommand);
            bar.Commands.Add(EditCommand);
            bar.Commands.Add(DeleteCommand);
            bar.Commands.Add(ShowCommand);
            bar.Commands.Add(RefreshCommand);
            ChangeToolbarVisibility();
            OnToolbarCreated();
        }

        /// <summary>Takes the commands that change records off the toolbar when the list is only looked at.</summary>
        protected void ChangeToolbarVisibility()
        {
            if (IsEditing)
            {
                return;
            }
            foreach (BarModel bar in Bars)
            {
                bar.Commands.Remove(AddCommand);
                bar.Commands.Remove(EditCommand);
                bar.Commands.Remove(DeleteCommand);
            }
        }

        protected void OnToolbarCreated()
        {
            ToolbarCreated?.Invoke(this, EventArgs.Empty);
        }

        protected void OnCollectionRefreshed()
        {
            CollectionRefreshed?.Invoke(this, EventArgs.Empty);
        }

        protected void OnRefreshParent()
        {
            RefreshParent?.Invoke(this, EventArgs.Empty);
        }

        protected virtual MyCommand CreateShowCommand(Action action, bool withCaption)
        {
            return new MyCommand(action, true)
            {
                Caption = withCaption ? "Показать" : null,
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_view_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_view_16.png")
            };
        }

        /// <summary>Whether the user holds the right on the records of this list.</summary>
        protected bool UserHasRights(string right)
        {
            return UserHasRights<TItem>(right);
        }

        /// <summary>The name of the row property the expression reads.</summary>
        protected string GetPropertyName<TProperty>(Expression<Func<TRow, TProperty>> property)
        {
            return GetMemberName(property.Body);
        }

        /// <summary>Reloads the list and keeps the current row.</summary>
        protected void RefreshCollection()
        {
            RefreshCollection(null);
        }

        /// <summary>Reloads the list (all records of the DAO by default) and makes the row current.</summary>
        protected virtual void RefreshCollection(TRow item)
        {
            CollectionHelper.Refresh(DataCollection, GenericClient.GetAll(), item);
            OnCollectionRefreshed();
        }

        /// <summary>Reloads the list and makes the row with the record's Id current.</summary>
        protected virtual void RefreshCollectionById(DomainObject item)
        {
            if (item == null)
            {
                return;
            }
            RefreshCollection((object)item as TRow);
            TRow row = DataCollection.OfType<TRow>().FirstOrDefault(x => x.Id == item.Id);
            if (row != null)
            {
                DataCollection.MoveCurrentTo(row);
            }
            OnRefreshParent();
        }

        /// <summary>Opens the edit form on a new record.</summary>
        protected virtual void Add()
        {
            _view.EditForm.Execute(ExecuteType.Add, null, RefreshCollectionById, EditFormProperties);
        }

        /// <summary>Opens the edit form on the current record.</summary>
        protected virtual void Edit()
        {
            _view.EditForm.Execute(ExecuteType.Edit, SelectedRecord(), RefreshCollectionById, EditFormProperties);
        }

        /// <summary>Opens the edit form on the current record, read-only.</summary>
        protected virtual void Show()
        {
            _view.EditForm.Execute(ExecuteType.View, SelectedRecord(), null, EditFormProperties);
        }

        /// <summary>Deletes the current record and reloads the list.</summary>
        protected virtual void Delete()
        {
            GenericClient.DeleteAndCommit(SelectedItem);
            RefreshCollection();
        }

        /// <summary>Asks the user, then deletes the current record.</summary>
        protected virtual void AskAndDelete()
        {
            if (_view.ShowMessage("Удалить выбранную запись?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                Delete();
            }
        }

        /// <summary>Edits the current record if there is one and it may be edited.</summary>
        protected virtual void EditWithCheck()
        {
            if (SelectedItem != null && CheckCanEdit(SelectedItem))
            {
                Edit();
            }
        }

        /// <summary>Shows the current record if there is one and it may be shown.</summary>
        protected void ShowWithCheck()
        {
            if (SelectedItem != null && CheckCanShow(SelectedItem))
            {
                Show();
            }
        }

        /// <summary>Edits the current record when the toolbar offers edit and the user may edit, else shows it.</summary>
        public virtual void DataGridDoubleClick()
        {
            if (IsEditing && EditCommand.IsEnabled && _bars.Any(x => x.Commands.Contains(EditCommand)))
            {
                EditWithCheck();
            }
            else
            {
                ShowWithCheck();
            }
        }

        /// <summary>Records of another inspectorate may not be edited or deleted; tells the user so.</summary>
        protected virtual bool CheckCanEdit(DomainObject item)
        {
            if (IsOfOtherInspectorate(item))
            {
                _view.ShowMessage("Редактирование и удаление записей других инспекций запрещено.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        protected virtual bool CheckCanShow(DomainObject item)
        {
            return true;
        }

        /// <summary>
        /// Whether an action on the person must stop because the person is under guard control; the user is then
        /// told so, with the notes of the guard control records.
        /// </summary>
        protected virtual bool CheckGuardControlByPerson(long person_Id)
        {
            using (var unitOfWork = new UnitOfWork(false))
            {
                var person = new PersonViewDAO(unitOfWork).GetById(person_Id);
                var guardControlDAO = new GuardControlDAO(unitOfWork);
                if (person == null || !guardControlDAO.CheckPerson(person))
                {
                    return false;
                }
                var notes = guardControlDAO.GetNote(person).Where(x => !string.IsNullOrEmpty(x)).ToList();
                _view.ShowMessage("Лицо «" + person.Name + "» находится на сторожевом контроле. Действие запрещено."
                    + (notes.Count == 0 ? "" : Environment.NewLine + "Примечание: " + string.Join(Environment.NewLine, notes)),
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return true;
            }
        }

        ObservableCollection<BarModel> IAbstractDataViewModel.Bars
        {
            get
            {
                if (!_toolBarCreated)
                {
                    _toolBarCreated = true;
                    CreateToolBar();
                }
                return _bars;
            }
        }

        RangeListCollectionView IAbstractDataViewModel.DataCollection
        {
            get
            {
                if (!_collectionLoaded)
                {
                    _collectionLoaded = true;
                    RefreshCollection();
                }
                return DataCollection;
            }
        }

        private GenericDAO<TRow> GenericClient
        {
            get
            {
                return Client as GenericDAO<TRow>
                    ?? throw new NotSupportedException(typeof(TDAO).Name + " не является GenericDAO<" + typeof(TRow).Name + ">.");
            }
        }

        private void DeleteWithCheck()
        {
            if (SelectedItem != null && CheckCanEdit(SelectedItem))
            {
                AskAndDelete();
            }
        }

        private TItem SelectedRecord()
        {
            TItem item = (object)SelectedItem as TItem;
            if (item == null && SelectedItem != null)
            {
                throw new NotImplementedException("Открытие записи из строки " + typeof(TRow).Name + " не реализовано.");
            }
            return item;
        }
    }
}
