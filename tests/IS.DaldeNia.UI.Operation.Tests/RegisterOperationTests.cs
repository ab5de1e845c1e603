/*
 * Drives the own and other-inspectorate operation registers and the waybill list through their
 * real WinForms, and calls the ECIS export directly. The constructor signs in and seeds one person
 * in each inspectorate, and each test inserts operations with raw SQL on its own date, so the
 * period filter set by Find keeps the tests apart. Find sets the period and presses the find
 * button, Delete makes a row current and clicks the grid's context menu item, and Answering
 * answers from a timer the message boxes such actions raise. Results are checked against the
 * form's collection, the printed workbook or CSV file, and row counts in the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.Operation.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The registers of operations (own and of other inspectorates) through their real forms, and the ECIS export.
    /// The user's inspectorate is Id 2; Id 1 is the regional one. Each test works on its own day in 2031.
    /// </summary>
    public class RegisterOperationTests
    {
        /// <summary>
        /// Static, so the count carries on across the instances xUnit creates for each test in this
        /// class.
        /// </summary>
        private static int _day;
        /// <summary>
        /// Each instance takes the next even day offset from the base date at ten o'clock: the
        /// first gets 0 days, the second 2, the third 4; the odd day between stays free for
        /// operations dated one day later.
        /// </summary>
        private readonly DateTime _date = new DateTime(2031, 1, 1).AddDays(_day++ * 2).AddHours(10);
        private readonly long _ours;
        private readonly long _theirs;

        public RegisterOperationTests()
        {
            Current.SignIn(1);
            // One person is in the user's inspectorate and one in the other.
            _ours = NewPerson("РЕЕСТРОВ", 2);
            _theirs = NewPerson("ЧУЖИХ", 1);
        }

        private static long NewPerson(string surname, long inspectorateId)
        {
            using (var uow = new UnitOfWork())
            {
                var person = uow.DbSet<PhysicalPerson>().Add(new PhysicalPerson
                {
                    Surname = surname, Firstname = "ИВАН", Version = 1, IsActive = true, Inspectorate_Id = inspectorateId, CreatedInspectorate_Id = inspectorateId
                });
                uow.SaveChanges();
                // Number is set equal to Id after the save, because the id is only known once the
                // row is written.
                uow.ExecuteCommand("update dbo.PersonSet set Number = Id where Id = {0}", person.Id);
                return person.Id;
            }
        }

        /// <summary>
        /// Inserts an operation by inspector 1 together with one paid action priced 500 and paid
        /// the given amount; the print test pays 200 and expects 300 in the report.
        /// </summary>
        private static long Operation(long personId, long typeId, long inspectorateId, DateTime date, decimal paid = 0, long? carId = null)
        {
            // The same unit of work runs both inserts.
            var uow = new UnitOfWork();
            long id = uow.ExecuteQuery<long>("insert into dbo.OperationSet (OperationType_Id, Person_Id, Inspector_Id, Inspectorate_Id, OperationDate, Car_Id) "
                                             + "values ({0}, {1}, 1, {2}, {3}, {4}) returning Id", typeId, personId, inspectorateId, date, carId).Single();
            uow.ExecuteCommand("insert into dbo.PaidActionSet (Operation_Id, Price, Paid) values ({0}, 500, {1})", id, paid);
            return id;
        }

        private long Car(bool active)
        {
            // Inserts a machine owned by the user-inspectorate person, active or not, and returns
            // its id.
            return new UnitOfWork().ExecuteQuery<long>("insert into dbo.CarSet (Person_Id, Mark, FactoryNumber, IsActive) values ({0}, 'МТЗ-82', 'ЗЛГ', {1}) returning Id",
                                                       _ours, active).Single();
        }

        /// <summary>A pledge of the machine (registered by a car operation).</summary>
        private long Mortgage(long carId)
        {
            // The pledge is dated on the test day; the linked car operation is dated 30 days
            // earlier and carries the machine, whose activity decides what Delete asks.
            long mortgage = Operation(_ours, 159, 2, _date);
            new UnitOfWork().ExecuteCommand("insert into dbo.MortgagedCarSet (MortgageOperation_Id, CarOperation_Id) values ({0}, {1})",
                                            mortgage, Operation(_ours, 25, 2, _date.AddDays(-30), 0, carId));
            return mortgage;
        }

        private static bool Exists(long operationId)
        {
            // count(*) is 1 while the operation row exists and 0 once it is deleted.
            return new UnitOfWork().ExecuteQuery<long>("select count(*) from dbo.OperationSet where Id = {0}", operationId).Single() == 1;
        }

        /// <summary>Shows the register on this test's day and returns the ids of its rows after "Найти".</summary>
        private List<long> Find(RegisterOperationDataWinForm form, Inspectorate inspectorate = null, bool keepInspectorate = true)
        {
            // The form is shown only the first time, so Find can be called again on the same open
            // form.
            if (!form.Visible)
            {
                form.Show();
            }
            // Start and end are the same date, so the period is this test's single day.
            form.DataViewModel.StartDate = _date.Date;
            form.DataViewModel.EndDate = _date.Date;
            // With keepInspectorate true the form's own inspectorate filter stays; passing false
            // with null lists all inspectorates.
            if (!keepInspectorate)
            {
                form.DataViewModel.Inspectorate = inspectorate;
            }
            // Pressing the find button runs the search as a user would, instead of calling the
            // view model.
            form.Controls.Find("bFind", true).OfType<Button>().Single().PerformClick();
            // Ids are sorted ascending, which matches creation order, so the tests compare them
            // with arrays built in that order.
            return Rows(form).Select(x => x.Id).OrderBy(x => x).ToList();
        }

        private static List<OperationView> Rows(RegisterOperationDataWinForm form)
        {
            return form.DataViewModel.DataCollection.OfType<OperationView>().ToList();
        }

        /// <summary>Makes the operation the register's current row and runs Delete from the grid's menu.</summary>
        private static void Delete(RegisterOperationDataWinForm form, long operationId)
        {
            // Single throws if the operation is not among the shown rows.
            form.DataViewModel.DataCollection.MoveCurrentTo(Rows(form).Single(x => x.Id == operationId));
            // The delete item is found by caption on the grid's context menu and clicked.
            form.Controls.Find("gcData", true).OfType<IS.DaldeNia.UI.Common.WinControls.DataGridControl>().Single().ContextMenuStrip.Items.Cast<ToolStripItem>()
                .Single(x => x.Text == "Удалить").PerformClick();
        }

        /// <summary>
        /// Answers the message boxes the action shows with the buttons of these results in turn (the last one for the rest);
        /// gives the texts of the boxes answered.
        /// </summary>
        private static List<string> Answering(Action action, params DialogResult[] answers)
        {
            // One text per answered box, so texts.Count is also the index of the next answer.
            var texts = new List<string>();
            // A Forms timer ticks on the UI thread while the action's modal boxes run their
            // message loops, so boxes opened inside action are found and answered.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the matching boxes first, since clicking a button closes a box
                    // while the loop still runs.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && x.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // Math.Min repeats the last answer: with Yes, No the first box gets Yes
                        // and the second and every later one No.
                        DialogResult answer = answers[Math.Min(texts.Count, answers.Length - 1)];
                        texts.Add(MessageText(box));
                        // Mono's box names its buttons by their results.
                        Button button = ModalForms.AllControls(box).OfType<Button>().FirstOrDefault(x => x.Text == answer.ToString());
                        if (button != null)
                        {
                            button.PerformClick();
                        }
                        else
                        {
                            // When no button matches the answer, the box is just closed.
                            box.Close();
                        }
                    }
                };
                // Started before action so the first box raised is already watched.
                timer.Start();
                action();
            }
            // The timer is disposed when the using ends after action returns, so boxes shown later
            // are not answered.
            return texts;
        }

        /// <summary>Mono's message box draws its text itself, keeping it in a private field.</summary>
        private static string MessageText(Form box)
        {
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // A missing field gives an empty text instead of an exception.
            return field == null ? "" : Convert.ToString(field.GetValue(box));
        }

        [Fact]
        public void RegisterListsTheOperationsOfThePeriodAndInspectorate()
        {
            long ours = Operation(_ours, 37, 2, _date);
            // Dated at 23 o'clock on the period's last day, showing that the end day is covered in
            // full.
            long lateOnTheLastDay = Operation(_theirs, 67, 2, _date.Date.AddHours(23));
            // Same person and day but inspectorate 1, so it appears only once the inspectorate
            // filter is cleared.
            long otherInspectorate = Operation(_ours, 37, 1, _date);
            // One day past the period, so neither search may list it.
            long dayAfter = Operation(_ours, 37, 2, _date.AddDays(1));
            using (var form = new RegisterOperationDataWinForm())
            {
                List<long> ids = Find(form);
                // The register starts filtered on the signed-in user's inspectorate.
                Assert.Equal(Current.Inspectorate_Id, form.DataViewModel.Inspectorate.Id);
                Assert.Equal(new[] { ours, lateOnTheLastDay }, ids);
                Assert.Equal("РЕЕСТРОВ ИВАН", Rows(form).Single(x => x.Id == ours).Name);

                ids = Find(form, null, false);
                Assert.Equal(new[] { ours, lateOnTheLastDay, otherInspectorate }, ids);
                Assert.DoesNotContain(dayAfter, ids);
            }
        }

        [Fact]
        public void OtherRegisterListsWhatOtherInspectoratesDidForOurPersons()
        {
            // Of the four combinations only the one by inspectorate 1 for our person shows under
            // the default filter; with the filter cleared, the list holds operations where the
            // acting inspectorate differs from the person's.
            long byOthersForOurs = Operation(_ours, 37, 1, _date);
            long byUsForOurs = Operation(_ours, 37, 2, _date);
            long byUsForTheirs = Operation(_theirs, 37, 2, _date);
            long byOthersForTheirs = Operation(_theirs, 37, 1, _date);
            using (var form = new RegisterOperationOtherInspectorDataWinForm())
            {
                Assert.Equal(new[] { byOthersForOurs }, Find(form));
                List<long> all = Find(form, null, false);
                Assert.Contains(byUsForTheirs, all);
                Assert.Contains(byOthersForOurs, all);
                Assert.DoesNotContain(byUsForOurs, all);
                Assert.DoesNotContain(byOthersForTheirs, all);
            }
        }

        [Fact]
        public void ShowPersonOpensThePersonsCard()
        {
            long operation = Operation(_ours, 37, 2, _date);
            // The static callback is pointed at a read-only person card opened on the page passed,
            // and stays set after this test.
            ShowPersonCallback.CallbackEventHandler = (person, page) => new PersonOperationWinForm().Execute(ExecuteType.ReadOnly, person, null, page);
            using (var form = new RegisterOperationDataWinForm())
            {
                Find(form);
                form.DataViewModel.DataCollection.MoveCurrentTo(Rows(form).Single(x => x.Id == operation));
                string shown = null;
                // The card's control texts are joined so the surname can be searched for, and the
                // card is closed so the command can return.
                ModalForms.WhenShown<PersonOperationWinForm>(card =>
                {
                    shown = string.Join("|", ModalForms.AllControls(card).Select(x => x.Text));
                    card.Close();
                });
                ((IAbstractDataViewModel)form.DataViewModel).Bars[0].Commands.Single(x => x.Caption == "Операции лица").Execute(null);
                Assert.Contains("РЕЕСТРОВ", shown);
            }
        }

        [Fact]
        public void DeleteRoutesCheckupsCarOperationsAndDeregistrationsToTheirDAOs()
        {
            // The active machine is used by the checkup and change operations; the inactive one by
            // the deregistration.
            long car = Car(true);
            long checkup = Operation(_ours, 155, 2, _date, 0, car);
            long tempCheckup = Operation(_ours, 156, 2, _date);
            long change = Operation(_ours, 25, 2, _date, 0, car);
            long deregisteredCar = Car(false);
            long deregistration = Operation(_ours, 14, 2, _date, 0, deregisteredCar);
            long ordinary = Operation(_ours, 37, 2, _date);
            using (var form = new RegisterOperationDataWinForm())
            {
                Find(form);
                foreach (long id in new[] { checkup, tempCheckup, change, deregistration, ordinary })
                {
                    // Each delete is confirmed with Yes.
                    Answering(() => Delete(form, id), DialogResult.Yes);
                }
                // All five deletes were run, yet only the ordinary operation is still listed, and
                // the next checks find it still in the database.
                Assert.Equal(new[] { ordinary }, Rows(form).Select(x => x.Id));
            }
            Assert.False(Exists(checkup) || Exists(tempCheckup) || Exists(change) || Exists(deregistration));
            Assert.True(Exists(ordinary));
            // The machine created inactive reads as active after its deregistration is deleted.
            Assert.True(new UnitOfWork().ExecuteQuery<bool>("select IsActive from dbo.CarSet where Id = {0}", deregisteredCar).Single());
        }

        [Fact]
        public void APledgeWithoutActiveMachinesIsDeletedOnYesAndOpenedOnNo()
        {
            // Two pledges on inactive machines and one on an active machine.
            long deleted = Mortgage(Car(false));
            long kept = Mortgage(Car(false));
            long active = Mortgage(Car(true));
            using (var form = new RegisterOperationDataWinForm())
            {
                Find(form);
                // With no active machine pledged, a box says so; answering Yes deletes the pledge
                // and its MortgagedCarSet links.
                List<string> asked = Answering(() => Delete(form, deleted), DialogResult.Yes);
                Assert.Contains(asked, x => x.Contains("Активные машины в залоге отсутствуют"));

                bool opened = false;
                // Registered before the second delete, whose second box gets No and opens the
                // pledge's edit form instead; the handler closes it so the action returns.
                ModalForms.WhenShown<MortgageOperationEditWinForm>(edit =>
                {
                    opened = true;
                    edit.Close();
                });
                Answering(() => Delete(form, kept), DialogResult.Yes, DialogResult.No);
                Assert.True(opened);

                // A pledge on an active machine is not asked about missing active machines.
                asked = Answering(() => Delete(form, active), DialogResult.Yes);
                Assert.DoesNotContain(asked, x => x.Contains("Активные машины"));
            }
            Assert.False(Exists(deleted));
            Assert.Equal(0, new UnitOfWork().ExecuteQuery<long>("select count(*) from dbo.MortgagedCarSet where MortgageOperation_Id = {0}", deleted).Single());
            Assert.True(Exists(kept) && Exists(active));
        }

        [Fact]
        public void APaidOperationIsNotDeletedAndDeleteWithoutARowDoesNothing()
        {
            // The operation is fully paid, 500 of the 500 price, on an active machine.
            long paid = Operation(_ours, 155, 2, _date, 500, Car(true));
            using (var form = new RegisterOperationDataWinForm())
            {
                Find(form);
                List<string> told = Answering(() => Delete(form, paid), DialogResult.Yes);
                // The user is told the operation has a payment, and it stays in the database.
                Assert.Contains(told, x => x.Contains("По операции есть оплата"));

                // With no current row, DeleteCommand raises no box at all.
                form.DataViewModel.DataCollection.MoveCurrentToPosition(-1);
                Assert.Empty(Answering(() => form.DataViewModel.DeleteCommand.Execute(null), DialogResult.Yes));
            }
            Assert.True(Exists(paid));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PrintFillsTheRegisterTemplateWithTheShownRows(bool otherInspectorates)
        {
            // Paid 200 of 500; inspectorate 1 for the other-inspectorates register and 2 for the
            // own one, so in both cases it is the only row shown.
            Operation(_ours, 37, otherInspectorates ? 1 : 2, _date, 200);
            DateTime start = DateTime.Now.AddSeconds(-1);
            ExcelHelper.IsService = true;
            try
            {
                // Both form types go through the same Find and the print command of the first bar.
                using (var form = otherInspectorates ? new RegisterOperationOtherInspectorDataWinForm() : new RegisterOperationDataWinForm())
                {
                    Find(form);
                    ((IAbstractDataViewModel)form.DataViewModel).Bars[0].Commands.Single(x => x.Caption == "Печать").Execute(null);
                }
            }
            finally
            {
                ExcelHelper.IsService = false;
            }
            string file = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports")).GetFiles("Реестр операций*.xlsx")
                .Where(x => x.LastWriteTime >= start).OrderByDescending(x => x.LastWriteTime).First().FullName;
            using (var book = new XLWorkbook(file))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                // The title repeats the same date, because the period starts and ends on it.
                Assert.Equal(string.Format("Реестр операций c {0:dd.MM.yyyy} по {0:dd.MM.yyyy}", _date), sheet.Cell(1, 1).GetString());
                Assert.Equal("Инспекция гостехнадзора г. Тамбова", sheet.Cell(2, 1).GetString());
                // The first cell of row 6 reads 1 in the own register and 0 in the
                // other-inspectorates one.
                Assert.Equal(otherInspectorates ? 0 : 1, sheet.Cell(6, 1).GetDouble());
                Assert.Equal("РЕЕСТРОВ ИВАН", sheet.Cell(6, 2).GetString());
                Assert.Equal("Выдача предписания", sheet.Cell(6, 5).GetString());
                Assert.Equal(_date.ToString("dd.MM.yyyy"), sheet.Cell(6, 6).GetString());
                // 300 matches the 500 price less the 200 paid.
                Assert.Equal(300, sheet.Cell(6, 10).GetDouble());
                // An empty row 7 means exactly one data row was printed.
                Assert.True(sheet.Cell(7, 2).IsEmpty());
            }
        }

        /// <summary>The waybill list with an edit form that keeps how it was opened.</summary>
        private class WaybillList : TradingOrganizationIssueWaybillDataWinForm, IExecutableForm<TradingOrganizationIssueWaybill>
        {
            /// <summary>
            /// Stays null until the list opens an item through the Execute below.
            /// </summary>
            public ExecuteType? OpenedAs;
            public long OpenedId;

            /// <summary>
            /// Returning the form itself as EditForm makes the list's commands call the Execute
            /// below instead of opening a real edit form.
            /// </summary>
            public override IExecutableForm<TradingOrganizationIssueWaybill> EditForm
            {
                get { return this; }
            }

            void IExecutableForm<TradingOrganizationIssueWaybill>.Execute(ExecuteType executeType, TradingOrganizationIssueWaybill item,
                AfterExecuteAction<TradingOrganizationIssueWaybill> after, params object[] properties)
            {
                OpenedAs = executeType;
                OpenedId = item.Id;
            }

            /// <summary>
            /// The parameterless Execute does nothing.
            /// </summary>
            void IExecutableForm<TradingOrganizationIssueWaybill>.Execute()
            {
            }
        }

        [Fact]
        public void WaybillListShowsTheWaybillsAndOpensOneReadOnly()
        {
            // The waybill is inserted as an operation row for the other inspectorate's person,
            // with a number and a receiving person.
            long waybill = new UnitOfWork().ExecuteQuery<long>("insert into dbo.OperationSet (OperationType_Id, Person_Id, Inspector_Id, Inspectorate_Id, "
                + "OperationDate, Number, ReceivingPerson) values (152, {0}, 1, 2, {1}, '917-1', 'ПОЛУЧАЕВ П.П.') returning Id", _theirs, _date).Single();
            using (var form = new WaybillList())
            {
                form.Show();
                var commands = ((IAbstractDataViewModel)form.DataViewModel).Bars.SelectMany(x => x.Commands).ToList();
                // Only the show and refresh commands are offered, in that order.
                Assert.Equal(new[] { "Показать", "Обновить" }, commands.Select(x => x.Caption));
                TradingOrganizationIssueWaybill row = form.DataViewModel.ReceiptInvoiceWaybillListCollectionView.OfType<TradingOrganizationIssueWaybill>()
                    .Single(x => x.Id == waybill);
                Assert.Equal("ПОЛУЧАЕВ П.П.", row.ReceivingPerson);

                form.DataViewModel.ReceiptInvoiceWaybillListCollectionView.MoveCurrentTo(row);
                // The first command, show, opens the current row with ExecuteType.Read.
                commands[0].Execute(null);
                Assert.Equal(ExecuteType.Read, form.OpenedAs);
                Assert.Equal(waybill, form.OpenedId);
            }
        }

        [Fact]
        public void EcisExportWritesTheOperationsAndTheRulingToACsvFile()
        {
            // Only the fields the export writes are filled; the budget cell is built from
            // NameGenitive.
            var main = new Inspectorate { LongPrintName = "Управление гостехнадзора", NameGenitive = "Тамбовской области" };
            var inspectorate = new Inspectorate { LongPrintName = "Инспекция г. Тамбова", INN = "6829000002", KPP = "682901001" };
            var person = new PhysicalPerson
            {
                PersonGroup_Id = 1, Surname = "ЕЦИСОВ", Firstname = "ИВАН", Inn = "682900000001", IdentityDocumentNumber = "6801123456",
                IdentityDocumentType = new IdentityDocumentType { Id = 1, Code = 21 }, Citizenship = new Country { CountryCode = 643 }
            };
            // The price 1500.5 is written with a decimal point and two decimals as 1500.50.
            var operation = new EcisExportOperationView
            {
                Id = 917001, OperationDate = new DateTime(2031, 5, 6), OperationTypeName = "Выдача предписания", BillSupplierBillID = "0355",
                OKATO = "68701000", KBK = "83211301990020000130", Price = 1500.5m, Inspectorate = inspectorate, Person = person
            };
            var violation = new Core.Data.AdministrativeViolation
            {
                AdministrationViolationDecision = new AdministrationViolationDecision { ResolutionSerieNumber = "АП 17", MaxPerfomanceDate = new DateTime(2031, 7, 1) }
            };
            ExcelHelper.IsService = true;
            string name;
            try
            {
                // Called with "1", the export writes a CSV file and returns its name; the next
                // test calls it with "2" and gets an exception.
                name = OperationBlankExcelManager.PrintOperationEcisExport(
                    new Dictionary<EcisExportOperationView, Core.Data.AdministrativeViolation> { { operation, violation } }, main, "1", 1);
            }
            finally
            {
                ExcelHelper.IsService = false;
            }

            Assert.StartsWith("01", name);
            // The file is read as Windows-1251; it holds exactly two lines, and lines[1] is the
            // operation's row.
            string[] lines = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports", name + ".csv"), Encoding.GetEncoding(1251));
            // Cells are split on plain commas; the first 22 are compared in order, and the
            // identity document number 6801123456 comes out as "68 01123456", its first two digits
            // split off by a space.
            string[] cells = lines[1].Split(',');
            Assert.Equal(new[] { "06.05.2031", "917001", "Управление гостехнадзора", "Инспекция г. Тамбова", "0355", "6829000002", "682901001",
                                 "68701000", "Выдача предписания", "Бюджет Тамбовской области", "Доход", "83211301990020000130", "1500.50",
                                 "06.05.2031", "АП 17", "01.07.2031", "1", "", "", "682900000001", "01", "68 01123456" }, cells.Take(22));
            // Cell 25 holds the country code 643 given on the person.
            Assert.Equal("643", cells[25]);
            Assert.Equal(2, lines.Length);
        }

        [Fact]
        public void EcisExportRefusesAnythingButExcel()
        {
            // An empty dictionary with "2" throws a plain Exception, whose message is checked
            // next.
            var error = Assert.Throws<Exception>(() => OperationBlankExcelManager.PrintOperationEcisExport(
                new Dictionary<EcisExportOperationView, Core.Data.AdministrativeViolation>(), new Inspectorate(), "2", 1));
            Assert.Equal("Выгрузка возможна только с помощью MS Excel", error.Message);
        }
    }
}
