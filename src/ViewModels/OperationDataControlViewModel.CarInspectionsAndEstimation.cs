/*
 * Starts inserts of vehicle inspection, residual-resource estimation and blank-issue operations
 * for the current person, and prints a report of that person's operations. Every insert handler
 * here runs the same steps. It calls CheckGuardControlByPerson with _person_Id.Value and stops if
 * that returns true. Otherwise it opens an edit form in insert mode with a fixed operation type
 * constant and _currentPerson, and the form's callback reloads the collection. The command
 * properties build a fresh command on every read, pairing a caption and a rights check with one of
 * these handlers. The report method reads a date range from a dialog, queries a database function
 * and hands the rows to the Excel manager.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public partial class OperationDataControlViewModel :
        AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        #region Обследование ТС ОТТС действующей редакции

        /// <summary>
        /// Handler for the AIII inspection type; the methods down to IncpectionCarTrailer repeat
        /// this body and differ only in the operation type constant.
        /// </summary>
        private void IncpectionCarAIII()
        {
            // _person_Id must hold a value here, because Nullable.Value throws when it is null; a
            // true result from the guard cancels the insert before any form opens.
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            // Null is passed for the edited item since this is an insert; the callback ignores its
            // item argument and just reloads the collection so the new operation can appear.
            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarAIII,
                _currentPerson, null);
        }

        /// <summary>
        /// Same guard-then-insert flow as IncpectionCarAIII, with the AIV operation type.
        /// </summary>
        private void IncpectionCarAIV()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarAIV,
                _currentPerson, null);
        }

        private void IncpectionCarB()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarB,
                _currentPerson, null);
        }

        private void IncpectionCarC()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarC,
                _currentPerson, null);
        }

        private void IncpectionCarD()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarD,
                _currentPerson, null);
        }

        private void IncpectionCarE()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarE,
                _currentPerson, null);
        }

        private void IncpectionCarF()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarF,
                _currentPerson, null);
        }

        /// <summary>
        /// Same flow for trailers; to add another inspection type, copy this pattern and change
        /// only the constant.
        /// </summary>
        private void IncpectionCarTrailer()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.IncpectionCarTrailer,
                _currentPerson, null);
        }

        #endregion

        #region Расчетная оценка остаточного ресурса ТС ОТТС

        /// <summary>
        /// A new MyParentCommand is created on each get, so UserHasRights("IN") is re-evaluated
        /// every time the property is read rather than cached.
        /// </summary>
        MyParentCommand SBOnEstimationResourseAgriculturalCarCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, SBOnEstimationResourseAgriculturalCar, UserHasRights("IN"))
                {
                    Caption = "Самоходных сельскохозяйственных машин по мощности двигателя в л.с."
                };
            }
        }

        /// <summary>
        /// Same construction as the agricultural-machine command; only the handler and caption
        /// differ.
        /// </summary>
        MyParentCommand SBOnEstimationResourseAPKCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, SBOnEstimationResourseAPK, UserHasRights("IN"))
                {
                    Caption = "Используемых в агропромышленном комплексе машин и оборудования, имеющих рабочий привод по мощности в Квт"
                };
            }
        }

        MyParentCommand SBOnEstimationResourseRoadBuildingCarCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, SBOnEstimationResourseRoadBuildingCar, UserHasRights("IN"))
                {
                    Caption = "Самоходных дорожно-строительных и мелиоративных машин – за одну л.с. мощности двигателя"
                };
            }
        }

        MyParentCommand SBOnEstimationResourseTractorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, SBOnEstimationResourseTractor, UserHasRights("IN"))
                {
                    Caption = "Тракторов и смонтированного на них оборудования – за одну л.с. мощности двигателя"
                };
            }
        }

        /// <summary>
        /// Estimation handlers follow the inspection handlers' pattern: guard on the person first,
        /// then open the insert form with the matching estimation constant.
        /// </summary>
        private void SBOnEstimationResourseAgriculturalCar()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.SBOnEstimationResourseAgriculturalCar,
                _currentPerson, null);
        }

        /// <summary>
        /// The blank line after the guard is the only difference from the other estimation
        /// handlers.
        /// </summary>
        private void SBOnEstimationResourseAPK()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.SBOnEstimationResourseAPK,
                _currentPerson, null);
        }

        private void SBOnEstimationResourseRoadBuildingCar()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.SBOnEstimationResourseRoadBuildingCar,
                _currentPerson, null);
        }

        private void SBOnEstimationResourseTractor()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;
            _view.OperationEditForm.Execute(ExecuteType.Insert, null, item => RefreshCollection(), PlatformOperationTypeConsts.SBOnEstimationResourseTractor,
                _currentPerson, null);
        }


        #endregion

        /// <summary>
        /// These blank-issue commands check rights through the generic
        /// UserHasRights&lt;TradingOrganizationIssueWaybill&gt;("IN"), unlike the estimation
        /// commands above, which call the non-generic overload.
        /// </summary>
        MyParentCommand GaveHelpAccountBlankToTraindingOrganizationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, GaveHelpAccountBlankToTraindingOrganizationOperation, UserHasRights<TradingOrganizationIssueWaybill>("IN"))
                {
                    Caption = "Выдача бланка справки-счета предприятию-изготовителю или торгующей организации"
                };
            }
        }

        MyParentCommand GavePSMBlankToTraindingOrganizationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, GavePSMBlankToTraindingOrganizationOperation, UserHasRights<TradingOrganizationIssueWaybill>("IN"))
                {
                    Caption = "Выдача бланка ПСМ предприятию-изготовителю или торгующей организации"
                };
            }
        }

        MyParentCommand GavePSMEACBlankToTraindingOrganizationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, GavePSMEACBlankToTraindingOrganizationOperation, UserHasRights<TradingOrganizationIssueWaybill>("IN"))
                {
                    Caption = "Выдача бланка ПСМ ЕАС предприятию-изготовителю или торгующей организации"
                };
            }
        }

        MyParentCommand GaveTransitBlankToTraindingOrganizationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Insert, GaveTransitBlankToTraindingOrganizationOperation, UserHasRights<TradingOrganizationIssueWaybill>("IN"))
                {
                    Caption = "Выдача бланка \"Транзит\" предприятию-изготовителю или торгующей организации"
                };
            }
        }

        /// <summary>
        /// Passes true as the second constructor argument instead of a rights check, and sets both
        /// 32-pixel and 16-pixel printer glyphs.
        /// </summary>
        MyCommand PrintPersonOperationReportCommand
        {
            get
            {
                return new MyCommand(PrintPersonOperationReport, true)
                {
                    Caption = "Операции по лицу",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
                };
            }
        }


        /// <summary>
        /// The report covers the current person over a user-chosen range; nothing is queried unless
        /// the dialog ends with OK.
        /// </summary>
        private void PrintPersonOperationReport()
        {
            // Defaults apply if the dialog never runs a callback: the start stays null and the end
            // stays at the moment the method began.
            DateTime? dateTimeFrom = null, dateTimeTo = DateTime.Now;

            var form = new SelectDateWinForm();
            // The dialog's checked-visibility flag is switched off before it is shown.
            form.IsVisibleChecked = false;

            // The form calls these closures to push its chosen dates into the captured locals,
            // which the query later reads.
            form.GetDateFromMethod = () =>
            {
                dateTimeFrom = form.DateFrom;
            };

            form.GetDateToMethod = () =>
            {
                // EndOfDay is applied to the chosen end date before it becomes the upper bound.
                dateTimeTo = form.DateTo.EndOfDay();
            };

            // Any result other than OK, such as Cancel, leaves the method without querying or
            // printing.
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Calls dbo.fnReportPersonOperation with the person's number and the two bounds.
                // The rows are sorted by OperationDate and materialized with ToList before
                // printing.
                var lstOperation =
                    _context.ExecuteQuery<ReportPersonOperationView>(
                        "SELECT * FROM dbo.fnReportPersonOperation ({0}, {1}, {2}) ORDER BY OperationDate", _currentPerson.Number, dateTimeFrom, dateTimeTo).ToList();
                // The report receives the same bounds used in the query, the person's name and the
                // client's template type.
                OperationBlankExcelManager.PrintPersonOperationReport(lstOperation, dateTimeFrom, dateTimeTo, _currentPerson.Name, ClientOptionManager.TemplatesType);
            }
        }


        /// <summary>
        /// Same guard-then-insert flow as the other handlers, but it opens
        /// TradingOrganizationIssueWaybillEditForm instead of OperationEditForm.
        /// </summary>
        private void GaveHelpAccountBlankToTraindingOrganizationOperation()
        {
            if (CheckGuardControlByPerson(_person_Id.Value))
                return;

            _view
                .TradingOrganizationIssueWaybillEditForm
                .Execute(ExecuteType.Insert, null, item => RefreshCollection(),
                    PlatformOperationTypeConsts.GaveHelpAccountBlankToTraindingOrganization,
                    _currentPerson, null);
        }
    }
}
