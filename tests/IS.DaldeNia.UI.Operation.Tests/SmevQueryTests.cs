/*
 * Drives the SMEV query screen and its dialogs as a user would, and checks which question each
 * action saves for a person. Further tests call SMEVAgent and SMEVQuestionDAO directly. Each test
 * adds its own juridical person with NewJuridical and reads back only that person's questions with
 * Questions, so tests share Inn and Ogrn but not rows. A modal form or message box is handled by a
 * handler registered before the click or Execute call that shows it, because that call returns
 * only once the form is closed. The constructor signs in before every test, so
 * Current.Inspector_Id and the other Current values are set when a test starts.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts.SMEV;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Operation.SMEV;
using IS.DaldeNia.UI.Operation.SMEV.WinForms;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;
using IS.DaldeNia.UI.Registration.Views;
using Xunit;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// SMEV queries of a person through the real screen and dialogs, against the test database and the SMEV service
    /// stand-in (stubs/SmevService, started by tests/run.sh); then the rules of the SMEV agent.
    /// </summary>
    public class SmevQueryTests
    {
        /// <summary>
        /// Every person added here gets this same Inn and Ogrn. Expected query texts are built from
        /// these two constants, so changing them changes the expected values as well.
        /// </summary>
        private const string Inn = "6829012345";
        private const string Ogrn = "1026801234567";

        /// <summary>
        /// xUnit makes a new instance of the class for each test, so this sign-in runs before every
        /// test.
        /// </summary>
        public SmevQueryTests()
        {
            Current.SignIn(1);
        }

        /// <summary>
        /// Adds an active juridical person in inspectorate 2 and returns its Id, read from the
        /// added entity after SaveChanges. Each test passes its own name, so its rows can be told
        /// apart in the database.
        /// </summary>
        private static long NewJuridical(string name)
        {
            using (var uow = new UnitOfWork())
            {
                var person = uow.DbSet<JuridicalPerson>().Add(new JuridicalPerson
                {
                    Fullname = name, Inn = Inn, Ogrn = Ogrn, Number = 1, Version = 1, IsActive = true, Inspectorate_Id = 2, CreatedInspectorate_Id = 2
                });
                uow.SaveChanges();
                return person.Id;
            }
        }

        private static SMEVQuestion[] Questions(long personId)
        {
            // Each call opens a new UnitOfWork, so the saved questions are read again from the
            // database on every call, filtered by person id.
            return new SMEVQuestionDAO(new UnitOfWork()).GetAll(personId).ToArray();
        }

        /// <summary>Opens the person's SMEV screen and runs the action on it, then closes it.</summary>
        private static void OnScreen(long personId, Action<SMEVQuestionDataWinForm> act)
        {
            // Set inside the handler and rethrown only after Execute returns. An exception thrown
            // from the handler itself would skip form.Close, and the modal screen would stay open.
            Exception error = null;
            ModalForms.WhenShown<SMEVQuestionDataWinForm>(form =>
            {
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // The form is closed whether or not act threw, so Execute can return and the error
                // can be reported.
                form.Close();
            });
            // Opens the screen with no item, the shared Inn and Ogrn, the person and the signed-in
            // inspector. The register test passes the same arguments.
            new SMEVQuestionDataWinForm().Execute(DataFormExecuteType.ShowParams, null, Inn, Ogrn, personId, Current.Inspector_Id);
            if (error != null)
            {
                throw new Exception("Ошибка на экране запросов СМЭВ", error);
            }
        }

        private static T Find<T>(Control form, string name)
            where T : Control
        {
            // Searches nested controls as well. Single throws when no control or more than one
            // control has the name, and the cast throws when the control has another type, so a
            // renamed control fails the test at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Click(Control form, string name)
        {
            Find<SimpleButton>(form, name).PerformClick();
        }

        /// <summary>Closes the next message box, giving its text.</summary>
        private static void WhenMessageShown(Action<string> got)
        {
            // A WinForms timer ticks on the UI thread while messages are pumped, so it still fires
            // inside the message box's own modal loop. The caller must start it before the click
            // that shows the box.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Any visible open form whose type name contains MessageBox counts as the box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    // Stopped first, so the callback and Close run for a single box only.
                    timer.Stop();
                    // Mono's message box draws its text itself and keeps it in a field.
                    var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Falls back to the form's Text when the box type has no such field.
                    got(field == null ? box.Text : (string)field.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
        }

        [Fact]
        public void TheScreenOpensFromTheRegisterWithThePersonsQueries()
        {
            long id = NewJuridical("ООО СМЭВ СПИСОК");
            // One question is saved before the screen opens, so the list is expected to show
            // exactly one row.
            new SMEVAgent().BalanceRequest(Inn, 1, id);
            // Starts at -1, so a screen that never opened fails the assertion instead of passing
            // with an empty list.
            int listed = -1;
            ModalForms.WhenShown<SMEVQuestionDataWinForm>(form =>
            {
                listed = Find<DataGridControl>(form, "gcData").DataCollection.Count;
                form.Close();
            });
            // Every constructor argument is null. The test uses only the SQL-independent property
            // SMEVQuestionDataForm, reached through the IPersonDataView interface.
            using (var register = new PersonDataWinForm(
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null))
            {
                ((IPersonDataView)register).SMEVQuestionDataForm.Execute(DataFormExecuteType.ShowParams, null, Inn, Ogrn, id, Current.Inspector_Id);
            }
            Assert.Equal(1, listed);
        }

        [Fact]
        public void FnsQueryReachesTheServiceAndIsListedAsSent()
        {
            long id = NewJuridical("ООО СМЭВ ФНС");
            string shown = null;
            OnScreen(id, form =>
            {
                Click(form, "btnFNS");
                shown = Find<TextEdit>(form, "teFNS").Text;
            });

            // Single also proves the button saved exactly one question.
            SMEVQuestion question = Questions(id).Single();
            Assert.Equal(SMEVQuestionTypeEnum.FNS, question.Type);
            Assert.True(question.IsUL);
            // For this person the text is "ИНН: 6829012345, ОГРН: 1026801234567, ОГРНИП: ", with
            // nothing after ОГРНИП.
            Assert.Equal("ИНН: " + Inn + ", ОГРН: " + Ogrn + ", ОГРНИП: ", question.QueryText);
            // No answer has been written yet, and the panel text read during the click is expected
            // to contain Отправлен.
            Assert.Null(question.ResultText);
            Assert.Contains("Отправлен", shown);
        }

        [Fact]
        public void LicenceQuerySendsTheInnAndOgrnOfTheDialog()
        {
            long id = NewJuridical("ООО СМЭВ ЛИЦЕНЗИЯ");
            OnScreen(id, form =>
            {
                // Registered before the button click, which blocks while the dialog is open.
                ModalForms.WhenShown<FederalLicenseQueryWinForm>(dialog =>
                {
                    // The dialog opens with the person's Inn already filled in.
                    Assert.Equal(Inn, dialog.Controls.OfType<InnEdit>().Single().Text);
                    // A different OGRN from the person's, so the saved text proves the dialog's
                    // value is the one sent.
                    dialog.Controls.OfType<OgrnEdit>().Single().Text = "1026800000011";
                    dialog.Controls.OfType<SimpleButton>().Single().PerformClick();
                });
                Click(form, "btnEducationalSupervision");
            });

            SMEVQuestion question = Questions(id).Single();
            Assert.Equal(SMEVQuestionTypeEnum.FederalLicense, question.Type);
            Assert.Equal("ИНН: " + Inn + ", ОГРН: 1026800000011", question.QueryText);
        }

        [Fact]
        public void LicenceDialogLeftEmptySendsNothing()
        {
            long id = NewJuridical("ООО СМЭВ ЛИЦЕНЗИЯ ПУСТО");
            OnScreen(id, form =>
            {
                ModalForms.WhenShown<FederalLicenseQueryWinForm>(dialog =>
                {
                    // With the Inn cleared, pressing the dialog's only button saves no question.
                    dialog.Controls.OfType<InnEdit>().Single().Text = string.Empty;
                    dialog.Controls.OfType<SimpleButton>().Single().PerformClick();
                });
                Click(form, "btnEducationalSupervision");
            });

            Assert.Empty(Questions(id));
        }

        [Fact]
        public void AccreditationCertificateQuerySendsTheNumberUnderItsMask()
        {
            long id = NewJuridical("ООО СМЭВ СЕРТИФИКАТ");
            string mask = null;
            OnScreen(id, form =>
            {
                ModalForms.WhenShown<RosAccreditationQueryWinForm>(dialog =>
                {
                    // The mask is read after this choice, so it is the mask that applied when the
                    // number was typed.
                    dialog.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
                    TextEdit number = dialog.Controls.OfType<TextEdit>().Single();
                    mask = number.Properties.Mask.EditMask;
                    number.Text = "С-CN.АИ14.А.06059";
                    dialog.Controls.OfType<SimpleButton>().Single().PerformClick();
                });
                Click(form, "btnCertificateResult");
            });

            // The mask is wrapped as ^(mask)$, so the whole number must match it, not just a part
            // of it.
            Assert.Matches("^(" + mask + ")$", "С-CN.АИ14.А.06059");
            SMEVQuestion question = Questions(id).Single();
            Assert.Equal(SMEVQuestionTypeEnum.Accreditation, question.Type);
            Assert.Equal("Номер: С-CN.АИ14.А.06059", question.QueryText);
        }

        [Fact]
        public void AccreditationDialogLeftEmptyIsRefused()
        {
            long id = NewJuridical("ООО СМЭВ СЕРТИФИКАТ ПУСТО");
            string message = null;
            bool stayedOpen = false;
            OnScreen(id, form =>
            {
                ModalForms.WhenShown<RosAccreditationQueryWinForm>(dialog =>
                {
                    // Started before the click, because the message box blocks inside
                    // PerformClick.
                    WhenMessageShown(text => message = text);
                    dialog.Controls.OfType<SimpleButton>().Single().PerformClick();
                    // Read after the message box is closed. True means OK with an empty number
                    // left the dialog open, so the test closes it itself.
                    stayedOpen = dialog.Visible;
                    dialog.Close();
                });
                Click(form, "btnCertificateResult");
            });

            Assert.Contains("необходимо указать номер", message);
            Assert.True(stayedOpen);
            Assert.Empty(Questions(id));
        }

        [Fact]
        public void RosRegisterQuerySendsTheAddressOfTheCascade()
        {
            long id = NewJuridical("ООО СМЭВ РОСРЕЕСТР");
            OnScreen(id, form =>
            {
                ModalForms.WhenShown<RosRegisterRequestWinForm>(dialog =>
                {
                    Func<string, ComboBoxEdit> combo = name => Find<ComboBoxEdit>(dialog, name);
                    Action<string, string> choose = (name, text) =>
                    {
                        // Each combo is made the active control before its item is set, as a user
                        // focusing it would. Items are matched by their ToString text, and Single
                        // requires exactly one match.
                        dialog.ActiveControl = combo(name);
                        combo(name).SelectedItem = combo(name).Properties.Items.Cast<object>().Single(x => x.ToString() == text);
                    };
                    // Chosen in cascade order: city, street, house, housing.
                    choose("cbCity", "Тамбов г");
                    choose("cbStreet", "Советская ул");
                    choose("teHouse", "3");
                    choose("teHousing", "2");
                    // Fills the postal index before OK. The expected text begins with 392000, and
                    // it has the city and street without their "г" and "ул" endings.
                    Click(dialog, "btnIndex");
                    Click(dialog, "btnOk");
                });
                Click(form, "btnRosRegister");
            });

            SMEVQuestion question = Questions(id).Single();
            Assert.Equal(SMEVQuestionTypeEnum.RosRegister, question.Type);
            Assert.Equal("Адрес: 392000, Тамбов, Советская, дом 3, корпус 2", question.QueryText);
        }

        [Fact]
        public void AdministrativeViolationQueryIsListedAsSent()
        {
            long id = NewJuridical("ООО СМЭВ НАРУШЕНИЯ");
            // The button opens no dialog, so the action is only the click.
            OnScreen(id, form => Click(form, "btnAdministrateViolation"));

            SMEVQuestion question = Questions(id).Single();
            Assert.Equal(SMEVQuestionTypeEnum.AdministateViolation, question.Type);
            Assert.Equal("Отправлен", question.State);
        }

        [Fact]
        public void PaymentQueryIsListedAsSent()
        {
            long id = NewJuridical("ООО СМЭВ ПЛАТЕЖИ");
            OnScreen(id, form => Click(form, "btnPayments"));

            SMEVQuestion question = Questions(id).Single();
            Assert.Equal(SMEVQuestionTypeEnum.Balance, question.Type);
            // A payment query is saved with the Balance type and carries only the Inn.
            Assert.Equal("ИНН: " + Inn, question.QueryText);
        }

        [Fact]
        public void AnAnswerTheServiceWritesShowsOnThePanelWithinThePoll()
        {
            long id = NewJuridical("ООО СМЭВ ОТВЕТ");
            string shown = null;
            OnScreen(id, form =>
            {
                Click(form, "btnFNS");
                // Writes an answer straight into the table, as the service would, for this
                // person's only question.
                new UnitOfWork().ExecuteCommand("update dbo.SMEVQuestionSet set ResultText = {0} where Person_Id = {1}", "Сведения ЕГРЮЛ найдены", id);
                TextEdit answer = Find<TextEdit>(form, "teFNS");
                // Waits at most 25 seconds. Each 100 ms pass calls Application.DoEvents, so timers
                // on the screen's thread can tick while this thread waits.
                DateTime until = DateTime.Now.AddSeconds(25);
                while (!answer.Text.Contains("Сведения ЕГРЮЛ найдены") && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                shown = answer.Text;
            });

            Assert.Contains("Получен ответ: Сведения ЕГРЮЛ найдены", shown);
            // IsShowed is true only after the screen has displayed the answer.
            Assert.True(Questions(id).Single().IsShowed);
        }

        [Fact]
        public void ThePortalMessageCardShowsItsQuery()
        {
            long id = NewJuridical("ООО СМЭВ ГЕПС");
            SMEVQuestion question = new SMEVAgent().BalanceRequest(Inn, 1, id);
            string title = null;
            ModalForms.WhenShown<SMEVQuestionWinForm>(form =>
            {
                title = form.Text;
                form.Close();
            });
            using (var card = new GEPSMessageEditWinForm())
            {
                // The card opens SMEVQuestionWinForm for the question. Its title is "Запрос СМЭВ №
                // " followed by the question Id.
                card.ShowSmevQuestionForm(question);
            }
            Assert.Equal("Запрос СМЭВ № " + question.Id, title);
        }

        [Fact]
        public void OnlyACertificateWhoseDateHasPassedIsShownAsExpired()
        {
            long id = NewJuridical("ООО СМЭВ СЕРТИФИКАТ ИНСПЕКТОРА");
            // Sets the certificate date, opens the screen and returns the text of lblService.
            Func<DateTime, string> shown = date =>
            {
                Current.CertDate = date;
                string text = null;
                OnScreen(id, form => text = Find<Label>(form, "lblService").Text);
                return text;
            };
            try
            {
                // A date 30 days ahead is not shown as expired. Yesterday's date is shown as
                // dd.MM.yyyy followed by " истек".
                Assert.DoesNotContain("истек", shown(DateTime.Today.AddDays(30)));
                Assert.Contains(DateTime.Today.AddDays(-1).ToString("dd.MM.yyyy") + " истек", shown(DateTime.Today.AddDays(-1)));
            }
            finally
            {
                // Reset in finally even when an assertion fails, so later tests start with no date
                // set.
                Current.CertDate = null;
            }
        }

        [Fact]
        public void TheAgentReturnsTheQueryTheServiceRecordedWithoutAnAnswer()
        {
            long id = NewJuridical("ООО СМЭВ АГЕНТ");
            // With these two flags the agent saves a question of the Declaring type, even though
            // it is called through AccreditationeRequest.
            SMEVQuestion question = new SMEVAgent().AccreditationeRequest("Д-CN.ПБ71.В.01407", 1, id, true, false);

            // The returned question is the one stored for the person, owned by the signed-in
            // inspector 1 and still without an answer.
            Assert.Equal(question.Id, Questions(id).Single().Id);
            Assert.Equal(SMEVQuestionTypeEnum.Declaring, question.Type);
            Assert.Equal(1, question.Inspector_Id);
            Assert.Null(question.ResultText);
        }

        [Fact]
        public void FullFnsQueryIsRecordedAsFullWithOrWithoutSmev3()
        {
            long id = NewJuridical("ООО СМЭВ ФНС ПОЛНЫЕ");
            // The two calls differ only in the last flag. Both are stored as FNSFull, giving two
            // rows.
            new SMEVAgent().FNSRequestFull(true, 1, id, "", Inn, Ogrn, "", true);
            new SMEVAgent().FNSRequestFull(true, 1, id, "", Inn, Ogrn, "", false);

            Assert.All(Questions(id), x => Assert.Equal(SMEVQuestionTypeEnum.FNSFull, x.Type));
            Assert.Equal(2, Questions(id).Length);
        }

        [Fact]
        public void AFnsDivisionMessageIsRecordedByTheProgramAsItsKind()
        {
            long id = NewJuridical("ООО СМЭВ ПОДРАЗДЕЛЕНИЕ");
            // A division message of kind DeregistrationRFLicense is stored with the question type
            // of the same name and marked IsUL.
            new SMEVAgent().FnsDivisionSendMessage(FnsDivisionRequestTypeEnum.DeregistrationRFLicense, id, 1, 2);

            SMEVQuestion question = Questions(id).Single();
            Assert.Equal(SMEVQuestionTypeEnum.DeregistrationRFLicense, question.Type);
            Assert.True(question.IsUL);
        }

        [Fact]
        public void TheLastQueryOfAKindIsTheLatestAnsweredOrNot()
        {
            long id = NewJuridical("ООО СМЭВ ПОСЛЕДНИЙ");
            var agent = new SMEVAgent();
            SMEVQuestion first = agent.FNSRequest(true, 1, id, "", Inn, Ogrn, "");
            // Only the first question gets an answer. The second stays unanswered.
            new UnitOfWork().ExecuteCommand("update dbo.SMEVQuestionSet set ResultText = 'ответ' where Id = {0}", first.Id);
            SMEVQuestion second = agent.FNSRequest(true, 1, id, "", Inn, Ogrn, "");
            var dao = new SMEVQuestionDAO(new UnitOfWork());

            // With true the second, unanswered question is returned. With false nothing is found
            // for this person. A kind never sent gives null.
            Assert.Equal(second.Id, dao.GetLastOnType(SMEVQuestionTypeEnum.FNS, true, id).Id);
            Assert.Null(dao.GetLastOnType(SMEVQuestionTypeEnum.FNS, false, id));
            Assert.Null(dao.GetLastOnType(SMEVQuestionTypeEnum.FNSFull, null, id));
        }

        [Fact]
        public void WhenTheServiceDoesNotAnswerNothingIsRecorded()
        {
            long id = NewJuridical("ООО СМЭВ НЕТ СВЯЗИ");
            var uow = new UnitOfWork();
            // Single throws if the row with Id 68 is missing. The old value is kept so it can be
            // restored.
            string address = uow.ExecuteQuery<string>("select ValueData from dbo.RegionOptionSet where Id = 68").Single();
            // Points the value to port 1 on the local machine. The assertions below expect
            // connections there to fail.
            uow.ExecuteCommand("update dbo.RegionOptionSet set ValueData = 'http://127.0.0.1:1/smev' where Id = 68");
            try
            {
                Assert.False(new SMEVAgent().GetInfo());
                Assert.ThrowsAny<Exception>(() => new SMEVAgent().FNSRequest(true, 1, id, "", Inn, Ogrn, ""));
            }
            finally
            {
                // Restored in finally even when an assertion fails, so later tests reach the
                // service again.
                uow.ExecuteCommand("update dbo.RegionOptionSet set ValueData = {0} where Id = 68", address);
            }
            // The failed request left no question, and with the value restored the agent reaches
            // the service again.
            Assert.Empty(Questions(id));
            Assert.True(new SMEVAgent().GetInfo());
        }
    }
}
