/*
 * Lets a person card view model run in a test with no window. All data-view getters but three
 * return null, so code reaching those tabs gets null. OperationDataView always hands back the one
 * OperationDataWinControl made with the fake, and the two person edit form getters build a new
 * EditForm on every read. Each EditForm writes into its owner, so every form of one fake shares
 * EditTypes and OnEdit, however many times a getter is read. Both ShowMessage overloads end in the
 * four-argument one, which stores the text and answers OK. The window and cursor methods do
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.AdministrativeViolation.Views;
using IS.DaldeNia.UI.Attraction.Views;
using IS.DaldeNia.UI.Certificate.Views;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Equipment.Views;
using IS.DaldeNia.UI.GISGMP.WinControls;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Revision.Views;
using IS.DaldeNia.UI.Stealing.Views;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// A person card view without a window: the journal is the real control (the card's view model makes the journal
    /// over it), the other tabs are absent, messages are recorded, and the person edit forms run <see cref="OnEdit"/>
    /// in place of the user's changes.
    /// </summary>
    public class FakePersonOperationView : IPersonOperationEditView
    {
        /// <summary>
        /// Each message text passed to either ShowMessage overload, in the order shown; the caption
        /// is not kept.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Run by EditForm.Execute with the edited person's Id. A test sets it before the card
        /// opens an edit form, so the person can be changed as a user would. The default does
        /// nothing.
        /// </summary>
        public Action<long> OnEdit = id => { };
        /// <summary>
        /// The ExecuteType of every EditForm.Execute call. It is appended before OnEdit runs, so
        /// the mode is recorded even when OnEdit throws.
        /// </summary>
        public readonly List<ExecuteType> EditTypes = new List<ExecuteType>();
        /// <summary>
        /// Created with the fake and kept for its life, so every read of OperationDataView gives
        /// the same control.
        /// </summary>
        private readonly OperationDataWinControl _operationData = new OperationDataWinControl();

        public IExecutableForm<CarView> ShowCarInfo { get { return null; } }
        public ICertificateOperation TempCertificateIssueDataView { get { return null; } }
        public ICertificateOperation CertificateIssueDataView { get { return null; } }
        public IGibddDeprivationDataView GibddDeprivationDataView { get { return null; } }
        public ICarDataControlView CarRegistrationOperationDataView { get { return null; } }
        public IAttractionDataView AttractionRegistrationOperationDataView { get { return null; } }
        public IOperationDataView<Core.Data.Taxi> TaxiOperationDataView { get { return null; } }
        public ITempRegistrationOperationDataView TempRegistrationDataView { get { return null; } }
        public IAdministrativeViolationDataView AdministrativeViolationDataView { get { return null; } }
        public IAdministrativePrescriptionDataView AdministrativePrescriptionDataView { get { return null; } }
        public IPresentmentDataView PresentmentDataView { get { return null; } }
        public IAdministrativeAdmonishmentDataView AdministrativeAdmonishmentDataView { get { return null; } }
        public IOperationDataWithTradingIssueView OperationDataView { get { return _operationData; } }
        public IOperationDataView<TimeResolutionIssueOperation> TimeResolutionIssueOperationDataView { get { return null; } }
        public IOperationDataView<Core.Data.EducationDocument> EducationDocumentDataView { get { return null; } }
        public IOperationDataView<PersonPaymentView> PaymentDocumentDataView { get { return null; } }
        public IOperationDataView<TransitIssuance> TransitIssuanceDataView { get { return null; } }
        /// <summary>
        /// A new form is built on each read, but it stores only into this fake, so every form read
        /// from here shares EditTypes and OnEdit.
        /// </summary>
        public IExecutableForm<PhysicalPerson> PhysicalPersonEditForm { get { return new EditForm<PhysicalPerson>(this); } }
        public IExecutableForm<JuridicalPerson> JuridicalPersonEditForm { get { return new EditForm<JuridicalPerson>(this); } }
        public GISGMPPaymentDataWinControl GISGMPPaymentDataView { get { return null; } }
        public IOperationDataView<TempRegistrationOperation> CheckupOtherInspectorateDataViewModel { get { return null; } }
        public IEquipmentDataView EquipmentDataViewModel { get { return null; } }
        public IRevisionScheduledDataView RevisionScheduledDataViewModel { get { return null; } }
        public IRevisionUnscheduledDataView RevisionUnscheduledDataViewModel { get { return null; } }
        public IExecutableDataForm<GISGMPPayment> GISGMPPaymentOnPerson { get { return null; } }
        public IExecutableDataForm<USMTInformationMessageView> USMTRegisterInformation { get { return null; } }
        public IPersonRestrictionDataView PersonRestrictionView { get { return null; } }

        public void ShowPersonGISGMPIdentifier(long id)
        {
        }

        public void TitleForm()
        {
        }

        public void VisibleLoadForm(bool visible)
        {
        }

        public void SetLoadTexttWithNewLine(string text)
        {
        }

        public void Close()
        {
        }

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            // A null caption is passed on, so both overloads record and answer alike.
            return ShowMessage(message, null, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // OK is returned whatever buttons are asked for, so code that waits for Yes or No sees
            // neither.
            return MessageBoxResult.OK;
        }

        public void SetWaitCursor()
        {
        }

        public void SetDefaultCursor()
        {
        }

        /// <summary>A person edit form that records its mode and runs the view's <see cref="OnEdit"/> on the person's Id.</summary>
        private class EditForm<T> : IExecutableForm<T> where T : DomainObject
        {
            private readonly FakePersonOperationView _owner;

            public EditForm(FakePersonOperationView owner)
            {
                _owner = owner;
            }

            public void Execute(ExecuteType executeType, T item = default(T), AfterExecuteAction<T> after = null, params object[] properties)
            {
                // The mode is kept first. OnEdit then gets item.Id, so this Execute needs a
                // non-null item; its default argument is not usable here.
                _owner.EditTypes.Add(executeType);
                _owner.OnEdit(item.Id);
            }

            /// <summary>
            /// The argument-free overload does nothing and records no mode.
            /// </summary>
            public void Execute()
            {
            }
        }
    }
}
