/*
 * Checks the I02 deregistration notice list and its deregistration command against the database.
 * Notices are inserted with a VIN made for that test instance and may be tied to a dbo.CarSet car
 * whose block flags are set through raw SQL. A single FakeUSMTView per test collects the messages
 * and supplies the confirmation answers. Deregister runs the command while a WinForms timer closes
 * every modal window and records which ones opened, so a test can assert both the windows and the
 * view's messages. Deregistrations reads back the type-14 operations of a car. Tests that change a
 * region or client option restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The USMT deregistration notices (I02): the list by period, "Загрузить" linking the incoming messages, the
    /// deregistration with its checks ending in the deregistration edit form.
    /// </summary>
    public class USMTDeregistrationTests
    {
        /// <summary>
        /// Made for each test instance; the list filter and the car's factory number use it, so
        /// only this test's rows match.
        /// </summary>
        private readonly string _vin = "СН-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Shared by every list a test builds, so messages and the answer carry over between
        /// Deregister calls within one test.
        /// </summary>
        private readonly FakeUSMTView<USMTCarDeregistrationOperation> _view = new FakeUSMTView<USMTCarDeregistrationOperation>();

        public USMTDeregistrationTests()
        {
            Current.SignIn(1);
        }

        /// <summary>A person's car of the mark group with the given columns of dbo.CarSet set; gives its Id.</summary>
        private long NewCar(string columns = "", string values = "", long markGroup = 3)
        {
            using (var uow = new UnitOfWork())
            {
                var person = new PhysicalPerson
                {
                    Surname = "СНЯТОВ", Firstname = "ОЛЕГ", Version = 1, IsActive = true, Inspectorate_Id = 2, CreatedInspectorate_Id = 2
                };
                uow.DbSet<PhysicalPerson>().Add(person);
                uow.SaveChanges();
                // columns and values are spliced into the SQL text and must each start with a
                // comma: ", IsInMortgage" with ", true" adds one flag column. The factory number
                // is the instance VIN, and the insert returns the new car's Id.
                return uow.ExecuteQuery<long>("insert into dbo.CarSet (Person_Id, Mark, FactoryNumber, IsActive, MarkGroup_Id" + columns
                                              + ") values ({0}, 'МТЗ-82', {1}, true, {2}" + values + ") returning Id", person.Id, _vin, markGroup).Single();
            }
        }

        /// <summary>
        /// A null carId gives a notice with no machine attached.
        /// </summary>
        private long NewNotice(long? carId, DateTime createdOn)
        {
            using (var uow = new UnitOfWork())
            {
                var row = new USMTCarDeregistrationOperation
                {
                    CreatedOn = createdOn, VIN = _vin, CertificateSeries = "ВЕ", CertificateNumber = "9", RegistrationRegionCode = "48", Car_Id = carId
                };
                uow.DbSet<USMTCarDeregistrationOperation>().Add(row);
                uow.SaveChanges();
                return row.Id;
            }
        }

        private static Guid NewMessages(params string[] xmls)
        {
            return USMTMessages.New("I02", 9, "Снятие", xmls);
        }

        private static List<CarDeregistrationOperation> Deregistrations(long carId)
        {
            using (var uow = new UnitOfWork())
            {
                // Reads the car's operations of type 14; an empty result means no deregistration
                // was made.
                return uow.ExecuteQuery<CarDeregistrationOperation>("select * from dbo.OperationSet where Car_Id = {0} and OperationType_Id = 14", carId);
            }
        }

        private USMTCarDeregistrationOperationViewModel ListOn(long notice)
        {
            var list = new USMTCarDeregistrationOperationViewModel(_view);
            // Selects the notice, because the deregistration command works on the current row.
            list.DataCollection.MoveCurrentTo(list.DataCollection.Cast<USMTCarDeregistrationOperationView>().Single(x => x.Id == notice));
            return list;
        }

        /// <summary>Runs the deregistration command of the list on the notice; gives the modal windows it opened (each closed): "форма" for the edit form, else the caption.</summary>
        private List<string> Deregister(USMTCarDeregistrationOperationViewModel list)
        {
            // Collects "форма" for the deregistration edit form and the caption for any other
            // modal window.
            var opened = new List<string>();
            // A WinForms timer ticks on the UI thread even while a shown window runs its modal
            // loop. Each tick therefore closes whatever modals the command has opened, so the
            // command can finish.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the open forms first, because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                    {
                        opened.Add(form is CarDeregistrationOperationEditWinForm ? "форма" : form.Text);
                        form.Close();
                    }
                };
                timer.Start();
                // Runs synchronously; the timer is disposed only after the command has returned.
                RunDeregistration(list);
            }
            return opened;
        }

        /// <summary>
        /// Finds the command by its caption across all bars of the list. Single throws if that
        /// caption is missing or appears twice.
        /// </summary>
        private static void RunDeregistration(USMTCarDeregistrationOperationViewModel list)
        {
            ((IAbstractDataViewModel)list).Bars.SelectMany(b => b.Commands).Single(c => c.Caption == "Снятие с учёта самоходной машины").Execute(null);
        }

        /// <summary>
        /// Writes region option 189 directly in the database; the calling test sets it back to "0"
        /// in a finally block.
        /// </summary>
        private static void SetOption189(string value)
        {
            using (var uow = new UnitOfWork())
            {
                uow.ExecuteCommand("update dbo.RegionOptionSet set ValueData = {0} where Id = 189", value);
            }
        }

        [Fact]
        public void ListShowsTheNoticesOfThePeriod()
        {
            // Only the 2-day-old notice falls within the 10-day period.
            long inPeriod = NewNotice(null, DateTime.Today.AddDays(-2));
            NewNotice(null, DateTime.Today.AddDays(-40));
            var list = new USMTCarDeregistrationOperationViewModel(_view);

            list.StartDate = DateTime.Today.AddDays(-10);
            list.FindCommand.Execute(null);

            Assert.Equal(new[] { inPeriod }, list.DataCollection.Cast<USMTCarDeregistrationOperationView>().Where(x => x.VIN == _vin).Select(x => x.Id));
        }

        [Fact]
        public void DownloadLinksTheMessagesOfAGroupToTheirNotice()
        {
            long notice = NewNotice(null, DateTime.Today);
            // The second, empty response is expected to be linked to the same notice as the rest
            // of its group.
            Guid group = NewMessages("<Response><ObjectId>" + notice + "</ObjectId><ResponseText>Зарегистрирована</ResponseText></Response>", "<Response/>");
            var list = new USMTCarDeregistrationOperationViewModel(_view);

            list.DownloadBase();

            Assert.Equal(new long?[] { notice, notice }, USMTMessages.LinkedObjects(group));
            list.DataCollection.MoveCurrentTo(list.DataCollection.Cast<USMTCarDeregistrationOperationView>().Single(x => x.Id == notice));
            list.ShowCommand.Execute(null);
            Assert.Equal(notice, _view.ShownMessage.USMTObject_Id);
        }

        [Fact]
        public void DeregistrationEndsInTheEditFormAndMarksTheNotice()
        {
            long car = NewCar();
            long notice = NewNotice(car, DateTime.Today);
            var list = ListOn(notice);
            // As soon as the edit form opens, fills in the reason and presses OK.
            ModalForms.WhenShown<CarDeregistrationOperationEditWinForm>(form =>
            {
                ModalForms.Type(form, "Reason", "Регистрация в другом регионе");
                ModalForms.ClickOk(form);
            });

            RunDeregistration(list);

            // Exactly one type-14 operation is made for the car, marked as created from an
            // information message and carrying the typed reason.
            CarDeregistrationOperation made = Deregistrations(car).Single();
            Assert.Equal(14L, made.OperationType_Id);
            Assert.True(made.IsFromInformationMessage);
            Assert.Equal("Регистрация в другом регионе", made.Reason);
            // After deregistration the car is no longer active.
            Assert.False(new UnitOfWork().ExecuteQuery<bool>("select IsActive from dbo.CarSet where Id = {0}", car).Single());
            // The list row is marked as having an operation and takes the person of that
            // operation.
            Assert.True(list.DataCollection.Cast<USMTCarDeregistrationOperationView>().Single(x => x.Id == notice).HasOperation);
            Assert.Equal(made.Person_Id, list.DataCollection.Cast<USMTCarDeregistrationOperationView>().Single(x => x.Id == notice).Person_Id);
        }

        [Fact]
        public void ASecondDeregistrationFromTheNoticeIsRefused()
        {
            long car = NewCar();
            long notice = NewNotice(car, DateTime.Today);
            using (var uow = new UnitOfWork())
            {
                // Marks the notice as already used, which must stop the command before any window
                // opens.
                uow.ExecuteCommand("update dbo.USMTCarDeregistrationOperationSet set HasOperation = true where Id = {0}", notice);
            }

            Assert.Empty(Deregister(ListOn(notice)));

            Assert.Equal("По информационному сообщению уже создана операция снятия.", _view.Messages.Single());
            Assert.Empty(Deregistrations(car));
        }

        [Fact]
        public void ANoticeWithoutItsMachineIsRefused()
        {
            long notice = NewNotice(null, DateTime.Today);

            Assert.Empty(Deregister(ListOn(notice)));

            // Without Car_Id the command refuses, showing one message that starts with this text.
            Assert.StartsWith("Машина не найдена по полному соответствию", _view.Messages.Single());
        }

        [Fact]
        public void AllBlocksOfTheMachineAreToldInOneMessage()
        {
            // Three block flags are set at once. The single refusal message is expected to list
            // all three, one per line.
            long car = NewCar(", IsInStealing, IsInLeasing, IsInConstraint", ", true, true, true");

            Assert.Empty(Deregister(ListOn(NewNotice(car, DateTime.Today))));

            Assert.Equal("Снятие с учёта запрещено. Машина в угоне.\nМашина в лизинге.\nНа машину наложено ограничение.", _view.Messages.Single());
            Assert.Empty(Deregistrations(car));
        }

        [Fact]
        public void APledgeStopsOnlyWhenTheUserSaysNo()
        {
            long pledged = NewCar(", IsInMortgage", ", true");
            // Answering No to the pledge question refuses with a second message. Answering Yes
            // goes on to the edit form with only the question shown.
            _view.Answer = MessageBoxResult.No;

            Assert.Empty(Deregister(ListOn(NewNotice(pledged, DateTime.Today))));
            Assert.Equal(new[] { "Машина в залоге! Снять с учёта?", "Снятие с учёта запрещено. \nМашина в залоге." }, _view.Messages);

            _view.Messages.Clear();
            _view.Answer = MessageBoxResult.Yes;
            Assert.Equal(new[] { "форма" }, Deregister(ListOn(NewNotice(pledged, DateTime.Today))));
            Assert.Equal(new[] { "Машина в залоге! Снять с учёта?" }, _view.Messages);
        }

        [Fact]
        public void EnginePowerIsCheckedWhenTheOptionIsOnExceptForTractorGroups()
        {
            // Two cars that differ only in mark group. With option 189 set to "1", the first is
            // refused and the second reaches the edit form.
            long snowmobile = NewCar(markGroup: 912002);
            long tractor = NewCar(markGroup: 912001);
            SetOption189("1");
            try
            {
                Assert.Empty(Deregister(ListOn(NewNotice(snowmobile, DateTime.Today))));
                Assert.Equal(new[] { "форма" }, Deregister(ListOn(NewNotice(tractor, DateTime.Today))));
            }
            finally
            {
                // Reset in finally so that a failed assertion does not leave the option on.
                SetOption189("0");
            }

            // The refusal names both empty power fields, in kW and in horsepower.
            Assert.Equal("Снятие с учёта запрещено. \nНе зполнено полей мощность ТС в кВт\nНе зполнено полей мощность ТС в Лс", _view.Messages.Single());
        }

        [Fact]
        public void UnpaidFinesAskWhetherToGoOn()
        {
            long car = NewCar();
            using (var uow = new UnitOfWork())
            {
                // One unpaid fine of 500 under article 9.3, dated today, for the car's owner.
                uow.ExecuteCommand("insert into dbo.AdministrativeViolationSet (Person_Id, ViolationDate, Article, Fine, IsPaid) "
                                   + "select Person_Id, {1}, '9.3', 500, false from dbo.CarSet where Id = {0}", car, DateTime.Today);
            }
            // CheckFine is static and shared across tests, so its old value is saved here and
            // restored in finally.
            bool checkFine = ClientOptionManager.CheckFine;
            ClientOptionManager.CheckFine = true;
            _view.Answer = MessageBoxResult.No;
            try
            {
                Assert.Empty(Deregister(ListOn(NewNotice(car, DateTime.Today))));
            }
            finally
            {
                ClientOptionManager.CheckFine = checkFine;
            }

            // The question lists each fine as date, article and amount and ends with
            // "Продолжить?". Answering No stops before the edit form.
            Assert.StartsWith("Неоплаченные штрафы владельца:\n" + DateTime.Today.ToString("dd.MM.yyyy") + " ст. 9.3: 500", _view.Messages.Single());
            Assert.EndsWith("Продолжить?", _view.Messages.Single());
        }

        [Fact]
        public void AMachineOnTheStolenListOrWithAListedPsmIsStopped()
        {
            long stolen = NewCar(", IsStolen", ", true");
            long discarded = NewCar(", IsPsmSvrDiscarded", ", true");

            List<string> first = Deregister(ListOn(NewNotice(stolen, DateTime.Today)));
            List<string> second = Deregister(ListOn(NewNotice(discarded, DateTime.Today)));

            // Each stop opens one modal window, captioned "Розыск" or "Спецпродукция", with no
            // view message and no operation made.
            Assert.Equal(new[] { "Розыск" }, first);
            Assert.Equal(new[] { "Спецпродукция" }, second);
            Assert.Empty(_view.Messages);
            Assert.Empty(Deregistrations(stolen).Concat(Deregistrations(discarded)));
        }

        [Fact]
        public void DownloadReadsTheObjectOfANamespacedMessageAndLeavesAGroupWithoutOneUnlinked()
        {
            long notice = NewNotice(null, DateTime.Today);
            // A namespace prefix and spaces around the Id must not prevent the ObjectId from being
            // read.
            Guid linked = NewMessages("<u:Response xmlns:u=\"urn:usmt\"><u:ObjectId> " + notice + " </u:ObjectId></u:Response>");
            // A group with no ObjectId stays unlinked.
            Guid without = NewMessages("<Response><ResponseText>Объект не найден</ResponseText></Response>");

            new USMTCarDeregistrationOperationViewModel(_view).DownloadBase();

            Assert.Equal(new long?[] { notice }, USMTMessages.LinkedObjects(linked));
            Assert.Equal(new long?[] { null }, USMTMessages.LinkedObjects(without));
        }

        [Fact]
        public void DownloadReportsABrokenMessageAndLinksTheOthers()
        {
            Guid broken = NewMessages("<Response><ObjectId>");
            long notice = NewNotice(null, DateTime.Today);
            Guid good = NewMessages("<Response><ObjectId>" + notice + "</ObjectId></Response>");

            new USMTCarDeregistrationOperationViewModel(_view).DownloadBase();

            Assert.Equal(new long?[] { null }, USMTMessages.LinkedObjects(broken));
            Assert.Equal(new long?[] { notice }, USMTMessages.LinkedObjects(good));
            // The view records two messages; only their count is checked.
            Assert.Equal(2, _view.Messages.Count);
        }
    }
}
