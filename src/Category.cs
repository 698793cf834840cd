using System;
using System.Windows.Forms;

/// <summary>
/// Class manages Category functionality for the categories xml database
/// </summary>
namespace IdenityLock
{
    /// <summary>
    /// Class is the container for the Category objects;
    /// resembles the categories xml database
    /// </summary>
    internal class Category : IComparable
    {
        #region IComparable Member

        public int CompareTo(object x)
        {
            // The cast throws InvalidCastException if the argument is not a Category. A null
            // argument leads to a NullReferenceException when its fields are read.
            Category x2 = (Category)x;
            int _result = 0;

            // The order comes from the shared Instance's gSortPref, not from either compared
            // object. Set Instance.gSortPref before sorting, because a per-object gSortPref has no
            // effect here.
            switch (Instance.gSortPref)
            {
                case SortPref.AcctType:
                    // Ordinal depends on String.CompareTo, which is culture-sensitive. A null
                    // CatName on this object throws.
                    _result = this.CatName.CompareTo(x2.CatName);
                    if (_result == 0)
                    {
                        _result = -1 * this.UniqueID.CompareTo(x2.UniqueID);
                    }
                    break;
                case SortPref.UniqueID:
                    // UniqueID is a string, so ordering is textual: "10" sorts before "9".
                    _result = this.UniqueID.CompareTo(x2.UniqueID);
                    if (_result == 0)
                    {
                        _result = -1 * this.CatName.CompareTo(x2.CatName);
                    }
                    break;
            }

            return _result;

        }

        #endregion



        #region CTORs

        private SortPref m_SortPref;
        public SortPref gSortPref
        {
            get { return m_SortPref; }
            set { m_SortPref = value; }
        }

        public Category()
        {
        }

        /// <summary>
        /// All three values are stored as given, with no checks. Dirty is kept as a string, not a
        /// flag.
        /// </summary>
        public Category(string UniqueID, string CatName, string Dirty)
        {
            m_UniqueID = UniqueID;
            m_CatName = CatName;
            m_Dirty = Dirty;
        }
        #endregion

        #region Getters // Setters
        private string m_UniqueID;
        private string m_CatName;
        private string m_Dirty;

        /// <summary>
        /// This shared instance carries the sort preference that CompareTo reads. Its data fields
        /// stay null unless set.
        /// </summary>
        public static readonly Category Instance = new Category();//Allows other classes to gain access of the members of a class without invoking Class Definitions

        /// <summary>
        /// Returns the value of corresponding xml node children or category properties
        /// <value>
        ///     <see cref="UniqueID"/> | <see cref="CatName"/> | <see cref="Dirty"/> 
        /// </value>
        /// </summary>
        public string UniqueID
        {
            get { return m_UniqueID; }
            set { m_UniqueID = value; }
        }

        /// <summary>
        /// see <see cref="UniqueID"/>
        /// </summary>
        public string CatName
        {
            get { return m_CatName; }
            set { m_CatName = value; }
        }

        /// <summary>
        /// see <see cref="UniqueID"/>
        /// </summary>
        public string Dirty
        {
            get { return m_Dirty; }
            set { m_Dirty = value; }
        }

        #endregion

        public enum SortPref
        {
            AcctType = 0,
            UniqueID = 1
        }
    }
}
