using System.Collections.Generic;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>
    /// Представление списка физических лиц
    /// </summary>
    public interface IPersonDataView : IDataView<PersonView>
    {
        IExecutableForm<PhysicalPerson> PhysicalPersonEditForm { get; }

        IExecutableForm<PersonView> PersonOperationForm { get; }

        IExecutableForm<JuridicalPerson> JuridicalPersonEditForm { get; }

        /// <summary>
        /// Two print forms over the same payment document, in different print layouts.
        /// </summary>
        IExecutableForm<PaymentDocument> PrintPaymentPP { get; }

        IExecutableForm<PaymentDocument> PrintPaymentKV { get; }

        /// <summary>
        /// A method, not a property, so a person can be passed; with null no person is preset.
        /// </summary>
        IExecutableForm<GuardControl> SetGuardControl(PersonView personView = null);

        // форма загрузки физики из Excel
        IExecutableDataForm LoadFromExcelPhysicalPerson { get; }

        IExecutableDataForm<GuardControl> LoadFormGeneralNotesForGControl { get; }

        /// <summary>
        /// Форма создания запроса в СМЭВ
        /// </summary>
        IExecutableDataForm<SMEVQuestion> SMEVQuestionDataForm { get; }

        /// <summary>
        /// Обновить грид
        /// </summary>
        void UpdateDataTable();

        /// <summary>
        /// Список отображаемых строк в гриде
        /// </summary>
        List<PersonView> VisibleRows { get; }
    }
}
