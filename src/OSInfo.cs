/*
 * Reports whether the OS is 64-bit and gives a readable Windows name, built from the kernel
 * version and the registry's ProductName to tell client and server editions apart.
 */
using System;
using Microsoft.Win32;

namespace ElevatedRISInstaller
{
    /// <summary>
    /// Architecture and marketing name of the operating system.
    /// </summary>
    public static class OSInfo
    {
        public enum ArchitectureType { x86, x64 }

        public static ArchitectureType Architecture
        {
            get
            {
                return Environment.Is64BitOperatingSystem ? ArchitectureType.x64 : ArchitectureType.x86;
            }
        }

        public static string Name
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                {
                    return os.VersionString;
                }
                // A missing value gives the default empty string; a missing key makes GetValue
                // return null, which the next line treats as not a server.
                string productName = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName", "") as string;
                bool server = productName != null && productName.Contains("Server");
                // Major*10+Minor folds the version into one number, so 6.1 gives 61 and 6.3 gives
                // 63; 10.0 gives 100 and, like any version not listed, falls back to the raw
                // version string.
                switch (os.Version.Major * 10 + os.Version.Minor)
                {
                    case 51: return "Windows XP";
                    case 52: return server ? "Windows Server 2003" : "Windows XP";
                    case 60: return server ? "Windows Server 2008" : "Windows Vista";
                    case 61: return server ? "Windows Server 2008 R2" : "Windows 7";
                    case 62: return server ? "Windows Server 2012" : "Windows 8";
                    case 63: return server ? "Windows Server 2012 R2" : "Windows 8.1";
                    default: return os.VersionString;
                }
            }
        }
    }
}
