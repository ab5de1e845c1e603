/*
 * Exercises the SMEV register view model against a fake view, the view model's two Excel prints,
 * and the SMEV service check form. Each test seeds a juridical person and SMEV questions through
 * the DAL, opens a fresh view model in Edit mode, moves the current row of one of its collections
 * and runs register commands found by caption. The fake view stands in for message boxes and for
 * opened windows: the tests set its Answer and read back Messages, ShownQuery and CardPerson.
 * Print tests turn ExcelHelper service mode on, open the newest matching workbook from the
 * temporary reports folder and keep it in a holder until the assertions end. The service check
 * test rewrites region options 68 to 72 and puts the saved values back in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts.SMEV;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Core.Data.Domain.SMEV;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.SMEV.ViewModel;
using IS.DaldeNia.UI.Operation.SMEV.WinForm;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The SMEV persons and query register (PersonSmevViewDataViewModel) on a fake view, its prints, and the SMEV
    /// service check screen, against the test database and the SMEV service stand-in.
    /// </summary>
    public class PersonSmevTests
    {
        /// <summary>
        /// One fake view per test instance, shared by every view model the test opens.
        /// </summary>
        private readonly FakePersonSmevView _view = new FakePersonSmevView();

        public PersonSmevTests()
        {
            // Signing in sets Current.Inspector_Id, which NewQuery stores as the inspector of each
            // question.
            Current.SignIn(1);
        }

        private static long NewPerson(string name)
        {
            using (var uow = new UnitOfWork())
            {
                // All seeded persons share one INN and OGRN and differ only by Fullname, which the
                // report test uses to find its row.
                var person = uow.DbSet<JuridicalPerson>().Add(new JuridicalPerson
                {
                    Fullname = name, Inn = "6829000017", Ogrn = "1026800000017", Number = 1, Version = 1, IsActive = true,
                    Inspectorate_Id = 2, CreatedInspectorate_Id = 2
                });
                uow.SaveChanges();
                return person.Id;
            }
        }

        private static long NewQuery(long personId, SMEVQuestionTypeEnum type, DateTime date)
        {
            // Every seeded question is a legal entity query by the signed-in inspector; only its
            // type, person and date vary.
            var question = new SMEVQuestion
            {
                Type = type, IsUL = true, Person_Id = personId, Inspector_Id = Current.Inspector_Id, QuestionDate = date, QueryText = "ИНН: 6829000017"
            };
            new SMEVQuestionDAO(new UnitOfWork()).Save(question);
            // The id is read from the question object after Save, so the test relies on Save
            // filling it in.
            return question.Id;
        }

        private PersonSmevViewDataViewModel Open()
        {
            // Edit mode with no extra properties; the persons list and the query register are read
            // right after construction, so both are loaded by then.
            return new PersonSmevViewDataViewModel(DataFormExecuteType.Edit, _view, new object[0]);
        }

        private static void SelectQuery(PersonSmevViewDataViewModel vm, long id)
        {
            // Single throws if the query is not in the register, so this also checks it was loaded
            // for the current period.
            vm.RegisterDataCollection.MoveCurrentTo(vm.RegisterDataCollection.Cast<SMEVQueryView>().Single(x => x.Id == id));
        }

        private static MyCommand RegisterCommand(PersonSmevViewDataViewModel vm, string caption)
        {
            // Collects the commands of every register bar.
            var commands = vm.BarsRegister.SelectMany(b => b.Commands).ToList();
            // Group commands are searched one level deep after the top-level ones, and First takes
            // the first caption match in that order.
            return commands.Concat(commands.OfType<MyGroupCommand>().SelectMany(g => g.Commands)).First(c => c.Caption == caption);
        }

        [Fact]
        public void PersonsAskedAboutInThePeriodAreListed()
        {
            long recent = NewPerson("ООО СМЭВ НЕДАВНО");
            long old = NewPerson("ООО СМЭВ ДАВНО");
            NewQuery(recent, SMEVQuestionTypeEnum.FNS, DateTime.Now.AddHours(-1));
            NewQuery(old, SMEVQuestionTypeEnum.FNS, DateTime.Now.AddDays(-10));   // outside the default two days

            // Only persons with queries in the current period are listed, each carrying its
            // QueryCount.
            var persons = Open().DataCollection.Cast<PersonSmevView>().ToList();

            // The recent person has exactly one query inside the period, the one seeded an hour
            // ago.
            Assert.Equal(1, persons.Single(x => x.Id == recent).QueryCount);
            Assert.DoesNotContain(persons, x => x.Id == old);
        }

        [Fact]
        public void DeleteAsksAndRemovesTheQuery()
        {
            long id = NewQuery(NewPerson("ООО СМЭВ УДАЛЕНИЕ"), SMEVQuestionTypeEnum.Balance, DateTime.Now);
            var vm = Open();
            SelectQuery(vm, id);

            // With No the confirmation is refused and the query stays in the register.
            _view.Answer = MessageBoxResult.No;
            RegisterCommand(vm, "Удалить запрос").Execute(null);
            Assert.Contains(vm.RegisterDataCollection.Cast<SMEVQueryView>(), x => x.Id == id);

            // With Yes the query leaves the register and GetByIdView returns null for it, so it is
            // gone from the database too.
            _view.Answer = MessageBoxResult.Yes;
            RegisterCommand(vm, "Удалить запрос").Execute(null);
            Assert.DoesNotContain(vm.RegisterDataCollection.Cast<SMEVQueryView>(), x => x.Id == id);
            Assert.Null(new SMEVQuestionDAO(new UnitOfWork()).GetByIdView(id));
        }

        [Fact]
        public void AnswerIsAskedOnlyForFnsQueries()
        {
            long person = NewPerson("ООО СМЭВ ОТВЕТ");
            // The FNS query is sent through SMEVAgent instead of NewQuery; its register Type text
            // is checked before the answer command runs.
            long fns = new SMEVAgent().FNSRequest(true, Current.Inspector_Id, person, "", "6829000017", "1026800000017", null).Id;
            long balance = NewQuery(person, SMEVQuestionTypeEnum.Balance, DateTime.Now);
            var vm = Open();
            Assert.Equal("ФНС/ЕГРЮЛ", vm.RegisterDataCollection.Cast<SMEVQueryView>().Single(x => x.Id == fns).Type);

            SelectQuery(vm, fns);
            RegisterCommand(vm, "Запросить ответ").Execute(null);
            // For the FNS query the answer command shows no message at all.
            Assert.Empty(_view.Messages);

            SelectQuery(vm, balance);
            RegisterCommand(vm, "Запросить ответ").Execute(null);
            // For the balance query it shows exactly one message refusing the answer request.
            Assert.Equal("Данный тип запроса не поддерживает получение ответа.", _view.Messages.Single());
        }

        [Fact]
        public void DoubleClickShowsTheQuery()
        {
            long id = NewQuery(NewPerson("ООО СМЭВ ПОКАЗ"), SMEVQuestionTypeEnum.FederalLicense, DateTime.Now);
            var vm = Open();

            // Position -1 leaves no current query, and the double click must then show nothing.
            vm.RegisterDataCollection.MoveCurrentToPosition(-1);
            vm.DataGridDoubleClickRegister();
            Assert.Null(_view.ShownQuery);

            SelectQuery(vm, id);
            vm.DataGridDoubleClickRegister();
            // With a query selected, the fake view receives it and its Type is checked.
            Assert.Equal(SMEVQuestionTypeEnum.FederalLicense, _view.ShownQuery.Type);
        }

        [Fact]
        public void PersonCardOpensOnTheSmevPage()
        {
            long person = NewPerson("ООО СМЭВ КАРТОЧКА");
            NewQuery(person, SMEVQuestionTypeEnum.FNS, DateTime.Now);
            var vm = Open();

            // With no current person the double click opens no card.
            vm.DataCollection.MoveCurrentToPosition(-1);
            vm.DataGridDoubleClick();
            Assert.Null(_view.CardPerson);

            vm.DataCollection.MoveCurrentTo(vm.DataCollection.Cast<PersonSmevView>().Single(x => x.Id == person));
            vm.DataGridDoubleClick();
            Assert.Equal(person, _view.CardPerson.Id);
            // The card is asked to open on the SMEV question and answer page, passed as its first
            // property.
            Assert.Equal(PersonOperationPage.SMEVQuestionAndAnswer, _view.CardProperties[0]);
        }

        /// <summary>
        /// Runs the print command, then opens the newest workbook whose name starts with file and
        /// that was written since start; the holder owns the workbook so it is disposed after the
        /// sheet is read.
        /// </summary>
        private static IXLWorksheet Print(PersonSmevViewDataViewModel vm, string caption, string file, XLWorkbookHolder holder)
        {
            // A one-second margin keeps a workbook written in the same second as start.
            DateTime start = DateTime.Now.AddSeconds(-1);
            ExcelHelper.IsService = true;
            try
            {
                RegisterCommand(vm, caption).Execute(null);
            }
            finally
            {
                // Reset in finally so a failing print does not leave service mode on.
                ExcelHelper.IsService = false;
            }
            string path = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports")).GetFiles(file + "*.xlsx")
                .Where(x => x.LastWriteTime >= start).OrderByDescending(x => x.LastWriteTime).First().FullName;
            holder.Book = new XLWorkbook(path);
            return holder.Book.Worksheet(1);
        }

        /// <summary>Keeps the opened workbook to dispose of it.</summary>
        private class XLWorkbookHolder : IDisposable
        {
            /// <summary>
            /// Set by Print and null before then, which Dispose tolerates through the
            /// null-conditional call.
            /// </summary>
            public XLWorkbook Book;

            public void Dispose()
            {
                Book?.Dispose();
            }
        }

        [Fact]
        public void StatisticsCountQueriesOfEachKind()
        {
            long person = NewPerson("ООО СМЭВ СТАТИСТИКА");
            NewQuery(person, SMEVQuestionTypeEnum.FNS, DateTime.Now.AddMinutes(-1));
            var vm = Open();
            using (var holder = new XLWorkbookHolder())
            {
                IXLWorksheet sheet = Print(vm, "Печать статистики запросов", "Статистика запросов", holder);
                Assert.Equal("Статистика запросов СМЭВ", sheet.Cell(1, 1).GetString());
                // Single throws unless exactly one row has the FNS caption in its first cell.
                var row = sheet.RowsUsed().Single(r => r.Cell(1).GetString() == "ФНС/ЕГРЮЛ");
                // Column 2 counts at least the one seeded query, and equals the sum of columns 3
                // and 4.
                Assert.True(row.Cell(2).GetDouble() >= 1);
                Assert.Equal(row.Cell(2).GetDouble(), row.Cell(3).GetDouble() + row.Cell(4).GetDouble());
            }

            // A period with no queries gives the header alone.
            vm.BeginDate = vm.EndDate = new DateTime(2000, 1, 1);
            // For a one-day period with no queries, the first cell of row 5 stays empty.
            using (var holder = new XLWorkbookHolder())
            {
                Assert.True(Print(vm, "Печать статистики запросов", "Статистика запросов", holder).Cell(5, 1).IsEmpty());
            }
        }

        [Fact]
        public void RequestsReportListsTheQueries()
        {
            NewQuery(NewPerson("ООО СМЭВ ОТЧЁТ"), SMEVQuestionTypeEnum.Balance, DateTime.Now.AddMinutes(-1));
            using (var holder = new XLWorkbookHolder())
            {
                IXLWorksheet sheet = Print(Open(), "Печать отчета о запросах", "Отчет о запросах", holder);
                // The seeded person's row is found by name in column 3; column 2 holds the query
                // type and column 6 its status.
                var row = sheet.RowsUsed().Single(r => r.Cell(3).GetString() == "ООО СМЭВ ОТЧЁТ");
                Assert.Equal("Платежи", row.Cell(2).GetString());
                Assert.Equal("Отправлен", row.Cell(6).GetString());
            }
        }

        private static string[] CheckServices()
        {
            // The form is shown, checked and closed inside one using block, and its log text is
            // split into non-empty lines.
            using (var form = new TestSMEVServicesWinForm())
            {
                // btnCheck is a private field, so the button is fetched by reflection and clicked;
                // the log is read right after, so the check must finish inside the click.
                form.ShowMdi(null);
                ((SimpleButton)typeof(TestSMEVServicesWinForm).GetField("btnCheck", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(form)).PerformClick();
                // The log editor is found by name among all nested controls; Single throws unless
                // there is exactly one.
                string log = ((MemoEdit)form.Controls.Find("log", true).Single()).Text;
                form.Close();
                return log.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void ServiceCheckShowsWhichServicesAnswer()
        {
            // Expects exactly one success line per service, in this order and no other lines.
            Assert.Equal(new[] { "Гостехнадзор Эксперт", "МВД", "ФНС", "Рособрнадзор", "Росаккредитация" }
                .Select(x => "Проверка доступности сервиса СМЭВ " + x + " ... успешно."), CheckServices());

            // Addresses nothing serves (as when the stand-in is stopped): every line is an error.
            const string options = "select string_agg(Id || '=' || ValueData, ';') from dbo.RegionOptionSet where Id between 68 and 72";
            // Saves options 68 to 72 as Id=value pairs joined by semicolons so they can be written
            // back; string_agg and the || operator are PostgreSQL syntax.
            string saved = new UnitOfWork().ExecuteQuery<string>(options).Single();
            // Each option becomes a local address ending in its own id, where nothing answers.
            new UnitOfWork().ExecuteCommand("update dbo.RegionOptionSet set ValueData = 'http://127.0.0.1:8799/' || Id where Id between 68 and 72");
            try
            {
                // Every line of the log must end with the unavailable-service error.
                Assert.All(CheckServices(), line => Assert.EndsWith(" ... ошибка. Сервис не доступен.", line));
            }
            finally
            {
                // Splitting each pair at the first '=' only keeps any '=' inside a value, and each
                // value is written back to its own id.
                foreach (string[] option in saved.Split(';').Select(x => x.Split(new[] { '=' }, 2)))
                {
                    new UnitOfWork().ExecuteCommand("update dbo.RegionOptionSet set ValueData = {1} where Id = {0}", long.Parse(option[0]), option[1]);
                }
            }
        }
    }
}
