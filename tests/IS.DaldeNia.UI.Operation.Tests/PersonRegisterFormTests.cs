/*
 * Drives the person register window and the edit, new-version and receipt-print commands it
 * exposes, then checks each result in the database rows or in the workbook the print writes. The
 * constructor signs in as user 1 and builds one register form with every constructor argument
 * null, and Dispose releases that form after each test. Persons are seeded through a unit of work
 * before the form is shown, and listings are read from VisibleRows after DoEvents. Modal edit
 * forms are filled and confirmed by handlers registered with ModalForms.WhenShown before the
 * command that opens them runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Registration.Views;
using Xunit;


namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The person register's jobs through the real forms as the program joins them, against the test database.
    /// </summary>
    public class PersonRegisterFormTests : IDisposable
    {
        /// <summary>
        /// Created by the constructor for each test instance and disposed in Dispose, so no form
        /// outlives its test.
        /// </summary>
        private readonly PersonDataWinForm _register;

        public PersonRegisterFormTests()
        {
            // Signing in comes before the form is built; the add test then expects new persons to
            // get inspectorate 2 from this user.
            Current.SignIn(1);
            // Every constructor argument is null; the tests reach the form's commands through
            // IPersonDataView instead of through these dependencies.
            _register = new PersonDataWinForm(
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        public void Dispose()
        {
            _register.Dispose();
        }

        /// <summary>
        /// The inspectorate box shows what the view model chooses ("Все" clears it).
        /// </summary>
        [Fact]
        public void AllInspectoratesClearsTheInspectorateBox()
        {
            // Show followed by DoEvents lets the form finish loading and binding before its
            // controls are searched.
            _register.Show();
            Application.DoEvents();
            // Picks the one editor whose first data binding targets SelectedInspectorate; Single
            // throws if none or several match.
            BaseEdit box = ModalForms.AllControls(_register).OfType<BaseEdit>()
                .Single(x => x.DataBindings.Count > 0 && x.DataBindings[0].BindingMemberInfo.BindingField == "SelectedInspectorate");
            // The box must hold a value before the click, so the later null check proves the
            // button cleared something.
            Assert.NotNull(box.EditValue);

            // The clear button is found among the editor's own child controls by its caption and
            // clicked directly.
            box.Controls.OfType<Button>().Single(x => x.Text == "Все").PerformClick();

            Assert.Null(box.EditValue);
        }

        /// <summary>
        /// Saves an active or inactive physical person with Number and Version 1 and the same
        /// current and creating inspectorate, returning the id the database assigned on
        /// SaveChanges.
        /// </summary>
        private static long NewPhysical(string surname, long inspectorateId, bool isActive)
        {
            using (var uow = new UnitOfWork())
            {
                var person = uow.DbSet<PhysicalPerson>().Add(new PhysicalPerson
                {
                    Surname = surname, Number = 1, Version = 1, IsActive = isActive, Inspectorate_Id = inspectorateId, CreatedInspectorate_Id = inspectorateId
                });
                uow.SaveChanges();
                return person.Id;
            }
        }

        private static T Read<T>(string sql, params object[] parameters)
        {
            // Runs the query on a fresh unit of work and requires exactly one row; the {0}
            // placeholders take the parameters in order.
            return new UnitOfWork().ExecuteQuery<T>(sql, parameters).Single();
        }

        [Fact]
        public void RegisterListsTheActivePersonsOfTheUsersInspectorate()
        {
            // The three persons differ by one condition each from the expected listing: active in
            // inspectorate 2, inactive in 2, active in 1.
            long own = NewPhysical("СПИСОК СВОЙ", 2, true);
            long inactive = NewPhysical("СПИСОК НЕАКТИВНЫЙ", 2, false);
            long other = NewPhysical("СПИСОК ЧУЖОЙ", 1, true);

            _register.Show();
            Application.DoEvents();

            // Reads the rows the form shows, not the table, so filtering done by the register is
            // what gets checked.
            var shown = _register.VisibleRows.Select(x => x.Id).ToList();
            Assert.Contains(own, shown);
            Assert.DoesNotContain(inactive, shown);
            Assert.DoesNotContain(other, shown);
        }

        [Fact]
        public void AddingAPhysicalPersonSavesItNumberedInTheUsersInspectorate()
        {
            PhysicalPerson added = null;
            // The handler types a surname and an INN and presses OK on the edit form that Execute
            // opens; the callback then hands the saved item back through added.
            ModalForms.WhenShown<PhysicalPersonEditWinForm>(form =>
            {
                ModalForms.Type(form, "Surname", "ДОБАВЛЕННЫЙ");
                ModalForms.Type(form, "Inn", "500100732259");
                ModalForms.ClickOk(form);
            });
            ((IPersonDataView)_register).PhysicalPersonEditForm.Execute(ExecuteType.New, null, item => added = item);

            // A null item means the callback was never called with a saved person.
            Assert.NotNull(added);
            Assert.Equal("ДОБАВЛЕННЫЙ", Read<string>("select Surname from dbo.PersonSet where Id = {0}", added.Id));
            Assert.Equal(2L, Read<long>("select Inspectorate_Id from dbo.PersonSet where Id = {0}", added.Id));
            Assert.Equal(1, Read<int>("select Version from dbo.PersonSet where Id = {0}", added.Id));
            // Number is read as nullable so a missing number fails HasValue instead of failing the
            // read.
            Assert.True(Read<long?>("select Number from dbo.PersonSet where Id = {0}", added.Id).HasValue);
        }

        [Fact]
        public void NewVersionSavesTheNextVersionAndDeactivatesThePreviousOne()
        {
            // Only the id of the existing person is passed to NewVersion; the handler below
            // changes just the identity document number.
            long id = NewPhysical("ВЕРСИЯ", 2, true);
            PhysicalPerson saved = null;
            ModalForms.WhenShown<PhysicalPersonEditWinForm>(form =>
            {
                ModalForms.Type(form, "IdentityDocumentNumber", "6820 654321");
                ModalForms.ClickOk(form);
            });
            ((IPersonDataView)_register).PhysicalPersonEditForm.Execute(ExecuteType.NewVersion, new PhysicalPerson { Id = id }, item => saved = item);

            // The new version is a separate row: its id differs, the old row turns inactive and
            // the version goes from 1 to 2.
            Assert.NotEqual(id, saved.Id);
            Assert.False(Read<bool>("select IsActive from dbo.PersonSet where Id = {0}", id));
            Assert.Equal(2, Read<int>("select Version from dbo.PersonSet where Id = {0}", saved.Id));
            Assert.Equal("6820 654321", Read<string>("select IdentityDocumentNumber from dbo.PersonSet where Id = {0}", saved.Id));
        }

        [Fact]
        public void TheReceiptIsPrintedForThePerson()
        {
            long id = NewPhysical("ПЛАТЕЛЬЩИК КВИТАНЦИИ", 2, true);
            // Service mode is on only around the print and is reset in finally, so a failing print
            // does not leave it on for later tests.
            ExcelHelper.IsService = true;
            // The one-second margin lets the workbook written during this test pass the
            // LastWriteTime filter despite file time granularity.
            DateTime start = DateTime.Now.AddSeconds(-1);
            ModalForms.WhenShown<PaymentDocumentPrintEditWinForm>(form =>
            {
                ModalForms.Type(form, "Sum", "350");
                ModalForms.ClickOk(form);
            });
            try
            {
                ((IPersonDataView)_register).PrintPaymentKV.Execute(ExecuteType.New, null, null, id, false);
            }
            finally
            {
                ExcelHelper.IsService = false;
            }

            // Takes the newest receipt workbook in the temporary reports folder written since
            // start; First throws if the print wrote none.
            string file = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports")).GetFiles("Квитанция*.xlsx")
                .Where(x => x.LastWriteTime >= start).OrderByDescending(x => x.LastWriteTime).First().FullName;
            using (var book = new XLWorkbook(file))
            {
                Assert.Equal("ПЛАТЕЛЬЩИК КВИТАНЦИИ", book.Worksheet(1).Cell(4, 2).GetString());
                // The sum typed as 350 reads back as text with a decimal comma and two decimals,
                // so this check depends on the report's number format.
                Assert.Equal("350,00", book.Worksheet(1).Cell(16, 2).GetString());
            }
        }
    }
}
