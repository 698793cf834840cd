/*
 * Runs the single window of a password record keeper laid out for a 240-pixel-wide screen. On
 * start it reads the panel colours, view style and idle timeout from the registry, then checks
 * registration to decide whether the register panel or the login flow appears. Several panels
 * share the form and are shown or hidden in turn: login, new user or change password, register,
 * about, record info, and a details list or tree view of the records. After login the records sit
 * in Global collections and both views are rebuilt from them through Functions.PopulateListView,
 * while deletes, new users and password changes write the user's .pwv file back through Functions.
 * An idle timer exits the application when it fires, so many user actions reassign its Interval
 * from Global.Instance.TmrLen and tools that take input switch it off while open.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TeaCrypto.XTea;
using Microsoft.WindowsCE.Forms;
using IdenityLock.Properties;

namespace IdenityLock
{
	/// <summary>
	/// Main window of the application.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Toolbar images in resource order; the ImageIndex values below pick from it, and the
		/// constructor and the view toggle swap toolBarButton5 between index 7 for details and
		/// index 6 for tree.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// ButtonClick dispatches on each button's position in Buttons, so adding or reordering
		/// buttons shifts every case in toolBar1_ButtonClick.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		/// <summary>
		/// Record shown in the info panel; setRecordPanel assigns it before calling
		/// FillRecordPanel, which reads every field from it.
		/// </summary>
		private Record singleRec;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemChangePassword;
		/// <summary>
		/// Details view of records; setRecordPanel uses the selected item's position as an index
		/// into Global.mListRecsArray.
		/// </summary>
		private System.Windows.Forms.ListView listViewRecs;
		private System.Windows.Forms.Panel panelLogin;
		private System.Windows.Forms.TextBox txtBoxPW;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ComboBox comboUser;
		private System.Windows.Forms.Label lblUser;
		/// <summary>
		/// Panel reused both for creating a user and for changing the logged-in user's password;
		/// btnOkPnl2_Click and btnCancelPnl2_Click tell the two apart by Global.Instance.LoggedIn.
		/// </summary>
		private System.Windows.Forms.Panel panelNewUser;
		private System.Windows.Forms.Label lblPwVerify;
		private System.Windows.Forms.TextBox txtBoxVerify;
		private System.Windows.Forms.TextBox txtBoxUser;
		private System.Windows.Forms.Label lblUserNew;
		private System.Windows.Forms.TextBox txtBoxPassword;
		private System.Windows.Forms.Label lblPwNew;
		private System.Windows.Forms.Button btnCancelPnl2;
		private System.Windows.Forms.Button btnOkPnl2;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Button btnLoginNew;
		/// <summary>
		/// Idle timer whose Tick handler exits the application.
		/// </summary>
		private IdleTimer timerMain;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		/// <summary>
		/// Record detail panel whose rows FillRecordPanel positions one by one, captions at x 4 and
		/// values at x 92, 18 pixels per row.
		/// </summary>
		private System.Windows.Forms.Panel pnlRecInfo;
		private System.Windows.Forms.Label lblRecFld10;
		private System.Windows.Forms.Label lblRecFld09;
		private System.Windows.Forms.Label lblRecFld08;
		private System.Windows.Forms.Label lblRecFld07;
		private System.Windows.Forms.Label lblRecWebsite;
		private System.Windows.Forms.Label lblRecPhone;
		private System.Windows.Forms.Label lblRecPwrd;
		private System.Windows.Forms.Label lblRecAcctName;
		private System.Windows.Forms.Label lblRecAcctType;
		private System.Windows.Forms.PictureBox picBoxRecIcon;
		private System.Windows.Forms.Label lblRecFld10_st;
		private System.Windows.Forms.Label lblRecFld09_st;
		private System.Windows.Forms.Label lblRecFld08_st;
		private System.Windows.Forms.Label lblRecFld07_st;
		private System.Windows.Forms.Label lblRecWebsite_st;
		private System.Windows.Forms.Label lblRecPhone_st;
		private System.Windows.Forms.Label lblRecPwrd_st;
		private System.Windows.Forms.Label lblRecUsername_st;
		private System.Windows.Forms.Label lblRecAcctName_st;
		private System.Windows.Forms.Label lblRecAcctType_st;
		private System.Windows.Forms.Button btnRecOk;
		private System.Windows.Forms.Label lblRegID;
		private System.Windows.Forms.TextBox txtBoxReg;
		/// <summary>
		/// Raw registry registration value; CheckRegistration and menuItemAbout_Click decrypt it
		/// and compare it with MakeMagic of the device user value.
		/// </summary>
		public string strRegValue;
		private System.Windows.Forms.Label lblReg;
		private System.Windows.Forms.Button btnDemo;
		private System.Windows.Forms.Button btnReg;
		private System.Windows.Forms.Panel panelRegister;
		private System.Windows.Forms.Panel panelAbout;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnAboutOk;
		private System.Windows.Forms.Label lblAboutDesc;
		private System.Windows.Forms.LinkLabel linkLabelFenvaRio;
		private System.Windows.Forms.MenuItem menuItemExit;
		/// <summary>
		/// Tree view of records; a node whose Tag parses as a record UniqueID selects that record,
		/// and any other node is toggled open or closed instead.
		/// </summary>
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.Label lblOwnerName;
		private System.Windows.Forms.Label lblOwner;
		private System.Windows.Forms.Label lblOwner_st;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblRecUsername;
		private System.Windows.Forms.Label labelBuild;
		private System.Windows.Forms.MenuItem menuItemPassGen;
		private System.Windows.Forms.MenuItem menuItemPrefs;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Label lblVersion;

		
		#region CLASS METHODS
		
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main() 
		{
			// Runs the message loop until the form closes or Application.Exit is called from the
			// timer, the Exit menu item or the Exit toolbar button.
			System.Windows.Forms.Application.Run(new MainForm());
		}

		/**============================================================================ 
		 * 
		 * CONSTRUCTOR
		 *
		 * ============================================================================*/
		
		public MainForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			pictureBox1.Image = IdenityLock.Properties.Resources.IdentityLogo;
			pictureBox2.Image = IdenityLock.Properties.Resources.IdentityLogo;
			// No user is logged in yet, so the menu and every toolbar button except Exit start
			// disabled; a successful login switches on the navigation set.
			ToolBarDisable();
			listViewRecs.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			// All panels and both record views start hidden; CheckRegistration below shows either
			// the register panel or, through HandleLoginSplashPanels, the login or new-user panel.
			pnlRecInfo.Hide();
			panelNewUser.Hide();
			panelLogin.Hide();
			panelRegister.Hide();
			panelAbout.Hide();
			treeView1.Hide();
			listViewRecs.Hide();
			pictureBox2.Hide();

			labelBuild.Text = "Identity Locker WM Professional";

			// Panel test
			int id = 0;
			WinReg wr = new WinReg();
			wr.GetValue(CST.strKeyName, CST.strValNameLogin, ref id);
			// A stored value of 0 is read as unset and DarkKhaki is used instead, so a colour
			// whose ARGB integer is 0 cannot be kept.
			if(id == 0)
			{
				Global.Instance.PnlLoginColor = Color.DarkKhaki.ToArgb();
			}
			else
			{
				Global.Instance.PnlLoginColor = id;
			}

			// Set the Background colors
			panelLogin.BackColor = Color.FromArgb(Global.Instance.PnlLoginColor);
			// The login and new-user panels always share one colour.
			panelNewUser.BackColor = Color.FromArgb(Global.Instance.PnlLoginColor);

			wr.GetValue(CST.strKeyName, CST.strValNameRecClr, ref id);
			// Same rule as the login colour: 0 falls back to Gainsboro.
			if(id == 0)
			{
				Global.Instance.PnlRecordColor = Color.Gainsboro.ToArgb();
			}
			else
			{
				Global.Instance.PnlRecordColor = id;
			}
			pnlRecInfo.BackColor = Color.FromArgb(Global.Instance.PnlRecordColor);

			//set list view style
			wr.GetValue(CST.strKeyName, CST.strValListStyle, ref id);
			// Stored style 0 means details and any other value means tree; the view toggle in
			// toolBar1_ButtonClick writes back 0 or 1 to match.
			if(id == 0)
			{
				Global.Instance.ListViewStyle = Global.RecViewStyle.details;
				this.toolBarButton5.ImageIndex = 7;
			}
			else
			{ 
				Global.Instance.ListViewStyle = Global.RecViewStyle.tree;
				this.toolBarButton5.ImageIndex = 6;
			}

			//Disable Toolbar buttons
			this.toolBarButton2.Enabled = false;      // disable delete button
			this.toolBarButton3.Enabled = false;      // disable edit button
			this.toolBarButton4.Enabled = false;      // disable Info button	

			// set auto timer
			wr.GetValue(CST.strKeyName, CST.strKeyValueDelay, ref id);
			// The stored index chooses the timeout in milliseconds: 0 gives 15 s, 3 gives 40 s, 6
			// gives 2 minutes and 8 gives 10 minutes; any index outside 0 to 8 falls back to 60 s.
			switch(id)
			{
				case 0:
					Global.Instance.TmrLen = 15000;
					break;
				case 1:
					Global.Instance.TmrLen = 20000;
					break;
				case 2:
					Global.Instance.TmrLen = 30000;
					break;
				case 3:
					Global.Instance.TmrLen = 40000;
					break;
					
				case 4:
					Global.Instance.TmrLen = 50000;
					break;

				case 5:
					Global.Instance.TmrLen = 60000;
					break;

				case 6:
					Global.Instance.TmrLen = 120000;
					break;

				case 7:
					Global.Instance.TmrLen = 300000;
					break;

				case 8:
					Global.Instance.TmrLen = 600000;
					break;

				default:
					Global.Instance.TmrLen = 60000;
					break;
			}
			// Starting idle interval; later resets reassign this same Global.Instance.TmrLen
			// value.
			this.timerMain.Interval = Global.Instance.TmrLen;

			// create array list and set cursor
			CheckRegistration();
			// Empty list at start; setRecordPanel indexes it by list item position, so it has to
			// hold records in the same order as the items of listViewRecs.
			Global.mListRecsArray = new ArrayList();
			Cursor.Current = Cursors.Default;

			// Default sort preference, held on the Category singleton.
			Category.Instance.gSortPref = Category.SortPref.AcctType;
			// Soft input panel is on for typing the login or new-user details; a successful login
			// and MainFormReturnUpdate switch it off.
			inputPanel1.Enabled = true;
		}

		/// <summary>
		/// Grows the client area so the toolbar docked at the bottom sits below the 240x268 area
		/// that the panels and views are laid out in.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// the toolbar sits below the 240x268 screen area, as the device's does
			this.ClientSize = new Size(240, 268 + toolBar1.Height);
			base.OnLoad(e);
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemPassGen = new System.Windows.Forms.MenuItem();
			this.menuItemPrefs = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemChangePassword = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.listViewRecs = new System.Windows.Forms.ListView();
			this.panelLogin = new System.Windows.Forms.Panel();
			this.btnLoginNew = new System.Windows.Forms.Button();
			this.comboUser = new System.Windows.Forms.ComboBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.txtBoxPW = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelNewUser = new System.Windows.Forms.Panel();
			this.lblPwVerify = new System.Windows.Forms.Label();
			this.txtBoxVerify = new System.Windows.Forms.TextBox();
			this.txtBoxUser = new System.Windows.Forms.TextBox();
			this.lblUserNew = new System.Windows.Forms.Label();
			this.txtBoxPassword = new System.Windows.Forms.TextBox();
			this.lblPwNew = new System.Windows.Forms.Label();
			this.btnCancelPnl2 = new System.Windows.Forms.Button();
			this.btnOkPnl2 = new System.Windows.Forms.Button();
			this.timerMain = new IdleTimer();
			this.pnlRecInfo = new System.Windows.Forms.Panel();
			this.picBoxRecIcon = new System.Windows.Forms.PictureBox();
			this.lblRecFld10 = new System.Windows.Forms.Label();
			this.lblRecFld09 = new System.Windows.Forms.Label();
			this.lblRecFld08 = new System.Windows.Forms.Label();
			this.lblRecFld07 = new System.Windows.Forms.Label();
			this.lblRecWebsite = new System.Windows.Forms.Label();
			this.lblRecPhone = new System.Windows.Forms.Label();
			this.lblRecPwrd = new System.Windows.Forms.Label();
			this.lblRecUsername = new System.Windows.Forms.Label();
			this.lblRecAcctName = new System.Windows.Forms.Label();
			this.lblRecAcctType = new System.Windows.Forms.Label();
			this.lblRecFld10_st = new System.Windows.Forms.Label();
			this.lblRecFld09_st = new System.Windows.Forms.Label();
			this.lblRecFld08_st = new System.Windows.Forms.Label();
			this.lblRecFld07_st = new System.Windows.Forms.Label();
			this.lblRecWebsite_st = new System.Windows.Forms.Label();
			this.lblRecPhone_st = new System.Windows.Forms.Label();
			this.lblRecPwrd_st = new System.Windows.Forms.Label();
			this.lblRecUsername_st = new System.Windows.Forms.Label();
			this.lblRecAcctName_st = new System.Windows.Forms.Label();
			this.lblRecAcctType_st = new System.Windows.Forms.Label();
			this.btnRecOk = new System.Windows.Forms.Button();
			this.panelRegister = new System.Windows.Forms.Panel();
			this.btnDemo = new System.Windows.Forms.Button();
			this.lblReg = new System.Windows.Forms.Label();
			this.lblRegID = new System.Windows.Forms.Label();
			this.lblOwnerName = new System.Windows.Forms.Label();
			this.txtBoxReg = new System.Windows.Forms.TextBox();
			this.btnReg = new System.Windows.Forms.Button();
			this.panelAbout = new System.Windows.Forms.Panel();
			this.labelBuild = new System.Windows.Forms.Label();
			this.lblOwner = new System.Windows.Forms.Label();
			this.lblOwner_st = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblAboutDesc = new System.Windows.Forms.Label();
			this.linkLabelFenvaRio = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnAboutOk = new System.Windows.Forms.Button();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.panelLogin.SuspendLayout();
			this.panelNewUser.SuspendLayout();
			this.pnlRecInfo.SuspendLayout();
			this.panelRegister.SuspendLayout();
			this.panelAbout.SuspendLayout();
			this.SuspendLayout();
			// imageList1
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource1"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource2"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource3"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource4"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource5"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource6"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource7"));
			this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("resource8"));
			// toolBar1
			this.toolBar1.Buttons.Add(this.toolBarButton1);
			this.toolBar1.Buttons.Add(this.toolBarButton2);
			this.toolBar1.Buttons.Add(this.toolBarButton3);
			this.toolBar1.Buttons.Add(this.toolBarButton4);
			this.toolBar1.Buttons.Add(this.toolBarButton5);
			this.toolBar1.Buttons.Add(this.toolBarButton6);
			this.toolBar1.Buttons.Add(this.toolBarButton7);
			this.toolBar1.Buttons.Add(this.toolBarButton8);
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			this.toolBarButton1.ImageIndex = 0;
			this.toolBarButton2.ImageIndex = 1;
			this.toolBarButton3.ImageIndex = 2;
			this.toolBarButton4.ImageIndex = 3;
			this.toolBarButton5.ImageIndex = 6;
			this.toolBarButton6.ImageIndex = 8;
			this.toolBarButton7.ImageIndex = 4;
			this.toolBarButton8.ImageIndex = 5;
			// mainMenu1
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// menuItem1
			this.menuItem1.MenuItems.Add(this.menuItemAbout);
			this.menuItem1.MenuItems.Add(this.menuItem3);
			this.menuItem1.MenuItems.Add(this.menuItemPassGen);
			this.menuItem1.MenuItems.Add(this.menuItemPrefs);
			this.menuItem1.MenuItems.Add(this.menuItem4);
			this.menuItem1.MenuItems.Add(this.menuItemChangePassword);
			this.menuItem1.MenuItems.Add(this.menuItemExit);
			this.menuItem1.Text = "Menu";
			this.menuItemAbout.Text = "About";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			this.menuItem3.Text = "-";
			this.menuItemPassGen.Text = "Make/Check Passwords";
			this.menuItemPassGen.Click += new System.EventHandler(this.menuItemPassGen_Click);
			this.menuItemPrefs.Text = "Preferences";
			this.menuItemPrefs.Click += new System.EventHandler(this.menuItemPrefs_Click);
			this.menuItem4.Text = "-";
			this.menuItemChangePassword.Text = "Change Password";
			this.menuItemChangePassword.Click += new System.EventHandler(this.menuItemChangePassword_Click);
			this.menuItemExit.Text = "Exit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// listViewRecs
			this.listViewRecs.Location = new System.Drawing.Point(0, 0);
			this.listViewRecs.Name = "listViewRecs";
			this.listViewRecs.Size = new System.Drawing.Size(240, 265);
			this.listViewRecs.TabIndex = 2;
			this.listViewRecs.View = System.Windows.Forms.View.Details;
			this.listViewRecs.SelectedIndexChanged += new System.EventHandler(this.listViewRecs_SelectedIndexChanged);
			this.listViewRecs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewRecs_KeyUp);
			// panelLogin
			this.panelLogin.BackColor = System.Drawing.Color.DarkKhaki;
			this.panelLogin.Controls.Add(this.btnLoginNew);
			this.panelLogin.Controls.Add(this.comboUser);
			this.panelLogin.Controls.Add(this.lblUser);
			this.panelLogin.Controls.Add(this.txtBoxPW);
			this.panelLogin.Controls.Add(this.lblPassword);
			this.panelLogin.Controls.Add(this.btnCancel);
			this.panelLogin.Controls.Add(this.btnOK);
			this.panelLogin.Location = new System.Drawing.Point(9, 88);
			this.panelLogin.Name = "panelLogin";
			this.panelLogin.Size = new System.Drawing.Size(222, 90);
			this.panelLogin.Paint += new System.Windows.Forms.PaintEventHandler(this.MainFormLoginPanel_Paint);
			// btnLoginNew
			this.btnLoginNew.BackColor = System.Drawing.Color.White;
			this.btnLoginNew.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.btnLoginNew.Location = new System.Drawing.Point(199, 8);
			this.btnLoginNew.Name = "btnLoginNew";
			this.btnLoginNew.Size = new System.Drawing.Size(18, 18);
			this.btnLoginNew.TabIndex = 0;
			this.btnLoginNew.Text = "+";
			this.btnLoginNew.Click += new System.EventHandler(this.btnLoginNewUser_Click);
			// comboUser
			this.comboUser.Location = new System.Drawing.Point(74, 6);
			this.comboUser.Name = "comboUser";
			this.comboUser.Size = new System.Drawing.Size(118, 22);
			this.comboUser.TabIndex = 1;
			// lblUser
			this.lblUser.Location = new System.Drawing.Point(3, 9);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(65, 18);
			this.lblUser.Text = "Username";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtBoxPW
			this.txtBoxPW.Location = new System.Drawing.Point(74, 32);
			this.txtBoxPW.Name = "txtBoxPW";
			this.txtBoxPW.PasswordChar = '*';
			this.txtBoxPW.Size = new System.Drawing.Size(118, 21);
			this.txtBoxPW.TabIndex = 4;
			// lblPassword
			this.lblPassword.Location = new System.Drawing.Point(3, 35);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(65, 18);
			this.lblPassword.Text = "Password";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// btnCancel
			this.btnCancel.Location = new System.Drawing.Point(132, 62);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(55, 22);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// btnOK
			this.btnOK.Location = new System.Drawing.Point(36, 62);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(55, 22);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnLoginOK_Click);
			// panelNewUser
			this.panelNewUser.BackColor = System.Drawing.Color.DarkKhaki;
			this.panelNewUser.Controls.Add(this.lblPwVerify);
			this.panelNewUser.Controls.Add(this.txtBoxVerify);
			this.panelNewUser.Controls.Add(this.txtBoxUser);
			this.panelNewUser.Controls.Add(this.lblUserNew);
			this.panelNewUser.Controls.Add(this.txtBoxPassword);
			this.panelNewUser.Controls.Add(this.lblPwNew);
			this.panelNewUser.Controls.Add(this.btnCancelPnl2);
			this.panelNewUser.Controls.Add(this.btnOkPnl2);
			this.panelNewUser.Location = new System.Drawing.Point(9, 71);
			this.panelNewUser.Name = "panelNewUser";
			this.panelNewUser.Size = new System.Drawing.Size(222, 107);
			this.panelNewUser.Paint += new System.Windows.Forms.PaintEventHandler(this.MainFormNewUserPanel_Paint);
			// lblPwVerify
			this.lblPwVerify.Location = new System.Drawing.Point(3, 52);
			this.lblPwVerify.Name = "lblPwVerify";
			this.lblPwVerify.Size = new System.Drawing.Size(107, 18);
			this.lblPwVerify.Text = "Verify Password";
			this.lblPwVerify.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtBoxVerify
			this.txtBoxVerify.Location = new System.Drawing.Point(116, 52);
			this.txtBoxVerify.Name = "txtBoxVerify";
			this.txtBoxVerify.PasswordChar = '*';
			this.txtBoxVerify.Size = new System.Drawing.Size(96, 21);
			this.txtBoxVerify.TabIndex = 3;
			// txtBoxUser
			this.txtBoxUser.AcceptsTab = true;
			this.txtBoxUser.Location = new System.Drawing.Point(116, 6);
			this.txtBoxUser.Name = "txtBoxUser";
			this.txtBoxUser.Size = new System.Drawing.Size(96, 21);
			this.txtBoxUser.TabIndex = 4;
			// lblUserNew
			this.lblUserNew.Location = new System.Drawing.Point(3, 9);
			this.lblUserNew.Name = "lblUserNew";
			this.lblUserNew.Size = new System.Drawing.Size(107, 18);
			this.lblUserNew.Text = "Create Username";
			this.lblUserNew.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// txtBoxPassword
			this.txtBoxPassword.Location = new System.Drawing.Point(116, 29);
			this.txtBoxPassword.Name = "txtBoxPassword";
			this.txtBoxPassword.PasswordChar = '*';
			this.txtBoxPassword.Size = new System.Drawing.Size(96, 21);
			this.txtBoxPassword.TabIndex = 6;
			// lblPwNew
			this.lblPwNew.Location = new System.Drawing.Point(3, 31);
			this.lblPwNew.Name = "lblPwNew";
			this.lblPwNew.Size = new System.Drawing.Size(107, 18);
			this.lblPwNew.Text = "Create Password";
			this.lblPwNew.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// btnCancelPnl2
			this.btnCancelPnl2.Location = new System.Drawing.Point(132, 79);
			this.btnCancelPnl2.Name = "btnCancelPnl2";
			this.btnCancelPnl2.Size = new System.Drawing.Size(55, 22);
			this.btnCancelPnl2.TabIndex = 8;
			this.btnCancelPnl2.Text = "Cancel";
			this.btnCancelPnl2.Click += new System.EventHandler(this.btnCancelPnl2_Click);
			// btnOkPnl2
			this.btnOkPnl2.Location = new System.Drawing.Point(36, 79);
			this.btnOkPnl2.Name = "btnOkPnl2";
			this.btnOkPnl2.Size = new System.Drawing.Size(55, 22);
			this.btnOkPnl2.TabIndex = 9;
			this.btnOkPnl2.Text = "OK";
			this.btnOkPnl2.Click += new System.EventHandler(this.btnOkPnl2_Click);
			// timerMain
			this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
			// pnlRecInfo
			this.pnlRecInfo.BackColor = System.Drawing.SystemColors.Info;
			this.pnlRecInfo.Controls.Add(this.picBoxRecIcon);
			this.pnlRecInfo.Controls.Add(this.lblRecFld10);
			this.pnlRecInfo.Controls.Add(this.lblRecFld09);
			this.pnlRecInfo.Controls.Add(this.lblRecFld08);
			this.pnlRecInfo.Controls.Add(this.lblRecFld07);
			this.pnlRecInfo.Controls.Add(this.lblRecWebsite);
			this.pnlRecInfo.Controls.Add(this.lblRecPhone);
			this.pnlRecInfo.Controls.Add(this.lblRecPwrd);
			this.pnlRecInfo.Controls.Add(this.lblRecUsername);
			this.pnlRecInfo.Controls.Add(this.lblRecAcctName);
			this.pnlRecInfo.Controls.Add(this.lblRecAcctType);
			this.pnlRecInfo.Controls.Add(this.lblRecFld10_st);
			this.pnlRecInfo.Controls.Add(this.lblRecFld09_st);
			this.pnlRecInfo.Controls.Add(this.lblRecFld08_st);
			this.pnlRecInfo.Controls.Add(this.lblRecFld07_st);
			this.pnlRecInfo.Controls.Add(this.lblRecWebsite_st);
			this.pnlRecInfo.Controls.Add(this.lblRecPhone_st);
			this.pnlRecInfo.Controls.Add(this.lblRecPwrd_st);
			this.pnlRecInfo.Controls.Add(this.lblRecUsername_st);
			this.pnlRecInfo.Controls.Add(this.lblRecAcctName_st);
			this.pnlRecInfo.Controls.Add(this.lblRecAcctType_st);
			this.pnlRecInfo.Controls.Add(this.btnRecOk);
			this.pnlRecInfo.Location = new System.Drawing.Point(2, 2);
			this.pnlRecInfo.Name = "pnlRecInfo";
			this.pnlRecInfo.Size = new System.Drawing.Size(236, 215);
			this.pnlRecInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRecInfo_Paint);
			// picBoxRecIcon
			this.picBoxRecIcon.Location = new System.Drawing.Point(211, 3);
			this.picBoxRecIcon.Name = "picBoxRecIcon";
			this.picBoxRecIcon.Size = new System.Drawing.Size(24, 24);
			this.picBoxRecIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// lblRecFld10
			this.lblRecFld10.Location = new System.Drawing.Point(92, 165);
			this.lblRecFld10.Name = "lblRecFld10";
			this.lblRecFld10.Size = new System.Drawing.Size(138, 18);
			this.lblRecFld10.Text = "-";
			// lblRecFld09
			this.lblRecFld09.Location = new System.Drawing.Point(92, 147);
			this.lblRecFld09.Name = "lblRecFld09";
			this.lblRecFld09.Size = new System.Drawing.Size(138, 18);
			this.lblRecFld09.Text = "-";
			// lblRecFld08
			this.lblRecFld08.Location = new System.Drawing.Point(92, 129);
			this.lblRecFld08.Name = "lblRecFld08";
			this.lblRecFld08.Size = new System.Drawing.Size(138, 18);
			this.lblRecFld08.Text = "-";
			// lblRecFld07
			this.lblRecFld07.Location = new System.Drawing.Point(92, 111);
			this.lblRecFld07.Name = "lblRecFld07";
			this.lblRecFld07.Size = new System.Drawing.Size(138, 18);
			this.lblRecFld07.Text = "-";
			// lblRecWebsite
			this.lblRecWebsite.Location = new System.Drawing.Point(92, 93);
			this.lblRecWebsite.Name = "lblRecWebsite";
			this.lblRecWebsite.Size = new System.Drawing.Size(138, 18);
			this.lblRecWebsite.Text = "-";
			// lblRecPhone
			this.lblRecPhone.Location = new System.Drawing.Point(92, 75);
			this.lblRecPhone.Name = "lblRecPhone";
			this.lblRecPhone.Size = new System.Drawing.Size(138, 18);
			this.lblRecPhone.Text = "-";
			// lblRecPwrd
			this.lblRecPwrd.Location = new System.Drawing.Point(92, 57);
			this.lblRecPwrd.Name = "lblRecPwrd";
			this.lblRecPwrd.Size = new System.Drawing.Size(138, 18);
			this.lblRecPwrd.Text = "-";
			// lblRecUsername
			this.lblRecUsername.Location = new System.Drawing.Point(92, 39);
			this.lblRecUsername.Name = "lblRecUsername";
			this.lblRecUsername.Size = new System.Drawing.Size(138, 18);
			this.lblRecUsername.Text = "-";
			// lblRecAcctName
			this.lblRecAcctName.Location = new System.Drawing.Point(92, 21);
			this.lblRecAcctName.Name = "lblRecAcctName";
			this.lblRecAcctName.Size = new System.Drawing.Size(138, 18);
			this.lblRecAcctName.Text = "-";
			// lblRecAcctType
			this.lblRecAcctType.Location = new System.Drawing.Point(92, 3);
			this.lblRecAcctType.Name = "lblRecAcctType";
			this.lblRecAcctType.Size = new System.Drawing.Size(115, 18);
			this.lblRecAcctType.Text = "-";
			// lblRecFld10_st
			this.lblRecFld10_st.Location = new System.Drawing.Point(4, 165);
			this.lblRecFld10_st.Name = "lblRecFld10_st";
			this.lblRecFld10_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecFld10_st.Text = "Field 10:";
			this.lblRecFld10_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecFld09_st
			this.lblRecFld09_st.Location = new System.Drawing.Point(4, 147);
			this.lblRecFld09_st.Name = "lblRecFld09_st";
			this.lblRecFld09_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecFld09_st.Text = "Field 9:";
			this.lblRecFld09_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecFld08_st
			this.lblRecFld08_st.Location = new System.Drawing.Point(4, 129);
			this.lblRecFld08_st.Name = "lblRecFld08_st";
			this.lblRecFld08_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecFld08_st.Text = "Field 8:";
			this.lblRecFld08_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecFld07_st
			this.lblRecFld07_st.Location = new System.Drawing.Point(4, 111);
			this.lblRecFld07_st.Name = "lblRecFld07_st";
			this.lblRecFld07_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecFld07_st.Text = "Field 7:";
			this.lblRecFld07_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecWebsite_st
			this.lblRecWebsite_st.Location = new System.Drawing.Point(4, 93);
			this.lblRecWebsite_st.Name = "lblRecWebsite_st";
			this.lblRecWebsite_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecWebsite_st.Text = "Website:";
			this.lblRecWebsite_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecPhone_st
			this.lblRecPhone_st.Location = new System.Drawing.Point(4, 75);
			this.lblRecPhone_st.Name = "lblRecPhone_st";
			this.lblRecPhone_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecPhone_st.Text = "Phone:";
			this.lblRecPhone_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecPwrd_st
			this.lblRecPwrd_st.Location = new System.Drawing.Point(4, 57);
			this.lblRecPwrd_st.Name = "lblRecPwrd_st";
			this.lblRecPwrd_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecPwrd_st.Text = "Password/PIN:";
			this.lblRecPwrd_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecUsername_st
			this.lblRecUsername_st.Location = new System.Drawing.Point(4, 39);
			this.lblRecUsername_st.Name = "lblRecUsername_st";
			this.lblRecUsername_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecUsername_st.Text = "Username:";
			this.lblRecUsername_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecAcctName_st
			this.lblRecAcctName_st.Location = new System.Drawing.Point(4, 21);
			this.lblRecAcctName_st.Name = "lblRecAcctName_st";
			this.lblRecAcctName_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecAcctName_st.Text = "Acct Name:";
			this.lblRecAcctName_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblRecAcctType_st
			this.lblRecAcctType_st.Location = new System.Drawing.Point(4, 3);
			this.lblRecAcctType_st.Name = "lblRecAcctType_st";
			this.lblRecAcctType_st.Size = new System.Drawing.Size(85, 18);
			this.lblRecAcctType_st.Text = "Acct Type:";
			this.lblRecAcctType_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// btnRecOk
			this.btnRecOk.Location = new System.Drawing.Point(91, 190);
			this.btnRecOk.Name = "btnRecOk";
			this.btnRecOk.Size = new System.Drawing.Size(55, 23);
			this.btnRecOk.TabIndex = 21;
			this.btnRecOk.Text = "OK";
			this.btnRecOk.Click += new System.EventHandler(this.btnRecOk_Click);
			// panelRegister
			this.panelRegister.BackColor = System.Drawing.Color.Gainsboro;
			this.panelRegister.Controls.Add(this.btnDemo);
			this.panelRegister.Controls.Add(this.lblReg);
			this.panelRegister.Controls.Add(this.lblRegID);
			this.panelRegister.Controls.Add(this.lblOwnerName);
			this.panelRegister.Controls.Add(this.txtBoxReg);
			this.panelRegister.Controls.Add(this.btnReg);
			this.panelRegister.Location = new System.Drawing.Point(2, 2);
			this.panelRegister.Name = "panelRegister";
			this.panelRegister.Size = new System.Drawing.Size(236, 170);
			// btnDemo
			this.btnDemo.Location = new System.Drawing.Point(127, 139);
			this.btnDemo.Name = "btnDemo";
			this.btnDemo.Size = new System.Drawing.Size(72, 23);
			this.btnDemo.TabIndex = 0;
			this.btnDemo.Text = "Demo";
			this.btnDemo.Visible = false;
			this.btnDemo.Click += new System.EventHandler(this.btnDemo_Click);
			// lblReg
			this.lblReg.Location = new System.Drawing.Point(6, 4);
			this.lblReg.Name = "lblReg";
			this.lblReg.Size = new System.Drawing.Size(224, 55);
			this.lblReg.Text = "This program can be used free for 15-days from the date of installation. An unlock key will be required to continue using it beyond that time.";
			this.lblReg.Visible = false;
			// lblRegID
			this.lblRegID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
			this.lblRegID.Location = new System.Drawing.Point(0, 79);
			this.lblRegID.Name = "lblRegID";
			this.lblRegID.Size = new System.Drawing.Size(119, 19);
			this.lblRegID.Text = "Device Owner Name";
			this.lblRegID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblRegID.Visible = false;
			// lblOwnerName
			this.lblOwnerName.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblOwnerName.Location = new System.Drawing.Point(123, 79);
			this.lblOwnerName.Name = "lblOwnerName";
			this.lblOwnerName.Size = new System.Drawing.Size(113, 18);
			this.lblOwnerName.Text = "Owner Name";
			// txtBoxReg
			this.txtBoxReg.BackColor = System.Drawing.SystemColors.Info;
			this.txtBoxReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
			this.txtBoxReg.Location = new System.Drawing.Point(48, 106);
			this.txtBoxReg.Name = "txtBoxReg";
			this.txtBoxReg.Size = new System.Drawing.Size(140, 20);
			this.txtBoxReg.TabIndex = 4;
			this.txtBoxReg.Text = "Enter unlock key here";
			this.txtBoxReg.Visible = false;
			this.txtBoxReg.GotFocus += new System.EventHandler(this.txtBoxReg_GotFocus);
			// btnReg
			this.btnReg.Location = new System.Drawing.Point(38, 139);
			this.btnReg.Name = "btnReg";
			this.btnReg.Size = new System.Drawing.Size(72, 23);
			this.btnReg.TabIndex = 5;
			this.btnReg.Text = "Register";
			this.btnReg.Visible = false;
			this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
			// panelAbout
			this.panelAbout.Controls.Add(this.labelBuild);
			this.panelAbout.Controls.Add(this.lblOwner);
			this.panelAbout.Controls.Add(this.lblOwner_st);
			this.panelAbout.Controls.Add(this.lblVersion);
			this.panelAbout.Controls.Add(this.lblAboutDesc);
			this.panelAbout.Controls.Add(this.linkLabelFenvaRio);
			this.panelAbout.Controls.Add(this.pictureBox1);
			this.panelAbout.Controls.Add(this.btnAboutOk);
			this.panelAbout.Location = new System.Drawing.Point(0, 0);
			this.panelAbout.Name = "panelAbout";
			this.panelAbout.Size = new System.Drawing.Size(240, 268);
			this.panelAbout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelAbout_MouseUp);
			// labelBuild
			this.labelBuild.Location = new System.Drawing.Point(30, 111);
			this.labelBuild.Name = "labelBuild";
			this.labelBuild.Size = new System.Drawing.Size(180, 14);
			this.labelBuild.Text = "Identity Locker WM Standard";
			this.labelBuild.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// lblOwner
			this.lblOwner.Location = new System.Drawing.Point(106, 185);
			this.lblOwner.Name = "lblOwner";
			this.lblOwner.Size = new System.Drawing.Size(134, 20);
			this.lblOwner.Text = "--";
			// lblOwner_st
			this.lblOwner_st.Location = new System.Drawing.Point(10, 185);
			this.lblOwner_st.Name = "lblOwner_st";
			this.lblOwner_st.Size = new System.Drawing.Size(90, 20);
			this.lblOwner_st.Text = "Registered to:";
			this.lblOwner_st.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// lblVersion
			this.lblVersion.Location = new System.Drawing.Point(84, 129);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(73, 14);
			this.lblVersion.Text = "Ver. 1.0";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// lblAboutDesc
			this.lblAboutDesc.Location = new System.Drawing.Point(7, 41);
			this.lblAboutDesc.Name = "lblAboutDesc";
			this.lblAboutDesc.Size = new System.Drawing.Size(226, 68);
			this.lblAboutDesc.Text = "Use Identity Locker to Protect";
			this.lblAboutDesc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// linkLabelFenvaRio
			this.linkLabelFenvaRio.Location = new System.Drawing.Point(38, 145);
			this.linkLabelFenvaRio.Name = "linkLabelFenvaRio";
			this.linkLabelFenvaRio.Size = new System.Drawing.Size(164, 19);
			this.linkLabelFenvaRio.TabIndex = 2;
			this.linkLabelFenvaRio.Text = "www.pda-vendor.example";
			this.linkLabelFenvaRio.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// pictureBox1
			this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(0, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// btnAboutOk
			this.btnAboutOk.Location = new System.Drawing.Point(93, 233);
			this.btnAboutOk.Name = "btnAboutOk";
			this.btnAboutOk.Size = new System.Drawing.Size(55, 23);
			this.btnAboutOk.TabIndex = 0;
			this.btnAboutOk.Text = "OK";
			this.btnAboutOk.Click += new System.EventHandler(this.btnAboutOk_Click);
			// treeView1
			this.treeView1.Location = new System.Drawing.Point(0, 0);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(240, 268);
			this.treeView1.TabIndex = 13;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyUp);
			// pictureBox2
			this.pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
			this.pictureBox2.Location = new System.Drawing.Point(0, 2);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(240, 28);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// MainForm
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pnlRecInfo);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.panelLogin);
			this.Controls.Add(this.panelNewUser);
			this.Controls.Add(this.panelRegister);
			this.Controls.Add(this.panelAbout);
			this.Controls.Add(this.listViewRecs);
			this.Controls.Add(this.treeView1);
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.Text = "Identity Locker";
			this.panelLogin.ResumeLayout(false);
			this.panelNewUser.ResumeLayout(false);
			this.pnlRecInfo.ResumeLayout(false);
			this.panelRegister.ResumeLayout(false);
			this.panelAbout.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Setup for screens current status
		/// </summary>
		private void HandleLoginSplashPanels()
		{
			// Check for user created and log user in
			// Check for existing user
			string strFile = CST.GetFilePath();

			// Before login, the existence of the data directory decides between the login panel
			// and the first-run new-user panel.
			if(!Global.Instance.LoggedIn)
			{
				pictureBox2.Show();
				// An existing directory means users may exist: their names are loaded into the
				// combo box and the password box gets focus.
				if(System.IO.Directory.Exists(strFile))
				{
					// ok populate the combo box list and set focus
					Functions.FillUserNameArrayList(this.comboUser);
					listViewRecs.Hide();
					panelNewUser.Hide();
					panelLogin.Show();
					this.txtBoxPW.Focus();
				}
				// A missing directory means first run: it is created so the new user's .pwv file
				// can be saved there, and the new-user panel is shown.
				if(!System.IO.Directory.Exists(strFile))
				{
					System.IO.Directory.CreateDirectory(strFile);
					listViewRecs.Hide();
					panelNewUser.Show();
					panelLogin.Hide();

				}
			}
			else
			{
				// Already logged in: all login panels and the splash logo are taken away.
				panelLogin.Hide();
				panelNewUser.Hide();
				pictureBox2.Hide();
			}
		}

		/// <summary>
		/// Set ToolBar items
		/// </summary>
		private void ToolBarDisable()
		{
			// toolBarButton8, the Exit button, is not touched here, so exiting stays possible
			// while an overlay panel is open.
			this.toolBarButton1.Enabled = false;
			this.toolBarButton2.Enabled = false;
			this.toolBarButton3.Enabled = false;
			this.toolBarButton4.Enabled = false;
			this.toolBarButton5.Enabled = false;
			this.toolBarButton6.Enabled = false;
			this.toolBarButton7.Enabled = false;
			this.menuItem1.Enabled = false;
		}	

		private void ToolBarEnableFull()
		{
			// Used after a record is selected or an overlay panel closes; like ToolBarDisable it
			// leaves Exit alone.
			this.toolBarButton1.Enabled = true;
			this.toolBarButton2.Enabled = true;
			this.toolBarButton3.Enabled = true;
			this.toolBarButton4.Enabled = true;
			this.toolBarButton5.Enabled = true;
			this.toolBarButton6.Enabled = true;
			this.toolBarButton7.Enabled = true;
			this.menuItem1.Enabled = true;
		}	

		// settings for main screen view full version
		private void ToolBarEnableNav()
		{
			// State with no selected record: new, view toggle, password tool, preferences and exit
			// work, while delete, edit and info stay off.
			this.toolBarButton1.Enabled = true;
			this.toolBarButton2.Enabled = false;
			this.toolBarButton3.Enabled = false;
			this.toolBarButton4.Enabled = false;
			this.toolBarButton5.Enabled = true;
			this.toolBarButton6.Enabled = true;
			this.toolBarButton7.Enabled = true;
			this.toolBarButton8.Enabled = true;
			this.menuItem1.Enabled = true;
		}	

		/// <summary>
		/// set proper record based on user selection (list)
		/// </summary>
		private void listViewRecs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;

			// The list result is not checked, since an empty selection leaves the panel and
			// toolbar unchanged.
			setRecordPanel(RecordsView.list);
		}

		/// <summary>
		/// set proper record based on user selection (treeview)
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;

			// -1 means the selected node carries no record ID, as a group node would, so the node
			// is expanded or collapsed instead.
			if (this.setRecordPanel(RecordsView.tree)==-1)
				this.treeView1.SelectedNode.Toggle();
		}
		/// <summary>
		/// Setup for the toolbar buttons and corresponding actions taken
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// set auto timer off for each create new record because the user is entering data
			// please note that this will be turned off in every instance of a database call open after a closing of one

			switch (toolBar1.Buttons.IndexOf(e.Button))
			{
				// Call new Record form NEW
				case 0:
					// New record: the timer is switched off during data entry and in this file is
					// restarted only by MainFormReturnUpdate or MainFormPrefRtn; IsNewRecord true
					// here and false in case 2 is the only difference between the new and edit
					// paths in this handler.
					this.timerMain.Enabled = false;
					Global.Instance.IsNewRecord = true;
					NewRecForm newRecForm = new NewRecForm(this);
					newRecForm.Show();
					break;

				case 1:
					//reset autotimer
					this.timerMain.Interval = Global.Instance.TmrLen;

					// DeleteRecord asks for confirmation first and rebuilds the views only if a
					// record was removed.
					DeleteRecord();
					break;

				//Edit Record NEW
				case 2:
					this.timerMain.Enabled = false;
					Global.Instance.IsNewRecord = false;
					NewRecForm newRecForm2 = new NewRecForm(this);
					newRecForm2.Show();
					break;

				// Info: the toolbar is disabled while the record panel is up and btnRecOk_Click
				// restores it.
				case 3: 
					//reset autotimer
					this.timerMain.Interval = Global.Instance.TmrLen;

					// set disable button
					ToolBarDisable();
					pnlRecInfo.BackColor = Color.FromArgb(Global.Instance.PnlRecordColor);
					// Lets the form scroll when FillRecordPanel has made the panel taller than the
					// client area.
					this.AutoScroll = true;
					pnlRecInfo.Show();
					break;
	
				case 4:
					//reset autotimer
					this.timerMain.Interval = Global.Instance.TmrLen;

					// register tool
					WinReg wr = new WinReg();
					int id = 0;

					// Toggles between details and tree, shows the matching control and swaps the
					// button icon, then stores the new style for the next start.
					if(Global.Instance.ListViewStyle == Global.RecViewStyle.details)
					{
						Global.Instance.ListViewStyle = Global.RecViewStyle.tree;
						this.listViewRecs.Hide();
						this.treeView1.Show();
                        this.toolBarButton5.ImageIndex = 6;
						id = 1;
					}
					else if(Global.Instance.ListViewStyle == Global.RecViewStyle.tree)
					{
						Global.Instance.ListViewStyle = Global.RecViewStyle.details;
						this.listViewRecs.Show();
						this.treeView1.Hide();
						this.toolBarButton5.ImageIndex = 7;
						id = 0;
					}
					// Stores 1 for tree and 0 for details, which the constructor reads back as
					// details only for 0.
					wr.SetValue(CST.strKeyName, CST.strValListStyle, id);
					break;
					
				case 5:
					// The password tool is modal, so ShowDialog blocks until it closes and the
					// timer can be restarted straight after.
					this.timerMain.Enabled = false;
					PassGenForm PassGen = new PassGenForm();
					PassGen.ShowDialog();
					PassGen.Dispose();
					this.timerMain.Enabled = true;
					this.timerMain.Interval = Global.Instance.TmrLen;
					break;

				case 6:
					// open prefs tool
					this.timerMain.Enabled = false;
					// Preferences opens modeless with this form passed in; the timer stays off
					// until MainFormPrefRtn or MainFormReturnUpdate turns it on.
					PrefsForm PrefsFrm = new PrefsForm(this);
					PrefsFrm.Show();
					break;

				case 7:
					// Exits without writing anything; data was saved when each change was made.
					Application.Exit();
					break;
			}
		}
		/// <summary>
		/// Deletes a record
		/// </summary>
		private void DeleteRecord()
		{
			bool isDeleted = false;
			string strMessage = "Deleted records will be permenately erased.\nSelet [OK] to delete this record or [Cancel] to abort this operation.";
			// Cancel is the default button, so pressing Enter aborts the delete.
			DialogResult Result = MessageBox.Show(strMessage, "Confirm Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			if(Result == DialogResult.OK)
			{
				Record DelItem;
				
				// search this list for the record to delete then remove and re-insert in list
				for(int i = 0; i < Global.mAllRecs.Count; i++)
				{
					// Linear search of Global.mAllRecs for the UniqueID that FillRecordPanel
					// stored in SelectedID when the record was shown.
					DelItem = (Record)Global.mAllRecs[i];
					
					if(DelItem.UniqueID == Global.Instance.SelectedID)
					{
						// The record is not dropped from the list: it is taken out, marked with
						// Dirty "2" and put back at the same index, then the whole file is saved
						// with the deletedRecord option under the current user's key and file
						// name.
						Global.mAllRecs.RemoveAt(i);
						DelItem.Dirty = "2";
						Global.mAllRecs.Insert(i, DelItem);
						
						// save the file
						Functions.BlowSaveDataToFile(Global.Instance.CurUserKey, 
							CST.GetFilePath() + "\\" + Global.Instance.CurrentUser + ".pwv", 
							Functions.RecordOpts.deletedRecord);
						// Only the first record with a matching ID is handled.
						isDeleted = true;
						break;
					}
				}
			}
			
			// Both views are cleared and rebuilt from the data; the selection is gone, so the
			// toolbar returns to the navigation set.
			if(isDeleted)
			{
				// update the List view
				this.listViewRecs.Clear();
				treeView1.Nodes.Clear();
				this.listViewRecs.LargeImageList = Global.largeImages;
				this.listViewRecs.SmallImageList = Global.smallImagesUp;
				Functions.PopulateListView(this.listViewRecs, this.treeView1);
				ToolBarEnableNav();
			}
		}

		/// <summary>
		/// Return from NewRec/Edit Rec to update ListView
		/// </summary>
		public void MainFormReturnUpdate(bool bUpdate)
		{

			// A false bUpdate skips the rebuild but still restarts the timer below.
			if(bUpdate)
			{
				// Soft input panel is closed once the record form has returned.
				inputPanel1.Enabled = false;
				// update the List view
				this.listViewRecs.Clear();
				this.listViewRecs.LargeImageList = Global.largeImages;
				this.listViewRecs.SmallImageList = Global.smallImagesUp;
				treeView1.Nodes.Clear();
				treeView1.ImageList = Global.smallImagesUp;
				// Indexes 25 and 26 are the last two of the 27 small images from CreateImageLists,
				// used for unselected and selected tree nodes.
				treeView1.ImageIndex = 25;
				treeView1.SelectedImageIndex = 26;
				Functions.PopulateListView(this.listViewRecs, this.treeView1);

				// Only the view matching the stored style is shown; both are rebuilt so a later
				// toggle needs no reload.
				if (Global.Instance.ListViewStyle == Global.RecViewStyle.details)
				{
					this.listViewRecs.Show();
					this.treeView1.Hide();
				}
				else
				{
					this.listViewRecs.Hide();
					this.treeView1.Show();
				}

				// No record is selected after a rebuild, so edit, delete and info go off again.
				ToolBarEnableNav();
				
				//! Remove Demo/Register panel
				HideDemoRegItems();
			}
			// restart timer
			this.timerMain.Enabled = true;
			// Timer restarts in both cases after being switched off when the record form opened.
			this.timerMain.Interval = Global.Instance.TmrLen;
		}
//================================================
		public void MainFormPrefRtn()
		{
			// restart timer
			this.timerMain.Enabled = true;
			// Restarts the idle timer that was switched off when the preferences form opened.
			this.timerMain.Interval = Global.Instance.TmrLen;
		}

		/// <summary>
		/// Handle login events
		/// </summary>
		private void btnLoginOK_Click(object sender, System.EventArgs e)
		{
			// If user, Check the Password against the file
			if( this.comboUser.Text != "")
			{
				// Starts true so a load that never clears it counts as failed; an empty user name
				// makes the whole click do nothing.
				bool bLoad = true;
				string fileUser = CST.GetFilePath(comboUser.Text + ".pwv");
				// Opens the chosen user's .pwv file in the data directory with the typed password;
				// the outcome comes back through bLoad.
				Functions.BlowLoadDataFromFile(fileUser, this.txtBoxPW.Text, out bLoad);

				// if the load was succesful, bLoad == false
				if(!bLoad)
				{
					// All Login checks out
					Cursor.Current = Cursors.WaitCursor;

					//restart the timer
					this.timerMain.Enabled = true;
					this.timerMain.Interval = Global.Instance.TmrLen;
					
					// Setup global vars
					Global.Instance.CurrentUser = this.comboUser.Text;
					// The typed password is kept as the current key; DeleteRecord uses it to
					// encrypt the file again on save.
					Global.Instance.CurUserKey = this.txtBoxPW.Text;
					Global.Instance.LoggedIn = true;

					this.panelLogin.Hide();
					pictureBox2.Hide();
					this.listViewRecs.Show();

					// populate the list view and set large image list 
					CreateImageLists();
					// CreateImageLists has just made new Global image lists, so they are assigned
					// to both views before PopulateListView fills them.
					this.listViewRecs.LargeImageList = Global.largeImages;
					this.listViewRecs.SmallImageList = Global.smallImagesUp;
					treeView1.ImageList = Global.smallImagesUp;
					treeView1.ImageIndex = 25;
					treeView1.SelectedImageIndex = 26;
					Functions.PopulateListView(this.listViewRecs, this.treeView1);

					if (Global.Instance.ListViewStyle == Global.RecViewStyle.details)
					{
						this.listViewRecs.Show();
						this.treeView1.Hide();
					}
					else
					{
						this.listViewRecs.Hide();
						this.treeView1.Show();
					}

					// Nothing is selected yet, so only the navigation buttons are enabled.
					ToolBarEnableNav();
					Cursor.Current = Cursors.Default;
					inputPanel1.Enabled = false;
				}
				else
				{
					// Any failed load is reported as a wrong password and the panel stays up for
					// another try.
					MessageBox.Show("Incorrect Password", "Error", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Exclamation, 
						MessageBoxDefaultButton.Button1);
				}

			}
		}

		/// <summary>
		/// Exit the program
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends Application.Run and so the program.
			this.Close();
		}

		/// <summary>
		/// Login panel clicked to add new user
		/// </summary>
		private void btnLoginNewUser_Click(object sender, System.EventArgs e)
		{
			// Switches to the new-user panel while still logged out, so its OK button takes the
			// create-user branch.
			this.panelLogin.Hide();
			this.panelNewUser.Show();
		}

		private void MainFormLoginPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Paint handler shared style: Functions.DrawBlueBorder draws the panel's frame on each
			// repaint.
			Functions.DrawBlueBorder(panelLogin, e);
		}

		/// <summary>
		/// Fix up the ImageList for initial loading
		/// </summary>
		private void CreateImageLists()
		{
			// use UP format
			Global.smallImagesUp = new ImageList();

			// Small Icons
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image00);
			// Small images are added in order so an image's index equals the number in its
			// resource name, 27 in all from Image00 to Image26; the tree view depends on indexes
			// 25 and 26.
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image01);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image02);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image03);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image04);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image05);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image06);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image07);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image08);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image09);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image10);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image11);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image12);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image13);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image14);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image15);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image16);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image17);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image18);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image19);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image20);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image21);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image22);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image23);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image24);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image25);
			Global.smallImagesUp.Images.Add(IdenityLock.Properties.Resources.Image26);

			
			// Large Icons
			Global.largeImages = new ImageList();

			// Large images for the list view's large icon mode, added in resource order.
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image00_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image01_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image02_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image03_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image04_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image05_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image06_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image07_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image08_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image09_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image10_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image10_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image11_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image12_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image13_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image14_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image15_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image16_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image17_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image18_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image19_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image20_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image21_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image22_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image23_24b);
			Global.largeImages.Images.Add(IdenityLock.Properties.Resources.Image24_24b);
		}

		/// <summary>
		/// New User paneol OK Button act
		/// </summary>
		private void btnOkPnl2_Click(object sender, System.EventArgs e)
		{
			// Check for any null text boxes
			if(this.txtBoxUser.Text == "")
			{
				// Checks run in order and stop at the first failure: empty user name, empty
				// password, then a verify box that differs from the password.
				MessageBox.Show("Username cannot be left blank", "Error", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation, 
					MessageBoxDefaultButton.Button1);
				return;
			}else if(this.txtBoxPassword.Text == "")
			{
				MessageBox.Show("Password cannot be left blank", "Error", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation, 
					MessageBoxDefaultButton.Button1);
				return;
			}else if(this.txtBoxPassword.Text != this.txtBoxVerify.Text)
			{		
				MessageBox.Show("Passwords do not match", "Error", 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Exclamation, 
					MessageBoxDefaultButton.Button1);
				return;
			}

			// OK records check out, save it if user is new
			if(!Global.Instance.LoggedIn)
			{
				// A new user gets an empty record list saved as user name plus .pwv in the data
				// directory, encrypted with the new password; a name that
				// Functions.BlowIsUniqueUser rejects is refused.
				if (Functions.BlowIsUniqueUser(this.txtBoxUser.Text))
				{

					//! Make a blank ArrayList
					Global.mAllRecs = new ArrayList();
					//! Save it to a file
					Functions.BlowSaveDataToFile(this.txtBoxPassword.Text, 
						CST.GetFilePath() + "\\" + this.txtBoxUser.Text + ".pwv",
						Functions.RecordOpts.newUser);

					// After creation the user is sent back to the login panel with a refreshed
					// name list and must log in with the new password.
					this.panelNewUser.Hide();
					this.comboUser.Text = "";
					Functions.FillUserNameArrayList(this.comboUser);
					this.panelLogin.Show();
					this.txtBoxPW.Focus();
				}
				else
				{
					MessageBox.Show("Username already exist", "Error",
						MessageBoxButtons.OK, 
						MessageBoxIcon.Exclamation, 
						MessageBoxDefaultButton.Button1);
					return;
				}
			}
			else
			{
				// change password from main menu
				Functions.BlowSaveDataToFile(this.txtBoxPassword.Text, 
					CST.GetFilePath() + "\\" + this.txtBoxUser.Text + ".pwv",
					Functions.RecordOpts.changePassword);
				// Logged in, the panel came from the Change Password menu: txtBoxUser holds the
				// current user, and the file is rewritten with the changePassword option and the
				// new password.
				this.panelNewUser.Hide();
			}
		}

		/// <summary>
		/// New User cancel button action
		/// </summary>
		private void btnCancelPnl2_Click(object sender, System.EventArgs e)
		{

			// Push this as the window for a new user
			if(!Global.Instance.LoggedIn)
			{
				// Asks before abandoning; No is the default button.
				string s = "Abandon password creation?";
				MessageBoxButtons buttons = MessageBoxButtons.YesNo;
				MessageBoxIcon icon = MessageBoxIcon.Question;
				MessageBoxDefaultButton defbtn = MessageBoxDefaultButton.Button2;
				DialogResult result = MessageBox.Show("Selecting [Yes] will terminate password creation.", s,buttons,icon,defbtn);
				if(result == DialogResult.Yes)
				{
					string strFile = CST.GetFilePath();

					// Without a data directory there is no user to log in as, so the program
					// closes; otherwise it returns to the login panel.
					if(!System.IO.Directory.Exists(strFile))
					{
						this.Close();
					}
					else
					{
						// populate the combo box list and set focus
						Functions.FillUserNameArrayList(this.comboUser);
						this.panelNewUser.Hide();
						this.panelLogin.Show();
						this.txtBoxPW.Focus();
					}
				}
			}
			else
			{
				// During a password change, cancel only hides the panel.
				this.panelNewUser.Hide();
			}
		}

		private void MainFormNewUserPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Functions.DrawBlueBorder(panelNewUser, e);
		}

		/// <summary>
		/// Display OK code on page 3
		/// </summary>
		private void btnRecOk_Click(object sender, System.EventArgs e)
		{
			//reset the autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;

			// Closing the info panel re-enables the full toolbar, as the record stays selected.
			this.pnlRecInfo.Hide();
			ToolBarEnableFull();
		}

		/// <summary>
		/// set proper record based on user selection
		/// </summary>
		private int setRecordPanel(RecordsView recView)
		{
			// -1 means no record was found; the tree handler relies on it to toggle group nodes.
			int rtnNum = -1;

			//list view
			if (recView==RecordsView.list)
			{
				System.Windows.Forms.ListView.SelectedIndexCollection Indxs = this.listViewRecs.SelectedIndices;
				// With several items selected the last index visited wins.
				foreach(int Indx in Indxs)
				{
					rtnNum = this.listViewRecs.Items[Indx].Index;
				}
				if(rtnNum >= 0)
				{
					// Position in the list view is used directly as the index into
					// Global.mListRecsArray, so the two must have the same order and length.
					singleRec = (Record)Global.mListRecsArray[rtnNum];
					FillRecordPanel();
					ToolBarEnableFull();
				}
			}
			else if (recView==RecordsView.tree)
			{ //tree view
				TreeNode tn = this.treeView1.SelectedNode;
				Object o = tn.Tag;
				// A null Tag or one that is not an integer lands in the catch and gives -1.
				try
				{
					rtnNum = int.Parse(o.ToString());
				}
				catch
				{
					rtnNum=-1;
				}
				if(rtnNum >= 0)
				{
					// The parsed number is turned back into text before comparing, so a Tag of
					// "07" parses to 7 and only matches a UniqueID stored as "7".
					foreach(Record rec in Global.mAllRecs)
					{
						if (rec.UniqueID == rtnNum.ToString())
						{
							singleRec = rec;
							FillRecordPanel();
							ToolBarEnableFull();
						}
					}
				}
			}
			return rtnNum;
		}

		/// <summary>
		/// Fill the record panels for page 3
		/// </summary>
		private void FillRecordPanel()
		{
			// starting point
			const int CONST_BASELINE = 18;
			// Count of 18-pixel rows to shift later rows up: each hidden row adds 1 and each extra
			// wrapped line of a shown value takes 1 away, so rows can move down too.
			int baseMov = 0;   // top record
			
			// DeleteRecord reads this ID to find the record to remove.
			Global.Instance.SelectedID = singleRec.UniqueID;
			
			// Set the Icon
			Functions.SetPicBox(this.picBoxRecIcon, System.Int32.Parse(singleRec.IconID));

			// get graphics context for resizing
			System.Drawing.Graphics g = this.CreateGraphics();
			// Graphics from CreateGraphics is used only for MeasureString and is disposed at the
			// end.
			int numLines = 0;			// set number of lines needed for text

			// Account type
			this.lblRecAcctType.Text = singleRec.AcctType;

			// Account Name
			this.lblRecAcctName.Text = singleRec.AcctName;
			// Account type is always shown; this row and every one below it hide both caption and
			// value when the field is empty.
			if(singleRec.AcctName == "")
			{
				this.lblRecAcctName.Hide();
				this.lblRecAcctName_st.Hide();
				baseMov++;
			}
			else
			{
				// Extra lines are the measured text width divided by the 138-pixel label width,
				// truncated: text 300 pixels wide gives 2, so the label grows to 54 pixels and all
				// later rows move down 36.
				numLines = (int)(g.MeasureString(this.lblRecAcctName.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecAcctName.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecAcctName.Show();
				this.lblRecAcctName_st.Show();
				numLines=0;
			}

			// Username 
			this.lblRecUsername_st.Location = new System.Drawing.Point(4, 39 - (CONST_BASELINE * baseMov));

			this.lblRecUsername.Text = singleRec.Username;
			// Each row's y is its designer position minus 18 times baseMov; with the account name
			// hidden, baseMov is 1 and the username moves from 39 up to 21, the slot that account
			// name leaves free.
			this.lblRecUsername.Location = new System.Drawing.Point(92, 39 - (CONST_BASELINE * baseMov));
			if(singleRec.Username == "")
			{
				this.lblRecUsername_st.Hide();
				this.lblRecUsername.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecUsername.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecUsername.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecUsername_st.Show();
				this.lblRecUsername.Show();
				numLines=0;
			}

			// Password
			this.lblRecPwrd_st.Location = new System.Drawing.Point(4, 57- (CONST_BASELINE * baseMov));

			this.lblRecPwrd.Text = singleRec.Password;
			this.lblRecPwrd.Location = new System.Drawing.Point(92, 57 - (CONST_BASELINE * baseMov));
			if(singleRec.Password == "")
			{
				this.lblRecPwrd_st.Hide();
				this.lblRecPwrd.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecPwrd.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecPwrd.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecPwrd_st.Show();
				this.lblRecPwrd.Show();
				numLines=0;
			}

			// Phone
			this.lblRecPhone_st.Text = singleRec.Label5 + ":";
			// Captions for the rows from field 5 on come from the record's own labels, so each
			// record can name those fields.
			this.lblRecPhone_st.Location = new System.Drawing.Point(4, 75 - (CONST_BASELINE * baseMov));

			this.lblRecPhone.Text = singleRec.Field5;
			this.lblRecPhone.Location = new System.Drawing.Point(92, 75 - (CONST_BASELINE * baseMov));
			if(singleRec.Field5 == "")
			{
				this.lblRecPhone_st.Hide();
				this.lblRecPhone.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecPhone.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecPhone.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecPhone_st.Show();
				this.lblRecPhone.Show();
				numLines=0;
			}

			// Website
			this.lblRecWebsite_st.Text = singleRec.Label6 + ":";
			this.lblRecWebsite_st.Location = new System.Drawing.Point(4, 93- (CONST_BASELINE * baseMov));

			this.lblRecWebsite.Text = singleRec.Field6;
			this.lblRecWebsite.Location = new System.Drawing.Point(92, 93- (CONST_BASELINE * baseMov));
			if(singleRec.Field6 == "")
			{
				this.lblRecWebsite_st.Hide();
				this.lblRecWebsite.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecWebsite.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecWebsite.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecWebsite_st.Show();
				this.lblRecWebsite.Show();
				numLines=0;
			}

			// Field 7
			this.lblRecFld07_st.Text = singleRec.Label7 + ":";
			this.lblRecFld07_st.Location = new System.Drawing.Point(4, 111- (CONST_BASELINE * baseMov));

			this.lblRecFld07.Text = singleRec.Field7;
			this.lblRecFld07.Location = new System.Drawing.Point(92, 111- (CONST_BASELINE * baseMov));
			if(singleRec.Field7 == "")
			{
				this.lblRecFld07_st.Hide();
				this.lblRecFld07.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecFld07.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecFld07.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecFld07_st.Show();
				this.lblRecFld07.Show();
				numLines=0;
			}

			// Field 8
			this.lblRecFld08_st.Text = singleRec.Label8 + ":";
			this.lblRecFld08_st.Location = new System.Drawing.Point(4, 129- (CONST_BASELINE * baseMov));

			this.lblRecFld08.Text = singleRec.Field8;
			this.lblRecFld08.Location = new System.Drawing.Point(92, 129- (CONST_BASELINE * baseMov));
			if(singleRec.Field8 == "")
			{
				this.lblRecFld08_st.Hide();
				this.lblRecFld08.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecFld08.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecFld08.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecFld08_st.Show();
				this.lblRecFld08.Show();
				numLines=0;
			}

			// Field 9
			this.lblRecFld09_st.Text = singleRec.Label9 + ":";
			this.lblRecFld09_st.Location = new System.Drawing.Point(4, 147- (CONST_BASELINE * baseMov));

			this.lblRecFld09.Text = singleRec.Field9;
			this.lblRecFld09.Location = new System.Drawing.Point(92, 147- (CONST_BASELINE * baseMov));
			if(singleRec.Field9 == "")
			{
				this.lblRecFld09_st.Hide();
				this.lblRecFld09.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecFld09.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecFld09.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecFld09_st.Show();
				this.lblRecFld09.Show();
				numLines=0;
			}

			// Field 10
			this.lblRecFld10_st.Text = singleRec.Label10 + ":";
			this.lblRecFld10_st.Location = new System.Drawing.Point(4, 165- (CONST_BASELINE * baseMov));

			this.lblRecFld10.Text = singleRec.Field10;
			this.lblRecFld10.Location = new System.Drawing.Point(92, 165- (CONST_BASELINE * baseMov));

			// Last row. With all nine optional rows empty, baseMov ends at 9, so the OK button
			// below moves to y 190 - 162 = 28 and the panel shrinks to 215 - 162 = 53 pixels.
			if(singleRec.Field10 == "")
			{
				this.lblRecFld10_st.Hide();
				this.lblRecFld10.Hide();
				baseMov++;
			}
			else
			{
				numLines = (int)(g.MeasureString(this.lblRecFld10.Text, Font).Width / 138);
				baseMov = baseMov - numLines;
				this.lblRecFld10.Height = CONST_BASELINE * (numLines + 1);
				this.lblRecFld10_st.Show();
				this.lblRecFld10.Show();
				numLines=0;
			}

			// move OK button
			this.btnRecOk.Location = new System.Drawing.Point(91, 190 - (CONST_BASELINE * baseMov));

			// clip the panel widtch
			this.pnlRecInfo.Height = 215 - (CONST_BASELINE * baseMov);
			g.Dispose();
		}

		private void pnlRecInfo_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Redraws the panel border after each paint of the record panel.
			Functions.DrawBlueBorder(pnlRecInfo, e);
		}

		// Method to check for previous registration
		private void CheckRegistration()
		{

			// test registration
			WinReg wr = new WinReg();
			// Device user value that MakeMagic turns into the expected unlock key.
			string userName = WinReg.PocketUserValue();

			// see if the registry and file have any matches
			bool bLoad = true;

			// Check Registry
			if(wr.GetValue("uia_1aqzx_4rll30", "Qxkn3kJjrNJMS67FonI77", ref strRegValue))
			{
				// The decrypted registry value is used as the key for image.gid; any exception
				// during decryption or loading is treated as a failed load.
				try
				{
					Functions.BlowLoadRegFromFile(
						CST.GetFilePath("image.gid"),
						TeaCrypto.XTea.xTea.Decrypt(strRegValue, "REGISTRATION_KEY_PLACEHOLDER"), 
						out bLoad);
				}
				catch
				{
					bLoad = true;
				}
			}

			// if load = false then registry.gid matches image.gid
			if(!bLoad)
			{
				// Registered when the decrypted value equals MakeMagic of the device user value;
				// the login flow then starts at once.
				if(TeaCrypto.XTea.xTea.Decrypt(this.strRegValue, "REGISTRATION_KEY_PLACEHOLDER") == MakeMagic(userName))
				{
					// if string == name/magic then hide demo window and show registered dlg
					HandleLoginSplashPanels();
				}

				// Readable but not matching: the register panel is shown with the device owner
				// name.
				if(TeaCrypto.XTea.xTea.Decrypt(this.strRegValue, "REGISTRATION_KEY_PLACEHOLDER") != MakeMagic(userName))
				{
					// set the file as demo
					this.lblOwnerName.Text = WinReg.GetOwnerName();
					ShowDemoRegItems();
				}
			}

			// No registry value, or image.gid did not load with it: the register panel is shown.
			if(bLoad)
			{
				this.lblOwnerName.Text = WinReg.GetOwnerName();
				ShowDemoRegItems();
			}
		}// end check register

		// convert username/deviceid to single string
		public string MakeMagic(string name)
		{
			// Starts at 66 and for each character c adds (c << 3) - (c | 2) + 8, subtracting 65535
			// once whenever the sum reaches it, then returns the decimal text. For "A" (65): 520 -
			// 67 = 453, plus 8 gives 461, and 66 + 461 returns "527".
			int cnt;
			int lngMagic;
			int len = name.Length;
			System.Text.StringBuilder theString = new System.Text.StringBuilder();
			theString.Append(name);

			lngMagic = 66;

			for(cnt = 0; cnt < len; cnt++)
			{
				lngMagic = lngMagic + ((theString[cnt] << 3) - (theString[cnt] | 2));
				lngMagic = lngMagic + 8;

				// Only one subtraction happens per character.
				if(lngMagic >= 65535)           // 2 ^ 16 - 1
				{
					lngMagic = lngMagic - 65535; // 2 ^ 16 - 1
				}
			}
			return Convert.ToString(lngMagic);

		}// end make Magic

		//*********************************
		//*********************************
		//*********************************
		// Demo\register code
		private void btnDemo_Click(object sender, System.EventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;

			// Demo code
			//=====================================================
			// Strings for demo/register section
			const string CONST2 = "Please register the program to continue using it.";
			// Caption for the expiry message shown on every blocked attempt.
			const string CONST3 = "Demo Period Has Expired";
			//=====================================================

			// test registration
			WinReg pwReg = new WinReg();
			// Receives the encrypted start date from the registry and is then replaced by its
			// decrypted text.
			string strValue = String.Empty;
			DateTime ctrlTime;
			DateTime curTime;
			string hold;
			string culture;

			// see if the registry and file have any matches
			bool bLoad;

			// Demo action
			// Check registry and appl file to see if the demo period is extended
			if(pwReg.GetValue("P03mHsQYxzKzQmYo", "Qxkn3kJjrNJMS67FonI77", ref strValue))
			{
				// Covers decryption, loading image.gid, parsing the date and the dialogs; any
				// exception is shown as a message box and the panel stays as it was.
				try
				{
					strValue = TeaCrypto.XTea.xTea.Decrypt(strValue, "ENCRYPTION_KEY_PLACEHOLDER");

					// if load = false then registry.gid matches image.gid
					Functions.BlowLoadRegFromFile(CST.GetFilePath("image.gid"), "Demo1", out bLoad);
					// image.gid is loaded with the fixed key "Demo1"; a false bLoad means it
					// loaded.
					if(!bLoad)   
					{
						// DEMO SECTION CODE
						if(strValue == Global.mRegArray[2].ToString())
						{
							// SysCulture can rewrite the date text by reference before
							// DateTime.Parse reads it.
							Functions.SysCulture(ref strValue);
							ctrlTime = DateTime.Parse(strValue);

							// Expired when the start date is at or before now minus 15 days: a
							// start 16 days ago is refused and one 14 days ago lets the user
							// through to login.
							curTime = DateTime.Now.AddDays(-15); 
							if(ctrlTime <= curTime)
							{
								// Notify demo period has expired
								MessageBox.Show(CONST2, 
									CONST3,
									MessageBoxButtons.OK, 
									MessageBoxIcon.Hand, 
									MessageBoxDefaultButton.Button1);
							}

							if(ctrlTime > curTime)
							{
								HideDemoRegItems();
								HandleLoginSplashPanels();
							}
						}
						else
						{
							// The registry and file dates differ, so the trial is treated as over
							// and the register panel stays up.
							MessageBox.Show(CONST2, 
								CONST3,
								MessageBoxButtons.OK, 
								MessageBoxIcon.Hand, 
								MessageBoxDefaultButton.Button1);
							ShowDemoRegItems();
						}
					}// END DEMO SECTION CODE
					// image.gid did not load with the demo key, so the trial cannot go on until a
					// key is entered.
					if(bLoad) 
					{
						MessageBox.Show("There is a problem with the registration data, please renter the unlock key for the shown Device Owner Name. The Demo period cannot be extended.", "ERROR!", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Exclamation, 
							MessageBoxDefaultButton.Button1);
						ShowDemoRegItems();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, "ERROR!", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Hand, 
						MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// First press with no stored start date: the trial begins now.
				if(!pwReg.GetValue("P03mHsQYxzKzQmYo", "Qxkn3kJjrNJMS67FonI77", ref strValue))
				{
					curTime = DateTime.Now;
					// The same short date text goes to the registry, encrypted, and to slot 2 of
					// the file, and later presses compare the two as strings.
					hold = curTime.ToShortDateString();


					// Write to registry
					pwReg.SetValue("P03mHsQYxzKzQmYo",
						"Qxkn3kJjrNJMS67FonI77",
						TeaCrypto.XTea.xTea.EncryptString(hold,"ENCRYPTION_KEY_PLACEHOLDER"));
					// Write to file
					Global.mRegArray = new ArrayList();
					// File layout: slot 0 owner name, slot 1 "000" in place of an unlock key, slot
					// 2 the start date.
					Global.mRegArray.Insert(0, WinReg.GetOwnerName());
					Global.mRegArray.Insert(1, "000");
					Global.mRegArray.Insert(2, hold);
					Functions.BlowSaveRegToFile("Demo1", CST.GetFilePath("image.gid"));


					HideDemoRegItems();
					HandleLoginSplashPanels();

					// pwReg demo - enter current systems culture into registry
					culture = System.Globalization.CultureInfo.CurrentCulture.Name;
					// The current culture name is stored encrypted next to the date.
					pwReg.SetValue("r_rogEnioQQ_zxYo", 
						"Qxkn3kJjrNJMS67FonI77",
						TeaCrypto.XTea.xTea.EncryptString(culture,"ENCRYPTION_KEY_PLACEHOLDER"));


				}
				else
				{
					// The date value appeared between the two reads, so only the register panel is
					// shown.
					ShowDemoRegItems();
				}
			}// END Demo section

		}// end demoClick

		private void btnReg_Click(object sender, System.EventArgs e)
		{
			// ****************************
			// Strings for Register Section
			// ****************************
			const string CONST1 = "Thank you for registering Identity Locker!";
			// Title of the confirmation shown after a key is accepted.
			const string CONST2a = "Registration Complete";
			const string CONST4 = "The entered userkey is not correct";
			const string CONST5 = "Invalid Userkey";
			// ****************************

			// test registration
			WinReg pwReg = new WinReg();

			// Register action
			// Make sure the user did not enter the name instead of unlock number
			if(this.txtBoxReg.Text == MakeMagic(WinReg.PocketUserValue()))
			{
				// update global array		
				Global.mRegArray = new ArrayList();
				// File layout on registration: slot 0 owner name, slot 1 the accepted key, slot 2
				// today's date.
				Global.mRegArray.Insert(0, WinReg.GetOwnerName());
				Global.mRegArray.Insert(1, this.txtBoxReg.Text);
				Global.mRegArray.Insert(2, DateTime.Now.ToShortDateString());

				try
				{
					// The accepted key is also the key for image.gid, matching how
					// CheckRegistration loads it from the decrypted registry value; a write
					// failure is reported, but the registry entry below is still written.
					Functions.BlowSaveRegToFile(this.txtBoxReg.Text, CST.GetFilePath("image.gid"));
				}
				catch(System.SystemException ex)
				{
					System.Windows.Forms.MessageBox.Show("Failed to write registration information due to error: " + ex.Message, "Error", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Exclamation, 
						MessageBoxDefaultButton.Button1);
				}

				// write to registry
				pwReg.SetValue("uia_1aqzx_4rll30", 
					"Qxkn3kJjrNJMS67FonI77",
					TeaCrypto.XTea.xTea.EncryptString(txtBoxReg.Text,"REGISTRATION_KEY_PLACEHOLDER"));

				// notify registration is complete
				MessageBox.Show(CONST1, 
					CONST2a,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button1);

				// Registration done: the register panel goes away and the login or new-user panel
				// appears.
				HideDemoRegItems();
				HandleLoginSplashPanels();

			}
			else
			{
				// A key that does not equal MakeMagic of the device user value is refused and the
				// panel stays for another try.
				MessageBox.Show(CONST4,
					CONST5,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button1);
							
			}

		}// end btnReg

		private void HideDemoRegItems()
		{
			
			// Hides the whole register panel along with each of its controls.
			panelRegister.Hide();

			// hide demo code
			this.lblReg.Hide();
			this.txtBoxReg.Hide();
			this.btnReg.Hide();
			this.btnDemo.Hide();
			this.lblRegID.Hide();
			this.lblOwnerName.Hide();
		}

		private void ShowDemoRegItems()
		{
			// Shows the register panel and each of its controls.
			panelRegister.Show();

			this.lblReg.Show();
			this.txtBoxReg.Show();
			this.btnReg.Show();
			this.btnDemo.Show();
			this.lblOwnerName.Show();
			this.lblRegID.Show();
			// Focusing the key box runs txtBoxReg_GotFocus, which clears its prompt text.
			this.txtBoxReg.Focus();
		}

		/// <summary>
		/// Empties the key box on every focus, including text the user typed earlier.
		/// </summary>
		private void txtBoxReg_GotFocus(object sender, System.EventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;

			//Clears out the text box for another text entry
			txtBoxReg.Text = string.Empty;
		}

		private void menuItemChangePassword_Click(object sender, System.EventArgs e)
		{
			// The box is filled with the logged-in user and then disabled, so the password change
			// can only target that user's file.
			this.txtBoxUser.Enabled = true;
			this.txtBoxUser.Text = Global.Instance.CurrentUser;
			this.txtBoxUser.Enabled = false;
			this.lblUserNew.Text = "Username";
			this.txtBoxPassword.Text = "";
			this.txtBoxVerify.Text = "";
			panelNewUser.Show();
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;

			//use base ver for registration
			this.lblAboutDesc.Text = "Use Identity Locker to protect all\nof your sensitive information\nconveniently in one location.\n";
			WinReg pwReg = new WinReg();
			// If no value is found and strRegValue stays null, the About panel shows DEMO.
			pwReg.GetValue("uia_1aqzx_4rll30", "Qxkn3kJjrNJMS67FonI77", ref strRegValue);
			if (strRegValue != null)
			{
				// The owner name is shown only when the decrypted value equals MakeMagic of the
				// device user value.
				if(TeaCrypto.XTea.xTea.Decrypt(strRegValue, "REGISTRATION_KEY_PLACEHOLDER") != MakeMagic(WinReg.PocketUserValue()))
				{
					this.lblOwner.Text = "DEMO";
				}
				else
				{
					this.lblOwner.Text = WinReg.GetOwnerName();
				}
			}
			else
			{
				this.lblOwner.Text = "DEMO";
			}
			// Toolbar is disabled while About covers the screen; btnAboutOk_Click enables it
			// again.
			this.ToolBarDisable();
			this.panelAbout.Show();
		}

		private void btnAboutOk_Click(object sender, System.EventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;

			this.panelAbout.Hide();
			// Re-enables the full toolbar, including buttons that act on the selected record.
			this.ToolBarEnableFull();
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			// Timer is stopped first so its Tick cannot fire while the application is closing.
			this.timerMain.Enabled = false;
			Application.Exit();
		}

		private void menuItemPrefs_Click(object sender, System.EventArgs e)
		{
			// Same as the preferences toolbar button: the timer stays off until the preferences
			// form calls back.
			timerMain.Enabled = false;
			PrefsForm PrefsFrm = new PrefsForm(this);
			PrefsFrm.Show();
		}

		private void menuItemPassGen_Click(object sender, System.EventArgs e)
		{
			// Modal, as in toolbar case 5: the timer is off while the tool is open and restarts
			// with a fresh interval once it closes.
			this.timerMain.Enabled = false;
			PassGenForm PassGen = new PassGenForm();
			PassGen.ShowDialog();
			PassGen.Dispose();
			this.timerMain.Enabled = true;
			this.timerMain.Interval = Global.Instance.TmrLen;
		}

		/// <summary>
		/// Fires once the idle interval passes with no reset, closing the program without a prompt.
		/// </summary>
		private void timerMain_Tick(object sender, System.EventArgs e)
		{
			//close the program
			Application.Exit();
		}

		/// <summary>
		/// Keystrokes in the list count as activity and reset the idle timer.
		/// </summary>
		private void listViewRecs_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;
		}

		/// <summary>
		/// Keystrokes in the tree count as activity too.
		/// </summary>
		private void treeView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;
		}

		/// <summary>
		/// Taps on the About panel count as activity.
		/// </summary>
		private void panelAbout_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//reset autotimer
			this.timerMain.Interval = Global.Instance.TmrLen;
		}

		#endregion

		/// <summary>
		/// Picks which control setRecordPanel reads the selection from.
		/// </summary>
		private enum RecordsView
		{
			list = 0,
			tree = 1
		}
	}// end MainForm
}
