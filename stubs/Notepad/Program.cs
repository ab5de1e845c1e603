// Stand-in for Windows Notepad (notepad.exe) started with a file name: shows the text of the file in a window, read
// only, or says that the file is not there.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Notepad
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string path = string.Join(" ", args).Trim('"');
            if (Path.DirectorySeparatorChar == '/')
            {
                // A Windows path given on Linux ("folder\file.txt").
                path = Find(path.Replace('\\', '/')) ?? path;
            }
            if (!File.Exists(path))
            {
                MessageBox.Show(string.Format("Не удается найти файл {0}.", path), "Блокнот", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var text = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 10),
                Text = File.ReadAllText(path, Encoding.UTF8).Replace("\r\n", "\n").Replace("\n", Environment.NewLine)
            };
            var form = new Form { Text = Path.GetFileName(path) + " — Блокнот", Size = new Size(900, 600) };
            form.Controls.Add(text);
            text.Select(0, 0);
            Application.Run(form);
        }

        /// <summary>
        /// The file of the path. Mono parses a started program's command line as a shell does, which drops the backslashes
        /// of a Windows path ("logs\file.txt" comes as "logsfile.txt"): where the file is missing, a separator is put back
        /// after a part of the name that is a folder. Null when nothing is found.
        /// </summary>
        private static string Find(string path)
        {
            if (File.Exists(path))
            {
                return path;
            }
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileName(path);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return null;
            }
            for (int i = 1; i < name.Length; i++)
            {
                string part = Path.Combine(folder, name.Substring(0, i));
                string found = Directory.Exists(part) ? Find(Path.Combine(part, name.Substring(i))) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
