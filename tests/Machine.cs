/*
 * Builds an isolated machine for each test under a new temp folder and points the installer at it
 * through environment variables. The static constructor puts stubs/bin first on PATH so that
 * msiexec and setup programs resolve there, and it fixes the registry location. The instance
 * constructor copies stubs/bin/ris into Root/ris and redirects the Program Files, all-users and
 * profile folders. Start sets Program's deployment fields, invokes OnActivated through reflection
 * and shows the form, and WaitFor pumps messages until a condition holds. Dispose kills processes
 * whose command line contains Root and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElevatedRISInstaller;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElevatedRISInstaller.Tests
{
    /// <summary>
    /// A new machine for one test in a folder of its own: Program Files, the all-users and the user's profile,
    /// and a copy of the stand-in deployment folder (stubs/bin/ris) as the file:// web location. The form is
    /// started as Program.Main would start it, and driven on this thread with its messages pumped.
    /// </summary>
    public sealed class Machine : IDisposable
    {
        /// <summary>
        /// Four parent steps lead from the test output folder back to the folder that holds stubs.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "bin"));
        public const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>
        /// A GUID in "N" form, 32 hex digits with no dashes, keeps the folders of separate
        /// instances apart.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "ris-test-" + Guid.NewGuid().ToString("N"));
        public MainForm Form;

        static Machine()
        {
            // The registry folder is shared by every Machine rather than placed under Root, so
            // products from earlier tests remain in it; the assembly attribute runs the tests one
            // at a time.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "ris-test-registry"));
            // Prepending makes these programs win over any of the same name on the system PATH.
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public Machine()
        {
            Directory.CreateDirectory(ProgramFiles);
            foreach (string file in Directory.GetFiles(Path.Combine(Stubs, "ris"), "*", SearchOption.AllDirectories))
            {
                // Stubs.Length + 5 strips the Stubs path plus the five characters of "/ris/", so
                // Stubs/ris/RIS/a.exe becomes Web/RIS/a.exe.
                string copy = Path.Combine(Web, file.Substring(Stubs.Length + 5));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // These variables are process-wide, so the most recently created Machine decides the
            // folders.
            Environment.SetEnvironmentVariable("programfiles", ProgramFiles);
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", Path.Combine(Root, "AllUsers"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "profile"));
        }

        public string ProgramFiles { get { return Path.Combine(Root, "Program Files"); } }
        public string Lanvirio { get { return Path.Combine(ProgramFiles, "Lanvirio"); } }
        public string Web { get { return Path.Combine(Root, "ris"); } }
        public string Url { get { return new Uri(Path.Combine(Web, "RISClientInstaller.application")).AbsoluteUri; } }
        public string Log { get { return Control("txtLog").Text; } }

        public MainForm Start(string mode, bool activated = true)
        {
            // A WinForms context makes BackgroundWorker events return to this thread, where
            // DoEvents in WaitFor runs them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Program.IsNetworkDeployed = true;
            Program.UpdateLocation = new Uri(Url);
            // A null mode leaves no query string, and activated false leaves ActivationUri null.
            Program.ActivationUri = activated ? new Uri(Url + (mode == null ? "" : "?mode=" + mode)) : null;
            Form = new MainForm();
            // OnActivated is non-public, so it is called through reflection, and that call comes
            // before Show.
            Call("OnActivated", EventArgs.Empty);
            Form.Show();
            return Form;
        }

        public Control Control(string name)
        {
            // Nested controls are searched as well, and the first match is returned; an unknown
            // name throws IndexOutOfRangeException.
            return Form.Controls.Find(name, true)[0];
        }

        public void Click(string button)
        {
            // The handler is found by naming convention, so for example "btnInstallSM" calls
            // btnInstallSM_Click with the button as sender.
            Call(button + "_Click", Control(button), EventArgs.Empty);
        }

        private void Call(string method, params object[] arguments)
        {
            typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, arguments);
        }

        public bool WaitFor(Func<bool> condition)
        {
            // Polls every 50 ms for up to 60 seconds, pumping messages each time.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // The condition is checked once more after the deadline, so a late success still
            // counts.
            return condition();
        }

        /// <summary>The client as an install leaves it, copied from the web location.</summary>
        public void InstallClient()
        {
            Directory.CreateDirectory(Path.Combine(Lanvirio, "RIS"));
            foreach (string file in Directory.GetFiles(Path.Combine(Web, "RIS")))
                File.Copy(file, Path.Combine(Lanvirio, "RIS", Path.GetFileName(file)));
        }

        public bool ClientStarted()
        {
            // pgrep -f matches full command lines, so only a client started from this Root is
            // found; exit code 0 means at least one match.
            return Run("pgrep", "-f \"" + Root + ".*Lanvirio RIS.exe\"") == 0;
        }

        public static List<string> Products()
        {
            List<string> names = new List<string>();
            using (RegistryKey products = Registry.LocalMachine.OpenSubKey(UninstallKey))
            {
                // An absent key gives an empty list; only the native Uninstall view is read.
                foreach (string code in products == null ? new string[0] : products.GetSubKeyNames())
                    using (RegistryKey product = products.OpenSubKey(code))
                        names.Add((string)product.GetValue("DisplayName"));
            }
            return names;
        }

        public static int Run(string file, string arguments, params string[] environment)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, arguments) { UseShellExecute = false };
            // The extra arguments are name/value pairs, so their count must be even.
            for (int i = 0; i < environment.Length; i += 2)
                start.EnvironmentVariables[environment[i]] = environment[i + 1];
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            // Processes started from Root are killed before the delete, so their files are no
            // longer in use.
            Run("pkill", "-f \"" + Root + "\"");
            if (Form != null)
                Form.Dispose();
            Directory.Delete(Root, true);
        }
    }
}
