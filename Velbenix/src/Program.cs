using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Velbenix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The count includes this process, so more than one means another instance is already
            // running.
            Process proc = Process.GetCurrentProcess();
            int count = Process.GetProcessesByName(proc.ProcessName, proc.MachineName).Length;
            if (count > 1)
                return;
            // Any exception escaping the app is swallowed, and the process exits quietly.
            try
            {
                // Mono's X input method can crash (SIGSEGV in Xutf8LookupString) on a key press over a form, so it is off.
                Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
            catch
            {
            }
        }
    }
}
