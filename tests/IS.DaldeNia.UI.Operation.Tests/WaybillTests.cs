/*
 * Drives the trading-organisation waybill form from end to end. Each test signs in, creates its
 * own juridical person and opens that person's journal, then runs a journal command whose modal
 * form is filled by a handler that Run registers beforehand. Block opens the nested block form the
 * same way, and Answer dismisses any message boxes raised meanwhile and returns their texts.
 * Results are checked in the database through Booked and Fees, which only see the test person's
 * rows, and Dispose removes those rows afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DocumentFormat.OpenXml.Packaging;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.EditWinForms;
using IS.DaldeNia.UI.Operation.ViewModels;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// Waybills of PSM blanks issued to a trading organisation from its journal, through the real waybill and block
    /// forms, on the stock blocks ТА (1-50) and ТВ (1-20) of the Tambov inspectorate. Each test takes its own numbers;
    /// its waybills are deleted afterwards, which frees them.
    /// </summary>
    public class WaybillTests : IDisposable
    {
        /// <summary>
        /// Caption of the journal command that Create executes to open a new waybill form.
        /// </summary>
        private const string IssuePsm = "Выдача бланка ПСМ предприятию-изготовителю или торгующей организации";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh person; this id
        /// scopes every query and the cleanup.
        /// </summary>
        private readonly long _personId;
        private readonly OperationDataControlViewModel _journal;

        public WaybillTests()
        {
            Current.SignIn(1);
            _personId = PersonJournal.NewPerson(new JuridicalPerson
            {
                Fullname = "ООО \"БЛАНКТОРГ\"", Number = 0, Version = 1, IsActive = true, Inspectorate_Id = 2, CreatedInspectorate_Id = 2
            });
            _journal = PersonJournal.Open(_personId);
        }

        public void Dispose()
        {
            // Removes the person's operations, then the type 916001 state rows left without an
            // operation, such as the row ARangeWithANumberNoLongerInStockBooksNothing inserts
            // directly.
            new UnitOfWork().ExecuteCommand("delete from dbo.OperationSet where Person_Id = {0}; " +
                "delete from dbo.SpecialDocumentStateSet where Operation_Id is null and SpecialDocumentStateType_Id = 916001", _personId);
        }

        private void Run(Action action, Action<TradingOrganizationIssueWaybillEditWinForm> fill)
        {
            // The handler is registered before the action runs, because the action blocks in the
            // form's modal loop until the form closes.
            ModalForms.WhenShown<TradingOrganizationIssueWaybillEditWinForm>(form =>
            {
                try
                {
                    fill(form);
                    // Tests that expect a refusal close the form inside fill, so OK is clicked
                    // only while the form is still shown.
                    if (form.Visible)
                    {
                        MessageBoxCloser.Run(() => ModalForms.ClickOk(form));
                    }
                }
                finally
                {
                    // Closing in finally ends the modal loop even when fill throws, so the action
                    // returns instead of hanging.
                    form.Close();
                }
            });
            action();
        }

        private void Create(string number, Action<TradingOrganizationIssueWaybillEditWinForm> fill)
        {
            Run(() => PersonJournal.Command(_journal, IssuePsm).Execute(null), form =>
            {
                ModalForms.Type(form, "Number", number);
                ModalForms.Type(form, "DocumentDate", new DateTime(2026, 3, 2));
                fill(form);
            });
        }

        private void Edit(Action<TradingOrganizationIssueWaybillEditWinForm> fill)
        {
            // Single requires exactly one operation in the journal, the one Create made; making it
            // current is what EditCommand acts on.
            _journal.DataCollection.MoveCurrentTo(_journal.DataCollection.OfType<OperationView>().Single());
            Run(() => _journal.EditCommand.Execute(null), fill);
        }

        private static void Click(Form form, string caption)
        {
            // Throws if no button, or more than one, has this caption.
            form.Controls.OfType<SimpleButton>().Single(x => x.Text == caption).PerformClick();
        }

        /// <summary>Opens the block form by the button, picks the stock block and the numbers, clicks OK.</summary>
        private static void Block(Form form, string button, string serie, int start, int? end)
        {
            ModalForms.WhenShown<TradingSpecialDocumentBlockEditWinForm>(block =>
            {
                try
                {
                    var stock = block.Controls.OfType<LookUpEdit>().Single();
                    // Picks the stock block by its series from the lookup's data source; throws if
                    // that series is not offered.
                    stock.EditValue = ((IEnumerable)stock.Properties.DataSource).Cast<SpecialDocumentBlock>().Single(x => x.Serie == serie);
                    ModalForms.Type(block, "StartNumber", start.ToString());
                    // For a null end, ToString gives an empty string, so the field is left blank,
                    // as the third InlineData case needs.
                    ModalForms.Type(block, "EndNumber", end.ToString());
                    ModalForms.ClickOk(block);
                }
                finally
                {
                    block.Close();
                }
            });
            Click(form, button);
        }

        /// <summary>Runs the action, answering each message box with Yes (or closing it); gives the boxes' texts.</summary>
        private static List<string> Answer(Action action)
        {
            var texts = new List<string>();
            // Polls every 50 ms for open modal dialogs; disposing the timer after the action stops
            // the polling.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Forms derived from AbstractWinForm are the application's own and are
                    // skipped, so only message boxes are handled; ToList copies the set because
                    // closing a box changes OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && !(x is Common.WinForms.AbstractWinForm)).ToList())
                    {
                        // A box's text is taken from its private string fields through reflection,
                        // joined with spaces.
                        texts.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                        // The Yes button is matched by either caption, whichever the UI language
                        // shows.
                        Button yes = box.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Yes" || x.Text == "Да");
                        if (yes != null)
                        {
                            yes.PerformClick();
                        }
                        else
                        {
                            box.Close();
                        }
                    }
                };
                timer.Start();
                // Ticks are delivered on this thread while the action's modal dialogs pump
                // messages, which is how boxes opened inside the action get answered.
                action();
            }
            return texts;
        }

        private List<string> Booked()
        {
            // Concatenates series and number, so blank 1 of block ТА reads "ТА1".
            return new UnitOfWork().ExecuteQuery<string>("select b.Serie || d.Number from dbo.OperationSpecialDocumentSet o " +
                "join dbo.OperationSet w on w.Id = o.Operation_Id join dbo.SpecialDocumentSet d on d.Id = o.SpecialDocument_Id " +
                "join dbo.SpecialDocumentBlockSet b on b.Id = d.SpecialDocumentBlock_Id where w.Person_Id = {0} order by b.Serie, d.Number", _personId);
        }

        private decimal Fees()
        {
            // coalesce turns the sum over no rows into 0, so Single still finds one row.
            return new UnitOfWork().ExecuteQuery<decimal>("select coalesce(sum(a.Price), 0) from dbo.PaidActionSet a " +
                "join dbo.OperationSet o on o.Id = a.Operation_Id where o.Person_Id = {0}", _personId).Single();
        }

        [Fact]
        public void AWaybillWithTwoBlocksBooksTheirFreeNumbers()
        {
            Create("7", form =>
            {
                Block(form, "Добавить", "ТА", 1, 3);
                Block(form, "Добавить", "ТВ", 1, 2);
            });

            Assert.Equal(new[] { "ТА1", "ТА2", "ТА3", "ТВ1", "ТВ2" }, Booked());
            // Five blanks at a price of 100 each (the price the invoice test shows) give 500.
            Assert.Equal(500m, Fees());
            // One state row is expected per booked blank.
            Assert.Equal(5L, new UnitOfWork().ExecuteQuery<long>("select count(*) from dbo.SpecialDocumentStateSet s join dbo.OperationSet o " +
                "on o.Id = s.Operation_Id where o.Person_Id = {0} and s.SpecialDocumentStateType_Id = 916001", _personId).Single());
            Assert.Equal(500m, _journal.DataCollection.OfType<OperationView>().Single().Price);
            Assert.Equal("7", new TradingOrganizationIssueWaybillDAO(new UnitOfWork()).GetAll().Single(x => x.Person_Id == _personId).Number);
        }

        [Fact]
        public void AnEditedBlockDropsTheNumbersBeforeItsNewStartAndBooksThoseUpToItsNewEnd()
        {
            Create("8", form => Block(form, "Добавить", "ТА", 11, 13));

            Edit(form =>
            {
                form.BlocksGrid.DataCollection.MoveCurrentTo(form.BlocksGrid.DataCollection.GetItemAt(0));
                // Changing 11-13 to 12-15 drops 11 and adds 14 and 15, so four blanks at 100 give
                // 400.
                Block(form, "Изменить", "ТА", 12, 15);
            });

            Assert.Equal(new[] { "ТА12", "ТА13", "ТА14", "ТА15" }, Booked());
            Assert.Equal(400m, Fees());
        }

        [Fact]
        public void ADeletedBlockFreesItsNumbersAndFees()
        {
            Create("9", form =>
            {
                Block(form, "Добавить", "ТА", 21, 22);
                Block(form, "Добавить", "ТВ", 5, 6);
            });

            Edit(form =>
            {
                // Item 1 is the ТВ block added second; removing it leaves ТА21-22, which gives
                // 200.
                form.BlocksGrid.DataCollection.MoveCurrentTo(form.BlocksGrid.DataCollection.GetItemAt(1));
                Assert.Contains("Удалить блок?", Answer(() => Click(form, "Удалить")).Single());
            });

            Assert.Equal(new[] { "ТА21", "ТА22" }, Booked());
            Assert.Equal(200m, Fees());
        }

        [Fact]
        public void AWaybillIsShownReadOnlyAndDeletedFromTheJournal()
        {
            Create("10", form => Block(form, "Добавить", "ТА", 26, 27));
            bool readOnly = false;

            Run(() => _journal.ShowCommand.Execute(null), form =>
            {
                // Read-only state is checked inside the form, and the form is closed here so Run
                // does not click OK.
                readOnly = form.Controls.OfType<BaseEdit>().All(x => x.Properties.ReadOnly)
                           && !form.Controls.OfType<SimpleButton>().Any(x => x.Text == "Добавить");
                form.Close();
            });
            // Answer confirms the deletion prompt so the delete goes ahead.
            Answer(() => _journal.DeleteCommand.Execute(null));

            Assert.True(readOnly);
            Assert.Empty(_journal.DataCollection.OfType<OperationView>());
            Assert.Empty(Booked());
        }

        [Fact]
        public void TheWaybillInvoiceAndConclusionListTheBlocks()
        {
            Create("11", form => Block(form, "Добавить", "ТА", 28, 30));
            var texts = new List<string>();
            // One second earlier, so a report stamped in the same second still matches, while
            // reports from earlier runs are excluded.
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            long id = _journal.DataCollection.OfType<OperationView>().Single().Id;

            Edit(form =>
            {
                // Each entry pairs the print button's suffix with the report file's name prefix,
                // split at '|'.
                foreach (string print in new[] { "накладной|Накладная", "счёта|Счёт", "заключения|Заключение" })
                {
                    Answer(() => Click(form, "Печать " + print.Split('|')[0]));
                    // Report files are found by prefix and operation id; Single fails if none, or
                    // several, were written since start.
                    string path = Directory.GetFiles(Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports"), print.Split('|')[1] + " " + id + " *.docx")
                        .Single(x => File.GetLastWriteTimeUtc(x) >= start);
                    using (var document = WordprocessingDocument.Open(path, false))
                    {
                        // Text runs are joined with '|', so the assertions see run and cell
                        // boundaries as separators.
                        texts.Add(string.Join("|", document.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Text>()
                            .Select(x => x.Text)));
                    }
                }
                form.Close();
            });

            Assert.StartsWith("Накладная № 11 от 02.03.2026|", texts[0]);
            // Series ТА 28 to 30 counts 3 blanks at 100; the invoice's 300 below follows from
            // that.
            Assert.Contains("Получатель: ООО \"БЛАНКТОРГ\"|Бланк|Серия|С №|По №|Кол-во|Цена|Сумма|Бланк ПСМ|ТА|28|30|3|100", texts[0]);
            Assert.Contains("Итого к оплате: 300", texts[1]);
            Assert.Contains("Выданы по накладной № 11 от 02.03.2026 бланки:", texts[2]);
            Assert.EndsWith("Бланк ПСМ|ТА|28|30|3", texts[2]);
        }

        [Fact]
        public void ABlockClashingWithAnotherWaybillIsRefused()
        {
            Create("12", form => Block(form, "Добавить", "ТА", 31, 33));
            List<string> messages = null;

            Create("13", form =>
            {
                // Range 32-35 overlaps waybill 12's 31-33, so the block is refused and the grid
                // stays empty.
                messages = Answer(() => Block(form, "Добавить", "ТА", 32, 35));
                Assert.Equal(0, form.BlocksGrid.DataCollection.Count);
                form.Close();
            });

            Assert.Contains("Невозможно добавить блок,так как данный блок уже есть в другой накладной.\nНакладная № 12 от ", messages.Single());
            // The refused attempt leaves the first waybill's numbers untouched.
            Assert.Equal(new[] { "ТА31", "ТА32", "ТА33" }, Booked());
        }

        [Fact]
        public void AWaybillWithoutItsDateOrWithoutBlocksIsNotSaved()
        {
            var messages = new List<string>();

            Create("16", form =>
            {
                // With the date cleared, the first OK is refused for the date; with the date
                // restored, the second is refused for having no blocks.
                ModalForms.Type(form, "DocumentDate", null);
                messages.AddRange(Answer(() => ModalForms.ClickOk(form)));
                ModalForms.Type(form, "DocumentDate", new DateTime(2026, 3, 2));
                messages.AddRange(Answer(() => ModalForms.ClickOk(form)));
                form.Close();
            });

            Assert.Equal(2, messages.Count);
            Assert.Contains("Не указана дата накладной.", messages[0]);
            Assert.Contains("Отсутствуют блоки спецпродукции!", messages[1]);
            // Neither attempt saved an operation.
            Assert.Empty(_journal.DataCollection.OfType<OperationView>());
        }

        [Fact]
        public void TheSameNumbersTwiceInOneWaybillAreRefusedOnSave()
        {
            var messages = new List<string>();

            Create("17", form =>
            {
                Block(form, "Добавить", "ТА", 45, 46);
                // The same range is added twice; the grid takes both, and only saving refuses
                // them.
                Block(form, "Добавить", "ТА", 45, 46);
                messages.AddRange(Answer(() => ModalForms.ClickOk(form)));
                form.Close();
            });

            Assert.Contains("В накладной есть повторяющиеся блоки! Блок ТА 45-45", messages.Single());
            Assert.Empty(Booked());
        }

        [Fact]
        public void DeletingABlockOverlappingAnotherKeepsTheOthersNumbers()
        {
            Create("18", form =>
            {
                Block(form, "Добавить", "ТА", 47, 49);
                Block(form, "Добавить", "ТА", 48, 49);
                // Block 48-49 lies inside 47-49, so deleting it keeps 48 and 49 booked through the
                // first block: 3 × 100 = 300.
                form.BlocksGrid.DataCollection.MoveCurrentTo(form.BlocksGrid.DataCollection.GetItemAt(1));
                Answer(() => Click(form, "Удалить"));
            });

            Assert.Equal(new[] { "ТА47", "ТА48", "ТА49" }, Booked());
            Assert.Equal(300m, Fees());
        }

        /// <summary>
        /// ТВ runs only to 20, so 25 overruns it; 40-39 is reversed; a null end leaves the end
        /// field blank.
        /// </summary>
        [Theory]
        [InlineData("ТВ", 15, 25, "Ошибка конечного!В блоке конечного номер 20.")]
        [InlineData("ТА", 40, 39, "Ошибка начального или конечного номера бланков спецпродукции")]
        [InlineData("ТА", 40, null, "Ошибка начального или конечного номера бланков спецпродукции")]
        public void ARangeOutsideItsStockBlockOrReversedIsRefused(string serie, int start, int? end, string message)
        {
            List<string> messages = null;

            Create("14", form =>
            {
                messages = Answer(() => Block(form, "Добавить", serie, start, end));
                form.Close();
            });

            Assert.Contains(message, messages.Single());
            Assert.Empty(Booked());
        }

        [Fact]
        public void ARangeWithANumberNoLongerInStockBooksNothing()
        {
            // Puts number 18 of block 916101 into a state row with no operation; the range 17-19
            // containing it is then refused as a whole.
            new UnitOfWork().ExecuteCommand("insert into dbo.SpecialDocumentStateSet (SpecialDocument_Id, SpecialDocumentStateType_Id, Inspector_Id, ChangeDate) " +
                "select d.Id, 916001, 1, now() from dbo.SpecialDocumentSet d where d.SpecialDocumentBlock_Id = 916101 and d.Number = 18");
            List<string> messages = null;

            Create("15", form =>
            {
                messages = Answer(() => Block(form, "Добавить", "ТВ", 17, 19));
                Assert.Equal(0, form.BlocksGrid.DataCollection.Count);
                form.Close();
            });

            Assert.Contains("Бланки из диапазона с 18 до 18  уже выданы,списаны или испорчены!", messages.Single());
            Assert.Empty(Booked());
        }
    }
}
