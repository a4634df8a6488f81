/*
 * Runs a borderless installer window that installs, upgrades, launches or removes a client
 * application and its supporting components. The constructor resolves the install base path,
 * parses the launch query into upper-cased Arguments, builds the install engine and reads the
 * server version. The first activation then picks a flow from the "mode" argument. Installs go
 * through InstallRIS, which may launch an up-to-date client instead, and then
 * StartInstallWorkflowAsync, which records the chosen option flags so InstallationFinishedCallBack
 * can create Start menu shortcuts and launch the client once the engine finishes. The component
 * buttons are shown only in Advanced mode and call the engine or the cleanup object directly, most
 * of them only when the user may install components.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Collections.Specialized;
using System.Security.Principal;
using System.Security.Permissions;

using System.IO;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Runtime.Hosting;
using System.Runtime.Versioning;
using System.Security;
using System.Threading;
using System.Reflection;
using RISCleanup;

using RISWebInstaller;


namespace ElevatedRISInstaller
{
    public partial class MainForm: Form
    {
        /// <summary>
        /// Built at the end of the constructor from RISWebLocation and the install base path; every
        /// install flow and the server version file go through it.
        /// </summary>
        private RISWebInstallerEngine risWebInstallerEngine;
        
        private RISCleanup.CleanupRIS risCleanup;

        /// <summary>
        /// Set by StartInstallWorkflowAsync to whether the last started flow was asked to download
        /// the cache as well.
        /// </summary>
        private bool downloadedCacheFromWebserver = false;
        /// <summary>
        /// Server folder the installer was launched from. It keeps its trailing slash, so
        /// CreateStartMenuShortCuts can append the deployment file name directly. It stays empty
        /// when the installer is not network deployed.
        /// </summary>
        private string RISWebLocation = "";

        /// <summary>
        /// Four-part version read from the server by SetRISVersionInfo. It stays empty if that read
        /// fails, so the version comparison in LaunchRISClientIfUpToDate can never match.
        /// </summary>
        private string versionOnline = "";
        private string dllsVersionOnline = "";

        private bool risNeedsUpgrade;
        private bool tryToInstallAllComponents;
        public Logger Log;
        private WindowsSecurity windowsSecurity;
        private ProcessManager processManager;

        /// <summary>
        /// Internal Property to handle the Arguments
        /// </summary>
        public NameValueCollection Arguments
        {
            get
            {
                return _Arguments;
            }
            // Every value is upper-cased in place and the keys are left as they are. This is why
            // each mode check compares against a literal passed through ToUpper.
            set
            {
                _Arguments = value;
                for (int i = 0; _Arguments != null && i < _Arguments.Count; i++)
                    _Arguments.Set(_Arguments.Keys[i].ToString(), _Arguments.Get(i).ToUpper());//convert Case to Upper
            }
        }

        private NameValueCollection _Arguments = new NameValueCollection();
        /// <summary>
        /// Guards OnActivated so the mode dispatch runs on the first activation only, not each time
        /// the window regains focus.
        /// </summary>
        private bool activated = false;
        /// <summary>
        /// Adds the Assemblies subfolder to the actual install location. It is set for the
        /// LimitedInstall mode and whenever the user may not install components.
        /// </summary>
        private bool currentInstallationIsLimited = false;
        private bool hotFixOnlyNeeded = false;

        /// <summary>
        /// Flags of the flow last started. InstallationFinishedCallBack reads them to decide
        /// whether to create shortcuts and launch the client.
        /// </summary>
        RISWebInstallerEngine.RISInstallationOptions _CurrentlyInstalledOptions = 0;

        /// <summary>
        /// The implicit values 0 to 3 line up with the integer GetSystemDEPPolicy returns, so
        /// casting that result maps onto this enum.
        /// </summary>
        public enum DepSystemPolicyType
        {
            /// <summary>
            /// AlwaysOff allows the OS to turn DEP off for the system.
            /// </summary>
            AlwaysOff = 0,
            /// <summary>
            /// AlwaysOn Turns DEP on for all system processes.
            /// </summary>
            AlwaysOn,
            /// <summary>
            /// OptIn enables the OS to turn DEP off; only DEP-aware processes have DEP enabled.
            /// </summary>
            OptIn,
            /// <summary>
            /// OptOut Turns DEP on for the whole system and lets the administrator specify DEP-aware applications that must have DEP disabled.
            /// </summary>
            OptOut
        }

        [DllImport("kernel32.dll")]
        static extern int GetSystemDEPPolicy();


        /// <summary>
        /// Launch prompts for a debugger only when none is attached; Break then stops here in
        /// either case.
        /// </summary>
        static void AttachDebugger()
        {
            if (!Debugger.IsAttached)
            {
                Debugger.Launch();
            }
            Debugger.Break();
        }

        [System.Security.Permissions.SecurityPermission(
      System.Security.Permissions.SecurityAction.Demand,
      ControlAppDomain = true)]
        public MainForm()
        {
            // Must run first, because every statement below reads or hides designer controls.
            InitializeComponent();

            risCleanup = new RISCleanup.CleanupRIS();

            // All action buttons start hidden; OnActivated shows them only for the Advanced mode.
            btnInstallFramework.Visible = false;
            btnUninstallFramework.Visible = false;

            btnInstallAll.Visible = false;
            btnInstallCrystal.Visible = false;
            btnInstallSM.Visible = false;
            btnRegisterDSOFramer.Visible = false;
            btnUninstallCrystal.Visible = false;
            btnUninstallRIS.Visible = false;
            btnUninstallSpeech.Visible = false;
            btnUnregisterDSOFramer.Visible = false;
            btnInstallRIS.Visible = false;

            //Special buttons
            btnClose.Visible = false;
            btnHotFix.Visible = false;
            btnUnInstallHotFix.Visible = false;

            // The logger writes to the hidden log text box and the status label; the log stays
            // hidden until Show Log toggles it.
            Log = new Logger(txtLog, lblLog);
            txtLog.Visible = false;

            windowsSecurity = new WindowsSecurity(Log);

            // Every "\Lanvirio" is stripped so the base can take "\Lanvirio\RIS" and the other
            // subpaths appended below.
            Program.RISClientInstallLocationBase = windowsSecurity.DetermineInstallPath().Replace(@"\Lanvirio","");

            // Called once here, ahead of every handler that reads blnCanUserInstallComponents.
            windowsSecurity.CanUserInstallComponents();

            // The close button is handed over so the process manager can act on it; btnClose_Click
            // tells Close from Cancel by its text.
            processManager = new ProcessManager(Log, btnClose, windowsSecurity);

            if (Program.IsNetworkDeployed)
            {
                // The last segment of the update location is the deployment file name; removing it
                // from the activation address, or without one from the update location, leaves the
                // folder the installer was launched from.
                string[] segments = Program.UpdateLocation.Segments;
                string deploymentFile = segments[segments.Length - 1];

                var deploymentFolder = (Program.ActivationUri ?? Program.UpdateLocation).AbsoluteUri.Replace(deploymentFile, "");
                // Arguments are parsed only when the launch address carries a query. Otherwise
                // they stay the empty collection set at the field.
                if (Program.ActivationUri != null && Program.ActivationUri.ToString() != "" && Program.ActivationUri.Query != "")
                {
                    Arguments = System.Web.HttpUtility.ParseQueryString(Program.ActivationUri.Query);

                    RISWebLocation = deploymentFolder.Replace(Program.ActivationUri.Query, "");
                }
                else
                {
                    RISWebLocation = deploymentFolder;
                }
                

                // Values are already upper-cased by the Arguments setter, so "true" and "elevated"
                // match in any case.
                if (Arguments != null && Arguments["debugvs"] != null)
                {
                    if (Arguments["debugvs"] ==  "true".ToUpper() || Arguments["debugvs"] == "elevated".ToUpper())
                    {
                        AttachDebugger();
                    }
                }
            }
            // Created after RISWebLocation is settled, because the engine receives it here.
            // SetRISVersionInfo must come after this, since it reads the version file through the
            // engine.
            risWebInstallerEngine = new RISWebInstallerEngine(RISWebLocation, Path.GetDirectoryName(Application.ExecutablePath), Program.RISClientInstallLocationBase);
            risWebInstallerEngine.InstallationFlowStatusChanged += new RISWebInstallerEngine.InstallationFlowStatusChangedDelegate(risWebInstallerEngine_InstallationFlowStatusChanged);

            SetRISVersionInfo();
        }

        /// <summary>
        /// Relays each status string from the engine's flow into the log and the status label.
        /// </summary>
        void risWebInstallerEngine_InstallationFlowStatusChanged(string newStatus)
        {
            Log.writeToLog(newStatus, true);
        }



        protected override void WndProc(ref Message m)
        {
            // On the custom show message, a minimized window is restored. Setting TopMost to true
            // and back raises the window above the others without leaving it pinned.
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                // get our current "TopMost" value (ours will always be false though)
                bool top = TopMost;
                // make our form jump to the top of everything
                TopMost = true;
                // set it back to whatever it was
                TopMost = top;
            }
            base.WndProc(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.StartPosition = FormStartPosition.CenterScreen;
            // Places the top-left corner 315 px left of and 184 px above the center of the primary
            // working area. For a 1920 by 1040 working area that is (645, 336).
            var location = new Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2 - 315, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - 184);
            this.Location = location;
        }

        protected override void OnActivated(EventArgs e)
        {
            if (!activated)
            {
                activated = true;

                // Advanced mode turns on DebugMode and shows the log toggle and all component
                // buttons. Because DebugMode is then true, the default branch below starts no
                // install, and the window waits for button clicks.
                if (Arguments["mode"] == "Advanced".ToUpper())
                {
                    btnShowLog.Visible = Program.DebugMode = true;

                    //Buttons
                    btnInstallFramework.Visible = true;
                    btnInstallAll.Visible = true;
                    btnInstallCrystal.Visible = true;
                    btnInstallSM.Visible = true;
                    btnRegisterDSOFramer.Visible = true;
                    btnUninstallCrystal.Visible = true;
                    btnUninstallRIS.Visible = true;
                    btnUninstallSpeech.Visible = true;
                    btnUnregisterDSOFramer.Visible = true;
                    btnInstallRIS.Visible = true;

                    btnUninstallFramework.Visible = true;
                }
                else
                {
                    btnShowLog.Visible = Program.DebugMode = false;
                }




                // Each mode string starts at most one flow. LimitedInstall switches the base path
                // to the user profile before installing. Uninstall removes everything and exits
                // unless DebugMode is on, and a missing or unknown mode installs only outside
                // DebugMode.
                if (Arguments["mode"] == "LaunchRIS".ToUpper())
                {
                    InstallRIS();
                }
                else if (Arguments["mode"] == "LimitedInstall".ToUpper())
                {
                    Program.RISClientInstallLocationBase = windowsSecurity.GetUserProfilePath();
                    currentInstallationIsLimited = true;
                    InstallRIS();
                }
                else if (Arguments["mode"] == "Uninstall".ToUpper())
                {
                    risCleanup.RISCleanup(true, true);
                    MessageBox.Show("Lanvirio RIS Client and all dependant components have been removed.");
                    if (!Program.DebugMode)
                    {
                        Environment.Exit(0);
                    }
                }
                else if (Arguments["mode"] == "FullInstallation".ToUpper())
                {
                    tryToInstallAllComponents = true;
                    InstallRIS();
                }
                else
                {
                    // default
                    if (!Program.DebugMode)
                    {
                        InstallRIS();
                    }
                }
            }
            else
            {
                // Only activations after the first are passed to the base class, which raises the
                // Activated event.
                base.OnActivated(e);
            }



        }

        /// <summary>
        /// Delete all files of a folder and its subfolders, then the folder itself
        /// </summary>
        /// <param name="folderPath">full folder path</param>
        private void DeleteAllFilesWithRecursion(string folderPath)
        {

            // A missing folder returns at once, with nothing deleted or logged.
            if (Directory.Exists(folderPath))
            {
                // Files across all subfolders are deleted one by one so that each result is
                // logged. A file that cannot be deleted is logged and skipped, and the loop goes
                // on.
                foreach (var filepath in Directory.GetFiles(folderPath, "*.*", SearchOption.AllDirectories))
                {
                    try
                    {
                        File.Delete(filepath);

                        Log.writeToLog(Path.GetFileName(filepath) + " deleted.", true);
                    }
                    catch(Exception e)
                    {
                        Log.writeToLog("Cannot delete " + filepath + " folder.\r\n" + e.Message, true);
                    }
                }
            }
            else{
                return;
            }

            try
            {
                // The recursive delete then removes the emptied subfolders and the folder itself.
                // A failure here is logged rather than thrown.
                Directory.Delete(folderPath,true);

                Log.writeToLog(folderPath + " folder deleted.", true);
            }
            catch (Exception e)
            {
                Log.writeToLog("Cannot delete " + folderPath + " folder.\r\n" + e.Message, true);
            }
        }
            
        private void InstallRIS()
        {
            risNeedsUpgrade = false;
            // An existing install, meaning folder, executable and version file all present, marks
            // this run as an upgrade. That upgrade flag is what allows the up-to-date check below.
            if (isRisInstalled()) { risNeedsUpgrade = true; }

            risWebInstallerEngine.WriteR2WorkstationConfig();

            Log.writeToLog("Uninstalling old versions of RIS.", true);

            RISWebInstallerEngine.RISInstallationOptions optionsToInstall;

            // A running client ends the call before any install flow starts.
            if (processManager.isRISClientRunning())
            {
                return;
            }

            // For an upgrade whose installed version equals the server version, the client is
            // launched and nothing is reinstalled.
            if (risNeedsUpgrade && LaunchRISClientIfUpToDate())
            {
                return;
            }

            optionsToInstall = 0;
            hotFixOnlyNeeded = false;

            if (!hotFixOnlyNeeded)
            {
                // Users who may install components get the InstallRIS flag. Other users get the
                // logged-user variant and are marked limited, which sends the files to the
                // Assemblies subfolder.
                if(windowsSecurity.blnCanUserInstallComponents)
                {
                    optionsToInstall |= RISWebInstallerEngine.RISInstallationOptions.InstallRIS;
                }
                else
                {
                    currentInstallationIsLimited = true;
                    optionsToInstall |= RISWebInstallerEngine.RISInstallationOptions.InstallRISLogedUserMode;
                }

                // Outside LimitedInstall mode, users who may install components also get .NET,
                // Crystal, diagnostics, SpeechMagic and SpeechMagic configuration. A limited user
                // gets only the client, whatever the mode.
                if (Arguments["mode"] != "LimitedInstall".ToUpper())
                {
                    if(windowsSecurity.blnCanUserInstallComponents)
                    {
                         optionsToInstall |= (RISWebInstallerEngine.RISInstallationOptions.InstallDotNet |
                    RISWebInstallerEngine.RISInstallationOptions.InstallCrystal | RISWebInstallerEngine.RISInstallationOptions.InstallDiagnostics | RISWebInstallerEngine.RISInstallationOptions.InstallSpeechMagic | RISWebInstallerEngine.RISInstallationOptions.InstallSpeechMagicConfiguration);
                    }
                }
            }

            // Client installs always ask the engine to download the cache too. The component
            // buttons pass false instead.
            StartInstallWorkflowAsync(optionsToInstall, true); 
        }

        /// <summary>
        /// Called when the installation flow has finished
        /// </summary>
        private void InstallationFinishedCallBack()
        {
            // Only flows that included either client flag create shortcuts and launch the client.
            // A component-only flow, such as the Crystal or .NET button, ends silently.
            if ((_CurrentlyInstalledOptions & RISWebInstallerEngine.RISInstallationOptions.InstallRIS) == RISWebInstallerEngine.RISInstallationOptions.InstallRIS || (_CurrentlyInstalledOptions & RISWebInstallerEngine.RISInstallationOptions.InstallRISLogedUserMode) == RISWebInstallerEngine.RISInstallationOptions.InstallRISLogedUserMode)
            {
                CreateStartMenuShortCuts();
                processManager.LaunchRISApplication();
            }
        }

        /// <summary>
        /// Launch RIS If Up To Date.
        /// </summary>
        /// <returns></returns>
        private bool LaunchRISClientIfUpToDate()
        {
            // Uses the same location rule as StartInstallWorkflowAsync, with the Assemblies
            // subfolder for limited installs.
            Program.RISClientInstallActualLocation = Program.RISClientInstallLocationBase + @"\Lanvirio\RIS" + (currentInstallationIsLimited ? @"\Assemblies" : string.Empty);
            // The assembly is loaded from a byte array rather than from its path, so the file is
            // not held open afterwards. A missing or unreadable executable throws out of this
            // method, since there is no catch here.
            byte[] assemblyBytes = File.ReadAllBytes(Program.RISClientInstallActualLocation + @"\Lanvirio RIS.exe");
            Thread.Sleep(100);
               var currentRISClientVersion = System.Reflection.Assembly.Load(assemblyBytes).GetName().Version.ToString();

            if(versionOnline == currentRISClientVersion)
            {   
                
                processManager.LaunchRISApplication();

                return true;
            }

            return false;
        }

        private bool isRisInstalled()
        {
            // Checks the plain RIS folder without the Assemblies subfolder, and needs the folder,
            // the executable and the version text file all to exist.
            if (Directory.Exists(Program.RISClientInstallLocationBase + "\\Lanvirio\\RIS") && File.Exists(Program.RISClientInstallLocationBase + "\\Lanvirio\\RIS\\Lanvirio RIS.exe") && File.Exists(Program.RISClientInstallLocationBase + "\\Lanvirio\\RIS\\r2ui_version.txt")) return true;
            else return false;
        }

        //---------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Creates three menu selections in start->programs titled Lanvirio: launchRIS, uninstall, 
        /// maintenance(advanced install) for the client installer 
        /// </summary>
        private void CreateStartMenuShortCuts()
        {
            string destination = "";
            try
            {
                string deploymentUrl = RISWebLocation + "RISClientInstaller.application";
                string shortcutHeader = "[InternetShortcut]\r\nURL=";
                // A base path under Program Files gets the all-users Start menu, with the folder
                // chosen by the OS name. Any other base path gets the current user's Start menu.
                if (Program.RISClientInstallLocationBase.Contains("Program Files"))
                {
                    // vista win 7 win 8
                    if ((OSInfo.Name == "Windows Vista") || (OSInfo.Name == "Windows 7") || (OSInfo.Name == "Windows 8") || (OSInfo.Name == "Windows Server 2008"))
                    {
                        destination = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\Start Menu\\Programs\\Lanvirio";
                    }
                    else
                    {
                        destination = Environment.GetEnvironmentVariable("ALLUSERSPROFILE") + "\\Start Menu\\Programs\\Lanvirio";
                    }
                }
                else
                {
                    destination = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu) + "\\Programs\\Lanvirio";
                }
                //Clean destination folder
                DeleteAllFilesWithRecursion(destination);

                Directory.CreateDirectory(destination);


                // Each shortcut is an internet shortcut file that points back to the deployment
                // with a mode query. Launching it reaches OnActivated through the activation
                // address. The icon address is the same folder with the application file name
                // removed.
                string launchShortcut = shortcutHeader + deploymentUrl + "?mode=LaunchRIS" + "\r\nIconFile=" + deploymentUrl.Replace("RISClientInstaller.application", "") + "CSHico.ico\r\nIconIndex=0\r\n";
                File.WriteAllText(destination + "\\LaunchRIS.url", launchShortcut);
                Log.writeToLog("Start Menu Shortcut " + destination + "\\LaunchRIS.url created.", true);



                string uninstallShortcut = shortcutHeader + deploymentUrl + "?mode=Uninstall" + "\r\nIconFile=" + deploymentUrl.Replace("RISClientInstaller.application", "") + "CSHico.ico\r\nIconIndex=0\r\n";
                File.WriteAllText(destination + "\\Uninstall.url", uninstallShortcut);
                Log.writeToLog("Start Menu Shortcut " + destination + "\\Uninstall.url created.", true);



                string maintenanceShortcut = shortcutHeader + deploymentUrl + "?mode=Advanced" + "\r\nIconFile=" + deploymentUrl.Replace("RISClientInstaller.application", "") + "CSHico.ico\r\nIconIndex=0\r\n";
                File.WriteAllText(destination + "\\Maintenance.url", maintenanceShortcut);
                Log.writeToLog("Start Menu Shortcut " + destination + "\\Maintenance.url created.", true);
            }
            catch (Exception exception)
            {
                // Any failure while clearing the folder or writing a shortcut is logged, and the
                // callback still goes on to launch the client.
                Log.writeToLog("Unable to create Start Menu Shortcuts\r\n\r\n" + exception.Message, true);
            }
        }
        //------------------------------------------------
        private void SetRISVersionInfo()
        {
            try
            {
                //get RIS version from version file on server
                string content = risWebInstallerEngine.GetR2UIVersionFile();

                // The version file is expected to hold the build line first and the commercial
                // version line second, separated by CRLF.
                string[] versions = content.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                lbl_CommercialVersion.Text = versions[1].Replace("var ComVersion = '", "").Replace("';", "");

                // For "var version = '5.1.0.27';" this gives the parts 5, 1, 0 and 27, and the build label
                // shows "Build" over "27".
                string[] buildversion = versions[0].Replace("var version = '", "").Replace("';", "").Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);


                lbl_BuildVersion.Text = "Build\r\n" + buildversion[3];


                // Rebuilt from the first four parts only, so any fifth part is dropped from the
                // comparison value.
                versionOnline = buildversion[0] + "." + buildversion[1] + "." + buildversion[2] + "." + buildversion[3];//define version to use global



            }
            catch
            {
                // Any failure, such as fewer than two lines or fewer than four version parts,
                // shows Debug labels and leaves versionOnline empty.
                lbl_CommercialVersion.Text = "Debug";
                lbl_BuildVersion.Text = "  Debug";
                
            }

        }

        private void uninstall_Recorder()
        {
            risCleanup.removeSMRecord();
            Log.writeToLog("SpeechMagic Recorder uninstall complete.", true);

        }

        private void uninstall_InterActive()
        {
            risCleanup.removeSMInteractive();
            Log.writeToLog("SpeechMagic InterActive uninstall complete.", true);
        }


        private void uninstall_InitialTraining()
        {
            risCleanup.removeSMInitialTraining();
            Log.writeToLog("SpeechMagic Initial Training uninstall complete.", true);
        }

        /// <summary>
        /// Returns false without removing anything while the client runs. Admins get the full
        /// cleanup; other users get only the limited-install removal.
        /// </summary>
        private bool UninstallRIS()
        {
            if (processManager.isRISClientRunning())
            {
                return false;
            }
            if(windowsSecurity.blnCanUserInstallComponents) 
                 risCleanup.RISCleanup( false, true);
            else
                risCleanup.removeRISLimitedInstall(true);
            return true;
        }

        private void lblDisclaimerLink_Click(object sender, EventArgs e)
        {

            var disclaimTxt = "Notice: \nThis Software is confidential and proprietary information of Lanvirio Company (\"Lanvirio\") and/or its suppliers. This Software can be used only by authorized licensees of Lanvirio. Your use of this Software is subject to the terms and conditions set forth in the Lanvirio Software License Agreement provided with the purchase of the Software. Unauthorized or improper use of this system may result in administrative disciplinary action and civil and criminal penalties. LOG OFF IMMEDIATELY if you are not an authorized licensee.\n\nDisclaimer: \nIN NO EVENT WILL Lanvirio OR ITS SUPPLIERS OR DEALERS BE LIABLE TO YOU FOR ANY DIRECT, INDIRECT, INCIDENTAL, OR CONSEQUENTIAL DAMAGES, INCLUDING ANY LOST PROFITS, LOST SAVINGS OR OTHER DAMAGES ARISING OUT OF THE USE OR INABILITY TO USE THE SOFTWARE EVEN IF ADVISED OF THE POSSIBILITY OF SUCH DAMAGES, NOR SHALL Lanvirio BE LIABLE FOR ANY BODILY INJURY AND/OR PROPERTY DAMAGE ARISING FROM THE USE OF THE SOFTWARE. \nSome states and countries, including Australia, do not allow the limitation or exclusion of liability for incidental or consequential damages, or have legislation which restricts the limitation or exclusion of liability, so the above limitation may not apply to you.\n\nCopyright ©2009 by Lanvirio, All Rights Reserved.";

            // Newlines are swapped for the platform line break so the message box shows the
            // paragraph breaks.
            MessageBox.Show(disclaimTxt.Replace("\n", System.Environment.NewLine));
        }

        private void lblPrivacyLink_Click(object sender, EventArgs e)
        {
            var privacyTxt = @"Unauthorized use is prohibited. By Use of or Access to this system, users consent to monitoring and review of their use in accordance with the policies and procedures of the owning institution.";

            MessageBox.Show(privacyTxt.Replace("\n", System.Environment.NewLine));
        }

        private void btnInstallSM_Click(object sender, EventArgs e)
        {
            if(windowsSecurity.blnCanUserInstallComponents)
            {
                // The three speech-related flags only. The cache is not downloaded, and the finish
                // callback will not launch the client.
                RISWebInstallerEngine.RISInstallationOptions optionsToInstall = (RISWebInstallerEngine.RISInstallationOptions.InstallDiagnostics | RISWebInstallerEngine.RISInstallationOptions.InstallSpeechMagic | RISWebInstallerEngine.RISInstallationOptions.InstallSpeechMagicConfiguration); //Equal to 56
                StartInstallWorkflowAsync(optionsToInstall,false);
            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            // The same button serves as Close and Cancel, and its current text picks the action.
            var sendingButton = (Button)sender;
            if (sendingButton.Text == "Close")
            {
                Close();
                if(processManager!=null && processManager.processWorker !=null)
                {
					// The background worker is cancelled and disposed before the process exits
					// with code 0.
					processManager.processWorker.CancelAsync();
					processManager.processWorker.Dispose();
                }
                

                Environment.Exit(0);
            }
            else if (sendingButton.Text == "Cancel")
            {
                // Cancel only sets a shared flag; the running flow is expected to read it.
                Program.CancelPending = true;
            }


        }

        private void btnUninstallSpeech_Click(object sender, EventArgs e)
        {
            
            if(windowsSecurity.blnCanUserInstallComponents)
            {
                uninstall_Recorder();
                uninstall_InterActive();
                uninstall_InitialTraining();

                // The speech folder is removed recursively only when both it and its parent exist.
                if (Directory.Exists(Program.RISClientInstallLocationBase + @"\Lanvirio") && Directory.Exists(Program.RISClientInstallLocationBase + @"\Lanvirio\Speech Magic"))
                {
                    Directory.Delete(Program.RISClientInstallLocationBase + @"\Lanvirio\Speech Magic",true);
                }
            }
           
        }

        private void btnUninstallCrystal_Click(object sender, EventArgs e)
        {
            if(windowsSecurity.blnCanUserInstallComponents)
            {
                // Each of the three runtimes is removed in turn, with a log line before and after
                // each removal.
                Log.writeToLog("Removing legacy CrystalReports 2008 Runtime.", true);
                risCleanup.removeOldCrystalReports();
                Log.writeToLog("Legacy CrystalReports 2008 Runtime uninstalled.", true);


                Log.writeToLog("Removing SAP Crystal Reports runtime engine for .NET Framework (32-bit).", true);
                risCleanup.removeCrystalReports32Bit();
                Log.writeToLog("SAP Crystal Reports runtime engine for .NET Framework (32-bit) uninstalled.", true);

                Log.writeToLog("Removing SAP Crystal Reports runtime engine for .NET Framework (64-bit).", true);
                risCleanup.removeCrystalReports64Bit();
                Log.writeToLog("SAP Crystal Reports runtime engine for .NET Framework (64-bit) uninstalled.", true);
            }

        }

        private void btnRegisterDSOFramer_Click(object sender, EventArgs e)
        {
            if(windowsSecurity.blnCanUserInstallComponents)
            {
                // The control is registered from the plain RIS folder, which is not the Assemblies
                // subfolder used by limited installs.
                if (NativeMethods.Register(Program.RISClientInstallLocationBase + "\\Lanvirio\\RIS\\dsoframer.ocx"))
                {
                    Log.writeToLog("dsoframer.ocx registration success.", true);
                }
                else
                {
                    Log.writeToLog("dsoframer.ocx registration failed.", true);
                }
            }
           
        }

        private void btnUnregisterDSOFramer_Click(object sender, EventArgs e)
        {
            if(windowsSecurity.blnCanUserInstallComponents)
            {
                if (NativeMethods.UnRegister(Program.RISClientInstallLocationBase + "\\Lanvirio\\RIS\\dsoframer.ocx"))
                    Log.writeToLog("dsoframer.ocx deregistration success.", true);
                else
                    Log.writeToLog("dsoframer.ocx deregistration failed.", true);
            }
           

        }

        private void btnInstallAll_Click(object sender, EventArgs e)
        {
            // The flag is cleared as soon as InstallRIS returns. Since the engine runs
            // asynchronously, that can happen before the installation ends.
            tryToInstallAllComponents = true;
            InstallRIS();
            tryToInstallAllComponents = false;
            
        }

        private void btnInstallRIS_Click(object sender, EventArgs e)
        {
          
            InstallRIS();
        }

        private void btnInstallCrystal_Click(object sender, EventArgs e)
        {
            RISWebInstallerEngine.RISInstallationOptions optionsToInstall = RISWebInstallerEngine.RISInstallationOptions.InstallCrystal;

            StartInstallWorkflowAsync(optionsToInstall,false);
        }

        /// <summary>
        /// Configure installation flow of the RIS based on options
        /// </summary>
        /// <param name="installationToPerform"></param>
        private void StartInstallWorkflowAsync(RISWebInstallerEngine.RISInstallationOptions installationToPerform,bool DownloadCacheAlongWithTheInstallation)
        {
            // Must be set before the engine starts, since InstallationFinishedCallBack reads it
            // when the flow ends.
            _CurrentlyInstalledOptions = installationToPerform;

            // Recomputed on every start, so a limited flag set by InstallRIS just before this call
            // moves the target into the Assemblies subfolder.
            Program.RISClientInstallActualLocation = Program.RISClientInstallLocationBase + @"\Lanvirio\RIS" + (currentInstallationIsLimited ? @"\Assemblies" : string.Empty);
            risWebInstallerEngine.ConfigureInstallationFlowAndStartAsync(installationToPerform, Program.RISClientInstallActualLocation, DownloadCacheAlongWithTheInstallation, Program.DebugMode, new Action(InstallationFinishedCallBack));
            downloadedCacheFromWebserver = DownloadCacheAlongWithTheInstallation;
    
        }

        private void btnShowLog_Click(object sender, EventArgs e)
        {
            // Toggles the log box, which sits over the right part of the window.
            txtLog.Visible =!(txtLog.Visible);
        }

        private void btnUninstallRIS_Click(object sender, EventArgs e)
        {
           
            UninstallRIS();
            
            
        }

        private void btnInstallFramework_Click(object sender, EventArgs e)
        {
            RISWebInstallerEngine.RISInstallationOptions optionsToInstall = RISWebInstallerEngine.RISInstallationOptions.InstallDotNet;

           StartInstallWorkflowAsync(optionsToInstall,false);
        }

        private void btnUninstallFramework_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Uninstallating .netFramework not supported");
        }

    }
}
