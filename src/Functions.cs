using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace IdenityLock
{
	/// <summary>
	/// Shared helpers: the users' vault files, the registration file, categories, the record
	/// list and tree, and small drawing and clipboard tasks.
	/// </summary>
	public class Functions
	{
		/// <summary>
		/// What a save of the vault is for: a deleted record leaves the file, and a changed
		/// password becomes the key of later saves.
		/// </summary>
		public enum RecordOpts
		{
			newUser,
			newRecord,
			editRecord,
			deletedRecord,
			changePassword
		}

		#region Users and vault files

		/// <summary>
		/// Lists the users whose .pwv files lie beside the program.
		/// </summary>
		public static void FillUserNameArrayList(ComboBox comboUser)
		{
			comboUser.Items.Clear();
			foreach (string file in Directory.GetFiles(CST.GetFilePath(), "*.pwv"))
			{
				comboUser.Items.Add(Path.GetFileNameWithoutExtension(file));
			}
			if (comboUser.Items.Count > 0)
			{
				comboUser.SelectedIndex = 0;
			}
		}

		public static bool BlowIsUniqueUser(string userName)
		{
			return !File.Exists(CST.GetFilePath(userName + ".pwv"));
		}

		/// <summary>
		/// Writes Global.mAllRecs to the user's vault file, encrypted with the key.
		/// </summary>
		public static void BlowSaveDataToFile(string key, string path, RecordOpts option)
		{
			if (option == RecordOpts.deletedRecord)
			{
				for (int i = Global.mAllRecs.Count - 1; i >= 0; i--)
				{
					if (((Record)Global.mAllRecs[i]).Dirty == "2")
					{
						Global.mAllRecs.RemoveAt(i);
					}
				}
			}
			else if (option == RecordOpts.changePassword)
			{
				Global.Instance.CurUserKey = key;
			}
			SaveEncrypted(key, path, Global.mAllRecs.ToArray(typeof(Record)));
		}

		/// <summary>
		/// Reads a vault file into Global.mAllRecs; bLoad is false when the load succeeded and
		/// true for a wrong key or a bad file.
		/// </summary>
		public static void BlowLoadDataFromFile(string path, string key, out bool bLoad)
		{
			Record[] records = (Record[])LoadEncrypted(path, key, typeof(Record[]), out bLoad);
			if (!bLoad)
			{
				Global.mAllRecs = new ArrayList(records);
			}
		}

		/// <summary>
		/// Writes Global.mRegArray (owner, unlock key or "000", date) to the registration file.
		/// </summary>
		public static void BlowSaveRegToFile(string key, string path)
		{
			SaveEncrypted(key, path, Global.mRegArray.ToArray(typeof(string)));
		}

		public static void BlowLoadRegFromFile(string path, string key, out bool bLoad)
		{
			string[] regValues = (string[])LoadEncrypted(path, key, typeof(string[]), out bLoad);
			if (!bLoad)
			{
				Global.mRegArray = new ArrayList(regValues);
			}
		}

		private static void SaveEncrypted(string key, string path, object data)
		{
			MemoryStream xml = new MemoryStream();
			new XmlSerializer(data.GetType()).Serialize(xml, data);
			File.WriteAllBytes(path, Blowfish(true, key, xml.ToArray()));
		}

		private static object LoadEncrypted(string path, string key, Type type, out bool bLoad)
		{
			try
			{
				byte[] xml = Blowfish(false, key, File.ReadAllBytes(path));
				object data = new XmlSerializer(type).Deserialize(new MemoryStream(xml));
				bLoad = false;
				return data;
			}
			catch
			{
				bLoad = true;
				return null;
			}
		}

		/// <summary>
		/// Blowfish takes keys of 4 to 56 bytes, so its key is the SHA-256 of the password.
		/// </summary>
		private static byte[] Blowfish(bool encrypt, string password, byte[] data)
		{
			byte[] key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
			PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new EcbBlockCipher(new BlowfishEngine()));
			cipher.Init(encrypt, new KeyParameter(key));
			return cipher.DoFinal(data);
		}

		/// <summary>
		/// The trial date was written in the culture kept in the registry; gives it back in the
		/// current culture, so that DateTime.Parse reads it.
		/// </summary>
		public static void SysCulture(ref string date)
		{
			string culture = null;
			if (new WinReg().GetValue("r_rogEnioQQ_zxYo", "Qxev2yQreALOC75TruL82", ref culture))
			{
				culture = TeaCrypto.XTea.xTea.Decrypt(culture, "ENCRYPTION_KEY_PLACEHOLDER");
				date = DateTime.Parse(date, new CultureInfo(culture)).ToShortDateString();
			}
		}

		#endregion

		#region Records and categories

		/// <summary>
		/// Shows the records not deleted: in the list, whose order Global.mListRecsArray keeps,
		/// and in the tree, a node per category with each record under it.
		/// </summary>
		public static void PopulateListView(ListView listView, TreeView treeView)
		{
			Global.mListRecsArray = new ArrayList();
			Hashtable catNodes = new Hashtable();
			listView.Columns.Add("Account", 130, HorizontalAlignment.Left);
			listView.Columns.Add("Type", 106, HorizontalAlignment.Left);

			foreach (Record rec in Global.mAllRecs)
			{
				if (rec.Dirty == "2")
				{
					continue;
				}
				int icon = int.Parse(rec.IconID);
				Global.mListRecsArray.Add(rec);
				ListViewItem item = new ListViewItem(rec.AcctName, icon);
				item.SubItems.Add(rec.AcctType);
				listView.Items.Add(item);

				TreeNode catNode = (TreeNode)catNodes[rec.AcctType];
				if (catNode == null)
				{
					catNode = treeView.Nodes.Add(rec.AcctType);
					catNodes[rec.AcctType] = catNode;
				}
				TreeNode recNode = catNode.Nodes.Add(rec.AcctName);
				recNode.Tag = rec.UniqueID;
				recNode.ImageIndex = icon;
				recNode.SelectedImageIndex = icon;
			}
		}

		/// <summary>
		/// Reads Categories.xml into Global.mCategoryArray; no file means no categories yet.
		/// </summary>
		public static void FillCategoryArray()
		{
			Global.mCategoryArray = new ArrayList();
			string path = CST.GetFilePath(CST.nameCatFile);
			if (File.Exists(path))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(path);
				foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				{
					Global.mCategoryArray.Add(new Category(node["UniqueID"].InnerText,
						node["CatName"].InnerText, node["Dirty"].InnerText));
				}
			}
		}

		public static void AddCategory(string catName)
		{
			int id = 0;
			foreach (Category category in Global.mCategoryArray)
			{
				id = Math.Max(id, int.Parse(category.UniqueID) + 1);
			}
			Global.mCategoryArray.Add(new Category(id.ToString(), catName, "1"));
		}

		/// <summary>
		/// Writes Categories.xml, leaving out the categories marked deleted (Dirty "2").
		/// </summary>
		public static void SaveCategories(ArrayList categories)
		{
			using (XmlTextWriter writer = new XmlTextWriter(CST.GetFilePath(CST.nameCatFile), Encoding.UTF8))
			{
				writer.Formatting = System.Xml.Formatting.Indented;
				writer.WriteStartElement("Categories");
				foreach (Category category in categories)
				{
					if (category.Dirty != "2")
					{
						writer.WriteStartElement("Category");
						writer.WriteElementString("UniqueID", category.UniqueID);
						writer.WriteElementString("CatName", category.CatName);
						writer.WriteElementString("Dirty", category.Dirty);
						writer.WriteEndElement();
					}
				}
				writer.WriteEndElement();
			}
		}

		#endregion

		#region Drawing and clipboard

		/// <summary>
		/// Shows record icon iconID (0 - 24) at its 24-pixel size.
		/// </summary>
		public static void SetPicBox(PictureBox picBox, int iconID)
		{
			picBox.Image = (Image)Properties.Resources.ResourceManager.GetObject("Image" + iconID.ToString("00") + "_24b");
		}

		public static void DrawBlueBorder(Control control, PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(new Pen(Color.Blue), 0, 0, control.Width - 1, control.Height - 1);
		}

		public static void cut(TextBox textBox)
		{
			copy(textBox);
			textBox.SelectedText = "";
		}

		public static void copy(TextBox textBox)
		{
			Clipboard.SetDataObject(textBox.SelectedText);
		}

		public static void paste(IDataObject iData, TextBox textBox)
		{
			if (iData.GetDataPresent(DataFormats.Text))
			{
				textBox.SelectedText = (string)iData.GetData(DataFormats.Text);
			}
		}

		#endregion
	}
}
