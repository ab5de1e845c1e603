/*
 * Checks whether five SMEV-related web services answer over HTTP and writes the results to a
 * read-only log. ShowMdi shows the form and runs PreloadingInfo, which fills the five URI fields
 * and link captions from SMEVAgent.GetGisGmpInfo and a region option. btnCheck_Click later reads
 * those fields, calls TestService for each non-empty one, and appends one line per service. All of
 * this runs synchronously on the UI thread, so ChangeProgressbarStatus and the log's TextChanged
 * handler force repaints to keep progress visible. Each link opens its shown text through the
 * shell.
 */
using System;
using System.Windows.Forms;
using System.Net;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Platform.DAL.Common.SMEVServiceReference;

namespace IS.DaldeNia.UI.Operation.SMEV.WinForm
{
    public partial class TestSMEVServicesWinForm : AbstractWinForm
    {
        /// <summary>
        /// Filled by PreloadingInfo; an empty value makes btnCheck_Click log the load-failure
        /// answer instead of sending a request.
        /// </summary>
        private string smevUri;
        private string mvdUri;
        private string fnsUri;
        private string rosobrUri;
        private string rosaccrUri;

        /// <summary>
        /// True while a check runs; a click during that time only shows a wait message.
        /// </summary>
        bool IsInProcess = false;

        public TestSMEVServicesWinForm()
        {
            InitializeComponent();                       
        }        

        /// <summary>
        /// Show comes first so the form is visible while loading, and the check button stays
        /// disabled until PreloadingInfo returns, so a check cannot start before the URIs are
        /// loaded.
        /// </summary>
        public void ShowMdi(Form mdiParent)
        {
            base.MdiParent = mdiParent;
            this.Show();
            btnCheck.Enabled = false;
            PreloadingInfo();
            btnCheck.Enabled = true;
            
        }
        

        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (!IsInProcess)
            {
                IsInProcess = true;
                btnCheck.Enabled = false; 
                ChangeProgressbarStatus(0, "Проверка доступности сервисов");
                Cursor.Current = Cursors.WaitCursor;
                // Separates this run's lines from an earlier run's lines with one blank line.
                if (!string.IsNullOrEmpty(log.Text))
                {
                    log.Text += Environment.NewLine;
                }               
                try
                {
                    log.Text += "Проверка доступности сервиса СМЭВ Гостехнадзор Эксперт ... ";
                    // Empty URI gives failedOnLoadAnswer, a status 200 reply gives okAnswer, and
                    // any other returned status gives failedOnRequestAnswer; an exception goes to
                    // the catch below, which appends failedOnRequestAnswer after the prefix
                    // already written.
                    log.Text += string.IsNullOrEmpty(smevUri) ? failedOnLoadAnswer : (TestService(smevUri) ? okAnswer : failedOnRequestAnswer);
                }
                catch
                {
                    log.Text += failedOnRequestAnswer;
                }
                log.Text += Environment.NewLine;
                // Progress moves by 20 after each of the five services: 20, 40, 60, 80, then 100
                // at the end.
                ChangeProgressbarStatus(20, null);
                try
                {
                    log.Text += "Проверка доступности сервиса СМЭВ МВД ... ";
                    log.Text += string.IsNullOrEmpty(mvdUri) ? failedOnLoadAnswer : (TestService(mvdUri) ? okAnswer : failedOnRequestAnswer);
                }
                catch
                {
                    log.Text += failedOnRequestAnswer;

                }
                log.Text += Environment.NewLine;
                ChangeProgressbarStatus(40, null);
                try
                {
                    log.Text += "Проверка доступности сервиса СМЭВ ФНС ... ";
                    log.Text += string.IsNullOrEmpty(fnsUri) ? failedOnLoadAnswer : (TestService(fnsUri) ? okAnswer : failedOnRequestAnswer);
                }
                catch
                {
                    log.Text += failedOnRequestAnswer;
                }
                log.Text += Environment.NewLine;
                ChangeProgressbarStatus(60, null);
                try
                {
                    log.Text += "Проверка доступности сервиса СМЭВ Рособрнадзор ... ";
                    log.Text += string.IsNullOrEmpty(rosobrUri) ? failedOnLoadAnswer : (TestService(rosobrUri) ? okAnswer : failedOnRequestAnswer);
                }
                catch
                {
                    log.Text += failedOnRequestAnswer;
                }
                log.Text += Environment.NewLine;
                ChangeProgressbarStatus(80, null);
                try
                {
                    log.Text += "Проверка доступности сервиса СМЭВ Росаккредитация ... ";
                    log.Text += string.IsNullOrEmpty(rosaccrUri) ? failedOnLoadAnswer : (TestService(rosaccrUri) ? okAnswer : failedOnRequestAnswer);
                }
                catch
                {
                    log.Text += failedOnRequestAnswer;
                }
                log.Text += Environment.NewLine;                
                Cursor.Current = Cursors.Default;
                btnCheck.Enabled = true;
                IsInProcess = false;
                ChangeProgressbarStatus(100, "Проверка доступности сервисов завершена");
            }
            else MdiManager.ShowMessage("Дождитесь окончания текущей проверки!");
        }

        /// <summary>
        /// Clears every URI and caption before loading, so a reload never shows values from an
        /// earlier load; on an exception the remaining steps are skipped, the error goes to the
        /// log, and any field assigned before the failure keeps its value.
        /// </summary>
        private void PreloadingInfo()
        {
            try
            {
                ChangeProgressbarStatus(0, "Предварительная загрузка сведений о сервисах");
                mvdUri = string.Empty;
                fnsUri = string.Empty;
                rosobrUri = string.Empty;
                rosaccrUri = string.Empty;
                smevUri = string.Empty;
                mvdLink.Text = fnsLink.Text = rosobrLink.Text = rosaccrLink.Text = smevLink.Text = "...";
                this.Refresh();
                ChangeProgressbarStatus(25, null);
                var result = new SMEVAgent().GetGisGmpInfo();
                ChangeProgressbarStatus(75, null);
                mvdUri = result.MvdServiceUri;
                fnsUri = result.FnsServiceUri;
                rosobrUri = result.EducationalSupervisionServiceUri;
                rosaccrUri = result.AccreditationServiceUri;
                // The SMEV address comes from the region option named by
                // SMEVAgent.ServiceAddressOption, not from the GetGisGmpInfo result.
                smevUri = new RegionOptionDAO(new UnitOfWork(false)).Get(SMEVAgent.ServiceAddressOption).ValueData;
                // For an empty URI the caption is a not-found message, so in that case the link
                // text is not a URI.
                mvdLink.Text = string.IsNullOrEmpty(mvdUri) ? "URI не был найден" : mvdUri;
                fnsLink.Text = string.IsNullOrEmpty(fnsUri) ? "URI не был найден" : fnsUri;
                rosobrLink.Text = string.IsNullOrEmpty(rosobrUri) ? "URI не был найден" : rosobrUri;
                rosaccrLink.Text = string.IsNullOrEmpty(rosaccrUri) ? "URI не был найден" : rosaccrUri;
                smevLink.Text = string.IsNullOrEmpty(smevUri) ? "URI не был найден" : smevUri;
                this.Refresh();
                ChangeProgressbarStatus(100, "Предварительная загрузка сведений завершена");
            }
            catch (Exception ex)
            {
                log.Text += string.Format("Возникла ошибка при загрузке сведений о сервисах СМЭВ.{0}{1}", Environment.NewLine, ex.ToString());
            }
        }

        /// <summary>
        /// Requests the service's WSDL: the URI is trimmed and "?wsdl" is appended, so " x "
        /// becomes "x?wsdl". True means the reply status is 200; GetResponse throws on HTTP error
        /// statuses, and the caller reports such exceptions as a request failure.
        /// </summary>
        private bool TestService(string uri)
        {
            using (var response = (HttpWebResponse)WebRequest.Create(uri.Trim() + "?wsdl").GetResponse())
                return response.StatusCode == HttpStatusCode.OK;
        }

        /// <summary>
        /// Repaints the memo on every change so appended lines appear while the check loop still
        /// holds the UI thread.
        /// </summary>
        private void log_TextChanged(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.MemoEdit).Refresh();
        }

        /// <summary>
        /// All five links share this handler; it opens whatever text the clicked link shows, and
        /// any exception from starting that text is reported as an invalid URI.
        /// </summary>
        private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start((sender as LinkLabel).Text);
            }
            catch
            {
                MdiManager.ShowMessage("Некорректный URI!", "Ошибка", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Null or empty text keeps the current caption; the position is set directly rather than
        /// stepped, and both controls repaint at once.
        /// </summary>
        private void ChangeProgressbarStatus(int position, string text)
        {
            if (!string.IsNullOrEmpty(text))
                pbLabel.Text = text;
            progressBar.Position = position;
            progressBar.Refresh();
            pbLabel.Refresh();
        }
    }
}
