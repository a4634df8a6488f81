using System;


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

        static String risPathInsideTemp = @"\RISBackup\";
        static String tempPath = String.Empty;

    }

}
