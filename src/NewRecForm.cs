/*
 * Builds the record form and moves one Record between its controls and Global.mAllRecs. The
 * constructor gives the toolbar its images and calls LoadControls, which either fills in default
 * captions or copies in the record found by FindRecord. Saving builds a Record from the fields,
 * adds it or puts it in place of the old one, writes the whole list to the user's .pwv file and
 * returns to the main form through CloseForm. Key releases restart the idle timer, and a tick
 * quits the application.
 */
using System;
using System.Windows.Forms;

namespace IdenityLock
{
	/// <summary>
	/// Creates a new record, or edits the selected one, and saves it to the user's vault.
	/// </summary>
	public class NewRecForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelFields;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.ComboBox comboCategory;
		private System.Windows.Forms.Label lblIcon;
		private System.Windows.Forms.NumericUpDown numIcon;
		private System.Windows.Forms.PictureBox picBoxIcon;
		private System.Windows.Forms.Label lblAcctName;
		private System.Windows.Forms.TextBox txtBoxAcctName;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.TextBox txtBoxUsername;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtBoxPassword;
		private System.Windows.Forms.TextBox txtBoxLabel5;
		private System.Windows.Forms.TextBox txtBoxField5;
		private System.Windows.Forms.TextBox txtBoxLabel6;
		private System.Windows.Forms.TextBox txtBoxField6;
		private System.Windows.Forms.TextBox txtBoxLabel7;
		private System.Windows.Forms.TextBox txtBoxField7;
		private System.Windows.Forms.TextBox txtBoxLabel8;
		private System.Windows.Forms.TextBox txtBoxField8;
		private System.Windows.Forms.TextBox txtBoxLabel9;
		private System.Windows.Forms.TextBox txtBoxField9;
		private System.Windows.Forms.TextBox txtBoxLabel10;
		private System.Windows.Forms.TextBox txtBoxField10;
		private IdleTimer timerNewRec;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBar toolBarNewRec;
		/// <summary>
		/// The main form that opened this one; CloseForm passes it, through MainFormReturnUpdate,
		/// whether a record was saved.
		/// </summary>
		private MainForm m_Form;

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelFields = new System.Windows.Forms.Panel();
			this.lblCategory = new System.Windows.Forms.Label();
			this.comboCategory = new System.Windows.Forms.ComboBox();
			this.lblIcon = new System.Windows.Forms.Label();
			this.numIcon = new System.Windows.Forms.NumericUpDown();
			this.picBoxIcon = new System.Windows.Forms.PictureBox();
			this.lblAcctName = new System.Windows.Forms.Label();
			this.txtBoxAcctName = new System.Windows.Forms.TextBox();
			this.lblUsername = new System.Windows.Forms.Label();
			this.txtBoxUsername = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtBoxPassword = new System.Windows.Forms.TextBox();
			this.txtBoxLabel5 = new System.Windows.Forms.TextBox();
			this.txtBoxField5 = new System.Windows.Forms.TextBox();
			this.txtBoxLabel6 = new System.Windows.Forms.TextBox();
			this.txtBoxField6 = new System.Windows.Forms.TextBox();
			this.txtBoxLabel7 = new System.Windows.Forms.TextBox();
			this.txtBoxField7 = new System.Windows.Forms.TextBox();
			this.txtBoxLabel8 = new System.Windows.Forms.TextBox();
			this.txtBoxField8 = new System.Windows.Forms.TextBox();
			this.txtBoxLabel9 = new System.Windows.Forms.TextBox();
			this.txtBoxField9 = new System.Windows.Forms.TextBox();
			this.txtBoxLabel10 = new System.Windows.Forms.TextBox();
			this.txtBoxField10 = new System.Windows.Forms.TextBox();
			this.timerNewRec = new IdleTimer();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarNewRec = new System.Windows.Forms.ToolBar();
			this.panelFields.SuspendLayout();
			this.SuspendLayout();
			// pictureBox1
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// panelFields
			this.panelFields.AutoScroll = true;
			this.panelFields.Controls.Add(this.lblCategory);
			this.panelFields.Controls.Add(this.comboCategory);
			this.panelFields.Controls.Add(this.lblIcon);
			this.panelFields.Controls.Add(this.numIcon);
			this.panelFields.Controls.Add(this.picBoxIcon);
			this.panelFields.Controls.Add(this.lblAcctName);
			this.panelFields.Controls.Add(this.txtBoxAcctName);
			this.panelFields.Controls.Add(this.lblUsername);
			this.panelFields.Controls.Add(this.txtBoxUsername);
			this.panelFields.Controls.Add(this.lblPassword);
			this.panelFields.Controls.Add(this.txtBoxPassword);
			this.panelFields.Controls.Add(this.txtBoxLabel5);
			this.panelFields.Controls.Add(this.txtBoxField5);
			this.panelFields.Controls.Add(this.txtBoxLabel6);
			this.panelFields.Controls.Add(this.txtBoxField6);
			this.panelFields.Controls.Add(this.txtBoxLabel7);
			this.panelFields.Controls.Add(this.txtBoxField7);
			this.panelFields.Controls.Add(this.txtBoxLabel8);
			this.panelFields.Controls.Add(this.txtBoxField8);
			this.panelFields.Controls.Add(this.txtBoxLabel9);
			this.panelFields.Controls.Add(this.txtBoxField9);
			this.panelFields.Controls.Add(this.txtBoxLabel10);
			this.panelFields.Controls.Add(this.txtBoxField10);
			this.panelFields.Location = new System.Drawing.Point(0, 30);
			this.panelFields.Name = "panelFields";
			this.panelFields.Size = new System.Drawing.Size(240, 206);
			// lblCategory
			this.lblCategory.Location = new System.Drawing.Point(2, 8);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new System.Drawing.Size(74, 18);
			this.lblCategory.Text = "Acct Type:";
			this.lblCategory.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// comboCategory
			this.comboCategory.Location = new System.Drawing.Point(78, 6);
			this.comboCategory.Name = "comboCategory";
			this.comboCategory.Size = new System.Drawing.Size(100, 22);
			this.comboCategory.TabIndex = 0;
			// lblIcon
			this.lblIcon.Location = new System.Drawing.Point(2, 32);
			this.lblIcon.Name = "lblIcon";
			this.lblIcon.Size = new System.Drawing.Size(74, 18);
			this.lblIcon.Text = "Icon:";
			this.lblIcon.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// numIcon
			this.numIcon.Location = new System.Drawing.Point(78, 30);
			this.numIcon.Maximum = new decimal(24);
			this.numIcon.Name = "numIcon";
			this.numIcon.Size = new System.Drawing.Size(50, 22);
			this.numIcon.TabIndex = 1;
			this.numIcon.ValueChanged += new System.EventHandler(this.numIcon_ValueChanged);
			// picBoxIcon
			this.picBoxIcon.Location = new System.Drawing.Point(184, 4);
			this.picBoxIcon.Name = "picBoxIcon";
			this.picBoxIcon.Size = new System.Drawing.Size(24, 24);
			this.picBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// lblAcctName
			this.lblAcctName.Location = new System.Drawing.Point(2, 56);
			this.lblAcctName.Name = "lblAcctName";
			this.lblAcctName.Size = new System.Drawing.Size(74, 18);
			this.lblAcctName.Text = "Acct Name:";
			this.lblAcctName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtBoxAcctName
			this.txtBoxAcctName.Location = new System.Drawing.Point(78, 54);
			this.txtBoxAcctName.Name = "txtBoxAcctName";
			this.txtBoxAcctName.Size = new System.Drawing.Size(130, 21);
			this.txtBoxAcctName.TabIndex = 2;
			// lblUsername
			this.lblUsername.Location = new System.Drawing.Point(2, 80);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(74, 18);
			this.lblUsername.Text = "Username:";
			this.lblUsername.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtBoxUsername
			this.txtBoxUsername.Location = new System.Drawing.Point(78, 78);
			this.txtBoxUsername.Name = "txtBoxUsername";
			this.txtBoxUsername.Size = new System.Drawing.Size(130, 21);
			this.txtBoxUsername.TabIndex = 3;
			// lblPassword
			this.lblPassword.Location = new System.Drawing.Point(2, 104);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(74, 18);
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtBoxPassword
			this.txtBoxPassword.Location = new System.Drawing.Point(78, 102);
			this.txtBoxPassword.Name = "txtBoxPassword";
			this.txtBoxPassword.Size = new System.Drawing.Size(130, 21);
			this.txtBoxPassword.TabIndex = 4;
			// txtBoxLabel5
			this.txtBoxLabel5.Location = new System.Drawing.Point(2, 126);
			this.txtBoxLabel5.Name = "txtBoxLabel5";
			this.txtBoxLabel5.Size = new System.Drawing.Size(74, 21);
			this.txtBoxLabel5.TabIndex = 5;
			// txtBoxField5
			this.txtBoxField5.Location = new System.Drawing.Point(78, 126);
			this.txtBoxField5.Name = "txtBoxField5";
			this.txtBoxField5.Size = new System.Drawing.Size(130, 21);
			this.txtBoxField5.TabIndex = 6;
			// txtBoxLabel6
			this.txtBoxLabel6.Location = new System.Drawing.Point(2, 150);
			this.txtBoxLabel6.Name = "txtBoxLabel6";
			this.txtBoxLabel6.Size = new System.Drawing.Size(74, 21);
			this.txtBoxLabel6.TabIndex = 7;
			// txtBoxField6
			this.txtBoxField6.Location = new System.Drawing.Point(78, 150);
			this.txtBoxField6.Name = "txtBoxField6";
			this.txtBoxField6.Size = new System.Drawing.Size(130, 21);
			this.txtBoxField6.TabIndex = 8;
			// txtBoxLabel7
			this.txtBoxLabel7.Location = new System.Drawing.Point(2, 174);
			this.txtBoxLabel7.Name = "txtBoxLabel7";
			this.txtBoxLabel7.Size = new System.Drawing.Size(74, 21);
			this.txtBoxLabel7.TabIndex = 9;
			// txtBoxField7
			this.txtBoxField7.Location = new System.Drawing.Point(78, 174);
			this.txtBoxField7.Name = "txtBoxField7";
			this.txtBoxField7.Size = new System.Drawing.Size(130, 21);
			this.txtBoxField7.TabIndex = 10;
			// txtBoxLabel8
			this.txtBoxLabel8.Location = new System.Drawing.Point(2, 198);
			this.txtBoxLabel8.Name = "txtBoxLabel8";
			this.txtBoxLabel8.Size = new System.Drawing.Size(74, 21);
			this.txtBoxLabel8.TabIndex = 11;
			// txtBoxField8
			this.txtBoxField8.Location = new System.Drawing.Point(78, 198);
			this.txtBoxField8.Name = "txtBoxField8";
			this.txtBoxField8.Size = new System.Drawing.Size(130, 21);
			this.txtBoxField8.TabIndex = 12;
			// txtBoxLabel9
			this.txtBoxLabel9.Location = new System.Drawing.Point(2, 222);
			this.txtBoxLabel9.Name = "txtBoxLabel9";
			this.txtBoxLabel9.Size = new System.Drawing.Size(74, 21);
			this.txtBoxLabel9.TabIndex = 13;
			// txtBoxField9
			this.txtBoxField9.Location = new System.Drawing.Point(78, 222);
			this.txtBoxField9.Name = "txtBoxField9";
			this.txtBoxField9.Size = new System.Drawing.Size(130, 21);
			this.txtBoxField9.TabIndex = 14;
			// txtBoxLabel10
			this.txtBoxLabel10.Location = new System.Drawing.Point(2, 246);
			this.txtBoxLabel10.Name = "txtBoxLabel10";
			this.txtBoxLabel10.Size = new System.Drawing.Size(74, 21);
			this.txtBoxLabel10.TabIndex = 15;
			// txtBoxField10
			this.txtBoxField10.Location = new System.Drawing.Point(78, 246);
			this.txtBoxField10.Name = "txtBoxField10";
			this.txtBoxField10.Size = new System.Drawing.Size(130, 21);
			this.txtBoxField10.TabIndex = 16;
			// timerNewRec
			this.timerNewRec.Tick += new System.EventHandler(this.timerNewRec_Tick);
			// toolBarButton1
			this.toolBarButton1.ImageIndex = 0;
			// toolBarButton2
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// toolBarButton3
			this.toolBarButton3.ImageIndex = 1;
			// toolBarNewRec
			this.toolBarNewRec.Buttons.Add(this.toolBarButton1);
			this.toolBarNewRec.Buttons.Add(this.toolBarButton2);
			this.toolBarNewRec.Buttons.Add(this.toolBarButton3);
			this.toolBarNewRec.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolBarNewRec.Name = "toolBarNewRec";
			this.toolBarNewRec.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarNewRec_ButtonClick);
			// NewRecForm
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panelFields);
			this.Controls.Add(this.toolBarNewRec);
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "NewRecForm";
			this.Text = "Record";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NewRecForm_KeyUp);
			this.panelFields.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public NewRecForm(MainForm mForm)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			pictureBox1.Image = Properties.Resources.IdentityLogo;
			// Save is added before cancel, so images 0 and 1 match the ImageIndex values of
			// toolBarButton1 and toolBarButton3.
			this.toolBarNewRec.ImageList = new System.Windows.Forms.ImageList();
			this.toolBarNewRec.ImageList.Images.Add(Toolbar_img.Toolbar.save_16x16);
			this.toolBarNewRec.ImageList.Images.Add(Toolbar_img.Toolbar.cancel_16x16);

			m_Form = mForm;
			LoadControls();
		}

		/// <summary>
		/// A new record starts blank with the default captions; an edit loads the record whose
		/// UniqueID is Global.Instance.SelectedID.
		/// </summary>
		private void LoadControls()
		{
			// Enabling comes before setting Interval, so the IdleTimer setter finds the timer
			// running and restarts it with the user's idle length.
			this.timerNewRec.Enabled = true;
			this.timerNewRec.Interval = Global.Instance.TmrLen;

			// Categories are read again from Categories.xml each time this form opens.
			Functions.FillCategoryArray();
			foreach (Category category in Global.mCategoryArray)
			{
				if (category.Dirty != "2")
				{
					comboCategory.Items.Add(category.CatName);
				}
			}
			// Icon 0 is drawn here because setting numIcon.Value to 0, its starting value, raises
			// no ValueChanged, so a record with IconID "0" would otherwise show no picture.
			Functions.SetPicBox(picBoxIcon, 0);

			if (Global.Instance.IsNewRecord)
			{
				txtBoxLabel5.Text = "Phone";
				txtBoxLabel6.Text = "Website";
				txtBoxLabel7.Text = "Field 7";
				txtBoxLabel8.Text = "Field 8";
				txtBoxLabel9.Text = "Field 9";
				txtBoxLabel10.Text = "Field 10";
				return;
			}

			Record rec = (Record)Global.mAllRecs[FindRecord()];
			comboCategory.Text = rec.AcctType;
			// This raises numIcon_ValueChanged, which redraws picBoxIcon; an IconID of "7" shows
			// Image07_24b.
			numIcon.Value = Int32.Parse(rec.IconID);
			txtBoxAcctName.Text = rec.AcctName;
			txtBoxUsername.Text = rec.Username;
			txtBoxPassword.Text = rec.Password;
			txtBoxLabel5.Text = rec.Label5;
			txtBoxLabel6.Text = rec.Label6;
			txtBoxLabel7.Text = rec.Label7;
			txtBoxLabel8.Text = rec.Label8;
			txtBoxLabel9.Text = rec.Label9;
			txtBoxLabel10.Text = rec.Label10;
			txtBoxField5.Text = rec.Field5;
			txtBoxField6.Text = rec.Field6;
			txtBoxField7.Text = rec.Field7;
			txtBoxField8.Text = rec.Field8;
			txtBoxField9.Text = rec.Field9;
			txtBoxField10.Text = rec.Field10;
		}

		// position in Global.mAllRecs of the record being edited
		private int FindRecord()
		{
			// Compares UniqueID strings in list order and returns the first match; -1 means
			// SelectedID matched no record.
			for (int i = 0; i < Global.mAllRecs.Count; i++)
			{
				if (((Record)Global.mAllRecs[i]).UniqueID == Global.Instance.SelectedID)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A new record gets the next free UniqueID; an edited one replaces the old in place.
		/// </summary>
		private void SaveRecord()
		{
			// A new Record is built even for an edit, so every value comes from the controls and
			// nothing of the old object survives but its UniqueID.
			Record rec = new Record();
			rec.AcctType = comboCategory.Text;
			rec.IconID = numIcon.Value.ToString();
			rec.AcctName = txtBoxAcctName.Text;
			rec.Username = txtBoxUsername.Text;
			rec.Password = txtBoxPassword.Text;
			rec.Label5 = txtBoxLabel5.Text;
			rec.Label6 = txtBoxLabel6.Text;
			rec.Label7 = txtBoxLabel7.Text;
			rec.Label8 = txtBoxLabel8.Text;
			rec.Label9 = txtBoxLabel9.Text;
			rec.Label10 = txtBoxLabel10.Text;
			rec.Field5 = txtBoxField5.Text;
			rec.Field6 = txtBoxField6.Text;
			rec.Field7 = txtBoxField7.Text;
			rec.Field8 = txtBoxField8.Text;
			rec.Field9 = txtBoxField9.Text;
			rec.Field10 = txtBoxField10.Text;
			// Only "2" counts as deleted in the list, the tree and a delete save.
			rec.Dirty = "1";

			Functions.RecordOpts option;
			if (Global.Instance.IsNewRecord)
			{
				// One more than the largest ID present, deleted records included: IDs "0", "3" and
				// "5" give "6", and an empty vault gives "0".
				int id = 0;
				foreach (Record other in Global.mAllRecs)
				{
					id = Math.Max(id, Int32.Parse(other.UniqueID) + 1);
				}
				rec.UniqueID = id.ToString();
				Global.mAllRecs.Add(rec);
				option = Functions.RecordOpts.newRecord;
			}
			else
			{
				// Keeping SelectedID lets the tree node, whose Tag holds this ID, still find the
				// record.
				rec.UniqueID = Global.Instance.SelectedID;
				Global.mAllRecs[FindRecord()] = rec;
				option = Functions.RecordOpts.editRecord;
			}

			// For newRecord and editRecord, BlowSaveDataToFile does nothing beyond writing the
			// whole list with the current user's key.
			Functions.BlowSaveDataToFile(Global.Instance.CurUserKey,
				CST.GetFilePath(Global.Instance.CurrentUser + ".pwv"), option);
			CloseForm(true);
		}

		private void CloseForm(bool bUpdate)
		{
			// Stopping the timer first keeps its tick, which quits the application, from firing
			// after this form is gone.
			timerNewRec.Enabled = false;
			this.Close();
			m_Form.MainFormReturnUpdate(bUpdate);
		}

		/// <summary>
		/// Button 0 saves and button 2 cancels; index 1 is the separator.
		/// </summary>
		private void toolBarNewRec_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (toolBarNewRec.Buttons.IndexOf(e.Button))
			{
				case 0:
					SaveRecord();
					break;
				case 2:
					CloseForm(false);
					break;
			}
		}

		private void numIcon_ValueChanged(object sender, System.EventArgs e)
		{
			Functions.SetPicBox(picBoxIcon, (int)numIcon.Value);
		}

		private void NewRecForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview sends key releases from every field here; no other handler in this form
			// resets the countdown.
			timerNewRec.Interval = Global.Instance.TmrLen;
		}

		/// <summary>
		/// The timer is an idle limit: a tick ends the whole application, as in the other forms.
		/// </summary>
		private void timerNewRec_Tick(object sender, System.EventArgs e)
		{
			Application.Exit();
		}
	}
}
