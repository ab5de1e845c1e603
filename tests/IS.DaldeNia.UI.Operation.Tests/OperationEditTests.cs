/*
 * Exercises the operation commands of a person's journal with the real OperationEditWinForm. Each
 * test registers a ModalForms.WhenShown handler before it runs the command, because the command
 * shows the form modally and blocks until the form closes; the handler then fills the form and
 * presses OK from inside that modal loop. Results are read back from the journal's DataCollection
 * and, with raw SQL, from OperationSet and PaidActionSet. The constructor makes a new person for
 * every test, so queries filtered by _personId see only that test's operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.EPGU.WinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// Operations made, edited, shown and deleted from a person's journal through the real OperationEditWinForm.
    /// </summary>
    public class OperationEditTests
    {
        private readonly long _personId;
        private readonly OperationDataControlViewModel _journal;

        public OperationEditTests()
        {
            Current.SignIn(1);
            _personId = PersonJournal.NewPerson(new PhysicalPerson
            {
                Surname = "ОПЕРАЦИЕВ", Firstname = "ПЁТР", Number = 0, Version = 1, IsActive = true, Inspectorate_Id = 1, CreatedInspectorate_Id = 1
            });
            _journal = PersonJournal.Open(_personId);
        }

        /// <summary>Runs the command; the operation form it opens is given to <paramref name="fill"/>, then OK is clicked.</summary>
        private void Run(string caption, Action<OperationEditWinForm> fill)
        {
            // The handler is registered first because Execute below does not return until the form
            // it opens has been closed.
            ModalForms.WhenShown<OperationEditWinForm>(form =>
            {
                fill(form);
                ModalForms.ClickOk(form);
            });
            PersonJournal.Command(_journal, caption).Execute(null);
        }

        /// <summary>
        /// Reads the value shown next to a caption: it finds the first LabelControl with that text,
        /// then the single WinForms Label on the same row (equal Top) to its right.
        /// </summary>
        private static string Caption(Form form, string caption)
        {
            var label = form.Controls.OfType<LabelControl>().First(x => x.Text == caption);
            return form.Controls.OfType<Label>().Single(x => x.Top == label.Top && x.Left > label.Left).Text;
        }

        /// <summary>
        /// Gives the prices of the person's paid actions for one operation type in Id order, so the
        /// asserted sequence follows that order.
        /// </summary>
        private List<decimal> Prices(long typeId)
        {
            return new UnitOfWork().ExecuteQuery<decimal>("select a.Price from dbo.PaidActionSet a join dbo.OperationSet o on o.Id = a.Operation_Id "
                + "where o.Person_Id = {0} and o.OperationType_Id = {1} order by a.Id", _personId, typeId);
        }

        [Fact]
        public void ATechnicalTestForThreeMachinesMakesThreeOperationsWithTheirFees()
        {
            string sums = null;
            Run("Оценка технического состояния и определение остаточного ресурса самоходных с/х машин", form =>
            {
                ModalForms.Type(form, "NumberOperations", 3);
                sums = Caption(form, "Сумма пошлины") + "/" + Caption(form, "Сумма сбора ГТН");
            });

            // Three machines at 400 and 300 each give 3 × 400 = 1200 and 3 × 300 = 900. The comma
            // is replaced because the decimal separator follows the current culture.
            Assert.Equal("1200.00/900.00", sums.Replace(',', '.'));
            // Each of the three operations gets its own pair of paid actions, 400 then 300.
            Assert.Equal(new[] { 400m, 300m, 400m, 300m, 400m, 300m }, Prices(PlatformOperationTypeConsts.CarTechnicalTest));
            Assert.Equal(3, _journal.DataCollection.OfType<OperationView>().Count());
        }

        [Fact]
        public void AnExamFeeIsNotChargedWhenTheUserSaysSo()
        {
            string paidActions = null;
            Run("Приём теоретического экзамена", form =>
            {
                paidActions = Caption(form, "Платные действия");
                // The box is ticked after the caption is read, so the caption still shows the 500
                // fee while the saved price becomes 0.
                ModalForms.Type(form, "IsNotPayment", true);
            });

            Assert.Equal("Сбор за экзамен - 500.00", paidActions.Replace(',', '.'));
            Assert.Equal(new[] { 0m }, Prices(PlatformOperationTypeConsts.TheoryExam));

            Run("Приём практического экзамена", form => { });
            // The practical exam was saved with the form's defaults, so its IsNotPayment is false,
            // while the theory exam keeps true.
            Assert.Equal(new bool?[] { true, false }, new UnitOfWork().ExecuteQuery<bool?>(
                "select IsNotPayment from dbo.OperationSet where Person_Id = {0} order by Id", _personId));
            var shown = new List<bool>();
            foreach (var operation in _journal.DataCollection.OfType<OperationView>().OrderBy(x => x.Id).ToList())
            {
                _journal.DataCollection.MoveCurrentTo(operation);
                // Shows each operation in Id order and records the state of the form's single
                // CheckEdit, which is compared below with the saved flags.
                ModalForms.WhenShown<OperationEditWinForm>(form =>
                {
                    shown.Add(form.Controls.OfType<CheckEdit>().Single().Checked);
                    form.Close();
                });
                _journal.ShowCommand.Execute(null);
            }
            Assert.Equal(new[] { true, false }, shown);
        }

        [Fact]
        public void AnEstimationFeeIsTheTariffTimesTheEnginePower()
        {
            Run("Тракторов и смонтированного на них оборудования – за одну л.с. мощности двигателя",
                form => ModalForms.Type(form, "EnginePower", 2.5m));

            // A fee of 375 for 2.5 horsepower means a tariff of 375 / 2.5 = 150 per unit of power.
            Assert.Equal(new[] { 375m }, Prices(PlatformOperationTypeConsts.SBOnEstimationResourseTractor));
        }

        [Fact]
        public void AnOperationIsEditedShownReadOnlyAndDeleted()
        {
            Run("Выдача справки владельцу машины о совершённых регистрационных действиях", form => ModalForms.Type(form, "Note", "первая"));
            _journal.DataCollection.MoveCurrentTo(_journal.DataCollection.OfType<OperationView>().Single());

            ModalForms.WhenShown<OperationEditWinForm>(form =>
            {
                ModalForms.Type(form, "Note", "исправлена");
                ModalForms.ClickOk(form);
            });
            _journal.EditCommand.Execute(null);
            Assert.Equal("исправлена", new UnitOfWork().ExecuteQuery<string>("select Note from dbo.OperationSet where Person_Id = {0}", _personId).Single());

            bool readOnly = false;
            ModalForms.WhenShown<OperationEditWinForm>(form =>
            {
                // The check is true only when every BaseEdit directly on the form is read-only;
                // editors nested in containers are not looked at.
                readOnly = form.Controls.OfType<BaseEdit>().All(x => x.Properties.ReadOnly);
                form.Close();
            });
            _journal.ShowCommand.Execute(null);
            Assert.True(readOnly);

            _journal.DataCollection.MoveCurrentTo(_journal.DataCollection.OfType<OperationView>().Single());
            // Delete asks for confirmation in a modal box. This timer keeps clicking that box's
            // Yes button, under its English or Russian caption, until Execute returns.
            using (var yes = new Timer { Interval = 50 })
            {
                yes.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                    box?.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Yes" || x.Text == "Да")?.PerformClick();
                };
                yes.Start();
                _journal.DeleteCommand.Execute(null);
            }
            Assert.Empty(_journal.DataCollection.OfType<OperationView>());
            Assert.Equal(0L, new UnitOfWork().ExecuteQuery<long>("select count(*) from dbo.OperationSet where Person_Id = {0}", _personId).Single());
        }

        [Fact]
        public void AnOperationMadeFromAPortalStatementOpensTheStatement()
        {
            Run("Оценка технического состояния и определение остаточного ресурса самоходных с/х машин", form => { });
            var uow = new UnitOfWork();
            // Adds a portal statement whose Number is "ТО-" plus the person Id, then sets the
            // operation's EPGUStatement_Id to that same text.
            uow.ExecuteCommand("insert into dbo.EPGUStatementSet (Person_Id, EPGUServiceType_Id, Number, StatementDate) values ({0}, 3, {1}, {2})",
                _personId, "ТО-" + _personId, DateTime.Today);
            uow.ExecuteCommand("update dbo.OperationSet set EPGUStatement_Id = {0} where Person_Id = {1}", "ТО-" + _personId, _personId);
            _journal.DataCollection.MoveCurrentTo(_journal.DataCollection.OfType<OperationView>().Single());

            string number = null;
            ModalForms.WhenShown<OperationEditWinForm>(form =>
            {
                // This handler is registered inside the operation form's handler, before the
                // button is clicked. The click opens the statement form modally and blocks until
                // that form is closed.
                ModalForms.WhenShown<EPGUTechnicalEstimationEditWinForm>(statement =>
                {
                    number = statement.Controls.OfType<TextEdit>().First().Text;
                    statement.Close();
                });
                form.Controls.OfType<SimpleButton>().Single(x => x.Text == "Заявление ЕПГУ").PerformClick();
                // Runs after the statement form has been closed, which lets EditCommand return.
                form.Close();
            });
            _journal.EditCommand.Execute(null);
            Assert.Equal("ТО-" + _personId, number);
        }

        [Fact]
        public void AnOperationWithoutADateIsNotSaved()
        {
            int messages = 0;
            ModalForms.WhenShown<OperationEditWinForm>(form =>
            {
                // With the date cleared, pressing OK shows a message instead of saving.
                ModalForms.Type(form, "OperationDate", null);
                // A second timer closes any modal box other than the operation form and counts
                // each one. The operation form itself stays open and is closed below.
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x != form).ToList())
                        {
                            box.Close();
                            messages++;
                        }
                    };
                    timer.Start();
                    ModalForms.ClickOk(form);
                }
                form.Close();
            });
            PersonJournal.Command(_journal, "Рассмотрение претензий").Execute(null);

            Assert.Equal(1, messages);
            Assert.Empty(_journal.DataCollection.OfType<OperationView>());
        }
    }
}
