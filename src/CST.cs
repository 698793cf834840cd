using System.Reflection;
using System.IO;

namespace IdenityLock
{
    /// <summary>
    /// Will Include:
    ///     File name constants
    ///     Edit Color constants
    ///     Registry key name constants
    ///     Utility functions
    /// </summary>
    public class CST//Constants Class
    {
        #region  Color Constants
        /// <summary>
        /// These are value names under which display settings are stored, not colours themselves.
        /// Renaming one orphans any setting already saved under the old name.
        /// </summary>
        public const string strValNameLogin = "LoginColor";
        public const string strValNameRecClr = "RecordColor";
        public const string strValListStyle = "ListStyle";
       #endregion

        #region Registry Constants

            public const string strKeyValueDelay = "Ddx";
            public const string strKeyName = "b7_89qann_p_ierB";
            public const string strKeyNameSftKey = "uia_1aqzx_4rll30";
            /// <summary>
            /// The same value name appears under three different key names, so each pair must be
            /// read together: key name plus value name.
            /// </summary>
            public const string strKeyValueSftKey = "Qxzc0vObmMGTR31OcfW21";
            public const string strKeyNameDemoKey = "P03mHsQYxzKzQmYo";
            public const string strKeyValueDemoDate = "Qxzc0vObmMGTR31OcfW21";
            public const string strKeyNameCulture = "r_rogEnioQQ_zxYo";
            public const string strKeyValueCulture = "Qxzc0vObmMGTR31OcfW21";
            /// <summary>
            /// File names were changed for production so as to not be easily associated with
            /// 
            /// Encrypted file of PW_Vault.xml
            /// </summary>
            public const string namePwvFile = "PW_Vault.pwv";
            public const string nameCatFile = "Categories.xml";
            public const string nameRegFile = "image.gid";
            public const string keyAppend = "KEY_APPEND_PLACEHOLDER";


        #endregion

        /// <summary>
        /// The constructor is private, so this is the only instance, and mCurrentFile and
        /// mEcrptCurrFile are shared program-wide state.
        /// </summary>
        public static readonly CST Instance = new CST();//Allows other classes to gain access of the members of a class without invoking Class Definitions
        

        #region Misc. Constants and File information

            private string _mCurrentFile;
            private string _mEcrptCurrFile;

            public string mCurrentFile
            {
                get
                {
                    return _mCurrentFile;
                }
                set
                {
                    _mCurrentFile = value;
                }
            }

            public string mEcrptCurrFile
            {
                get
                {
                    return _mEcrptCurrFile;
                }
                set
                {
                    _mEcrptCurrFile = value;
                }
            }

        #endregion

        

        private CST()
        {
        }

        #region Utility Methods

            public static string GetFilePath(string filename)
            {
                // The folder comes from the executing assembly's CodeBase, so files resolve beside
                // the program whatever the current directory is. For a CodeBase of "\Program
                // Files\App\App.exe" and "Categories.xml", the result is "\Program
                // Files\App\Categories.xml".
                string dirPath = GetFilePath();
                // A backslash is appended by hand, so the filename should be a bare name with no
                // leading separator.
                dirPath = dirPath + "\\" + filename;
                return dirPath;
            }
            public static string GetFilePath()
            {
                // Returns the folder with no trailing separator, so callers must add one before a
                // file name. A CodeBase may be a file:/// address, so it is read as a Uri.
                string dirPath = System.IO.Path.GetDirectoryName(new System.Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
                return dirPath;
            }

        #endregion
    }
}
