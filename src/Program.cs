using System;
using System.Configuration;
using System.Windows.Forms;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;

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

            Current.SignIn(long.Parse(ConfigurationManager.AppSettings["InspectorId"]));

            Form mainForm = MdiManager.CreateMainForm(string.Format("Операции — {0}, {1}", Current.Inspectorate.Name, Current.Inspector.InitialsName));
            Application.Run(mainForm);
        }
    }
}
