/*
 * Person list view that exposes edit forms for physical and juridical persons, a person operation
 * form and an SMEV question data form, and can show a query's card.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.SMEV
{
    public interface IPersonSmevView : IDataView<Core.Data.Domain.NSI.Person.Views.PersonSmevView>
    {
        IExecutableForm<PhysicalPerson> PhysicalPersonEditForm { get; }
        IExecutableForm<JuridicalPerson> JuridicalPersonEditForm { get; }
        IExecutableForm<PersonView> PersonOperationForm { get; }
        IExecutableDataForm<SMEVQuestion> SMEVQuestionDataForm { get; }

        /// <summary>
        /// Показать карточку запроса
        /// </summary>
        void ShowQuery(SMEVQuestion item);
    }
}
