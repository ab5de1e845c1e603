/*
 * Opens the edit form that matches the selected operation's type, in update mode, and refreshes
 * the operation list when the form reports back. Show chooses a form in a fixed order. A PDD
 * theory exam with a medical certificate record goes first. Next come a long set of ordinary
 * operation types, taken only when Current.IsMain is false, and four blank-issue types, taken
 * regardless of IsMain. Anything else gets a message instead of a form. Every branch that opens a
 * form first passes the row through CheckCanShow, and each form gets a callback that reloads data
 * through RefreshCollection.
 */
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Attraction.Models;
using IS.DaldeNia.UI.Attraction.ViewModels;
using IS.DaldeNia.UI.Certificate.Models;
using IS.DaldeNia.UI.Certificate.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.GISGMP.Models;
using IS.DaldeNia.UI.NSI.Models;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.Operation.Models;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Revision.Models;
using IS.DaldeNia.UI.Revision.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.Models;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.UI.Stealing.Models;
using IS.DaldeNia.UI.Stealing.ViewModels;
using IS.DaldeNia.UI.Taxi.Models;
using IS.DaldeNia.UI.Taxi.ViewModels;
using IS.DaldeNia.UI.Registration.Models;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.DAL.EPGU;


namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel : AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        /// <summary>
        /// Override that decides, from SelectedItem.OperationType_Id alone, which editor to open
        /// for the current row; the DAO used to load the record depends on the same choice.
        /// </summary>
        protected override void Show()
        {
            // With no row selected there is nothing to load, so the method returns without opening
            // anything or showing a message.
            if (SelectedItem == null)
            {
                return;
            }


            // This test runs before the generic list below, which also contains TheoryExamOnPDD. A
            // PDD theory exam that has a MedicalCertificateOperation row with the same Id goes to
            // the medical certificate form. One without such a row falls through to the next
            // branch. IsExists and GetById are two separate DAO calls on the same Id.
            if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnPDD &&
                GetDAO<MedicalCertificateOperationDAO>().IsExists(SelectedItem.Id))
            {
                // If CheckCanShow returns false, nothing else in Show runs; the operation does not
                // fall through to the generic operation form even though its type is also listed
                // there.
                if (CheckCanShow(SelectedItem))
                {
                    // Loads the medical certificate record by the row's Id and opens it for
                    // update; the last argument is passed as null.
                    _view.MedicalCertificateOperationEditForm.Execute(ExecuteType.ExecuteTypeUpdate, GetDAO<MedicalCertificateOperationDAO>().GetById(SelectedItem.Id), item => {
                        // A null result from the form skips the refresh entirely.
                        if (item != null)
                        {
                            // Only Id is set on the OperationView handed to RefreshCollection. The
                            // waybill and attraction branches instead call RefreshCollection with
                            // no argument.
                            RefreshCollection(new OperationView { Id = item.Id });
                        }
                    }, null);
                }
            }
            else if ((SelectedItem.OperationType_Id == 24
                    || SelectedItem.OperationType_Id == 37
                    || SelectedItem.OperationType_Id == 23
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.AggregateTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CertificateAboutCertificate
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CarTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.AgriculturalTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.RoadBuildingTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorTechnicalTestAndEquipment
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.MortalityCause
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.ExamComplex
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.Exam
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExam
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.PracticalExam
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsing
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnPDD
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.ExaminationOfClaims
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingSelfStudy
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipment
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipmentSelfStudy
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TheoryExamOnPDDSelfStudy
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.ExamSelfStudy
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.AttendInCommision
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAI
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAII
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAIII
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAIV
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarB
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarC
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarD
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarE
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarF
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionMachineByPlan
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionMachineWithoutPlan
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionTrailerByPlan
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.InspectionTrailerWithoutPlan
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarTrailer
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAgriculturalCar
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAPK
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseRoadBuildingCar
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseTractor
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTest                  
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerForCarInstrumentalTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTestCreativity
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerForCarTechnicalTestCreativity
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CopyTractorTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.CopyTrailerTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingAfterRepeirTechnicalTest
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.TrailerAfterRepeirTechnicalTest
                    || SelectedItem.OperationType_Id == 53
                    || SelectedItem.OperationType_Id == 66
                    || SelectedItem.OperationType_Id == 67
                    || SelectedItem.OperationType_Id == 83
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveHelpToPersonAboutRegisterAction
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.NoticeOfRefusal
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction                  
                                     ) && !Current.IsMain
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveHelpAccountBlankToTraindingOrganization
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GavePSMEACBlankToTraindingOrganization
                    || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveTransitBlankToTraindingOrganization)
            {
                // Because && binds tighter than ||, this branch is reached in two cases. One is a
                // type in the long list while Current.IsMain is false. The other is one of the
                // four Gave...BlankToTraindingOrganization types, whatever IsMain is. For example,
                // a CarTechnicalTest row opens here only when IsMain is false; with IsMain true it
                // ends at the message in the final else. Some entries are compared as bare numbers
                // (23, 24, 37, 53, 66, 67, 83) rather than named constants.
                if (CheckCanShow(SelectedItem))
                {
                    // The four blank-issue types that skip the IsMain test are dispatched first,
                    // so they never reach the generic operation form.
                    if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveHelpAccountBlankToTraindingOrganization
                        || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization
                        || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GavePSMEACBlankToTraindingOrganization
                        || SelectedItem.OperationType_Id == PlatformOperationTypeConsts.GaveTransitBlankToTraindingOrganization)
                    {
                        // The waybill is loaded through GetByIdWithoutItems rather than a plain
                        // GetById. The callback ignores the returned item and refreshes the whole
                        // collection, even when the form returns null.
                        _view.TradingOrganizationIssueWaybillEditForm.Execute(ExecuteType.ExecuteTypeUpdate, GetDAO<TradingOrganizationIssueWaybillDAO>().GetByIdWithoutItems(SelectedItem.Id), item => RefreshCollection());
                    }
                    else if (SelectedItem.OperationType_Id == PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction)
                    {
                        // The attraction certificate form takes more arguments than the others:
                        // the IssueCertificateActionsOnAttraction type constant, _currentPerson
                        // and a trailing null. Its callback also refreshes without checking the
                        // result.
                        _view.AttractionIssueCertificateOfActionsEditForm.Execute(ExecuteType.ExecuteTypeUpdate, 
                                                                     GetDAO<AttractionIssueReferenceOperationDAO>().GetById(SelectedItem.Id), 
                                                                     item => RefreshCollection(), 
                                                                     PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction,
                                                                     _currentPerson,
                                                                     null);
                    }
                    else
                    {
                        // Every remaining listed type opens the generic operation form, loaded
                        // through OperationDAO. This includes the numeric ids and a
                        // TheoryExamOnPDD that has no medical certificate record.
                        _view.OperationEditForm.Execute(ExecuteType.ExecuteTypeUpdate, GetDAO<OperationDAO>().GetById(SelectedItem.Id), item => {
                            // As in the medical certificate branch, a null result leaves the list
                            // untouched and a non-null one triggers a refresh keyed on the
                            // returned Id.
                            if (item != null)
                            {
                                RefreshCollection(new OperationView { Id = item.Id });
                            }
                        }, null);
                    }
                }
            }
            else
            {
                // Reached for types outside both lists, and for types in the long list when
                // Current.IsMain is true. The Russian text tells the user that special operations
                // are viewed and edited from their own section. No form is opened and nothing is
                // refreshed.
                _view.ShowMessage("Просмотр и редактирование специальных операций производится из соответствующего раздела.", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
