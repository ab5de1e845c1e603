/*
 * Checks the person card, PersonOperationViewModel built over FakePersonOperationView, which
 * records the edit types it is asked for and the messages it shows. People are inserted through
 * UnitOfWork with Number set to their Id, then read back as PersonView, and each test opens its
 * own card with OpenCard. Two nested view classes give the register's PersonDataViewModel either a
 * recording card form or the real PersonOperationWinForm. Tests that change
 * ClientOptionManager.CheckPassportFields or region option 313 rely on Dispose to reset them after
 * the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Registration.Views;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The person card (PersonOperationViewModel over a fake card view): opened from the register on each "open on
    /// tab" choice, the person edited from the card, and the card's checks of the person's data.
    /// </summary>
    public class PersonCardTests : IDisposable
    {
        /// <summary>
        /// The card allows editing only for persons of this inspectorate; editing persons of
        /// OtherInspectorate is refused.
        /// </summary>
        private const long OwnInspectorate = 2;
        private const long OtherInspectorate = 1;
        /// <summary>
        /// One recording card is shared by every card a test opens, so its EditTypes and Messages
        /// accumulate within one test.
        /// </summary>
        private readonly FakePersonOperationView _card = new FakePersonOperationView();

        public PersonCardTests()
        {
            Current.SignIn(1);
        }

        /// <summary>
        /// xUnit calls this after each test, turning the passport check off and option 313 back to
        /// '0' even when the test changed neither.
        /// </summary>
        public void Dispose()
        {
            ClientOptionManager.CheckPassportFields = false;
            new UnitOfWork().ExecuteCommand("update dbo.RegionOptionSet set ValueData = '0' where Id = 313");
        }

        /// <summary>
        /// fill runs before the insert, so optional fields are saved with the person. Number is
        /// then set to the Id, and the view row is read with the same unit of work.
        /// </summary>
        private static PersonView NewPhysical(string surname, long inspectorateId, Action<PhysicalPerson> fill = null)
        {
            using (var uow = new UnitOfWork())
            {
                var person = new PhysicalPerson
                {
                    Surname = surname, Firstname = "ИВАН", Version = 1, IsActive = true, Inspectorate_Id = inspectorateId,
                    CreatedInspectorate_Id = inspectorateId
                };
                fill?.Invoke(person);
                uow.DbSet<PhysicalPerson>().Add(person);
                uow.SaveChanges();
                uow.ExecuteCommand("update dbo.PersonSet set Number = Id where Id = {0}", person.Id);
                return new DAL.NSI.PersonViewDAO(uow).GetById(person.Id);
            }
        }

        /// <summary>
        /// Makes a juridical person of OwnInspectorate with the INN, OGRN and KPP stored exactly as
        /// given, including null.
        /// </summary>
        private static PersonView NewJuridical(string inn, string ogrn, string kpp)
        {
            using (var uow = new UnitOfWork())
            {
                var person = uow.DbSet<JuridicalPerson>().Add(new JuridicalPerson
                {
                    Fullname = "ООО КАРТОЧКА", Inn = inn, Ogrn = ogrn, Kpp = kpp, Version = 1, IsActive = true,
                    Inspectorate_Id = OwnInspectorate, CreatedInspectorate_Id = OwnInspectorate
                });
                uow.SaveChanges();
                uow.ExecuteCommand("update dbo.PersonSet set Number = Id where Id = {0}", person.Id);
                return new DAL.NSI.PersonViewDAO(uow).GetById(person.Id);
            }
        }

        private PersonOperationViewModel OpenCard(PersonView person, params object[] properties)
        {
            // With no properties, null is passed rather than an empty array; the test below shows
            // that this and SMEVQuestionAndAnswer both land on tab 2.
            return new PersonOperationViewModel(ExecuteType.ReadOnly, person, _card, properties.Length == 0 ? null : properties);
        }

        [Fact]
        public void RegisterOpensTheCardOnTheTabItsComboNames()
        {
            // Combo captions (PersonDataWinForm.Designer.cs) and the card tab that shows them (PersonOperationWinForm):
            // Лицо, Удостоверение, Регистрация, Временная регистрация, Операции, Правонарушения, Транзит, Платежи,
            // Аттракционы, Такси.
            int[] tabs = { 2, 13, 0, 0, 2, 3, 0, 5, 1, 12 };
            PersonView person = NewPhysical("КАРТОЧКИН", OwnInspectorate);
            var register = new CardRecordingRegisterView();
            // With no inspectorate filter and inactive rows included, the new person is in
            // DataCollection.
            var vm = new PersonDataViewModel(DataFormExecuteType.Edit, register) { SelectedInspectorate = null, OnlyActive = false };
            vm.DataCollection.MoveCurrentTo(vm.DataCollection.OfType<PersonView>().Single(x => x.Id == person.Id));
            for (int choice = 0; choice < tabs.Length; choice++)
            {
                // Each choice is a combo index, and tabs[choice] is the tab the card must open on;
                // for example, choice 1 (Удостоверение) gives tab 13.
                vm.TabNumber = choice;
                ((IAbstractDataViewModel)vm).Bars.SelectMany(b => b.Commands).Single(c => c.Caption == "Операции лица").Execute(null);
                // The register opens the card read-only and hands it the chosen properties, which
                // a new card turns into SelectedTabIndex.
                Assert.Equal(ExecuteType.ReadOnly, register.Card.Type);
                Assert.Equal(tabs[choice], OpenCard(register.Card.Item, register.Card.Properties).SelectedTabIndex);
            }
            Assert.Equal(2, OpenCard(person, PersonOperationPage.SMEVQuestionAndAnswer).SelectedTabIndex);
            Assert.Equal(2, OpenCard(person).SelectedTabIndex);
        }

        [Fact]
        public void CardMakesThePersonsJournalAndLogsTheLook()
        {
            PersonView person = NewPhysical("ЖУРНАЛЬНЫЙ", OwnInspectorate);
            PersonOperationViewModel card = OpenCard(person);
            Assert.NotNull(card.OperationDataViewModel);
            Assert.Empty(card.OperationDataViewModel.DataCollection.Cast<object>());
            // Opening the card writes one LogSelectSet row for inspector 1, with a description
            // built from the person's name and number.
            Assert.Equal(1, new UnitOfWork().ExecuteQuery<long>(
                "select count(*) from dbo.LogSelectSet where Kind = 'Операции лица' and Description = {0} and Inspector_Id = 1",
                string.Format("Наименование: {0}, Номер: {1}", person.Name, person.Number)).Single());
        }

        [Fact]
        public void EditFromTheCardCopiesTheSavedPersonBack()
        {
            PersonView person = NewPhysical("ПРАВКИН", OwnInspectorate);
            PersonOperationViewModel card = OpenCard(person);
            // OnEdit runs when the card asks for the edit form, and it writes the new values
            // directly to PersonSet.
            _card.OnEdit = id => new UnitOfWork().ExecuteCommand(
                "update dbo.PersonSet set Inn = '500100732259', PhoneNumber = '+7 900 1', IdentityDocumentIssued = 'УМВД', ActivityType_Id = 1 where Id = {0}", id);
            card.EditCommand.Execute(null);
            Assert.Equal(ExecuteType.Edit, _card.EditTypes.Single());
            // The card reloads the person after the edit, so its Model shows the values written in
            // OnEdit, and ActivityType_Id 1 comes back as its name.
            Assert.Equal("500100732259", card.Model.Inn);
            Assert.Equal("+7 900 1", card.Model.PhoneNumber);
            Assert.Equal("УМВД", card.Model.IdentityDocumentIssued);
            Assert.Equal("Сельское хозяйство", card.ActivityTypeName);
            Assert.Empty(_card.Messages);

            // The program's card, opened from the register: closing it after an edit refreshes the register's row.
            var register = new PersonDataViewModel(DataFormExecuteType.Edit, new CardFormRegisterView()) { SelectedInspectorate = null, OnlyActive = false };
            register.DataCollection.MoveCurrentTo(register.DataCollection.OfType<PersonView>().Single(x => x.Id == person.Id));
            // The real card's handler first registers the person edit form's handler, then clicks
            // Редактировать, which blocks until that form is closed; the card is closed last.
            ModalForms.WhenShown<PersonOperationWinForm>(form =>
            {
                ModalForms.WhenShown<PhysicalPersonEditWinForm>(edit =>
                {
                    ModalForms.Type(edit, "Street", "САДОВАЯ");
                    ModalForms.Type(edit, "PhoneNumber", "+7 900 2");
                    ModalForms.ClickOk(edit);
                });
                ModalForms.AllControls(form).OfType<Button>().Single(x => x.Text == "Редактировать").PerformClick();
                form.Close();
            });
            ((IAbstractDataViewModel)register).Bars.SelectMany(b => b.Commands).Single(c => c.Caption == "Операции лица").Execute(null);
            // The row is read again after Execute returns and shows the phone and street saved in
            // the edit form.
            PersonView row = register.DataCollection.OfType<PersonView>().Single(x => x.Id == person.Id);
            Assert.Equal("+7 900 2", row.PhoneNumber);
            Assert.Contains("САДОВАЯ", row.Address);
        }

        [Fact]
        public void EditOfOtherInspectoratesPersonIsRefused()
        {
            PersonOperationViewModel card = OpenCard(NewPhysical("ЧУЖОЙ КАРТОЧНЫЙ", OtherInspectorate));
            // The person belongs to the other inspectorate, so no edit form is asked for and one
            // refusal message is shown.
            card.EditCommand.Execute(null);
            Assert.Empty(_card.EditTypes);
            Assert.Equal("Редактирование и удаление записи запрещено.", _card.Messages.Single());
        }

        [Fact]
        public void PassportCheckListsEachMissingFieldOfAPhysicalPerson()
        {
            ClientOptionManager.CheckPassportFields = true;
            // A birth year of 1900 is reported, and each empty address field and identity document
            // field gets its own line.
            OpenCard(NewPhysical("БЕЗДОКУМЕНТОВ", OwnInspectorate, p => p.BirthDate = new DateTime(1900, 12, 31))).CheckPassportFields();
            // All findings come in a single message: a header line followed by one line per
            // finding, joined with Environment.NewLine.
            Assert.Equal(new[]
            {
                "Ошибки при заполнении данных лица:", "Указан год рождения 1900",
                "Не указан город или населённый пункт в адресе места регистрации", "Не указана область в адресе места регистрации",
                "Не указан район в адресе места регистрации", "Не указан документ, удостоверяющий личность",
                "Не указано кем выдан документ, удостоверяющий личность", "Не указана дата выдачи документа, удостоверяющего личность"
            }, _card.Messages.Single().Split(new[] { Environment.NewLine }, StringSplitOptions.None));

            _card.Messages.Clear();
            OpenCard(NewPhysical("СДОКУМЕНТАМИ", OwnInspectorate, p =>
            {
                p.BirthDate = new DateTime(1901, 1, 1);
                p.Village = "Донское";
                p.Region_Id = 1;
                p.RegionDistrict = "Тамбовский";
                p.IdentityDocumentNumber = "6800 123456";
                p.IdentityDocumentIssued = "УМВД";
                p.IdentityDocumentIssueDate = new DateTime(2010, 1, 1);
            })).CheckPassportFields();
            Assert.Empty(_card.Messages);
        }

        [Fact]
        public void InnIsRequiredByRegionOption313EvenWithoutThePassportCheck()
        {
            PersonView person = NewPhysical("БЕЗИНН", OwnInspectorate);
            // Here CheckPassportFields is off and option 313 is '0', so an empty INN gives no
            // message.
            OpenCard(person).CheckPassportFields();
            Assert.Empty(_card.Messages);

            // With option 313 set to '1', the same person gives the INN message alone, even though
            // the passport check is still off.
            new UnitOfWork().ExecuteCommand("update dbo.RegionOptionSet set ValueData = '1' where Id = 313");
            OpenCard(person).CheckPassportFields();
            Assert.Equal("Ошибки при заполнении данных лица:" + Environment.NewLine + "Не заполнено поле ИНН", _card.Messages.Single());
        }

        [Fact]
        public void JuridicalPersonsInnOgrnAndKppAreChecked()
        {
            OpenCard(NewJuridical("7707083893", "1027700132195", "773601001")).FillingLayout(0, DateTime.Now);
            Assert.Empty(_card.Messages);

            // Only the KPP is one digit short, so the last message is the KPP one; earlier
            // messages stay on the same recording card.
            OpenCard(NewJuridical("7707083893", "1027700132195", "77360100")).FillingLayout(0, DateTime.Now);
            Assert.Equal("Отсутствует или некорректен КПП лица", _card.Messages.Last());

            // The INN and OGRN differ from the accepted pair only in the last digit and the KPP is
            // null, which gives the combined message.
            OpenCard(NewJuridical("7707083890", "1027700132190", null)).FillingLayout(0, DateTime.Now);
            Assert.Equal("Отсутствуют или некорректны ИНН, ОГРН, КПП лица", _card.Messages.Last());
        }

        /// <summary>The register's fake view with the program's card form.</summary>
        private class CardFormRegisterView : FakePersonDataView, IPersonDataView
        {
            /// <summary>
            /// new hides the base property, and listing IPersonDataView again makes this property
            /// the one the register gets through the interface.
            /// </summary>
            public new IExecutableForm<PersonView> PersonOperationForm
            {
                get { return new PersonOperationWinForm(); }
            }
        }

        /// <summary>The register's fake view with a card form that records how the register opens it.</summary>
        private class CardRecordingRegisterView : FakePersonDataView, IPersonDataView
        {
            /// <summary>
            /// Receives the card item, execute type and properties that the register opens it with.
            /// </summary>
            public readonly RecordingForm<PersonView> Card = new RecordingForm<PersonView>();

            /// <summary>
            /// Uses the same re-implementation as CardFormRegisterView, so the register gets Card.
            /// </summary>
            public new IExecutableForm<PersonView> PersonOperationForm
            {
                get { return Card; }
            }
        }
    }
}
