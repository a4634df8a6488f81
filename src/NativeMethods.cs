using System;
using System.Runtime.InteropServices;
using ElevatedRISInstaller.Tools;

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
            return BasicTools.RunAndWait("regsvr32", "/s \"" + ocx + "\"") == 0;
        }

        public static bool UnRegister(string ocx)
        {
            return BasicTools.RunAndWait("regsvr32", "/u /s \"" + ocx + "\"") == 0;
        }
    }
}
