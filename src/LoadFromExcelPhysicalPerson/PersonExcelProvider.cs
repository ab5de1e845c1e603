/*
 * Reads physical persons from a spreadsheet and turns them into records ready for import. GetAll
 * opens the workbook, reads every row from the third one on through CreatePersonFromExcel, raises
 * rowReadedEvent for each, and keeps the result in LoadedPersonList. PrepareListPersonForImport
 * must be called after GetAll, because it walks that stored list. It resolves country, region and
 * document type against the given directories, checks the required fields, logs each problem and
 * builds PhysicalPerson objects. CheckRegion can run in between to fill Region_Id in advance, and
 * the preparation step then skips its own region lookup for those rows. Both region paths go
 * through FindRegionIdByName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.UI.Common.Helpers.SuperExcel;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.WordHelpers;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Common.WinForms;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using System.Text.RegularExpressions;

namespace IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson
{
    /// <summary>
    /// Класс для работы с excel файлом, для загрузки из него физических лиц
    /// </summary>
    public class PersonExcelProvider
    {
        /// <summary>
        /// Path of the workbook; GetAll throws if it is null, empty or whitespace.
        /// </summary>
        public string FilePath;

        /// <summary>
        /// Set by PrepareListPersonForImport and used for every message that call writes.
        /// </summary>
        IPhysicalPersonImportLogger _logger;

        /// <summary>
        /// Progress callback signature: the spreadsheet row just read and the total row count
        /// reported by the reader.
        /// </summary>
        public delegate void MyDeleg(int current, int count);
        public event MyDeleg rowReadedEvent;

        public int RowCoutTotal { get; set; }
        public int CurrentRowProgress { get; set; }
        public int CountPersonFinded { get; set; }

        public PersonExcelProvider()
        { 
        }

        public PersonExcelProvider(string filePath)
        {
            this.FilePath = filePath;
        }

        /// <summary>
        /// Filled only by GetAll; PrepareListPersonForImport enumerates it, so it must be set
        /// before that call.
        /// </summary>
        public List<PersonFromExcel> LoadedPersonList { get; set; }

        public List<PersonFromExcel> GetAll()
        {
            if(string.IsNullOrWhiteSpace(FilePath))
            {
                throw new Exception("Не указан путь к файлу!");
            }

            List<PersonFromExcel> toReturn = new List<PersonFromExcel>();
            using(ExcelReader excel = new ExcelReader())
            {
                excel.OpenBook(FilePath);
                // The range runs one row past CountRow so the last data row is inside the loaded
                // block.
                excel.LoadRange("A1", "AA" + (excel.CountRow + 1));
                // Первые две строки в файле - шапка
                for (int i = 3; i < excel.CountRow + 1; i++)
                {
                    PersonFromExcel person = CreatePersonFromExcel(i, excel);
                    toReturn.Add(person);
                    
                    // Set on every pass rather than once; it always holds the reader's row count,
                    // or 0 when the count has no value.
                    RowCoutTotal = excel.CountRow.HasValue ? excel.CountRow.Value: 0;
                    CurrentRowProgress = i;
                    // Обновление прогресба в визуализации на форме
                    if (rowReadedEvent != null)
                    {
                        // Receives the spreadsheet row number (starting at 3), not a 0-based item
                        // index, together with the total.
                        rowReadedEvent(i, RowCoutTotal);
                    }
                }
            }
            // Stored only after the reader is disposed and every row has been read, so a failure
            // part way through leaves the previous list in place.
            LoadedPersonList = toReturn;
            return toReturn;
        }

        /// <summary>
        /// Создает PersonFromExcel из excel строки
        /// </summary>
        public PersonFromExcel CreatePersonFromExcel(int i, ExcelReader excel)
        {
            // Columns are fixed by letter from A to AA, and each cell is stored as text. Parsing
            // of sex and dates is left to PersonFromExcel.
            PersonFromExcel result = new PersonFromExcel();

            result.Surname = excel.GetValueFromRange("A", i);
            result.FirstName = excel.GetValueFromRange("B", i);
            // Column C goes into LastName, and the import later writes it to Middlename.
            result.LastName = excel.GetValueFromRange("C", i);
            result.SexString = excel.GetValueFromRange("D", i);

            result.BirthDateString = excel.GetValueFromRange("E", i);

            result.Citizenship = excel.GetValueFromRange("F", i);
            // Columns G to K are joined with commas, and empty cells are kept. For example, G =
            // "РОССИЯ" with H to K empty gives "РОССИЯ,,,,".
            result.BirthPlace = excel.GetValueFromRange("G", i) + ","
                + excel.GetValueFromRange("H", i) + ","
                + excel.GetValueFromRange("I", i) + ","
                + excel.GetValueFromRange("J", i) + ","
                + excel.GetValueFromRange("K", i);
            result.ZipCode = excel.GetValueFromRange("L", i);
            result.Region = excel.GetValueFromRange("M", i);
            result.RegionDistrict = excel.GetValueFromRange("N", i);
            result.City = excel.GetValueFromRange("O", i);
            result.CityDistrict = excel.GetValueFromRange("P", i);
            result.RuralSettlement = excel.GetValueFromRange("Q", i);
            result.Village = excel.GetValueFromRange("R", i);
            result.Street = excel.GetValueFromRange("S", i);
            result.HouseNumber = excel.GetValueFromRange("T", i);
            result.Building = excel.GetValueFromRange("U", i);
            result.ApartmentNumber = excel.GetValueFromRange("V", i);
            result.IdentityDocumentType = excel.GetValueFromRange("W", i);
            result.IdentityDocumentNumber = excel.GetValueFromRange("X", i);
            result.IdentityDocumentIssued = excel.GetValueFromRange("Y", i);
            result.IdentityDocumentIssueDateString = excel.GetValueFromRange("Z", i);
            result.PhoneNumber = excel.GetValueFromRange("AA", i);

            return result;
        }


        /// <summary>
        /// Подготавливает список для импорта
        /// </summary>
        public List<PhysicalPerson> PrepareListPersonForImport(IPhysicalPersonImportLogger Logger, List<Country> countryList, List<Region> regionList, List<IdentityDocumentType> identityDocList, long currentRegionId, string currentRegionName, long currentInspectorateId, ref bool isError)
        {
            List<PhysicalPerson> resultList = new List<PhysicalPerson>();
            // The logger is kept in a field so every message in this pass goes to the caller's
            // log.
            _logger = Logger;
            // Reset once per call and never cleared inside the loop. Once a row fails, no later
            // row is added to the result, and the call ends with the "not saved" message.
            isError = false;

            // Incremented before each item, so the first person is reported as row 3, the same
            // numbering GetAll and CheckRegion use.
            int rowIndex = 2;

            foreach (PersonFromExcel item in LoadedPersonList)
            {
                rowIndex = rowIndex + 1;

                // получение id справочных значений

                Country foundCountry = countryList.SingleOrDefault(c => c.FullName == item.Citizenship);
                if (foundCountry == null)
                {
                    // When no country's FullName equals the cell text exactly, the country with
                    // CountryCode 643 is used instead. Citizenship_Id stays null only if that is
                    // missing too.
                    foundCountry = countryList.Where(x => x.CountryCode == 643).FirstOrDefault();
                }

                string errorString = "";

                // Rows already resolved by CheckRegion keep their Region_Id and are not looked up
                // again.
                if (item.Region_Id == null)
                {
                    long? foundRegionIdByName = FindRegionIdByName(regionList, item, rowIndex, ref errorString);
                    
                    if (foundRegionIdByName == null)
                    {
                        // An unresolved region does not reject the row by itself: the reason from
                        // FindRegionIdByName is logged, and the current region is substituted.
                        _logger.Write(string.Format("{0} Присвоен текущий регион: {1}", errorString, currentRegionName));
                        item.Region_Id = currentRegionId;
                    }
                    else
                    {
                        item.Region_Id = foundRegionIdByName;
                    }
                }

                // Names are compared in upper case with all spaces removed, so "Паспорт РФ"
                // matches "ПАСПОРТ  РФ". SingleOrDefault throws if two directory names reduce to
                // the same text. An empty document type gives a null id.
                IdentityDocumentType foundIdentityDocumentType = identityDocList.SingleOrDefault(x => (item.IdentityDocumentType != null && x.Name.ToUpper().Replace(" ", "") == item.IdentityDocumentType.ToUpper().Replace(" ", "")));

                // Text fields are upper-cased, while numbers, phone and document data are copied
                // as read. Type, activity and version are fixed values. Both inspectorate ids are
                // set to the caller's inspectorate.
                PhysicalPerson physicalPerson = new PhysicalPerson()
                                        {
                                            Surname = item.Surname.ToUpper(),
                                            Firstname = item.FirstName.ToUpper(),
                                            Middlename = item.LastName.ToUpper(),
                                            Sex = item.Sex,
                                            BirthDate = item.BirthDate,
                                            Citizenship_Id = foundCountry==null?(long?)null:foundCountry.Id,
                                            Birthplace = item.BirthPlace.ToUpper(),
                                            ZipCode = item.ZipCode,
                                            Region_Id = item.Region_Id,
                                            RegionDistrict = item.RegionDistrict.ToUpper(),
                                            City = item.City.ToUpper(),
                                            CityDistrict = item.CityDistrict.ToUpper(),
                                            RuralSettlement = item.RuralSettlement.ToUpper(),
                                            Village = item.Village.ToUpper(),
                                            Street = item.Street.ToUpper(),
                                            HouseNumber = item.HouseNumber.ToUpper(),
                                            Building = item.Building.ToUpper(),
                                            ApartmentNumber = item.ApartmentNumber,
                                            IdentityDocumentType_Id = foundIdentityDocumentType==null?(long?)null:foundIdentityDocumentType.Id,
                                            IdentityDocumentNumber = item.IdentityDocumentNumber,
                                            IdentityDocumentIssued = item.IdentityDocumentIssued,
                                            IdentityDocumentIssueDate = item.IdentityDocumentIssueDate,
                                            PhoneNumber = item.PhoneNumber,
                                            Version = 1,
                                            PhysicalPersonType_Id = 1,
                                            ActivityType_Id = 3,
                                            Inspectorate_Id = currentInspectorateId,
                                            CreatedInspectorate_Id = currentInspectorateId,
                                            IsActive = true,
                                        };

                // Проверка заполнения полей
                if (string.IsNullOrWhiteSpace(physicalPerson.Firstname) || string.IsNullOrWhiteSpace(physicalPerson.Surname))
                {
                    // The checks are independent, so one row can log several errors, each naming
                    // the same row number.
                    _logger.Write("Ошибка! Лицо не создано. Не указаны фамилия или имя лица в строке " + rowIndex);
                    isError = true;
                }
                if (physicalPerson.Region_Id == null)
                {
                    _logger.Write("Ошибка! Лицо не создано. Не указан или некорректно указан регион в строке " + rowIndex);
                    isError = true;
                }
                if (physicalPerson.Citizenship_Id == null)
                {
                    _logger.Write("Ошибка! Лицо не создано. Не указана или некорректно указана страна гражданства в строке " + rowIndex);
                    isError = true;
                }
                if (physicalPerson.IdentityDocumentType_Id == null)
                {
                    _logger.Write("Ошибка! Лицо не создано. Не указан или некорректно указан вид удостоверения личности в строке " + rowIndex);
                    isError = true;
                }
                if (physicalPerson.BirthDate == null)
                {
                    _logger.Write("Ошибка! Лицо не создано. Не указана или некорректно указана дата рождения в строке " + rowIndex);
                    isError = true;
                }
                // Issuing authority, issue date and number are required together. A date that
                // DateHelper cannot parse counts as missing.
                if (physicalPerson.IdentityDocumentIssued == null || physicalPerson.IdentityDocumentIssueDate == null || physicalPerson.IdentityDocumentNumber == null)
                {
                    _logger.Write("Ошибка! Лицо не создано. Не указаны или некорректно указаны паспортные данные лица в строке " + rowIndex);
                    isError = true;
                }
                // The format check applies only when the resolved document type equals the
                // PassportRF constant.
                if (physicalPerson.IdentityDocumentNumber != null && physicalPerson.IdentityDocumentType_Id == IS.DaldeNia.Core.Data.Consts.IdentityDocumentTypeConsts.PassportRF)
                {
                    // Spaces are removed first, so "45 06 123456" becomes "4506123456". That
                    // contains eight digits in a row, so it passes.
                    if (!Regex.IsMatch(physicalPerson.IdentityDocumentNumber.Replace(" ", ""), "[0-9]{8}"))
                    {
                        _logger.Write("Ошибка! Лицо не создано. Неверный формат серии/номера паспорта гражданина РФ в строке " + rowIndex + ". Паспорт гражданина РФ должен состоять из 8 цифр");
                        isError = true;
                    }
                }
                if (!isError)
                {
                    resultList.Add(physicalPerson);
                }
            }

            if (isError)
            {
                _logger.Write("Обработка файла завершена с ошибками. Данные не сохранены. Устраните ошибки в файле и повторите импорт.");
            }

            return resultList;
        }

        /// <summary>
        /// Resolves the region of every loaded person before import. A person that cannot be
        /// matched gets currentRegion_Id and is counted in regionErrorCount. regionErrorCount is
        /// reset here. checkRegionError is only appended to, so the caller's text keeps what it
        /// already held.
        /// </summary>
        public void CheckRegion(List<Region> regionList, List<PersonFromExcel> allPersonFromExcel, long currentRegion_Id, ref int regionErrorCount, ref string checkRegionError)
        {
            // Starts at 2 and is incremented first, so the first person is reported as spreadsheet
            // row 3.
            int i = 2;
            regionErrorCount = 0;
            foreach (PersonFromExcel person in allPersonFromExcel)
	        {
                i = i + 1;

                long? foundRegionId = FindRegionIdByName(regionList, person, i, ref checkRegionError);

                if (foundRegionId != null)
                {
                    person.Region_Id = foundRegionId;
                }
                else
                {
                    person.Region_Id = currentRegion_Id;
                    regionErrorCount = regionErrorCount + 1;
                }
            }

        }

        /// <summary>
        /// Returns the Id of the single active region matching the person's Region text, or null.
        /// On null, a line naming the person, the row, column M, the raw value and the reason is
        /// appended to checkRegionError.
        /// </summary>
        public long? FindRegionIdByName(List<Region> source, PersonFromExcel person, int index, ref string checkRegionError)
        {
            // Placeholders: {0} to {2} are the person's names, {3} the row, {4} the raw cell value
            // and {5} the reason. Each message ends with a line break, so appended messages stay
            // on separate lines.
            string ErrorString = "Лицо: {0} {1} {2}. Не удалось определить регион/область." +
            " Строка {3}, Столбец M, значение: \"{4}\". {5}\n";
            
            string searchingFragment = person.Region;

            // Унификация написания ключевых слов
            searchingFragment = searchingFragment.Trim().ToUpper().Replace("ОБЛАСТЬ", "ОБЛ").Replace("РЕСПУБЛИКА", "РЕСП");

            // The check is on the normalised text, so "Тверская область" becomes "ТВЕРСКАЯ ОБЛ"
            // and passes, while a blank cell fails.
            if (searchingFragment.Length < 4)
            {
                checkRegionError = checkRegionError + string.Format(ErrorString, person.Surname, person.FirstName, person.LastName, index.ToString(), person.Region, "Длина искомого фрагмента должна быть не менее 4 символов.");
                return null;
                
            }

            // Поиск точного совпадения
            List<Region> siblingRegionList = source.Where(val => val.Name == searchingFragment && val.IsActive == true).ToList();

            // Проверка на наличие двойников в регионах, например "Костромская область" и "Костромская область г.Кострома", удалим второе
            foreach (Region region in siblingRegionList.ToList())
            {
                // Entries are removed while another with the same name remains, so a name listed
                // twice in the directory still yields a single candidate.
                if (siblingRegionList.FindAll(x => x.Name == region.Name).Count > 1)
                {
                    siblingRegionList.Remove(region);
                }
            }

            // Подходящий вариант найден, отдадим значение
            if (siblingRegionList.Count == 1)
            {
                // An exact, case-sensitive name match wins before any partial search.
                return siblingRegionList[0].Id;
            }

            // Поиск двойников не удался. Вычислим индекс первого вхождения ключевого слова после искомого фрагмента, обрежем искомый фрагмент и попробуем еще раз найти регион
            int startPosition = new List<int> { searchingFragment.Length, 
                                searchingFragment.IndexOf(" АВТОНОМНЫЙ ОКРУГ"), 
                                searchingFragment.IndexOf(" АО"), 
                                searchingFragment.IndexOf(" Г"), 
                                searchingFragment.IndexOf(" КРАЙ"), 
                                searchingFragment.IndexOf(" ОБЛ"), 
                                searchingFragment.IndexOf(" РЕСП") }.Where(x => x > 0).Min();

            // Выполняем обрезку с учетом найденной позиции
            searchingFragment = searchingFragment.Substring(0, startPosition);

            // The second pass accepts any active region whose name contains the cut fragment, so
            // short fragments can match several regions.
            siblingRegionList = source.Where(val => val.Name.Contains(searchingFragment) && val.IsActive == true).ToList();

            foreach (Region region in siblingRegionList.ToList())
            {
                if (siblingRegionList.FindAll(x => x.Name == region.Name).Count > 1)
                {
                    siblingRegionList.Remove(region);
                }
            }

            if (siblingRegionList.Count == 1)
            {
                return siblingRegionList[0].Id;
            }

            string errorText = "";
            if (siblingRegionList.Count == 0)
            {
                errorText = "Искомое значение отсутствует в справочнике наименований регионов.";
            }
            else
            {
                errorText = "В справочнике наименований регионов есть несколько подходящих записей";
                // Up to three candidates are named in the message. With four or more, only the
                // count-free sentence ending in a period is given.
                if (siblingRegionList.Count < 4)
                {
                    errorText += ": ";
                    foreach (Region region in siblingRegionList)
                    {
                        errorText = errorText + region.Name + "; ";
                    }
                }
                else
                {
                    errorText += ".";
                }
            }

            checkRegionError = checkRegionError + string.Format(ErrorString, person.Surname, person.FirstName, person.LastName, index.ToString(), person.Region, errorText);
            return null;

        }


    }
}
