using System;
using System.Linq;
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
    }
}
