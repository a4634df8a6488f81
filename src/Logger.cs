using System;
using System.Windows.Forms;

namespace ElevatedRISInstaller
{
    /// <summary>
    /// Writes installer messages to the log box (shown by Show Log) and, on request, to the status label.
    /// </summary>
    public class Logger
    {
        private TextBox txtLog;
        private Label lblStatus;

        public Logger(TextBox aLog, Label aStatus)
        {
            txtLog = aLog;
            lblStatus = aStatus;
        }

        public void writeToLog(string message, bool showStatus)
        {
            // messages from worker threads are handed to the UI thread
            if (txtLog.InvokeRequired)
            {
                txtLog.Invoke(new Action(() => writeToLog(message, showStatus)));
                return;
            }
            txtLog.AppendText(message + "\r\n");
            if (showStatus)
            {
                lblStatus.Text = message;
            }
        }
    }
}
