using System;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Operation
{
    /// <summary>
    /// Start of the program: opens the main MDI window with the menu of the module's screens.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form mainForm = MdiManager.CreateMainForm("Операции");
            Application.Run(mainForm);
        }
    }
}
