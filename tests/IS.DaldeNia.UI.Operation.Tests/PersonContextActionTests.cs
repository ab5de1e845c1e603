/*
 * Drives the person register's context actions end to end. Each test creates persons straight in
 * the test database and opens either the register's view model or the real register form on them.
 * The real edit forms are filled and confirmed through ModalForms, and the saved rows are then
 * read back with SQL. The view model gets GuardControlView, so guard control opens real forms
 * while the other view calls stay on the fake. Private members of forms are reached by reflection,
 * and message boxes are answered by a timer that closes them while they block. Each test begins
 * with Current.SignIn(1), and disposal puts back the region option that the statement test turns
 * off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Stealing.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The person register's context actions (deprivation, FSSP ban, guard control, portal statements) and the mass
    /// OKTMO fill, through the first commit's register code and the real forms, against the test database.
    /// </summary>
    public class PersonContextActionTests : IDisposable
    {
        /// <summary>
        /// One view serves the whole test instance; OpenOn hands it each new view model, so the
        /// guard control forms it opens follow the latest register.
        /// </summary>
        private readonly GuardControlView _view = new GuardControlView();

        public PersonContextActionTests()
        {
            Current.SignIn(1);
        }

        public void Dispose()
        {
            // Puts region option 200 back to '1', the value under which the statement menu item
            // exists; the statement test sets it to '0', and xUnit disposes the class after every
            // test, even a failed one.
            Execute("update dbo.RegionOptionSet set ValueData = '1' where Id = 200");
            // Signs in again after the option update, as the constructor does, so each test ends
            // where the next one begins.
            Current.SignIn(1);
        }

        /// <summary>A register view whose guard control forms are the real ones.</summary>
        private class GuardControlView : FakePersonDataView, IPersonDataView
        {
            /// <summary>
            /// Set by OpenOn before any action runs; SetGuardControl falls back to its SelectedItem
            /// when no row is passed, so a null ViewModel there would throw.
            /// </summary>
            public PersonDataViewModel ViewModel;

            /// <summary>
            /// Because the class names IPersonDataView again, these explicit members replace the
            /// base fake's mapping for that interface. The view model therefore gets a real
            /// GuardControlEditWinForm for the given row or, on null, for its current row.
            /// </summary>
            IExecutableForm<GuardControl> IPersonDataView.SetGuardControl(PersonView personView)
            {
                return new GuardControlEditWinForm(personView ?? ViewModel.SelectedItem);
            }

            IExecutableDataForm<GuardControl> IPersonDataView.LoadFormGeneralNotesForGControl
            {
                // Each read builds a new note form; the several-ticked-persons test is the one
                // that receives it.
                get { return new GuardControlGeneralNoteEditWinForm(); }
            }
        }

        /// <summary>
        /// Adds an active person with number and version 1 in inspectorate 2, commits it and
        /// returns the Id. A physical person gets a fixed first name and birth date; a juridical
        /// one gets the given Inn, which stays null when omitted.
        /// </summary>
        private static long NewPerson(string name, bool isPhysical, string inn = null)
        {
            using (var uow = new UnitOfWork())
            {
                Person person = isPhysical
                    ? (Person)uow.DbSet<PhysicalPerson>().Add(new PhysicalPerson { Surname = name, Firstname = "ПЁТР", BirthDate = new DateTime(1980, 5, 1) })
                    : uow.DbSet<JuridicalPerson>().Add(new JuridicalPerson { Fullname = name, Inn = inn });
                person.Number = 1;
                person.Version = 1;
                person.IsActive = true;
                person.Inspectorate_Id = 2;
                person.CreatedInspectorate_Id = 2;
                uow.SaveChanges();
                return person.Id;
            }
        }

        /// <summary>
        /// Runs a query whose parameters fill the {0}, {1} places in the SQL and expects exactly
        /// one row; Single throws on none or on several.
        /// </summary>
        private static T Read<T>(string sql, params object[] parameters)
        {
            return new UnitOfWork().ExecuteQuery<T>(sql, parameters).Single();
        }

        private static void Execute(string sql, params object[] parameters)
        {
            new UnitOfWork().ExecuteCommand(sql, parameters);
        }

        /// <summary>
        /// Builds an edit-mode register on the shared view, clears the inspectorate filter so the
        /// new person's row is loaded, and makes that row current. The view must know this view
        /// model before any guard control form is asked for.
        /// </summary>
        private PersonDataViewModel OpenOn(long personId)
        {
            var vm = new PersonDataViewModel(DataFormExecuteType.Edit, _view);
            _view.ViewModel = vm;
            vm.SelectedInspectorate = null;
            vm.DataCollection.MoveCurrentTo(Row(vm, personId));
            return vm;
        }

        private static PersonView Row(PersonDataViewModel vm, long personId)
        {
            // Single throws if the person is not among the loaded rows, so the test fails at this
            // point rather than later.
            return vm.DataCollection.OfType<PersonView>().Single(x => x.Id == personId);
        }

        /// <summary>
        /// Reads a private instance field declared on the object's runtime type; a missing name
        /// gives a null FieldInfo and so a NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Call(object owner, string method, params object[] arguments)
        {
            // Invokes a private instance method by name with arguments in declaration order; an
            // exception inside it comes out wrapped in TargetInvocationException.
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        /// <summary>Runs the action, answering each message box it shows with the button of <paramref name="answer"/>.</summary>
        private static int Answer(DialogResult answer, Action action)
        {
            // Counts every box closed, so a test can assert how many were shown.
            int answered = 0;
            // A Windows Forms timer ticks on this thread only while a message loop runs, and here
            // that is the modal loop of a shown box. The 50 ms poll therefore fires while the
            // action is blocked inside that box.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Only modal forms whose type name contains MessageBox are answered, so the
                    // edit forms that ModalForms fills are left alone.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // Setting DialogResult on a modal form ends its ShowDialog with that
                        // result, so the action resumes as if the button had been pressed.
                        box.DialogResult = answer;
                        answered++;
                    }
                };
                timer.Start();
                action();
            }
            return answered;
        }

        [Fact]
        public void GibddDeprivationIsSavedForAPhysicalPersonAndColoursTheRow()
        {
            long physical = NewPerson("ЛИШЁННЫЙ", true);
            long juridical = NewPerson("ООО НЕ ЛИШАЕМОЕ", false);
            // A juridical person is refused with a message before any form is shown, so no form
            // handler has been set up yet.
            OpenOn(juridical).AddGibddDeprivation();
            Assert.Equal("Операция для ЮЛ невозможна!", _view.Messages.Single());

            // Set up before the action, because the form is shown modally from inside it.
            ModalForms.WhenShown<GibddDeprivationEditWinForm>(form =>
            {
                ModalForms.Type(form, "DecisionNumber", "5-123/2026");
                ModalForms.ClickOk(form);
            });
            var vm = OpenOn(physical);
            vm.AddGibddDeprivation();

            Assert.Equal("5-123/2026", Read<string>("select DecisionNumber from dbo.GibddDeprivationSet where Person_Id = {0}", physical));
            // The row flags come from loaded data, so they are checked after a refresh rather than
            // on the rows loaded before the save.
            vm.RefreshCommand.Execute(null);
            Assert.True(Row(vm, physical).IsDeprivation);
            Assert.True(vm.CheckDeprivation(Row(vm, physical)));
        }

        [Fact]
        public void UTMLimitationByFSSPIsSavedForThePerson()
        {
            long id = NewPerson("ДОЛЖНИК", true);
            ModalForms.WhenShown<UTMLimitationByFSSPEditWinForm>(form =>
            {
                ModalForms.Type(form, "DocumentNumber", "ФССП 77/1");
                ModalForms.ClickOk(form);
            });
            var vm = OpenOn(id);
            vm.AddUTMLimitationByFSSP();

            Assert.Equal("ФССП 77/1", Read<string>("select DocumentNumber from dbo.UTMLimitationByFSSPSet where Person_Id = {0}", id));
            vm.RefreshCommand.Execute(null);
            Assert.True(Row(vm, id).UTMLimitationByFSSP);
        }

        [Fact]
        public void GuardControlOfOnePersonStopsItsEditWithTheNote()
        {
            long id = NewPerson("ПОДКОНТРОЛЬНЫЙ", true);
            ModalForms.WhenShown<GuardControlEditWinForm>(form =>
            {
                ModalForms.Type(form, "Note", "Сообщить в полицию");
                ModalForms.ClickOk(form);
            });
            var vm = OpenOn(id);
            // With no row ticked, SetGuard uses the current row and the per-person edit form; the
            // flag is asserted without a refresh.
            vm.SetGuard();
            Assert.True(Row(vm, id).GuardControl);

            // Cleared so that the single message checked below is the one the edit produces.
            _view.Messages.Clear();
            vm.EditCommand.Execute(null);
            // A null type on the fake means no edit form was opened. The edit stops at the guard
            // control message, which quotes the saved note.
            Assert.Null(_view.Physical.Type);
            Assert.Contains("находится на сторожевом контроле", _view.Messages.Single());
            Assert.Contains("Сообщить в полицию", _view.Messages.Single());
        }

        [Fact]
        public void GuardControlOfSeveralTickedPersonsSavesTheSharedNoteForEach()
        {
            long first = NewPerson("ПЕРВЫЙ ПОДКОНТРОЛЬНЫЙ", true);
            long second = NewPerson("ООО ПОДКОНТРОЛЬНОЕ", false, "6829012345");
            var vm = OpenOn(first);
            // Ticking two rows, one physical and one juridical, makes SetGuard ask once for a
            // shared note instead of opening the edit form per person.
            Row(vm, first).IsChecked = true;
            Row(vm, second).IsChecked = true;
            // A fresh Guid makes the note unique, so the counts below see only the rows this run
            // wrote.
            string note = "Общее примечание " + Guid.NewGuid();
            ModalForms.WhenShown<GuardControlGeneralNoteEditWinForm>(form =>
            {
                ModalForms.Type(form, "Note", note);
                ModalForms.ClickOk(form);
            });
            vm.SetGuard();

            // Expected: one guard control record and one link row per ticked person, each carrying
            // the note, so two of each for two persons.
            Assert.Equal(2L, Read<long>("select count(*) from dbo.GuardControlSet where Note = {0}", note));
            Assert.Equal(2L, Read<long>("select count(*) from dbo.GuardControlPerson where Person_Id in ({0}, {1}) and Note = {2}", first, second, note));
            Assert.True(Row(vm, first).GuardControl);
            Assert.True(Row(vm, second).GuardControl);
        }

        /// <summary>The register, shown, with the person's row current; gives the grid's context menu after a right click.</summary>
        private static ContextMenuStrip RightClick(PersonDataWinForm register, long personId)
        {
            // Uses the form's own view model, so the menu is built from the same rows the grid
            // shows.
            var vm = Field<PersonDataViewModel>(register, "_viewModel");
            vm.SelectedInspectorate = null;
            vm.DataCollection.MoveCurrentTo(Row(vm, personId));
            // Calls the grid's menu handler directly with a fixed point instead of simulating a
            // mouse click; the handler fills the grid control's contextMenu, which is then read
            // back.
            Call(register, "DataGridControl_ShowGridMenu", Field<GridView>(register, "gvData"), new GridMenuEventArgs(new Point(-1, -1)));
            return Field<DataGridControl>(register, "gcData").contextMenu;
        }

        private static ToolStripMenuItem StatementMenu(ContextMenuStrip menu)
        {
            // Null when the menu has no statement item; throws if two items have that text.
            return menu.Items.OfType<ToolStripMenuItem>().SingleOrDefault(x => x.Text == "Создать заявление");
        }

        [Fact]
        public void StatementMenuOffersTheRegionsServicesOfThePersonsKindOnlyWhenPortalStatementsAreOn()
        {
            long physical = NewPerson("ЗАЯВИТЕЛЬ", true);
            long juridical = NewPerson("ООО ЗАЯВИТЕЛЬ", false);
            using (var register = NewRegister())
            {
                // The expected lists are exact and ordered. Physical and juridical persons differ
                // both in the top services and in the items under the first one.
                var menu = StatementMenu(RightClick(register, physical));
                Assert.Equal(new[] { "Регистрация СМ", "Техосмотры", "Залог", "Удостоверения", "Временные удостоверения", "Временные разрешения",
                    "Оценка технического состояния", "Участие в комиссиях по рассм. претензий" }, menu.DropDownItems.Cast<ToolStripItem>().Select(x => x.Text));
                Assert.Equal(new[] { "Регистрация самоходной машины" },
                    ((ToolStripMenuItem)menu.DropDownItems[0]).DropDownItems.Cast<ToolStripItem>().Select(x => x.Text));

                menu = StatementMenu(RightClick(register, juridical));
                Assert.Equal(new[] { "Регистрация СМ", "Техосмотры", "Залог", "Выдача свидетельств обр. уч.", "Оценка технического состояния",
                    "Участие в комиссиях по рассм. претензий", "Выдача бланков ПСМ изготовителям техники" }, menu.DropDownItems.Cast<ToolStripItem>().Select(x => x.Text));
                Assert.Equal(new[] { "Регистрация самоходной машины", "Регистрация аттракциона" },
                    ((ToolStripMenuItem)menu.DropDownItems[0]).DropDownItems.Cast<ToolStripItem>().Select(x => x.Text));
            }
            // A register whose menu never had the item (one left from an earlier opening stays).
            Current.Inspector.IsSA = true;
            using (var register = NewRegister())
            {
                Assert.Null(StatementMenu(RightClick(register, physical)));
            }
            Current.Inspector.IsSA = false;
            // With the region option at '0', the item is absent even for an inspector without
            // IsSA; Dispose restores the option.
            Execute("update dbo.RegionOptionSet set ValueData = '0' where Id = 200");
            using (var register = NewRegister())
            {
                Assert.Null(StatementMenu(RightClick(register, physical)));
            }
        }

        private static PersonDataWinForm NewRegister()
        {
            // Every constructor argument is null; the tests use only the form's grid, menu and
            // view model.
            var register = new PersonDataWinForm(
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            // Showing the form and pumping pending messages lets its load handling run before the
            // tests read its private fields.
            register.Show();
            Application.DoEvents();
            return register;
        }

        [Fact]
        public void CertificateStatementIsSavedForThePersonButRefusedForADeprivedOne()
        {
            long id = NewPerson("ТРАКТОРИСТ", true);
            using (var register = NewRegister())
            {
                ModalForms.WhenShown<EPGUCertificateIssueStatementEditWinForm>(form =>
                {
                    ModalForms.Type(form, "Number", "1234567890");
                    ModalForms.ClickOk(form);
                });
                // Entry 3 of a physical person's list is the Удостоверения group, and its first
                // item opens the certificate issue statement form.
                var certificates = (ToolStripMenuItem)StatementMenu(RightClick(register, id)).DropDownItems[3];
                certificates.DropDownItems[0].PerformClick();
                // The saved statement is found by the number typed into the form.
                Assert.Equal(5L, Read<long>("select EPGUServiceType_Id from dbo.EPGUStatementSet where Person_Id = {0} and Number = '1234567890'", id));

                // A deprivation row beginning today is inserted directly, so the next statement is
                // refused.
                Execute("insert into dbo.GibddDeprivationSet (Person_Id, BeginDate) values ({0}, {1})", id, DateTime.Today);
                certificates = (ToolStripMenuItem)StatementMenu(RightClick(register, id)).DropDownItems[3];
                // The second certificate item shows exactly one message box, answered OK. The
                // count stays 1, so no statement was added.
                Assert.Equal(1, Answer(DialogResult.OK, () => certificates.DropDownItems[1].PerformClick()));
                Assert.Equal(1L, Read<long>("select count(*) from dbo.EPGUStatementSet where Person_Id = {0}", id));
            }
        }

        [Fact]
        public void MassOktmoFillWritesTheChosenCodeToTheTickedPersons()
        {
            long ticked = NewPerson("ОКТМО ОТМЕЧЕННЫЙ", true);
            long unticked = NewPerson("ОКТМО НЕ ОТМЕЧЕННЫЙ", true);
            using (var form = new PersonFillOkatoWinForm())
            {
                form.Show();
                Application.DoEvents();
                var vm = Field<PersonFillOkatoViewModel>(form, "_viewModel");
                // Only this row is ticked; the other person stays unticked to show that it is not
                // touched.
                Row(vm, ticked).IsChecked = true;
                // Setting EditValue picks the code as if it were chosen in the lookup.
                Field<LookUpEdit>(form, "cbOKATO").EditValue = "68710000";
                // The click handler is invoked directly with a null sender, and its confirmation
                // box is answered Yes.
                Answer(DialogResult.Yes, () => Call(form, "btnFillOkato_Click", null, EventArgs.Empty));
            }
            // Read after the form is disposed, so the check sees what was committed; the unticked
            // person keeps a null code.
            Assert.Equal("68710000", Read<string>("select OkatoCode from dbo.PersonSet where Id = {0}", ticked));
            Assert.Null(Read<string>("select OkatoCode from dbo.PersonSet where Id = {0}", unticked));
        }
    }
}
