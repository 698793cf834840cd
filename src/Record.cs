/*
 * Holds one vault entry as plain string properties, which XmlSerializer writes and reads as an
 * array of Record; the public get and set pairs are what gets saved. Numbers are kept as text and
 * parsed by callers, so UniqueID and IconID must hold integer text.
 */
namespace IdenityLock
{
	/// <summary>
	/// One entry of a user's vault, as saved in the encrypted .pwv file. IconID is the index of
	/// the record's icon, kept as text; Label5 - Label10 are the captions of Field5 - Field10;
	/// Dirty "2" marks a deleted record, as with Category.
	/// </summary>
	public class Record
	{
		/// <summary>
		/// New IDs are one more than the largest present; tree nodes keep it in Tag, and the edit
		/// form matches it against Global.Instance.SelectedID.
		/// </summary>
		private string m_UniqueID;
		private string m_IconID;
		/// <summary>
		/// The category name; the tree groups records by the exact string through a Hashtable, so
		/// "Bank" and "bank" make two nodes.
		/// </summary>
		private string m_AcctType;
		private string m_AcctName;
		private string m_Username;
		private string m_Password;
		private string m_Label5;
		private string m_Label6;
		private string m_Label7;
		private string m_Label8;
		private string m_Label9;
		private string m_Label10;
		private string m_Field5;
		private string m_Field6;
		private string m_Field7;
		private string m_Field8;
		private string m_Field9;
		private string m_Field10;
		/// <summary>
		/// A record set to "2" stays in Global.mAllRecs, hidden from the list and tree, until a
		/// save with RecordOpts.deletedRecord drops it; the edit form writes "1".
		/// </summary>
		private string m_Dirty;

		public string UniqueID
		{
			get { return m_UniqueID; }
			set { m_UniqueID = value; }
		}

		public string IconID
		{
			get { return m_IconID; }
			set { m_IconID = value; }
		}

		public string AcctType
		{
			get { return m_AcctType; }
			set { m_AcctType = value; }
		}

		public string AcctName
		{
			get { return m_AcctName; }
			set { m_AcctName = value; }
		}

		public string Username
		{
			get { return m_Username; }
			set { m_Username = value; }
		}

		public string Password
		{
			get { return m_Password; }
			set { m_Password = value; }
		}

		public string Label5
		{
			get { return m_Label5; }
			set { m_Label5 = value; }
		}

		public string Label6
		{
			get { return m_Label6; }
			set { m_Label6 = value; }
		}

		public string Label7
		{
			get { return m_Label7; }
			set { m_Label7 = value; }
		}

		public string Label8
		{
			get { return m_Label8; }
			set { m_Label8 = value; }
		}

		public string Label9
		{
			get { return m_Label9; }
			set { m_Label9 = value; }
		}

		public string Label10
		{
			get { return m_Label10; }
			set { m_Label10 = value; }
		}

		public string Field5
		{
			get { return m_Field5; }
			set { m_Field5 = value; }
		}

		public string Field6
		{
			get { return m_Field6; }
			set { m_Field6 = value; }
		}

		public string Field7
		{
			get { return m_Field7; }
			set { m_Field7 = value; }
		}

		public string Field8
		{
			get { return m_Field8; }
			set { m_Field8 = value; }
		}

		public string Field9
		{
			get { return m_Field9; }
			set { m_Field9 = value; }
		}

		public string Field10
		{
			get { return m_Field10; }
			set { m_Field10 = value; }
		}

		public string Dirty
		{
			get { return m_Dirty; }
			set { m_Dirty = value; }
		}
	}
}
