/*
 * Tests the stolen-vehicle register and the discarded PSM/SVR list against rows written straight
 * into the database, driving the WinForms windows through timers that act on the modal forms they
 * open. xUnit runs the constructor anew for each test. It adds one owner and three cars that
 * differ only in IsStolen and IsPsmSvrDiscarded, so each list's content is checked by which ids
 * appear. ShowList opens the list window, Load answers its load dialog, and AllTexts gathers a
 * card's texts for the card tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.LoadFromStealing;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The stolen-vehicle register and the discarded PSM/SVR list (StealingRegister*DataViewModel), filled through
    /// their load dialog (LoadFromStealingWinForm), with the owner's card and the car card from the toolbar.
    /// </summary>
    public class StealingRegisterTests
    {
        private readonly long _personId;
        private readonly long _stolenId;
        private readonly long _discardedId;
        private readonly long _plainId;

        public StealingRegisterTests()
        {
            Current.SignIn(1);
            using (var uow = new UnitOfWork())
            {
                var person = new PhysicalPerson
                {
                    Surname = "УГОНОВ", Firstname = "ИВАН", Version = 1, IsActive = true, Inspectorate_Id = 2, CreatedInspectorate_Id = 2
                };
                uow.DbSet<PhysicalPerson>().Add(person);
                uow.SaveChanges();
                // The Id exists only after SaveChanges, so Number is set from it afterwards by
                // SQL.
                _personId = person.Id;
                uow.ExecuteCommand("update dbo.PersonSet set Number = Id where Id = {0}", _personId);
                // NewCar reads _personId, so the cars are made only after it is set; the third car
                // has neither flag and neither list may show it.
                _stolenId = NewCar(uow, "УГН-1", true, false);
                _discardedId = NewCar(uow, "ВБР-1", false, true);
                _plainId = NewCar(uow, "ПРС-1", false, false);
            }
        }

        private long NewCar(UnitOfWork uow, string factoryNumber, bool stolen, bool discarded)
        {
            // The insert returns the new row's Id as a one-row result, which Single takes.
            return uow.ExecuteQuery<long>(
                "insert into dbo.CarSet (Person_Id, Mark, FactoryNumber, RegistrationNumber, IsActive, IsStolen, IsPsmSvrDiscarded) " +
                "values ({0}, 'МТЗ-82', {1}, '1234 АВ 77', true, {2}, {3}) returning Id", _personId, factoryNumber, stolen, discarded).Single();
        }

        /// <summary>Shows the list and answers its load dialog with OK (load) or Cancel; returns the list's car ids.</summary>
        private static List<long> Load(StealingRegisterDataWinForm form, bool ok)
        {
            bool progressRan = false;
            // Armed before the dialog opens, because OpenLoadDialog shows it modally and returns
            // only once it is closed; the timer then ticks inside the dialog's message loop.
            ModalForms.WhenShown<LoadFromStealingWinForm>(dialog =>
            {
                var buttons = dialog.Controls.OfType<EditFormButtonsControl>().Single();
                (ok ? buttons.btnOk : buttons.btnCancel).PerformClick();
                // The load ends on this thread (through Invoke), so the bar is still running here.
                progressRan = !dialog.IsDisposed && dialog.Controls.OfType<MarqueeProgressBarControl>().Single().Enabled;
            });
            form.OpenLoadDialog();
            // OK must have left the progress bar running right after the click, and Cancel must
            // not.
            Assert.Equal(ok, progressRan);
            return form.DataViewModel.DataCollection.OfType<CarView>().Select(x => x.Id).ToList();
        }

        private static StealingRegisterDataWinForm ShowList(bool discardPsmSvr)
        {
            var form = new StealingRegisterDataWinForm(discardPsmSvr);
            form.Show();
            return form;
        }

        [Fact]
        public void StolenRegisterLoadsTheStolenCarsThroughTheDialog()
        {
            using (var form = ShowList(false))
            {
                List<long> ids = Load(form, true);
                Assert.Contains(_stolenId, ids);
                Assert.DoesNotContain(_discardedId, ids);
                Assert.DoesNotContain(_plainId, ids);
            }
        }

        [Fact]
        public void DiscardedListLoadsTheCarsWithADiscardedPsmOrSvr()
        {
            using (var form = ShowList(true))
            {
                List<long> ids = Load(form, true);
                Assert.Contains(_discardedId, ids);
                Assert.DoesNotContain(_stolenId, ids);
                Assert.DoesNotContain(_plainId, ids);
            }
        }

        [Fact]
        public void PersonOperationsOpensTheOwnersCard()
        {
            using (var form = ShowList(false))
            {
                Load(form, true);
                // The toolbar commands below are expected to act on the list's current row, so the
                // wanted car is made current first.
                form.DataViewModel.DataCollection.MoveCurrentTo(form.DataViewModel.DataCollection.OfType<CarView>().Single(x => x.Id == _stolenId));
                string shown = null;
                // The card opens modally from the command, so the handler is armed first; it
                // records every text on the card and closes it so that Execute can return.
                ModalForms.WhenShown<PersonOperationWinForm>(card =>
                {
                    shown = string.Join("|", AllTexts(card));
                    card.Close();
                });
                // Single fails the test when no command, or more than one, in the first toolbar
                // has this caption.
                form.DataViewModel.Bars[0].Commands.Single(x => x.Caption == "Операции лица").Execute(null);
                Assert.Contains("УГОНОВ", shown);
            }
        }

        [Fact]
        public void CarCardOpensTheCar()
        {
            using (var form = ShowList(true))
            {
                Load(form, true);
                form.DataViewModel.DataCollection.MoveCurrentTo(form.DataViewModel.DataCollection.OfType<CarView>().Single(x => x.Id == _discardedId));
                string shown = null;
                ModalForms.WhenShown<CarEditWinForm>(card =>
                {
                    shown = string.Join("|", AllTexts(card));
                    card.Close();
                });
                form.DataViewModel.Bars[0].Commands.Single(x => x.Caption == "Карточка ТС").Execute(null);
                Assert.Contains("ВБР-1", shown);
            }
        }

        [Fact]
        public void CancellingTheDialogLeavesTheListAsItWas()
        {
            using (var form = ShowList(false))
            {
                // After the first load the plain car becomes stolen in the database, so a real
                // reload would add its Id and the two lists would differ.
                List<long> before = Load(form, true);
                using (var uow = new UnitOfWork())
                {
                    uow.ExecuteCommand("update dbo.CarSet set IsStolen = true where Id = {0}", _plainId);
                }
                Assert.Equal(before, Load(form, false));
            }
        }

        [Fact]
        public void AFailedLoadIsShownAndLeavesTheListEmpty()
        {
            using (var form = ShowList(false))
            {
                var uow = new UnitOfWork();
                // With the view renamed, a load that reads it fails; this uow stays open for the
                // rename back.
                uow.ExecuteCommand("alter view dbo.CarView rename to CarViewAway");
                int shown = 0;
                try
                {
                    // This timer closes and counts every other modal window, meaning the error box
                    // the failed load should show, and leaves the load dialog to the handler in
                    // Load.
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (sender, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && !(x is LoadFromStealingWinForm)).ToList())
                            {
                                box.Close();
                                shown++;
                            }
                        };
                        timer.Start();
                        Assert.Empty(Load(form, true));
                    }
                }
                finally
                {
                    // Done in finally so the following tests find the view even when an assertion
                    // above fails.
                    uow.ExecuteCommand("alter view dbo.CarViewAway rename to CarView");
                }
                // Exactly one box: none would mean the failure went unshown, two that it was
                // reported twice.
                Assert.Equal(1, shown);
            }
        }

        private static IEnumerable<string> AllTexts(Control control)
        {
            // Depth first, each control's own text before its children's, so the joined string
            // starts with the card's title.
            yield return control.Text;
            foreach (Control child in control.Controls)
            {
                foreach (string text in AllTexts(child))
                {
                    yield return text;
                }
            }
        }
    }
}
