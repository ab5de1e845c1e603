/*
 * Each private method opens the operation edit form in create mode for one fixed operation type,
 * bound to _currentPerson, and gives it a callback that reloads the operation collection. Most of
 * them first pass _person_Id.Value to CheckGuardControlByPerson and return at once when it yields
 * true. Four of them (road-building, tractor, mortality cause and trailer) also ask
 * OperationDAO.CanCreateOperation and show a warning instead of the form when it yields false.
 * GaveHelpToPersonAboutRegisterActionOperation runs neither check.
 */
using System.ServiceModel;
using System.Windows;
using IS.DaldeNia.Core;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.SMEV.Consts;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Attraction;
using IS.DaldeNia.UI.Certificate;
using IS.DaldeNia.UI.Common.DataFilters;
using IS.DaldeNia.UI.Common.EventArgConverters;
using IS.DaldeNia.UI.Common.Views.Base;
using IS.DaldeNia.UI.EPGU;
using IS.DaldeNia.UI.GISGMP.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Payment;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel :
        AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        /// <summary>
        /// Starts a road-building technical test operation. The guard check comes before the DAO
        /// check, so a person for whom the guard check yields true never triggers the
        /// CanCreateOperation query or the warning.
        /// </summary>
        private void RoadBuildingTechnicalTestOperation()
        {
            // A true result means the operation must not be started for this person, so the method
            // exits before any form is shown.
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            // When CanCreateOperation returns false, the form is not opened. The warning says
            // creation is possible only from an application submitted through the state services
            // portal.
            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // In order, the arguments are: create mode; a null item, because nothing exists yet; a
            // callback that ignores the item it receives and calls RefreshCollection(null); the
            // operation type constant; the current person; and a final null.
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.RoadBuildingTechnicalTest,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts a tractor technical test and equipment operation, with the same guard check and
        /// portal gate as the road-building method.
        /// </summary>
        private void TractorTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TractorTechnicalTestAndEquipment,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts a mortality cause operation. It keeps the same order: guard check, then portal
        /// gate, then the create form.
        /// </summary>
        private void MortalityCauseOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.MortalityCause,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts a trailer technical test operation, with the same guard check and portal gate as
        /// the three methods above.
        /// </summary>
        private void TrailerTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TrailerTechnicalTest,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts an instrumental technical test for a tractor or road-building machine. Only the
        /// guard check applies; CanCreateOperation is not consulted, so this type can be created
        /// without a portal application.
        /// </summary>
        private void TractorRoadBuildingInstrumentalTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTest,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts an instrumental technical test of a car trailer. As above, only the guard check
        /// runs before the form opens.
        /// </summary>
        private void TrailerForCarInstrumentalTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TrailerForCarInstrumentalTechnicalTest,
                _currentPerson,
                null
            );
        }

        /// <summary>
        /// Same guard-only pattern as the instrumental tractor test, but with the
        /// TractorRoadBuildingInstrumentalTechnicalTestCreativity operation type.
        /// </summary>
        private void TractorRoadBuildingInstrumentalTechnicalTestCreativityOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTestCreativity,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Same guard-only pattern for the TrailerForCarTechnicalTestCreativity operation type.
        /// </summary>
        private void TrailerForCarTechnicalTestCreativityOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TrailerForCarTechnicalTestCreativity,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts a copy tractor technical test operation. The guard check runs, but there is no
        /// portal gate.
        /// </summary>
        private void CopyTractorTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.CopyTractorTechnicalTest,
                _currentPerson,
                null
            );
        }

        /// <summary>
        /// Starts a copy trailer technical test operation with the guard check only.
        /// </summary>
        private void CopyTrailerTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.CopyTrailerTechnicalTest,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts a technical test of a tractor or road-building machine after repair, with the
        /// guard check only.
        /// </summary>
        private void TractorRoadBuildingAfterRepeirTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TractorRoadBuildingAfterRepeirTechnicalTest,
                _currentPerson,
                null
            );
        }

        /// <summary>
        /// Starts a trailer technical test after repair, with the guard check only.
        /// </summary>
        private void TrailerAfterRepeirTechnicalTestOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TrailerAfterRepeirTechnicalTest,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Opens the create form for the GaveHelpToPersonAboutRegisterAction type with no checks at
        /// all. It does not read _person_Id, so it still opens when the guard check would have
        /// returned true for this person.
        /// </summary>
        private void GaveHelpToPersonAboutRegisterActionOperation()
        {
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.GaveHelpToPersonAboutRegisterAction,
                _currentPerson, null
            );
        }

        /// <summary>
        /// Starts a theory exam operation. The guard check gates it, and there is no portal
        /// requirement.
        /// </summary>
        private void TheoryExamOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.TheoryExam,
                _currentPerson,
                null
            );
        }

        /// <summary>
        /// Starts a practical exam operation. Like the theory exam, only the guard check runs
        /// before the form opens.
        /// </summary>
        private void PracticalExamOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(
                ExecuteType.Create,
                null,
                item => RefreshCollection(null),
                PlatformOperationTypeConsts.PracticalExam,
                _currentPerson,
                null
            );
        }
    }
}
