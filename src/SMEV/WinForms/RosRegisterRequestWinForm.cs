/*
 * Collects the address for a request to the registry service and converts it into a
 * RosRegisterAddress. The address combos are loaded from KladrDAO only when each one gains focus.
 * Each list is narrowed by the selection one level up (region district, city, locality, street,
 * house, housing). When that selection is missing or its query returns nothing, the list falls
 * back to the whole current region. Execute shows the form modally; the OK click assigns the
 * addres property, whose setter ignores the value and rebuilds rosAddres from the controls, and
 * Execute returns that object. The Get*Type methods turn each selected item's Abbreviation into
 * the matching enum value, and GetRegion maps the current region number.
 */
namespace IS.DaldeNia.UI.Operation.SMEV.WinForms
{
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.NSI;
    using IS.DaldeNia.Platform.DAL.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Формар запроса в Росреестр по адресу
    /// </summary>
    public partial class RosRegisterRequestWinForm : DevExpress.XtraEditors.XtraForm
    {
        #region Свойства

        /// <summary>
        /// The five DAO fields are readonly, so they can be assigned only in the constructor, and
        /// each one receives its own UnitOfWork there.
        /// </summary>
        private readonly IS.DaldeNia.DAL.NSI.CityDistrictDAO _cityDistrictDAOClient;

        private readonly IS.DaldeNia.DAL.NSI.CountryDAO _countryClient;

        /// <summary>
        /// Every combo list, every house and housing lookup and every postal index query in this
        /// form goes through this Kladr DAO.
        /// </summary>
        private readonly IS.DaldeNia.DAL.NSI.KladrDAO _kladrClient;

        private readonly IS.DaldeNia.Platform.DAL.Common.RegionDAO _regionClient;

        private readonly IS.DaldeNia.DAL.NSI.RuralSettlementDAO _ruralSettlementDAOClient;

        /// <summary>
        /// Создает форму запроса
        /// </summary>
        public RosRegisterRequestWinForm()
        {
            // InitializeComponent must run first because it creates the combos, buttons and tab
            // pages that the lines below reconfigure. Touching any of them earlier would
            // dereference a null field.
            InitializeComponent();

            // Each DAO is given a separate new UnitOfWork(false) instead of sharing one instance,
            // so the DAOs do not share that object.
            _countryClient = new IS.DaldeNia.DAL.NSI.CountryDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false));
            _regionClient = new IS.DaldeNia.Platform.DAL.Common.RegionDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false));
            _kladrClient = new IS.DaldeNia.DAL.NSI.KladrDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false));
            _cityDistrictDAOClient = new IS.DaldeNia.DAL.NSI.CityDistrictDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false));
            _ruralSettlementDAOClient = new IS.DaldeNia.DAL.NSI.RuralSettlementDAO(new IS.DaldeNia.DAL.Common.UnitOfWork(false));

            // Every region-level classifier query uses the current region's KladrCode.
            currentRegion = IS.DaldeNia.Platform.DAL.Common.Current.Region;

            // Кнопка очистки для списков типов
            var deleteButton = new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete);

            // HideTextEditor makes the type combo pick-only, so the user cannot type free text. As
            // a result, SelectedItem read by the addres setter is either null or one of the
            // RosRegisterLocationType entries added by FillHouseType.
            cbHouseType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // The designer-created Combo button is removed first, so that after AddRange the combo
            // has exactly two buttons: a fresh Combo button and the shared Delete button. Without
            // Clear, the designer's Combo button would remain next to them.
            cbHouseType.Properties.Buttons.Clear();
            cbHouseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), deleteButton });

            // The housing type combo is set up the same way as the house type combo. Its Delete
            // button reaches comboDelete_ButtonClick through the ButtonClick handler wired in the
            // designer.
            cbHousingType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cbHousingType.Properties.Buttons.Clear();
            cbHousingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), deleteButton });

            // The flat type combo gets the same pick-only style and the same Combo and Delete
            // button pair.
            cbFlatType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cbFlatType.Properties.Buttons.Clear();
            cbFlatType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), deleteButton });

            // The structure type combo is the fourth and last one to get the Delete button. The
            // other address combos keep only the designer's Combo button.
            cbStructureType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cbStructureType.Properties.Buttons.Clear();
            cbStructureType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), deleteButton });

            // Hides the page titled 'Запрос по лицу', whose layout group contains no items. This
            // leaves the address page as the only visible tab.
            xtraTabPage1.PageVisible = false;

            // OK takes the address entered (the addres setter builds it from the controls) and closes the form with OK.
            btnOk.Click += (sender, e) => { addres = null; DialogResult = System.Windows.Forms.DialogResult.OK; };
        }

        /// <summary>
        /// Адрес для поиска
        /// </summary>
        public IS.DaldeNia.Core.Data.RosRegisterAddress addres
        {
            // Returns the address produced by the most recent setter run. rosAddres stays null
            // until addres has been assigned at least once, which in this class happens only in
            // the OK click handler.
            get
            {
                return rosAddres;
            }
            // The assigned value is never read. Any assignment, including null, discards the
            // previous rosAddres and builds a new one from the current state of the controls, so
            // the result reflects the form at the moment of the assignment.
            set
            {
                // Because the instance is new, a field whose control is empty or unselected keeps
                // the RosRegisterAddress default and not a value left over from an earlier build.
                rosAddres = new RosRegisterAddress();

                // Индекс
                rosAddres.PostalIndex = teIndex.Text;
 
                // Код региона (федерального значения)
                GetRegion(rosAddres);

                // Район области
                GetDistrictType(rosAddres);
                // Each address level follows the same two steps. The Get*Type call derives the
                // type from the selected Kladr's Abbreviation, and this check copies the same
                // item's Name. With no selection, both the type and the name stay unset.
                if (cbRegionDistrict.SelectedItem != null)
                    rosAddres.DistrictName = ((IS.DaldeNia.Core.Data.Kladr)cbRegionDistrict.SelectedItem).Name;
                                
                // Город
                GetCityType(rosAddres);
                // Example: a selected city item whose Abbreviation is 'г' receives CityType
                // dCity.Item1 from GetCityType, and this line copies the item's Name into
                // CityName.
                if (cbCity.SelectedItem != null)
                    rosAddres.CityName = ((IS.DaldeNia.Core.Data.Kladr)cbCity.SelectedItem).Name;

                // Район города 
                GetUrbanDistrictType(rosAddres);
                // The city district supplies both UrbanDistrictType and UrbanDistrictName. Only
                // the abbreviation 'р-н' yields a type, but the name is copied for any selected
                // item.
                if (cbCityDistrict.SelectedItem != null)
                    rosAddres.UrbanDistrictName = ((IS.DaldeNia.Core.Data.Kladr)cbCityDistrict.SelectedItem).Name;

                // Сельский совет
                GetSovietVillageType(rosAddres);
                // The rural settlement combo supplies the SovietVillage fields. A name is copied
                // even when GetSovietVillageType recognised no abbreviation and left the type
                // unset.
                if (cbRuralSettlement.SelectedItem != null)
                    rosAddres.SovietVillageName = ((IS.DaldeNia.Core.Data.Kladr)cbRuralSettlement.SelectedItem).Name;

                // Населенный пункт
                GetLocalityType(rosAddres);
                // Locality type and name come from cbVillage's selected Kladr item. Text typed
                // into the combo without a selection is not copied.
                if (cbVillage.SelectedItem != null)
                    rosAddres.LocalityName = ((IS.DaldeNia.Core.Data.Kladr)cbVillage.SelectedItem).Name;

                // Тип улицы
                GetStreetType(rosAddres);
                // The street is the last Kladr-based level. The fields that follow read numbers
                // from text and types from the fixed RosRegisterLocationType lists.
                if (cbStreet.SelectedItem != null)
                    rosAddres.StreetName = ((IS.DaldeNia.Core.Data.Kladr)cbStreet.SelectedItem).Name;

                // Тип дома
                if (cbHouseType.SelectedItem != null)
                    rosAddres.HouseType = ((RosRegisterLocationType)cbHouseType.SelectedItem).HouseType;
                
                // Номер дома
                if (!string.IsNullOrEmpty(teHouse.Text))
                    rosAddres.HouseValue = teHouse.Text;

                // Тип корпуса
                if (cbHousingType.SelectedItem != null)
                    rosAddres.HousingType = ((RosRegisterLocationType)cbHousingType.SelectedItem).HousingType;
                
                // Номер корпуса
                if (!string.IsNullOrEmpty(teHousing.Text))
                    rosAddres.HousingValue = teHousing.Text;
                           
                // Тип квартиры/офиса
                if (cbFlatType.SelectedItem != null)
                    rosAddres.ApartmentType = ((RosRegisterLocationType)cbFlatType.SelectedItem).ApartmentType;

                // Номер квартиры/офиса
                if (!string.IsNullOrEmpty(teFlat.Text))
                    rosAddres.ApartmentValue = teFlat.Text;

                // Тип строения
                if (cbStructureType.SelectedItem != null)
                    rosAddres.StructureType = ((RosRegisterLocationType)cbStructureType.SelectedItem).StructureType;

                // Номер строения
                if (!string.IsNullOrEmpty(teStructure.Text))
                    rosAddres.StructureValue = teStructure.Text;
                
            }
        }

        /// <summary>
        /// Определяет тип улицы
        /// </summary>
        /// <param name="rosAddres">Адрес</param>
        public void GetStreetType(RosRegisterAddress rosAddres)
        {
            // StreetType is left untouched when no street is selected. The setter calls this
            // method before it reads the street's Name.
            if (cbStreet.SelectedItem != null)
            {
                // Abbreviation is the short type word of the Kladr entry. It is lowercased in each
                // comparison below, so 'Ул' and 'ул' are treated the same.
                var abbr = ((IS.DaldeNia.Core.Data.Kladr)cbStreet.SelectedItem).Abbreviation;

                // These checks are separate ifs, not an else-if chain, so every comparison is
                // evaluated. An abbreviation that matches none of them leaves StreetType at its
                // current value. Example: 'Ул' becomes 'ул' and selects dStreets._410028001
                // further down.
                if (abbr.ToLower() == "аллея")
                    rosAddres.StreetType = dStreets._410001001;

                if (abbr.ToLower() == "б-р")
                    rosAddres.StreetType = dStreets._410002001;

                if (abbr.ToLower() == "въезд")
                    rosAddres.StreetType = dStreets._410003001;

                if (abbr.ToLower() == "дор")
                    rosAddres.StreetType = dStreets._410004001;

                if (abbr.ToLower() == "жт")
                    rosAddres.StreetType = dStreets._410005001;

                if (abbr.ToLower() == "заезд")
                    rosAddres.StreetType = dStreets._410006001;

                // Abbreviations that also name settlement kinds, such as 'аал', 'аул' and 'д', are
                // accepted here as well. They map to street-level codes, which are separate from
                // the LocalityType codes set in GetLocalityType.
                if (abbr.ToLower() == "аал")
                    rosAddres.StreetType = dStreets._410031001;

                if (abbr.ToLower() == "аул")
                    rosAddres.StreetType = dStreets._410032001;

                if (abbr.ToLower() == "км")
                    rosAddres.StreetType = dStreets._410007002;

                if (abbr.ToLower() == "высел")
                    rosAddres.StreetType = dStreets._410033001;

                if (abbr.ToLower() == "кольцо")
                    rosAddres.StreetType = dStreets._410008001;

                if (abbr.ToLower() == "д")
                    rosAddres.StreetType = dStreets._410035001;

                if (abbr.ToLower() == "линия")
                    rosAddres.StreetType = dStreets._410009001;

                if (abbr.ToLower() == "ж/д_будка")
                    rosAddres.StreetType = dStreets._410036001;

                if (abbr.ToLower() == "ж/д_казарм")
                    rosAddres.StreetType = dStreets._410037001;

                if (abbr.ToLower() == "ж/д_оп")
                    rosAddres.StreetType = dStreets._410038001;

                if (abbr.ToLower() == "ж/д_пост")
                    rosAddres.StreetType = dStreets._410039001;

                if (abbr.ToLower() == "ж/д_рзд")
                    rosAddres.StreetType = dStreets._410040001;

                if (abbr.ToLower() == "ж/д_ст")
                    rosAddres.StreetType = dStreets._410041001;

                if (abbr.ToLower() == "наб")
                    rosAddres.StreetType = dStreets._410010001;

                if (abbr.ToLower() == "казарма")
                    rosAddres.StreetType = dStreets._410042001;

                if (abbr.ToLower() == "парк")
                    rosAddres.StreetType = dStreets._410012001;

                if (abbr.ToLower() == "м")
                    rosAddres.StreetType = dStreets._410043001;

                if (abbr.ToLower() == "мкр")
                    rosAddres.StreetType = dStreets._410044001;

                if (abbr.ToLower() == "нп")
                    rosAddres.StreetType = dStreets._410045001;

                if (abbr.ToLower() == "остров")
                    rosAddres.StreetType = dStreets._410011001;

                if (abbr.ToLower() == "п")
                    rosAddres.StreetType = dStreets._410047001;

                if (abbr.ToLower() == "пр")
                    rosAddres.StreetType = dStreets._410049001;

                if (abbr.ToLower() == "пст")
                    rosAddres.StreetType = dStreets._410050001;

                if (abbr.ToLower() == "пер")
                    rosAddres.StreetType = dStreets._410013001;

                if (abbr.ToLower() == "починок")
                    rosAddres.StreetType = dStreets._410052001;

                if (abbr.ToLower() == "по")
                    rosAddres.StreetType = dStreets._410048001;

                if (abbr.ToLower() == "переезд")
                    rosAddres.StreetType = dStreets._410014001;

                if (abbr.ToLower() == "рзд")
                    rosAddres.StreetType = dStreets._410053001;

                if (abbr.ToLower() == "пл")
                    rosAddres.StreetType = dStreets._410015001;

                if (abbr.ToLower() == "с")
                    rosAddres.StreetType = dStreets._410054001;

                if (abbr.ToLower() == "сл")
                    rosAddres.StreetType = dStreets._410055001;

                if (abbr.ToLower() == "ст")
                    rosAddres.StreetType = dStreets._410056001;

                if (abbr.ToLower() == "плка")
                    rosAddres.StreetType = dStreets._410016001;

                if (abbr.ToLower() == "проезд")
                    rosAddres.StreetType = dStreets._410017001;

                if (abbr.ToLower() == "х")
                    rosAddres.StreetType = dStreets._410057001;

                if (abbr.ToLower() == "городок")
                    rosAddres.StreetType = dStreets._410034001;

                if (abbr.ToLower() == "тер")
                    rosAddres.StreetType = dStreets._410025001;

                if (abbr.ToLower() == "ж/д_платф")
                    rosAddres.StreetType = dStreets._410058001;

                if (abbr.ToLower() == "кв-л")
                    rosAddres.StreetType = dStreets._410006002;

                if (abbr.ToLower() == "арбан")
                    rosAddres.StreetType = dStreets._410059001;

                if (abbr.ToLower() == "снт")
                    rosAddres.StreetType = dStreets._410063001;

                if (abbr.ToLower() == "лпх")
                    rosAddres.StreetType = dStreets._410064001;

                if (abbr.ToLower() == "пр-кт")
                    rosAddres.StreetType = dStreets._410018001;

                if (abbr.ToLower() == "просек")
                    rosAddres.StreetType = dStreets._410019001;

                if (abbr.ToLower() == "проселок")
                    rosAddres.StreetType = dStreets._410020001;

                if (abbr.ToLower() == "проулок")
                    rosAddres.StreetType = dStreets._410021001;

                if (abbr.ToLower() == "сад")
                    rosAddres.StreetType = dStreets._410022001;

                if (abbr.ToLower() == "сквер")
                    rosAddres.StreetType = dStreets._410023001;

                if (abbr.ToLower() == "стр")
                    rosAddres.StreetType = dStreets._410024001;

                if (abbr.ToLower() == "тер")
                    rosAddres.StreetType = dStreets._410025001;

                if (abbr.ToLower() == "тракт")
                    rosAddres.StreetType = dStreets._410026001;

                if (abbr.ToLower() == "туп")
                    rosAddres.StreetType = dStreets._410027001;

                if (abbr.ToLower() == "ул")
                    rosAddres.StreetType = dStreets._410028001;

                if (abbr.ToLower() == "учк")
                    rosAddres.StreetType = dStreets._410029001;

                if (abbr.ToLower() == "ш")
                    rosAddres.StreetType = dStreets._410030001;

                if (abbr.ToLower() == "городок")
                    rosAddres.StreetType = dStreets._410034001;

                if (abbr.ToLower() == "платф")
                    rosAddres.StreetType = dStreets._410046001;

                if (abbr.ToLower() == "полустанок")
                    rosAddres.StreetType = dStreets._410051001;

                if (abbr.ToLower() == "спуск")
                    rosAddres.StreetType = dStreets._410060001;

                if (abbr.ToLower() == "канал")
                    rosAddres.StreetType = dStreets._410061001;

                if (abbr.ToLower() == "гск")
                    rosAddres.StreetType = dStreets._410062001;

                if (abbr.ToLower() == "снт")
                    rosAddres.StreetType = dStreets._410063001;

                if (abbr.ToLower() == "лпх")
                    rosAddres.StreetType = dStreets._410064001;

                if (abbr.ToLower() == "проток")
                    rosAddres.StreetType = dStreets._410065001;

                if (abbr.ToLower() == "коса")
                    rosAddres.StreetType = dStreets._410066001;

                if (abbr.ToLower() == "вал")
                    rosAddres.StreetType = dStreets._410067001;

                if (abbr.ToLower() == "ферма")
                    rosAddres.StreetType = dStreets._410068001;

                if (abbr.ToLower() == "мост")
                    rosAddres.StreetType = dStreets._410069001;

                if (abbr.ToLower() == "ряды")
                    rosAddres.StreetType = dStreets._410070001;

                if (abbr.ToLower() == "а/я")
                    rosAddres.StreetType = dStreets._410071001;

                if (abbr.ToLower() == "берег")
                    rosAddres.StreetType = dStreets._410072001;

                if (abbr.ToLower() == "просека")
                    rosAddres.StreetType = dStreets._410073001;

                if (abbr.ToLower() == "бугор")
                    rosAddres.StreetType = dStreets._410074001;
                                                
                if (abbr.ToLower() == "протока")
                    rosAddres.StreetType = dStreets._410075001;

                if (abbr.ToLower() == "зона")
                    rosAddres.StreetType = dStreets._410076001;
            }
        }

        /// <summary>
        /// Определяет тип населенного пункта
        /// </summary>
        /// <param name="rosAddres">Адрес</param>
        public void GetLocalityType(RosRegisterAddress rosAddres)
        {
            // Uses the same abbreviation-to-enum scheme as GetStreetType but writes LocalityType
            // from the locality combo. Without a selection the method does nothing.
            if (cbVillage.SelectedItem != null)
            {
                // The comparison below is exact after lowercasing, so an abbreviation with extra
                // spaces or punctuation will not match any branch.
                var abbr = ((IS.DaldeNia.Core.Data.Kladr)cbVillage.SelectedItem).Abbreviation;

                // The codes run from _100000000 for 'аал' upward in the order of the checks.
                // Example: an Abbreviation of 'С' becomes 'с' and gets
                // dInhabitedLocalities._100000029.
                if (abbr.ToLower() == "аал")
                    rosAddres.LocalityType = dInhabitedLocalities._100000000;
                                
                if (abbr.ToLower() == "аул")
                    rosAddres.LocalityType = dInhabitedLocalities._100000001;
                                  
                if (abbr.ToLower() == "волость")
                    rosAddres.LocalityType = dInhabitedLocalities._100000002;

                if (abbr.ToLower() == "высел")
                    rosAddres.LocalityType = dInhabitedLocalities._100000003;

                // 'г' is accepted here as well as in GetCityType, so a town chosen in the locality
                // combo still receives a LocalityType.
                if (abbr.ToLower() == "г")
                    rosAddres.LocalityType = dInhabitedLocalities._100000004;

                if (abbr.ToLower() == "д")
                    rosAddres.LocalityType = dInhabitedLocalities._100000005;

                if (abbr.ToLower() == "дп")
                    rosAddres.LocalityType = dInhabitedLocalities._100000006;

                if (abbr.ToLower() == "ж/д_будка")
                    rosAddres.LocalityType = dInhabitedLocalities._100000007;

                if (abbr.ToLower() == "ж/д_казарм")
                    rosAddres.LocalityType = dInhabitedLocalities._100000008;

                if (abbr.ToLower() == "ж/д_оп")
                    rosAddres.LocalityType = dInhabitedLocalities._100000009;

                if (abbr.ToLower() == "ж/д_пост")
                    rosAddres.LocalityType = dInhabitedLocalities._100000010;

                if (abbr.ToLower() == "ж/д_рзд")
                    rosAddres.LocalityType = dInhabitedLocalities._100000011;

                if (abbr.ToLower() == "ж/д_ст")
                    rosAddres.LocalityType = dInhabitedLocalities._100000012;

                if (abbr.ToLower() == "заимка")
                    rosAddres.LocalityType = dInhabitedLocalities._100000013;

                if (abbr.ToLower() == "казарма")
                    rosAddres.LocalityType = dInhabitedLocalities._100000014;

                if (abbr.ToLower() == "кп")
                    rosAddres.LocalityType = dInhabitedLocalities._100000015;

                if (abbr.ToLower() == "м")
                    rosAddres.LocalityType = dInhabitedLocalities._100000016;

                if (abbr.ToLower() == "мкр")
                    rosAddres.LocalityType = dInhabitedLocalities._100000017;

                if (abbr.ToLower() == "нп")
                    rosAddres.LocalityType = dInhabitedLocalities._100000018;

                if (abbr.ToLower() == "остров")
                    rosAddres.LocalityType = dInhabitedLocalities._100000019;

                if (abbr.ToLower() == "п")
                    rosAddres.LocalityType = dInhabitedLocalities._100000020;

                if (abbr.ToLower() == "пр")
                    rosAddres.LocalityType = dInhabitedLocalities._100000021;

                if (abbr.ToLower() == "пст")
                    rosAddres.LocalityType = dInhabitedLocalities._100000022;
                
                if (abbr.ToLower() == "пгт")
                    rosAddres.LocalityType = dInhabitedLocalities._100000023;

                if (abbr.ToLower() == "починок")
                    rosAddres.LocalityType = dInhabitedLocalities._100000024;

                if (abbr.ToLower() == "по")
                    rosAddres.LocalityType = dInhabitedLocalities._100000025;

                if (abbr.ToLower() == "промзона")
                    rosAddres.LocalityType = dInhabitedLocalities._100000026;

                if (abbr.ToLower() == "рзд")
                    rosAddres.LocalityType = dInhabitedLocalities._100000027;

                if (abbr.ToLower() == "рп")
                    rosAddres.LocalityType = dInhabitedLocalities._100000028;
 
                if (abbr.ToLower() == "с")
                    rosAddres.LocalityType = dInhabitedLocalities._100000029;
                  
                if (abbr.ToLower() == "сл")
                    rosAddres.LocalityType = dInhabitedLocalities._100000030;

                if (abbr.ToLower() == "ст")
                    rosAddres.LocalityType = dInhabitedLocalities._100000031;

                if (abbr.ToLower() == "ст-ца")
                    rosAddres.LocalityType = dInhabitedLocalities._100000032;

                if (abbr.ToLower() == "у")
                    rosAddres.LocalityType = dInhabitedLocalities._100000033;

                if (abbr.ToLower() == "х")
                    rosAddres.LocalityType = dInhabitedLocalities._100000034;

                if (abbr.ToLower() == "городок")
                    rosAddres.LocalityType = dInhabitedLocalities._100000035;

                if (abbr.ToLower() == "тер")
                    rosAddres.LocalityType = dInhabitedLocalities._100000036;

                if (abbr.ToLower() == "ж/д_платф")
                    rosAddres.LocalityType = dInhabitedLocalities._100000037;

                if (abbr.ToLower() == "кв-л")
                    rosAddres.LocalityType = dInhabitedLocalities._100000038;

                if (abbr.ToLower() == "арбан")
                    rosAddres.LocalityType = dInhabitedLocalities._100000039;

                if (abbr.ToLower() == "снт")
                    rosAddres.LocalityType = dInhabitedLocalities._100000040;

                if (abbr.ToLower() == "лпх")
                    rosAddres.LocalityType = dInhabitedLocalities._100000041;

                if (abbr.ToLower() == "погост")
                    rosAddres.LocalityType = dInhabitedLocalities._100000042;

                if (abbr.ToLower() == "кордон")
                    rosAddres.LocalityType = dInhabitedLocalities._100000043;

                if (abbr.ToLower() == "автодорога")
                    rosAddres.LocalityType = dInhabitedLocalities._100000044;

                if (abbr.ToLower() == "жилрайон")
                    rosAddres.LocalityType = dInhabitedLocalities._100000045;

                if (abbr.ToLower() == "жилзона")
                    rosAddres.LocalityType = dInhabitedLocalities._100000046;

                if (abbr.ToLower() == "массив")
                    rosAddres.LocalityType = dInhabitedLocalities._100000047;
            }
        }

        /// <summary>
        /// Определяет тип сельского совета
        /// </summary>
        /// <param name="rosAddres">Адрес</param>
        public void GetSovietVillageType(RosRegisterAddress rosAddres)
        {
            // Only 'сс' and 'волость' are recognised. Any other abbreviation on the rural
            // settlement item leaves SovietVillageType unset, while the setter still copies
            // SovietVillageName.
            if (cbRuralSettlement.SelectedItem != null)
            {
                var abbr = ((IS.DaldeNia.Core.Data.Kladr)cbRuralSettlement.SelectedItem).Abbreviation;

                if (abbr.ToLower() == "сс")
                    rosAddres.SovietVillageType = dSovietVillage.Item1;

                if (abbr.ToLower() == "волость")
                    rosAddres.SovietVillageType = dSovietVillage.Item2;
            }
        }

        /// <summary>
        /// Определяет тип района в городе
        /// </summary>
        /// <param name="rosAddres">Адрес</param>
        public void GetUrbanDistrictType(RosRegisterAddress rosAddres)
        {
            // A single abbreviation, 'р-н', maps to dUrbanDistrict.Item. Any other city district
            // abbreviation leaves UrbanDistrictType unset.
            if (cbCityDistrict.SelectedItem != null)
            {
                var abbr = ((IS.DaldeNia.Core.Data.Kladr)cbCityDistrict.SelectedItem).Abbreviation;

                if (abbr.ToLower() == "р-н")
                    rosAddres.UrbanDistrictType = dUrbanDistrict.Item;
            }
        }

        /// <summary>
        /// Определяет тип города
        /// </summary>
        /// <param name="rosAddres">Адрес</param>
        public void GetCityType(RosRegisterAddress rosAddres)
        {
            // Sixteen abbreviations are recognised and map, in the order of the checks, to
            // dCity.Item1 through dCity.Item16. For example, 'пгт' gives Item2 and 'п' gives
            // Item16.
            if (cbCity.SelectedItem != null)
            {
                var abbr = ((IS.DaldeNia.Core.Data.Kladr)cbCity.SelectedItem).Abbreviation;

                if (abbr.ToLower() == "г")
                    rosAddres.CityType = dCity.Item1;

                if (abbr.ToLower() == "пгт")
                    rosAddres.CityType = dCity.Item2;

                if (abbr.ToLower() == "рп")
                    rosAddres.CityType = dCity.Item3;

                if (abbr.ToLower() == "кп")
                    rosAddres.CityType = dCity.Item4;

                if (abbr.ToLower() == "дп")
                    rosAddres.CityType = dCity.Item5;

                if (abbr.ToLower() == "сс")
                    rosAddres.CityType = dCity.Item6;

                if (abbr.ToLower() == "са")
                    rosAddres.CityType = dCity.Item7;

                if (abbr.ToLower() == "со")
                    rosAddres.CityType = dCity.Item8;

                if (abbr.ToLower() == "волость")
                    rosAddres.CityType = dCity.Item9;

                if (abbr.ToLower() == "по")
                    rosAddres.CityType = dCity.Item10;

                if (abbr.ToLower() == "тер")
                    rosAddres.CityType = dCity.Item11;

                if (abbr.ToLower() == "сумон")
                    rosAddres.CityType = dCity.Item12;

                if (abbr.ToLower() == "спос")
                    rosAddres.CityType = dCity.Item13;

                if (abbr.ToLower() == "смо")
                    rosAddres.CityType = dCity.Item14;

                if (abbr.ToLower() == "массив")
                    rosAddres.CityType = dCity.Item15;

                if (abbr.ToLower() == "п")
                    rosAddres.CityType = dCity.Item16;
            }
        }

        /// <summary>
        /// Определяет район района в области
        /// </summary>
        /// <param name="rosAddres">Адрес</param>
        public void GetDistrictType(RosRegisterAddress rosAddres)
        {
            // This method returns early instead of wrapping its body in an if, as the other
            // Get*Type methods do. The effect is the same: with no selection, DistrictType is not
            // set.
            if (cbRegionDistrict.SelectedItem == null)
                return;

            var abbr = ((IS.DaldeNia.Core.Data.Kladr)cbRegionDistrict.SelectedItem).Abbreviation;

            // 'р-н' maps to dDistrict.Item, and the next four abbreviations ('у', 'тер', 'кожуун',
            // 'ао') map in order to Item1 through Item4.
            if (abbr.ToLower() == "р-н")
                rosAddres.DistrictType = dDistrict.Item;

            if (abbr.ToLower() == "у")
                rosAddres.DistrictType = dDistrict.Item1;

            if (abbr.ToLower() == "тер")
                rosAddres.DistrictType = dDistrict.Item2;

            if (abbr.ToLower() == "кожуун")
                rosAddres.DistrictType = dDistrict.Item3;

            if (abbr.ToLower() == "ао")
                rosAddres.DistrictType = dDistrict.Item4;
        }

        /// <summary>
        /// Определяет код региона
        /// </summary>
        /// <param name="rosAddres">Адрес</param>
        public void GetRegion(RosRegisterAddress rosAddres)
        {
            // The region number comes from the platform's current context, not from any control on
            // this form. GetRegion therefore gives the same result however the fields are filled.
            var code = IS.DaldeNia.Platform.DAL.Common.Current.RegionCode;

            // Each recognised number N sets dRegionsRF.itemN, for example 54 gives item54. The
            // comparisons are independent ifs, so at most one of them can match a given code.
            if (code == 1)
                rosAddres.RegionCode = dRegionsRF.item1;

            if (code == 2)
                rosAddres.RegionCode = dRegionsRF.item2;

            if (code == 3)
                rosAddres.RegionCode = dRegionsRF.item3;

            if (code == 4)
                rosAddres.RegionCode = dRegionsRF.item4;

            if (code == 5)
                rosAddres.RegionCode = dRegionsRF.item5;

            if (code == 6)
                rosAddres.RegionCode = dRegionsRF.item6;

            if (code == 7)
                rosAddres.RegionCode = dRegionsRF.item7;

            if (code == 8)
                rosAddres.RegionCode = dRegionsRF.item8;

            if (code == 9)
                rosAddres.RegionCode = dRegionsRF.item9;

            if (code == 10)
                rosAddres.RegionCode = dRegionsRF.item10;

            if (code == 11)
                rosAddres.RegionCode = dRegionsRF.item11;

            if (code == 12)
                rosAddres.RegionCode = dRegionsRF.item12;

            if (code == 13)
                rosAddres.RegionCode = dRegionsRF.item13;

            if (code == 14)
                rosAddres.RegionCode = dRegionsRF.item14;

            if (code == 15)
                rosAddres.RegionCode = dRegionsRF.item15;

            if (code == 16)
                rosAddres.RegionCode = dRegionsRF.item16;

            if (code == 17)
                rosAddres.RegionCode = dRegionsRF.item17;

            if (code == 18)
                rosAddres.RegionCode = dRegionsRF.item18;

            if (code == 19)
                rosAddres.RegionCode = dRegionsRF.item19;

            if (code == 20)
                rosAddres.RegionCode = dRegionsRF.item20;

            if (code == 21)
                rosAddres.RegionCode = dRegionsRF.item21;

            if (code == 22)
                rosAddres.RegionCode = dRegionsRF.item22;

            if (code == 23)
                rosAddres.RegionCode = dRegionsRF.item23;

            if (code == 24)
                rosAddres.RegionCode = dRegionsRF.item24;

            if (code == 25)
                rosAddres.RegionCode = dRegionsRF.item25;

            if (code == 26)
                rosAddres.RegionCode = dRegionsRF.item26;

            if (code == 27)
                rosAddres.RegionCode = dRegionsRF.item27;

            if (code == 28)
                rosAddres.RegionCode = dRegionsRF.item28;

            if (code == 29)
                rosAddres.RegionCode = dRegionsRF.item29;

            if (code == 30)
                rosAddres.RegionCode = dRegionsRF.item30;

            if (code == 31)
                rosAddres.RegionCode = dRegionsRF.item31;

            if (code == 32)
                rosAddres.RegionCode = dRegionsRF.item32;

            if (code == 33)
                rosAddres.RegionCode = dRegionsRF.item33;

            if (code == 34)
                rosAddres.RegionCode = dRegionsRF.item34;

            if (code == 35)
                rosAddres.RegionCode = dRegionsRF.item35;

            if (code == 36)
                rosAddres.RegionCode = dRegionsRF.item36;

            if (code == 37)
                rosAddres.RegionCode = dRegionsRF.item37;

            if (code == 38)
                rosAddres.RegionCode = dRegionsRF.item38;

            if (code == 39)
                rosAddres.RegionCode = dRegionsRF.item39;

            if (code == 40)
                rosAddres.RegionCode = dRegionsRF.item40;

            if (code == 41)
                rosAddres.RegionCode = dRegionsRF.item41;

            if (code == 42)
                rosAddres.RegionCode = dRegionsRF.item42;

            if (code == 43)
                rosAddres.RegionCode = dRegionsRF.item43;

            if (code == 44)
                rosAddres.RegionCode = dRegionsRF.item44;

            if (code == 45)
                rosAddres.RegionCode = dRegionsRF.item45;

            if (code == 46)
                rosAddres.RegionCode = dRegionsRF.item46;

            if (code == 47)
                rosAddres.RegionCode = dRegionsRF.item47;

            if (code == 48)
                rosAddres.RegionCode = dRegionsRF.item48;

            if (code == 49)
                rosAddres.RegionCode = dRegionsRF.item49;

            if (code == 50)
                rosAddres.RegionCode = dRegionsRF.item50;

            if (code == 51)
                rosAddres.RegionCode = dRegionsRF.item51;

            if (code == 52)
                rosAddres.RegionCode = dRegionsRF.item52;

            if (code == 53)
                rosAddres.RegionCode = dRegionsRF.item53;

            if (code == 54)
                rosAddres.RegionCode = dRegionsRF.item54;

            if (code == 55)
                rosAddres.RegionCode = dRegionsRF.item55;

            if (code == 56)
                rosAddres.RegionCode = dRegionsRF.item56;

            if (code == 57)
                rosAddres.RegionCode = dRegionsRF.item57;

            if (code == 58)
                rosAddres.RegionCode = dRegionsRF.item58;

            if (code == 59)
                rosAddres.RegionCode = dRegionsRF.item59;

            if (code == 60)
                rosAddres.RegionCode = dRegionsRF.item60;

            if (code == 61)
                rosAddres.RegionCode = dRegionsRF.item61;

            if (code == 62)
                rosAddres.RegionCode = dRegionsRF.item62;

            if (code == 63)
                rosAddres.RegionCode = dRegionsRF.item63;

            if (code == 64)
                rosAddres.RegionCode = dRegionsRF.item64;

            if (code == 65)
                rosAddres.RegionCode = dRegionsRF.item65;

            if (code == 66)
                rosAddres.RegionCode = dRegionsRF.item66;

            if (code == 67)
                rosAddres.RegionCode = dRegionsRF.item67;

            if (code == 68)
                rosAddres.RegionCode = dRegionsRF.item68;

            if (code == 69)
                rosAddres.RegionCode = dRegionsRF.item69;

            if (code == 70)
                rosAddres.RegionCode = dRegionsRF.item70;

            if (code == 71)
                rosAddres.RegionCode = dRegionsRF.item71;

            if (code == 72)
                rosAddres.RegionCode = dRegionsRF.item72;

            if (code == 73)
                rosAddres.RegionCode = dRegionsRF.item73;

            if (code == 74)
                rosAddres.RegionCode = dRegionsRF.item74;

            if (code == 75)
                rosAddres.RegionCode = dRegionsRF.item75;

            if (code == 76)
                rosAddres.RegionCode = dRegionsRF.item76;

            if (code == 77)
                rosAddres.RegionCode = dRegionsRF.item77;

            if (code == 78)
                rosAddres.RegionCode = dRegionsRF.item78;

            // The consecutive range ends at 79. After it, only a few scattered numbers have an
            // entry.
            if (code == 79)
                rosAddres.RegionCode = dRegionsRF.item79;

            // The numbers handled above 79 are 83, 86, 87, 89, 98 and 99. Any other value, such as
            // 0 or 80, leaves RegionCode as the freshly created RosRegisterAddress initialises it.
            if (code == 83)
                rosAddres.RegionCode = dRegionsRF.item83;

            if (code == 86)
                rosAddres.RegionCode = dRegionsRF.item86;

            if (code == 87)
                rosAddres.RegionCode = dRegionsRF.item87;

            if (code == 89)
                rosAddres.RegionCode = dRegionsRF.item89;

            if (code == 98)
                rosAddres.RegionCode = dRegionsRF.item98;

            if (code == 99)
                rosAddres.RegionCode = dRegionsRF.item99;
        }

        /// <summary>
        /// Открывает форму
        /// </summary>
        /// <returns>Возвращает адрес</returns>
        public object Execute()
        {
            // DialogResult is checked after ShowDialog returns; btnOk's handler (constructor) sets OK.
            this.ShowDialog();

            // Cancel, closing the window, or any result other than OK makes Execute return null.
            // The return type is object, so callers must test for null before casting to
            // RosRegisterAddress.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The addres getter only returns rosAddres, which btnOk's handler has just built.
                return addres;
            }

            return null;
        }

        /// <summary>
        /// Обработчик кнопки Закрыть
        /// </summary>
        /// <param name="sender">Кнопка</param>
        /// <param name="e">Данные</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel's DialogResult is already Cancel from the designer. Assigning it here as
            // well ends the modal loop of ShowDialog with the same result.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Обработчик кнопки Индекс
        /// </summary>
        /// <param name="sender">Кнопка</param>
        /// <param name="e">Данные</param>
        private void btnIndex_Click(object sender, EventArgs e)
        {
            // ind is passed by ref to every GetIndex call and acts as the stop condition. Each
            // broader lookup runs only while ind is still empty after the previous call, in the
            // order street, locality, city, region district.
            string ind = string.Empty;
            
            // По улице
            if (cbStreet.SelectedIndex > -1)
                teIndex.Text = _kladrClient.GetIndex(((IS.DaldeNia.Core.Data.Street)cbStreet.SelectedItem).Code, ref ind);

            // По нас. пункту
            if (cbVillage.SelectedIndex > -1 && ind == string.Empty)
                teIndex.Text = _kladrClient.GetIndex(((IS.DaldeNia.Core.Data.Kladr)cbVillage.SelectedItem).Code, ref ind);

            // По городу
            if (cbCity.SelectedIndex > -1 && ind == string.Empty)
                teIndex.Text = _kladrClient.GetIndex(((IS.DaldeNia.Core.Data.Kladr)cbCity.SelectedItem).Code, ref ind);

            // По району области 
            if (cbRegionDistrict.SelectedIndex > -1 && ind == string.Empty)
                teIndex.Text = _kladrClient.GetIndex(((IS.DaldeNia.Core.Data.Kladr)cbRegionDistrict.SelectedItem).Code, ref ind);

            // If no lookup fills ind, lbIndex keeps its previous text. teIndex, however, still
            // receives the return value of every GetIndex call that ran, and the last one wins.
            // With nothing selected, no call runs and teIndex is unchanged.
            if (!string.IsNullOrEmpty(ind))
                lbIndex.Text = ind;
        }

        /// <summary>
        /// Обработчик кнопки удалить в ComboBox
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">Данные</param>
        private void comboDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete button acts here. The Combo button that every address combo also
            // routes to this handler falls through and keeps its normal drop-down behaviour.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                ((DevExpress.XtraEditors.ComboBoxEdit)sender).Text = "";
                // The postal index is recalculated from whatever selections remain. sender and e
                // are passed as null, which btnIndex_Click does not read.
                btnIndex_Click(null, null);
            }
        }

        #endregion

        #region Заполнение справочников

        /// <summary>
        /// Загружает список районов области/ГО
        /// </summary>
        /// <param name="sender">ComboBoxEdit</param>
        /// <param name="e">Данные</param>
        private void cbRegionDistrict_Enter(object sender, EventArgs e)
        {
            // The text is captured before Items.Clear because the list is rebuilt on every entry.
            // FillKladrComboBox needs the old text to restore the user's choice afterwards.
            string comboText = cbRegionDistrict.Text;
            
            cbRegionDistrict.Properties.Items.Clear();

            var regionDist = cbRegionDistrict.Properties.Items;
            // Region districts are always queried by the current region's KladrCode and sorted by
            // Name before they are added to the emptied list.
            var list = _kladrClient.GetRegionDictrict(currentRegion.KladrCode).OrderBy(x => x.Name).ToArray();
            regionDist.AddRange(list);

            // Restores the previous choice, either as a selected item or as plain text, now that
            // the old items are gone.
            FillKladrComboBox(cbRegionDistrict, comboText);

            // The popup opens automatically only when _initializing is false and the reloaded list
            // is not empty. sender is cast to ComboBoxEdit, which works because the wired
            // DataComboBoxEdit controls are also passed where a ComboBoxEdit is expected.
            if (!_initializing && ((DevExpress.XtraEditors.ComboBoxEdit)sender).Properties.Items.Count > 0)
                (sender as DevExpress.XtraEditors.ComboBoxEdit).ShowPopup();
        }

        /// <summary>
        /// Restores a combo's choice after its Items were rebuilt. When nothing is selected, it
        /// selects the first Kladr whose FullName equals the saved text. If none matches, it puts
        /// the saved text back as plain text. Example: a saved 'X' with a reloaded item whose
        /// FullName is 'X' selects that item.
        /// </summary>
        private void FillKladrComboBox(DevExpress.XtraEditors.ComboBoxEdit comboBox, string comboText)
        {
            // A combo that still has a selection after the reload is left alone.
            if (comboBox.SelectedIndex == -1)
            {
                if (comboBox.Properties.Items != null)
                {
                    // OfType skips items that are not Kladr, so for combos holding other item
                    // types only the text is restored.
                    var listKladr = comboBox.Properties.Items.OfType<IS.DaldeNia.Core.Data.Kladr>().ToList();
                    if (listKladr != null)
                    {
                        // The match is an exact, case-sensitive string comparison on FullName. If
                        // several items share the same FullName, FirstOrDefault picks the first
                        // one in the Name-sorted list.
                        comboBox.SelectedItem = listKladr.FirstOrDefault(x => x.FullName == comboText);
                    }
                }
                // If the assignment found nothing, SelectedIndex is still -1 and the saved text is
                // written back, so typed text survives the reload. An empty saved text simply
                // leaves the field empty.
                if (comboBox.SelectedIndex == -1)
                {
                    comboBox.Text = comboText;
                }
            }
        }

        /// <summary>
        /// Загружает список городов
        /// </summary>
        /// <param name="sender">ComboBoxEdit</param>
        /// <param name="e">Данные</param>
        private void cbCity_Enter(object sender, EventArgs e)
        {
            // The city list is rebuilt from scratch on each entry, and the text is saved before
            // clearing so it can be restored afterwards.
            string comboText = cbCity.Text;
            
            cbCity.Properties.Items.Clear();

            // По РО/ГО
            if (cbRegionDistrict.SelectedIndex > -1)
            {
                // With a region district chosen, cities are first loaded for that district. Only
                // if it returns none are the region's cities loaded, so the list never mixes the
                // two scopes.
                FillCityFromRegionDistrict();
                // По области
                if (cbCity.Properties.Items.Count <= 0)
                    FillCityFromRegion();
            }
            else
            { 
                // По области
                FillCityFromRegion();
            }

            // Applies the same restore-and-popup sequence used by every address combo.
            FillKladrComboBox(cbCity, comboText);

            if (!_initializing && ((DevExpress.XtraEditors.ComboBoxEdit)sender).Properties.Items.Count > 0)
                (sender as DevExpress.XtraEditors.ComboBoxEdit).ShowPopup();
        }

        /// <summary>
        /// Загружает список городов района
        /// </summary>
        private void FillCityFromRegionDistrict()
        {
            // This guard repeats the caller's check, so the method adds nothing when no district
            // is selected.
            if (cbRegionDistrict.SelectedIndex > -1)
            {
                var city = cbCity.Properties.Items;
                var list = _kladrClient.GetCity(((IS.DaldeNia.Core.Data.Kladr)cbRegionDistrict.SelectedItem).Code).OrderBy(x => x.Name).ToArray();
                city.AddRange(list);
            }
        }

        /// <summary>
        /// Загружает список городов области
        /// </summary>
        private void FillCityFromRegion()
        {
            // Loads every city under the current region's KladrCode, sorted by Name. Callers clear
            // Items first, so this appends to an empty list.
            var city = cbCity.Properties.Items;
            var list = _kladrClient.GetCity(currentRegion.KladrCode).OrderBy(x => x.Name).ToArray();
            city.AddRange(list);
        }

        /// <summary>
        /// Загружает список нас. пунктов
        /// </summary>
        /// <param name="sender">ComboBoxEdit</param>
        /// <param name="e">Данные</param>
        private void cbVillage_Enter(object sender, EventArgs e)
        {
            // Localities depend on the city and region district selections, so the list is
            // reloaded from those on every entry.
            string comboText = cbVillage.Text;
            
            cbVillage.Properties.Items.Clear();

            // По городу
            if (cbCity.SelectedIndex > -1)
            {
                // Scopes are tried from narrowest to widest: city, then region district, then the
                // whole region, moving on only while the list is still empty. Example: a city with
                // no localities and a selected district loads the district's localities; if that
                // is also empty, the region's are used.
                FillVillageFromCity();
                // По району области
                if (cbVillage.Properties.Items.Count <= 0)
                    FillVillageFromRegionDistrict();
                // По области
                if (cbVillage.Properties.Items.Count <= 0)
                    FillVillageFromRegion();
            }
            else 
            {
                // По району области
                if (cbRegionDistrict.SelectedIndex > -1)
                {
                    // Without a city, the region district is tried first and the region is used
                    // only if the district yields no localities.
                    FillVillageFromRegionDistrict();
                    // По области
                    if (cbVillage.Properties.Items.Count <= 0)
                        FillVillageFromRegion();
                }
                else
                    // По области 
                    FillVillageFromRegion();
            }

            // Restores the saved locality text or selection after the list was reloaded.
            FillKladrComboBox(cbVillage, comboText);

            if (!_initializing && ((DevExpress.XtraEditors.ComboBoxEdit)sender).Properties.Items.Count > 0)
                (sender as DevExpress.XtraEditors.ComboBoxEdit).ShowPopup();
        }

        /// <summary>
        /// Загружает список нас. пунктов по городу
        /// </summary>
        private void FillVillageFromCity()
        {
            // The locality query uses the selected city's Kladr Code as its parent code, and the
            // result is sorted by Name.
            if (cbCity.SelectedIndex > -1)
            {
                var village = cbVillage.Properties.Items;
                var list = _kladrClient.GetVillage(((IS.DaldeNia.Core.Data.Kladr)cbCity.SelectedItem).Code).OrderBy(x => x.Name).ToArray();
                village.AddRange(list);
            }
        }

        /// <summary>
        /// Загружает список нас. пунктов к области
        /// </summary>
        private void FillVillageFromRegion()
        {
            // The region-wide query is the last fallback for localities and always runs against
            // currentRegion.KladrCode.
            var village = cbVillage.Properties.Items;
            var list = _kladrClient.GetVillage(currentRegion.KladrCode).OrderBy(x => x.Name).ToArray();
            village.AddRange(list);
        }

        /// <summary>
        /// Загружает список нас. пунктов по району области
        /// </summary>
        private void FillVillageFromRegionDistrict()
        {
            // The district guard makes this method a no-op when no region district is selected.
            if (cbRegionDistrict.SelectedIndex > -1)
            {
                var village = cbVillage.Properties.Items;
                var list = _kladrClient.GetVillage(((IS.DaldeNia.Core.Data.Kladr)cbRegionDistrict.SelectedItem).Code).OrderBy(x => x.Name).ToArray();
                village.AddRange(list);
            }
        }

        /// <summary>
        /// Загружает список улиц
        /// </summary>
        /// <param name="sender">ComboBoxEdit</param>
        /// <param name="e">Данные</param>
        private void cbStreet_Enter(object sender, EventArgs e)
        {
            // The street text is saved before the list is cleared so FillKladrComboBox can
            // reselect the same street afterwards.
            string comboText = cbStreet.Text;
            
            cbStreet.Properties.Items.Clear();
            // Entering the street combo wipes the house number text, so a house entered before
            // revisiting the street must be entered again.
            teHouse.Text = "";

            // По нас. пункту 
            if ((cbVillage.SelectedIndex > -1))
            {
                // With a locality selected, its streets are loaded, falling back to the city's
                // streets when it has none. FillStreatFromCity adds nothing if no city is
                // selected, so in that case the list can end up empty.
                FillStreatFromVillage();
                // По городу 
                if (cbStreet.Properties.Items.Count <= 0)
                    FillStreatFromCity();
            }
            else 
                // По городу 
                if ((cbCity.SelectedIndex > -1))
                {
                    // Without a locality, the scope is the first selected of city, region district
                    // or region. These branches do not fall back further when their query returns
                    // no streets.
                    FillStreatFromCity();
                } 
                else
                if (cbRegionDistrict.SelectedIndex > -1) 
                {
                    // The region district is used only when neither a locality nor a city is
                    // selected.
                    FillStreatFromRegionDistrict();
                }
                else 
                {
                      // По области
                    FillStreatFromRegion();
                }
            
            // Restores the saved street after the reload, so a street chosen earlier stays
            // selected if it appears in the new list.
            FillKladrComboBox(cbStreet, comboText);

            if (!_initializing && ((DevExpress.XtraEditors.ComboBoxEdit)sender).Properties.Items.Count > 0)
                (sender as DevExpress.XtraEditors.ComboBoxEdit).ShowPopup();
        }

        /// <summary>
        /// Загружает список улиц по городу
        /// </summary>
        private void FillStreatFromCity()
        {
            // Streets of the selected city are queried by the city's Kladr Code and sorted by
            // Name.
            if (cbCity.SelectedIndex > -1)
            {
                var street = cbStreet.Properties.Items;
                var list = _kladrClient.GetStreet(((IS.DaldeNia.Core.Data.Kladr)cbCity.SelectedItem).Code).OrderBy(x => x.Name).ToArray();
                street.AddRange(list);
            }
        }

        /// <summary>
        /// Загружает список улиц по области
        /// </summary>
        private void FillStreatFromRegion()
        {
            // Region-wide streets are the widest scope and are reached only when no locality, city
            // or district is selected.
            var street = cbStreet.Properties.Items;
            var list = _kladrClient.GetStreet(currentRegion.KladrCode).OrderBy(x => x.Name).ToArray();
            street.AddRange(list);
        }

        /// <summary>
        /// Загружает список улиц по району области
        /// </summary>
        private void FillStreatFromRegionDistrict()
        {
            // Guarded like the other Fill methods, so it adds nothing when no district is
            // selected.
            if (cbRegionDistrict.SelectedIndex > -1)
            {
                var street = cbStreet.Properties.Items;
                var list = _kladrClient.GetStreet(((IS.DaldeNia.Core.Data.Kladr)cbRegionDistrict.SelectedItem).Code).OrderBy(x => x.Name).ToArray();
                street.AddRange(list);
            }
        }

        /// <summary>
        /// Загружает список улиц по нас. пункту
        /// </summary>
        private void FillStreatFromVillage()
        {
            // Streets of the selected locality are queried by the locality's Kladr Code.
            if (cbVillage.SelectedIndex > -1)
            {
                var street = cbStreet.Properties.Items;
                var list = _kladrClient.GetStreet(((IS.DaldeNia.Core.Data.Kladr)cbVillage.SelectedItem).Code).OrderBy(x => x.Name).ToArray();
                street.AddRange(list);
            }
        }

        /// <summary>
        /// Загружает список домов
        /// </summary>
        /// <param name="sender">ComboBoxEdit</param>
        /// <param name="e">Данные</param>
        private void teHouse_Enter(object sender, EventArgs e)
        {
            // The house text is saved before both lists are cleared so it can be restored
            // afterwards.
            string comboText = teHouse.Text;
            
            teHouse.Properties.Items.Clear();
            // Housing values belong to a particular house number, so the housing list and its text
            // are reset whenever the house field is entered.
            teHousing.Properties.Items.Clear();
            teHousing.Text = "";

            // Houses need a street or a locality. With neither selected, the list stays empty and
            // only the saved text is put back.
            if (cbStreet.SelectedIndex > -1 || cbVillage.SelectedIndex > -1)
            {
                FillHouseFromStreet();
            }

            // House items are House records rather than Kladr, so in practice this restores only
            // the text.
            FillKladrComboBox(teHouse, comboText);

            if (!_initializing && ((DevExpress.XtraEditors.ComboBoxEdit)sender).Properties.Items.Count > 0)
                (sender as DevExpress.XtraEditors.ComboBoxEdit).ShowPopup();
        }

        /// <summary>
        /// Загружает список домов
        /// </summary>
        private void FillHouseFromStreet()
        {
            // The street takes priority: houses are fetched by the street's Code, and only when no
            // street is selected by the locality's Code. The second argument is true in both
            // cases, and results are sorted by HouseNumber.
            if (cbStreet.SelectedIndex > -1)
            {
                var house = teHouse.Properties.Items;
                var list = _kladrClient.GetHouse(((IS.DaldeNia.Core.Data.Street)cbStreet.SelectedItem).Code, true).OrderBy(x => x.HouseNumber).ToArray();
                house.AddRange(list);
            }
            else
                if (cbVillage.SelectedIndex > -1)
            {
                // This locality branch is reached only when no street is selected.
                var house = teHouse.Properties.Items;
                var list = _kladrClient.GetHouse(((IS.DaldeNia.Core.Data.Kladr)cbVillage.SelectedItem).Code, true).OrderBy(x => x.HouseNumber).ToArray();
                house.AddRange(list);
            }
        }

        /// <summary>
        /// Загружает список корпусов
        /// </summary>
        /// <param name="sender">ComboBoxEdit</param>
        /// <param name="e">Данные</param>
        private void teHousing_Enter(object sender, EventArgs e)
        {
            // The housing text is saved before the list is cleared, as in the other Enter
            // handlers.
            string comboText = teHousing.Text;
            
            teHousing.Properties.Items.Clear();
            
            // Housing values are loaded only when a street is selected; otherwise the list stays
            // empty and the saved text is restored.
            if (cbStreet.SelectedIndex > -1)
            {
                FillHousingFromStreet();
            }

            // Restores the saved housing text after the list was rebuilt.
            FillKladrComboBox(teHousing, comboText);

            if (!_initializing && ((DevExpress.XtraEditors.ComboBoxEdit)sender).Properties.Items.Count > 0)
                (sender as DevExpress.XtraEditors.ComboBoxEdit).ShowPopup();
            
        }

        /// <summary>
        /// Lists the housing values of the selected house. It fetches house records for the street,
        /// or for the locality, passing false and the house number. It then adds the Housing of
        /// each record that has one and whose HouseNumber equals the selected house's number.
        /// </summary>
        private void FillHousingFromStreet()
        {
            // When no house is selected, a newly constructed House is used. Its HouseNumber,
            // whatever a new House holds, then drives both the query and the filter.
            House house = new House();
            // The selection is read through Items[SelectedIndex] and cast to House. The items come
            // from FillHouseFromStreet, which adds House records.
            if (teHouse.SelectedIndex > -1)
                house = (House)teHouse.Properties.Items[teHouse.SelectedIndex];
            
            var list = new List<IS.DaldeNia.Core.Data.House>();
            // The street is used first and the locality only without a street. Results are sorted
            // by Housing before filtering.
            if (cbStreet.SelectedIndex > -1)
                list = _kladrClient.GetHouse(((IS.DaldeNia.Core.Data.Street)cbStreet.SelectedItem).Code, false, house.HouseNumber).OrderBy(x => x.Housing).ToList();
            else if (cbVillage.SelectedIndex > -1)
            {
                list = _kladrClient.GetHouse(((IS.DaldeNia.Core.Data.Kladr)cbVillage.SelectedItem).Code, false, house.HouseNumber).OrderBy(x => x.Housing).ToList();
            }

            // Records without a Housing are skipped, and the HouseNumber check drops any returned
            // record for a different house. Repeated Housing values are each added.
            foreach (IS.DaldeNia.Core.Data.House houseRecord in list)
            {
                if (houseRecord.Housing != null && house.HouseNumber == houseRecord.HouseNumber)
                {
                    teHousing.Properties.Items.Add(houseRecord.Housing);
                }
            }
        }

        /// <summary>
        /// Загружает список типов домов
        /// </summary>
        private void FillHouseType()
        {
            // Builds the fixed house-type list. Each entry holds a Name, an Abbreviation and the
            // dLocationLevel1Type code that the addres setter copies through HouseType.
            var list = new List<RosRegisterLocationType> {
                new RosRegisterLocationType() { Name = "Дом", Abbreviation = "д", HouseType = dLocationLevel1Type._10100000},
                new RosRegisterLocationType() { Name = "Гаражно-строительный кооперативом", Abbreviation = "ГСК", HouseType = dLocationLevel1Type._10100100},
                new RosRegisterLocationType() { Name = "Казарма", Abbreviation = "казарма", HouseType = dLocationLevel1Type._10100200},
                new RosRegisterLocationType() { Name = "Участок", Abbreviation = "уч", HouseType = dLocationLevel1Type._10100300},
                new RosRegisterLocationType() { Name = "Владение", Abbreviation = "вл", HouseType = dLocationLevel1Type._10100400},
                new RosRegisterLocationType() { Name = "Бокс", Abbreviation = "бокс", HouseType = dLocationLevel1Type._10100500},
                new RosRegisterLocationType() { Name = "Военная часть", Abbreviation = "вч", HouseType = dLocationLevel1Type._10100600},
                new RosRegisterLocationType() { Name = "Сооружение", Abbreviation = "сооружение", HouseType = dLocationLevel1Type._10100700},
                new RosRegisterLocationType() { Name = "Домовладение", Abbreviation = "двлд", HouseType = dLocationLevel1Type._10100800}
            };
            // Entries are added sorted by Name, so the drop-down order is alphabetical rather than
            // the order written above.
            cbHouseType.Properties.Items.AddRange(list.OrderBy(x => x.Name).ToArray());
        }

        /// <summary>
        /// The house type list is loaded when the combo gains focus, not in the constructor.
        /// </summary>
        private void cbHouseType_Enter(object sender, EventArgs e)
        {
            FillHouseType();
        }
             
        /// <summary>
        /// Загружает список типов корпусов
        /// </summary>
        private void FillHousingType()
        {
            // Only the HousingType field is set on these entries, because the setter reads
            // HousingType from the item selected in cbHousingType.
            var list = new List<RosRegisterLocationType> {
                new RosRegisterLocationType() { Name = "Дом", Abbreviation = "д", HousingType = dLocationLevel2Type._10200100},
                new RosRegisterLocationType() { Name = "Корпус", Abbreviation = "корп", HousingType = dLocationLevel2Type._10200000},
                new RosRegisterLocationType() { Name = "Гараж", Abbreviation = "гараж", HousingType = dLocationLevel2Type._10200400},
                new RosRegisterLocationType() { Name = "Участок", Abbreviation = "уч", HousingType = dLocationLevel2Type._10200200},
                new RosRegisterLocationType() { Name = "Владение", Abbreviation = "вл", HousingType = dLocationLevel2Type._10200300},
                new RosRegisterLocationType() { Name = "Бокс", Abbreviation = "бокс", HousingType = dLocationLevel2Type._10200500},
                new RosRegisterLocationType() { Name = "Сооружение", Abbreviation = "сооружение", HousingType = dLocationLevel2Type._10200700},
                new RosRegisterLocationType() { Name = "Строение", Abbreviation = "строение", HousingType = dLocationLevel2Type._10200600}
            };
            // Like the other type lists, these entries are appended in alphabetical order of Name.
            cbHousingType.Properties.Items.AddRange(list.OrderBy(x => x.Name).ToArray());
        }

        private void cbHousingType_Enter(object sender, EventArgs e)
        {
            FillHousingType();
        }

        /// <summary>
        /// Загружает список типов квартир/офисов
        /// </summary>
        private void FillFlatType()
        {
            // Four apartment kinds. The setter copies ApartmentType from the chosen entry into
            // rosAddres.ApartmentType.
            var list = new List<RosRegisterLocationType> {
                new RosRegisterLocationType() { Name = "Квартира", Abbreviation = "кв", ApartmentType = dApartmentType._Quartira},
                new RosRegisterLocationType() { Name = "Комната", Abbreviation = "к", ApartmentType = dApartmentType._Komnata},
                new RosRegisterLocationType() { Name = "Помещение", Abbreviation = "пом", ApartmentType = dApartmentType._Pomeschenie},
                new RosRegisterLocationType() { Name = "Бокс", Abbreviation = "бокс", ApartmentType = dApartmentType._Boks}
            };
            // The flat type entries are sorted by Name before they are appended to the combo.
            cbFlatType.Properties.Items.AddRange(list.OrderBy(x => x.Name).ToArray());
        }

        private void cbFlatType_Enter(object sender, EventArgs e)
        {
            FillFlatType();
        }

        /// <summary>
        /// Загружает список типов строений
        /// </summary>
        private void FillStructureType()
        {
            // The structure types use named dLocationLevel3Type members. The setter reads
            // StructureType from the selected entry.
            var list = new List<RosRegisterLocationType> {
                new RosRegisterLocationType() { Name = "Строение", Abbreviation = "строен", StructureType = dLocationLevel3Type.Stroenie},
                new RosRegisterLocationType() { Name = "Корпус", Abbreviation = "корп", StructureType = dLocationLevel3Type.Korpus},
                new RosRegisterLocationType() { Name = "Блок", Abbreviation = "блок", StructureType = dLocationLevel3Type.Blok},
                new RosRegisterLocationType() { Name = "Литера", Abbreviation = "литера", StructureType = dLocationLevel3Type.Litera}
            };
            // The structure type entries are appended in Name order, like the other three fixed
            // type lists.
            cbStructureType.Properties.Items.AddRange(list.OrderBy(x => x.Name).ToArray());
        }

        private void cbStructureType_Enter(object sender, EventArgs e)
        {
            FillStructureType();
        }

        #endregion

        #region Поля

        /// <summary>
        /// Assigned once in the constructor. Only its KladrCode is read, as the widest query scope
        /// for region districts, cities, localities and streets.
        /// </summary>
        private IS.DaldeNia.Platform.Core.Data.Region currentRegion;

        /// <summary>
        /// Признак инициализации формы
        /// </summary>
        private bool _initializing;

        /// <summary>
        /// Backing field of addres. It is null until the setter first runs, and once OK is clicked
        /// it always holds a newly built address.
        /// </summary>
        private IS.DaldeNia.Core.Data.RosRegisterAddress rosAddres;

        #endregion Поля
    }
}
