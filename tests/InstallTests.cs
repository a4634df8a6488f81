/*
 * End-to-end tests that run MainForm on a fresh Machine for each test against a copied deployment
 * folder. They check the labels, files, registered products, shortcuts, log lines and client
 * process that each start mode leaves behind.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ElevatedRISInstaller.Tests
{
    public class InstallTests
    {
        [Fact]
        public void VersionLabelsComeFromTheServersVersionFile()
        {
            using (Machine machine = new Machine())
            {
                MainForm form = machine.Start("Advanced");
                // Both values come from r2ui_version.txt in the copied deployment, and the build
                // label puts its number on a second line.
                Assert.Equal("5.1 SP2", form.lbl_CommercialVersion.Text);
                Assert.Equal("Build\r\n27", form.lbl_BuildVersion.Text);
            }
            using (Machine machine = new Machine())
            {
                // With activated false, ActivationUri is null, and the labels are still filled in.
                Assert.Equal("5.1 SP2", machine.Start(null, activated: false).lbl_CommercialVersion.Text);
            }
        }

        [Fact]
        public void VersionLabelsReadDebugWhenTheVersionFileCannotBeRead()
        {
            using (Machine machine = new Machine())
            {
                // Without the version file the download fails, and the commercial label falls back
                // to "Debug".
                File.Delete(Path.Combine(machine.Web, "r2ui_version.txt"));
                Assert.Equal("Debug", machine.Start("Advanced").lbl_CommercialVersion.Text);
            }
        }

        [Fact]
        public void InstallModeInstallsClientAndComponentsWritesShortcutsThenLaunchesTheClient()
        {
            using (Machine machine = new Machine())
            {
                // A null mode gives the bare URL, which runs the full install and then launches
                // the client.
                machine.Start(null);
                // The log is the failure message, so a timeout shows how far the flow got.
                Assert.True(machine.WaitFor(machine.ClientStarted), machine.Log);

                // The recorded web location is the deployment URL with the .application file name
                // cut off, keeping the trailing slash.
                Assert.Contains("value=\"" + machine.Url.Replace("RISClientInstaller.application", "") + "\"", File.ReadAllText(Path.Combine(machine.Lanvirio, "R2Workstation.config")));
                Assert.True(File.Exists(Path.Combine(machine.Lanvirio, "RIS", "Lanvirio RIS.exe")));
                Assert.True(File.Exists(Path.Combine(machine.Lanvirio, "RIS", "Cache", "cache.txt")));
                Assert.True(File.Exists(Path.Combine(machine.Lanvirio, "Speech Magic", "diagnostics.txt")));
                Assert.True(File.Exists(Path.Combine(machine.Lanvirio, "Speech Magic", "speechmagic.config")));
                Assert.Contains("DotNet installed.", machine.Log);
                Assert.Contains("SAP Crystal Reports runtime engine for .NET Framework (64-bit)", Machine.Products());
                Assert.Contains("SpeechMagic Initial Training", Machine.Products());

                // Shortcuts land under Root/AllUsers because Machine points ALLUSERSPROFILE there.
                string shortcuts = Path.Combine(machine.Root, "AllUsers", "Start Menu", "Programs", "Lanvirio");
                // File names are sorted, so the check does not depend on the order in which the
                // file system lists them.
                Assert.Equal(new[] { "LaunchRIS.url", "Maintenance.url", "Uninstall.url" }, Directory.GetFiles(shortcuts).Select(Path.GetFileName).OrderBy(name => name));
                Assert.Contains("URL=" + machine.Url + "?mode=Uninstall\r\nIconFile=" + machine.Url.Replace("RISClientInstaller.application", "CSHico.ico"), File.ReadAllText(Path.Combine(shortcuts, "Uninstall.url")));
                Assert.True(machine.Control("btnClose").Visible);
            }
        }

        [Fact]
        public void LimitedInstallPutsOnlyTheClientIntoTheProfile()
        {
            using (Machine machine = new Machine())
            {
                machine.Start("LimitedInstall");
                Assert.True(machine.WaitFor(machine.ClientStarted), machine.Log);
                // The limited install goes to the profile folder that Machine points
                // XDG_CONFIG_HOME at, under RIS\Assemblies, and nothing is written under Program
                // Files.
                Assert.True(File.Exists(Path.Combine(machine.Root, "profile", "Lanvirio", "RIS", "Assemblies", "Lanvirio RIS.exe")));
                Assert.False(Directory.Exists(Path.Combine(machine.Lanvirio, "RIS")));
                Assert.DoesNotContain("Downloading SpeechMagic.", machine.Log);
            }
        }

        [Fact]
        public void AFileThatDoesNotMatchItsHashLeavesItsPartUninstalledAndTheFlowGoesOn()
        {
            using (Machine machine = new Machine())
            {
                // The extra text changes the file after files.md5 was written, so its hash no
                // longer matches.
                File.AppendAllText(Path.Combine(machine.Web, "Diagnostics", "diagnostics.txt"), "changed");
                machine.Start("Advanced");
                machine.Click("btnInstallSM");
                Assert.True(machine.WaitFor(() => machine.Log.Contains("Installation flow finished.")), machine.Log);

                Assert.Contains("diagnostics.txt does not match its MD5 hash.", machine.Log);
                Assert.Contains("Diagnostics was not installed.", machine.Log);
                Assert.False(File.Exists(Path.Combine(machine.Lanvirio, "Speech Magic", "diagnostics.txt")));
                // The configuration part runs after Diagnostics and still installs, showing that
                // one failed part does not stop the flow.
                Assert.True(File.Exists(Path.Combine(machine.Lanvirio, "Speech Magic", "speechmagic.config")));
            }
        }

        [Theory]
        [InlineData("5.1.0.27", false)]
        [InlineData("5.1.0.28", true)]
        public void LaunchRISStartsAnUpToDateClientAndInstallsAnOlderOneFirst(string serverVersion, bool installs)
        {
            using (Machine machine = new Machine())
            {
                machine.InstallClient();
                // The version file holds script-style lines giving the full version and the
                // commercial version.
                File.WriteAllText(Path.Combine(machine.Web, "r2ui_version.txt"), "var version = '" + serverVersion + "';\r\nvar ComVersion = '5.1 SP2';\r\n");
                machine.Start("LaunchRIS");
                Assert.True(machine.WaitFor(machine.ClientStarted), machine.Log);
                Assert.Equal(installs, machine.Log.Contains("Downloading RIS."));
            }
        }
    }
}
