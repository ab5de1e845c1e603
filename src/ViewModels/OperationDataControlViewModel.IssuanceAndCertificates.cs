/*
 * Starts the creation of new operations of different types for the current person. Each handler
 * opens an edit form in create mode with no existing item, an operation type (a named constant or
 * a numeric literal) and _currentPerson. It also passes a callback that reloads the list with
 * RefreshCollection(null) and ignores the item it receives. Most handlers first call
 * CheckGuardControlByPerson and return without opening a form when it returns true. Four of them
 * then also ask OperationDAO.CanCreateOperation and show a warning instead of the form when it
 * returns false.
 */
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.Platform.DAL.Common;
using ConstsP = IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel : AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        #region Выдача бланков в учебную организацию

        /// <summary>
        /// Opens the training-organization waybill form rather than the general operation form; the
        /// two sibling handlers below differ from this one only in the operation type they pass.
        /// </summary>
        private void GavePSMBlankToTraindingOrganizationOperation()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            // The null second argument means no existing record is edited, and the trailing null
            // leaves the last parameter unset; the same argument order is used by every handler in
            // this file.
            _view.TradingOrganizationIssueWaybillEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.GavePSMBlankToTraindingOrganization, _currentPerson, null);
        }

        /// <summary>
        /// Same flow as the handler above, with the EAC blank operation type.
        /// </summary>
        private void GavePSMEACBlankToTraindingOrganizationOperation()
        {
            //Проверяем контролирующая ли ПСМ
            if(CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.TradingOrganizationIssueWaybillEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.GavePSMEACBlankToTraindingOrganization, _currentPerson, null);
        }

        /// <summary>
        /// Same flow again, with the transit blank operation type.
        /// </summary>
        private void GaveTransitBlankToTraindingOrganizationOperation()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.TradingOrganizationIssueWaybillEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.GaveTransitBlankToTraindingOrganization, _currentPerson, null);
        }

        #endregion

        #region Обращения с предписанием

        /// <summary>
        /// Unlike most handlers here, this one does not call CheckGuardControlByPerson, so the form
        /// opens whatever that check would return.
        /// </summary>
        private void Prescription()
        {
            // The operation type is passed as a literal rather than through
            // PlatformOperationTypeConsts, so it must match the form's expected type value
            // exactly.
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), 37L, _currentPerson, null);
        }

        #endregion

        #region Выдача личных карточек тракториста-машиниста и (или) временных удостоверений тракториста-машиниста

        /// <summary>
        /// Runs the guard check before opening the general operation form with a literal type.
        /// </summary>
        private void CertificatePartTimeWorker()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), 53L, _currentPerson, null);
        }

        #endregion

        #region Запрет деятельности

        /// <summary>
        /// No guard check is made here either; the form opens directly in create mode.
        /// </summary>
        private void ProtocolBan()
        {
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), 66L, _currentPerson, null);
        }

        #endregion

        #region Ведение учета и контроль выдачи ПСМ

        /// <summary>
        /// The guard check must come first, because after Execute is called nothing here can cancel
        /// the creation.
        /// </summary>
        private void PsmIssuance()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), 67L, _currentPerson, null);
        }

        #endregion

        #region Ведение учета и контроль выдачи СВР

        /// <summary>
        /// Same pattern as the handler above, with a different literal type.
        /// </summary>
        private void SvrIssuance()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), 83L, _currentPerson, null);
        }

        #endregion

        #region - Запрет операции (аннулирование свидетельства) -

        /// <summary>
        /// Opens the form without the guard check, unlike the process-certificate handler that
        /// follows.
        /// </summary>
        private void CertificateAboutOperationBan()
        {
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), 23L, _currentPerson, null);
        }

        #endregion

        #region - Составление свидетельства о процедуре операции -

        /// <summary>
        /// Applies two gates in order: the guard check, then the DAO permission check. If the guard
        /// check returns true, the DAO is never queried.
        /// </summary>
        private void CertificateAboutProcessOperation()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            // When CanCreateOperation returns false, manual creation is refused and the user is
            // told that such operations can only come from an application made through the public
            // services portal.
            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                // The return after the message keeps the form from opening; the OK button only
                // dismisses the warning.
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Reached only when both gates pass.
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), 24L, _currentPerson, null);
        }

        #endregion

        #region - Составление свидетельства о свидетельстве об утрате -

        /// <summary>
        /// Opens the form directly with no guard or DAO check.
        /// </summary>
        private void CertificateAboutCertificateOperation()
        {
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.CertificateAboutCertificate, _currentPerson, null);
        }

        #endregion

        #region - Рассмотрение жалоб -

        /// <summary>
        /// Also opens without any check; the RefreshCollection callback keeps the list current
        /// after a claim is created.
        /// </summary>
        private void ExaminationOfClaims()
        {
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.ExaminationOfClaims, _currentPerson, null);
        }

        #endregion

        #region Проведение ТО и ТР в ППИТО

        /// <summary>
        /// Uses only the guard check, with no DAO permission check, unlike the technical-test
        /// handlers further down.
        /// </summary>
        private void ExamComplexMethod()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.ExamComplex, _currentPerson, null);
        }

        #endregion

        #region Проведение технического осмотра в ППТО (дилеры)

        /// <summary>
        /// Same as the handler above, with the Exam type constant.
        /// </summary>
        private void ExamMethod()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.Exam, _currentPerson, null);
        }
        
        #endregion

        #region произведение агрегатного ТО

        /// <summary>
        /// The aggregate, car and agricultural technical-test handlers share one shape: guard
        /// check, then the CanCreateOperation gate with the same warning, then the form.
        /// </summary>
        private void AggregateTechnicalTestOperation()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            // A fresh OperationDAO is requested through GetDAO on each call, so the permission is
            // checked again every time the command runs.
            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.AggregateTechnicalTest, _currentPerson, null);
        }

        #endregion

        #region произведение автотранспортного ТО

        /// <summary>
        /// Identical to the aggregate handler apart from the CarTechnicalTest type passed to the
        /// form.
        /// </summary>
        private void CarTechnicalTestOperation()
        {
            //Проверяем контролирующая ли ПСМ
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.CarTechnicalTest, _currentPerson, null);
        }

        #endregion

        #region произведение ТО с/х техники

        /// <summary>
        /// Identical to the aggregate handler apart from the AgriculturalTechnicalTest type.
        /// </summary>
        private void AgriculturalTechnicalTestOperation()
        {
            //Проверяем контролирующая ли ПСМ
            if(CheckGuardControlByPerson(_person_Id.Value))
                return;
            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // This last handler follows the same pattern, so a change to the shared steps must be
            // repeated in each handler that uses them.
            _view.OperationEditForm.Execute(ExecuteType.Create, null, item => RefreshCollection(null), PlatformOperationTypeConsts.AgriculturalTechnicalTest, _currentPerson, null);
        }

        #endregion
    }
}
