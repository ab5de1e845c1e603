using System;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.NSI.ViewModels
{
    /// <summary>
    /// Edits a record of T in a fields form: a new record is filled in by <c>fill</c>, checked by its Error and
    /// saved; without <c>store</c> the checked record is only handed back to the caller, not saved.
    /// </summary>
    public class FieldsEditViewModel<T> : AbstractEditViewModel<T, GenericDAO<T>, IEditView>
        where T : DomainObject, new()
    {
        private readonly bool _store;

        public FieldsEditViewModel(ExecuteType executeType, T item, IEditView view, Action<T> fill, bool store = true)
            : base(executeType, item, view)
        {
            _store = store;
            if (executeType == ExecuteType.Create && fill != null)
            {
                fill(Model);
            }
        }

        protected override bool Save(bool exit)
        {
            if (_store)
            {
                return base.Save(exit);
            }
            if (exit)
            {
                RaiseExecutionFinishedEvent(Model);
            }
            return true;
        }
    }
}
