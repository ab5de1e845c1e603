/*
 * Tests the USMT registration restrictions view model with a fake view that opens the real edit
 * forms, so its commands, filters and edit dialogs run without the restrictions form itself. Rows
 * are seeded through a UnitOfWork and found again by a per-instance work or claim number. Dialogs
 * are handled by ModalForms.WhenShown handlers armed just before each command runs. The list tab
 * and the exclusion tab each have their own inspectorate filter, commands and collection, and the
 * exclusion tab shows only registry type 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms.USMT;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.Views;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The USMT registration restrictions screen: the list by period and inspectorate, a request added and shown
    /// through its edit form, and the exclusion tab (kind 1) with its own filter, add and show.
    /// </summary>
    public class USMTRestrictionTests
    {
        /// <summary>
        /// A fresh value per test instance, stored as WorkNumber and ClaimNumber, so the helpers
        /// pick out only this test's rows.
        /// </summary>
        private readonly string _number = "ОГР-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public USMTRestrictionTests()
        {
            // Runs before every test; the expected inspectorate 2 and inspector 1 on new rows
            // follow from this user.
            Current.SignIn(1);
        }

        /// <summary>The restrictions form as its view model sees it, opening the real edit forms.</summary>
        private class FakeRestrictionView : IUSMTRegisterInformationDataView<USMTCarRestrictionAboutRegistration>
        {
            /// <summary>
            /// A new edit form on each get, so every add or show opens its own real dialog.
            /// </summary>
            public IExecutableForm<USMTCarRestrictionAboutRegistration> EditForm
            {
                get { return new USMTCarRestrictionAboutRegistrationEditWinForm(); }
            }

            public IExecutableForm<USMTExcludeDateFromTheRegistry> EditExcludeForm
            {
                get { return new USMTExcludeDateFromTheRegistryEditWinForm(); }
            }

            /// <summary>
            /// No-ops: the tests read the view model's collections directly, not a grid.
            /// </summary>
            public void UpdateGrid()
            {
            }

            public void UpdateExcludeGrid()
            {
            }

            public void SaveForm()
            {
            }

            public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
            {
                // Always OK, so any confirmation the view model asks for passes without a dialog;
                // the refusal in the last test shows as a real modal form, not through this
                // method.
                return MessageBoxResult.OK;
            }

            public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                return MessageBoxResult.OK;
            }

            public void SetWaitCursor()
            {
            }

            public void SetDefaultCursor()
            {
            }
        }

        private long NewRestriction(long inspectorateId, DateTime createDate)
        {
            using (var uow = new UnitOfWork())
            {
                var row = new USMTCarRestrictionAboutRegistration
                {
                    Inspectorate_Id = inspectorateId, Inspector_Id = 1, CreateDate = createDate, WorkNumber = _number, Status = 2
                };
                uow.DbSet<USMTCarRestrictionAboutRegistration>().Add(row);
                uow.SaveChanges();
                return row.Id;
            }
        }

        private long NewExclusion(long inspectorateId, long registryType)
        {
            using (var uow = new UnitOfWork())
            {
                var row = new USMTExcludeDateFromTheRegistry
                {
                    Inspectorate_Id = inspectorateId, CreateDate = DateTime.Now, RegistryType = registryType, ClaimNumber = _number, ClaimStatus = "Найдена"
                };
                uow.DbSet<USMTExcludeDateFromTheRegistry>().Add(row);
                uow.SaveChanges();
                return row.Id;
            }
        }

        private List<long> Rows(USMTCarRestrictionAboutRegistrationDataViewModel list)
        {
            return list.DataCollection.Cast<USMTCarRestrictionAboutRegistrationView>().Where(x => x.WorkNumber == _number).Select(x => x.Id).ToList();
        }

        private List<USMTExcludeDateFromTheRegistryView> Exclusions(USMTCarRestrictionAboutRegistrationDataViewModel list)
        {
            return list.USMTExcludeUnavailableDocumentsDataCollection.Cast<USMTExcludeDateFromTheRegistryView>().Where(x => x.ClaimNumber == _number).ToList();
        }

        private static MyCommand ExcludeCommand(USMTCarRestrictionAboutRegistrationDataViewModel list, string caption)
        {
            // Searches the commands of every exclusion bar; the caption must occur exactly once.
            return list.BarUSMTExcludeCar.SelectMany(x => x.Commands).Single(x => x.Caption == caption);
        }

        /// <summary>Runs the command; the form of type T it opens is given to <paramref name="act"/>.</summary>
        private static void Run<T>(MyCommand command, Action<T> act)
            where T : Form
        {
            // The handler is registered before Execute, since the command shows the form while it
            // runs.
            ModalForms.WhenShown(act);
            command.Execute(null);
        }

        [Fact]
        public void ListShowsTheRequestsOfThePeriodAndInspectorate()
        {
            // Seeded: inspectorate 2 two days ago, inspectorate 2 forty days ago, inspectorate 1
            // two days ago.
            long inPeriod = NewRestriction(2, DateTime.Today.AddDays(-2));
            long earlier = NewRestriction(2, DateTime.Today.AddDays(-40));
            long regional = NewRestriction(1, DateTime.Today.AddDays(-2));
            var list = new USMTCarRestrictionAboutRegistrationDataViewModel(new FakeRestrictionView());

            Assert.Equal(2, list.Inspectorate.Id);
            list.StartDate = DateTime.Today.AddDays(-10);
            // Changing the start date alone does not reload; RefreshCommand applies the new
            // ten-day period.
            list.RefreshCommand.Execute(null);
            Assert.Equal(new[] { inPeriod }, Rows(list));

            // Clearing the inspectorate reloads by itself with the current period, so the
            // forty-day-old row still stays out.
            list.Inspectorate = null;
            // The list is expected newest Id first: the inspectorate 1 row was seeded later, so it
            // comes before the inspectorate 2 row.
            Assert.Equal(new[] { regional, inPeriod }.OrderByDescending(x => x), Rows(list));
            Assert.DoesNotContain(earlier, Rows(list));
        }

        [Fact]
        public void AddSavesARequestMarkedForSendingAndShowOpensItReadOnly()
        {
            var list = new USMTCarRestrictionAboutRegistrationDataViewModel(new FakeRestrictionView());

            Run<USMTCarRestrictionAboutRegistrationEditWinForm>(list.AddCommand, form =>
            {
                ModalForms.Type(form, "WorkNumber", _number);
                ModalForms.Type(form, "VehicleModel", "МТЗ-82");
                ModalForms.Type(form, "VehicleProductionYear", "2015");
                ModalForms.ClickOk(form);
            });

            var row = list.DataCollection.Cast<USMTCarRestrictionAboutRegistrationView>().Single(x => x.WorkNumber == _number);
            // Boxed values are compared with their types, so the literals must match the property
            // types: 2015 and 0 as int, 2L and 1L as long. A new request gets status 0 with its
            // text, and the inspectorate and inspector of the signed-in user.
            Assert.Equal(new object[] { "МТЗ-82", 2015, 0, "Отмечена на отправку", 2L, 1L },
                         new object[] { row.VehicleModel, row.VehicleProductionYear, row.Status, row.StatusText, row.Inspectorate_Id, row.Inspector_Id });
            // ShowCommand opens the current row, so the new row is made current first.
            list.DataCollection.MoveCurrentTo(row);
            string shown = null;
            bool readOnly = false;
            Run<USMTCarRestrictionAboutRegistrationEditWinForm>(list.ShowCommand, form =>
            {
                // The editor is found by the field its first binding points to, not by name.
                TextEdit editor = form.Controls.OfType<TextEdit>().Single(x => x.DataBindings[0].BindingMemberInfo.BindingField == "WorkNumber");
                shown = (string)editor.EditValue;
                readOnly = editor.Properties.ReadOnly;
                form.Close();
            });
            Assert.Equal(_number, shown);
            // Show opens the card read-only, so the bound editor must refuse input.
            Assert.True(readOnly);
        }

        [Fact]
        public void ExclusionTabAddsARequestOfKindOneAndShowsIt()
        {
            var list = new USMTCarRestrictionAboutRegistrationDataViewModel(new FakeRestrictionView());

            Run<USMTExcludeDateFromTheRegistryEditWinForm>(ExcludeCommand(list, "Добавить"), form =>
            {
                ModalForms.Type(form, "ClaimNumber", _number);
                ModalForms.Type(form, "ClaimStatus", "Машина найдена");
                ModalForms.ClickOk(form);
            });

            var row = Exclusions(list).Single();
            // The add command of this tab saves registry type 1, status 0 and the user's
            // inspectorate 2, whatever is typed.
            Assert.Equal(new object[] { 1L, "Машина найдена", 0, 2L }, new object[] { row.RegistryType, row.ClaimStatus, row.Status, row.Inspectorate_Id });
            list.USMTExcludeUnavailableDocumentsDataCollection.MoveCurrentTo(row);
            string shown = null;
            Run<USMTExcludeDateFromTheRegistryEditWinForm>(ExcludeCommand(list, "Просмотр"), form =>
            {
                shown = (string)form.Controls.OfType<TextEdit>().Single(x => x.DataBindings[0].BindingMemberInfo.BindingField == "ClaimStatus").EditValue;
                form.Close();
            });
            Assert.Equal("Машина найдена", shown);
        }

        [Fact]
        public void ExclusionInspectorateFilterReloadsTheExclusionsOfKindOne()
        {
            // Two rows of type 1 in inspectorates 2 and 1, and one of type 3 in inspectorate 1
            // that must never appear.
            long own = NewExclusion(2, 1);
            long regional = NewExclusion(1, 1);
            NewExclusion(1, 3);
            var list = new USMTCarRestrictionAboutRegistrationDataViewModel(new FakeRestrictionView());
            // The new view model starts filtered to inspectorate 2 and type 1, so only the first
            // row shows.
            Assert.Equal(new[] { own }, Exclusions(list).Select(x => x.Id));

            // Setting the filter to null reloads the tab by itself; the type 3 row still stays
            // out.
            list.InspectorateExclude = null;

            // Newest Id first, so the inspectorate 1 row comes before the inspectorate 2 row.
            Assert.Equal(new[] { regional, own }, Exclusions(list).Select(x => x.Id));
        }

        [Fact]
        public void ExclusionWithoutAReasonIsRefusedAndNotSaved()
        {
            var list = new USMTCarRestrictionAboutRegistrationDataViewModel(new FakeRestrictionView());
            var boxes = new List<string>();

            Run<USMTExcludeDateFromTheRegistryEditWinForm>(ExcludeCommand(list, "Добавить"), form =>
            {
                ModalForms.Type(form, "ClaimNumber", _number);
                // The refusal is a modal box shown during ClickOk; the timer ticks in its message
                // loop, records its caption and closes it, and the still-open edit form is closed
                // afterwards.
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x != form).ToList())
                        {
                            boxes.Add(box.Text);
                            box.Close();
                        }
                    };
                    timer.Start();
                    ModalForms.ClickOk(form);
                }
                form.Close();
            });

            // Exactly one box, found by this caption, is expected.
            Assert.Equal(new[] { "Исключение данных из реестра" }, boxes);
            Assert.Empty(Exclusions(list));
            using (var uow = new UnitOfWork())
            {
                // Checked in the database too, so a row saved but kept out of the collection would
                // also fail.
                Assert.Empty(uow.ExecuteQuery<long>("select Id from dbo.USMTExcludeDateFromTheRegistrySet where ClaimNumber = {0}", _number));
            }
        }
    }
}
