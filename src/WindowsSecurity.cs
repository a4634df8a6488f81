using System;
using System.IO;
using System.Security.Principal;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace ElevatedRISInstaller
{
    /// <summary>
    /// Contains attributes and behaviors for determining local authentication scenarios
    /// </summary>
    public class WindowsSecurity
    {
        private Logger Log;

        public Boolean blnCanUserInstallComponents
        {
            get
            {
                return mCanUserInstallComponents;
            }
            set
            {
                mCanUserInstallComponents = value;
            }
        }

        public WindowsIdentity currentUser = WindowsIdentity.GetCurrent();

        private IdentityReference machineEveryOneGroup = null;
        private IdentityReference machineUsersGroup = null;

        private Boolean mCanUserInstallComponents = false;

        public WindowsSecurity(Logger aLog)
        {
            // elevate if required
            AppDomain myDomain = AppDomain.CurrentDomain;
            // Thread principals must be WindowsPrincipal for the cast in IsElevated to work, so
            // this has to run before ElevateIfRequired.
            myDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

            Log = aLog;
            ElevateIfRequired();
        }

        /// <summary>
        /// Test current execution role to determine if administrative privilege has been granted. Useful for assessing required 
        /// conditions for parent class to operate.
        /// </summary>
        /// <returns>True if executing with UAC granted admin rights.</returns>
        public Boolean IsElevated()
        {
            // test to determine if assembly has the required permissions
            return ((WindowsPrincipal)Thread.CurrentPrincipal).IsInRole(WindowsBuiltInRole.Administrator);

        }

        /// <summary>
        /// Request elevation explicitly at the application's instantiation. Will trigger UAC prompt if required.
        /// </summary>
        private void ElevateIfRequired()
        {

            // if we lack admin rights, set elevation - otherwise return void
            if (!IsElevated())
            {
                // grab the local name of the Administrator group
                string AdminGroupName = "";
                // Translating to NTAccount gives the localized name, so the group is matched by
                // its SID rather than by name.
                foreach (IdentityReference groupReference in currentUser.Groups)
                {
                    string GroupName = groupReference.Translate(typeof(NTAccount)).Value;
                    // if the user is not elevated, the well-known Admin SID will stil appear in the list
                    if (groupReference.Value == "S-1-5-32-544")
                    {
                        AdminGroupName = groupReference.Translate(typeof(NTAccount)).Value;
                        break;
                    }
                }

                // alert the user that we require elevation before proceeding
                PrincipalPermission permission = new PrincipalPermission(null, AdminGroupName);

                try
                {
                    // A failed demand is swallowed, so construction goes on without admin rights
                    // and callers must check IsElevated or the write tests themselves.
                    permission.Demand();
                }
                catch (SecurityException)
                {
                }
            }
        }

        public String GetUserProfilePath()
        {
            // try to get the program data where versions are to be stored
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        public String getProgramFilesPath()
        {
            string programFilesPath = "";
            // Determine if device is x86 or x64 architecture
            if (OSInfo.Architecture == OSInfo.ArchitectureType.x86)
                programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            else
                programFilesPath = System.Environment.GetEnvironmentVariable("programfiles");

            return programFilesPath;
        }

        /// <summary>
        /// Returns the first location where a test file can be written and deleted: the Lanvirio
        /// folder under Program Files if it exists, otherwise Program Files itself, otherwise the
        /// roaming profile. Returns an empty string when none of them is writable.
        /// </summary>
        public String DetermineInstallPath()
        {
            // tests if the RIS can be installed in the Program Files directory
            string ProgramFilesPath = getProgramFilesPath();

            try
            {
                // if Lanvirio directory exists, use it
                if (Directory.Exists(ProgramFilesPath + "\\Lanvirio"))
                {
                    string installDirectory = ProgramFilesPath + "\\Lanvirio";
                    // The write-then-delete probe throws on denied access, which moves the search
                    // to the per-user path.
                    File.WriteAllText(installDirectory + "\\temp.txt", "RIS Test, if this file exists, the RIS can be installed Per-System");
                    File.Delete(installDirectory + "\\temp.txt");
                    return installDirectory;
                }
                else
                {
                    File.WriteAllText(ProgramFilesPath + "\\temp.txt", "RIS Test, if this file exists, the RIS can be installed Per-System");
                    File.Delete(ProgramFilesPath + "\\temp.txt");
                    return ProgramFilesPath;
                }
            }
            catch (Exception e)
            {
                try
                {
                    string profilePath = GetUserProfilePath();
                    File.WriteAllText(profilePath + "\\temp.txt", "RIS Test, if this file exists, the RIS must be installed Per-User");
                    File.Delete(profilePath + "\\temp.txt");
                    return profilePath;
                }
                catch (Exception ee)
                {
                    // Both failure messages are logged, the profile error first and then the
                    // Program Files one.
                    Log.writeToLog("Determine Install Location\r\n\r\n" + ee.Message + "\r\n\r\n" + e.Message, true);
                }
            }
            return "";  // no valid path found

        }

        // test whether the user can write to the destination, determining how the program handles installation
        public void CanUserInstallComponents()
        {
            String ProgramFilesPath = getProgramFilesPath();

            try
            {
                // If Program Files does not exist nothing is probed, and the user is still
                // reported as able to install.
                if (Directory.Exists(ProgramFilesPath))
                {
                    File.WriteAllText(ProgramFilesPath + "\\temp.txt", "RIS Test, if this file exists, the RIS can be installed Per-System");
                    File.Delete(ProgramFilesPath + "\\temp.txt");
                }
                blnCanUserInstallComponents = true;
            }
            catch (Exception)
            {
                blnCanUserInstallComponents = false;
            }


        }


    }
}
