/*
 * Holds one download entry: a file name and its MD5 hash, both fixed at construction, plus an
 * expected hash that can be replaced later; ToString joins the name and hash with two spaces.
 */
namespace ElevatedRISInstaller
{
    public class ValidatedFileDownloadList
    {
        private string _MD5Hash;
        public string MD5Hash
        {
            get
            {
                return _MD5Hash;
            }
        }

        private string _FileName;
        public string FileName
        {
            get
            {
                return _FileName;
            }
        }

        // private as it's property-enforced with defined access rule
        private string _ValidHash;

        /// <summary>
        /// The only settable property here; the constructor also assigns it through this setter
        /// rather than the field.
        /// </summary>
        public string ValidHash
        {
            get
            {
                return _ValidHash;
            }
            set
            {
                _ValidHash = value;
            }
        }

        public ValidatedFileDownloadList(string aMD5Hash, string aFileName, string aValidHash)
        {
            _MD5Hash = aMD5Hash;
            _FileName = aFileName;
            this.ValidHash = aValidHash;
        }

        /// <summary>
        /// For example, file name "a.msi" and hash "ab12" give "a.msi  ab12".
        /// </summary>
        public override string ToString()
        {
            return FileName + "  " + MD5Hash;
        }
    }
}
