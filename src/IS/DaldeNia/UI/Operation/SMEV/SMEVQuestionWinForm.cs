/*
 * Shows one SMEV query in a fixed-size dialog: the constructor places five read-only caption and
 * editor pairs through AddField and titles the window with the query's Id.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Operation.SMEV
{
    /// <summary>
    /// The card of one SMEV query, read only: its kind, date, state, what was asked and the answer.
    /// </summary>
    public class SMEVQuestionWinForm : AbstractWinForm
    {
        public SMEVQuestionWinForm(SMEVQuestion question)
        {
            AddField("Вид запроса", question.TypeName, 12, new TextEdit());
            AddField("Дата запроса", question.QuestionDate.ToString("dd.MM.yyyy HH:mm"), 38, new TextEdit());
            AddField("Состояние", question.State, 64, new TextEdit());
            AddField("Запрос", question.QueryText, 90, new MemoEdit(), 80);
            // The query memo spans 90 to 170, so the answer starts at 176 and, at 180 high, ends
            // at 356 inside the 370 px client area.
            AddField("Ответ", question.ResultText, 176, new MemoEdit(), 180);
            ClientSize = new Size(584, 370);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SMEVQuestionWinForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Запрос СМЭВ № " + question.Id;
        }

        /// <summary>
        /// Takes a TextEdit so both single-line editors and MemoEdit fit; the label sits 3 px below
        /// the editor top to line up with its text.
        /// </summary>
        private void AddField(string caption, string value, int top, TextEdit edit, int height = 20)
        {
            edit.Location = new Point(110, top);
            edit.Size = new Size(460, height);
            edit.Properties.ReadOnly = true;
            edit.Text = value;
            Controls.Add(new LabelControl { Text = caption, Location = new Point(12, top + 3) });
            Controls.Add(edit);
        }
    }
}
