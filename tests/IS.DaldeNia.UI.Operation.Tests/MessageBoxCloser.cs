using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Operation.Tests
{
    /// <summary>
    /// Closes the message boxes a view model shows through MdiManager while a test runs it.
    /// </summary>
    public static class MessageBoxCloser
    {
        /// <summary>Runs the action, closing each modal window it opens; gives how many were closed.</summary>
        public static int Run(Action action)
        {
            int closed = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                    {
                        form.Close();
                        closed++;
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        /// <summary>
        /// Runs a blank print, closing the message boxes it shows; checks that it showed one, "Файл сохранён:" with a path in
        /// the reports folder, and gives that path.
        /// </summary>
        public static string SavedFile(Action print)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.GetType().Assembly == typeof(Form).Assembly).ToList())
                    {
                        texts.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                        box.Close();
                    }
                };
                timer.Start();
                print();
            }
            string folder = Path.Combine(Path.GetTempPath(), "DaldeNia", "Reports");
            string text = Xunit.Assert.Single(texts);
            Xunit.Assert.Contains("Файл сохранён:\n" + folder + Path.DirectorySeparatorChar, text);
            return Regex.Match(text, "Файл сохранён:\n(.*?\\.docx)").Groups[1].Value;
        }
    }
}
