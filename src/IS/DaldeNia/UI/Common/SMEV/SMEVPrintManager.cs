using System;
using System.IO;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SMEV;

namespace IS.DaldeNia.UI.Common.SMEV
{
    /// <summary>
    /// Prints of SMEV queries.
    /// </summary>
    public static class SMEVPrintManager
    {
        /// <summary>
        /// Prints the query and its answer into a text file in the reports folder and tells the user where it is. The
        /// print has no office template, so <paramref name="templatesType"/> changes nothing.
        /// </summary>
        public static void PrintResponse(long questionId, string templatesType)
        {
            SMEVQuestion question = new SMEVQuestionDAO(new UnitOfWork()).GetById(questionId);
            string folder = Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, string.Format("Ответ СМЭВ {0} {1:yyyy-MM-dd HH-mm-ss}.txt", questionId, DateTime.Now));
            File.WriteAllText(path, string.Format("Запрос СМЭВ № {0}: {1}{5}Дата запроса: {2:dd.MM.yyyy HH:mm}{5}Запрос: {3}{5}{5}Ответ:{5}{4}{5}",
                question.Id, question.TypeName, question.QuestionDate, question.QueryText, question.ResultText ?? "ответ не получен", Environment.NewLine));
            MessageBox.Show("Файл сохранён:\n" + path, "Ответ СМЭВ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
