using System;
using System.Diagnostics;


namespace ElevatedRISInstaller.Tools
{
    static class BasicTools
    {
        public static string chopProductCode(string choppedProductCode)
        {
            // Returns the text from the first '{' to the end of the string, not just up to '}';
            // with no '{', IndexOf gives -1 and both the search for '}' and Substring throw.
            int startCodeIndex = choppedProductCode.IndexOf('{', 0);
            int endCodeIndex = choppedProductCode.IndexOf('}', startCodeIndex) ;

            return choppedProductCode.Substring(startCodeIndex, (choppedProductCode.Length - startCodeIndex));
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
