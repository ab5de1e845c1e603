/*
 * The Edit action for the operations list routes the selected operation to one of several dialogs,
 * based on its operation type and on whether the current context is the main one. Every form is
 * opened in Details mode with a record loaded by a DAO keyed on the selected row's Id. Each
 * dialog's callback refreshes the list, either for one row or as a whole. Checks run in a fixed
 * order: a theory exam with a medical certificate record is handled first, then the general
 * editable set, and anything else gets an informational message.
 */
using System.Windows;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Attraction;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common.Adapter;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels.Printer;
using IS.DaldeNia.UI.Operation.Views;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel : AbstractOperationDataViewModel<OperationView, DAL.Operation.OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        /// <summary>
        /// Reads only SelectedItem, Current, _currentPerson and the view's forms, and returns no
        /// value; any result reaches the list only through the refresh callbacks passed to the
        /// forms.
        /// </summary>
        protected override void Edit()
        {
            // With no selected row there is nothing to open, and every later branch reads
            // SelectedItem.OperationType_Id, so this exit comes first.
            if (SelectedItem == null)
            {
                return;
            }

            // Both conditions must hold: the type is TheoryExamOnPDD and the medical certificate
            // DAO reports a record under the same Id. A TheoryExamOnPDD row without such a record
            // skips this branch and is tested against the general list below, which also contains
            // TheoryExamOnPDD.
            if (SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.TheoryExamOnPDD && GetDAO<DAL.Operation.MedicalCertificateOperationDAO>().IsExists(SelectedItem.Id))
            {
                // This branch gates on CheckCanShow, while the general branch below gates on
                // CheckCanEdit, so the medical certificate form can open under a different
                // permission check.
                if (CheckCanShow(SelectedItem))
                {
                    // The record is fetched a second time by Id through a fresh GetDAO call, after
                    // IsExists confirmed it is present.
                    _view.MedicalCertificateOperationEditForm.Execute(ExecuteType.Details,
                                                                      GetDAO<DAL.Operation.
                                                                          MedicalCertificateOperationDAO>().GetById(
                                                                          SelectedItem.Id), item =>
                                                                              {
                                                                                  // The form can hand back null, and then no refresh
                                                                                  // is done. Otherwise only the row with the returned
                                                                                  // Id is refreshed, through a stub OperationView
                                                                                  // carrying just that Id.
                                                                                  if (item != null)
                                                                                      RefreshCollection(
                                                                                          new OperationView { Id = item.Id });
                                                                              }, null);
                }

                // Returning whether or not CheckCanShow passed keeps a PDD exam that has a medical
                // certificate out of the general list and out of the closing message.
                return;
            }

            // Because && binds tighter than ||, the long parenthesised list counts only when
            // Current.IsMain is false, while the last four blank-issue types pass regardless of
            // IsMain. Example: a TheoryExam row with IsMain true fails here and gets the message
            // at the end, but a GavePSMBlankToTraindingOrganization row with IsMain true still
            // enters. The list mixes named constants with bare numbers such as 24, 37, 23, 53, 66,
            // 67 and 83, which are compared as they stand.
            if ((SelectedItem.OperationType_Id == 24
                || SelectedItem.OperationType_Id == 37
                || SelectedItem.OperationType_Id == 23
                || SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.MortalityCause
                || SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                ExamComplex
                || SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.Exam
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TheoryExam ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                PracticalExam ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TheoryExamOnSafetyUsing ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TheoryExamOnPDD ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TheoryExamOnSafetyUsingSelfStudy ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TheoryExamOnSafetyUsingCarAndequipment ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TheoryExamOnSafetyUsingCarAndequipmentSelfStudy ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TheoryExamOnPDDSelfStudy ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.ExamSelfStudy ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.ExaminationOfClaims ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.AttendInCommision
                ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.
                TractorRoadBuildingInstrumentalTechnicalTest ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.
                TrailerForCarInstrumentalTechnicalTest ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.
                TractorRoadBuildingInstrumentalTechnicalTestCreativity ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.
                TrailerForCarTechnicalTestCreativity ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.CopyTractorTechnicalTest
                ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.CopyTrailerTechnicalTest
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TractorRoadBuildingAfterRepeirTechnicalTest ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TrailerAfterRepeirTechnicalTest
                ||
                SelectedItem.OperationType_Id == 53
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                InspectionMachineByPlan
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                InspectionMachineWithoutPlan
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                InspectionTrailerByPlan
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                InspectionTrailerWithoutPlan
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                SBOnEstimationResourseAgriculturalCar
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                SBOnEstimationResourseAPK
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                SBOnEstimationResourseRoadBuildingCar
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                SBOnEstimationResourseTractor
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarAI
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarAII
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarAIII
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarAIV
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarB
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarC
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarD
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarE
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarF
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                IncpectionCarTrailer
                ||
                SelectedItem.OperationType_Id ==
                Core.Data.Consts.PlatformOperationTypeConsts.CertificateAboutCertificate
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                CarTechnicalTest
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                AggregateTechnicalTest
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                AgriculturalTechnicalTest
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                RoadBuildingTechnicalTest
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TractorTechnicalTestAndEquipment
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                TrailerTechnicalTest
                || SelectedItem.OperationType_Id == 66
                || SelectedItem.OperationType_Id == 67
                || SelectedItem.OperationType_Id == 83
                || SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GaveHelpToPersonAboutRegisterAction
                || SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.NoticeOfRefusal
                || SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction) && !Current.IsMain
                ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GaveHelpAccountBlankToTraindingOrganization ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GavePSMEACBlankToTraindingOrganization ||
                SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GaveTransitBlankToTraindingOrganization)
            {
                if (SelectedItem == null)
                {
                    return;
                }

                // CheckCanEdit gates every form opened in this block; when it fails the method
                // ends with no dialog and no message from this code.
                if (!CheckCanEdit(SelectedItem))
                {
                    return;
                }

                // Repeats the four blank-issue types from the unconditional tail of the test
                // above, so exactly the rows that entered regardless of IsMain take this form.
                if (SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GaveHelpAccountBlankToTraindingOrganization ||
                    SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization ||
                    SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GavePSMEACBlankToTraindingOrganization ||
                    SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.GaveTransitBlankToTraindingOrganization)

                {
                    // Loads the waybill through GetByIdWithoutItems, so the header comes without
                    // its item rows. The callback ignores the returned item and reloads the whole
                    // collection by passing null.
                    _view.TradingOrganizationIssueWaybillEditForm.Execute(ExecuteType.Details,
                        GetDAO<TradingOrganizationIssueWaybillDAO>().GetByIdWithoutItems(SelectedItem.Id),
                                                     item => 
                                                     RefreshCollection(null));
                    // This return only leaves the method early; the other branches reach the
                    // shared return below.
                    return;
                }
                else if (SelectedItem.OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.
                         IssueCertificateActionsOnAttraction)
                {
                    // The attraction certificate form also takes the operation type constant and
                    // _currentPerson. As with waybills, its callback refreshes the whole
                    // collection rather than one row.
                    _view.AttractionIssueCertificateOfActionsEditForm.Execute(
                        ExecuteType.Details,
                        GetDAO<AttractionIssueReferenceOperationDAO>().GetById(SelectedItem.Id),
                        item =>
                        RefreshCollection(null),
                        Core.Data.Consts.PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction, _currentPerson, null);
                }
                else
                {
                    // All remaining types in the list, including the numeric ones, open in the
                    // generic operation form with the record from OperationDAO. Its callback
                    // refreshes only the row whose Id the form returns, without the null guard
                    // used in the medical certificate callback.
                    _view.OperationEditForm.Execute(ExecuteType.Details,
                                                    GetDAO<DAL.Operation.OperationDAO>().GetById(SelectedItem.Id),
                                                    item =>
                                                    RefreshCollection(new OperationView { Id = item.Id }), null);
                }
                // Ends the method after any form in this block has opened, so the
                // special-operations message below is shown only for rows that matched none of the
                // type tests.
                return;
            }

            // Reached for types outside every list, and for listed types when Current.IsMain is
            // true. The message tells the user that special operations are viewed and edited from
            // their own section; nothing is opened or refreshed.
            _view.ShowMessage("Просмотр и редактирование специальных операций производится из соответствующего раздела.", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
    }
}
