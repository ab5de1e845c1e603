/*
 * Runs the theory exam operation through a person's journal and the real edit form, with each
 * modal form answered by a handler set up before the command that shows it. Each test instance
 * creates its own physical person and opens its journal. Results are checked through raw SQL on a
 * UnitOfWork and through the journal's DataCollection. CreateExam, AnswerYes and SelectOnly keep
 * the order the UI needs: a form handler is registered before the command that opens the form, an
 * operation is made current before Edit, Show or Delete, and a timer answers message boxes while a
 * command blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DocumentFormat.OpenXml.Packaging;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The theory exam on traffic rules with a medical certificate, from a person's journal through the real
    /// MedicalCertificateOperationEditWinForm.
    /// </summary>
    public class MedicalCertificateTests
    {
        /// <summary>
        /// Caption of the journal command that opens the exam, looked up through
        /// PersonJournal.Command.
        /// </summary>
        private const string ExamCaption = "Приём экзаменов по правилам дорожного движения (теория)";
        private readonly long _personId;
        /// <summary>
        /// The journal of _personId; tests run its commands as a user would.
        /// </summary>
        private readonly OperationDataControlViewModel _journal;

        public MedicalCertificateTests()
        {
            Current.SignIn(1);
            // A new person for every test instance, so its operation count starts at zero.
            _personId = PersonJournal.NewPerson(new PhysicalPerson
            {
                Surname = "СПРАВКИН", Firstname = "ИВАН", Number = 0, Version = 1, IsActive = true, Inspectorate_Id = 1, CreatedInspectorate_Id = 1
            });
            _journal = PersonJournal.Open(_personId);
        }

        /// <summary>Makes the exam from the journal: the form is given to <paramref name="fill"/>, then OK is clicked.</summary>
        private void CreateExam(Action<MedicalCertificateOperationEditWinForm> fill)
        {
            // Set up before the command runs, since the command shows the form modally and does
            // not return until it closes.
            ModalForms.WhenShown<MedicalCertificateOperationEditWinForm>(form =>
            {
                fill(form);
                ModalForms.ClickOk(form);
            });
            PersonJournal.Command(_journal, ExamCaption).Execute(null);
        }

        private static void FillCertificate(Form form, string number)
        {
            ModalForms.TypeAndLeave(form, "Number", number);
            ModalForms.TypeAndLeave(form, "Issued", "ГБУЗ ЦРБ");
            ModalForms.TypeAndLeave(form, "IssuedDate", new DateTime(2026, 3, 1));
        }

        private long OperationCount()
        {
            // Counts all operations of the test's person, whatever their type.
            return new UnitOfWork().ExecuteQuery<long>("select count(*) from dbo.OperationSet where Person_Id = {0}", _personId).Single();
        }

        /// <summary>Runs the action, answering "Yes" in each modal box but <paramref name="form"/> (or closing it); gives how many.</summary>
        private static int AnswerYes(Form form, Action action)
        {
            int boxes = 0;
            // The timer ticks on the UI thread every 50 ms, also inside the modal loops that
            // action starts. The using disposes it once action returns.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the open forms first, because clicking or closing a box
                    // changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x != form).ToList())
                    {
                        // Yes is looked up by its English or Russian text. A box without such a
                        // button is closed instead.
                        Button yes = box.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Yes" || x.Text == "Да");
                        if (yes != null)
                        {
                            yes.PerformClick();
                        }
                        else
                        {
                            box.Close();
                        }
                        // Each box handled in a tick adds one, whether it was clicked or closed.
                        boxes++;
                    }
                };
                timer.Start();
                action();
            }
            return boxes;
        }

        private void SelectOnly()
        {
            // Single throws unless the journal holds exactly one operation. The journal commands
            // act on the current row.
            _journal.DataCollection.MoveCurrentTo(_journal.DataCollection.OfType<OperationView>().Single());
        }

        [Fact]
        public void AnExamOfAPhysicalPersonRecordsTheMedicalCertificateAndItsFee()
        {
            CreateExam(form => FillCertificate(form, "МС-101"));

            var operation = new UnitOfWork().ExecuteQuery<MedicalCertificateOperation>(
                "select * from dbo.OperationSet where Person_Id = {0}", _personId).Single();
            Assert.Equal(PlatformOperationTypeConsts.TheoryExamOnPDD, operation.OperationType_Id);
            Assert.Equal("МС-101/ГБУЗ ЦРБ/01.03.2026", operation.Number + "/" + operation.Issued + "/" + operation.IssuedDate.Value.ToString("dd.MM.yyyy"));
            // The fee is read from PaidActionSet by operation; exactly one price row with the
            // asserted value is expected.
            Assert.Equal(new[] { 500m }, new UnitOfWork().ExecuteQuery<decimal>("select Price from dbo.PaidActionSet where Operation_Id = {0}", operation.Id));
            // The journal already shows the new exam without the test reloading it.
            Assert.Single(_journal.DataCollection.OfType<OperationView>());
        }

        [Fact]
        public void AWaivedFeeIsSavedAsNothing()
        {
            CreateExam(form =>
            {
                FillCertificate(form, "МС-102");
                // With the fee waived, a paid action row is still written, with price 0.
                ModalForms.TypeAndLeave(form, "IsNotPayment", true);
            });

            Assert.Equal(new[] { 0m }, new UnitOfWork().ExecuteQuery<decimal>(
                "select a.Price from dbo.PaidActionSet a join dbo.OperationSet o on o.Id = a.Operation_Id where o.Person_Id = {0}", _personId));
        }

        [Fact]
        public void TheExamIsEditedShownReadOnlyAndDeletedThroughItsOwnForm()
        {
            CreateExam(form => FillCertificate(form, "МС-103"));
            // The operation is made current again before each command below.
            SelectOnly();

            ModalForms.WhenShown<MedicalCertificateOperationEditWinForm>(form =>
            {
                ModalForms.TypeAndLeave(form, "Number", "МС-104");
                ModalForms.ClickOk(form);
            });
            _journal.EditCommand.Execute(null);
            Assert.Equal("МС-104", new UnitOfWork().ExecuteQuery<string>("select Number from dbo.OperationSet where Person_Id = {0}", _personId).Single());

            bool readOnly = false;
            ModalForms.WhenShown<MedicalCertificateOperationEditWinForm>(form =>
            {
                // Every DevExpress editor on the form must be read-only in show mode.
                readOnly = ModalForms.AllControls(form).OfType<BaseEdit>().All(x => x.Properties.ReadOnly);
                form.Close();
            });
            SelectOnly();
            _journal.ShowCommand.Execute(null);
            Assert.True(readOnly);

            SelectOnly();
            // A null form lets AnswerYes answer every modal box, here the delete confirmation.
            AnswerYes(null, () => _journal.DeleteCommand.Execute(null));
            Assert.Equal(0L, OperationCount());
            Assert.Empty(_journal.DataCollection.OfType<OperationView>());
        }

        [Fact]
        public void AJuridicalPersonsExamIsAnOrdinaryOperation()
        {
            long juridicalId = PersonJournal.NewPerson(new JuridicalPerson
            {
                Fullname = "ООО СПРАВКА", Number = 0, Version = 1, IsActive = true, Inspectorate_Id = 1, CreatedInspectorate_Id = 1
            });
            var journal = PersonJournal.Open(juridicalId);
            // For a juridical person the same command opens the plain OperationEditWinForm, which
            // is accepted as it is.
            ModalForms.WhenShown<OperationEditWinForm>(ModalForms.ClickOk);
            PersonJournal.Command(journal, ExamCaption).Execute(null);
            journal.DataCollection.MoveCurrentTo(journal.DataCollection.OfType<OperationView>().Single());

            bool ordinary = false;
            ModalForms.WhenShown<OperationEditWinForm>(form =>
            {
                ordinary = true;
                form.Close();
            });
            journal.EditCommand.Execute(null);

            Assert.True(ordinary);
            // OperationKind stays null for this operation.
            Assert.Null(new UnitOfWork().ExecuteQuery<long?>("select OperationKind from dbo.OperationSet where Person_Id = {0}", juridicalId).Single());
        }

        [Fact]
        public void TheDeclarationIsPrintedWithTheCertificateAndTheMedicalCertificate()
        {
            long certificateId;
            using (var uow = new UnitOfWork())
            {
                // A certificate of the same person for the declaration to print, valid until three
                // years from today.
                var certificate = uow.DbSet<CommonCertificateOperation>().Add(new CommonCertificateOperation
                {
                    Person_Id = _personId, Serie = "СВ", Number = "123456", Categories = "B, C", IssueDate = new DateTime(2020, 5, 5),
                    ValidDate = DateTime.Today.AddYears(3), Inspectorate_Id = 1
                });
                uow.SaveChanges();
                certificateId = certificate.Id;
            }
            CreateExam(form => FillCertificate(form, "МС-105"));
            SelectOnly();

            string path = null;
            ModalForms.WhenShown<MedicalCertificateOperationEditWinForm>(form =>
            {
                try
                {
                    // The Печать button is found among all nested controls. SavedFile gives the
                    // path of the file the print saved, which is then opened as a Word document.
                    path = MessageBoxCloser.SavedFile(() => ModalForms.AllControls(form).OfType<SimpleButton>().Single(x => x.Text == "Печать").PerformClick());
                }
                finally
                {
                    // Closed in finally so that ShowCommand returns even if printing fails.
                    form.Close();
                }
            });
            _journal.ShowCommand.Execute(null);

            string text;
            // Opened read-only. InnerText joins the body's text, so each phrase is sought in one
            // string.
            using (var document = WordprocessingDocument.Open(path, false))
            {
                text = document.MainDocumentPart.Document.Body.InnerText;
            }
            Assert.Contains("СПРАВКИН ИВАН", text);
            Assert.Contains("серия СВ № 123456", text);
            Assert.Contains("Медицинская справка № МС-105, выдана ГБУЗ ЦРБ 01.03.2026", text);
            Assert.Contains("В связи с окончанием срока лишения и сдачей экзамена по ПДД", text);
            // Printing must not write the medical certificate number into the certificate row.
            Assert.Null(new UnitOfWork().ExecuteQuery<string>("select MedicalCertificateNumber from dbo.CommonCertificateOperationSet where Id = {0}", certificateId).Single());
        }

        [Fact]
        public void AnExamWithoutADateIsNotSaved()
        {
            int messages = 0;
            ModalForms.WhenShown<MedicalCertificateOperationEditWinForm>(form =>
            {
                FillCertificate(form, "МС-106");
                var date = ModalForms.AllControls(form).OfType<CurrentDateWithTimeEdit>().Single();
                // The date is cleared in the control and its first binding is pushed to the data
                // source, so OK is pressed with no date.
                date.EditValueWithTime = null;
                date.DataBindings[0].WriteValue();
                // AnswerYes leaves the form itself alone and counts the message boxes that OK
                // raises.
                messages = AnswerYes(form, () => ModalForms.ClickOk(form));
                // Closed here so the command can return, whatever OK did.
                form.Close();
            });
            PersonJournal.Command(_journal, ExamCaption).Execute(null);

            // Exactly one box is expected, and no operation is saved.
            Assert.Equal(1, messages);
            Assert.Equal(0L, OperationCount());
        }
    }
}
