/*
 * Drives the register of USMT information messages through its real form and view model, checking
 * which rows appear, the message card, and the requests made from the toolbar. Each test seeds
 * rows straight into the database through a UnitOfWork, then opens the register and reads its
 * DataCollection. Dialogs opened by commands are handled by handlers registered with
 * ModalForms.WhenShown before the command runs. Seeded texts start with a per-instance marker, so
 * rows left by other tests in the shared database are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.USMT;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// The register of USMT information messages (USMTRegisterInformationWinForm): rows by period and inspectorate, the
    /// message card, and the outgoing requests made from its toolbar.
    /// </summary>
    public class USMTRegisterInformationTests
    {
        /// <summary>
        /// Ten hex characters from a fresh Guid; xUnit builds a new instance for each test, so
        /// every test gets its own marker to find its rows by.
        /// </summary>
        private readonly string _marker = Guid.NewGuid().ToString("N").Substring(0, 10);

        public USMTRegisterInformationTests()
        {
            // Runs before every test; the assertions that the default inspectorate is 2 and that
            // new rows carry inspectorate 2 depend on the user signed in here.
            Current.SignIn(1);
        }

        private long NewMessage(long? inspectorateId, int daysAgo, string text)
        {
            using (var uow = new UnitOfWork())
            {
                // With an inspectorate the row is a "Запрос" of query type 1; without one it is an
                // "I01" message with no query type. CreatedOn is moved back by daysAgo so tests
                // can place rows inside or outside the register's period.
                var message = new USMTInformationMessage
                {
                    MessageId = Guid.NewGuid(), MessageType = inspectorateId == null ? "I01" : "Запрос", QueryType = inspectorateId == null ? (long?)null : 1,
                    Inspectorate_Id = inspectorateId, CreatedOn = DateTime.Now.AddDays(-daysAgo), Text = _marker + " " + text
                };
                uow.DbSet<USMTInformationMessage>().Add(message);
                uow.SaveChanges();
                return message.Id;
            }
        }

        private static USMTRegisterInformationWinForm ShowRegister()
        {
            var form = new USMTRegisterInformationWinForm();
            form.Show();
            return form;
        }

        private static List<USMTInformationMessageView> Rows(USMTRegisterInformationWinForm form)
        {
            return form.ViewModel.DataCollection.OfType<USMTInformationMessageView>().ToList();
        }

        private List<long> MyRows(USMTRegisterInformationWinForm form)
        {
            // Sorted by Id, which here is the insertion order, so expected arrays can be written
            // in the order the rows were seeded.
            return Rows(form).Where(x => x.Text.StartsWith(_marker)).Select(x => x.Id).OrderBy(x => x).ToList();
        }

        private static MyCommand Request(USMTRegisterInformationWinForm form, string caption)
        {
            // Takes the first bar's first group command and the single child with this caption; a
            // missing or repeated caption throws and fails the test.
            return form.ViewModel.Bars[0].Commands.OfType<MyGroupCommand>().First().Commands.Single(x => x.Caption == caption);
        }

        [Fact]
        public void ThePersonCardOpensTheRegister()
        {
            // Picks the lowest-Id active person of group 1 from the database, so the test needs at
            // least one such person to exist.
            var person = new DAL.NSI.PersonViewDAO(new UnitOfWork()).GetById(new UnitOfWork()
                .ExecuteQuery<long>("select Id from dbo.PersonSet where IsActive and PersonGroup_Id = 1 order by Id limit 1").Single());
            bool opened = false;
            ModalForms.WhenShown<WinControls.PersonOperationWinForm>(card =>
            {
                // Armed only once the person card is shown, so it catches the register opened by
                // the button click rather than any earlier form.
                ModalForms.WhenShown<USMTRegisterInformationWinForm>(register =>
                {
                    opened = true;
                    register.Close();
                });
                AllButtons(card).First(x => x.Text == "Информация в УСМТ").PerformClick();
                // Closing the card lets the read-only Execute call below return, after which the
                // flag is checked.
                card.Close();
            });
            new WinControls.PersonOperationWinForm().Execute(ExecuteType.ReadOnly, person, null);
            Assert.True(opened);
        }

        private static IEnumerable<Button> AllButtons(Control control)
        {
            // Recursive: the direct buttons of the control, then the buttons of every child
            // control at any depth.
            return control.Controls.OfType<Button>().Concat(control.Controls.Cast<Control>().SelectMany(AllButtons));
        }

        [Fact]
        public void RegisterShowsTheMessagesOfThePeriodAndInspectorate()
        {
            // Seeded: inspectorate 2 two days ago, inspectorate 2 forty days ago, inspectorate 1
            // two days ago, and a notice with no inspectorate two days ago.
            long own = NewMessage(2, 2, "своя");
            long earlier = NewMessage(2, 40, "старая");
            long other = NewMessage(1, 2, "управления");
            long notice = NewMessage(null, 2, "уведомление");
            using (var form = ShowRegister())
            {
                Assert.Equal(2, form.ViewModel.Inspectorate.Id);
                // Defaults: inspectorate 2 and a period that leaves out the forty-day-old row; the
                // notice appears because it has no inspectorate.
                Assert.Equal(new[] { own, notice }, MyRows(form));

                form.ViewModel.Inspectorate = null;
                // Clearing the inspectorate reloads the rows by itself, with no FindCommand, and
                // adds the inspectorate 1 row.
                Assert.Equal(new[] { own, other, notice }, MyRows(form));

                form.ViewModel.StartDate = DateTime.Today.AddDays(-50);
                // Moving the start date back 50 days does not reload by itself; FindCommand is
                // needed before the forty-day-old row appears.
                form.ViewModel.FindCommand.Execute(null);
                Assert.Equal(new[] { own, earlier, other, notice }, MyRows(form));
            }
        }

        [Fact]
        public void ShowOpensTheMessageCard()
        {
            long own = NewMessage(2, 1, "ответ на запрос");
            using (var form = ShowRegister())
            {
                // ShowCommand opens the current row, so the seeded row is made current first.
                form.ViewModel.DataCollection.MoveCurrentTo(Rows(form).Single(x => x.Id == own));
                string shown = null;
                ModalForms.WhenShown<USMTInformationMessageWinForm>(card =>
                {
                    // The texts of the card's top-level controls are joined so one Contains check
                    // can find the message text among them.
                    shown = string.Join("|", card.Controls.OfType<Control>().Select(x => x.Text));
                    card.Close();
                });
                form.ViewModel.ShowCommand.Execute(null);
                Assert.Contains(_marker + " ответ на запрос", shown);
            }
        }

        [Theory]
        [InlineData("Запрос сведений о самоходной технике и прицепах по ПСМ", QueryType.Psm)]
        [InlineData("Запрос сведений о самоходной технике и прицепах по ГРЗ", QueryType.ByGRZ)]
        [InlineData("Запрос сведений о самоходной технике и прицепах по номерным агрегатам", QueryType.NumberedAggregates)]
        [InlineData("Запрос сведений о наличии/отсутствии технического осмотра самоходной техники и прицепов", QueryType.TechnicalInspection)]
        [InlineData("Запрос сведений о лицах, допущенных к управлению", QueryType.Person)]
        [InlineData("Запрос сведений о привлечении лиц к административной ответственности (ФЛ)", QueryType.AdministrativeLiabilityPhyPerson)]
        [InlineData("Запрос сведений о привлечении лиц к административной ответственности (ЮЛ)", QueryType.AdministrativeLiabilityJurPerson)]
        [InlineData("Запрос сведений о выдаче спецпродукции", QueryType.SpecialProducts)]
        [InlineData("Сведения о технике, имеющей ограничения по регистрации", QueryType.RegistrationLimit)]
        [InlineData("Сведения об утраченных и списанных бланках защищенной специальной продукции и государственных регистрационных знаков",
            QueryType.WrittenOffSpecialProducts)]
        [InlineData("Сведения о недействительных документах", QueryType.InvalidDocuments)]
        [InlineData("Сведения о состоянии заявки о внесении изменений в реестры", QueryType.StatusClaim)]
        [InlineData("Сведения о выданных Федеральной таможенной службой РФ паспортах самоходных машин и других видов техники", QueryType.IssuedPSM)]
        [InlineData("Сведения об уплате утилизационного сбора на самоходные машины и прицепы к ним", QueryType.RecyclingTax)]
        public void EachRequestIsSavedAndShownInTheRegister(string caption, QueryType kind)
        {
            using (var form = ShowRegister())
            {
                // Highest Id before the request, or 0 through DefaultIfEmpty when the register is
                // empty; the new row is the single one above it.
                long last = Rows(form).Select(x => x.Id).DefaultIfEmpty().Max();
                ModalForms.WhenShown<USMTQueryEditWinForm>(request =>
                {
                    foreach (BaseEdit editor in request.Controls.OfType<BaseEdit>())
                    {
                        // Every editor is filled so that no kind of request is refused: date
                        // editors get today, all others the marker.
                        editor.EditValue = editor is DateEdit ? (object)DateTime.Today : _marker;
                    }
                    ModalForms.ClickOk(request);
                });
                Request(form, caption).Execute(null);

                USMTInformationMessageView row = Rows(form).Single(x => x.Id > last);
                Assert.Equal((long)kind, row.QueryType);
                Assert.Equal(2, row.Inspectorate_Id);
                Assert.StartsWith(caption, row.Text);
                // Concatenating the enum writes its name, e.g. QueryType.Psm gives <Request
                // Type="Psm">; ResultXml stays null because no answer has come yet.
                Assert.Contains("<Request Type=\"" + kind + "\">", row.RequestXml);
                Assert.Null(row.ResultXml);
            }
        }

        [Fact]
        public void ARequestWithAFieldLeftEmptyIsNotSaved()
        {
            using (var form = ShowRegister())
            {
                long last = Rows(form).Select(x => x.Id).DefaultIfEmpty().Max();
                var messages = new List<string>();
                ModalForms.WhenShown<USMTQueryEditWinForm>(request =>
                {
                    // Only Series is typed, so the number field stays empty and the request must
                    // be refused.
                    ModalForms.Type(request, "Series", "ВЕ");
                    // The refusal is shown as a modal message box during ClickOk, which would
                    // block until closed; this timer ticks inside that box's message loop and
                    // collects and closes every modal form other than the request.
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += (sender, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x != request).ToList())
                            {
                                // Mono's message box draws its text itself and keeps it in a field.
                                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                                box.Close();
                            }
                        };
                        timer.Start();
                        ModalForms.ClickOk(request);
                    }
                    // The refused request form stays open, so it is closed here for Execute to
                    // return.
                    request.Close();
                });
                Request(form, "Запрос сведений о самоходной технике и прицепах по ПСМ").Execute(null);

                Assert.Contains("Заполните поля: Номер ПСМ.", messages.Single());
                // Nothing new with an Id above the earlier highest may appear after the refusal.
                Assert.DoesNotContain(Rows(form), x => x.Id > last);
            }
        }

        [Fact]
        public void RequestFieldsNeededByKind()
        {
            // Error is null when the fields needed by the kind are filled; for NumberedAggregates
            // an engine number is enough, and with nothing filled Error is set.
            Assert.Null(new USMTQuery { QueryType = QueryType.NumberedAggregates, EngineNumber = "Д-240" }.Error);
            Assert.NotNull(new USMTQuery { QueryType = QueryType.NumberedAggregates }.Error);
            Assert.Null(new USMTQuery { QueryType = QueryType.Person, LastName = "Иванов", FirstName = "Иван", Birthday = DateTime.Today.AddYears(-30) }.Error);
            // The period check compares dates: a start one day after the end gives this exact
            // message.
            Assert.Equal("Дата начала периода позже даты его окончания.",
                new USMTQuery { QueryType = QueryType.IssuedPSM, DateFrom = DateTime.Today, DateTo = DateTime.Today.AddDays(-1) }.Error);
        }
    }
}
