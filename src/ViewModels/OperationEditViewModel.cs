/*
 * Drives the edit form for one operation record. The constructor reads the execute type and the
 * caller's parameter array to fill the model. It then seeds paid actions from the payment-type
 * directory, picks a special document by operation type and resolves the tax and GT payment types
 * used for sums. The exam checkbox properties add or remove paid actions through hasActionType and
 * setActionType, and each change refreshes the paid-action collection. NumberOperations,
 * EnginePower and IsNotPayment recompute the SB and GT sums, the paid-action prices and the bound
 * caption strings. Save either defers to the base class for one operation or, for technical tests,
 * inspections and instrumental tests with a count other than one, builds that many copies and
 * passes them to the DAO in a single call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.Operation.Views;
using IS.DaldeNia.Platform.Common.Parsers;
using DevExpress.XtraLayout.Utils;

using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.UI.Operation.Views.Controls;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Service.WCF.Request;
using IS.DaldeNia.Platform.Common;
using System.Windows.Forms;
using PlatformSpecialDocumentTypeConsts = IS.DaldeNia.Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    /// <summary>
    /// Edit view model for one Operation entity; Model, Client, _view, _executeType and the
    /// paid-action collection members used below come from the generic base class.
    /// </summary>
    public class OperationEditViewModel : AbstractOperationEditViewModel<IS.DaldeNia.Platform.Core.Data.Operation, OperationDAO, IEditView>
    {
        #region Поля

        /// <summary>
        /// Backing value for NumberOperations; the constructor sets it to 1, and Save treats any
        /// other value as a request to write several operations of the technical-test, inspection
        /// or instrumental kinds.
        /// </summary>
        private Int32 _numberOperations;

        /// <summary>
        /// Constructor argument array kept so SaveManyTechnicalTest can build further view models
        /// from the same parameters.
        /// </summary>
        private Object[] _properties;

        /// <summary>
        /// True only when the form was opened with ExecuteType.Edit; IsNotPayment reads it through
        /// IsEdit to decide whether the stored paid actions are also loaded and zeroed.
        /// </summary>
        private Boolean _isEdit;

        /// <summary>
        /// Id of the saved model, filled only by the single-operation branch of Save; the
        /// multi-operation branch leaves it unchanged.
        /// </summary>
        public long OperationId;

        /// <summary>
        /// Backing value for IsNotPayment; it starts false, so assigning false first changes
        /// nothing and the restore branch cannot run before a price snapshot exists.
        /// </summary>
        private Boolean _isNotPayment;

        //для сохраннения цены при установленном флаге IsNotPayment
        private List<Decimal?> PaidActionPrices { get; set; }

        /// <summary>
        /// Last value assigned to Tax; the amount itself lives on the matching PaidAction of the
        /// model.
        /// </summary>
        private Decimal? _tax;
        /// <summary>
        /// Last value assigned to StateDuty; the amount itself lives on the matching PaidAction of
        /// the model.
        /// </summary>
        private Decimal? _stateDuty;

        /// <summary>
        /// First active payment type of payment group 2 among those Get2 returns for the model's
        /// first paid-action type id; while it is null the SB sum, EnginePower and tax caption are
        /// not recalculated.
        /// </summary>
        private PaidActionType _paydactionTypeTax;
        /// <summary>
        /// First active payment type of payment group 3 from the same lookup; while it is null the
        /// GT sum and its caption are not recalculated.
        /// </summary>
        private PaidActionType _paydactionTypeGos;

        #endregion

        /// <summary>
        /// Флаг отображений контрола выбора количества регистраций по умлочанию
        /// </summary>
        public bool IsCheckBoxIsNotPaymentShow { get; private set; }

        #region Конструкторы

        /// <summary>
        /// Expected properties layouts for additions: three items with [0] the Int64 operation type
        /// id and [1] the PersonView, or, for Add only, five items with [0] the type id, [1] the
        /// safety flag, [2] the PDD flag, [3] the practical flag and [4] the PersonView. For
        /// AddEPGU, item [2] must be the EPGU statement id string. Edit and Execute take their data
        /// from item.
        /// </summary>
        public OperationEditViewModel(ExecuteType executeType,
                                      IS.DaldeNia.Platform.Core.Data.Operation item,
                                      object[] properties,
                                      IEditView view)
            : base(executeType, item, view)
        {
            // Set before the tax and GT payment types are resolved further down, so the setter's
            // sum and caption branches are skipped here and only change notifications are raised.
            NumberOperations = 1;

            _properties = properties;

            if (executeType == ExecuteType.Add || executeType == ExecuteType.AddEPGU)
            {
                // A length other than five is asserted to be the three-item form; a failed
                // Trace.Assert reports its message but does not stop execution by itself.
                if (properties.Length != 5)
                {
                    Trace.Assert(properties.Length == 3 && properties[1] is PersonView, "Передан неверный набор параметров.");
                    Model.OperationType_Id = (Int64)properties[0];
                    Model.Person_Id = ((PersonView)properties[1]).Id;
                    Model.OperationDate = DateTime.Now;
                }


            }

            if (executeType == ExecuteType.Add && properties.Length == 5)
            {
                // Five-item form: the exam flags go through their property setters, so each true
                // flag calls setActionType and adds that exam's paid actions before the
                // per-operation-type payments below are added; FIO is loaded from the person
                // record.
                Trace.Assert(properties.Length == 5 && properties[4] is PersonView, "Передан неверный набор параметров.");
                Model.OperationType_Id = (Int64)properties[0];
                Model.Person_Id = ((PersonView)properties[4]).Id;
                Model.OperationDate = DateTime.Now;
                IsExamPDD = (Boolean)properties[2];
                IsSafetyUsing = (Boolean)properties[1];
                IsPracticalExam = (Boolean)properties[3];
                FIO = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value).Fullname;
            }
            if (executeType == ExecuteType.AddEPGU)
            {
                // For AddEPGU the statement id is read from item [2], which in the three-item form
                // comes right after the PersonView.
                Model.EPGUStatement_Id = (String)properties[2];
            }

            // Model.Person_Id must be set by this point, from the properties array for additions
            // or from item for edits, because .Value is read directly.
            PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);

            if (executeType == ExecuteType.Add || executeType == ExecuteType.AddEPGU)
            {
                // New operations get one PaidAction for each payment type linked to the operation
                // type, with price and KBK copied from the directory; for example, two linked
                // types give two paid actions.
                var typs = GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value);

                foreach (var pat in typs)
                {
                    AddPaidAction(new PaidAction()
                    {
                        Price = pat.Price,
                        PaidActionType_Id = pat.Id,
                        KBK = pat.KBK
                    }, false);
                }
            }
            if (executeType == ExecuteType.Edit || executeType == ExecuteType.Execute)
            {
                // For the four SB estimation types opened for edit or execution, the model is
                // reloaded through Client.GetByIdWithPaidAction so its paid actions are loaded
                // before the collection is refreshed; nothing is reloaded when PaidAction is null.
                if (Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAgriculturalCar
                    || Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAPK
                    || Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseRoadBuildingCar
                    || Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseTractor
                    )
                {
                    if (Model.PaidAction != null)
                    {
                        this.Model = Client.GetByIdWithPaidAction(Model.Id);
                    }
                }
            }

            // Refreshed only after every paid action has been added or reloaded, so the collection
            // and residual sum start from the final set.
            RefreshPaidActionCollection();

            RefreshResidueMoney();

            //заполнение SpecialDocument
            #region CreateSpecialDocument

            if (Model.OperationType_Id == 24)
            {
                // Each listed operation type id maps to one special document type and enables
                // printing; any other type leaves SpecialDocument null, which hides the block
                // through IsSpecialDocumentVisible and does not touch AllowPrint.
                SpecialDocument = this.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.CertificateAboutProcess, null, false, true, false);

                AllowPrint = true;
            }
            else if (Model.OperationType_Id == 23)
            {
                SpecialDocument = this.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.CertificateAboutOperationBan, null, false, true, false);

                AllowPrint = true;
            }
            else if (Model.OperationType_Id == 37)
            {
                SpecialDocument = this.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Prescription, null, false, true, false);

                AllowPrint = true;
            }
            else if (Model.OperationType_Id == 53)
            {
                SpecialDocument = this.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.CertificatePartTimeWorker, null, false, true, false);

                AllowPrint = true;
            }
            else if (Model.OperationType_Id == 66)
            {
                SpecialDocument = this.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.ProtocolBan, null, false, true, false);

                AllowPrint = true;
            }

            else if (Model.OperationType_Id == 67)
            {
                SpecialDocument = this.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Psm, null, false, true, false);

                AllowPrint = true;
            }

            else if (Model.OperationType_Id == 83)
            {
                SpecialDocument = this.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Svr, null, false, true, false);

                AllowPrint = true;
            }
            else
            {
                SpecialDocument = null;
            }

            #endregion

            if (SpecialDocument != null && !SpecialDocument.HasSpecialDocument)
            {
                // A created special document is always marked as present, even when
                // CreateSpecialDocumentViewModel returned one with the flag unset.
                SpecialDocument.HasSpecialDocument = true;
            }

            // Raised by hand because SpecialDocument is a plain auto-property that sends no
            // notification of its own.
            OnPropertyChanged(() => IsSpecialDocumentVisible);

            // Both payment-type lookups key on the first paid action's type id, or 0 when the
            // model has none. In that case both come from Get2(0) filtered by IsActive and payment
            // group.
            long tType_Id = GetPaidActionType_Id();
            //пошлина
            _paydactionTypeTax = GetDAO<PaidActionTypeDAO>().Get2(tType_Id).Where(x => x.IsActive && x.PaymentGroup.Id == 2L).FirstOrDefault();

            //ГТ
            _paydactionTypeGos = GetDAO<PaidActionTypeDAO>().Get2(tType_Id).Where(x => x.IsActive && x.PaymentGroup.Id == 3L).FirstOrDefault();

            // A null IsNotPayment on the model is normalised to false; the view model's own
            // IsNotPayment property is a separate field and starts false regardless.
            if (Model.IsNotPayment == null)
            {
                Model.IsNotPayment = false;
            }


            if (executeType == ExecuteType.Edit)
            {
                //при открытии объекта на редактирование, js случае если флаг платы = False то устанавливаем  флаг редактирования в True
                //чтобы при изменении флага платы на True вводились в БД суммы
                _isEdit = true;
            }

            //подбираем значение для флага контроля
            if (Model.OperationType_Id == PlatformOperationTypeConsts.ExamComplex)
            {
                IsExamComplex = true;
            }
            else
            {
                IsExamComplex = false;
            }

            //подбираем значение для флага невыпуска из парка
            if (Model.OperationType_Id == PlatformOperationTypeConsts.NoticeOfRefusal)
            {
                IsNoticeOfRefusal = true;
            }
            else
            {
                IsNoticeOfRefusal = false;
            }

            //критерием для отображения модосили мощности двигателя (IsShowEnginePower) должна быть видна только в операциях "Выдача ссылобязательства на техническую экспертизу" и "Техническую эспертизу" (с любыми вариантами транспортной техники: Агролропромышленной, самоходная, дорожно-строительная)
            if (Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAgriculturalCar
                || Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseAPK
                || Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseRoadBuildingCar
                || Model.OperationType_Id == PlatformOperationTypeConsts.SBOnEstimationResourseTractor
                )
            {
                // Only ever set to true here; for other operation types it keeps its default of
                // false.
                IsShowEnginePower = true;
            }

            // && binds tighter than ||, so this block runs when item is non-null or when
            // properties starts with an Int64; item's operation type takes precedence over
            // properties [0].
            if (properties != null && properties.Count() > 0 && properties[0] is Int64 || item != null)
            {
                long opT_Id;
                if (item != null)
                {
                    opT_Id = item.OperationType_Id.Value;
                }
                else
                {
                    // Without item, the type id comes from properties [0], the same slot the Add
                    // branches read.
                    opT_Id = (Int64)properties[0];
                }

                //Убраны нужные флаги
                IsCheckBoxIsNotPaymentShow = opT_Id == PlatformOperationTypeConsts.Exam
                    || opT_Id == PlatformOperationTypeConsts.ExamSelfStudy
                    || opT_Id == PlatformOperationTypeConsts.TheoryExam
                    || opT_Id == PlatformOperationTypeConsts.PracticalExam
                    || opT_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsing
                    || opT_Id == PlatformOperationTypeConsts.TheoryExamOnPDD
                    || opT_Id == PlatformOperationTypeConsts.TheoryExamOnPDDSelfStudy
                    || opT_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingSelfStudy
                    || opT_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipment
                    || opT_Id == PlatformOperationTypeConsts.TheoryExamOnSafetyUsingCarAndequipmentSelfStudy;
            }

        }

        #endregion
        /// <summary>
        /// Открытие заявления из ЕПГУ
        /// </summary>
        public void OpenStatement()
        {
            // Does nothing when the operation has no EPGU statement id. Otherwise the operation
            // type selects one of four EPGU statement forms on the view, the statement is loaded
            // by its EPGU id and opened in Execute mode. The view must implement
            // IOperationEditViewForEPGU for the casts to succeed, and types outside the four
            // groups open nothing.
            if (Model.EPGUStatement_Id != null)
            {
                // 1 case статементу соответствует один из типов сущность по ЕПГУ
                if (Model.OperationType_Id == 24)
                {
                    ((IOperationEditViewForEPGU)_view).EPGUEducationLicenseStatementEditForm.Execute(
                        ExecuteType.Execute,
                        GetDAO<EPGUEducationLicenseStatementDAO>().GetByPguId(Model.EPGUStatement_Id),
                        null,
                        null);
                }
                else if (Model.OperationType_Id == PlatformOperationTypeConsts.MortalityCause)
                {
                    ((IOperationEditViewForEPGU)_view).EPGUPretentionComissionEditForm.Execute(ExecuteType.Execute,
                                 GetDAO<EPGUPretentionComissionDAO>().GetByPguId(Model.EPGUStatement_Id));
                }
                else if (Model.OperationType_Id == PlatformOperationTypeConsts.AggregateTechnicalTest
                    || Model.OperationType_Id == PlatformOperationTypeConsts.CarTechnicalTest
                    || Model.OperationType_Id == PlatformOperationTypeConsts.AgriculturalTechnicalTest
                    || Model.OperationType_Id == PlatformOperationTypeConsts.RoadBuildingTechnicalTest
                    || Model.OperationType_Id == PlatformOperationTypeConsts.TractorTechnicalTestAndEquipment
                    || Model.OperationType_Id == PlatformOperationTypeConsts.TrailerTechnicalTest)
                {
                    ((IOperationEditViewForEPGU)_view).EPGUTechnicalEstimationEditForm.Execute(ExecuteType.Execute,
                              GetDAO<EPGUTechnicalEstimationDAO>().GetByPguId(Model.EPGUStatement_Id));
                }
                else if (Model.OperationType_Id == PlatformOperationTypeConsts
                                     .GaveHelpToPersonAboutRegisterAction)
                {
                    ((IOperationEditViewForEPGU)_view).EPGUCarRegistrationStatementEditForm.Execute(ExecuteType.Execute,
                               GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId(Model.EPGUStatement_Id));
                }
            }
        }

        #region Свойства

        private Boolean IsEdit
        {
            get
            {
                return _isEdit;
            }
        }

        /// <summary>
        /// Наличие заявления из ЕПГУ
        /// </summary>
        public Boolean HasEPGUStatement
        {
            get
            {
                return Model.EPGUStatement_Id != null;
            }
        }

        /// <summary>
        /// Видимость специального документа
        /// </summary>
        public Boolean IsSpecialDocumentVisible
        {
            get
            {
                return SpecialDocument != null;
            }
        }

        /// <summary>
        ///  ФИО
        /// </summary>
        public String FIO { get; set; }
        /// <summary>
        /// Контроль
        /// </summary>
        public Boolean IsExamComplex { get; set; }

        /// <summary>
        /// True only for the NoticeOfRefusal operation type; it is set once in the constructor.
        /// </summary>
        public Boolean IsNoticeOfRefusal { get; set; }

        /// <summary>
        /// Флаг отображения модели мощности двигателя
        /// </summary>
        public Boolean IsShowEnginePower { get; set; }

        /// <summary>
        /// Мощность двигателя
        /// </summary>
        public decimal EnginePower
        {
            get
            {
                // Derived back from the SB sum: with a tax price of 500 and SumMoneyOperationSB of
                // 1500 the getter returns 3. With no positive sum or no tax type it returns 1.
                if (this.SumMoneyOperationSB > 0 && _paydactionTypeTax != null)
                {
                    if (_paydactionTypeTax != null)
                    {
                        return this.SumMoneyOperationSB / _paydactionTypeTax.Price.Value;
                    }
                    else
                    {
                        return 1m;
                    }
                }
                else
                {
                    return 1m;
                }
            }
            set
            {
                // Notification is raised before the sum changes; bound controls re-read the
                // getter, which divides the updated sum by the tax price.
                OnPropertyChanged(() => EnginePower);

                if (_paydactionTypeTax != null && _paydactionTypeTax != null)
                {
                    // Value times tax price, rounded to two decimals: 2.5 at a price of 500 gives
                    // 1250.00. That same amount is then written to every PaidAction of the model,
                    // whatever its type.
                    this.SumMoneyOperationSB = Math.Round((value * _paydactionTypeTax.Price.Value), 2);

                    foreach (var pa in Model.PaidAction)
                    {
                        pa.Price = this.SumMoneyOperationSB;
                    }

                    OnPropertyChanged(() => SumMoneyOperationSB);
                }

                if (_paydactionTypeTax != null)
                {
                    // Caption shows the shortened tax type name, its price and the entered power
                    // as multiplier, for example "name - 500 * 2.5".
                    PaidActions2 = StringParser.CatMiddleString(_paydactionTypeTax.ShortName, 38, 19, 19) + " - " +
                    _paydactionTypeTax.Price.ToString() + " * " + value.ToString();
                }
                OnPropertyChanged(() => PaidActions1);
                OnPropertyChanged(() => PaidActions2);
                OnPropertyChanged(() => PaidActions3);
            }
        }

        /// <summary>
        /// Количесвто иследований регистрации транспортного средства
        /// </summary>
        public Int32 NumberOperations
        {
            get
            {
                return _numberOperations;
            }
            set
            {
                _numberOperations = value;

                OnPropertyChanged(() => NumberOperations);

                // Sums are recalculated only when already positive, so a zero sum, such as after
                // IsNotPayment is switched on, stays zero when the count changes.
                if (SumMoneyOperationSB > 0)
                {
                    CalculateSummSBInstrumentalTest();
                }

                if (SumMoneyOperationGT > 0)
                {
                    CalculateSummGTInstrumentalTest();
                }

                if (_paydactionTypeTax != null)
                {
                    // Captions read NumberOperations through CreateCaption, so they show the new
                    // count; with a tax price of 500 and three operations the SB sum becomes 1500
                    // and the caption ends in "500 * 3".
                    PaidActions2 = CreateCaption(_paydactionTypeTax);
                }

                if (_paydactionTypeGos != null)
                {
                    PaidActions3 = CreateCaption(_paydactionTypeGos);
                }

                //ON обновление для коллекции
                OnPropertyChanged(() => PaidActions1);
                OnPropertyChanged(() => PaidActions2);
                OnPropertyChanged(() => PaidActions3);

            }
        }

        /// <summary>
        /// Создание строки
        /// </summary>
        /// <param name="paid"></param>
        /// <returns></returns>
        private string CreateCaption(PaidActionType paid)
        {
            // Builds "shortened name - price * count" from the given type and the current
            // NumberOperations; StringParser.CatMiddleString is given 38, 19 and 19 for the name.
            return StringParser.CatMiddleString(paid.ShortName, 38, 19, 19) + " - " +
                    paid.Price.ToString() + " * " + NumberOperations.ToString();
        }

        /// <summary>
        /// Флаг бесплатно или нетISNotPayment"
        /// </summary>
        public Boolean IsNotPayment
        {
            get { return _isNotPayment; }
            // Acts only on an actual change. Switching on zeroes both sums, snapshots each
            // collection item's price in collection order and sets it to 0. Switching off writes
            // the snapshot back by position, so the collection must keep its order and at least as
            // many items between the two toggles.
            set
            {
                if (_isNotPayment != value)
                {
                    _isNotPayment = value;

                    if (_isNotPayment)
                    {
                        SumMoneyOperationSB = 0;
                        SumMoneyOperationGT = 0;

                        //сохраняем цены в коллекции
                        PaidActionPrices = new List<decimal?>();
                        foreach (PaidAction pao in PaidActionCollection)
                        {
                            PaidActionPrices.Add(pao.Price);
                            pao.Price = 0;
                        }

                        // The collection-changed handler is invoked by hand after the item prices
                        // are edited in place.
                        PaidActionCollection_ListCollectionChanged();

                        //если операция на редактирование, то необходимо обнулить в БД цены
                        if (IsEdit)
                        {
                            // In edit mode the stored paid actions for this operation id are also
                            // loaded through the DAO, and their prices are set to 0 on the loaded
                            // objects.
                            var lPaid = GetDAO<PaidActionDAO>().Get(Model.Id);
                            foreach (var paid in lPaid)
                            {
                                paid.Price = 0;//если цены обнуляются, то после записи в БД в коллекции PaidAction не будут отображены элементы
                            }
                        }
                    }
                    else
                    {
                        // Restores prices by index from the snapshot taken when the flag was
                        // switched on.
                        for (int i = 0; i < PaidActionPrices.Count(); i++)
                        {
                            ((PaidAction)PaidActionCollection.GetItemAt(i)).Price = PaidActionPrices[i];
                        }
                        PaidActionCollection_ListCollectionChanged();
                    }
                    OnPropertyChanged(() => PaidActions1);
                }
            }
        }

        public LayoutVisibility VisibleSpinEdit
        {
            get
            {
                // Because && binds tighter than ||, the spin editor shows for technical tests
                // added normally or from EPGU, for instrumental tests added normally, and for any
                // inspection type in every execute mode; all other cases hide it.
                if ((IsExecuteAdd() || IsExecuteAddEPGU()) && IsTechnicalTest() || (IsExecuteAdd() && IsInstrumentalTest()||IsIncpectionCar()))
                {
                    return LayoutVisibility.Always;
                }
                else
                {
                    return LayoutVisibility.Never;
                }
            }
        }


        /// <summary>
        /// Налог 
        /// </summary>
        public Decimal? Tax
        {
            get
            {
                return _tax;
            }

            set
            {
                //если нет записи о "Налог_на_сумму_" для этой операциии
                if (Model.PaidAction.Where(x => x.PaidActionType_Id == PlatformPaidActionTypeConsts.TaxNoticeOfRefusal).Count() == 0)
                {
                    // When the model has no NoticeOfRefusal tax payment yet, one is added with the
                    // entered value as its price, so null stays null here, and with the KBK of the
                    // first directory record for that type.
                    Model.PaidAction.Add(new PaidAction() { Price = value, PaidActionType_Id = PlatformPaidActionTypeConsts.TaxNoticeOfRefusal, Operation = Model, KBK = (GetDAO<PaidActionTypeDAO>().Get2(PlatformPaidActionTypeConsts.TaxNoticeOfRefusal)).FirstOrDefault().KBK });
                }
                else
                {
                    // An existing entry is updated in place, and a null value is stored as 0.
                    Model.PaidAction.Where(x => x.PaidActionType_Id == PlatformPaidActionTypeConsts.TaxNoticeOfRefusal).FirstOrDefault().Price = (value == null) ? 0 : value;
                }

                _tax = value;

                // Refreshed so the form's paid-action list shows the new or changed entry.
                RefreshPaidActionCollection();
            }
        }

        /// <summary>
        /// Госпошлина 
        /// </summary>
        public Decimal? StateDuty
        {
            get
            {
                return _stateDuty;
            }

            set
            {
                //если нет записи о "Налог_на_сумму_" для этой операциии
                if (Model.PaidAction.Where(x => x.PaidActionType_Id == PlatformPaidActionTypeConsts.StateDutyNoticeOfRefusal).Count() == 0)
                {
                    // Same add-or-update logic as Tax, applied to the NoticeOfRefusal state duty
                    // payment type.
                    Model.PaidAction.Add(new PaidAction() { Price = value, PaidActionType_Id = PlatformPaidActionTypeConsts.StateDutyNoticeOfRefusal, Operation = Model, KBK = (GetDAO<PaidActionTypeDAO>().Get2(PlatformPaidActionTypeConsts.StateDutyNoticeOfRefusal)).FirstOrDefault().KBK });
                }
                else
                {
                    // An existing state duty entry is updated in place, with null stored as 0.
                    Model.PaidAction.Where(x => x.PaidActionType_Id == PlatformPaidActionTypeConsts.StateDutyNoticeOfRefusal).FirstOrDefault().Price = (value == null) ? 0 : value;
                }

                _stateDuty = value;

                RefreshPaidActionCollection();
            }
        }

        /// <summary>
        /// Специальный документ
        /// </summary>
        public SpecialDocumentViewModel SpecialDocument { get; set; }

        /// <summary>
        /// Контроль знаний ПДД 
        /// </summary>
        public Boolean IsExamPDD
        {
            get
            {
                // True when any paid action of the model uses one of the directory payment types
                // registered for the PDD theory exam.
                return hasActionType(PlatformActionTypeConsts.TheoryExamOnPDD);
            }
            set
            {
                if (value != IsExamPDD)
                {
                    // setActionType returns false only when the directory has no payment types for
                    // this exam, and the warning then asks the user to activate one; the
                    // collection is refreshed in both cases.
                    if (!setActionType(value, PlatformActionTypeConsts.TheoryExamOnPDD))
                        _view.ShowMessage("Перед использованием активируйте указанный вид платежа в Справочнике видов платежей.", MessageBoxButton.OK, MessageBoxImage.Warning);

                    RefreshPaidActionCollection();
                }
            }
        }

        /// <summary> 
        /// Проверка вождения
        /// </summary>
        public Boolean IsPracticalExam
        {
            get
            {
                return hasActionType(PlatformActionTypeConsts.PracticalExam);
            }
            set
            {
                if (value != IsPracticalExam)
                {
                    // Same pattern as IsExamPDD, applied to the practical exam payment types.
                    if (!setActionType(value, PlatformActionTypeConsts.PracticalExam)) _view.ShowMessage("Перед использованием активируйте указанный вид платежа в Справочнике видов платежей.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    RefreshPaidActionCollection();
                }
            }
        }

        /// <summary>
        /// Контроль знаний по устройству ТС 
        /// </summary>
        public Boolean IsSafetyUsing
        {
            get
            {
                return hasActionType(PlatformActionTypeConsts.TheoryExamOnSafetyUsing);
            }
            set
            {
                if (value != IsSafetyUsing)
                {
                    // Same pattern as IsExamPDD, applied to the vehicle design exam payment types.
                    if (!setActionType(value, PlatformActionTypeConsts.TheoryExamOnSafetyUsing)) _view.ShowMessage("Перед использованием активируйте указанный вид платежа в Справочнике видов платежей.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    RefreshPaidActionCollection();
                }
            }
        }

        /// <summary>
        /// Контроль знаний по основам безопасности движения в связи с использованием транспортных средств и неисправностями
        /// </summary>
        public Boolean IsUsingCarAndAquarement
        {
            get
            {
                return hasActionType(PlatformActionTypeConsts.TheoryExamOnSafetyUsingCarAndequipment);
            }
            set
            {
                if (value != IsUsingCarAndAquarement)
                {
                    // Same pattern as IsExamPDD, applied to the safety-with-equipment exam payment
                    // types.
                    if (!setActionType(value, PlatformActionTypeConsts.TheoryExamOnSafetyUsingCarAndequipment)) _view.ShowMessage("Перед использованием активируйте указанный вид платежа в Справочнике видов платежей.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    RefreshPaidActionCollection();
                }
            }
        }

        #endregion

        #region Открытые методы

        /// <summary>
        /// Сохранить данные
        /// </summary>
        /// <returns></returns>
        protected override Boolean Save(bool exit)
        {
            //при записи операции проверяем нужно ли сохранять одну операцию или набор операция
            if (!CheckCanEdit(Model))
            {
                // A failed CheckCanEdit stops the save before anything is written.
                return false;
            }

            // Several operations are written only for technical tests, inspections and
            // instrumental tests; any other type, or a count of exactly 1, goes through the base
            // single save.
            if (NumberOperations != 1 &&
                (IsTechnicalTest() || IsIncpectionCar() || IsInstrumentalTest()))
            {
                List<IS.DaldeNia.Platform.Core.Data.Operation> lOperation = GetOperationList();

                // The edited model is removed from the unit of work's local set so that only the
                // generated copies are saved, not the template as well.
                Client._unitOfWork.DbSet<IS.DaldeNia.Platform.Core.Data.Operation>().Local.Remove(Model);

                string mess = "";

                // The DAO receives all copies, the inspector id, whether this is an edit, a
                // message returned by reference, the person number and the payment document id.
                // The message is not examined afterwards, and this branch returns true.
                GetDAO<OperationDAO>().Save(lOperation, Current.Inspector_Id, _executeType == ExecuteType.Edit, ref mess, PersonNumber, _paymentDocument_Id);

                // The finished event carries the template model rather than any of the saved
                // copies.
                this.RaiseExecutionFinishedEvent(Model);

                return true;
            }
            else
            {
                // Single save path: base.Save persists Model, and its Id is kept in OperationId
                // for callers.
                var flagOk = base.Save(exit);

                OperationId = Model.Id;

                return flagOk;
            }
        }

        #endregion

        #region Закрытые методы

        /// <summary>
        /// Созданиоперации для сохранения несколько операций
        /// </summary>
        private List<IS.DaldeNia.Platform.Core.Data.Operation> GetOperationList()
        {
            // Builds NumberOperations fresh operations that copy the template's header fields and
            // paid actions; for example, a count of 3 with two paid actions yields 3 operations
            // and 6 new PaidAction objects.
            List<IS.DaldeNia.Platform.Core.Data.Operation> lOperation = new List<IS.DaldeNia.Platform.Core.Data.Operation>();

            for (int i = 0; i < NumberOperations; i++)
            {
                IS.DaldeNia.Platform.Core.Data.Operation oper = Client.Create();

                oper.EPGUStatement_Id = Model.EPGUStatement_Id;
                oper.Inspector = Model.Inspector;
                oper.Inspector_Id = Model.Inspector_Id;
                oper.Note = Model.Note;
                oper.IsNotPayment = Model.IsNotPayment;
                oper.OperationDate = Model.OperationDate;
                oper.OperationType = Model.OperationType;
                oper.OperationType_Id = Model.OperationType_Id;
                oper.Person_Id = Model.Person_Id;

                foreach (var p in Model.PaidAction)
                {
                    var pAc = GetDAO<PaidActionDAO>().Create();

                    pAc.KBK = p.KBK;
                    pAc.PaidActionType_Id = p.PaidActionType_Id;
                    pAc.Price = p.Price;
                    // Each paid-action copy is tied to its operation only through the Operation
                    // reference; it is not added to any list here.
                    pAc.Operation = oper;
                }

                lOperation.Add(oper);
            }

            return lOperation;
        }

        /// <summary>
        /// Создание многих операция для техисследования
        /// </summary>
        private void SaveManyTechnicalTest()
        {
            // Creates NumberOperations minus one further view models from the stored parameters,
            // with a null item so each builds a fresh model. Each copies only the note and is
            // saved with exit set to true; a count of 4 gives three extra saves.
            for (int i = 1; i <= NumberOperations - 1; i++)
            {
                OperationEditViewModel model = new OperationEditViewModel(_executeType, null, _properties, _view);

                model.Model.Note = Model.Note;

                model.Save(true);
            }
        }

        /// <summary>
        /// Проверка на то, щчто тип операции = Add
        /// </summary>
        /// <returns></returns>
        private Boolean IsExecuteAdd()
        {
            return _executeType == ExecuteType.Add;
        }

        /// <summary>
        /// Проверка типа выполняемой операции
        /// </summary>
        private Boolean IsExecuteAddEPGU()
        {
            return _executeType == ExecuteType.AddEPGU;
        }

        /// <summary>
        /// Проверка на то, что операция инструментальная проверка ТС
        /// </summary>
        /// <returns></returns>
        private Boolean IsInstrumentalTest()
        {
            // The eight instrumental, copy and after-repair test types that VisibleSpinEdit and
            // Save treat as instrumental tests.
            return Model.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.TrailerForCarInstrumentalTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingInstrumentalTechnicalTestCreativity
                || Model.OperationType_Id == PlatformOperationTypeConsts.TrailerForCarTechnicalTestCreativity
                || Model.OperationType_Id == PlatformOperationTypeConsts.CopyTractorTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.CopyTrailerTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.TractorRoadBuildingAfterRepeirTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.TrailerAfterRepeirTechnicalTest;
        }

        /// <summary>
        /// Проверка на то, что операция "техническое исследование"
        /// </summary>
        /// <returns></returns>
        private Boolean IsTechnicalTest()
        {
            // The six technical test types; OpenStatement routes the same six to the EPGU
            // technical estimation form.
            return Model.OperationType_Id == PlatformOperationTypeConsts.AggregateTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.CarTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.AgriculturalTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.RoadBuildingTechnicalTest
                || Model.OperationType_Id == PlatformOperationTypeConsts.TractorTechnicalTestAndEquipment
                || Model.OperationType_Id == PlatformOperationTypeConsts.TrailerTechnicalTest;
        }

        private bool IsIncpectionCar()
        {
            // The thirteen inspection types; in VisibleSpinEdit they show the spin editor in every
            // execute mode.
            return Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAI
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAII
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAIII
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarAIV
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarB
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarC
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarD
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarE
                || Model.OperationType_Id == PlatformOperationTypeConsts.IncpectionCarF
                || Model.OperationType_Id == PlatformOperationTypeConsts.InspectionMachineByPlan
                || Model.OperationType_Id == PlatformOperationTypeConsts.InspectionMachineWithoutPlan
                || Model.OperationType_Id == PlatformOperationTypeConsts.InspectionTrailerByPlan
                || Model.OperationType_Id == PlatformOperationTypeConsts.InspectionTrailerWithoutPlan;
        }


        public void CalculateSummSBInstrumentalTest()
        {
            if (_paydactionTypeTax != null && _paydactionTypeTax != null)
            {
                // SB sum is count times tax price, without rounding: 3 operations at 500 give
                // 1500.
                SumMoneyOperationSB = NumberOperations * _paydactionTypeTax.Price.Value;

                OnPropertyChanged(() => SumMoneyOperationSB);
            }
        }

        public void CalculateSummGTInstrumentalTest()
        {
            if (_paydactionTypeGos != null && _paydactionTypeGos != null)
            {
                // GT sum is count times the GT price, again without rounding: 2 operations at 300
                // give 600.
                SumMoneyOperationGT = NumberOperations * _paydactionTypeGos.Price.Value;

                OnPropertyChanged(() => SumMoneyOperationGT);
            }
        }

        private long GetPaidActionType_Id()
        {
            // Only the first paid action is looked at; a null model, a null list or an empty list
            // gives 0.
            if (Model != null && Model.PaidAction != null && Model.PaidAction.Count > 0)
            {
                return Model.PaidAction.FirstOrDefault().PaidActionType_Id.Value;
            }
            else
            {
                return 0;
            }
        }

        private Boolean hasActionType(long actionType_Id)
        {
            List<PaidActionType> pats = new List<PaidActionType>();
            // The payment types for the action type are fetched from the directory on every call,
            // including each getter read.
            pats.AddRange(GetDAO<PaidActionTypeDAO>().Get(actionType_Id));
            // Returns true at the first model paid action whose type id matches any fetched type;
            // a null model or paid-action list gives false.
            if (Model != null && Model.PaidAction != null)
                foreach (var pat in pats) if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0 && Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id) != null) return true;
            return false;
        }

        private Boolean setActionType(Boolean value, long actionType_Id)
        {
            // With a null model or paid-action list nothing changes, and true is still returned.
            if (Model != null && Model.PaidAction != null)
            {
                var pats = GetDAO<PaidActionTypeDAO>().Get(actionType_Id);
                // No directory types for this action type: the only case that returns false.
                if (pats.Count == 0) return false;
                if (value)
                {
                    foreach (var pat in pats)
                    {
                        // Adds only the types the model lacks, so repeated calls do not create
                        // duplicate paid actions.
                        if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                        {
                            AddPaidAction(new PaidAction()
                            {
                                Price = pat.Price,
                                PaidActionType_Id = pat.Id,
                                KBK = pat.KBK
                            }, false);
                        }
                    }
                }
                else
                {
                    foreach (var pat in pats)
                    {
                        if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                        {
                            var item = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                            if (item != null)
                            {
                                // Removes the first matching paid action per type through the
                                // DAO's local delete; any further entries of the same type remain.
                                GetDAO<PaidActionDAO>().DeleteFromLocal(item);
                            }
                        }
                    }
                }
            }
            return true;
        }

        #endregion
    }
}
