/*
 * Builds the ribbon toolbar for the person's operation list and reloads that list when related
 * operations change. CreateToolBar rebuilds `Bars` from scratch: one `BarModel` holds the
 * operations group, the edit/delete/show/refresh commands, a payment-colour group and a print
 * command. The operations group always gets the trading-organization blanks subgroup; the
 * technical test, inspection, exam, certificate and estimation commands are added only when
 * `Current.IsMain` is false. Exam commands also depend on region options. `RefreshCollection`
 * reloads `DataCollection` for the selected person, and every `Service_*` handler here calls it
 * with null.
 */
using System.Diagnostics;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.SpecialDocument;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Operation.Dialogs;
using IS.DaldeNia.UI.Common.ReportListBox;
using IS.DaldeNia.UI.Operation.Services;
using IS.DaldeNia.UI.Operation.Views;


using IS.DaldeNia.UI.Common;

using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Operation.Mechanisms;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.DAL.Certificate;
using IS.DaldeNia.UI.GISGMP;
using IS.DaldeNia.DAL.AdministrativeViolation;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.UI.Operation.Mechanisms.Taxi;
using IS.DaldeNia.UI.Payment;
using IS.DaldeNia.UI.Taxi.ViewModels.Dialogs;


namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// Модель представления для OperationData
    /// </summary>
    public partial class OperationDataControlViewModel : AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        /// <summary>
        /// Builds a new command object on every read, so each call to `CreateToolBar` adds a fresh
        /// instance to the colour group. `ColorHelper` is passed as its action.
        /// </summary>
        private MyParentCommand GreenColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Parent, ColorHelper)
                {
                    Caption = "- Оплачено",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons16/media_stop_green.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/media_stop_green.png")
                };
            }
        }

        /// <summary>
        /// Same pattern as `GreenColorCommand`, with the red icon and the "- Не оплачено" caption.
        /// A new instance is built on every read.
        /// </summary>
        private MyParentCommand RedColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Parent, ColorHelper)
                {
                    Caption = "- Не оплачено",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons16/media_stop_red.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/media_stop_red.png")
                };
            }
        }

        /// <summary>
        /// Passed to the constructors of both colour commands as their action.
        /// </summary>
        private void ColorHelper()
        {

        }

        #region Формирование списка кнопок

        /// <summary>
        /// Can run more than once, so it clears each collection before filling it again. Without
        /// the clears, each rebuild would add the same commands a second time.
        /// </summary>
        protected override void CreateToolBar()
        {
            // A new bar is built on each call and becomes the only entry in `Bars`, because `Bars`
            // is cleared just before it is added.
            BarModel bar = new BarModel();
            Bars.Clear();
            Bars.Add(bar);

            // Every group, including ExamGroup, InstrumentalTechnicalTestGroup and
            // SBOnEstimationResourseGroupCommand, is cleared here before it is refilled.
            OperationGroupCommand.Commands.Clear();
            TechnicalTestGroup.Commands.Clear();
            InstrumentalTechnicalTestGroup.Commands.Clear();
            ExamGroup.Commands.Clear();
            SBOnEstimationResourseGroupCommand.Commands.Clear();
            GiveTraidingCompanyGroup.Commands.Clear();
            InspectionCarGroup.Commands.Clear();

            // The operations group comes first on the bar, ahead of the edit, delete, show and
            // refresh commands added further down.
            bar.Commands.Add(OperationGroupCommand);

            // Added whether or not `Current.IsMain` is set. Its child commands are filled after
            // the `IsMain` block, so they are present in both cases.
            OperationGroupCommand.Commands.Add(GiveTraidingCompanyGroup);

            // When `Current.IsMain` is true, the operations group holds only the
            // trading-organization subgroup. The technical test, instrumental test, inspection and
            // exam groups stay empty after being cleared above.
            if (!Current.IsMain)
            {
                OperationGroupCommand.Commands.Add(InstrumentalTechnicalTestGroup);
                OperationGroupCommand.Commands.Add(TechnicalTestGroup);
                OperationGroupCommand.Commands.Add(InspectionCarGroup);
                OperationGroupCommand.Commands.Add(ExamGroup);
                OperationGroupCommand.Commands.Add(CertificateAboutOperationBanCommand);
                OperationGroupCommand.Commands.Add(PrescriptionCommand);
                OperationGroupCommand.Commands.Add(CertificateAboutProcessOperationCommand);
                OperationGroupCommand.Commands.Add(CertificatePartTimeWorkerCommand);
                OperationGroupCommand.Commands.Add(ProtocolBanCommand);
                OperationGroupCommand.Commands.Add(PsmIssuanceCommand);
                OperationGroupCommand.Commands.Add(SvrIssuanceCommand);
                OperationGroupCommand.Commands.Add(CertificateAboutCertificateOperationCommand);
                OperationGroupCommand.Commands.Add(NoticeOfRefusalComand);




                // Technical test commands, nested under `TechnicalTestGroup`. The group was
                // already added to the operations group a few lines earlier.
                TechnicalTestGroup.Commands.Add(AggregateTechnicalTestOperationCommand);
                TechnicalTestGroup.Commands.Add(CarTechnicalTestOperationCommand);
                TechnicalTestGroup.Commands.Add(AgriculturalTechnicalTestOperationCommand);
                TechnicalTestGroup.Commands.Add(RoadBuildingTechnicalTestOperationCommand);
                TechnicalTestGroup.Commands.Add(TrailerTechnicalTestCommand);
                TechnicalTestGroup.Commands.Add(TractorTechnicalTestOperationCommand);



                // These appear in the operations group after `NoticeOfRefusalComand`, since menu
                // order follows the order of the `Add` calls.
                OperationGroupCommand.Commands.Add(MortalityCauseOperationCommand);
                OperationGroupCommand.Commands.Add(AttendInCommisionCommand);


                // The instrumental test subgroup holds the tractor/trailer tests, their creativity
                // variants, the copy commands and the after-repair tests, in this order.
                InstrumentalTechnicalTestGroup.Commands.Add(TractorRoadBuildingInstrumentalTechnicalTestCommand);
                InstrumentalTechnicalTestGroup.Commands.Add(TrailerForCarInstrumentalTechnicalTestCommand);
                InstrumentalTechnicalTestGroup.Commands.Add(TractorRoadBuildingInstrumentalTechnicalTestCreativityCommand);
                InstrumentalTechnicalTestGroup.Commands.Add(TrailerForCarTechnicalTestCreativityCommand);
                InstrumentalTechnicalTestGroup.Commands.Add(CopyTractorTechnicalTestCommand);
                InstrumentalTechnicalTestGroup.Commands.Add(CopyTrailerTechnicalTestCommand);

                InstrumentalTechnicalTestGroup.Commands.Add(TractorRoadBuildingAfterRepeirTechnicalTestCommand);
                InstrumentalTechnicalTestGroup.Commands.Add(TrailerAfterRepeirTechnicalTestCommand);


                // Inspection subgroup: lettered car inspection commands, then a trailer
                // inspection, then machine and trailer inspections with and without a plan.
                InspectionCarGroup.Commands.Add(IncpectionCarAICommand);
                InspectionCarGroup.Commands.Add(IncpectionCarAIICommand);
                InspectionCarGroup.Commands.Add(IncpectionCarAIIICommand);
                InspectionCarGroup.Commands.Add(IncpectionCarAIVCommand);
                InspectionCarGroup.Commands.Add(IncpectionCarBCommand);
                InspectionCarGroup.Commands.Add(IncpectionCarCCommand);
                InspectionCarGroup.Commands.Add(IncpectionCarDCommand);
                InspectionCarGroup.Commands.Add(IncpectionCarECommand);
                InspectionCarGroup.Commands.Add(IncpectionCarFCommand);
                InspectionCarGroup.Commands.Add(IncpectionCarTrailerCommand);
                InspectionCarGroup.Commands.Add(InspectionMachineByPlanCommand);
                InspectionCarGroup.Commands.Add(InspectionMachineWithoutPlanCommand);
                InspectionCarGroup.Commands.Add(InspectionTrailerByPlanCommand);
                InspectionCarGroup.Commands.Add(InspectionTrailerWithoutPlanCommand);
                // Added to the operations group, not to the inspection group, even though it sits
                // among the inspection calls.
                OperationGroupCommand.Commands.Add(GaveHelpToPersonAboutRegisterActionCommand);

                #region Команды доступные только по опции.

                // Each exam command is shown only when the region option with the given numeric id
                // has `ValueData` exactly equal to "1"; any other value, such as "0" or "true",
                // leaves it out. Each check fetches its option through a separate `Get` call. If
                // every option is off, `ExamGroup` is still attached to the operations group, but
                // it is empty.
                if (GetDAO<RegionOptionDAO>().Get(182).ValueData == "1")
                {
                    ExamGroup.Commands.Add(ExamCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(183).ValueData == "1")
                {
                    ExamGroup.Commands.Add(ExamComplexCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(177).ValueData == "1")
                {
                    ExamGroup.Commands.Add(ExamSelfStudyCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(178).ValueData == "1")
                {
                    ExamGroup.Commands.Add(TheoryExamCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(179).ValueData == "1")
                {
                    ExamGroup.Commands.Add(PracticalExamCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(180).ValueData == "1")
                {
                    ExamGroup.Commands.Add(TheoryExamOnSafetyUsingCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(173).ValueData == "1")
                {
                    ExamGroup.Commands.Add(TheoryExamOnSafetyUsingSelfStudyCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(181).ValueData == "1")
                {
                    ExamGroup.Commands.Add(TheoryExamOnPddCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(176).ValueData == "1")
                {
                    ExamGroup.Commands.Add(TheoryExamOnPDDSelfStudyCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(174).ValueData == "1")
                {
                    ExamGroup.Commands.Add(TheoryExamOnSafetyUsingCarAndequipmentCommand);
                }

                if (GetDAO<RegionOptionDAO>().Get(175).ValueData == "1")
                {
                    ExamGroup.Commands.Add(TheoryExamOnSafetyUsingCarAndequipmentSelfStudyCommand);
                }
                #endregion

                // These are appended to the operations group after the subgroups and commands
                // added above.
                OperationGroupCommand.Commands.Add(ExaminationOfClaimsCommand);
                OperationGroupCommand.Commands.Add(IssueCertificateOfActionsAttractionCommand);
                // The estimation subgroup is attached first and then receives its four
                // machine-type commands.
                OperationGroupCommand.Commands.Add(SBOnEstimationResourseGroupCommand);
                SBOnEstimationResourseGroupCommand.Commands.Add(SBOnEstimationResourseAgriculturalCarCommand);
                SBOnEstimationResourseGroupCommand.Commands.Add(SBOnEstimationResourseAPKCommand);
                SBOnEstimationResourseGroupCommand.Commands.Add(SBOnEstimationResourseRoadBuildingCarCommand);
                SBOnEstimationResourseGroupCommand.Commands.Add(SBOnEstimationResourseTractorCommand);
            }

            // Filled outside the `IsMain` check, so the four blank-issue commands are always
            // available.
            GiveTraidingCompanyGroup.Commands.Add(GaveHelpAccountBlankToTraindingOrganizationCommand);
            GiveTraidingCompanyGroup.Commands.Add(GavePSMBlankToTraindingOrganizationCommand);
            GiveTraidingCompanyGroup.Commands.Add(GavePSMEACBlankToTraindingOrganizationCommand);
            GiveTraidingCompanyGroup.Commands.Add(GaveTransitBlankToTraindingOrganizationCommand);

            // Standard record commands follow the operations group on the bar in this fixed order.
            bar.Commands.Add(EditCommand);
            bar.Commands.Add(DeleteCommand);
            bar.Commands.Add(ShowCommand);
            bar.Commands.Add(RefreshCommand);

            // The colour group is cleared here, just before it is added to the bar, rather than
            // with the other groups at the top. Green and red commands are new objects on each
            // read, so without this clear every rebuild would add another pair.
            ColorGroupCommand.Commands.Clear();
            bar.Commands.Add(ColorGroupCommand);

            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(RedColorCommand);

            // The print command is the last item on the bar.
            bar.Commands.Add(PrintPersonOperationReportCommand);
        }
        #endregion

        #region Дополнительная инициализация

        /// <summary>
        /// Does nothing when no person is selected, which leaves `DataCollection` unchanged.
        /// Otherwise it loads the person's data from `Client` by number and passes it, together
        /// with `item`, to `CollectionHelper.Refresh`.
        /// </summary>
        protected override void RefreshCollection(OperationView item)
        {
            if (_currentPerson != null)
            {
                // `Number` is read through `.Value` on the next line, so this asserts that the
                // selected person has a number before the lookup.
                Trace.Assert(_currentPerson.Number != null);
                CollectionHelper.Refresh(DataCollection, Client.Get(_currentPerson.Number.Value), item);
            }
        }
        #endregion

        #region

        /// <summary>
        /// Ignores the changed operation and passes null, so `CollectionHelper.Refresh` receives no
        /// specific item to work with.
        /// </summary>
        private void Service_OperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Technical test changes reload the person's collection the same way, without passing the
        /// changed operation.
        /// </summary>
        private void Service_TechnicalTestOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Claims examination changes reload the collection with a null item, like the other
        /// handlers.
        /// </summary>
        private void Service_ExaminationOfClaimsOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_ExamAsSelfStudyOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_ExamOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Instrumental technical test changes also reload the whole collection without passing the
        /// changed operation.
        /// </summary>
        private void Service_InstrumentalTechnicalTestChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_ExamComplexOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_TheortyExamOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_TheortyExamOnSafetyUsingCarAndEquipmentOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Named differently from the other handlers, but it does the same thing: it reloads the
        /// collection with a null item.
        /// </summary>
        private void Service_TheoryExamOnPDD(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_TheoryExamOnSafetyUsingOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_PracticalExamOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_TheortyExamByProgramSelfStudyOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_TheortyExamByPDDSelfStudyOperationChange(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Waybill print handlers take a `TradingOrganizationIssueWaybill` instead of an operation.
        /// They ignore it in the same way and reload with null.
        /// </summary>
        private void Service_PrintCertificateAboutOperationBan(TradingOrganizationIssueWaybill item)
        {
            RefreshCollection(null);
        }

        private void Service_PrintPsmAboutOperationBan(TradingOrganizationIssueWaybill item)
        {
            RefreshCollection(null);
        }

        private void Service_PrintPsmEccAboutOperationBan(TradingOrganizationIssueWaybill item)
        {
            RefreshCollection(null);
        }

        private void Service_PrintTransitWaybill(TradingOrganizationIssueWaybill item)
        {
            RefreshCollection(null);
        }

        /// <summary>
        /// Both the ban error and the ban form close reload the collection, so the list is
        /// refreshed whichever way the ban flow ends.
        /// </summary>
        private void Service_OperationBanError(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        private void Service_OperationBanFormClose(Platform.Core.Data.Operation item)
        {
            RefreshCollection(null);
        }

        #endregion
    }
}
