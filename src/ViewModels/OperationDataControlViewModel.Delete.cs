/*
 * Deletes the operation selected in the grid, choosing a deletion path by its OperationType_Id or
 * declining with a message. Checks run in a fixed order: nothing selected, a PDD theory exam with
 * a medical certificate record, the four blank-issue types, then a long list of types deletable
 * only when Current.IsMain is false. Each successful path deletes through a type-specific DAO with
 * DeleteAndCommit, refreshes the collection and returns at once. Only a row that reaches the end
 * without being deleted gets the informational message.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Operation.ViewModels.ControlViewModels;
using IS.DaldeNia.UI.Operation.ViewModels.ExtensionViewModels;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Windows;


namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel : AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        /// <summary>
        /// Overrides the base view model's delete command for this operations list; it works only
        /// on SelectedItem and takes no confirmation before deleting.
        /// </summary>
        protected override void Delete()
        {
            // With no row selected the command ends quietly, so the user sees neither a deletion
            // nor a message.
            if(SelectedItem == null)
                return;
            // A TheoryExamOnPDD row gets a separate check first, because that type also appears in
            // the long list below and would otherwise go straight to the generic OperationDAO
            // path.
            if(SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnPDD)
            {
                // The medical certificate DAO is asked for a record under the operation's own Id;
                // if none exists, control falls through, and the row can still be deleted by the
                // generic branch further down.
                if (GetDAO<MedicalCertificateOperationDAO>().IsExists(SelectedItem.Id))
                {
                    // The same Id is passed to the medical certificate DAO, so its record is
                    // removed rather than going through OperationDAO.
                    GetDAO<MedicalCertificateOperationDAO>().DeleteAndCommit(SelectedItem.Id);
                    // Refreshing drops the removed row from the grid, and the return keeps the
                    // later branches from acting on a row that no longer exists.
                    RefreshCollection();
                    return;
                }
            }
            // The four types that give blanks to a training organization are deleted through the
            // issue-waybill DAO with no IsMain check, so this branch works the same whatever
            // Current.IsMain holds.
            if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveHelpAccountBlankToTraindingOrganization ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization || 
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GavePSMEACBlankToTraindingOrganization || 
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveTransitBlankToTraindingOrganization)
            {
                // Deletes by the operation Id through TradingOrganizationIssueWaybillDAO and
                // commits at once.
                GetDAO<TradingOrganizationIssueWaybillDAO>().DeleteAndCommit(SelectedItem.Id);
                // Refresh and return follow the same pattern as the medical certificate branch.
                RefreshCollection(); return;
            }
            // Mixes raw numeric Ids with named constants; belonging to this list does not delete
            // anything by itself, because the IsMain test inside decides.
            if (SelectedItem.OperationType_Id == 24L ||
                SelectedItem.OperationType_Id == 37L ||
                SelectedItem.OperationType_Id == 23L ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CertificateAboutCertificate ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.AggregateTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CarTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.AgriculturalTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.RoadBuildingTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorTechnicalTestAndEquipment ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.MortalityCause ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.ExamComplex ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.Exam ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExam ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.PracticalExam ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsing ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnPDD ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.ExaminationOfClaims ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingSelfStudy ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipment ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipmentSelfStudy ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnPDDSelfStudy ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.ExamSelfStudy ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.AttendInCommision ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionMachineByPlan ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionMachineWithoutPlan ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionTrailerByPlan ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionTrailerWithoutPlan ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAI ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAII ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAIII ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAIV ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarB ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarC ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarD ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarE ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarF ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarTrailer ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAgriculturalCar ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAPK ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseRoadBuildingCar ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseTractor ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerForCarInstrumentalTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTestCreativity ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerForCarTechnicalTestCreativity ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CopyTractorTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CopyTrailerTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingAfterRepeirTechnicalTest ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerAfterRepeirTechnicalTest ||
                SelectedItem.OperationType_Id == 53L ||
                SelectedItem.OperationType_Id == 66L ||
                SelectedItem.OperationType_Id == 67L ||
                SelectedItem.OperationType_Id == 83L ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveHelpToPersonAboutRegisterAction ||
                SelectedItem.OperationType_Id == PlatformOperationTypeConsts.NoticeOfRefusal)
            {
                // Only when Current.IsMain is false is the row deleted here; when it is true, a
                // listed type skips the deletion and falls through to the message.
                if (!Platform.DAL.Common.Current.IsMain)
                {
                    // Listed types that pass the IsMain test are removed through the generic
                    // OperationDAO, not a type-specific DAO.
                    GetDAO<OperationDAO>().DeleteAndCommit(SelectedItem.Id);
                    // Refreshing and returning here keep a deleted row from also triggering the
                    // message below.
                    RefreshCollection();
                    return;
                }
            }
            // Reached by any type not handled above, and by listed types when IsMain is true; the
            // text tells the user that special operations are deleted from their corresponding
            // section, shown with an OK button and an Asterisk icon.
            _view.ShowMessage("Удаление специальных операций производится из соответствующего раздела.", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
    }
}
