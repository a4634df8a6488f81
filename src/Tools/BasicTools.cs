using System;
using System.Diagnostics;


namespace ElevatedRISInstaller.Tools
{
    static class BasicTools
    {
        public static string chopProductCode(string uninstallString)
        {
            // Returns the text from the first '{' up to and including the next '}'; with no '{',
            // or no '}' after it, IndexOf gives -1 and the search for '}' or Substring throws.
            int startCodeIndex = uninstallString.IndexOf('{', 0);
            int endCodeIndex = uninstallString.IndexOf('}', startCodeIndex) ;

            return uninstallString.Substring(startCodeIndex, (endCodeIndex - startCodeIndex + 1));
        }

        /// <summary>
        /// Runs a program without a window, waits for it and returns its exit code.
        /// </summary>
        public static int RunAndWait(string fileName, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, CreateNoWindow = true }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        static String risPathInsideTemp = @"\RISBackup\";
        static String tempPath = String.Empty;

    }

}
