using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Net.Security;
using ElevatedRISInstaller.Tools;
namespace ElevatedRISInstaller
{
    static class Program
    {
        public static bool DebugMode = false;
        
        public static bool CancelPending = false;

        public static string RISClientInstallLocationBase = String.Empty;
        public static string RISClientInstallActualLocation = String.Empty;

        public static Boolean NeedsRestartFrameworkInstallation = false;

        private static System.Threading.Mutex mutex =
            new System.Threading.Mutex(true, Application.ProductName);

        // store logger externally as otherwise exceptions wouldn't have access to logging for their output
        private static Logger Log;

        // debug courtesy
        public static void AttachDebugger()
        {
            if (!Debugger.IsAttached)
            {
                Debugger.Launch();
            }
            Debugger.Break();
        }

        public static bool IsNetworkDeployed = false;
        public static Uri UpdateLocation = null;  // was converted to a string when passing from the main installer, but conversion back is straightforward
        public static Uri ActivationUri = null;

        [STAThread]
        static void Main(string[] args)
        {
            // check mutex, exit gracefully if already taken
            // to comply with single-instance click-once install
            Application.ThreadException += Application_ThreadException;
            // Arguments are positional and the first three are required; fewer than three throws
            // before the mutex is checked, and a malformed bool or URI throws as well.
            IsNetworkDeployed = Boolean.Parse(args[0]);
            UpdateLocation = new Uri(args[1]);
            ActivationUri = new Uri(args[2]);
            // The fourth argument is optional; if it fails to parse, TryParse leaves the flag
            // false.
            if (args.Length > 3)
            {
                Boolean.TryParse(args[3],out NeedsRestartFrameworkInstallation);
            }


            // The mutex was created with initial ownership requested, so WaitOne with a zero
            // timeout succeeds at once only in the first instance and never blocks a second one.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                MainForm f = new MainForm();
                Log = f.Log;
                Application.Run(f);

                // Released only after the form's message loop ends, so a second launch is turned
                // away for the whole session.
                mutex.ReleaseMutex();
            }
            else
            {
                // A second instance posts WM_SHOWME to every top-level window and exits, so the
                // running window can bring itself forward.
                NativeMethods.PostMessage(
                    (IntPtr)NativeMethods.HWND_BROADCAST,
                    NativeMethods.WM_SHOWME,
                    IntPtr.Zero,
                    IntPtr.Zero);
            }
        }

        /// <summary>
        /// Log is assigned only after MainForm is built, so an exception on the UI thread before
        /// that point would hit a null Log here.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // to be expanded as necessary, note the log also contains a full callstack
            Log.writeToLog(e.Exception.Message, true);
        }
    }
}
