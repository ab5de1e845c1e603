/*
 * Starts the entry of new operations of several kinds (theory exams, commission attendance,
 * planned and unplanned inspections of machines and trailers, self-study exams, notices of refusal
 * and certificates on attraction) for the person currently selected in the view model. Each
 * handler passes _currentPerson and one PlatformOperationTypeConsts value to an edit form on _view
 * in ExecuteType.InsertMode. Each also passes a callback that ignores the returned item and calls
 * RefreshCollection, so the operation list is reloaded after the form completes. Every handler
 * except NoticeOfRefusalMethod first calls CheckGuardControlByPerson and opens no form when it
 * returns true.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.Platform.Core.Data.Dialog;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel : AbstractOperationDataViewModel<OperationView, OperationViewDAO,
        IOperationDataWithTradingIssueView>
    {
        private void TheoryExamOnPddOperation()
        {
            // A true result from the guard check for _person_Id ends the handler before any form
            // is shown, so no operation can be inserted for that person.
            if (CheckGuardControlByPerson((int)_person_Id)) return;

            // Only this handler picks a form by person kind: a physical person gets
            // MedicalCertificateOperationEditForm, anyone else gets the general OperationEditForm,
            // both with the same TheoryExamOnPDD type and refresh callback.
            if (_currentPerson.IsPhysical)
            {
                _view.MedicalCertificateOperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
                RefreshCollection(), PlatformOperationTypeConsts.TheoryExamOnPDD, _currentPerson, null);
            }
            else
            {
                _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
                RefreshCollection(), PlatformOperationTypeConsts.TheoryExamOnPDD, _currentPerson, null);
            }
        }

        private void TheoryExamOnSafetyUsingOperation()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            // Unlike the PDD exam, this exam type goes to OperationEditForm whatever the kind of
            // person.
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.TheoryExamOnSafetyUsing, _currentPerson, null);
        }

        private void AttendInCommisionOperation()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.AttendInCommision, _currentPerson, null);
        }

        private void InspectionMachineByPlanOperation()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            // The plan and without-plan inspection handlers differ from each other only in the
            // operation type constant, and machine and trailer only in that constant too; the
            // form, mode and callback are the same.
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.InspectionMachineByPlan, _currentPerson, null);
        }

        private void InspectionTrailerByPlanOperation()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.InspectionTrailerByPlan, _currentPerson, null);
        }

        private void InspectionMachineWithoutPlanOperation()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.InspectionMachineWithoutPlan, _currentPerson, null);
        }

        private void InspectionTrailerWithoutPlanOperation()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.InspectionTrailerWithoutPlan, _currentPerson, null);
        }

        private void TheoryExamOnSafetyUsingSelfStudy()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            // The self-study variants reuse OperationEditForm and differ from the non-self-study
            // exams only by their own type constants.
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.TheoryExamOnSafetyUsingSelfStudy, _currentPerson, null);
        }

        private void TheoryExamOnSafetyUsingCarAndequipment()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipment, _currentPerson, null);
        }

        private void TheoryExamOnSafetyUsingCarAndequipmentSelfStudy()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipmentSelfStudy, _currentPerson, null);
        }

        private void TheoryExamOnPDDSelfStudy()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.TheoryExamOnPDDSelfStudy, _currentPerson, null);
        }

        /// <summary>
        /// This handler has no CheckGuardControlByPerson call, so a notice of refusal can be
        /// entered even for a person the guard check would block.
        /// </summary>
        private void NoticeOfRefusalMethod()
        {
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.NoticeOfRefusal, _currentPerson, null);
        }

        private void ExamSelfStudy()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            // Uses the same guard check and form as the other exams, with ExamSelfStudy as the
            // type.
            _view.OperationEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.ExamSelfStudy, _currentPerson, null);
        }

        private void IssueCertificateOfActionsAttraction()
        {
            if (CheckGuardControlByPerson((int)_person_Id)) return;
            // This operation goes to AttractionIssueCertificateOfActionsEditForm instead of
            // OperationEditForm, still in insert mode with the same refresh callback.
            _view.AttractionIssueCertificateOfActionsEditForm.Execute(ExecuteType.InsertMode, null, item =>
            RefreshCollection(), PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction, _currentPerson, null);
        }
    }
}
