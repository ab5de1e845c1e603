/*
 * Checks the USMT checkup list against the live database. Each test inserts its own rows through
 * UnitOfWork, tagged with a VIN built for that test instance. It then builds the list view model
 * over a FakeUSMTView, which records messages, confirmation answers, the shown card and the car
 * search, and drives the list's commands. Rows narrows the list to that VIN, so rows left by other
 * tests do not change the counts or order. Incoming messages are created as a group of XML bodies,
 * and after DownloadBase, LinkedObjects reads back the object each message of the group was linked
 * to. The owner tests add people and dbo.CarSet rows so that ShowPersonCommand can find one car or
 * several.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.XtraGrid.Views.Grid;
using DocumentFormat.OpenXml.Packaging;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data.Helpers;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The USMT checkup list (I01): rows by period and inspectorate, "Загрузить" linking the incoming messages, the
    /// message card with its print, the owner and the found-cars list.
    /// </summary>
    public class USMTCheckupTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own value: "ТО-"
        /// plus the first 8 hex digits of a new GUID. Rows matches on it, and NewCar uses it as the
        /// factory number.
        /// </summary>
        private readonly string _vin = "ТО-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public USMTCheckupTests()
        {
            // Runs before any view model is built; the first test asserts that a new list then
            // starts on inspectorate 2.
            Current.SignIn(1);
        }

        /// <summary>
        /// Inserts one checkup row with the instance VIN and returns its Id. HasOperation starts
        /// false and the inspection date is the day before createdOn, so rows differ only by
        /// inspectorate, date and note.
        /// </summary>
        private long NewCheckup(long inspectorateId, DateTime createdOn, string note = null)
        {
            using (var uow = new UnitOfWork())
            {
                var row = new USMTCheckupOperationCar
                {
                    Inspectorate_Id = inspectorateId, CreatedOn = createdOn, VIN = _vin, CertificateSeries = "ВЕ", CertificateNumber = "7",
                    InspectionDate = createdOn.AddDays(-1), IsPassedTechnicalInspection = true, Note = note, HasOperation = false
                };
                uow.DbSet<USMTCheckupOperationCar>().Add(row);
                uow.SaveChanges();
                // The Id is read after SaveChanges, once the database has assigned it.
                return row.Id;
            }
        }

        private static Guid NewMessages(params string[] xmls)
        {
            // Each XML string becomes one message of the returned group, which is why
            // LinkedObjects later gives one entry per string. The type is I01 here, and the 8 and
            // the title are passed as they stand.
            return USMTMessages.New("I01", 8, "Техосмотр", xmls);
        }

        private List<long> Rows(USMTCheckupOperationViewModel list)
        {
            // Keeps the list's own order, so a test can assert the order in which rows appear and
            // not just which rows are present.
            return list.DataCollection.Cast<USMTCheckupOperationView>().Where(x => x.VIN == _vin).Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Creates an owner in inspectorate 2 and one active МТЗ-82 car, registered a year ago,
        /// with the given factory number. It returns the owner's Id, not the car's, because the
        /// tests compare it with the person that gets opened.
        /// </summary>
        private long NewCar(string factoryNumber)
        {
            using (var uow = new UnitOfWork())
            {
                var person = new PhysicalPerson
                {
                    Surname = "ОСМОТРОВ", Firstname = "ПЁТР", Version = 1, IsActive = true, Inspectorate_Id = 2, CreatedInspectorate_Id = 2
                };
                uow.DbSet<PhysicalPerson>().Add(person);
                uow.SaveChanges();
                // The car row is written with raw SQL using {0}-style parameters, and its Id is
                // not read back.
                uow.ExecuteCommand("insert into dbo.CarSet (Person_Id, Mark, FactoryNumber, RegistrationDate, IsActive) values ({0}, 'МТЗ-82', {1}, {2}, true)",
                                   person.Id, factoryNumber, DateTime.Today.AddYears(-1));
                return person.Id;
            }
        }

        [Fact]
        public void ListShowsTheCheckupsOfThePeriodAndInspectorate()
        {
            // Three rows: inspectorate 2 inside the 10-day period, inspectorate 2 forty days back
            // (outside it), and inspectorate 1 inside it.
            long inPeriod = NewCheckup(2, DateTime.Today.AddDays(-2));
            long earlier = NewCheckup(2, DateTime.Today.AddDays(-40));
            long regional = NewCheckup(1, DateTime.Today.AddDays(-2));
            var list = new USMTCheckupOperationViewModel(new FakeUSMTView<USMTCheckupOperationCar>());

            Assert.Equal(2, list.Inspectorate.Id);
            list.StartDate = DateTime.Today.AddDays(-10);
            list.FindCommand.Execute(null);
            // The list's own inspectorate 2 together with the period leaves only the in-period
            // row.
            Assert.Equal(new[] { inPeriod }, Rows(list));

            // Setting the inspectorate to null reloads the list without another FindCommand. The
            // expected order is descending Id, so the regional row, saved after the in-period one,
            // comes first.
            list.Inspectorate = null;
            Assert.Equal(new[] { regional, inPeriod }.OrderByDescending(x => x), Rows(list));
            Assert.DoesNotContain(earlier, Rows(list));
        }

        [Fact]
        public void DownloadLinksTheMessagesOfAGroupToTheirCheckup()
        {
            long checkup = NewCheckup(2, DateTime.Today);
            // The first message names the checkup in ObjectId. The second, "<Response/>", has no
            // ObjectId, yet it is expected to be linked to the same checkup as the rest of its
            // group.
            string xml = "<Response><ObjectId>" + checkup + "</ObjectId><ResponseText>Техосмотр пройден</ResponseText></Response>";
            Guid group = NewMessages(xml, "<Response/>");
            var view = new FakeUSMTView<USMTCheckupOperationCar>();
            var list = new USMTCheckupOperationViewModel(view);

            // No answer is set on the fake view here, and the assertions below show that the
            // download goes ahead.
            list.DownloadBase();

            Assert.Equal(new long?[] { checkup, checkup }, USMTMessages.LinkedObjects(group));
            // Selecting the row and running ShowCommand must open the message that was linked to
            // that checkup.
            list.DataCollection.MoveCurrentTo(list.DataCollection.Cast<USMTCheckupOperationView>().Single(x => x.Id == checkup));
            list.ShowCommand.Execute(null);
            Assert.Equal(checkup, view.ShownMessage.USMTObject_Id);
        }

        [Fact]
        public void DownloadReportsABrokenMessageAndLinksTheOthers()
        {
            // A group whose only XML is cut off, created before the good one.
            Guid broken = NewMessages("<Response><ObjectId>");
            long checkup = NewCheckup(2, DateTime.Today);
            Guid good = NewMessages("<Response><ObjectId>" + checkup + "</ObjectId></Response>");
            var view = new FakeUSMTView<USMTCheckupOperationCar>();

            new USMTCheckupOperationViewModel(view).DownloadBase();

            Assert.Equal(new long?[] { null }, USMTMessages.LinkedObjects(broken));
            Assert.Equal(new long?[] { checkup }, USMTMessages.LinkedObjects(good));
            // The view records two messages; only their count is checked.
            Assert.Equal(2, view.Messages.Count);
        }

        [Fact]
        public void DownloadDoesNothingWhenTheUserSaysNo()
        {
            long checkup = NewCheckup(2, DateTime.Today);
            Guid group = NewMessages("<Response><ObjectId>" + checkup + "</ObjectId></Response>");
            // Answering No to the confirmation must leave the group unlinked.
            var view = new FakeUSMTView<USMTCheckupOperationCar> { Answer = MessageBoxResult.No };

            new USMTCheckupOperationViewModel(view).DownloadBase();

            Assert.Equal(new long?[] { null }, USMTMessages.LinkedObjects(group));
        }

        [Fact]
        public void PrintWritesTheMessageOnABlank()
        {
            // The message is never saved; PrintMessage receives it directly.
            var message = new USMTInformationMessage { Id = 999001, MessageType = "I01", CreatedOn = DateTime.Now, Text = "Техосмотр пройден" };

            // SavedFile gives the path of the file that the print wrote. Printing the same message
            // twice is expected to give two different paths, so the second print does not
            // overwrite the first.
            string path = MessageBoxCloser.SavedFile(() => USMTBlankWordManager.PrintMessage(message));
            string second = MessageBoxCloser.SavedFile(() => USMTBlankWordManager.PrintMessage(message));

            Assert.NotEqual(path, second);
            Assert.True(System.IO.File.Exists(second));
            // Opens the first file read-only with the Open XML SDK and checks that the body text
            // holds the heading with the message type and the message text.
            using (WordprocessingDocument docx = WordprocessingDocument.Open(path, false))
            {
                string body = docx.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Информационное сообщение I01", body);
                Assert.Contains("Техосмотр пройден", body);
            }
        }

        [Fact]
        public void ShowPersonOpensTheOwnerOfTheOneCarFound()
        {
            // Only this owner's car has the instance VIN as its factory number, so the search
            // finds exactly one car.
            long personId = NewCar(_vin);
            NewCheckup(2, DateTime.Today);
            var list = new USMTCheckupOperationViewModel(new FakeUSMTView<USMTCheckupOperationCar>());
            PersonView shown = null;
            // Captures the person the command opens; the page argument is ignored.
            ShowPersonCallback.CallbackEventHandler = (person, page) => shown = person;

            list.DataCollection.MoveCurrentTo(list.DataCollection.Cast<USMTCheckupOperationView>().Single(x => x.VIN == _vin));
            list.ShowPersonCommand.Execute(null);

            Assert.Equal(personId, shown.Id);

            // With the row's inspection date cleared, the same owner must still be found.
            shown = null;
            ((USMTCheckupOperationView)list.DataCollection.CurrentItem).InspectionDate = null;
            list.ShowPersonCommand.Execute(null);
            Assert.Equal(personId, shown.Id);
        }

        [Fact]
        public void ShowPersonWithSeveralCarsOpensTheFoundCarsListWhichTellsTheMachinesApartAndOpensAnOwner()
        {
            // Two owners, each with a car of the same factory number, so the search finds more
            // than one car.
            long firstOwner = NewCar(_vin);
            long secondOwner = NewCar(_vin);
            using (var uow = new UnitOfWork())
            {
                // Gives each car its own registration number, VIN, engine number and year, so the
                // two grid rows can be told apart.
                string sql = "update dbo.CarSet set RegistrationNumber = {1}, VINText = {2}, EngineNumberText = {3}, IssueYear = {4} where Person_Id = {0}";
                uow.ExecuteCommand(sql, firstOwner, "68 ТО 0001", "VIN-1", "ДВ-1", 2011);
                uow.ExecuteCommand(sql, secondOwner, "68 ТО 0002", "VIN-2", "ДВ-2", 2018);
            }
            NewCheckup(2, DateTime.Today);
            var view = new FakeUSMTView<USMTCheckupOperationCar>();
            var list = new USMTCheckupOperationViewModel(view);
            list.DataCollection.MoveCurrentTo(list.DataCollection.Cast<USMTCheckupOperationView>().Single(x => x.VIN == _vin));
            list.ShowPersonCommand.Execute(null);
            // With several cars found, the command does not open a person. Instead it hands the
            // view a car search whose first element is the checkup operation type constant.
            Assert.Equal(PlatformOperationTypeConstsCheckup, view.CarSearch[0]);
            PersonView shown = null;
            ShowPersonCallback.CallbackEventHandler = (person, page) => shown = person;
            var rows = new List<string>();
            Exception failed = null;

            // Runs when the modal found-cars form appears. Any exception is stored and the form is
            // closed regardless, so a failure cannot leave the modal open and block the test.
            ModalForms.WhenShown<USMT.USMTCarFoundDataWinForm>(form =>
            {
                try
                {
                    var grid = ModalForms.AllControls(form).OfType<DataGridControl>().Single();
                    var gridView = (GridView)grid.MainView;
                    // Each grid row becomes these six fields joined by "|", in grid order,
                    // matching the expected strings below.
                    string[] fields = { "Number", "WorkNumberText", "VINText", "EngineNumberText", "CarName", "IssueYear" };
                    for (int i = 0; i < gridView.RowCount; i++)
                    {
                        rows.Add(string.Join("|", fields.Select(f => Convert.ToString(gridView.GetRowCellValue(i, gridView.Columns.Single(c => c.FieldName == f))))));
                    }
                    // Focuses row handle 1, the second row, and double-clicks it; the assertion
                    // expects the second owner to open.
                    gridView.FocusedRowHandle = 1;
                    grid.ViewModel.DataGridDoubleClick();
                }
                catch (Exception e)
                {
                    failed = e;
                }
                form.Close();
            });
            // Opens the form in edit mode with the search the list handed to the view. The call
            // returns only after the handler above has closed the form.
            new USMT.USMTCarFoundDataWinForm().Execute(DataFormExecuteType.Edit, null, view.CarSearch);

            Assert.Null(failed);
            Assert.Equal(new[] { "68 ТО 0001|" + _vin + "|VIN-1|ДВ-1|МТЗ-82|2011", "68 ТО 0002|" + _vin + "|VIN-2|ДВ-2|МТЗ-82|2018" }, rows);
            Assert.Equal(secondOwner, shown.Id);
        }

        [Fact]
        public void ShowPersonOfARowMarkedSeveralCarsOnlyExplains()
        {
            // The note marks the row as one that matched more than one car.
            NewCheckup(2, DateTime.Today, USMTCarFoundTextConst.FoundMoreThanOne);
            var view = new FakeUSMTView<USMTCheckupOperationCar>();
            var list = new USMTCheckupOperationViewModel(view);

            list.DataCollection.MoveCurrentTo(list.DataCollection.Cast<USMTCheckupOperationView>().Single(x => x.VIN == _vin));
            list.ShowPersonCommand.Execute(null);

            // No car search is made; the view shows a single explaining message instead.
            Assert.Null(view.CarSearch);
            Assert.Contains("Было найдено более 1 машины", view.Messages.Single());
        }

        /// <summary>
        /// Compared with the first element of the car search that ShowPersonCommand hands to the
        /// view.
        /// </summary>
        private static readonly object PlatformOperationTypeConstsCheckup = IS.DaldeNia.Core.Data.Consts.PlatformOperationTypeConsts.CheckupOperation;
    }
}
