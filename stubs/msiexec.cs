// Stand-in for Windows Installer (msiexec). A stand-in package is a text file with the lines
// ProductCode={...} and ProductName=...; "/i <package>" registers the product under the Uninstall key
// (DisplayName, UninstallString), "/x <code>" removes it. Exit codes as msiexec's: 1619 for a package
// that can't be read, 1605 for a product that isn't installed, 1639 for another command line.
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

static class MsiExec
{
    const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

    static int Main(string[] args)
    {
        string command = args.Length > 1 ? args[0].ToLowerInvariant() : "";
        if (command == "/i")
        {
            string[] lines = File.Exists(args[1]) ? File.ReadAllLines(args[1]) : new string[0];
            string code = Value(lines, "ProductCode="), name = Value(lines, "ProductName=");
            if (code == null || name == null)
                return 1619;
            using (RegistryKey product = Registry.LocalMachine.CreateSubKey(Uninstall + code))
            {
                product.SetValue("DisplayName", name);
                product.SetValue("UninstallString", "MsiExec.exe /X" + code);
            }
            return 0;
        }
        if (command == "/x")
        {
            using (RegistryKey product = Registry.LocalMachine.OpenSubKey(Uninstall + args[1]))
            {
                if (product == null)
                    return 1605;
            }
            Registry.LocalMachine.DeleteSubKeyTree(Uninstall + args[1]);
            return 0;
        }
        return 1639;
    }

    static string Value(string[] lines, string prefix)
    {
        return lines.Where(line => line.StartsWith(prefix)).Select(line => line.Substring(prefix.Length).Trim()).FirstOrDefault();
    }
}
