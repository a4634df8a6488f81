/*
 * Removes what the RIS installer leaves on a machine: the client folder under the install base,
 * the copy in the user's application data, the user's and all-users Start Menu folders, and six
 * products found by display name in the registry's Uninstall keys. RISCleanup is the full entry
 * point and calls removeRISLimitedInstall for the profile part. It runs the product removals and
 * deletes the components folder only when removeComponents is set. Each removal scans both
 * registry views, collects product codes and runs msiexec on each in turn, waiting for it to
 * finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using ElevatedRISInstaller;
using ElevatedRISInstaller.Tools;

namespace RISCleanup
{
    /// <summary>
    /// Removes the RIS client folders, its Start Menu shortcuts and the components installed beside it.
    /// </summary>
    public class CleanupRIS
    {
        /// <summary>
        /// On 64-bit Windows, 32-bit installers register under Wow6432Node, so both views are
        /// searched; on 32-bit Windows the second key is absent and is skipped.
        /// </summary>
        private static readonly string[] UninstallKeys =
        {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
        };

        public void removeSMRecord()
        {
            RemoveProduct("SpeechMagic Recorder");
        }

        public void removeSMInteractive()
        {
            RemoveProduct("SpeechMagic InterActive");
        }

        public void removeSMInitialTraining()
        {
            RemoveProduct("SpeechMagic Initial Training");
        }

        public void removeOldCrystalReports()
        {
            RemoveProduct("CrystalReports 2008 Runtime");
        }

        public void removeCrystalReports32Bit()
        {
            RemoveProduct("SAP Crystal Reports runtime engine for .NET Framework (32-bit)");
        }

        public void removeCrystalReports64Bit()
        {
            RemoveProduct("SAP Crystal Reports runtime engine for .NET Framework (64-bit)");
        }

        /// <summary>
        /// Covers the per-user copy only, so it also serves as the cleanup for a limited install
        /// that never touched the shared install base.
        /// </summary>
        public void removeRISLimitedInstall(bool removeShortcuts)
        {
            DeleteFolder(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Lanvirio\\RIS");
            if (removeShortcuts)
            {
                DeleteFolder(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + "\\Programs\\Lanvirio");
            }
        }

        /// <summary>
        /// The client folders go first, then the components, then the all-users shortcuts; with
        /// both flags false only the two client folders are deleted.
        /// </summary>
        public void RISCleanup(bool removeComponents, bool removeShortcuts)
        {
            DeleteFolder(Program.RISClientInstallLocationBase + "\\Lanvirio\\RIS");
            removeRISLimitedInstall(removeShortcuts);
            if (removeComponents)
            {
                removeSMRecord();
                removeSMInteractive();
                removeSMInitialTraining();
                removeOldCrystalReports();
                removeCrystalReports32Bit();
                removeCrystalReports64Bit();
                DeleteFolder(Program.RISClientInstallLocationBase + "\\Lanvirio\\Speech Magic");
            }
            if (removeShortcuts)
            {
                // the all-users folders that MainForm.CreateStartMenuShortCuts writes
                DeleteFolder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\Lanvirio");
                // An empty ALLUSERSPROFILE gives a path rooted at "\Start Menu", which the
                // existence check normally skips.
                DeleteFolder(Environment.GetEnvironmentVariable("ALLUSERSPROFILE") + "\\Start Menu\\Programs\\Lanvirio");
            }
        }

        /// <summary>
        /// Uninstalls every product registered under the display name through msiexec and waits for it.
        /// </summary>
        private void RemoveProduct(string displayName)
        {
            // Codes are gathered before any uninstall runs, so the registry enumeration is
            // finished before msiexec changes those keys.
            List<string> productCodes = new List<string>();
            foreach (string uninstallKey in UninstallKeys)
            {
                using (RegistryKey products = Registry.LocalMachine.OpenSubKey(uninstallKey))
                {
                    if (products == null)
                        continue;
                    foreach (string productKey in products.GetSubKeyNames())
                    {
                        using (RegistryKey product = products.OpenSubKey(productKey))
                        {
                            // The match is exact and case-sensitive; a product with no DisplayName
                            // yields null and never matches, and a name registered under several
                            // codes adds each code.
                            if (product != null && displayName == product.GetValue("DisplayName") as string)
                                productCodes.Add(BasicTools.chopProductCode((string)product.GetValue("UninstallString")));
                        }
                    }
                }
            }
            foreach (string productCode in productCodes)
            {
                // /x uninstalls by product code and /qn shows no UI; the exit code is not checked,
                // so a failed removal is silent.
                BasicTools.RunAndWait("msiexec", "/x " + productCode + " /qn");
            }
        }

        private static void DeleteFolder(string folder)
        {
            // A missing folder is a no-op; an existing one is deleted with all its contents.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
