/*
 * Builds the FSSP ban edit form for the person given at construction: CreateViewModel titles the
 * window with that person's name and hands FieldsEditViewModel an initializer that fills the
 * record's person, start date and inspectorate, and AddEditors then lays out the four fields.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Edit form of a ban on a person's use of machines by the FSSP: decision, dates and note, saved for the person in
    /// the user's inspectorate.
    /// </summary>
    public class UTMLimitationByFSSPEditWinForm : FieldsEditWinForm<UTMLimitationByFSSP>
    {
        private readonly PersonView _person;

        /// <summary>
        /// The person must not be null, since CreateViewModel reads its Name and Id.
        /// </summary>
        public UTMLimitationByFSSPEditWinForm(PersonView person)
        {
            _person = person;
        }

        protected override IAbstractEditViewModel<UTMLimitationByFSSP> CreateViewModel(ExecuteType executeType, UTMLimitationByFSSP item, object[] properties)
        {
            Text = "Запрет пользования УТМ — " + _person.Name;
            return new FieldsEditViewModel<UTMLimitationByFSSP>(executeType, item, this, x =>
            {
                x.Person_Id = _person.Id;
                // Only the start date gets a default; the end date is left unset.
                x.BeginDate = DateTime.Today;
                x.Inspectorate_Id = Current.Inspectorate_Id;
            });
        }

        protected override void AddEditors(IAbstractEditViewModel<UTMLimitationByFSSP> viewModel)
        {
            // Each editor's second argument names the record property it shows.
            AddText("Постановление ФССП", "DocumentNumber");
            AddDate("Дата начала", "BeginDate");
            AddDate("Дата окончания", "EndDate");
            AddText("Примечание", "Note");
        }
    }
}
