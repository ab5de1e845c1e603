/*
 * The constructor sets defaults for a new person and loads the lookup lists. ReloadAndFill either
 * loads the stored person or builds its next version, and IsValidate checks names, INN and OGRN.
 * Save then numbers the person and deactivates the replaced version before the base saves.
 * _previousVersion carries the replaced version from ReloadAndFill to Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.NSI.ViewModels
{
    /// <summary>
    /// Edits a physical or a juridical person (T). New: a person of the user's inspectorate, numbered on save.
    /// PartialEdit: the person; ReadOnly: the person shown. NewVersion: a copy of the person as its next version in
    /// the user's inspectorate, saved together with the deactivation of the version it is made from.
    /// Who may open a person for editing is decided by the person register, so the inspectorate is not checked again.
    /// </summary>
    public class PersonEditViewModel<T> : AbstractEditViewModel<T, GenericDAO<T>, IEditView>
        where T : Person, new()
    {
        /// <summary>
        /// Null except in NewVersion, where ReloadAndFill keeps the loaded version here so Save can
        /// clear its IsActive.
        /// </summary>
        private T _previousVersion;

        public PersonEditViewModel(ExecuteType executeType, T item, IEditView view)
            : base(executeType, item, view)
        {
            // A new person starts as version 1 with no number; Save assigns the number.
            if (executeType == ExecuteType.Create)
            {
                Model.IsActive = true;
                Model.Version = 1;
                Model.Inspectorate_Id = Current.Inspectorate_Id;
                Model.CreatedInspectorate_Id = Current.Inspectorate_Id;
                Model.Region_Id = Current.Region.Id;
            }
            // Loaded in every mode, read-only included.
            ActivityTypes = GetDAO<ActivityTypeDAO>().GetAll();
            Regions = GetDAO<RegionDAO>().GetAll();
            IdentityDocumentTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll();
        }

        public bool IsNewVersion
        {
            get { return _executeType == ExecuteType.NewVersion; }
        }

        public List<ActivityType> ActivityTypes { get; private set; }

        public List<Region> Regions { get; private set; }

        public List<IdentityDocumentType> IdentityDocumentTypes { get; private set; }

        protected override void ReloadAndFill(T item)
        {
            // The record is always reread by id rather than taken from the passed item; a missing
            // id throws instead of opening an empty form.
            T person = Client.GetById(item.Id);
            if (person == null)
            {
                throw new InvalidOperationException(string.Format("Лицо с кодом {0} не найдено.", item.Id));
            }
            if (!IsNewVersion)
            {
                Model = person;
                return;
            }
            _previousVersion = person;
            var copy = new T();
            // Copies each public readable and writable property except Id, so the copy keeps the
            // Number but not the key; reference values are shared, not cloned.
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanRead && p.CanWrite && p.Name != "Id"))
            {
                property.SetValue(copy, property.GetValue(person));
            }
            if (person.Number.HasValue)
            {
                // One above the highest stored version for this number: with versions 1 and 2
                // stored the copy gets 3, and a null result gives 0 + 1 = 1. Without a number the
                // copied version stays.
                copy.Version = (_context.ExecuteQuery<int?>("select max(Version) from dbo.PersonSet where Number = {0}", person.Number.Value)
                    .Single() ?? 0) + 1;
            }
            // The new version is active and belongs to the user's inspectorate, whatever the
            // source's inspectorate was.
            copy.IsActive = true;
            copy.Inspectorate_Id = Current.Inspectorate_Id;
            copy.CreatedInspectorate_Id = Current.Inspectorate_Id;
            Model = copy;
        }

        /// <summary>
        /// Checks run in order and only the first failure is shown: surname for a physical person,
        /// full name for a juridical one, then INN and OGRNIP or OGRN only when filled.
        /// </summary>
        protected override bool IsValidate()
        {
            var physical = Model as PhysicalPerson;
            var juridical = Model as JuridicalPerson;
            string error = null;
            if (physical != null && string.IsNullOrWhiteSpace(physical.Surname))
            {
                error = "Не указана фамилия.";
            }
            else if (juridical != null && string.IsNullOrWhiteSpace(juridical.Fullname))
            {
                error = "Не указано наименование.";
            }
            else if (!string.IsNullOrEmpty(Model.Inn) && !Person.CheckInn(Model.Inn))
            {
                error = "ИНН указан неверно.";
            }
            else if (!string.IsNullOrEmpty(physical != null ? physical.Ogrnip : juridical.Ogrn)
                     && !Person.CheckOgrn(physical != null ? physical.Ogrnip : juridical.Ogrn))
            {
                error = physical != null ? "ОГРНИП указан неверно." : "ОГРН указан неверно.";
            }
            if (error != null)
            {
                _view.ShowMessage(error, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>Numbers a person that has no number yet and deactivates the version a new one replaces.</summary>
        protected override bool Save(bool exit)
        {
            // A read-only form changes nothing before the base save.
            if (!IsReadOnly)
            {
                if (!Model.Number.HasValue)
                {
                    // Only a person without a number gets one; a new version keeps the copied
                    // number.
                    Model.Number = GetDAO<PersonDAO>().GetPersonNumber();
                }
                if (_previousVersion != null)
                {
                    _previousVersion.IsActive = false;
                }
            }
            return base.Save(exit);
        }

        protected override bool CheckCanEdit(DomainObject item)
        {
            return true;
        }
    }
}
