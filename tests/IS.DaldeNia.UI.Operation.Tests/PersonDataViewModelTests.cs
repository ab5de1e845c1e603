/*
 * Checks the person register's rules for new versions, editing, deactivation, printing, change of
 * group and merging. It runs PersonDataViewModel commands over FakePersonDataView, which records
 * the forms asked for and the messages shown and supplies message box answers. Each test inserts
 * its own persons through UnitOfWork and checks the result either on the fake or by reading
 * PersonSet back. Commands are reached by caption through Run, or as the view model's own commands
 * and methods. Some tests change region option 92 or flags on Current.Inspectorate; disposal
 * resets the option to "0" and signs in again.
 */
using System;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The person register's rules, through its view model over a fake view, against the test database.
    /// The inspector signs in to inspectorate 2 (online); inspectorate 1 is another one.
    /// </summary>
    public class PersonDataViewModelTests : IDisposable
    {
        private const long OwnInspectorate = 2;
        private const long OtherInspectorate = 1;
        /// <summary>
        /// Shared by every view model a test opens, so its Answer, recorded forms and messages
        /// carry over between them within one test.
        /// </summary>
        private readonly FakePersonDataView _view = new FakePersonDataView();

        public PersonDataViewModelTests()
        {
            Current.SignIn(1);
        }

        public void Dispose()
        {
            // Option 92 goes back to "0", under which another inspectorate's active person can't
            // get a new version; xUnit disposes the class after each test.
            SetRegionOption(92, "0");
            Current.SignIn(1);
        }

        private static void SetRegionOption(long id, string value)
        {
            // The placeholders follow the argument order: {0} is the id and {1} is the value.
            new UnitOfWork().ExecuteCommand("update dbo.RegionOptionSet set ValueData = {1} where Id = {0}", id, value);
        }

        /// <summary>
        /// Adds a physical person with number and version 1. The creating inspectorate defaults to
        /// the owning one, and a different one can be given to test edit rights.
        /// </summary>
        private static long NewPhysical(string surname, long inspectorateId, bool isActive = true, long? createdBy = null)
        {
            using (var uow = new UnitOfWork())
            {
                var person = uow.DbSet<PhysicalPerson>().Add(new PhysicalPerson
                {
                    Surname = surname, Firstname = "ИВАН", Number = 1, Version = 1, IsActive = isActive,
                    Inspectorate_Id = inspectorateId, CreatedInspectorate_Id = createdBy ?? inspectorateId
                });
                uow.SaveChanges();
                return person.Id;
            }
        }

        private static long NewJuridical(string name, long inspectorateId)
        {
            using (var uow = new UnitOfWork())
            {
                var person = uow.DbSet<JuridicalPerson>().Add(new JuridicalPerson
                {
                    Fullname = name, Number = 1, Version = 1, IsActive = true,
                    Inspectorate_Id = inspectorateId, CreatedInspectorate_Id = inspectorateId
                });
                uow.SaveChanges();
                return person.Id;
            }
        }

        /// <summary>The register over all inspectorates and versions with the person's row current.</summary>
        private PersonDataViewModel OpenOn(long personId)
        {
            var vm = new PersonDataViewModel(DataFormExecuteType.Edit, _view);
            vm.SelectedInspectorate = null;
            // Keeping inactive persons in the rows lets the Single below find them; it throws if
            // the person is missing.
            vm.OnlyActive = false;
            vm.DataCollection.MoveCurrentTo(vm.DataCollection.OfType<PersonView>().Single(x => x.Id == personId));
            return vm;
        }

        private static void Run(PersonDataViewModel vm, string caption)
        {
            // Commands from every toolbar, plus the children of group commands one level down.
            // ToList is needed because the next line adds to the list it reads, which a live query
            // would not allow.
            var commands = ((IAbstractDataViewModel)vm).Bars.SelectMany(b => b.Commands).ToList();
            commands.AddRange(commands.OfType<MyGroupCommand>().SelectMany(g => g.Commands).ToList());
            // Single throws when no command, or more than one, has the caption, so a renamed or
            // duplicated command fails the test here.
            commands.Single(c => c.Caption == caption).Execute(null);
        }

        private static bool IsActive(long id)
        {
            return new UnitOfWork().ExecuteQuery<bool>("select IsActive from dbo.PersonSet where Id = {0}", id).Single();
        }

        [Fact]
        public void NewVersionOfOwnPersonOpensTheEditFormInNewVersionMode()
        {
            long id = NewPhysical("СВОЙ", OwnInspectorate);
            Run(OpenOn(id), "Создание новой версии");
            // The fake records the requested form type and item; NewVersion on the same Id means
            // the physical edit form was asked for.
            Assert.Equal(ExecuteType.NewVersion, _view.Physical.Type);
            Assert.Equal(id, _view.Physical.Item.Id);
        }

        [Fact]
        public void NewVersionOfOtherInspectoratesActivePersonNeedsRegionOption92()
        {
            long id = NewPhysical("ЧУЖОЙ АКТИВНЫЙ", OtherInspectorate);
            Run(OpenOn(id), "Создание новой версии");
            // A null form type with this message means refusal; the same command passes once
            // option 92 is "1".
            Assert.Null(_view.Physical.Type);
            Assert.Contains("сначала нужно деактивировать", _view.Messages.Single());

            SetRegionOption(92, "1");
            Run(OpenOn(id), "Создание новой версии");
            Assert.Equal(ExecuteType.NewVersion, _view.Physical.Type);
        }

        [Fact]
        public void NewVersionOfOtherInspectoratesInactivePersonIsAllowedOnlyOnline()
        {
            long id = NewPhysical("ЧУЖОЙ НЕАКТИВНЫЙ", OtherInspectorate, false);
            // For another inspectorate's inactive person, the command is refused while the own
            // inspectorate is not an online client and accepted once it is.
            Current.Inspectorate.IsOnlineClient = false;
            Run(OpenOn(id), "Создание новой версии");
            Assert.Null(_view.Physical.Type);
            Assert.Contains("С обменом данными", _view.Messages.Single());

            Current.Inspectorate.IsOnlineClient = true;
            Run(OpenOn(id), "Создание новой версии");
            Assert.Equal(ExecuteType.NewVersion, _view.Physical.Type);
        }

        [Fact]
        public void EditOfOtherInspectoratesPersonIsRefusedUnlessAUniversalInspectorateCreatedIt()
        {
            // The person was created by the own inspectorate but belongs to the other. Editing is
            // refused by default and opens as partial edit once the own inspectorate is universal.
            long id = NewPhysical("ЧУЖОЙ СОЗДАН НАМИ", OtherInspectorate, true, OwnInspectorate);
            OpenOn(id).EditCommand.Execute(null);
            Assert.Null(_view.Physical.Type);
            Assert.Equal("Редактирование и удаление записей других инспекций запрещено.", _view.Messages.Single());

            Current.Inspectorate.IsUniversal = true;
            OpenOn(id).EditCommand.Execute(null);
            Assert.Equal(ExecuteType.PartialEdit, _view.Physical.Type);
            Assert.Equal(id, _view.Physical.Item.Id);
        }

        [Fact]
        public void DeactivationOfPhysicalAndJuridicalPersonsAfterConfirmation()
        {
            long physical = NewPhysical("ДЕАКТИВИРУЕМЫЙ", OwnInspectorate);
            long juridical = NewJuridical("ООО ДЕАКТИВИРУЕМОЕ", OwnInspectorate);

            // Answering No to the confirmation leaves the person active.
            _view.Answer = MessageBoxResult.No;
            OpenOn(physical).DeleteCommand.Execute(null);
            Assert.True(IsActive(physical));

            // A snapshot of all inspectorates as one ordered string, compared after each
            // deactivation to show that it changes no inspectorate row.
            const string inspectoratesSql = "select string_agg(Id || ' ' || Name, '; ' order by Id) from dbo.InspectorateSet";
            string inspectorates = new UnitOfWork().ExecuteQuery<string>(inspectoratesSql).Single();
            _view.Answer = MessageBoxResult.Yes;
            foreach (long id in new[] { physical, juridical })
            {
                var vm = OpenOn(id);
                // The inspectorate list holds an entry with code 0 and this name.
                Assert.Contains(vm.InspectorateList.SourceCollection.OfType<Inspectorate>(),
                    x => x.Code == 0 && x.Name == "Торговые организации, введенные в областной инспекции");
                // Switches to active persons only and makes the row current again, so that after
                // deletion the row must drop out of the filtered collection.
                vm.OnlyActive = true;
                vm.DataCollection.MoveCurrentTo(vm.DataCollection.OfType<PersonView>().Single(x => x.Id == id));
                vm.DeleteCommand.Execute(null);
                Assert.False(IsActive(id));
                Assert.DoesNotContain(vm.DataCollection.OfType<PersonView>(), x => x.Id == id);
                Assert.Equal(inspectorates, new UnitOfWork().ExecuteQuery<string>(inspectoratesSql).Single());
            }
            // Messages accumulate over both persons; the last one is the confirmation text of the
            // second deletion.
            Assert.Equal("Вы уверены, что хотите деактивировать владельца?", _view.Messages.Last());
        }

        [Fact]
        public void PrintCommandsOpenThePaymentOrderAndTheReceiptForThePerson()
        {
            long id = NewPhysical("ПЛАТЕЛЬЩИК", OwnInspectorate);
            var vm = OpenOn(id);
            Run(vm, "Печать платежного поручения");
            Run(vm, "Печать квитанции");
            // Both prints get the person's Id; the flag is true for the payment order and false
            // for the receipt.
            Assert.Equal(new object[] { id, true }, _view.PaymentOrder.Properties);
            Assert.Equal(new object[] { id, false }, _view.Receipt.Properties);
        }

        [Fact]
        public void ChangeOfGroupTurnsAPhysicalPersonIntoAJuridicalOneAndOffersItsEditForm()
        {
            long id = NewPhysical("ФЕРМЕР", OwnInspectorate);
            OpenOn(id).ChangePersonGroup();
            // After the change, PersonGroup_Id is 2 and the full name is built from surname and
            // first name, "ФЕРМЕР" then "ИВАН"; the juridical form is then requested for partial
            // edit.
            Assert.Equal(2L, new UnitOfWork().ExecuteQuery<long>("select PersonGroup_Id from dbo.PersonSet where Id = {0}", id).Single());
            Assert.Equal("ФЕРМЕР ИВАН", new UnitOfWork().ExecuteQuery<string>("select Fullname from dbo.PersonSet where Id = {0}", id).Single());
            Assert.Equal(ExecuteType.PartialEdit, _view.Juridical.Type);
            Assert.Equal(id, _view.Juridical.Item.Id);
        }

        [Fact]
        public void MergeGivesTheCheckedPersonsTheMainPersonsNumberOnlyWithinTheUsersInspectorate()
        {
            long main = NewPhysical("ОБЪЕДИНЯЕМЫЙ", OwnInspectorate);
            long merged = NewPhysical("ОБЪЕДИНЯЕМЫЙ", OwnInspectorate);
            long other = NewPhysical("ОБЪЕДИНЯЕМЫЙ ЧУЖОЙ", OtherInspectorate);
            // max(Number) + 1 gives the main person a number no other row has, so the merged rows
            // can be recognized by it.
            long number = new UnitOfWork().ExecuteQuery<long>("select max(Number) + 1 from dbo.PersonSet").Single();
            new UnitOfWork().ExecuteCommand("update dbo.PersonSet set Number = {1} where Id = {0}", main, number);

            var vm = OpenOn(main);
            // The main row stays current and unticked, while the merged row and the other
            // inspectorate's row are ticked.
            foreach (var row in vm.DataCollection.OfType<PersonView>().Where(x => x.Id == merged || x.Id == other))
            {
                row.IsChecked = true;
            }
            vm.MergePeople();
            // With a row of another inspectorate ticked, the merge is refused; unticking it lets
            // the same merge go through.
            Assert.Contains("Объединяемые лица должны принадлежать текущей инспекции.", _view.Messages.Last());

            vm.DataCollection.OfType<PersonView>().Single(x => x.Id == other).IsChecked = false;
            vm.MergePeople();
            // Ordered by Version, the merged person comes first. Both rows carry the main number,
            // and only the main one stays active.
            var rows = new UnitOfWork().ExecuteQuery<PersonView>("select * from dbo.PersonView where Id in ({0}, {1}) order by Version", main, merged);
            Assert.Equal(new long?[] { number, number }, rows.Select(x => x.Number));
            Assert.Equal(new[] { merged, main }, rows.Select(x => x.Id));
            Assert.Equal(new[] { false, true }, rows.Select(x => x.IsActive));
        }
    }
}
