/*
 * Edit dialog for one GIBDD deprivation of a person: the view model is built when the base form
 * runs, its initializer fills the person, start date and inspectorate, and five editors are bound
 * by property name.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>
    /// Edit form of a deprivation on GIBDD materials for a person: decision, dates and note, saved for the person in
    /// the user's inspectorate.
    /// </summary>
    public class GibddDeprivationEditWinForm : FieldsEditWinForm<GibddDeprivation>
    {
        /// <summary>
        /// The person a new record belongs to; only the constructor taking a person sets it.
        /// </summary>
        private readonly PersonView _person;

        public GibddDeprivationEditWinForm()
        {
        }

        public GibddDeprivationEditWinForm(PersonView person)
        {
            _person = person;
        }

        protected override IAbstractEditViewModel<GibddDeprivation> CreateViewModel(ExecuteType executeType, GibddDeprivation item, object[] properties)
        {
            // The person's name is added to the title after a dash only when a person was given.
            Text = "Лишение по материалам ГИБДД" + (_person == null ? "" : " — " + _person.Name);
            // The lambda fills a record's person, a start date of today and the signed-in user's
            // inspectorate.
            return new FieldsEditViewModel<GibddDeprivation>(executeType, item, this, x =>
            {
                x.Person_Id = _person.Id;
                x.BeginDate = DateTime.Today;
                x.Inspectorate_Id = Current.Inspectorate_Id;
            });
        }

        protected override void AddEditors(IAbstractEditViewModel<GibddDeprivation> viewModel)
        {
            AddText("Номер постановления", "DecisionNumber");
            AddDate("Дата постановления", "DecisionDate");
            AddDate("Дата начала", "BeginDate");
            AddDate("Дата окончания", "EndDate");
            AddText("Примечание", "Note");
        }
    }
}
