/*
 * Groups private handlers of the operation data view model, each of which takes one operation
 * object and calls RefreshCollection. Most handlers ignore their argument and pass null. A few
 * build a new OperationView that carries only the Id of the given item and pass that instead. The
 * handlers share no state beyond the view model itself and do not call each other, so the order in
 * which they run does not matter to them. Most take the platform Operation type, while some take
 * MedicalCertificateOperation, AttractionIssueReferenceOperation or
 * TradingOrganizationIssueWaybill.
 */
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel : AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        /// <summary>
        /// The item argument is never read here, so the same refresh happens whichever operation is
        /// passed, including null.
        /// </summary>
        private void AddAccreditationOfTestingLab(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            // Passing null means no identifier from item reaches RefreshCollection; the handlers
            // down to AddAttractionIssueReference repeat this exact body.
            RefreshCollection(null);
        }

        private void AddApproveOBI(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddAssessmentBodyExpertiseSkz(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddChangeAccountPUM(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddChangeCharteamStation(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddChangeRegistrationCertificate(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddChangeShutDownTaxiStation(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddConfirmationRights(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddDenyAccreditationOfTestingLab(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddDenyApprove(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddDenyRespirators(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddDenyTestAndMeasuringInstruments(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddDenyTestingMeansForEmergency(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddExportRights(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddExtendAccreditationOfTestingLab(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddExtendConfirmationRights(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddExtendTestingMeansForEmergency(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddUnsubscriptionTestingLab(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// AddNotificationAboutArea3Pages and AddNotificationAboutArea have identical bodies, and
        /// neither uses its argument.
        /// </summary>
        private void AddNotificationAboutArea3Pages(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddNotificationAboutArea(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSendingCopyDenyApprove(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSendingCopyDenyTestingMeansForEmergency(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSendingCopyPermissionsOBI(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSendingCopyPermissionsPlacingAttractionInformationMessageSMS(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSendingCopyPermissionToConductAttractionInformationMessageSMS(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSendingCopyTestingMeansForEmergency(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSendingCopyPermissionToCarryOutWork(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Takes MedicalCertificateOperation instead of the platform Operation type, yet like its
        /// neighbours it ignores the item and passes null.
        /// </summary>
        private void AddAccreditationLifeCert(MedicalCertificateOperation item)
        {
            RefreshCollection(null);
        }

        private void AddSuspendConfirmationRights(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddResumptionConfirmationRights(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddVerifyAccreditationInMinistry(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddRegularExpertiseSkz(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddExtraordinaryExpertiseSkz(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddStopExpertiseSkz(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// From here to AddEquipmentRegistration the handlers keep the same null-passing body, so a
        /// null item is harmless for each of them.
        /// </summary>
        private void AddPropertyListing(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddSpecialDocument(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddPaymentOperation(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddStealingReport(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddAdministrativeViolation(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddTaxiPermission(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void AddEquipmentRegistration(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Takes AttractionIssueReferenceOperation, but the argument is not inspected and the
        /// refresh is unconditional.
        /// </summary>
        private void AddAttractionIssueReference(AttractionIssueReferenceOperation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Refreshes only when an item is given; a null item makes the whole call a no-op, so no
        /// refresh happens at all.
        /// </summary>
        private void EditAccreditationLifeCert(MedicalCertificateOperation item)
        {
            if (item != null)
            {
                // Wraps just the item's Id in a fresh OperationView with no other properties set.
                // For example, an item with Id 42 yields an OperationView whose Id is 42 and whose
                // other members keep their defaults.
                RefreshCollection(new OperationView { Id = item.Id });
            }
        }

        /// <summary>
        /// Takes TradingOrganizationIssueWaybill; the waybill is not inspected and the refresh
        /// always runs with null.
        /// </summary>
        private void AddTradingOrganization(TradingOrganizationIssueWaybill item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Passes null like the add handlers, not the item's Id as EditAccreditationLifeCert does,
        /// so which reference was edited is not passed on.
        /// </summary>
        private void EditAttractionIssueReference(AttractionIssueReferenceOperation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Reads item.Id with no null check, so it needs a non-null item; a null argument raises
        /// NullReferenceException before RefreshCollection is reached.
        /// </summary>
        private void AddTransferOfTheConformityCertificate(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            // Uses the same Id-only OperationView construction as EditAccreditationLifeCert, but
            // without that handler's guard.
            RefreshCollection(new OperationView { Id = item.Id });
        }

        /// <summary>
        /// Body matches EditAccreditationLifeCert: a null item skips the refresh, otherwise only
        /// the item's Id is passed on.
        /// </summary>
        private void CopyAccreditationLifeCert(MedicalCertificateOperation item)
        {
            if (item != null)
            {
                RefreshCollection(new OperationView { Id = item.Id });
            }
        }

        /// <summary>
        /// Passes null, so it behaves identically to AddTradingOrganization whatever waybill is
        /// given.
        /// </summary>
        private void EditTradingOrganization(TradingOrganizationIssueWaybill item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Passes null just as AddAttractionIssueReference and EditAttractionIssueReference do, so
        /// the copied item's Id is not used.
        /// </summary>
        private void CopyAttractionIssueReference(AttractionIssueReferenceOperation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Guards against null before reading item.Id, the same pattern as the
        /// MedicalCertificateOperation edit and copy handlers but for the platform Operation type.
        /// </summary>
        private void AddAccreditationAttraction(IS.DaldeNia.Platform.Core.Data.Operation item)
        {
            if (item != null)
            {
                // An item with Id 7 produces an OperationView with Id 7; a null item leaves
                // RefreshCollection uncalled.
                RefreshCollection(new OperationView { Id = item.Id });
            }
        }
    }
}
