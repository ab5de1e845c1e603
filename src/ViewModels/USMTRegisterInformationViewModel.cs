/*
 * Shows a register of information messages and lets the user add new queries of several kinds,
 * filtered by a selected inspectorate and a date range. The constructor loads the inspectorate
 * list and picks the one matching the current inspectorate id, then does a first refresh. The
 * first refresh only sets the default dates, because of the isInitialized flag, and later
 * refreshes load data by inspectorate and period. Changing the inspectorate and running any query
 * command both end in RefreshCollectionCustom, which reloads the data and then redraws the
 * WinForms grid. CreateToolBar builds one bar holding a group of query commands, the Show and
 * Refresh commands, and a colour legend group.
 */
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Personal;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.ViewModels.ReadOnlyGrid;
using IS.DaldeNia.UI.Operation.Views;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
    public class USMTRegisterInformationViewModel : AbstractDataViewModel<USMTInformationMessageView, USMTInformationMessage, USMTRegisterInformationViewDAO, IUSMTInformationMessageView>
    {
        /// <summary>
        /// Stays false until InitializeForQuery runs. While false, RefreshCollection sets the
        /// default dates instead of querying, so the first refresh after construction loads no
        /// rows.
        /// </summary>
        private bool isInitialized = false;        
        /// <summary>
        /// Kept in a field so the same group object is reused across CreateToolBar calls. Its
        /// Commands list is therefore cleared before it is refilled.
        /// </summary>
        private MyGroupCommand AddQueryGroupCommand = new MyGroupCommand { Caption = "", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/view_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/view_16.png") };
        private MyGroupCommand ColorGroupCommand = new MyGroupCommand { Caption = "", LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"), SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png") };

        /// <summary>
        /// Backing field for Inspectorate. The constructor assigns it directly, so the Code check,
        /// the refresh and the change notification in the setter are skipped for the first value.
        /// </summary>
        Inspectorate _inspectorate;

        public USMTRegisterInformationViewModel(IUSMTInformationMessageView view)
            : base(view)
        {
            // Loaded once, before the selection is resolved against it. The list is not reloaded
            // when the selection changes.
            Inspectorates = GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate().ToList();
            // SingleOrDefault gives null when no inspectorate has the current id, which means no
            // inspectorate filter later. It throws if two items share that id.
            _inspectorate = Inspectorates.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
            // Runs after both fields above are set, because the refresh reads Inspectorate.
            RefreshCollectionCustom();
        }

        protected override void RefreshCollection(USMTInformationMessageView item)
        {
            if (isInitialized == false)
            {
                InitializeForQuery();
            }
            else
            {
                // With no selection, null is passed as the inspectorate id. StartDate and EndDate
                // are passed as they are, including any null a binding may have set.
                CollectionHelper.Refresh(DataCollection, Client.GetByDate(Inspectorate == null ? (long?)null : Inspectorate.Id, StartDate, EndDate));
            }
        }

        private void InitializeForQuery()
        {
            // Start is midnight today, one month back. For example, 15 March 14:30 gives 15
            // February 00:00:00. AddMonths clamps the day, so 31 March gives the last day of
            // February.
            StartDate = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0, 0).AddMonths(-1);
            // End is today at 23:59:59. The last constructor argument is milliseconds, so the time
            // is 23:59:59.059.
            EndDate = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 23, 59, 59, 59);
            // Set only after both dates exist, so every later refresh takes the query branch with
            // a complete period.
            isInitialized = true;
        }

        /// <summary>
        /// Дата начала запроса
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Дата окончания запроса
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Получает список инспекций
        /// </summary>
        public List<IS.DaldeNia.Platform.Core.Data.Inspectorate> Inspectorates { get; set; }

        /// <summary>
        /// Получает или задает выбранную инспекцию
        /// </summary>
        public Inspectorate Inspectorate
        {
            get
            {
                return _inspectorate;
            }
            // Assigning a value equal to the current one does nothing: no reload and no
            // notification.
            set
            {
                if (_inspectorate != value)
                {
                    // A value whose Code is 0 is stored as null, the same as clearing the
                    // selection. The grid is then loaded without an inspectorate filter. If the
                    // field was already null and such a value arrives, the reload and notification
                    // still run, because the value differed before this mapping.
                    if (value != null && value.Code != 0)
                        _inspectorate = value;
                    else
                        _inspectorate = null;
                    // The grid is reloaded with the new filter before listeners are told the
                    // property changed.
                    RefreshCollectionCustom();
                    OnPropertyChanged(() => Inspectorate);
                }
            }
        }

        /// <summary>
        /// Вызывается для создания панели инструментов
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();

            Bars.Clear();

            // Everything goes on a single bar, in this order: query group, Show, Refresh, colour
            // legend.
            var barItems = new BarModel { };
            // Without this clear, each toolbar rebuild would append a second copy of every query
            // command to the shared group.
            AddQueryGroupCommand.Commands.Clear();
            // Each command property builds a new MyCommand on every read, so these entries are
            // fresh objects on each rebuild.
            AddQueryGroupCommand.Commands.Add(AddQueryPSMCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryGRZCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryNumberedAggregatesCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryTechnicalInspectionCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryPersonCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryPhyPersonCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryJurPersonCommand);
            AddQueryGroupCommand.Commands.Add(AddQuerySpecialProductsCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryRegistrationLimitCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryWrittenOffSpecDocCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryInvalidDocumentsCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryStatusClaimCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryIssuedPSMCommand);
            AddQueryGroupCommand.Commands.Add(AddQueryRecyclingTaxCommand);
            barItems.Commands.Add(AddQueryGroupCommand);
            barItems.Commands.Add(ShowCommand);
            // Cleared for the same reason as the query group. Its three entries are a legend for
            // row colours: green for answered queries, yellow for unanswered ones, light blue for
            // information messages.
            ColorGroupCommand.Commands.Clear();
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(YellowColorCommand);
            ColorGroupCommand.Commands.Add(BlueColorCommand);
            barItems.Commands.Add(RefreshCommand);
            barItems.Commands.Add(ColorGroupCommand);
            Bars.Add(barItems);
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryPSMCommand
        {
            get
            {
                // Every query command uses the same "IN" right on USMTInformationMessage. The
                // right is evaluated when the getter runs, that is, when the toolbar is built.
                return new MyCommand(AddQueryPSM, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о самоходной технике и прицепах по ПСМ"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о самоходной технике и прицепах по ПСМ
        /// </summary>
        void AddQueryPSM()
        {
            // The grid is reloaded once the form call returns, so a query added through the form
            // can appear in the list.
            _view.QueryPsmEditForm();
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryGRZCommand
        {
            get
            {
                return new MyCommand(AddQueryGRZ, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о самоходной технике и прицепах по ГРЗ"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о самоходной технике и прицепах по ГРЗ
        /// </summary>
        void AddQueryGRZ()
        {
            // The GRZ form is shared with the technical inspection query. The QueryType value,
            // cast to long, tells the form which query to build.
            _view.QueryGRZEditForm((long)QueryType.ByGRZ);
            RefreshCollectionCustom();
        }


        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryNumberedAggregatesCommand
        {
            get
            {
                return new MyCommand(AddQueryNumberedAggregates, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о самоходной технике и прицепах по номерным агрегатам"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о самоходной технике и прицепах по номерным агрегатам
        /// </summary>
        void AddQueryNumberedAggregates()
        {
            // Uses its own form with no QueryType argument, like the PSM, person, special products
            // and claim status queries.
            _view.QueryNumberedAggregatesEditForm();
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryTechnicalInspectionCommand
        {
            get
            {
                return new MyCommand(AddQueryTechnicalInspection, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о наличии/отсутствии технического осмотра самоходной техники и прицепов"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о наличии/отсутствии технического осмотра самоходной техники и прицепов
        /// </summary>
        void AddQueryTechnicalInspection()
        {
            // Same form as AddQueryGRZ, with the TechnicalInspection type instead of ByGRZ.
            _view.QueryGRZEditForm((long)QueryType.TechnicalInspection);
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryPersonCommand
        {
            get
            {
                return new MyCommand(AddQueryPerson, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о лицах, допущенных к управлению"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о лицах, допущенных к управлению
        /// </summary>
        void AddQueryPerson()
        {
            _view.QueryPersonEditForm();
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryPhyPersonCommand
        {
            get
            {
                return new MyCommand(AddQueryPhyPerson, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о привлечении лиц к административной ответственности (ФЛ)"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о привлечении лиц к административной ответственности (ФЛ)
        /// </summary>
        void AddQueryPhyPerson()
        {
            // Physical and legal person queries share one form and differ only in the QueryType
            // passed.
            _view.QueryJurAndPhyPersonEditForm((long)QueryType.AdministrativeLiabilityPhyPerson);
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryJurPersonCommand
        {
            get
            {
                return new MyCommand(AddQueryJurPerson, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о привлечении лиц к административной ответственности (ЮЛ)"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о привлечении лиц к административной ответственности (ЮЛ)
        /// </summary>
        void AddQueryJurPerson()
        {
            // Legal person variant of the same form used by AddQueryPhyPerson.
            _view.QueryJurAndPhyPersonEditForm((long)QueryType.AdministrativeLiabilityJurPerson);
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQuerySpecialProductsCommand
        {
            get
            {
                return new MyCommand(AddQuerySpecialProducts, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Запрос сведений о выдаче спецпродукции"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о выдаче спецпродукции
        /// </summary>
        void AddQuerySpecialProducts()
        {
            _view.QuerySpecialProductsEditForm();
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryRegistrationLimitCommand
        {
            get
            {
                return new MyCommand(AddQueryRegistrationLimit, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Сведения о технике, имеющей ограничения по регистрации"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о технике, имеющей ограничения по регистрации
        /// </summary>
        void AddQueryRegistrationLimit()
        {
            // The period form serves five query kinds: registration limit, written-off special
            // products, invalid documents, issued PSM and recycling tax. Each passes its own
            // QueryType.
            _view.QueryDataForThePeriodEditForm((long)QueryType.RegistrationLimit);
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryWrittenOffSpecDocCommand
        {
            get
            {
                return new MyCommand(AddQueryWrittenOffSpecDoc, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Сведения об утраченных и списанных бланках защищенной специальной продукции и государственных регистрационных знаков"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений об утраченных и списанных бланках защищенной специальной продукции и государственных регистрационных знаков
        /// </summary>
        void AddQueryWrittenOffSpecDoc()
        {
            // Period form with the WrittenOffSpecialProducts type, then a reload.
            _view.QueryDataForThePeriodEditForm((long)QueryType.WrittenOffSpecialProducts);
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду 
        /// </summary>
        MyCommand AddQueryInvalidDocumentsCommand
        {
            get
            {
                return new MyCommand(AddQueryInvalidDocuments, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Сведения о недействительных документах"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о недействительных документах
        /// </summary>
        void AddQueryInvalidDocuments()
        {
            // Period form with the InvalidDocuments type, then a reload.
            _view.QueryDataForThePeriodEditForm((long)QueryType.InvalidDocuments);
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду
        /// </summary>
        MyCommand AddQueryStatusClaimCommand
        {
            get
            {
                return new MyCommand(AddQueryStatusClaim, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Сведения о состоянии заявки о внесении изменений в реестры"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о состоянии заявки о внесении изменений в реестры
        /// </summary>
        void AddQueryStatusClaim()
        {
            // Opens the claim status form without a QueryType argument, then reloads.
            _view.QueryStatusClaimEditForm();
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду
        /// </summary>
        MyCommand AddQueryIssuedPSMCommand
        {
            get
            {
                return new MyCommand(AddQueryIssuedPSM, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Сведения о выданных Федеральной таможенной службой РФ паспортах самоходных машин и других видов техники"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений о выданных Федеральной таможенной службой РФ паспортах самоходных машин и других видов техники
        /// </summary>
        void AddQueryIssuedPSM()
        {
            // Period form with the IssuedPSM type, then a reload.
            _view.QueryDataForThePeriodEditForm((long)QueryType.IssuedPSM);
            RefreshCollectionCustom();
        }

        /// <summary>
        /// Получает команду
        /// </summary>
        MyCommand AddQueryRecyclingTaxCommand
        {
            get
            {
                return new MyCommand(AddQueryRecyclingTax, UserHasRights<USMTInformationMessage>("IN"))
                {
                    Caption = "Сведения об уплате утилизационного сбора на самоходные машины и прицепы к ним"
                };
            }
        }

        /// <summary>
        /// Добавляет запрос сведений об уплате утилизационного сбора на самоходные машины и прицепы к ним
        /// </summary>
        void AddQueryRecyclingTax()
        {
            // Period form with the RecyclingTax type, then a reload.
            _view.QueryDataForThePeriodEditForm((long)QueryType.RecyclingTax);
            RefreshCollectionCustom();
        }
        #region Команды красок

        /// <summary>
        /// Получает команду изменения текущей краски запроса без ответа
        /// </summary>
        MyParentCommand YellowColorCommand
        {
            get
            {
                // Passes null as the second argument and a colour as the third. The caption names
                // what that row colour means in the grid.
                return new MyParentCommand(MyParentCommandType.RadioButton, null, System.Drawing.Color.Yellow)
                {
                    Caption = "- Запрос без ответа"
                };
            }
        }

        /// <summary>
        /// Получает команду изменения текущей краски сообщения
        /// </summary>
        MyParentCommand BlueColorCommand
        {
            get
            {
                // Light blue legend entry for information messages. Like the other colour
                // commands, a new instance is built on each read.
                return new MyParentCommand(MyParentCommandType.RadioButton, null, System.Drawing.Color.LightBlue)
                {
                    Caption = "- Информационное сообщение"
                };
            }
        }

        /// <summary>
        /// Получает команду изменения текущей краски полученного ответа
        /// </summary>
        MyParentCommand GreenColorCommand
        {
            get
            {
                // Green legend entry for queries that have an answer.
                return new MyParentCommand(MyParentCommandType.RadioButton, null, System.Drawing.Color.Green)
                {
                    Caption = "- Запрос с полученным ответом"
                };
            }
                
        }
        #endregion

        /// <summary>
        /// Обновление грида
        /// </summary>
        public void RefreshCollectionCustom()
        {
            // Reloads the data first, then redraws. The view must be a
            // USMTRegisterInformationWinForm: for any other type the as-cast gives null and the
            // UpdateGrid call throws.
            RefreshCollection();
            (_view as IS.DaldeNia.UI.Operation.USMT.USMTRegisterInformationWinForm).UpdateGrid();
        }
    }
}
