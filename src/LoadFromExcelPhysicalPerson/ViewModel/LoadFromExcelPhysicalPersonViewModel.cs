/*
 * Imports physical persons from the Excel file in QueryFile, matches each against the database and
 * saves new persons or new versions of existing ones. It writes every step to a text log in the
 * LogFile folder. BeginLoadFromExcel drives the run inside one UnitOfWork: it reads rows through
 * the shared PersonExcelProvider, can check regions behind a yes/no prompt, has the provider build
 * PhysicalPerson objects, then searches by passport and then by name and birth date. Nothing is
 * saved if preparation reports an error or the prompt is declined. Once both paths are set, the
 * log is always closed and opened in Notepad.
 */
using System;
using System.IO;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.AdministrativeViolation;
using IS.DaldeNia.DAL.Certificate;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Region = IS.DaldeNia.Platform.Core.Data.Region;

namespace IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson.ViewModel
{
    public class LoadFromExcelPhysicalPersonViewModel:AbstractViewModel
    {
        /// <summary>
        /// Used only for the final success message; errors and prompts go through MdiManager
        /// instead.
        /// </summary>
        private IView _view;
        private string _queryFile;
        private string _logFile;
        private bool _isFindPersonOnlyInOwnInspectorate;
        /// <summary>
        /// Kept across runs; BeginLoadFromExcel sets its FilePath before each import, and its state
        /// feeds GetAll, CheckRegion and PrepareListPersonForImport.
        /// </summary>
        public PersonExcelProvider personExcelProvider = new PersonExcelProvider();
        
        public LoadFromExcelPhysicalPersonViewModel(IView view)
        {
            _view = view;
        }

        /// <summary>
        /// Файл с данными
        /// </summary>
        public string QueryFile
        {
            get { return _queryFile; }
            set
            {
                _queryFile = value;
                OnPropertyChanged(() => QueryFile);
            }
        }

        /// <summary>
        /// Read once, when BeginLoadFromExcel starts the database phase; unlike its siblings it
        /// raises no property change.
        /// </summary>
        public bool IsCheckRegion { get; set; }

        /// <summary>
        /// When true, existing persons are loaded and searched only within the current
        /// inspectorate; when false, GetByInspectorateId gets null and the search is not limited to
        /// one inspectorate.
        /// </summary>
        public bool IsFindPersonOnlyInOwnInspectorate
        {
            get { return _isFindPersonOnlyInOwnInspectorate; }
            set
            {
                _isFindPersonOnlyInOwnInspectorate = value;
                OnPropertyChanged(() => IsFindPersonOnlyInOwnInspectorate);
            }
        }

        /// <summary>
        /// Путь к папке с логами. Лог файл создается автоматически, но назначить можно только директорию
        /// </summary>
        public string LogFile
        {
            get { return _logFile; }
            set
            {
                _logFile = value;
                OnPropertyChanged(() => LogFile);
            }
        }
        
        /// <summary>
        /// Проставляем idРегионаРегистрации, здесь очень много всяких ситуацевин
        /// Есть вариант, что мы получим только код региона, но изначально получения старого формата, где было "КУРСКАЯ ОБЛ"
        /// Поэтому данный ниже алгоритм аккуратно ищет регион
        /// </summary>
        /// <param name="source">Список всех регионов</param>
        /// <param name="person">Провено создоваемое лицо</param>
        /// <param name="index">index of</param>
        /// <param name="checkRegionError">Error list</param>
        /// <returns>Null или Id региона</returns>
        public long? FindRegionIdByName(List<Region> source, PersonFromExcel person, int index, ref string checkRegionError)
        {
            // Placeholders are surname, first name, last name, row index, the raw region text and
            // the specific reason; each entry ends with a newline, so callers can split the
            // accumulated string into lines.
            var error = "Лицо: {0} {1} {2}. Не удалось определить регион/область. Строка {3}, Столбец M, значение: \"{4}\". {5}\n";

            // Не менее 4х символов должно быть для более менее точного поиска
            string findWord = person.Region;
            // Normalises case and long forms so they match dictionary names, e.g. " курская
            // область " becomes "КУРСКАЯ ОБЛ"; person.Region must be non-null or Trim throws.
            findWord = findWord.Trim().ToUpper().Replace("ОБЛАСТЬ", "ОБЛ").Replace("РЕСПУБЛИКА", "РЕСП");
            // Texts under 4 characters after normalising are rejected outright: the reason is
            // appended to checkRegionError and null is returned.
            if (findWord.Length < 4)
            {
                checkRegionError += String.Format(error, person.Surname, person.FirstName, person.LastName, index,
                    person.Region, "Длина искомого фрагмента должна быть не менее 4 символов.");
                return null;
            }
            else
            {
                // Precise match
                var matches = source.Where(val => val.Name == findWord && val.IsActive == true).ToList();

                // remove duplicates
                foreach (var currentRegion in matches.ToList())
                {
                    // Iterates a copy so removal is allowed; each pass drops an entry while
                    // another of the same name remains, so same-named entries collapse to the last
                    // one, e.g. [A:"X", B:"X", C:"X"] leaves only C.
                    if (matches.FindAll(x => x.Name == currentRegion.Name).Count > 1)
                    {
                        matches.Remove(currentRegion);
                    }
                }

                // Every exact match shares the name findWord, so after deduplication there is at
                // most one entry and any exact hit returns the last matching active region.
                if (matches.Count == 1)
                {
                    return matches[0].Id;
                }

                // Cuts the text at the first known type suffix; -1 (not found) and 0 are filtered
                // out, and Length is always at least 4, so Min never sees an empty list. Example:
                // "КУРСКАЯ ОБЛ" has " ОБЛ" at 7, giving "КУРСКАЯ".
                int wordEnd = new List<int> {findWord.Length,
                                findWord.IndexOf(" АВТОНОМНЫЙ ОКРУГ"),
                                findWord.IndexOf(" АО"),
                                findWord.IndexOf(" Г"),
                                findWord.IndexOf(" КРАЙ"),
                                findWord.IndexOf(" ОБЛ"),
                                findWord.IndexOf(" РЕСП")}.Where(x => x > 0).Min();

                // Take only region name
                findWord = findWord.Substring(0, wordEnd);

                // Substring search over active regions; here distinct names survive deduplication,
                // so several different regions containing the fragment make the result ambiguous.
                matches = source.Where(val => val.Name.Contains(findWord) && val.IsActive == true).ToList();
                // remove duplicates
                foreach (var currentRegion in matches.ToList())
                {
                    if (matches.FindAll(x => x.Name == currentRegion.Name).Count > 1)
                    {
                        matches.Remove(currentRegion);
                    }
                }

                // A single distinct name is accepted; zero or several fall through to error
                // reporting and null.
                if (matches.Count == 1)
                {
                    return matches[0].Id;
                }

                string msg = "";
                if (matches.Count == 0) msg = "Искомое значение отсутствует в справочнике наименований регионов.";
                else
                {
                    msg = "В справочнике наименований регионов есть несколько подходящих записей";
                    // Up to three candidate names are listed to keep the message short; four or
                    // more are summarised with a period.
                    if (matches.Count < 4)
                    {
                        msg += ": ";
                        foreach (var region in matches)
                            msg += region.Name + "; ";
                    }
                    else msg += ".";
                }

                // Appends, never overwrites, so one ref string collects errors across many
                // persons.
                checkRegionError += String.Format(error, person.Surname, person.FirstName, person.LastName, index,
                    person.Region, msg);
                return null;
            }
        }

        /// <summary>
        /// Raised only after a successful save, with the arguments (1, 1).
        /// </summary>
        public event PersonExcelProvider.MyDeleg PersonsSavedEvent;

        public void BeginLoadFromExcel()
        {
            // Checked before the try block, so this failure creates no log and opens no Notepad
            // window.
            if (string.IsNullOrWhiteSpace(LogFile) || string.IsNullOrWhiteSpace(QueryFile))
                throw new Exception("Не выбран файл импорта или путь к папке с логами");

            // The log goes in the LogFile folder, named after the import file's name without its
            // directory.
            var textLogger = new TextLogger(LogFile, Path.GetFileName(QueryFile));

            try
            {
                // Must come first: Write throws until the file is open, and an open failure is
                // caught below, where IsActive stops further writes.
                textLogger.OpenFile();
                personExcelProvider.FilePath = QueryFile;

                textLogger.Write("Начало обработки строк в Excel");
                
                // The rows are used only for the region check; person preparation below works from
                // the provider itself.
                var rows = personExcelProvider.GetAll();

                textLogger.Write("Окончание обработки строк в Excel");
                //список для рассматриваемого события
                var newPersonList = new List<PhysicalPerson>();
                //список для дублей
                var duplicateList = new List<PhysicalPerson>();

                using (var uow = new UnitOfWork(false))
                {
                    var countries = new CountryDAO(uow).GetAll();
                    var regions = new RegionDAO(uow).GetAll();
                    //если нужно осуществим проверку регионов
                    if (IsCheckRegion)
                    {
                        int CountOfErrors = 0;
                        var error = "";
                        // The current region Id is passed in, and error and CountOfErrors come
                        // back through ref; per the prompt text, unresolved persons get the
                        // current region.
                        personExcelProvider.CheckRegion(regions, rows, Current.Region.Id, ref CountOfErrors, ref error);

                        if (!string.IsNullOrEmpty(error))
                        {
                            // Each non-empty line of the accumulated error text becomes its own
                            // log entry.
                            foreach (var el in error.Split('\n'))
                                if (!string.IsNullOrEmpty(el))
                                    textLogger.Write(el);
                            
                            string title = string.Format("Не удалось определить регион/область у {0} {1}",
                                CountOfErrors, RuEndingsHelper.getNumEnding(CountOfErrors, RuEndingsHelper.personGenitiveEndings));

                            string msg = string.Format("\nПродолжить импорт? (данным лицам будет присвоен текущий регион: {0})", Current.Region.Name);

                            // With more than 20 errors only the count is shown, keeping the dialog
                            // short; the full list is still in the log.
                            if (MdiManager.ShowMessage(
                                CountOfErrors > 20 ? title + msg : title + ":\n\n" + error + msg,
                                "Ошибка", MessageBoxButton.YesNo,
                                MessageBoxImage.Question) != MessageBoxResult.Yes)
                            {
                                textLogger.Write("Импорт был отменен пользователем. Данные не сохранены.");
                                // Cancelling is turned into an exception so the catch block
                                // reports it and nothing below, including saving, runs.
                                throw new Exception(title);
                            }
                            else
                            {
                                textLogger.Write(string.Format("Лицам, у которых не удалось определить регион, присвоен текущий регион: {0})", Current.Region.Name));
                            }
                        }
                    }
                    
                    var identityDocumentTypes = new IdentityDocumentTypeDAO(uow).GetAll();

                    List<PhysicalPerson> persons;

                    //если надо, получим всех физических лиц текущей сессии, если не надо, получим всех физических лиц
                    if (IsFindPersonOnlyInOwnInspectorate)
                    {
                        // This list is later used to find the active record being replaced when a
                        // new version is made.
                        persons = new PhysicalPersonDAO(uow).GetByInspectorateId(Current.Inspectorate_Id);
                    }
                    else
                    {
                        persons = new PhysicalPersonDAO(uow).GetByInspectorateId(null);
                    }

                    // Starts at 2 and is incremented before each person, so the first person is
                    // reported as row 3 and after N persons index equals N + 2.
                    var index = 2;
                    textLogger.Write("Начало обработки импортируемых лиц");

                    var isErrorOccured = false;

                    // isErrorOccured comes back through ref; the logger is passed so preparation
                    // problems land in the same log.
                    var personList = personExcelProvider.PrepareListPersonForImport(textLogger, countries, regions,
                        identityDocumentTypes, Current.Region.Id, Current.Region.Name, Current.Inspectorate_Id, ref isErrorOccured);
                    // A single preparation error blocks the whole file: no person is searched or
                    // saved.
                    if (isErrorOccured)
                    {
                        textLogger.Write("Обработка файла завершена с ошибками. Данные не сохранены. Устраните ошибки в файле и повторите импорт.");
                    }
                    else
                    {
                        foreach (var person in personList)
                        {
                            index++;

                            #region Запись в базу

                            var resultSearchCount = 0;

                            //метод смотрит, есть ли лицо по паспорту
                            var personNumber = new PhysicalPersonDAO(uow).FindPhysicalPersonNumber(person, true,
                                IsFindPersonOnlyInOwnInspectorate, Current.Inspectorate_Id, out resultSearchCount);

                            //если не нашли лиц по ксеропии паспорта, то смотрим лица только по ФИО
                            if (resultSearchCount == 0)
                            {
                                // Runs only when the passport search found nothing; false switches
                                // FindPhysicalPersonNumber to its name-and-birth-date search.
                                personNumber = new PhysicalPersonDAO(uow).FindPhysicalPersonNumber(person, false,
                                    IsFindPersonOnlyInOwnInspectorate, Current.Inspectorate_Id, out resultSearchCount);

                                //если лицо не нашли, то добавляем его
                                if (resultSearchCount == 0)
                                {
                                    // Stops two rows of the same file both creating a person. An
                                    // empty incoming middle name matches any middle name already
                                    // queued, but not the other way round.
                                    if (newPersonList.Where(x => x.Firstname == person.Firstname &&
                                                 (x.Middlename == person.Middlename ||
                                                  person.Middlename == null || person.Middlename == string.Empty) &&
                                                 x.Surname == person.Surname &&
                                                 x.BirthDate == person.BirthDate).Count() > 0)
                                    {
                                        textLogger.Write("Лицо не создано. Лицо из строки " + index +
                                                         " уже присутствует в файле импорта");
                                    }
                                    else
                                    {
                                        // Queued only; all new persons are written together after
                                        // the loop.
                                        newPersonList.Add(person);
                                        textLogger.Write("Создание нового лица из строки " + index);
                                    }
                                }
                                else if (resultSearchCount > 1)
                                {
                                    // Several name-and-birth-date matches are ambiguous, so the
                                    // row is skipped rather than versioned.
                                    textLogger.Write(
                                        "Лицо не создано. Найдено несколько лиц с такими же ФИО и датой рождения в строке " +
                                        index);
                                }
                                else
                                {
                                    //в ином случае версионируем лица по ФИО и дате рождения
                                    if (duplicateList.Where(x => x.Firstname == person.Firstname &&
                                                            (x.Middlename == person.Middlename ||
                                                             person.Middlename == null ||
                                                             person.Middlename == string.Empty) &&
                                                            x.Surname == person.Surname &&
                                                            x.BirthDate == person.BirthDate).Count() > 0)
                                    {
                                        // The same person appearing twice in the file yields only
                                        // one new version.
                                        textLogger.Write("Новая версия лица не создана. Лицо из строки " + index +
                                                         " уже присутствует в файле импорта");
                                    }
                                    else
                                    {


                                        // Relies on persons holding an active record with the
                                        // found number: the new version is numbered like it,
                                        // counts one higher, and the old record is deactivated
                                        // before the new one is queued.
                                        person.Number = personNumber;
                                        var oldPerson =
                                            persons.Where(x => x.Number == personNumber && x.IsActive == true)
                                                .FirstOrDefault();

                                        person.Version = oldPerson.Version + 1;
                                        new PhysicalPersonDAO(uow).DeactivatePerson(oldPerson.Id, false);
                                        duplicateList.Add(person);
                                        textLogger.Write("Найдено одно совпадение по ФИО и дате рождения из строки " +
                                                         index + ". Создание новой версии лица");
                                    }

                                }

                            }
                            //нашли лицо по серии, номеру и датам, ничего не делаем        
                            else if (resultSearchCount > 1)
                            {
                                // Any passport match, single or multiple, means the person already
                                // exists, so the row only produces a log entry.
                                textLogger.Write(
                                    "Лицо не создано. Найдено несколько лиц с таким же ФИО, датой рождения и паспортными данными в строке " +
                                    index);
                            }
                            else
                            {
                                textLogger.Write(
                                    "Лицо не создано. Уже есть лицо с таким же ФИО, датой рождения и паспортными данными в строке " +
                                    index);
                            }
                            #endregion

                        }
                        textLogger.Write("Окончание обработки лиц");

                        textLogger.Write("Начало сохранения лиц в базу");

                        // New persons and new versions are saved by separate calls with different
                        // flag pairs.
                        new PhysicalPersonDAO(uow).SavePhysicalList(newPersonList, true, false);
                        textLogger.Write("В базу перенесено " + newPersonList.Count() + " новых лиц ");
                        new PhysicalPersonDAO(uow).SavePhysicalList(duplicateList, false, true);
                        textLogger.Write("В базу перенесено " + duplicateList.Count() + " новых версий существующих лиц ");
                        // Counts rows that became neither a new person nor a new version, skipped
                        // duplicates included: 10 persons, 6 new, 2 versions gives index 12 and 12
                        // - 6 - 2 - 2 = 2.
                        textLogger.Write("Не обработано лиц из-за ошибок: " + (index - newPersonList.Count() - duplicateList.Count() - 2));
                        textLogger.Write("Сохранение лиц в базу завершено");

                        if (PersonsSavedEvent != null)
                        {
                            // Raised only when the event has subscribers.
                            PersonsSavedEvent(1, 1);
                        }

                        _view.ShowMessage("Сохранение лиц в базу завершено", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception exc)
            {
                // Compares against the Russian-language runtime message of an aborted thread,
                // which is treated as a user cancellation.
                if (exc.Message == "Поток находился в процессе прерывания.")
                {
                    textLogger.Write("Импорт был отменен пользователем. Данные не сохранены");
                    MdiManager.ShowMessage("Импорт был отменен пользователем. Данные не сохранены");
                }
                else
                {
                    // If OpenFile failed, the writer is null and Write would throw again inside
                    // this handler.
                    if (textLogger.IsActive)
                        textLogger.Write("Ошибка при импорте: " + exc.Message);
                    
                    MdiManager.ShowMessage("Ошибка при импорте: " + exc.Message);
                }
            }
            finally
            {
                // Runs on every path after validation; SaveAndClose tolerates an unopened file,
                // and Notepad is then given the log's path.
                textLogger.SaveAndClose();
                System.Diagnostics.Process.Start(
                    "notepad.exe", textLogger.GetLogfileNameWithPath());
            }
        }
        
        /// <summary>
        /// Writes timestamped lines to a new text file in the log folder; OpenFile must be called
        /// before Write, and SaveAndClose ends its use.
        /// </summary>
        private class TextLogger : IPhysicalPersonImportLogger
        {
            /// <summary>
            /// The folder of the log files
            /// </summary>
            private string logFolderPath;
            /// <summary>
            /// File stream. Mechanism based on bytes
            /// </summary>
            FileStream filestream;
            /// <summary>
            /// Stream writer. Mechanism based on string lines
            /// </summary>
            StreamWriter streamWriter;
            private string queryFileName;

            public TextLogger(string _logFolderPath, string _queryFileName)
            {
                logFolderPath = _logFolderPath;
                queryFileName = _queryFileName;
            }

            public bool IsActive
            {
                get { return streamWriter != null; }
            }

            public void OpenFile()
            {
                try
                {
                    // Starts with a backslash because it is appended directly to the folder path;
                    // colons in the time are replaced because Windows file names cannot contain
                    // them.
                    filename = @"\personImportFromExcel_" + queryFileName + "_" +  DateTime.Now.ToShortDateString() + "_"
                                         + DateTime.Now.ToShortTimeString().Replace(':','.') + ".txt";
                    // CreateNew throws if a file with this name already exists, e.g. the same
                    // import file run twice within one short-time value.
                    filestream = new FileStream(logFolderPath + filename, FileMode.CreateNew);
                    streamWriter = new StreamWriter(filestream);
                }
                catch (Exception e)
                {
                    // Wraps any open failure in one message; the caller's catch then shows it to
                    // the user.
                    throw new Exception("Не удается создать лог-файл. Текст ошибки: " + e.Message);
                }
            }

            string filename;

            public void Write(string text)
            {
                // Guards against writing before OpenFile has succeeded.
                if (streamWriter == null)
                    throw new Exception("Файл не открыт!");
                

                // Each line starts with a short date and a long time, then the text.
                streamWriter.WriteLine(DateTime.Now.ToShortDateString() + " " +
                                       DateTime.Now.ToLongTimeString() + ": " + text);
            }

            /// <summary>
            /// Flushes buffered lines before closing; the null checks allow a call when the file
            /// was never opened.
            /// </summary>
            public void SaveAndClose()
            {
                if (streamWriter != null)
                {
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                if (filestream != null)
                    filestream.Close();
            }

            public string GetLogfileNameWithPath()
            {
                // Same folder-plus-name concatenation used when the file was created.
                return logFolderPath + filename;
            }
        }
    }

}
