/*
 * Starts the Windows Forms application. It sends unhandled UI-thread exceptions to
 * Unforgiving.unexpectedExceptionMethod, then runs ModelAvgForm until that form closes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security.Permissions;

namespace ModelAvg
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Unforgiving.unexpectedExceptionMethod);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ModelAvgForm());
        }
    }
}
