/*
 * Holds the application's shared state in one place: static lists of records, registrations,
 * category images and image lists, and per-instance settings reached through the single Instance
 * object. Each property only stores and returns its backing field, with no checks, events or side
 * effects. Every static list and image list starts as null, and the string and Form fields do too,
 * until other code assigns them, so callers must set them before use.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace IdenityLock
{
    public class Global
    {
        #region attributes

        // mAllRecs - Array of ALL records from XML file
        public static ArrayList mAllRecs;

        // mListRecsArray - Array of records that is currently displayed / OR records being displayed
        public static ArrayList mListRecsArray;

        /// <summary>
        /// Static like the other lists, so it is shared whether or not code goes through Instance.
        /// </summary>
        public static ArrayList mRegArray;

        // Array of all the category images
        public static ArrayList mCategoryArray;

        /// <summary>
        /// Both image lists stay null until assigned.
        /// </summary>
        public static ImageList smallImagesUp;
        public static ImageList largeImages;


        // Private member variables
        private RecViewStyle _listViewStyle;
        /// <summary>
        /// Backing fields start at their defaults: 0 for ints, false for bools, null for strings
        /// and the form.
        /// </summary>
        private int _tmrLen;
        private bool _isNewRecord;
        private string _selectedID;
        private string _mCurrentUser;
        private bool _mLoggedIn;
        private string _curUserKey;
        private int _pnlLoginColor;
        private int _pnlRecordColor;
        private Form _curForm;

        #endregion attributes

        #region properties

        // ListViewStyle
        public RecViewStyle ListViewStyle
        {
            // Because the field is zero-initialized, this returns details until set.
            get
            {
                return _listViewStyle;
            }
            set
            {
                _listViewStyle = value;
            }
        }
        /// <summary>
        /// Accepts any int, including zero or negative, with no range check.
        /// </summary>
        public int TmrLen
        {
            get
            {
                return _tmrLen;
            }
            set
            {
                _tmrLen = value;
            }
        }
        public bool IsNewRecord
        {
            get
            {
                return _isNewRecord;
            }
            set
            {
                _isNewRecord = value;
            }
        }
        public string SelectedID
        {
            get
            {
                return _selectedID;
            }
            set
            {
                _selectedID = value;
            }
        }
        public string CurrentUser
        {
            get
            {
                return _mCurrentUser;
            }
            set
            {
                _mCurrentUser = value;
            }
        }
        public bool LoggedIn
        {
            get
            {
                return _mLoggedIn;
            }
            set
            {
                _mLoggedIn = value;
            }
        }
        /// <summary>
        /// Holds the reference it is given and never clears it by itself, even when LoggedIn goes
        /// false.
        /// </summary>
        public string CurUserKey
        {
            get
            {
                return _curUserKey;
            }
            set
            {
                _curUserKey = value;
            }
        }

        /// <summary>
        /// The two panel colors are stored as raw ints, and nothing here converts or validates
        /// them.
        /// </summary>
        public int PnlLoginColor
        {
            get
            {
                return _pnlLoginColor;
            }
            set
            {
                _pnlLoginColor = value;
            }
        }

        public int PnlRecordColor
        {
            get
            {
                return _pnlRecordColor;
            }
            set
            {
                _pnlRecordColor = value;
            }
        }

        public Form CurrentForm
        {
            get
            {
                return _curForm;
            }
            set
            {
                _curForm = value;
            }
        }
        #endregion properties

        #region RecList

        // RecViewStyle - TreeView or List view
        public enum RecViewStyle
        {
            /// <summary>
            /// Being first, details has value 0, which makes it the default view style.
            /// </summary>
            details,
            tree
        };
        #endregion RecList

        #region Singleton
        /// <summary>
        /// Built once when the type is initialized, and the private constructor stops any other
        /// instance, so all callers share these property values.
        /// </summary>
        public static readonly Global Instance = new Global();
        private Global()
        {
        }
        #endregion
    }
}
