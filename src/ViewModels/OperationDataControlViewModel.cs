using System.ComponentModel;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Attraction.Views;
using IS.DaldeNia.UI.AdministrativeViolation.Views;
using IS.DaldeNia.UI.Certificate;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.EPGU.Commands;
using IS.DaldeNia.UI.EPGU.Views;
using IS.DaldeNia.UI.Equipment;
using IS.DaldeNia.UI.GISGMP.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.UI.Payment.Views;
using IS.DaldeNia.UI.Revision.Views;
using IS.DaldeNia.UI.SpecialDocument.Views;
using IS.DaldeNia.UI.Stealing.Views;
using IS.DaldeNia.UI.Taxi;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    #region Header

    /// <summary>
    /// Вьюмодель полного реестра журнала операций
    /// </summary>
    public partial class OperationDataControlViewModel :
        AbstractOperationDataViewModel<OperationView, OperationViewDAO, IOperationDataWithTradingIssueView>
    {
        #region fields

        /// <summary>
        ///     Текущий сотрудник
        /// </summary>
        private readonly PersonView _currentPerson;

        #region Группы операций
        /// <summary>
        /// Общая группа всех операций
        /// </summary>
        MyGroupCommand OperationGroupCommand;

        /// <summary>
        /// Сбор за оценку технического состояния и определение остаточного ресурса преднадзорных машин и оборудования
        /// </summary>
        MyGroupInMenuCommand SBOnEstimationResourseGroupCommand;

        /// <summary>
        /// Цвета Осмотра категории
        /// </summary>
        MyGroupCommand ColorGroupCommand;

        /// <summary>
        /// Группа "Инструментальная диагностика"
        /// </summary>
        MyGroupInMenuCommand InstrumentalTechnicalTestGroup;
        /// <summary>
        /// Оценка технического состояния
        /// </summary>
        MyGroupInMenuCommand TechnicalTestGroup;
        /// <summary>
        /// Группа "Выдача бланков"
        /// </summary>
        MyGroupInMenuCommand GiveTraidingCompanyGroup;
        /// <summary>
        /// Осмотр по категориям
        /// </summary>
        MyGroupInMenuCommand InspectionCarGroup;
        /// <summary>
        /// Группа "Экзамены"
        /// </summary>
        MyGroupInMenuCommand ExamGroup;
        #endregion

        #endregion

        #region ctor

        /// <summary>
        ///     Конструктор реестра журнала операций
        /// </summary>
        public OperationDataControlViewModel(IOperationDataWithTradingIssueView view, PersonView currentPerson)
            : base(view, currentPerson)
        {
            #region Группы операций
            // The group shows only its icons because its caption is empty. Each group below is
            // rebuilt on every construction; none is shared between instances.
            OperationGroupCommand = new MyGroupCommand
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
            };

            // A plain menu group with no glyph. IsEnabled is set explicitly so the submenu can
            // open even when the commands inside it are disabled by rights.
            SBOnEstimationResourseGroupCommand = new MyGroupInMenuCommand
            {
                Caption = "Сбор за оценку технического состояния и определение остаточного ресурса",
                IsEnabled = true
            };

            // Both glyph sizes point at the 32-pixel palette icon, so the small slot shows a
            // scaled-down 32-pixel image.
            ColorGroupCommand = new MyGroupCommand
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png")
            };

            // This group and the groups that follow carry captions instead of icons and are always
            // enabled. Availability of each entry is left to the rights check of its own command.
            InstrumentalTechnicalTestGroup = new MyGroupInMenuCommand
            {
                Caption = "Инструментальная диагностика",
                IsEnabled = true
            };

            TechnicalTestGroup = new MyGroupInMenuCommand
            {
                Caption = "Оценка технического состояния",
                IsEnabled = true
            };

            GiveTraidingCompanyGroup = new MyGroupInMenuCommand
            {
                Caption = "Выдача бланков предприятию-изготовителю или торгующей организации",
                IsEnabled = true
            };

            InspectionCarGroup = new MyGroupInMenuCommand
            {
                Caption = "Осмотр по категориям",
                IsEnabled = true
            };

            ExamGroup = new MyGroupInMenuCommand
            {
                Caption = "Экзамены",
                IsEnabled = true
            };
            #endregion

            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.OperationDate), System.ComponentModel.ListSortDirection.Ascending));
            // The person must be stored before RefreshCollection runs. The command handlers pass
            // _currentPerson to the edit form, and the refresh may depend on it as well.
            _currentPerson = currentPerson;
            // Fills the register once when the view model is built. Without this call the list
            // stays empty until the first command completes.
            RefreshCollection();
        }
        #endregion

        #region Commands

        /// <summary>
        /// Выдача уведомления об отказе в регистрации
        /// </summary>
        MyParentCommand NoticeOfRefusalComand
        {
            // Each getter returns a new command object, so rights are checked again every time the
            // menu reads the property. Every command in this class asks for the same "IN" right,
            // so one change of that right enables or disables all of them together.
            get { return new MyParentCommand(MyParentCommandType.Add, NoticeOfRefusalMethod, UserHasRights("IN")) { Caption = "Выдача уведомления об отказе в регистрации" }; }
        }

        /// <summary>
        /// Приём экзамена (комплексный)
        /// </summary>
        MyParentCommand ExamComplexCommand
        {
            // Like every command here, this is an Add command: it registers a new operation and
            // never edits an existing one.
            get { return new MyParentCommand(MyParentCommandType.Add, ExamComplexMethod, UserHasRights("IN")) { Caption = "Приём экзамена (комплексный)" }; }
        }

        /// <summary>
        /// Приём экзамена 
        /// </summary>
        MyParentCommand ExamCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, ExamMethod, UserHasRights("IN")) { Caption = "Приём экзамена" }; }
        }

        /// <summary>
        /// Рассмотрение претензий 
        /// </summary>
        MyParentCommand ExaminationOfClaimsCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, ExaminationOfClaims, UserHasRights("IN")) { Caption = "Рассмотрение претензий" }; }
        }

        /// <summary>
        /// Выдача удостоверения внештатного сотрудника
        /// </summary>
        MyParentCommand CertificatePartTimeWorkerCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, CertificatePartTimeWorker, UserHasRights("IN")) { Caption = "Выдача удостоверения внештатного сотрудника" }; }
        }

        /// <summary>
        /// Выдача протокола  о запрете эксплуатации
        /// </summary>
        MyParentCommand ProtocolBanCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, ProtocolBan, UserHasRights("IN")) { Caption = "Выдача протокола о запрете эксплуатации" }; }
        }

        /// <summary>
        /// Выдача ПСМ 
        /// </summary>
        MyParentCommand PsmIssuanceCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, PsmIssuance, UserHasRights("IN")) { Caption = "Выдача ПСМ" }; }
        }

        /// <summary>
        /// Выдача СВР 
        /// </summary>
        MyParentCommand SvrIssuanceCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, SvrIssuance, UserHasRights("IN")) { Caption = "Выдача СВР" }; }
        }

        /// <summary>
        /// Выдача акта о запрещении эксплуатации машин и оборудования 
        /// </summary>
        MyParentCommand CertificateAboutOperationBanCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, CertificateAboutOperationBan, UserHasRights("IN")) { Caption = "Выдача акта о запрещении эксплуатации машин и оборудования" }; }
        }

        /// <summary>
        /// Выдача предписания 
        /// </summary>
        MyParentCommand PrescriptionCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, Prescription, UserHasRights("IN")) { Caption = "Выдача предписания" }; }
        }
        

        /// <summary>
        /// Выдача учебным учреждениям свидетельств о сооветствии требованиям образовательного процесса 
        /// </summary>
        MyParentCommand CertificateAboutProcessOperationCommand
        {
            get
            {
                // Captions are the user-visible menu texts. They may differ from the summaries
                // above them, and the caption is what the user sees.
                return new MyParentCommand(MyParentCommandType.Add, CertificateAboutProcessOperation, UserHasRights("IN")) { Caption = "Выдача учебным учреждениям свидетельств о соответствии требованиям образовательного процесса" };
            }
        }

        /// <summary>
        /// Выдача физ лицу справки подтверждающей получение удотоверения
        /// </summary>
        MyParentCommand CertificateAboutCertificateOperationCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, CertificateAboutCertificateOperation, UserHasRights("IN")) { Caption = "Выдача физическому лицу справки, подтверждающей получение удостоверения" }; }
        }

        /// <summary>
        /// Оценка технического состояния и определение остаточного ресурса агрегатируемых поднадзорных машин
        /// </summary>
        MyParentCommand AggregateTechnicalTestOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, AggregateTechnicalTestOperation, UserHasRights("IN")) { Caption = "Оценка технического состояния и определение остаточного ресурса агрегатируемых поднадзорных машин" };
            }
        }

        /// <summary>
        /// Оценка технического состояния и определение остаточного ресурса самоходных сельскохозяйственных машин
        /// </summary>
        MyParentCommand CarTechnicalTestOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, CarTechnicalTestOperation, UserHasRights("IN")) { Caption = "Оценка технического состояния и определение остаточного ресурса самоходных с/х машин" };
            }
        }

        /// <summary>
        /// Оценка технического состояния и определение остаточного ресурса используемых в агропромышленном комплексе машин и оборудования, имеющих рабочий привод
        /// </summary>
        MyParentCommand AgriculturalTechnicalTestOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, AgriculturalTechnicalTestOperation, UserHasRights("IN")) { Caption = "Оценка технического состояния и определение остаточного ресурса используемых в агропромышленном комплексе машин и оборудования, имеющих рабочий привод" };
            }
        }

        /// <summary>
        /// Оценка технического состояния и определение остаточного ресурса самоходных дорожно-строительных машин
        /// </summary>
        MyParentCommand RoadBuildingTechnicalTestOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, RoadBuildingTechnicalTestOperation, UserHasRights("IN")) { Caption = "Оценка технического состояния и определение остаточного ресурса самоходных дорожно-строительных  и мелиоративных машин" };
            }
        }

        /// <summary>
        /// Оценка технического состояния и определения остаточного ресурса тракторов и смонтированного  на  них  оборудования 
        /// </summary>
        MyParentCommand TractorTechnicalTestOperationCommand
        {
            get
            {
                // The caption keeps doubled and trailing spaces as written. Trimming or matching
                // against it would need to allow for them.
                return new MyParentCommand(MyParentCommandType.Add, TractorTechnicalTestOperation, UserHasRights("IN")) { Caption = "Оценка технического состояния  и определения остаточного ресурса тракторов и смонтированного  на  них  оборудования " }; 
            }
        }

        /// <summary>
        /// Установление причины выхода из строя машины или оборудования и оформление акта рассмотрения претензии владельца  
        /// </summary>
        MyParentCommand MortalityCauseOperationCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, MortalityCauseOperation, UserHasRights("IN")) { Caption = "Установление причины выхода из строя машины или оборудования и оформление акта рассмотрения претензии владельца" }; 
            }
        }
        
        /// <summary>
        /// Оценка технического состояния и определение остаточного ресурса прицепов
        /// </summary>
        MyParentCommand TrailerTechnicalTestCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TrailerTechnicalTestOperation, UserHasRights("IN")) { Caption = "Оценка технического состояния и определение остаточного ресурса прицепов" }; 
            }
        }

        /// <summary>
        /// Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машин
        /// </summary>
        MyParentCommand TractorRoadBuildingInstrumentalTechnicalTestCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TractorRoadBuildingInstrumentalTechnicalTestOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машины" }; 
            }
        }

       /// <summary>
        /// Инструментальная диагностика прицепа к самоходной дорожно-строительной и иной машин
        /// </summary>
        MyParentCommand TrailerForCarInstrumentalTechnicalTestCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TrailerForCarInstrumentalTechnicalTestOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика прицепа к самоходной машине" }; 
            }
        }

        /// <summary>
        /// Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машин, изготовленных в порядке индивидуального творчества
        /// </summary>
        MyParentCommand TractorRoadBuildingInstrumentalTechnicalTestCreativityCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TractorRoadBuildingInstrumentalTechnicalTestCreativityOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машины, изготовленных в порядке индивидуального творчества" }; 
            }
        }

        /// <summary>
        /// Инструментальная диагностика прицепа к самоходной машине, изготовленного в порядке индивидуального творчества
        /// </summary>
        MyParentCommand TrailerForCarTechnicalTestCreativityCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TrailerForCarTechnicalTestCreativityOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика прицепа к самоходной машине, изготовленного в порядке индивидуального творчества" }; 
            }
        }

        /// <summary>
        /// Инструментальная диагностика собранной копии серийно выпускаемых тракторов, самоходных дорожно-строительных и иных машин
        /// </summary>
        MyParentCommand CopyTractorTechnicalTestCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, CopyTractorTechnicalTestOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика собранной копии серийно выпускаемых тракторов, самоходных дорожно-строительных и иных машин" }; 
            }
        }

        /// <summary>
        /// Инструментальная диагностика собранной копии серийно выпускаемых прицепов к самоходным машинам
        /// </summary>
        MyParentCommand CopyTrailerTechnicalTestCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, CopyTrailerTechnicalTestOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика собранной копии серийно выпускаемых прицепов к самоходным машинам" }; 
            }
        }

        /// <summary>
        /// Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машин, отремонтированных с изменением конструкции
        /// </summary>
        MyParentCommand TractorRoadBuildingAfterRepeirTechnicalTestCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TractorRoadBuildingAfterRepeirTechnicalTestOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика трактора, самоходной дорожно-строительной и иной машины, отремонтированных с изменением конструкции" }; 
            }
        }

        /// <summary>
        /// Инструментальная диагностика прицепа к самоходной дорожно-строительной и иной машин, отремонтированных с изменением конструкции
        /// </summary>
        MyParentCommand TrailerAfterRepeirTechnicalTestCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TrailerAfterRepeirTechnicalTestOperation, UserHasRights("IN")) { Caption = "Инструментальная диагностика прицепа к самоходной машине, отремонтированного с изменением конструкции" };
            }
        }

        /// <summary>
        /// Выдача справки владельцу машины о совершённых регистрационных действиях 
        /// </summary>
        MyParentCommand GaveHelpToPersonAboutRegisterActionCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, GaveHelpToPersonAboutRegisterActionOperation, UserHasRights("IN")) { Caption = "Выдача справки владельцу машины о совершённых регистрационных действиях" }; }
        }

        /// <summary>
        /// Приём теоретического экзамена
        /// </summary>
        MyParentCommand TheoryExamCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TheoryExamOperation, UserHasRights("IN")) { Caption = "Приём теоретического экзамена" };
            }
        }

        /// <summary>
        /// Приём практического экзамена
        /// </summary>
        MyParentCommand PracticalExamCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, PracticalExamOperation, UserHasRights("IN")) { Caption = "Приём практического экзамена" };
            }
        }

        /// <summary>
        /// Приём экзаменов по безопасной эксплуатации самоходных машин (теория)
        /// </summary>
        MyParentCommand TheoryExamOnSafetyUsingCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TheoryExamOnSafetyUsingOperation, UserHasRights("IN")) { Caption = "Приём экзаменов по безопасной эксплуатации самоходных машин (теория)" };
            }
        }

        /// <summary>
        /// Приём экзаменов по правилам дорожного движения (теория)
        /// </summary>
        MyParentCommand TheoryExamOnPddCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TheoryExamOnPddOperation, UserHasRights("IN")) { Caption = "Приём экзаменов по правилам дорожного движения (теория)" };
            }
        }

        /// <summary>
        /// Участие в комиссиях по рассмотрению претензий 
        /// </summary>
        MyParentCommand AttendInCommisionCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, AttendInCommisionOperation, UserHasRights("IN")) { Caption = "Участие в комиссиях по рассмотрению претензий" }; }
        }

        /// <summary>
        /// Осмотр трактора, самоходной дорожно-строительной и иной машин по графику 
        /// </summary>
        MyParentCommand InspectionMachineByPlanCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, InspectionMachineByPlanOperation, UserHasRights("IN")) { Caption = "Осмотр трактора, самоходной дорожно-строительной и иной машины по графику" }; }
        }

        /// <summary>
        /// Осмотр прицепа, иной прицепной техники к самоходной машине по графику 
        /// </summary>
        MyParentCommand InspectionTrailerByPlanCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, InspectionTrailerByPlanOperation, UserHasRights("IN")) { Caption = "Осмотр прицепа, иной прицепной техники к самоходной машине по графику" }; }
        }

        /// <summary>
        /// Осмотр трактора, самоходной дорожно-строительной и иной машины вне графика
        /// </summary>
        MyParentCommand InspectionMachineWithoutPlanCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, InspectionMachineWithoutPlanOperation, UserHasRights("IN")) { Caption = "Осмотр трактора, самоходной дорожно-строительной и иной машины вне графика" }; }
        }

        /// <summary>
        /// Осмотр прицепа, иной прицепной техники к самоходной машине вне графика
        /// </summary>
        MyParentCommand InspectionTrailerWithoutPlanCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, InspectionTrailerWithoutPlanOperation, UserHasRights("IN")) { Caption = "Осмотр прицепа, иной прицепной техники к самоходной машине вне графика" }; }
        }

        /// <summary>
        /// Приём экзаменов по безопасной эксплуатации самоходных машин (самоподготовка) 
        /// </summary>
        MyParentCommand TheoryExamOnSafetyUsingSelfStudyCommand
        {
            get
            {
                // The caption adds "(теория)", which the summary does not have. Keep the caption
                // in mind when searching the menu by text.
                return new MyParentCommand(MyParentCommandType.Add, TheoryExamOnSafetyUsingSelfStudy, UserHasRights("IN")) { Caption = "Приём экзаменов по безопасной эксплуатации самоходных машин (теория) (самоподготовка)" };
            }
        }

        /// <summary>
        /// Приём экзаменов по эксплуатации машин и оборудования (теория) 
        /// </summary>
        MyParentCommand TheoryExamOnSafetyUsingCarAndequipmentCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TheoryExamOnSafetyUsingCarAndequipment, UserHasRights("IN")) { Caption = "Приём экзаменов по эксплуатации машин и оборудования (теория)" };
            }
        }

        /// <summary>
        /// Приём экзаменов по эксплуатации машин и оборудования (теория) (самоподготовка)
        /// </summary>
        MyParentCommand TheoryExamOnSafetyUsingCarAndequipmentSelfStudyCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TheoryExamOnSafetyUsingCarAndequipmentSelfStudy, UserHasRights("IN")) { Caption = "Приём экзаменов по эксплуатации машин и оборудования (теория) (самоподготовка)" };
            }
        }

        /// <summary>
        /// Приём экзаменов по правилам дорожного движения (теория) (самоподготовка)
        /// </summary>
        MyParentCommand TheoryExamOnPDDSelfStudyCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Add, TheoryExamOnPDDSelfStudy, UserHasRights("IN")) { Caption = "Приём экзаменов по правилам дорожного движения (теория) (самоподготовка)" };
            }
        }

        /// <summary>
        /// Приём экзамена (самоподготовка) 
        /// </summary>
        MyParentCommand ExamSelfStudyCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, ExamSelfStudy, UserHasRights("IN")) { Caption = "Приём экзамена (самоподготовка)" }; }
        }

        /// <summary>
        /// Выдача справки о совершенных регистрационных действиях в отношении аттракциона
        /// </summary>
        MyParentCommand IssueCertificateOfActionsAttractionCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, IssueCertificateOfActionsAttraction, UserHasRights("IN")) { Caption = "Выдача справки о совершённых регистрационных действиях в отношении аттракциона" }; }
        }

        /// <summary>
        /// Осмотр категории AI
        /// </summary>
        MyParentCommand IncpectionCarAICommand
        {
            // The category inspection commands use the "Incpection" spelling in their member
            // names. Any binding by name must use that spelling.
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarAI, UserHasRights("IN")) { Caption = "Осмотр категории AI" }; }
        }
        private void IncpectionCarAI()
        {
            // A guard control by the current person stops the command before any form opens.
            // _person_Id is read with .Value, so this throws if the id is null and does not fall
            // through.
            if (CheckGuardControlByPerson(_person_Id.Value))
            {
                return;
            }

            // Passes the operation type, the employee given to the constructor and a trailing null
            // as positional arguments to the edit form. The form reads them by position, so the
            // order must stay the same. The callback reloads the register after the form posts,
            // which is how a new operation appears in the list.
            _view.OperationEditForm.Execute(ExecuteType.Post, null, item => RefreshCollection(), new object[] { PlatformOperationTypeConsts.IncpectionCarAI, _currentPerson, null });
        }


        /// <summary>
        /// Осмотр категории AII
        /// </summary>
        MyParentCommand IncpectionCarAIICommand
        {
            // The AII category follows the same pattern as AI: guard first, then the form with its
            // own operation type.
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarAII, UserHasRights("IN")) { Caption = "Осмотр категории AII" }; }
        }
        private void IncpectionCarAII()
        {
            // Same guard as the AI inspection. It must come before the form opens so a blocked
            // employee never reaches the edit form.
            if (CheckGuardControlByPerson(_person_Id.Value))
            {
                return;
            }

            // Same call shape as the AI inspection, with only the operation type constant changed.
            // A new category inspection needs its own constant here and nothing else.
            _view.OperationEditForm.Execute(ExecuteType.Post, null, item => RefreshCollection(), new object[] { PlatformOperationTypeConsts.IncpectionCarAII, _currentPerson, null });
        }

        /// <summary>
        /// Осмотр категории AIII
        /// </summary>
        MyParentCommand IncpectionCarAIIICommand
        {
            // AIII through trailer inspection bind to handler methods defined in another part of
            // this partial class.
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarAIII, UserHasRights("IN")) { Caption = "Осмотр категории AIII" }; }
        }

        /// <summary>
        /// Осмотр категории AIV
        /// </summary>
        MyParentCommand IncpectionCarAIVCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarAIV, UserHasRights("IN")) { Caption = "Осмотр категории AIV" }; }
        }

        /// <summary>
        /// Осмотр категории B
        /// </summary>
        MyParentCommand IncpectionCarBCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarB, UserHasRights("IN")) { Caption = "Осмотр категории B" }; }
        }

        /// <summary>
        /// Осмотр категории C
        /// </summary>
        MyParentCommand IncpectionCarCCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarC, UserHasRights("IN")) { Caption = "Осмотр категории C" }; }
        }

        /// <summary>
        /// Осмотр категории D
        /// </summary>
        MyParentCommand IncpectionCarDCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarD, UserHasRights("IN")) { Caption = "Осмотр категории D" }; }
        }

        /// <summary>
        /// Осмотр категории E
        /// </summary>
        MyParentCommand IncpectionCarECommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarE, UserHasRights("IN")) { Caption = "Осмотр категории E" }; }
        }

        /// <summary>
        /// Осмотр категории F
        /// </summary>
        MyParentCommand IncpectionCarFCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarF, UserHasRights("IN")) { Caption = "Осмотр категории F" }; }
        }

        /// <summary>
        /// Осмотр Trailer
        /// </summary>
        MyParentCommand IncpectionCarTrailerCommand
        {
            // The trailer inspection is shown under the category list but uses its own caption,
            // "Осмотр прицепа", and not a category letter.
            get { return new MyParentCommand(MyParentCommandType.Add, IncpectionCarTrailer, UserHasRights("IN")) { Caption = "Осмотр прицепа" }; }
        }
        #endregion

    }
    #endregion
}
