/*
 * These tests work the attraction certificate form through a person's journal and through its view
 * model, then check the saved rows with UnitOfWork. OnForm hooks the form before the journal
 * command opens it. The command blocks while the form is shown, so the test's work runs inside the
 * callback and its errors are passed back afterwards. Answered closes the message boxes that an
 * action opens and counts them, so each test can assert how many messages a step produced. Every
 * test gets a new person, so counts of the person's operations start from zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DocumentFormat.OpenXml.Packaging;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The certificate of registration actions on an attraction (AttractionIssueCertificateOfActionsEditForm) from a
    /// person's journal, on the attraction of db/data.sql (factory number КР-2015-07: registered, then moved).
    /// </summary>
    public class AttractionCertificateTests
    {
        /// <summary>
        /// The exact caption passed to PersonJournal.Command to pick the journal's command that
        /// opens the certificate form.
        /// </summary>
        private const string Command = "Выдача справки о совершённых регистрационных действиях в отношении аттракциона";
        private readonly long _personId;
        private readonly OperationDataControlViewModel _journal;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test signs in as inspector 1 and gets
        /// its own new person and journal. SavedCertificateId and the Empty checks rely on that
        /// person having no operations at the start.
        /// </summary>
        public AttractionCertificateTests()
        {
            Current.SignIn(1);
            _personId = PersonJournal.NewPerson(new PhysicalPerson
            {
                Surname = "СПРАВКИН", Firstname = "ОЛЕГ", Number = 0, Version = 1, IsActive = true, Inspectorate_Id = 1, CreatedInspectorate_Id = 1
            });
            _journal = PersonJournal.Open(_personId);
        }

        private static BaseEdit Editor(Form form, string field)
        {
            // Single throws if no editor, or more than one, is bound to the field, so a renamed
            // binding fails the test here rather than giving a wrong editor.
            return ModalForms.AllControls(form).OfType<BaseEdit>().Single(x => x.DataBindings.Count > 0 && x.DataBindings[0].BindingMemberInfo.BindingField == field);
        }

        private static T Field<T>(Form form, string name)
        {
            // Reads a non-public instance field by reflection. A renamed field makes GetField
            // return null, and the test then fails with a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs the action on the form, closing each message box it opens; gives how many were closed.</summary>
        private static int Answered(Form form, Action act)
        {
            int boxes = 0;
            // A WinForms timer ticks on the UI thread only while a message loop runs, which
            // happens while the action shows a modal form. Every 50 ms it closes each modal form
            // other than the one under test. The timer is disposed when the action returns.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The list is copied with ToList because closing a form can remove it from
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x != form).ToList())
                    {
                        box.Close();
                        boxes++;
                    }
                };
                timer.Start();
                act();
            }
            return boxes;
        }

        /// <summary>
        /// Runs <paramref name="open"/>; the certificate form it shows is given to <paramref name="act"/>, then closed if still
        /// open. What the action throws is thrown here, after the form is closed.
        /// </summary>
        private static void OnForm(Action open, Action<AttractionIssueCertificateOfActionsEditForm> act)
        {
            // The callback is registered before open runs, because open does not return while the
            // modal form is shown. The error is stored rather than thrown inside the callback, so
            // the form is still closed and open can return. It is then rethrown with the original
            // exception kept as InnerException.
            Exception error = null;
            ModalForms.WhenShown<AttractionIssueCertificateOfActionsEditForm>(form =>
            {
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // The action may already have closed the form, for example through OK.
                if (form.Visible)
                {
                    form.Close();
                }
            });
            open();
            if (error != null)
            {
                throw new Exception("На форме справки: " + error.Message, error);
            }
        }

        /// <summary>Opens the form from the journal's command; <paramref name="fill"/> works it, then OK is clicked.</summary>
        private void Create(Action<AttractionIssueCertificateOfActionsEditForm> fill)
        {
            OnForm(() => PersonJournal.Command(_journal, Command).Execute(null), form =>
            {
                fill(form);
                // A valid certificate must be saved on OK without any message box.
                Assert.Equal(0, Answered(form, () => ModalForms.ClickOk(form)));
            });
        }

        private static void Find(Form form, string workNumber)
        {
            ModalForms.TypeAndLeave(form, "AttractionWorkumber", workNumber);
            // Clicking Найти is expected to show exactly one message. The tests below show that
            // this holds both when an attraction is found and when the number is unknown.
            Assert.Equal(1, Answered(form, () => ModalForms.AllControls(form).OfType<SimpleButton>().Single(x => x.Text == "Найти").PerformClick()));
        }

        private static string PrintedText(Form form)
        {
            // The print button is reached through the form's private field biPrintCertificate. The
            // saved .docx is opened read-only, and Body.InnerText joins the text of all runs, so
            // the Contains checks do not depend on how the text is split by formatting.
            string path = MessageBoxCloser.SavedFile(() => Field<DevExpress.XtraBars.BarButtonItem>(form, "biPrintCertificate").PerformClick());
            using (var docx = WordprocessingDocument.Open(path, false))
            {
                return docx.MainDocumentPart.Document.Body.InnerText;
            }
        }

        private long SavedCertificateId()
        {
            // Single also asserts that the person has exactly one operation of this type.
            return new UnitOfWork().ExecuteQuery<long>("select Id from dbo.OperationSet where Person_Id = {0} and OperationType_Id = 150",
                _personId).Single();
        }

        [Fact]
        public void ACertificateFoundByFactoryNumberIsSavedWithItsFeesAndPrinted()
        {
            string information = null, printed = null;
            Create(form =>
            {
                // Lower-case input for a number stored in upper case, so this test also relies on
                // the search ignoring case.
                Find(form, "кр-2015-07");
                information = (string)Editor(form, "AttractionInformation").EditValue;
                printed = PrintedText(form);
            });

            Assert.Contains("Карусель цепочная КЦ-24", information);
            Assert.Contains("Мичуринск", information);
            Assert.Contains("Регистрация аттракциона", printed);
            Assert.Contains("Изменение места установки аттракциона", printed);
            Assert.Contains("АТ 6801", printed);
            long id = SavedCertificateId();
            Assert.Equal(911002L, new UnitOfWork().ExecuteQuery<long>("select AttractionOperation_Id from dbo.OperationSet where Id = {0}", id).Single());
            // The two paid actions, ordered by type, cost 200 and 150. Their sum, 200 + 150 = 350,
            // is the Price that the journal row must show below.
            Assert.Equal(new[] { 200m, 150m }, new UnitOfWork().ExecuteQuery<decimal>(
                "select Price from dbo.PaidActionSet where Operation_Id = {0} order by PaidActionType_Id", id));
            Assert.Equal(350m, _journal.DataCollection.OfType<OperationView>().Single().Price);
        }

        [Fact]
        public void ACertificateIsEditedShownReadOnlyAndDeleted()
        {
            Create(form => Find(form, "КР-2015-07"));
            // Makes the certificate the current item, so that EditCommand and ShowCommand act on
            // it.
            _journal.DataCollection.MoveCurrentTo(_journal.DataCollection.OfType<OperationView>().Single());

            bool findEnabled = true;
            string printed = null;
            OnForm(() => _journal.EditCommand.Execute(null), form =>
            {
                // Looked up by text among all controls. In edit mode the search button must be
                // disabled, so the found attraction cannot be changed.
                findEnabled = ModalForms.AllControls(form).Single(x => x.Text == "Найти").Enabled;
                printed = PrintedText(form);
                ModalForms.TypeAndLeave(form, "Note", "выдана повторно");
                Assert.Equal(0, Answered(form, () => ModalForms.ClickOk(form)));
            });
            Assert.False(findEnabled);
            Assert.Contains("Регистрация аттракциона", printed);
            Assert.Equal("выдана повторно", new UnitOfWork().ExecuteQuery<string>("select Note from dbo.OperationSet where Id = {0}", SavedCertificateId()).Single());

            bool readOnly = false;
            OnForm(() => _journal.ShowCommand.Execute(null), form => readOnly = Editor(form, "Note").Properties.ReadOnly);
            Assert.True(readOnly);

            // The certificate is made current again right before the delete command.
            _journal.DataCollection.MoveCurrentTo(_journal.DataCollection.OfType<OperationView>().Single());
            using (var yes = new Timer { Interval = 50 })
            {
                yes.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                    // Clicks the confirmation's Yes, under either caption. Ticks on which no modal
                    // form is open do nothing, because of the null-conditional calls.
                    box?.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Yes" || x.Text == "Да")?.PerformClick();
                };
                yes.Start();
                _journal.DeleteCommand.Execute(null);
            }
            Assert.Empty(_journal.DataCollection.OfType<OperationView>());
            // Deleting the certificate leaves the person with no operations of any type.
            Assert.Empty(new UnitOfWork().ExecuteQuery<long>("select Id from dbo.OperationSet where Person_Id = {0}", _personId));
        }

        [Fact]
        public void ACertificateWithoutAFoundAttractionIsNotSaved()
        {
            int messages = 0;
            // OK with no attraction found gives one message, and nothing is saved.
            OnForm(() => PersonJournal.Command(_journal, Command).Execute(null), form => messages = Answered(form, () => ModalForms.ClickOk(form)));

            Assert.Equal(1, messages);
            Assert.Empty(_journal.DataCollection.OfType<OperationView>());
        }

        [Fact]
        public void AnUnknownFactoryNumberFindsNothingAndANewNumberDropsTheFoundAttraction()
        {
            var view = new AttractionIssueCertificateOfActionsEditForm();
            // The form and view model are built directly, without the journal. The properties
            // array holds the operation type, the person's view and null, in that order.
            var vm = new AttractionIssueCertificateOfActionsEditViewModel(Platform.Core.Data.Enum.ExecuteType.InsertMode, null,
                new object[] { PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction, new PersonViewDAO(new UnitOfWork()).GetById(_personId), null }, view);

            vm.AttractionWorkumber = "НЕТ-ТАКОГО";
            Assert.Equal(1, Answered(view, vm.FindAttraction));
            Assert.Null(vm.Model.AttractionOperation_Id);

            vm.AttractionWorkumber = "КР-2015-07";
            Assert.Equal(1, Answered(view, vm.FindAttraction));
            Assert.Equal(911002L, vm.Model.AttractionOperation_Id);
            // Changing the factory number after a find must clear the list of found operations.
            vm.AttractionWorkumber = "КР-2015-08";
            Assert.Null(vm.ListAttractionOperations);
        }

        [Fact]
        public void TheSummaryPassesOverADeregistration()
        {
            // Ticks make the number unique, so rows left by earlier runs do not match the search.
            string number = "ДР-" + DateTime.Now.Ticks;
            using (var uow = new UnitOfWork())
            {
                long attraction = uow.ExecuteQuery<long>("insert into dbo.AttractionSet (AttractionMark_Id) values (911001) returning Id").Single();
                // {0} is the operation type and {4} the person. The same statement inserts an
                // operation of type 911001 two days ago and a deregistration today, both on the
                // same attraction and number.
                string insert = "insert into dbo.OperationSet (OperationType_Id, Person_Id, Inspector_Id, Inspectorate_Id, OperationDate, Attraction_Id, "
                    + "WorkNumber, AttractionInstallationPosition_Id) values ({0}, {4}, 1, 2, {1}, {2}, {3}, 911001)";
                uow.ExecuteCommand(insert, 911001L, DateTime.Now.AddDays(-2), attraction, number, _personId);
                uow.ExecuteCommand(insert, PlatformOperationTypeConsts.AttractionDeregistrationOperation, DateTime.Now, attraction, number, _personId);
            }
            var view = new AttractionIssueCertificateOfActionsEditForm();
            var vm = new AttractionIssueCertificateOfActionsEditViewModel(Platform.Core.Data.Enum.ExecuteType.InsertMode, null,
                new object[] { PlatformOperationTypeConsts.IssueCertificateActionsOnAttraction, new PersonViewDAO(new UnitOfWork()).GetById(_personId), null }, view);

            vm.AttractionWorkumber = number;
            Answered(view, vm.FindAttraction);

            // Both operations are listed, yet the summary still names the registration.
            Assert.Equal(2, vm.ListAttractionOperations.Count);
            Assert.Contains("Регистрация аттракциона", vm.Model.AttractionInformation);
        }
    }
}
