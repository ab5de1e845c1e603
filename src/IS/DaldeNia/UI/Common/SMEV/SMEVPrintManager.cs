using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.SMEV;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Platform.DAL.Common;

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
            string path = Path.Combine(ExcelHelper.ReportsFolder(), string.Format("Ответ СМЭВ {0} {1:yyyy-MM-dd HH-mm-ss}.txt", questionId, DateTime.Now));
            File.WriteAllText(path, string.Format("Запрос СМЭВ № {0}: {1}{5}Дата запроса: {2:dd.MM.yyyy HH:mm}{5}Запрос: {3}{5}{5}Ответ:{5}{4}{5}",
                question.Id, question.TypeName, question.QuestionDate, question.QueryText, question.ResultText ?? "ответ не получен", Environment.NewLine));
            MessageBox.Show("Файл сохранён:\n" + path, "Ответ СМЭВ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Statistics of the queries asked from <paramref name="begin"/> to <paramref name="end"/> (by the inspectorate's
        /// inspectors; all of them for the main inspectorate): for each kind, how many were asked and answered. Fills the
        /// template "СМЭВ\Статистика запросов"; <paramref name="templatesType"/> chooses no other template.
        /// </summary>
        public static void PrintSmevStatistic(DateTime begin, DateTime end, string templatesType)
        {
            var rows = Queries(false, begin, end).GroupBy(x => x.Type).OrderBy(x => x.Key)
                .Select(x => new object[] { x.Key, x.Count(), x.Count(y => y.IsGotResult == true), x.Count(y => y.IsGotResult != true) }).ToList();
            Print(@"СМЭВ\Статистика запросов.xltx", begin, end, rows, 4);
        }

        /// <summary>
        /// The list of the queries asked from <paramref name="begin"/> to <paramref name="end"/> (only the current
        /// inspector's when <paramref name="onlyMine"/>), into the template "СМЭВ\Отчет о запросах".
        /// </summary>
        public static void PrintSmevRequestsReport(bool onlyMine, DateTime begin, DateTime end, string templatesType)
        {
            var rows = Queries(onlyMine, begin, end)
                .Select(x => new object[] { x.QuestionDate.ToString("dd.MM.yyyy HH:mm"), x.Type, x.PersonName, x.InspectorName, x.QueryText,
                    x.IsGotResult == true ? "Получен ответ" : "Отправлен" }).ToList();
            Print(@"СМЭВ\Отчет о запросах.xltx", begin, end, rows, 6);
        }

        private static System.Collections.Generic.List<Core.Data.Domain.SMEV.SMEVQueryView> Queries(bool onlyMine, DateTime begin, DateTime end)
        {
            return new SMEVQuestionDAO(new UnitOfWork()).GetAll(Current.IsMain ? null : (long?)Current.Inspectorate_Id, begin, end, onlyMine,
                Current.Inspector_Id);
        }

        /// <summary>Writes the period into row 2 and the rows as a table from row 5.</summary>
        private static void Print(string template, DateTime begin, DateTime end, System.Collections.Generic.List<object[]> rows, int columns)
        {
            object app = null;
            object book = ExcelHelper.GetXlc(template, ref app);
            object sheet = ExcelHelper.GetSheet(book, 1);
            if (sheet == null)
            {
                ExcelHelper.ReleaseExcel(app, null);
                MessageBox.Show("Не найден шаблон " + template, "Печать", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ExcelHelper.SetCell(sheet, 2, 1, string.Format("за период с {0:dd.MM.yyyy HH:mm} по {1:dd.MM.yyyy HH:mm}", begin, end));
            if (rows.Count > 0)
            {
                var values = new object[rows.Count, columns];
                for (int i = 0; i < rows.Count; i++)
                {
                    for (int j = 0; j < columns; j++)
                    {
                        values[i, j] = rows[i][j];
                    }
                }
                ExcelHelper.SetCellValues(sheet, 5, 1, 4 + rows.Count, columns, values);
                ExcelHelper.MakeTableAtRange(sheet, 5, 1, 4 + rows.Count, columns, false);
            }
            ExcelHelper.ReleaseExcel(app, book);
        }
    }
}
