using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ElevatedRISInstaller
{
    /// <summary>
    /// The second-instance window message and the OCX registration through regsvr32.
    /// </summary>
    internal static class NativeMethods
    {
        public const int HWND_BROADCAST = 0xffff;

        // user32 exists only on Windows; elsewhere -1, which no message has
        public static readonly int WM_SHOWME = Environment.OSVersion.Platform == PlatformID.Win32NT ? RegisterWindowMessage("WM_SHOWME") : -1;

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        private static extern int RegisterWindowMessage(string message);

        public static bool Register(string ocx)
        {
            return RunRegsvr32("/s \"" + ocx + "\"");
        }

        public static bool UnRegister(string ocx)
        {
            return RunRegsvr32("/u /s \"" + ocx + "\"");
        }

        private static bool RunRegsvr32(string arguments)
        {
            using (Process regsvr32 = Process.Start(new ProcessStartInfo("regsvr32", arguments) { UseShellExecute = false, CreateNoWindow = true }))
            {
                regsvr32.WaitForExit();
                return regsvr32.ExitCode == 0;
            }
        }
    }
}
