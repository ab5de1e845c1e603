using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson;
using IS.DaldeNia.UI.Operation.LoadFromExcelPhysicalPerson.ViewModel;
using IS.DaldeNia.UI.Operation.WinControls;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// Import of physical persons from .xlsx files made here, against the test database, as the inspector of
    /// inspectorate 2 (Tambov region). "notepad.exe" is a script on PATH that records the file it was asked to show.
    /// </summary>
    public class LoadFromExcelPhysicalPersonTests : IDisposable
    {
        /// <summary>
        /// Inspectorate of the seeded persons that the import is expected to match.
        /// </summary>
        private const long OwnInspectorate = 2;
        /// <summary>
        /// Inspectorate of a seeded person that must not be matched when the search is limited to
        /// the own inspectorate.
        /// </summary>
        private const long OtherInspectorate = 1;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "import-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so Dispose can restore the process PATH and the thread culture that the
        /// constructor changes.
        /// </summary>
        private readonly string _path = Environment.GetEnvironmentVariable("PATH");
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly FakeMessageView<object> _view = new FakeMessageView<object>();

        /// <summary>A surname no other test uses.</summary>
        private readonly string _surname = "ИМПОРТ" + new string(Guid.NewGuid().ToString("N").Take(6).Select(c => (char)('А' + c % 32)).ToArray());

        public LoadFromExcelPhysicalPersonTests()
        {
            // Signs in before any view model is made or any database call is run.
            Current.SignIn(1);
            Directory.CreateDirectory(_folder);
            string notepad = Path.Combine(_folder, "notepad.exe");
            // The script appends its first argument and a newline to opened.txt, so each file
            // handed to notepad becomes one finished line.
            File.WriteAllText(notepad, "#!/bin/sh\nprintf '%s\\n' \"$1\" >> \"" + Path.Combine(_folder, "opened.txt") + "\"\n");
            // Marks the script executable so it can be started by name from PATH. WaitForExit
            // keeps the test from going on before chmod is done.
            System.Diagnostics.Process.Start("chmod", "+x " + notepad).WaitForExit();
            // Joined with ':' as on Unix, with the test folder first, so this notepad is found
            // before any other.
            Environment.SetEnvironmentVariable("PATH", _folder + ":" + _path);
            // The dialog runs the import in the Russian culture (the log file is named by the short date).
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
        }

        public void Dispose()
        {
            // Culture and PATH are restored first. The folder, with the script, the book and the
            // log, is then deleted recursively.
            Thread.CurrentThread.CurrentCulture = _culture;
            Environment.SetEnvironmentVariable("PATH", _path);
            Directory.Delete(_folder, true);
        }

        /// <summary>A row of the file: columns A to AA.</summary>
        private string[] Row(string surname, string first, string birth, string region = "Тамбовская область", string document = "6801 123456",
            string issued = "15.05.2015")
        {
            // 27 cells cover columns A (index 0) to AA (index 26), so index 12 is column M, the
            // region, and index 25 is column Z, the issue date. Cells not set here stay null.
            var row = new string[27];
            row[0] = surname;
            row[1] = first;
            row[2] = "ПЕТРОВИЧ";
            row[3] = "М";
            row[4] = birth;
            row[5] = "Российская Федерация";
            row[12] = region;
            row[14] = "Тамбов";
            row[18] = "Советская";
            row[19] = "1";
            row[22] = "Паспорт гражданина Российской Федерации";
            row[23] = document;
            row[24] = "УМВД России по Тамбовской области";
            row[25] = issued;
            return row;
        }

        /// <summary>Writes the rows from row 3 (rows 1 and 2 are the header) into a new book; gives its path.</summary>
        private string Book(params string[][] rows)
        {
            // The name is fixed per test instance, so a second Book call in the same test would
            // overwrite the first file.
            string path = Path.Combine(_folder, _surname + ".xlsx");
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("Лица");
                // Only the first cell of each of the two header rows is filled.
                sheet.Cell(1, 1).Value = "Физические лица";
                sheet.Cell(2, 1).Value = "Фамилия";
                for (int i = 0; i < rows.Length; i++)
                {
                    for (int j = 0; j < rows[i].Length; j++)
                    {
                        // A date typed into Excel becomes a date cell (birth and issue dates, columns E and Z).
                        DateTime date;
                        // Only columns E and Z (indexes 4 and 25) are tried as dates, always in
                        // ru-RU. For example, "01.01.1980" becomes a date cell, while "31.02.1980"
                        // fails to parse and is written as text, which the bad-row test relies on.
                        if ((j == 4 || j == 25) && DateTime.TryParse(rows[i][j], new CultureInfo("ru-RU"), DateTimeStyles.None, out date))
                        {
                            // ClosedXML cells are 1-based, so item 0 of the first row goes to row
                            // 3, column 1.
                            sheet.Cell(i + 3, j + 1).Value = date;
                        }
                        else
                        {
                            sheet.Cell(i + 3, j + 1).Value = rows[i][j];
                        }
                    }
                }
                book.SaveAs(path);
            }
            return path;
        }

        private LoadFromExcelPhysicalPersonViewModel Import(string book, bool onlyOwnInspectorate = false, Action<LoadFromExcelPhysicalPersonViewModel> start = null)
        {
            // LogFile gets the folder; Log later finds the file the import writes there.
            var vm = new LoadFromExcelPhysicalPersonViewModel(_view)
            {
                QueryFile = book, LogFile = _folder, IsFindPersonOnlyInOwnInspectorate = onlyOwnInspectorate
            };
            (start ?? (x => x.BeginLoadFromExcel()))(vm);
            // The default start calls BeginLoadFromExcel on the test thread. Tests read the
            // database right after Import returns, so they rely on the import having finished by
            // then.
            return vm;
        }

        /// <summary>The log of the import, once the import has handed it to Notepad (which starts on its own).</summary>
        private string Log()
        {
            string opened = Path.Combine(_folder, "opened.txt");
            // Polls up to 100 times at 100 ms, about ten seconds, until opened.txt exists and ends
            // in a newline, that is, the script has written a whole line. The asserts below run
            // either way.
            for (int i = 0; i < 100 && !(File.Exists(opened) && File.ReadAllText(opened).EndsWith("\n")); i++)
            {
                Thread.Sleep(100);
            }
            // Checks by its name prefix that the file handed to notepad was the import log.
            Assert.Contains("personImportFromExcel_", File.ReadAllText(opened));
            // Single fails if the folder holds no log or more than one.
            return File.ReadAllText(Directory.GetFiles(_folder, "personImportFromExcel_*.txt").Single());
        }

        private static long Registered(string surname, string birth, string document, long inspectorateId)
        {
            using (var uow = new UnitOfWork())
            {
                // Saved as active version 1 with a number from PersonDAO, in the given
                // inspectorate as both the current and the creating one. The issue date is the
                // same one Row writes by default.
                var person = uow.DbSet<PhysicalPerson>().Add(new PhysicalPerson
                {
                    Surname = surname, Firstname = "ПЕТР", Middlename = "ПЕТРОВИЧ", BirthDate = DateTime.Parse(birth, new CultureInfo("ru-RU")),
                    IdentityDocumentType_Id = 1, IdentityDocumentNumber = document, IdentityDocumentIssueDate = new DateTime(2015, 5, 15),
                    Number = new PersonDAO(uow).GetPersonNumber(), Version = 1, IsActive = true,
                    Inspectorate_Id = inspectorateId, CreatedInspectorate_Id = inspectorateId
                });
                uow.SaveChanges();
                // The Id is read after SaveChanges, once the database has assigned it.
                return person.Id;
            }
        }

        private static List<PhysicalPerson> Persons(string surname)
        {
            // LIKE with the surname plus % matches every suffixed surname of this test, such as
            // the Н, В and Р variants. Ordering by Id puts older rows first.
            return new UnitOfWork().DbSet<PhysicalPerson>().SqlQuery("select * from dbo.PersonSet where Surname like {0} order by Id", surname + "%");
        }

        [Fact]
        public void ImportMakesNewPersonsAndANewVersionAndGivesTheCurrentRegionWhereItIsNotFound()
        {
            // Book row 4 matches this person by name and birth date but has another passport
            // number, so it is expected to yield a new version.
            long registered = Registered(_surname + "В", "02.02.1970", "6801 000001", OwnInspectorate);

            // The three rows land on book rows 3, 4 and 5, the numbers the log messages cite.
            Import(Book(Row(_surname + "Н", "ПЕТР", "01.01.1980", "Воронежская область"),
                Row(_surname + "В", "ПЕТР", "02.02.1970", document: "6815 999999"),
                Row(_surname + "Р", "ПЕТР", "03.03.1990", "Московская область")));

            var persons = Persons(_surname);
            PhysicalPerson added = persons.Single(x => x.Surname == _surname + "Н");
            Assert.Equal(2, added.Region_Id);
            Assert.Equal(OwnInspectorate, added.Inspectorate_Id);
            // Row 5's region is logged as absent, yet the person is still created, with Region_Id
            // 1.
            Assert.Equal(1, persons.Single(x => x.Surname == _surname + "Р").Region_Id);
            PhysicalPerson old = persons.Single(x => x.Id == registered);
            PhysicalPerson version = persons.Single(x => x.Surname == _surname + "В" && x.Id != registered);
            Assert.False(old.IsActive);
            Assert.True(version.IsActive);
            // The version keeps the old person's Number and counts on from version 1 to 2.
            Assert.Equal(old.Number, version.Number);
            Assert.Equal(2, version.Version);
            Assert.Equal("6815 999999", version.IdentityDocumentNumber);
            string log = Log();
            Assert.Contains("Создание нового лица из строки 3", log);
            Assert.Contains("Найдено одно совпадение по ФИО и дате рождения из строки 4. Создание новой версии лица", log);
            Assert.Contains("Строка 5, Столбец M, значение: \"Московская область\". Искомое значение отсутствует", log);
            // Row 4 uses Row's default region, which is found, so that region is not logged.
            Assert.DoesNotContain("\"Тамбовская область\"", log);
            // The two new persons are rows 3 and 5; the version from row 4 is counted separately.
            Assert.Contains("В базу перенесено 2 новых лиц", log);
            Assert.Contains("В базу перенесено 1 новых версий существующих лиц", log);
            Assert.Equal("Сохранение лиц в базу завершено", _view.Messages.Single());
        }

        private static IEnumerable<ToolStripItem> ToolbarItems(Control control)
        {
            // Walks the control tree depth first: it takes the items of every ToolStrip directly
            // in a control, then those in its children. Only top-level strip items are gathered,
            // not drop-down children.
            return control.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>())
                .Concat(control.Controls.Cast<Control>().SelectMany(ToolbarItems));
        }

        [Fact]
        public void TheRegistersButtonImportsTheFileChosenInTheDialogAndTheRegisterShowsTheNewPerson()
        {
            string book = Book(Row(_surname, "ПЕТР", "01.01.1980"));
            // Every constructor argument is null; the test uses only the toolbar and VisibleRows.
            using (var register = new PersonDataWinForm(
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null))
            {
                register.Show();
                // Lets pending window messages run so the shown register finishes loading before
                // its toolbar is searched.
                Application.DoEvents();
                // Registered before the click, since the click opens the dialog modally and blocks
                // until it closes.
                ModalForms.WhenShown<LoadFromExcelPhysicalPersonWinForm>(form =>
                {
                    ModalForms.Type(form, "QueryFile", book);
                    ModalForms.Type(form, "LogFile", _folder);
                    ModalForms.ClickOk(form);
                    // A Windows Forms timer ticks on the UI thread every 50 ms while the dialog's
                    // modal loop runs.
                    var wait = new System.Windows.Forms.Timer { Interval = 50 };
                    wait.Tick += (sender, e) =>
                    {
                        // Closes the message that the persons are saved; the dialog once the import has ended.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x != form).ToList())
                        {
                            box.Close();
                        }
                        // The timer is stopped before the dialog closes, so no later tick reaches
                        // the closed form.
                        if (form.Controls.OfType<EditFormButtonsControl>().Single().btnOk.Enabled)
                        {
                            wait.Stop();
                            form.Close();
                        }
                    };
                    wait.Start();
                });
                // Returns only after the dialog has closed, so the asserts see the finished
                // import.
                ToolbarItems(register).First(x => x.Text == "Загрузка физических лиц из файла").PerformClick();

                // The register's visible rows must already include the person the import added.
                Assert.Contains(Persons(_surname).Single().Id, register.VisibleRows.Select(x => x.Id));
                Assert.Contains("Создание нового лица из строки 3", Log());
            }
        }

        [Fact]
        public void BadRowsAreLoggedAndNothingIsSaved()
        {
            // Book row 3 is valid, row 4 has an empty surname, and row 5 has a birth date of 31
            // February that stays text. Even the valid row 3 is not saved.
            Import(Book(Row(_surname + "Х", "ПЕТР", "01.01.1980"), Row("", "ПЕТР", "01.01.1980"), Row(_surname + "Д", "ПЕТР", "31.02.1980")));

            Assert.Empty(Persons(_surname));
            string log = Log();
            Assert.Contains("Не указаны фамилия или имя лица в строке 4", log);
            Assert.Contains("Не указана или некорректно указана дата рождения в строке 5", log);
            Assert.Contains("Данные не сохранены", log);
            // The failed import shows no message through the view.
            Assert.Empty(_view.Messages);
        }

        [Fact]
        public void CancelDuringTheImportSavesNothing()
        {
            // Seeded so the test can see that neither a new person nor a new version of this one
            // is saved.
            long registered = Registered(_surname + "В", "02.02.1970", "6801 000001", OwnInspectorate);
            string book = Book(Row(_surname + "Н", "ПЕТР", "01.01.1980"), Row(_surname + "В", "ПЕТР", "02.02.1970", document: "6815 999999"));
            // Set by the worker once reading reaches its first row event.
            var reading = new ManualResetEventSlim();
            Thread worker = null;

            // The import runs on a worker thread, as in the dialog; it is aborted while it reads the file.
            int closed = MessageBoxCloser.Run(() => Import(book, false, vm =>
            {
                // The handler signals, then blocks the worker for good, so the abort lands while
                // the file is being read.
                vm.personExcelProvider.rowReadedEvent += (current, count) =>
                {
                    reading.Set();
                    Thread.Sleep(Timeout.Infinite);
                };
                // The worker's culture is set to ru-RU by hand, because the constructor changed
                // only the test thread.
                worker = new Thread(() => vm.BeginLoadFromExcel()) { IsBackground = true, CurrentCulture = new CultureInfo("ru-RU") };
                worker.Start();
                // Waits up to 30 seconds for reading to start; otherwise the test fails here.
                Assert.True(reading.Wait(TimeSpan.FromSeconds(30)));
                // Thread.Abort raises ThreadAbortException in the sleeping worker, which ends the
                // import.
                worker.Abort();
                // Joins in 50 ms steps and pumps window messages in between, so the test thread is
                // never left blocked until the worker ends.
                while (!worker.Join(50))
                {
                    Application.DoEvents();
                }
            }));

            var persons = Persons(_surname);
            // The seeded person is the only one with the prefix and is still active, so nothing
            // read before the abort was saved.
            Assert.Equal(registered, persons.Single().Id);
            Assert.True(persons.Single().IsActive);
            Assert.Contains("Ошибка при импорте", Log());
            Assert.True(closed > 0);
        }

        [Fact]
        public void PersonWithTheSamePassportNameAndBirthDateIsNotImportedAgain()
        {
            long registered = Registered(_surname, "02.02.1970", "6801 000001", OwnInspectorate);

            // The passport number is spaced differently from the seeded one, yet the log reports
            // the same passport data.
            Import(Book(Row(_surname, "ПЕТР", "02.02.1970", document: "68 01 000 001")));

            Assert.Equal(registered, Persons(_surname).Single().Id);
            Assert.Contains("Лицо не создано. Уже есть лицо с таким же ФИО, датой рождения и паспортными данными в строке 3", Log());
        }

        [Fact]
        public void SamePassportWithAnotherNameIsANewPerson()
        {
            Registered(_surname + "А", "02.02.1970", "6801 000001", OwnInspectorate);

            // Same passport and birth date but another surname: a second active person is created.
            Import(Book(Row(_surname + "Б", "ПЕТР", "02.02.1970", document: "6801 000001")));

            Assert.Equal(2, Persons(_surname).Count(x => x.IsActive));
            Assert.Contains("Создание нового лица из строки 3", Log());
        }

        [Fact]
        public void SameNameWithAnotherBirthDateIsANewPerson()
        {
            Registered(_surname, "02.02.1970", "6801 000001", OwnInspectorate);

            // The birth date differs by a day and the passport by one digit, so both persons stay
            // at version 1.
            Import(Book(Row(_surname, "ПЕТР", "03.02.1970", document: "6801 000002")));

            Assert.Equal(2, Persons(_surname).Count(x => x.IsActive && x.Version == 1));
            Assert.Contains("Создание нового лица из строки 3", Log());
        }

        [Fact]
        public void TwoPersonsWithTheSameNameAndBirthDateMakeNoVersion()
        {
            Registered(_surname, "02.02.1970", "6801 000001", OwnInspectorate);
            Registered(_surname, "02.02.1970", "6801 000002", OwnInspectorate);

            // Two seeded persons match by name and birth date; neither is versioned and no person
            // is created.
            Import(Book(Row(_surname, "ПЕТР", "02.02.1970", document: "6801 000003")));

            Assert.Equal(2, Persons(_surname).Count(x => x.IsActive && x.Version == 1));
            Assert.Contains("Лицо не создано. Найдено несколько лиц с такими же ФИО и датой рождения в строке 3", Log());
        }

        [Fact]
        public void OnlyInOwnInspectorateAnotherInspectoratesPersonIsNotMatched()
        {
            long other = Registered(_surname, "02.02.1970", "6801 000001", OtherInspectorate);

            // true limits matching to the own inspectorate. The seeded person lies in the other
            // one, so it is not turned into a version and stays active.
            Import(Book(Row(_surname, "ПЕТР", "02.02.1970", document: "6801 000002")), true);

            Assert.True(Persons(_surname).Single(x => x.Id == other).IsActive);
            Assert.Contains("Создание нового лица из строки 3", Log());
        }
    }
}
