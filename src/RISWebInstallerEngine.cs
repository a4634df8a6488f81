/*
 * Installs the RIS client from a web location. Each part is a folder there whose files.md5 lists
 * its files. InstallPart downloads them under the installer directory and hashes them, and only
 * when every hash matches does it copy them to a target folder or run them as a setup program or
 * an MSI package. ConfigureInstallationFlowAndStartAsync picks parts from the option flags and
 * runs them in a fixed order on one BackgroundWorker. Status text goes through ReportProgress, so
 * InstallationFlowStatusChanged fires on the starting thread when that thread has a WinForms
 * context. A failed part is reported, and the flow goes on to the next one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Xml.Linq;
using ElevatedRISInstaller;
using ElevatedRISInstaller.Tools;

namespace RISWebInstaller
{
    /// <summary>
    /// Downloads the parts of the RIS client from the deployment's web location, checks them against
    /// their files.md5 lists and installs them.
    /// </summary>
    public class RISWebInstallerEngine
    {
        /// <summary>
        /// Each value is its own bit, so options combine with |; for example InstallRIS |
        /// InstallCrystal is 1 + 64 = 65, and HasFlag tests each bit.
        /// </summary>
        [Flags]
        public enum RISInstallationOptions
        {
            InstallRIS = 1,
            InstallRISLogedUserMode = 2,
            InstallDotNet = 4,
            InstallDiagnostics = 8,
            InstallSpeechMagic = 16,
            InstallSpeechMagicConfiguration = 32,
            InstallCrystal = 64
        }

        public delegate void InstallationFlowStatusChangedDelegate(string newStatus);
        public event InstallationFlowStatusChangedDelegate InstallationFlowStatusChanged;

        private enum InstallKind { Setup, Copy, Msi }

        private string webLocation;
        private string installerDirectory;
        private string installLocationBase;

        public RISWebInstallerEngine(string aWebLocation, string aInstallerDirectory, string aInstallLocationBase)
        {
            webLocation = aWebLocation;
            installerDirectory = aInstallerDirectory;
            installLocationBase = aInstallLocationBase;
        }

        public string GetR2UIVersionFile()
        {
            using (WebClient client = new WebClient())
            {
                // The raw text is returned; parsing it into versions is left to the caller.
                return client.DownloadString(webLocation + "r2ui_version.txt");
            }
        }

        public void WriteR2WorkstationConfig()
        {
            string folder = installLocationBase + "\\Lanvirio";
            // XDocument.Save does not create missing directories, so the folder is made first.
            Directory.CreateDirectory(folder);
            new XDocument(new XElement("configuration", new XElement("appSettings",
                new XElement("add", new XAttribute("key", "RISWebLocation"), new XAttribute("value", webLocation)))))
                .Save(folder + "\\R2Workstation.config");
        }

        public void ConfigureInstallationFlowAndStartAsync(RISInstallationOptions options, string installationFolder, bool downloadCache, bool debugMode, Action finished)
        {
            // Diagnostics and the configuration part both copy into this same folder.
            string componentsFolder = installLocationBase + "\\Lanvirio\\Speech Magic";
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            // The message travels in e.UserState and the percentage is always 0; the handler runs
            // only when someone has subscribed.
            worker.ProgressChanged += (sender, e) => InstallationFlowStatusChanged?.Invoke((string)e.UserState);
            // finished runs whether or not an exception escaped DoWork, because e.Error is not
            // inspected.
            worker.RunWorkerCompleted += (sender, e) => finished();
            worker.DoWork += (sender, e) =>
            {
                Action<string> status = message => worker.ReportProgress(0, message);
                if (options.HasFlag(RISInstallationOptions.InstallDotNet))
                    InstallPart("DotNet", InstallKind.Setup, null, debugMode, status);
                // Either RIS flag installs the same RIS part into installationFolder.
                if (options.HasFlag(RISInstallationOptions.InstallRIS) || options.HasFlag(RISInstallationOptions.InstallRISLogedUserMode))
                    InstallPart("RIS", InstallKind.Copy, installationFolder, debugMode, status);
                // The cache depends only on downloadCache, not on the option flags, and lands in
                // installationFolder\Cache.
                if (downloadCache)
                    InstallPart("Cache", InstallKind.Copy, installationFolder + "\\Cache", debugMode, status);
                if (options.HasFlag(RISInstallationOptions.InstallCrystal))
                    InstallPart("Crystal", InstallKind.Msi, null, debugMode, status);
                if (options.HasFlag(RISInstallationOptions.InstallDiagnostics))
                    InstallPart("Diagnostics", InstallKind.Copy, componentsFolder, debugMode, status);
                if (options.HasFlag(RISInstallationOptions.InstallSpeechMagic))
                    InstallPart("SpeechMagic", InstallKind.Msi, null, debugMode, status);
                if (options.HasFlag(RISInstallationOptions.InstallSpeechMagicConfiguration))
                    InstallPart("SpeechMagicConfiguration", InstallKind.Copy, componentsFolder, debugMode, status);
                // Posted after every selected part has run, whatever their outcomes.
                status("Installation flow finished.");
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Downloads the files that the part's files.md5 lists, checks each one and, when all match, installs them.
        /// </summary>
        private void InstallPart(string folder, InstallKind kind, string targetFolder, bool debugMode, Action<string> status)
        {
            try
            {
                status("Downloading " + folder + ".");
                // For example, the RIS part downloads to installerDirectory\Downloads\RIS.
                string downloadFolder = Path.Combine(installerDirectory, "Downloads", folder);
                Directory.CreateDirectory(downloadFolder);
                List<ValidatedFileDownloadList> files = new List<ValidatedFileDownloadList>();
                using (WebClient client = new WebClient())
                {
                    string list = client.DownloadString(webLocation + folder + "/files.md5");
                    // Splitting on both '\r' and '\n' with empty entries removed accepts CRLF or
                    // LF lists and skips blank lines.
                    foreach (string line in list.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // md5sum's format: the hash, a space, then a space or '*' and the file name
                        string fileName = line.Substring(34);
                        string localFile = Path.Combine(downloadFolder, fileName);
                        // EscapeDataString encodes characters such as spaces in the URL, so "a
                        // b.exe" is fetched as "a%20b.exe", but it is saved under its plain name.
                        client.DownloadFile(webLocation + folder + "/" + Uri.EscapeDataString(fileName), localFile);
                        // The first 32 characters are the expected hex hash, lowercased to compare
                        // with ComputeMD5's lowercase output; a line shorter than 34 characters
                        // throws and ends up in the catch.
                        files.Add(new ValidatedFileDownloadList(ComputeMD5(localFile), fileName, line.Substring(0, 32).ToLowerInvariant()));
                    }
                }

                // Every file is downloaded before any is checked, so all mismatches are logged and
                // nothing of the part is installed if even one differs.
                bool valid = true;
                foreach (ValidatedFileDownloadList file in files)
                {
                    if (debugMode)
                        status(file.ToString());
                    if (file.MD5Hash != file.ValidHash)
                    {
                        status(file.FileName + " does not match its MD5 hash.");
                        valid = false;
                    }
                }
                if (!valid)
                {
                    status(folder + " was not installed.");
                    return;
                }

                foreach (ValidatedFileDownloadList file in files)
                {
                    string localFile = Path.Combine(downloadFolder, file.FileName);
                    if (kind == InstallKind.Copy)
                    {
                        // targetFolder is used only for Copy parts and is null for Setup and Msi;
                        // existing files are overwritten.
                        Directory.CreateDirectory(targetFolder);
                        File.Copy(localFile, targetFolder + "\\" + file.FileName, true);
                    }
                    else
                    {
                        // Setup parts run the downloaded program with /q /norestart, while Msi
                        // parts go through msiexec /i silently.
                        int exitCode = kind == InstallKind.Setup ? BasicTools.RunAndWait(localFile, "/q /norestart") : BasicTools.RunAndWait("msiexec", "/i \"" + localFile + "\" /qn /norestart");
                        // 3010: success, a restart is needed
                        if (exitCode != 0 && exitCode != 3010)
                        {
                            // Files already run stay installed, and the remaining files of the
                            // part are skipped.
                            status(file.FileName + " failed with exit code " + exitCode + "; " + folder + " was not installed.");
                            return;
                        }
                    }
                }
                status(folder + " installed.");
            }
            catch (Exception e)
            {
                // Any download, file or hash error ends only this part, so the flow continues with
                // the next one.
                status(folder + " was not installed: " + e.Message);
            }
        }

        private static string ComputeMD5(string file)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(file))
            {
                // BitConverter gives "AB-CD-…"; removing the dashes and lowercasing yields the
                // 32-character form used in files.md5.
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
