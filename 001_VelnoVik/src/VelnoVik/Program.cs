using System;
using System.Windows.Forms;

namespace VelnoVik
{
    // The tool's start: runs Form1, the only window, on the UI thread.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form1.RunEnvironmentSetup();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception that a handler leaves (at start-up, GetSystemIni's stop at the settings
            // store's hidden names) is shown in the standard exception dialog and the tool goes on, as
            // WinForms does by default on Windows; Mono, which reports no interactive session, would
            // end the tool instead.
            Application.ThreadException += (sender, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
            Application.Run(new Form1());
        }
    }
}
