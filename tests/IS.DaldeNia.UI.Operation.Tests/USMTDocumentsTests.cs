/*
 * Checks the lists of unavailable documents and of written-off or stolen special documents through
 * their WinForms data forms, each with a tab of exclusion requests. Rows are saved through the
 * generic Save and tagged with a number made for that test instance. Each form is shown before its
 * DataViewModel is used; the tests then set the period or inspectorate and read the collections.
 * Modal edit forms opened by commands are handled through ModalForms.WhenShown, which fills them
 * in and confirms them, or closes them, while the command is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms.USMT;
using IS.DaldeNia.UI.Operation.WinForms.USMT;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The USMT lists of unavailable documents and of written-off or stolen special documents, each
    /// with its tab of exclusion requests (kind 3 and kind 2), through their forms.
    /// </summary>
    public class USMTDocumentsTests
    {
        /// <summary>
        /// Used as the document number and as the exclusion claim number, so only this test's rows
        /// are picked out.
        /// </summary>
        private readonly string _number = Guid.NewGuid().ToString("N").Substring(0, 10);

        public USMTDocumentsTests()
        {
            Current.SignIn(1);
        }

        /// <summary>
        /// Saves any domain object in its own unit of work and returns the Id assigned on save.
        /// </summary>
        private static long Save<T>(T row)
            where T : DomainObject, new()
        {
            using (var uow = new UnitOfWork())
            {
                uow.DbSet<T>().Add(row);
                uow.SaveChanges();
                return row.Id;
            }
        }

        private long NewUnavailable(long inspectorateId, DateTime createDate)
        {
            return Save(new USMTUnavailableDocuments { Inspectorate_Id = inspectorateId, CreateDate = createDate, DocumentNumber = _number });
        }

        private long NewWrittenOff(long inspectorateId, DateTime createDate)
        {
            return Save(new USMTWrittenOrStealingSpecialDocument
            {
                Inspectorate_Id = inspectorateId, CreateDate = createDate, DocumentNumber = _number, IsStealing = true
            });
        }

        /// <summary>
        /// kind is stored as RegistryType; the claim status "Найден" is set as it stands.
        /// </summary>
        private long NewExclusion(long inspectorateId, long kind)
        {
            return Save(new USMTExcludeDateFromTheRegistry
            {
                Inspectorate_Id = inspectorateId, CreateDate = DateTime.Now, RegistryType = kind, ClaimNumber = _number, ClaimStatus = "Найден"
            });
        }

        /// <summary>
        /// number chooses the field that holds the instance number, because the view types keep it
        /// under different property names.
        /// </summary>
        private List<long> Rows<T>(RangeListCollectionView rows, Func<T, string> number)
            where T : DomainObject
        {
            return rows.OfType<T>().Where(x => number(x) == _number).Select(x => x.Id).ToList();
        }

        /// <summary>Opens the exclusion edit form by the command, fills the reason and clicks OK.</summary>
        private static void AddExclusion(MyCommand add, string reason)
        {
            ModalForms.WhenShown<USMTExcludeDateFromTheRegistryEditWinForm>(form =>
            {
                // Claim number and claim status both get the same text, so the added row can be
                // found by ClaimNumber and its ClaimStatus checked.
                ModalForms.Type(form, "ClaimNumber", reason);
                ModalForms.Type(form, "ClaimStatus", reason);
                ModalForms.ClickOk(form);
            });
            add.Execute(null);
        }

        private static bool ShowsReadOnly(MyCommand show)
        {
            bool readOnly = false;
            ModalForms.WhenShown<USMTExcludeDateFromTheRegistryEditWinForm>(form =>
            {
                // Only editors placed directly on the form are checked, and All returns true when
                // there are none.
                readOnly = form.Controls.OfType<BaseEdit>().All(x => x.Properties.ReadOnly);
                form.Close();
            });
            show.Execute(null);
            return readOnly;
        }

        [Fact]
        public void UnavailableListShowsTheDocumentsOfThePeriodAndInspectorate()
        {
            long inPeriod = NewUnavailable(2, DateTime.Today.AddDays(-2));
            long earlier = NewUnavailable(2, DateTime.Today.AddDays(-40));
            long regional = NewUnavailable(1, DateTime.Today.AddDays(-1));
            using (var form = new USMTUnavailableDocumentsDataWinForm())
            {
                // The form is shown before its view model is used.
                form.Show();
                var list = form.DataViewModel;
                list.StartDate = DateTime.Today.AddDays(-10);
                list.RefreshCommand.Execute(null);
                // Only the in-period document of inspectorate 2 remains.
                Assert.Equal(new[] { inPeriod }, Rows<USMTUnavailableDocumentsView>(list.DataCollection, x => x.DocumentNumber));

                // Setting the inspectorate to null reloads the list: both in-period documents
                // appear and the 40-day-old one does not.
                list.Inspectorate = null;
                Assert.Equal(new[] { regional, inPeriod }, Rows<USMTUnavailableDocumentsView>(list.DataCollection, x => x.DocumentNumber));
                Assert.DoesNotContain(earlier, Rows<USMTUnavailableDocumentsView>(list.DataCollection, x => x.DocumentNumber));
            }
        }

        [Fact]
        public void WrittenOffListShowsTheDocumentsOfThePeriodAndInspectorate()
        {
            long inPeriod = NewWrittenOff(2, DateTime.Today.AddDays(-2));
            NewWrittenOff(2, DateTime.Today.AddDays(-40));
            long regional = NewWrittenOff(1, DateTime.Today.AddDays(-1));
            using (var form = new USMTWrittenOrStealingSpecialDocumentDataWinForm())
            {
                form.Show();
                var list = form.DataViewModel;
                list.StartDate = DateTime.Today.AddDays(-10);
                list.RefreshCommand.Execute(null);
                Assert.Equal(new[] { inPeriod }, Rows<USMTWrittenOrStealingSpecialDocumentView>(list.DataCollection, x => x.DocumentNumber));
                // A document saved with IsStealing true shows "Похищен" as its KindText.
                Assert.Equal("Похищен", list.DataCollection.OfType<USMTWrittenOrStealingSpecialDocumentView>().Single(x => x.Id == inPeriod).KindText);

                list.Inspectorate = null;
                Assert.Equal(new[] { regional, inPeriod }, Rows<USMTWrittenOrStealingSpecialDocumentView>(list.DataCollection, x => x.DocumentNumber));
            }
        }

        [Fact]
        public void UnavailableExclusionsAreAddedAsKind3AndShown()
        {
            // A kind 3 request from inspectorate 1 and a kind 2 request from inspectorate 2, both
            // carrying the instance number.
            long regional = NewExclusion(1, 3);
            NewExclusion(2, 2);
            using (var form = new USMTUnavailableDocumentsDataWinForm())
            {
                form.Show();
                var list = form.DataViewModel;
                MyCommand[] bar = list.BarUSMTExclude.Single().Commands.ToArray();
                AddExclusion(bar.Single(x => x.Caption == "Добавить"), _number);

                var added = list.USMTExcludeUnavailableDocumentsDataCollection.OfType<USMTExcludeDateFromTheRegistryView>()
                    .Single(x => x.ClaimNumber == _number);
                // The added request gets kind 3, inspectorate 2, status 0 and the typed claim
                // status.
                Assert.Equal(new object[] { 3L, 2L, 0, _number }, new object[] { added.RegistryType, added.Inspectorate_Id, added.Status, added.ClaimStatus });

                // The exclusion inspectorate reloads the exclusion grid: all inspectorates bring in the regional request.
                list.InspectorateExclude = null;
                Assert.Contains(regional, Rows<USMTExcludeDateFromTheRegistryView>(list.USMTExcludeUnavailableDocumentsDataCollection, x => x.ClaimNumber));
                // Exactly two rows match: the regional request and the added one. The kind 2
                // request stays out of this tab.
                Assert.Equal(2, Rows<USMTExcludeDateFromTheRegistryView>(list.USMTExcludeUnavailableDocumentsDataCollection, x => x.ClaimNumber).Count);

                list.USMTExcludeUnavailableDocumentsDataCollection.MoveCurrentTo(list.USMTExcludeUnavailableDocumentsDataCollection
                    .OfType<USMTExcludeDateFromTheRegistryView>().Single(x => x.Id == added.Id));
                // Viewing the added request opens the edit form with every editor read-only.
                Assert.True(ShowsReadOnly(bar.Single(x => x.Caption == "Просмотр")));
            }
        }

        [Fact]
        public void WrittenOffExclusionsAreAddedAsKind2AndShown()
        {
            // A kind 3 request with the same claim number; the Single below fails if this tab
            // shows it.
            NewExclusion(2, 3);
            using (var form = new USMTWrittenOrStealingSpecialDocumentDataWinForm())
            {
                form.Show();
                var list = form.DataViewModel;
                MyCommand[] bar = list.BarUSMTExcludeSpec.Single().Commands.ToArray();
                AddExclusion(bar.Single(x => x.Caption == "Добавить"), _number);

                var added = list.USMTExcludeUnavailableDocumentsDataCollection.OfType<USMTExcludeDateFromTheRegistryView>()
                    .Single(x => x.ClaimNumber == _number);
                Assert.Equal(2L, added.RegistryType);

                list.USMTExcludeUnavailableDocumentsDataCollection.MoveCurrentTo(added);
                Assert.True(ShowsReadOnly(bar.Single(x => x.Caption == "Просмотр")));
            }
        }

        [Fact]
        public void AnUnavailableDocumentWithoutANumberIsNotSaved()
        {
            int messages = 0;
            using (var form = new USMTUnavailableDocumentsDataWinForm())
            {
                form.Show();
                // The edit form receives a reason but no document number.
                ModalForms.WhenShown<USMTUnavailableDocumentsEditWinForm>(edit =>
                {
                    ModalForms.Type(edit, "Reason", _number);
                    // While OK is pressed, an inner timer closes and counts every other modal
                    // window. The edit form is then closed directly.
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (sender, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x != edit).ToList())
                            {
                                box.Close();
                                messages++;
                            }
                        };
                        timer.Start();
                        ModalForms.ClickOk(edit);
                    }
                    edit.Close();
                });
                form.DataViewModel.AddCommand.Execute(null);
            }
            // Exactly one window appeared, and nothing was saved with this reason.
            Assert.Equal(1, messages);
            Assert.Empty(new UnitOfWork().ExecuteQuery<long>("select Id from dbo.USMTUnavailableDocumentsSet where Reason = {0}", _number));
        }

        [Fact]
        public void ShowingAnExclusionWithNoneSelectedOpensNothing()
        {
            using (var form = new USMTWrittenOrStealingSpecialDocumentDataWinForm())
            {
                form.Show();
                var list = form.DataViewModel;
                // Leaves no exclusion row selected.
                list.USMTExcludeUnavailableDocumentsDataCollection.MoveCurrentTo(null);
                MyCommand show = list.BarUSMTExcludeSpec.Single().Commands.Single(x => x.Caption == "Просмотр");
                // The test expects Run to return zero here, meaning the command opens no window.
                Assert.Equal(0, MessageBoxCloser.Run(() => show.Execute(null)));
            }
        }
    }
}
