/*
 * Runs the installer's maintenance actions end to end inside a throwaway Machine. Each test sets
 * up the client or packages, opens the program in "Advanced", clicks buttons by control name, and
 * then checks the log, the installed product names, the files or the registry. Each test builds
 * and disposes its own Machine, so no state carries over between tests. The uninstall-mode test
 * launches the built executable under mono instead of clicking, because that mode works and exits
 * without any clicks.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ElevatedRISInstaller.Tests
{
    public class MaintenanceTests
    {
        [Fact]
        public void DsoframerIsRegisteredAndUnregisteredThroughRegsvr32()
        {
            using (Machine machine = new Machine())
            {
                machine.InstallClient();
                machine.Start("Advanced");
                machine.Click("btnRegisterDSOFramer");
                machine.Click("btnUnregisterDSOFramer");
                // With the control deleted, the second register and unregister pair must fail, so
                // the log holds two successes followed by two failures.
                File.Delete(Path.Combine(machine.Lanvirio, "RIS", "dsoframer.ocx"));
                machine.Click("btnRegisterDSOFramer");
                machine.Click("btnUnregisterDSOFramer");
                // A string Contains matches a substring, so the four messages must appear
                // adjacent, in this order, joined by CRLF.
                Assert.Contains("dsoframer.ocx registration success.\r\ndsoframer.ocx deregistration success.\r\n" +
                    "dsoframer.ocx registration failed.\r\ndsoframer.ocx deregistration failed.", machine.Log);
            }
        }

        [Fact]
        public void NothingIsInstalledOrRemovedWhileTheClientRuns()
        {
            using (Machine machine = new Machine())
            {
                machine.InstallClient();
                string client = Path.Combine(machine.Root, "Lanvirio RIS");
                // A copy of sleep under the client's name gives a process named "Lanvirio RIS"
                // that lasts 60 seconds, long enough to cover both clicks.
                File.Copy("/bin/sleep", client);
                Process.Start(client, "60").Dispose();
                machine.Start("Advanced");
                machine.Click("btnInstallRIS");
                machine.Click("btnUninstallRIS");

                // Both actions must stop before any download, the existing client exe must remain,
                // and btnClose must still be visible.
                Assert.Contains("Lanvirio RIS is running.", machine.Log);
                Assert.DoesNotContain("Downloading", machine.Log);
                Assert.True(File.Exists(Path.Combine(machine.Lanvirio, "RIS", "Lanvirio RIS.exe")));
                Assert.True(machine.Control("btnClose").Visible);
            }
        }

        [Fact]
        public void AComponentsRemovalRemovesItsRegisteredProductsAndLeavesOthers()
        {
            using (Machine machine = new Machine())
            {
                string legacy = Path.Combine(machine.Root, "CR2008.msi");
                // The legacy package's name contains "Crystal", so removing the Crystal component
                // has to remove it along with both runtime packages.
                File.WriteAllText(legacy, "ProductCode={0D0E0F00-2008-4000-8000-000000002008}\nProductName=CrystalReports 2008 Runtime\n");
                foreach (string package in new[] { legacy, Path.Combine(machine.Web, "Crystal", "CRRuntime_32bit.msi"), Path.Combine(machine.Web, "Crystal", "CRRuntime_64bit.msi"), Path.Combine(machine.Web, "SpeechMagic", "Recorder.msi") })
                    Assert.Equal(0, Machine.Run("msiexec", "/i \"" + package + "\" /qn"));
                Directory.CreateDirectory(Path.Combine(machine.Lanvirio, "Speech Magic"));
                machine.Start("Advanced");

                machine.Click("btnUninstallCrystal");
                Assert.DoesNotContain(Machine.Products(), name => name.Contains("Crystal"));
                // Products is read again after each click, so this check sees the state left by
                // the Crystal removal.
                Assert.Contains("SpeechMagic Recorder", Machine.Products());

                machine.Click("btnUninstallSpeech");
                Assert.DoesNotContain("SpeechMagic Recorder", Machine.Products());
                Assert.False(Directory.Exists(Path.Combine(machine.Lanvirio, "Speech Magic")));
            }
        }

        [Fact]
        public void UninstallModeRemovesTheClientEveryComponentAndTheShortcutsThenExits()
        {
            using (Machine machine = new Machine())
            {
                // Both the msiexec installs and the program get this folder as MONO_REGISTRY_PATH,
                // so they share one registry, whose uninstall subkeys are counted below.
                string registry = Path.Combine(machine.Root, "registry");
                foreach (string package in Directory.GetFiles(Path.Combine(machine.Web, "SpeechMagic"), "*.msi"))
                    Assert.Equal(0, Machine.Run("msiexec", "/i \"" + package + "\"", "MONO_REGISTRY_PATH", registry));
                machine.InstallClient();
                Directory.CreateDirectory(Path.Combine(machine.Lanvirio, "Speech Magic"));
                Directory.CreateDirectory(Path.Combine(machine.Root, "profile", "Lanvirio", "RIS", "Assemblies"));
                Directory.CreateDirectory(Path.Combine(machine.Root, "AllUsers", "Start Menu", "Programs", "Lanvirio"));

                // the program's own build, whose .exe.config redirects System.Resources.Extensions
                string program = Path.Combine(Machine.Stubs, "..", "..", "src", "bin", new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48", "ElevatedRISInstaller.exe");
                // The second URL adds mode=Uninstall; no clicks follow, so this mode must run on
                // its own.
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" true " + machine.Url + " " + machine.Url + "?mode=Uninstall") { UseShellExecute = false };
                start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
                using (Process installer = Process.Start(start))
                {
                    // This polls until no uninstall entries remain and the shared Start Menu
                    // folder is gone. The folder checks that follow are then made once that state
                    // is reached.
                    Assert.True(machine.WaitFor(() => Directory.GetDirectories(Path.Combine(registry, "LocalMachine", "software", "microsoft", "windows", "currentversion", "uninstall")).Length == 0
                        && !Directory.Exists(Path.Combine(machine.Root, "AllUsers", "Start Menu", "Programs", "Lanvirio"))));
                    Assert.False(Directory.Exists(Path.Combine(machine.Lanvirio, "RIS")));
                    Assert.False(Directory.Exists(Path.Combine(machine.Lanvirio, "Speech Magic")));
                    Assert.False(Directory.Exists(Path.Combine(machine.Root, "profile", "Lanvirio", "RIS")));

                    // the message box that says so is closed as a user would, then the installer exits
                    Assert.True(machine.WaitFor(() => Machine.Run("xdotool", "key Return") == 0 && installer.WaitForExit(2000)));
                    Assert.Equal(0, installer.ExitCode);
                }
            }
        }
    }
}
