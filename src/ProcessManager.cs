/*
 * Checks whether the RIS client is running, or starts it from the actual install location on a
 * BackgroundWorker, and writes the result to the Logger while making the Close button visible.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElevatedRISInstaller
{
    /// <summary>
    /// Watches for and launches the RIS client.
    /// </summary>
    public class ProcessManager
    {
        /// <summary>
        /// GetProcessesByName takes the name without ".exe"; the same constant builds the
        /// executable path in LaunchRISApplication.
        /// </summary>
        private const string RISClientProcessName = "Lanvirio RIS";

        private Logger Log;
        private Button btnClose;
        private WindowsSecurity windowsSecurity;

        public BackgroundWorker processWorker;

        public ProcessManager(Logger aLog, Button aCloseButton, WindowsSecurity aWindowsSecurity)
        {
            Log = aLog;
            btnClose = aCloseButton;
            windowsSecurity = aWindowsSecurity;

            processWorker = new BackgroundWorker();
            processWorker.WorkerSupportsCancellation = true;
            // UseShellExecute false starts the executable directly; an exception from
            // Process.Start reaches RunWorkerCompleted as e.Error.
            processWorker.DoWork += (sender, e) => Process.Start(new ProcessStartInfo((string)e.Argument) { UseShellExecute = false });
            processWorker.RunWorkerCompleted += (sender, e) =>
            {
                if (e.Error != null)
                {
                    Log.writeToLog("Unable to launch Lanvirio RIS\r\n\r\n" + e.Error.Message, true);
                }
            };
        }

        public bool isRISClientRunning()
        {
            // Zero matches means the client is not running; any match is logged and reported as
            // running.
            if (Process.GetProcessesByName(RISClientProcessName).Length == 0)
            {
                return false;
            }
            Log.writeToLog("Lanvirio RIS is running. Please close it before installing or removing it.", true);
            btnClose.Visible = true;
            return true;
        }

        public void LaunchRISApplication()
        {
            string client = Program.RISClientInstallActualLocation + "\\" + RISClientProcessName + ".exe";
            Log.writeToLog("Launching " + client, true);
            // RunWorkerAsync throws on a busy worker, so a launch already in progress is not
            // repeated, though the message is still logged.
            if (!processWorker.IsBusy)
            {
                processWorker.RunWorkerAsync(client);
            }
            btnClose.Visible = true;
        }
    }
}
