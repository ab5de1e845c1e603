using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Operation.SMEV;
using IS.DaldeNia.UI.Operation.SMEV.WinForm;
using IS.DaldeNia.UI.Operation.WinControls;
using IS.DaldeNia.UI.Operation.WinForms;

namespace IS.DaldeNia.UI.Operation
{
    /// <summary>
    /// Start of the program: signs in the configured inspector and opens the main MDI window with the menu of the module's screens.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error a form's handler lets out is shown and the program goes on (under Mono it would close the main window).
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The program is made for Russian workplaces: dates, numbers and sorting as there.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");

            Current.SignIn(long.Parse(ConfigurationManager.AppSettings["InspectorId"]));

            // The registers' "Операции лица" opens the person's card on the page the register names.
            ShowPersonCallback.CallbackEventHandler = (person, page) => new PersonOperationWinForm().Execute(Platform.Core.Data.Enum.ExecuteType.Open, person, null, page);
            Form mainForm = MdiManager.CreateMainForm(string.Format("Операции — {0}, {1}", Current.Inspectorate.Name, Current.Inspector.InitialsName));
            MdiManager.AddMenuItem("Справочники", "Типы представляемых документов", () => MdiManager.ShowChild(new SubmittedDocumentTypeDataWinForm()));
            // The register only hides when closed, so the one instance is shown again; the 41 forms of other modules it
            // could hand on are not in this build (null).
            PersonDataWinForm personDataForm = null;
            MdiManager.AddMenuItem("Справочники", "Справочник лиц", () => MdiManager.ShowChild(personDataForm ?? (personDataForm = new PersonDataWinForm(
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null))));
            // The mass OKTMO fill only hides when closed too, so the one instance is shown again.
            PersonFillOkatoWinForm personFillOkatoForm = null;
            MdiManager.AddMenuItem("Справочники", "Массовое заполнение ОКТМО",
                () => MdiManager.ShowChild(personFillOkatoForm ?? (personFillOkatoForm = new PersonFillOkatoWinForm())));
            // Lists that only hide when closed (the person register) cancel their closing, which would keep the main window
            // open: it closes anyway, after the lists have kept their settings.
            mainForm.FormClosing += (sender, e) =>
            {
                foreach (ISaveForm form in mainForm.MdiChildren.OfType<ISaveForm>())
                {
                    form.SaveForm();
                }
                e.Cancel = false;
            };
            MdiManager.AddMenuItem("Сообщения", "Уведомления", () => MdiManager.ShowChild(new RegisterNotificationWinForm()));
            MdiManager.AddMenuItem("Сообщения", "Сообщения ГЕПС", () => MdiManager.ShowChild(new GEPSMessageDataWinForm()));
            MdiManager.AddMenuItem("Сообщения", "Шаблоны сообщений ГЕПС", () => MdiManager.ShowChild(new GEPSTemplateDataWinForm()));
            MdiManager.AddMenuItem("Сообщения", "SMS-сообщения", () => MdiManager.ShowChild(new SmsMessageDataWinForm()));
            MdiManager.AddMenuItem("СМЭВ", "Запросы СМЭВ по лицам", () => MdiManager.ShowChild(new PersonSmevViewDataWinForm()));
            MdiManager.AddMenuItem("СМЭВ", "Проверка сервисов СМЭВ", () => new TestSMEVServicesWinForm().ShowMdi(MdiManager.MainForm));
            MdiManager.AddMenuItem("Обмен с УСМТ", "Техосмотры в других регионах (I01)", () => MdiManager.ShowChild(new USMT.USMTCheckupOperationDataWinForm()));
            MdiManager.AddMenuItem("Обмен с УСМТ", "Удостоверения, выданные в других регионах (I03)", () => MdiManager.ShowChild(new USMT.USMTCommonCertificateOperationDataWinForm()));
            MdiManager.AddMenuItem("Обмен с УСМТ", "Приостановленные документы", () => MdiManager.ShowChild(new WinForms.USMT.USMTUnavailableDocumentsDataWinForm()));
            MdiManager.AddMenuItem("Обмен с УСМТ", "Списанная или похищенная спецпродукция",
                () => MdiManager.ShowChild(new WinForms.USMT.USMTWrittenOrStealingSpecialDocumentDataWinForm()));
            MdiManager.AddMenuItem("Обмен с УСМТ", "Снятие с учёта по сообщениям из других регионов (I02)", () => MdiManager.ShowChild(new USMT.USMTCarDeregistrationOperationDataWinForm()));
            MdiManager.AddMenuItem("Обмен с УСМТ", "Реестр информационных сообщений", () => MdiManager.ShowChild(new USMT.USMTRegisterInformationWinForm()));
            MdiManager.AddMenuItem("Обмен с УСМТ", "Ограничения ТС по регистрации", () => MdiManager.ShowChild(new WinForms.USMT.USMTCarRestrictionAboutRegistrationDataWinForm()));
            // Each list is kept and shown again with its load dialog; cancelling the dialog leaves its rows as they were.
            StealingRegisterDataWinForm stealingForm = null;
            MdiManager.AddMenuItem("Реестры", "Реестр угнанных ТС",
                () => stealingForm = StealingRegisterDataWinForm.ShowAndLoad(stealingForm, false));
            StealingRegisterDataWinForm discardPsmSvrForm = null;
            MdiManager.AddMenuItem("Реестры", "Выбракованные ПСМ/СВР",
                () => discardPsmSvrForm = StealingRegisterDataWinForm.ShowAndLoad(discardPsmSvrForm, true));
            MdiManager.AddMenuItem("Реестры", "Реестр операций", () => MdiManager.ShowChild(new RegisterOperationDataWinForm()));
            MdiManager.AddMenuItem("Реестры", "Реестр операций других инспекций", () => MdiManager.ShowChild(new RegisterOperationOtherInspectorDataWinForm()));
            MdiManager.AddMenuItem("Реестры", "Накладные выдачи бланков", () => MdiManager.ShowChild(new TradingOrganizationIssueWaybillDataWinForm()));
            MdiManager.NotificationIcon(null);
            Application.Run(mainForm);
        }
    }
}
