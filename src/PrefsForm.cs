/*
 * Builds a Windows CE preferences screen for three settings: the login and record panel colours,
 * picked from an 18-swatch palette; an idle timeout; and the categories in Global.mCategoryArray,
 * which the user can add, rename or delete. LoadControls fills the controls from WinReg values and
 * the category array. The handlers edit the buttons and the array in memory. SavePrefs writes the
 * colours and timeout index back through WinReg, saves the categories, sets Global.Instance.TmrLen
 * and hands control back to the MainForm. Most user actions re-assign timerPref.Interval from
 * Global.Instance.TmrLen, and a tick of timerPref exits the whole application.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;



namespace IdenityLock
{
	public class PrefsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label lblIdleTime;
		private System.Windows.Forms.ComboBox comboBoxDelay;
		
		/// <summary>
		/// Names the colour button the open palette edits, either "PanelColor" or "RecordColor". An
		/// empty string makes BtnColorsOK change neither button.
		/// </summary>
		private string _activeButton;
		
		private string ActiveButton
		{
			get
			{
				return _activeButton;
			}
			set
			{
				_activeButton = value;
			}
		}

		/// <summary>
		/// Last colour confirmed in the palette for each panel. SavePrefs reads the buttons'
		/// BackColor, not these fields.
		/// </summary>
		System.Drawing.Color m_pnlLoginColorARGB;

		System.Drawing.Color m_pnlRecordColorARGB;

		/// <summary>
		/// ARGB value that the palette's OK applies. It is seeded from the target button when the
		/// palette opens and replaced by every swatch click.
		/// </summary>
		private int intSelColorARBG;

		/// <summary>
		/// Set only by category add, update and delete. CancelPref asks for confirmation only when
		/// it is true, so colour and timeout edits are dropped without a prompt.
		/// </summary>
		private bool Changed;
		private System.Windows.Forms.Label labelLoginPnlColor;
		private System.Windows.Forms.Button btnPanelColor;
		private System.Windows.Forms.Button btnRecordColor;
		private System.Windows.Forms.Label labelLblRecPnlColor;
		private System.Windows.Forms.Button BtnColorsOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnColor00;
		private System.Windows.Forms.Button btnColor01;
		private System.Windows.Forms.Button btnColor02;
		private System.Windows.Forms.Button btnColor03;
		private System.Windows.Forms.Button btnColor04;
		private System.Windows.Forms.Button btnColor05;
		private System.Windows.Forms.Button btnColor06;
		private System.Windows.Forms.Button btnColor07;
		private System.Windows.Forms.Panel panelColors;
		private System.Windows.Forms.Button btnColor09;
		private System.Windows.Forms.Button btnColor08;
		private System.Windows.Forms.Button btnColor13;
		private System.Windows.Forms.Button btnColor12;
		private System.Windows.Forms.Button btnColor11;
		private System.Windows.Forms.Button btnColor10;
		private System.Windows.Forms.Panel panelCategory;
		private System.Windows.Forms.Button btnCatAdd;
		private System.Windows.Forms.TextBox txtBoxCat;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanelPref;
		private System.Windows.Forms.ListBox lstBoxCat;
		private System.Windows.Forms.Button btnCatDel;
		private System.Windows.Forms.Button btnColor15;
		private System.Windows.Forms.Button btnColor14;
		private System.Windows.Forms.Button btnCatUpd;
		private System.Windows.Forms.ContextMenu contextMenuEdit;
		private System.Windows.Forms.MenuItem menuItemCut;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Its Tick ends the application. The handlers below re-assign its Interval on user
		/// activity.
		/// </summary>
		private IdleTimer timerPref;
		private System.Windows.Forms.Button btnColor17;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBar toolBarPref;
		private System.Windows.Forms.Button btnColor16;
		/// <summary>
		/// The form that opened this one; it is shown again after save or cancel.
		/// </summary>
		private MainForm m_Form;
		
		

		/// <summary>
		/// The order of comboBoxDelay's nine items is the index that LoadControls restores and
		/// SavePrefs maps to milliseconds, so an item added here needs a matching case there. The
		/// swatch colours set here are repeated in ResetColorBtns.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrefsForm));
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.lblIdleTime = new System.Windows.Forms.Label();
			this.comboBoxDelay = new System.Windows.Forms.ComboBox();
			this.labelLoginPnlColor = new System.Windows.Forms.Label();
			this.btnPanelColor = new System.Windows.Forms.Button();
			this.btnRecordColor = new System.Windows.Forms.Button();
			this.labelLblRecPnlColor = new System.Windows.Forms.Label();
			this.BtnColorsOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnColor00 = new System.Windows.Forms.Button();
			this.btnColor01 = new System.Windows.Forms.Button();
			this.btnColor02 = new System.Windows.Forms.Button();
			this.btnColor03 = new System.Windows.Forms.Button();
			this.btnColor04 = new System.Windows.Forms.Button();
			this.btnColor05 = new System.Windows.Forms.Button();
			this.btnColor06 = new System.Windows.Forms.Button();
			this.btnColor07 = new System.Windows.Forms.Button();
			this.panelColors = new System.Windows.Forms.Panel();
			this.btnColor17 = new System.Windows.Forms.Button();
			this.btnColor16 = new System.Windows.Forms.Button();
			this.btnColor15 = new System.Windows.Forms.Button();
			this.btnColor14 = new System.Windows.Forms.Button();
			this.btnColor13 = new System.Windows.Forms.Button();
			this.btnColor12 = new System.Windows.Forms.Button();
			this.btnColor11 = new System.Windows.Forms.Button();
			this.btnColor10 = new System.Windows.Forms.Button();
			this.btnColor09 = new System.Windows.Forms.Button();
			this.btnColor08 = new System.Windows.Forms.Button();
			this.panelCategory = new System.Windows.Forms.Panel();
			this.btnCatUpd = new System.Windows.Forms.Button();
			this.btnCatDel = new System.Windows.Forms.Button();
			this.lstBoxCat = new System.Windows.Forms.ListBox();
			this.txtBoxCat = new System.Windows.Forms.TextBox();
			this.contextMenuEdit = new System.Windows.Forms.ContextMenu();
			this.menuItemCut = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.btnCatAdd = new System.Windows.Forms.Button();
			this.inputPanelPref = new Microsoft.WindowsCE.Forms.InputPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timerPref = new IdleTimer();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarPref = new System.Windows.Forms.ToolBar();
			this.panelColors.SuspendLayout();
			this.panelCategory.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			// 
			// lblIdleTime
			// 
			this.lblIdleTime.Location = new System.Drawing.Point(110, 191);
			this.lblIdleTime.Name = "lblIdleTime";
			this.lblIdleTime.Size = new System.Drawing.Size(118, 20);
			this.lblIdleTime.Text = "Maximum Idle Time";
			// 
			// comboBoxDelay
			// 
			this.comboBoxDelay.Items.Add("15 sec.");
			this.comboBoxDelay.Items.Add("20 sec.");
			this.comboBoxDelay.Items.Add("30 sec.");
			this.comboBoxDelay.Items.Add("40 sec.");
			this.comboBoxDelay.Items.Add("50 sec.");
			this.comboBoxDelay.Items.Add("1 min.");
			this.comboBoxDelay.Items.Add("2 min.");
			this.comboBoxDelay.Items.Add("5 min.");
			this.comboBoxDelay.Items.Add("10 min.");
			this.comboBoxDelay.Location = new System.Drawing.Point(4, 191);
			this.comboBoxDelay.Name = "comboBoxDelay";
			this.comboBoxDelay.Size = new System.Drawing.Size(100, 22);
			this.comboBoxDelay.TabIndex = 5;
			this.comboBoxDelay.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelay_SelectedIndexChanged);
			// 
			// labelLoginPnlColor
			// 
			this.labelLoginPnlColor.Location = new System.Drawing.Point(30, 161);
			this.labelLoginPnlColor.Name = "labelLoginPnlColor";
			this.labelLoginPnlColor.Size = new System.Drawing.Size(70, 16);
			this.labelLoginPnlColor.Text = "Login Panel";
			// 
			// btnPanelColor
			// 
			this.btnPanelColor.Location = new System.Drawing.Point(4, 159);
			this.btnPanelColor.Name = "btnPanelColor";
			this.btnPanelColor.Size = new System.Drawing.Size(20, 20);
			this.btnPanelColor.TabIndex = 2;
			this.btnPanelColor.Click += new System.EventHandler(this.btnPanelColor_Click);
			// 
			// btnRecordColor
			// 
			this.btnRecordColor.Location = new System.Drawing.Point(119, 159);
			this.btnRecordColor.Name = "btnRecordColor";
			this.btnRecordColor.Size = new System.Drawing.Size(20, 20);
			this.btnRecordColor.TabIndex = 0;
			this.btnRecordColor.Click += new System.EventHandler(this.btnRecordColor_Click);
			// 
			// labelLblRecPnlColor
			// 
			this.labelLblRecPnlColor.Location = new System.Drawing.Point(145, 160);
			this.labelLblRecPnlColor.Name = "labelLblRecPnlColor";
			this.labelLblRecPnlColor.Size = new System.Drawing.Size(95, 18);
			this.labelLblRecPnlColor.Text = "Record Panel";
			// 
			// BtnColorsOK
			// 
			this.BtnColorsOK.BackColor = System.Drawing.Color.LightGreen;
			this.BtnColorsOK.Location = new System.Drawing.Point(45, 57);
			this.BtnColorsOK.Name = "BtnColorsOK";
			this.BtnColorsOK.Size = new System.Drawing.Size(55, 23);
			this.BtnColorsOK.TabIndex = 15;
			this.BtnColorsOK.Text = "OK";
			this.BtnColorsOK.Click += new System.EventHandler(this.BtnColorsOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Tomato;
			this.btnCancel.Location = new System.Drawing.Point(108, 57);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(55, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnColor00
			// 
			this.btnColor00.BackColor = System.Drawing.Color.White;
			this.btnColor00.Location = new System.Drawing.Point(8, 7);
			this.btnColor00.Name = "btnColor00";
			this.btnColor00.Size = new System.Drawing.Size(16, 16);
			this.btnColor00.TabIndex = 16;
			this.btnColor00.Click += new System.EventHandler(this.btnColor00_Click);
			// 
			// btnColor01
			// 
			this.btnColor01.BackColor = System.Drawing.Color.LightYellow;
			this.btnColor01.Location = new System.Drawing.Point(30, 7);
			this.btnColor01.Name = "btnColor01";
			this.btnColor01.Size = new System.Drawing.Size(16, 16);
			this.btnColor01.TabIndex = 17;
			this.btnColor01.Click += new System.EventHandler(this.btnColor01_Click);
			// 
			// btnColor02
			// 
			this.btnColor02.BackColor = System.Drawing.Color.Beige;
			this.btnColor02.Location = new System.Drawing.Point(52, 7);
			this.btnColor02.Name = "btnColor02";
			this.btnColor02.Size = new System.Drawing.Size(16, 16);
			this.btnColor02.TabIndex = 31;
			this.btnColor02.Click += new System.EventHandler(this.btnColor02_Click);
			// 
			// btnColor03
			// 
			this.btnColor03.BackColor = System.Drawing.Color.SeaShell;
			this.btnColor03.Location = new System.Drawing.Point(74, 7);
			this.btnColor03.Name = "btnColor03";
			this.btnColor03.Size = new System.Drawing.Size(16, 16);
			this.btnColor03.TabIndex = 32;
			this.btnColor03.Click += new System.EventHandler(this.btnColor03_Click);
			// 
			// btnColor04
			// 
			this.btnColor04.BackColor = System.Drawing.Color.MistyRose;
			this.btnColor04.Location = new System.Drawing.Point(96, 7);
			this.btnColor04.Name = "btnColor04";
			this.btnColor04.Size = new System.Drawing.Size(16, 16);
			this.btnColor04.TabIndex = 33;
			this.btnColor04.Click += new System.EventHandler(this.btnColor04_Click);
			// 
			// btnColor05
			// 
			this.btnColor05.BackColor = System.Drawing.Color.Wheat;
			this.btnColor05.Location = new System.Drawing.Point(118, 7);
			this.btnColor05.Name = "btnColor05";
			this.btnColor05.Size = new System.Drawing.Size(16, 16);
			this.btnColor05.TabIndex = 34;
			this.btnColor05.Click += new System.EventHandler(this.btnColor05_Click);
			// 
			// btnColor06
			// 
			this.btnColor06.BackColor = System.Drawing.Color.Chartreuse;
			this.btnColor06.Location = new System.Drawing.Point(140, 7);
			this.btnColor06.Name = "btnColor06";
			this.btnColor06.Size = new System.Drawing.Size(16, 16);
			this.btnColor06.TabIndex = 35;
			this.btnColor06.Click += new System.EventHandler(this.btnColor06_Click);
			// 
			// btnColor07
			// 
			this.btnColor07.BackColor = System.Drawing.Color.PowderBlue;
			this.btnColor07.Location = new System.Drawing.Point(162, 7);
			this.btnColor07.Name = "btnColor07";
			this.btnColor07.Size = new System.Drawing.Size(16, 16);
			this.btnColor07.TabIndex = 36;
			this.btnColor07.Click += new System.EventHandler(this.btnColor07_Click);
			// 
			// panelColors
			// 
			this.panelColors.Controls.Add(this.btnColor17);
			this.panelColors.Controls.Add(this.btnColor16);
			this.panelColors.Controls.Add(this.btnColor15);
			this.panelColors.Controls.Add(this.btnColor14);
			this.panelColors.Controls.Add(this.btnColor13);
			this.panelColors.Controls.Add(this.btnColor12);
			this.panelColors.Controls.Add(this.btnColor11);
			this.panelColors.Controls.Add(this.btnColor10);
			this.panelColors.Controls.Add(this.btnColor09);
			this.panelColors.Controls.Add(this.btnColor08);
			this.panelColors.Controls.Add(this.btnColor07);
			this.panelColors.Controls.Add(this.btnColor06);
			this.panelColors.Controls.Add(this.btnColor05);
			this.panelColors.Controls.Add(this.btnColor04);
			this.panelColors.Controls.Add(this.btnColor03);
			this.panelColors.Controls.Add(this.btnColor02);
			this.panelColors.Controls.Add(this.btnColor01);
			this.panelColors.Controls.Add(this.btnColor00);
			this.panelColors.Controls.Add(this.btnCancel);
			this.panelColors.Controls.Add(this.BtnColorsOK);
			this.panelColors.Location = new System.Drawing.Point(16, 180);
			this.panelColors.Name = "panelColors";
			this.panelColors.Size = new System.Drawing.Size(208, 88);
			this.panelColors.Paint += new System.Windows.Forms.PaintEventHandler(this.panelColors_Paint);
			this.panelColors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelColors_MouseUp);
			// 
			// btnColor17
			// 
			this.btnColor17.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.btnColor17.Location = new System.Drawing.Point(184, 29);
			this.btnColor17.Name = "btnColor17";
			this.btnColor17.Size = new System.Drawing.Size(16, 16);
			this.btnColor17.TabIndex = 59;
			this.btnColor17.Click += new System.EventHandler(this.btnColor17_Click);
			// 
			// btnColor16
			// 
			this.btnColor16.BackColor = System.Drawing.Color.DarkKhaki;
			this.btnColor16.Location = new System.Drawing.Point(162, 29);
			this.btnColor16.Name = "btnColor16";
			this.btnColor16.Size = new System.Drawing.Size(16, 16);
			this.btnColor16.TabIndex = 58;
			this.btnColor16.Click += new System.EventHandler(this.btnColor16_Click);
			// 
			// btnColor15
			// 
			this.btnColor15.BackColor = System.Drawing.Color.Silver;
			this.btnColor15.Location = new System.Drawing.Point(140, 29);
			this.btnColor15.Name = "btnColor15";
			this.btnColor15.Size = new System.Drawing.Size(16, 16);
			this.btnColor15.TabIndex = 55;
			this.btnColor15.Click += new System.EventHandler(this.btnColor15_Click);
			// 
			// btnColor14
			// 
			this.btnColor14.BackColor = System.Drawing.Color.Gainsboro;
			this.btnColor14.Location = new System.Drawing.Point(118, 29);
			this.btnColor14.Name = "btnColor14";
			this.btnColor14.Size = new System.Drawing.Size(16, 16);
			this.btnColor14.TabIndex = 54;
			this.btnColor14.Click += new System.EventHandler(this.btnColor14_Click);
			// 
			// btnColor13
			// 
			this.btnColor13.BackColor = System.Drawing.Color.HotPink;
			this.btnColor13.Location = new System.Drawing.Point(96, 29);
			this.btnColor13.Name = "btnColor13";
			this.btnColor13.Size = new System.Drawing.Size(16, 16);
			this.btnColor13.TabIndex = 53;
			this.btnColor13.Click += new System.EventHandler(this.btnColor13_Click);
			// 
			// btnColor12
			// 
			this.btnColor12.BackColor = System.Drawing.Color.Coral;
			this.btnColor12.Location = new System.Drawing.Point(74, 29);
			this.btnColor12.Name = "btnColor12";
			this.btnColor12.Size = new System.Drawing.Size(16, 16);
			this.btnColor12.TabIndex = 52;
			this.btnColor12.Click += new System.EventHandler(this.btnColor12_Click);
			// 
			// btnColor11
			// 
			this.btnColor11.BackColor = System.Drawing.Color.Red;
			this.btnColor11.Location = new System.Drawing.Point(52, 29);
			this.btnColor11.Name = "btnColor11";
			this.btnColor11.Size = new System.Drawing.Size(16, 16);
			this.btnColor11.TabIndex = 51;
			this.btnColor11.Click += new System.EventHandler(this.btnColor11_Click);
			// 
			// btnColor10
			// 
			this.btnColor10.BackColor = System.Drawing.Color.MediumPurple;
			this.btnColor10.Location = new System.Drawing.Point(30, 29);
			this.btnColor10.Name = "btnColor10";
			this.btnColor10.Size = new System.Drawing.Size(16, 16);
			this.btnColor10.TabIndex = 50;
			this.btnColor10.Click += new System.EventHandler(this.btnColor10_Click);
			// 
			// btnColor09
			// 
			this.btnColor09.BackColor = System.Drawing.Color.CornflowerBlue;
			this.btnColor09.Location = new System.Drawing.Point(8, 29);
			this.btnColor09.Name = "btnColor09";
			this.btnColor09.Size = new System.Drawing.Size(16, 16);
			this.btnColor09.TabIndex = 45;
			this.btnColor09.Click += new System.EventHandler(this.btnColor09_Click);
			// 
			// btnColor08
			// 
			this.btnColor08.BackColor = System.Drawing.Color.Cyan;
			this.btnColor08.Location = new System.Drawing.Point(184, 7);
			this.btnColor08.Name = "btnColor08";
			this.btnColor08.Size = new System.Drawing.Size(16, 16);
			this.btnColor08.TabIndex = 44;
			this.btnColor08.Click += new System.EventHandler(this.btnColor08_Click);
			// 
			// panelCategory
			// 
			this.panelCategory.Controls.Add(this.btnCatUpd);
			this.panelCategory.Controls.Add(this.btnCatDel);
			this.panelCategory.Controls.Add(this.lstBoxCat);
			this.panelCategory.Controls.Add(this.txtBoxCat);
			this.panelCategory.Controls.Add(this.btnCatAdd);
			this.panelCategory.Location = new System.Drawing.Point(0, 34);
			this.panelCategory.Name = "panelCategory";
			this.panelCategory.Size = new System.Drawing.Size(240, 117);
			this.panelCategory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelCategory_MouseUp);
			// 
			// btnCatUpd
			// 
			this.btnCatUpd.Location = new System.Drawing.Point(170, 64);
			this.btnCatUpd.Name = "btnCatUpd";
			this.btnCatUpd.Size = new System.Drawing.Size(60, 23);
			this.btnCatUpd.TabIndex = 4;
			this.btnCatUpd.Text = "Update";
			this.btnCatUpd.Click += new System.EventHandler(this.btnCatUpd_Click);
			// 
			// btnCatDel
			// 
			this.btnCatDel.Location = new System.Drawing.Point(170, 37);
			this.btnCatDel.Name = "btnCatDel";
			this.btnCatDel.Size = new System.Drawing.Size(60, 23);
			this.btnCatDel.TabIndex = 3;
			this.btnCatDel.Text = "Delete";
			this.btnCatDel.Click += new System.EventHandler(this.btnCatDel_Click);
			// 
			// lstBoxCat
			// 
			this.lstBoxCat.Location = new System.Drawing.Point(12, 5);
			this.lstBoxCat.Name = "lstBoxCat";
			this.lstBoxCat.Size = new System.Drawing.Size(134, 86);
			this.lstBoxCat.TabIndex = 2;
			this.lstBoxCat.SelectedIndexChanged += new System.EventHandler(this.lstBoxCat_SelectedIndexChanged);
			// 
			// txtBoxCat
			// 
			this.txtBoxCat.ContextMenu = this.contextMenuEdit;
			this.txtBoxCat.Location = new System.Drawing.Point(12, 93);
			this.txtBoxCat.Name = "txtBoxCat";
			this.txtBoxCat.Size = new System.Drawing.Size(134, 21);
			this.txtBoxCat.TabIndex = 1;
			this.txtBoxCat.Text = "txtBoxCat";
			this.txtBoxCat.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBoxCat_KeyUp);
			// 
			// contextMenuEdit
			// 
			this.contextMenuEdit.MenuItems.Add(this.menuItemCut);
			this.contextMenuEdit.MenuItems.Add(this.menuItemCopy);
			this.contextMenuEdit.MenuItems.Add(this.menuItemPaste);
			// 
			// menuItemCut
			// 
			this.menuItemCut.Text = "Cut";
			this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Click);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Text = "Copy";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Text = "Paste";
			this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
			// 
			// btnCatAdd
			// 
			this.btnCatAdd.Location = new System.Drawing.Point(170, 92);
			this.btnCatAdd.Name = "btnCatAdd";
			this.btnCatAdd.Size = new System.Drawing.Size(60, 23);
			this.btnCatAdd.TabIndex = 0;
			this.btnCatAdd.Text = "ADD";
			this.btnCatAdd.Click += new System.EventHandler(this.btnCatAdd_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(240, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// timerPref
			// 
			this.timerPref.Tick += new System.EventHandler(this.timerPref_Tick);
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 1;
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.ImageIndex = 0;
			// 
			// toolBarPref
			// 
			this.toolBarPref.Buttons.Add(this.toolBarButton1);
			this.toolBarPref.Buttons.Add(this.toolBarButton2);
			this.toolBarPref.Buttons.Add(this.toolBarButton3);
			this.toolBarPref.ImageList = this.imageList1;
			this.toolBarPref.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolBarPref.Name = "toolBarPref";
			this.toolBarPref.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarPref_ButtonClick);
			// 
			// PrefsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.panelColors);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panelCategory);
			this.Controls.Add(this.btnRecordColor);
			this.Controls.Add(this.labelLblRecPnlColor);
			this.Controls.Add(this.btnPanelColor);
			this.Controls.Add(this.labelLoginPnlColor);
			this.Controls.Add(this.comboBoxDelay);
			this.Controls.Add(this.lblIdleTime);
			this.Controls.Add(this.toolBarPref);
			this.MinimizeBox = false;
			this.Name = "PrefsForm";
			this.Text = "Preferences";
			this.Deactivate += new System.EventHandler(this.PrefsForm_Deactivate);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PrefsForm_MouseUp);
			this.panelColors.ResumeLayout(false);
			this.panelCategory.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Leaves every control field null because InitializeComponent is not called. Only the
		/// MainForm overload builds the form.
		/// </summary>
		public PrefsForm()
		{
		}

		/// <summary>
		/// The toolbar images set in InitializeComponent are replaced here; button 0 saves and
		/// button 2 cancels, matching the indices tested in toolBarPref_ButtonClick. m_Form is set
		/// after LoadControls, so nothing called from LoadControls may use it.
		/// </summary>
		public PrefsForm(MainForm mForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			pictureBox1.Image = Properties.Resources.IdentityLogo;
			this.toolBarPref.ImageList = new System.Windows.Forms.ImageList();
			this.toolBarPref.ImageList.Images.Add(Toolbar_img.Toolbar.save_16x16);
			this.toolBarPref.ImageList.Images.Add(Toolbar_img.Toolbar.cancel_16x16);

			this.toolBarPref.Buttons[0].ImageIndex = 0;
			this.toolBarPref.Buttons[1].Style =
				System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarPref.Buttons[2].ImageIndex = 1;


			LoadControls();

			m_Form = mForm;

		}
		
		/// <summary>
		/// Starts the idle timer with the current TmrLen, hides the palette and loads the stored
		/// settings. A missing colour value falls back to Gainsboro, and a missing or negative
		/// delay falls back to index 0 ("15 sec."). The stored delay is a combo index, not a time.
		/// </summary>
		public void LoadControls()
		{
			this.timerPref.Enabled = true;
			this.timerPref.Interval = Global.Instance.TmrLen;
			panelColors.Hide();

			WinReg winreg = new WinReg();
			int intLoginColor = 0;
			int intRecordColor = 0;
			int intDelay = 0;

			if (winreg.GetValue(CST.strKeyName, CST.strValNameLogin, ref intLoginColor))
			{
				// The stored int is a full ARGB value written by SavePrefs through ToArgb, so the
				// alpha byte round-trips too.
				this.btnPanelColor.BackColor = Color.FromArgb(intLoginColor);
			}
			else
			{
				this.btnPanelColor.BackColor = Color.Gainsboro;
			}


			if (winreg.GetValue(CST.strKeyName, CST.strValNameRecClr, ref intRecordColor))
			{
				this.btnRecordColor.BackColor = Color.FromArgb(intRecordColor);
			}
			else
			{
				this.btnRecordColor.BackColor = Color.Gainsboro;
			}

			if (winreg.GetValue(CST.strKeyName, CST.strKeyValueDelay, ref intDelay))
			{
				if (intDelay < 0)
				{
					this.comboBoxDelay.SelectedIndex = 0;
				}
				else
				{
					this.comboBoxDelay.SelectedIndex = intDelay;
				}
			}
			else
			{
				this.comboBoxDelay.SelectedIndex = 0;
			}

			Functions.FillCategoryArray();
			FillCatListBox();
			// Clearing the selection leaves Delete and Update disabled until the user picks an
			// entry.
			lstBoxCat.SelectedIndex = -1;
			txtBoxCat.Text = "";
			btnCatDel.Enabled = false;
			btnCatUpd.Enabled = false;
		}
		/// <summary>
		/// Copies the chosen name into the text box for editing. Update and Delete are enabled only
		/// while an entry is selected, and -1 also arrives when code clears the selection.
		/// </summary>
		private void lstBoxCat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			if (lstBoxCat.SelectedIndex != -1)
			{
				btnCatUpd.Enabled = true;
				btnCatDel.Enabled = true;
				txtBoxCat.Text = lstBoxCat.Text;
			}
			else
			{
				btnCatUpd.Enabled = false;
				btnCatDel.Enabled = false;
			}
		}

		private void comboBoxDelay_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
		}
		/// <summary>
		/// Sorts Global.mCategoryArray in place before listing, so array positions can change on
		/// every refill. Entries with Dirty "2" are skipped, so list-box positions do not match
		/// array positions; the delete and update handlers locate entries by name instead.
		/// </summary>
		private void FillCatListBox()
		{
			lstBoxCat.Items.Clear();

			if (Global.mCategoryArray.Count > 0)
			{
				Category.Instance.gSortPref = Category.SortPref.AcctType;
				Global.mCategoryArray.Sort();

				foreach (Category mcategory in Global.mCategoryArray)
				{
					if (mcategory.Dirty != "2")
					{
						lstBoxCat.Items.Add(mcategory.CatName);
					}
				}

				lstBoxCat.Refresh();
			}
		}
		/// <summary>
		/// ResetColorBtns runs first, so a black, disabled swatch left from an earlier visit is
		/// restored before the palette shows. The soft input panel is turned off and the category
		/// controls are locked until OK or Cancel.
		/// </summary>
		private void btnPanelColor_Click(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			ResetColorBtns();
			intSelColorARBG = btnPanelColor.BackColor.ToArgb();
			ActiveButton = "PanelColor";
			this.inputPanelPref.Enabled = false;
			ControlsDisable();
			panelColors.Show();
		}

		/// <summary>
		/// Same steps as btnPanelColor_Click, but for the record button.
		/// </summary>
		private void btnRecordColor_Click(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			ResetColorBtns();
			intSelColorARBG = btnRecordColor.BackColor.ToArgb();
			ActiveButton = "RecordColor";
			this.inputPanelPref.Enabled = false;
			ControlsDisable();
			panelColors.Show();
		}

		private void btnCatDel_Click(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			// The timer is stopped while the confirmation is open, so the idle exit cannot fire
			// from behind the modal box.
			timerPref.Enabled = false;
			DialogResult dialogConfirm = MessageBox.Show("Delete the selected category?", "Verify Delete",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			timerPref.Enabled = true;
			if (dialogConfirm == DialogResult.Yes)
			{
				Changed = true;

				// The entry is not removed. It is replaced in place by a new Category that keeps
				// its UniqueID and has Dirty "2", which FillCatListBox hides. The name stored is
				// txtBoxCat's text, not the list text. With duplicate names, the first match in
				// array order is the one marked.
				string catID = string.Empty;
				int idx = 0;

				// idx counts every entry, including ones already marked deleted, so it matches the
				// position in Global.mCategoryArray rather than in the list box.
				foreach (Category category in Global.mCategoryArray)
				{
					if (lstBoxCat.Text == category.CatName)
					{
						catID = category.UniqueID;
						break;
					}
					idx++;
				}

				Global.mCategoryArray.RemoveAt(idx);

				Category mCategory = new Category();

				mCategory.CatName = txtBoxCat.Text;
				mCategory.UniqueID = catID;
				mCategory.Dirty = "2";

				Global.mCategoryArray.Insert(idx, mCategory);

				FillCatListBox();
				txtBoxCat.Text = "";
				btnCatUpd.Enabled = false;
				btnCatDel.Enabled = false;
			}

			// Runs on both Yes and No, so a declined delete also drops the selection and, through
			// SelectedIndexChanged, disables Update and Delete.
			lstBoxCat.SelectedIndex = -1;
		}

		private void btnCatUpd_Click(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			int idx = 0;
			string catID = string.Empty;

			// An empty name is ignored without a message. Otherwise the selected entry, found by
			// its list text, is swapped for a new Category with the new name, the old UniqueID and
			// Dirty "1". Only those three values are set on the replacement.
			if (txtBoxCat.Text != "")
			{
				Changed = true;
				foreach (Category mcategory in Global.mCategoryArray)
				{
					if (lstBoxCat.Text == mcategory.CatName)
					{
						catID = mcategory.UniqueID;
						break;
					}
					idx++;
				}
				Global.mCategoryArray.RemoveAt(idx);

				Category category = new Category();

				category.CatName = txtBoxCat.Text;
				category.UniqueID = catID;
				category.Dirty = "1";

				Global.mCategoryArray.Insert(idx, category);
				FillCatListBox();
			}
			btnCatUpd.Enabled = false;
			btnCatDel.Enabled = false;
			txtBoxCat.Text = "";
			lstBoxCat.SelectedIndex = -1;
		}

		private void btnCatAdd_Click(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			// Blank input gets a message. Either way the list is refilled and the edit controls
			// are reset.
			if (txtBoxCat.Text == "")
			{
				timerPref.Enabled = false;
				MessageBox.Show("Category names cannot be blank", "Error", MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				timerPref.Enabled = true;
			}
			else
			{
				Changed = true;
				Functions.AddCategory(txtBoxCat.Text);
			}

			FillCatListBox();
			txtBoxCat.Text = "";
			btnCatUpd.Enabled = false;
			btnCatDel.Enabled = false;
			lstBoxCat.SelectedIndex = -1;
		}

		private void toolBarPref_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are identified by position: 0 saves and 2 cancels, while the separator at 1
			// matches no case. Save stops the timer first, so PrefsForm_Deactivate will not call
			// SavePrefs again.
			switch (toolBarPref.Buttons.IndexOf(e.Button))
			{
				case 0:
					timerPref.Enabled = false;
					SavePrefs();
					break;
				case 2:
					CancelPref();
					break;
			}
		}
		/// <summary>
		/// Closes without saving. When Changed is set, a No answer restarts the timer and leaves
		/// the form open. Both closing branches switch the timer off before Close, which keeps
		/// PrefsForm_Deactivate from saving on the way out.
		/// </summary>
		private void CancelPref()
		{
			if (Changed)
			{
				timerPref.Enabled = false;
				DialogResult drPref = MessageBox.Show("Do you want to cancel making changes to user preferences?", "Confirm Cancel",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				timerPref.Enabled = true;
				timerPref.Interval = Global.Instance.TmrLen;
				if (drPref == DialogResult.Yes)
				{
					timerPref.Enabled = false;
					Changed = false;
					this.inputPanelPref.Enabled = false;
					this.Close();
					m_Form.MainFormPrefRtn();
					m_Form.Show();
				}
			}
			else
			{
				timerPref.Enabled = false;
				this.inputPanelPref.Enabled = false;
				Changed = false;
				this.Close();
				m_Form.MainFormPrefRtn();
				m_Form.Show();
			}
		}
		/// <summary>
		/// Does not stop timerPref itself; both callers do that first. Colours are taken from the
		/// button faces, so only palette picks confirmed with OK are saved. The combo index is
		/// stored as is and mapped to milliseconds: index 5 ("1 min.") gives 60000, and -1 or any
		/// index past 8 falls to the default 60000.
		/// </summary>
		private void SavePrefs()
		{
			WinReg sr = new WinReg();

			sr.SetValue(CST.strKeyName, CST.strValNameLogin, this.btnPanelColor.BackColor.ToArgb());
			Global.Instance.PnlLoginColor = this.btnPanelColor.BackColor.ToArgb();

			sr.SetValue(CST.strKeyName, CST.strValNameRecClr, this.btnRecordColor.BackColor.ToArgb());
			Global.Instance.PnlRecordColor = this.btnRecordColor.BackColor.ToArgb();

			Functions.SaveCategories(Global.mCategoryArray);

			sr.SetValue(CST.strKeyName, CST.strKeyValueDelay, this.comboBoxDelay.SelectedIndex);

			switch (this.comboBoxDelay.SelectedIndex)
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


			// The new TmrLen is not applied to timerPref here, since the form is closing.
			this.Close();
			m_Form.MainFormPrefRtn();
			m_Form.Show();
		}

		private void BtnColorsOK_Click(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			// If no swatch was clicked since the palette opened, intSelColorARBG still holds the
			// button's own colour, which then stays.
			switch (ActiveButton)
			{
				case "PanelColor":
					m_pnlLoginColorARGB = Color.FromArgb(intSelColorARBG);
					btnPanelColor.BackColor = m_pnlLoginColorARGB;
					break;
				case "RecordColor":
					m_pnlRecordColorARGB = Color.FromArgb(intSelColorARBG);
					btnRecordColor.BackColor = m_pnlRecordColorARGB;
					break;
			}
			panelColors.Hide();
			ControlsEnable();
			// Clearing ActiveButton makes a later OK change nothing until a colour button opens
			// the palette again.
			ActiveButton = string.Empty;
		}

		/// <summary>
		/// Discards the pick: the target button keeps its colour, and intSelColorARBG is reseeded
		/// on the next open.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			panelColors.Hide();
			ControlsEnable();
			ActiveButton = string.Empty;
		}

		private void panelColors_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Functions.DrawBlueBorder(panelColors, e);
		}

		/// <summary>
		/// The swatch handlers differ only in the button they pass; all eighteen go through
		/// ColorBtnSelected.
		/// </summary>
		private void btnColor00_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor00);
		}

		private void btnColor01_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor01);
		}

		private void btnColor02_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor02);
		}

		private void btnColor03_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor03);
		}

		private void btnColor04_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor04);
		}

		private void btnColor05_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor05);
		}

		private void btnColor06_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor06);
		}

		private void btnColor07_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor07);
		}

		private void btnColor08_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor08);
		}

		private void btnColor09_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor09);
		}

		private void btnColor10_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor10);
		}

		private void btnColor11_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor11);
		}

		private void btnColor12_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor12);
		}

		private void btnColor13_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor13);
		}

		private void btnColor14_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor14);
		}

		private void btnColor15_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor15);
		}

		private void btnColor16_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor16);
		}

		private void btnColor17_Click(object sender, System.EventArgs e)
		{
			ColorBtnSelected(btnColor17);
		}

		/// <summary>
		/// Reads the swatch colour before painting it black; swapping those two steps would select
		/// black. Disabling the button marks it as current and blocks a second click, and
		/// ResetColorBtns undoes both before the next pick.
		/// </summary>
		private void ColorBtnSelected(Button picBtn)
		{
			timerPref.Interval = Global.Instance.TmrLen;
			ResetColorBtns();
			intSelColorARBG = picBtn.BackColor.ToArgb();
			picBtn.Enabled = false;
			picBtn.BackColor = Color.Black;
		}

		/// <summary>
		/// Restores all eighteen swatches to enabled with their designer colours. This list must
		/// stay in step with InitializeComponent, because ColorBtnSelected takes the chosen colour
		/// from the button face.
		/// </summary>
		private void ResetColorBtns()
		{
			btnColor00.Enabled = true;
			btnColor01.Enabled = true;
			btnColor02.Enabled = true;
			btnColor03.Enabled = true;
			btnColor04.Enabled = true;
			btnColor05.Enabled = true;
			btnColor06.Enabled = true;
			btnColor07.Enabled = true;
			btnColor08.Enabled = true;
			btnColor09.Enabled = true;
			btnColor10.Enabled = true;
			btnColor11.Enabled = true;
			btnColor12.Enabled = true;
			btnColor13.Enabled = true;
			btnColor14.Enabled = true;
			btnColor15.Enabled = true;
			btnColor16.Enabled = true;
			btnColor17.Enabled = true;

			btnColor00.BackColor = Color.White;
			btnColor01.BackColor = Color.LightYellow;
			btnColor02.BackColor = Color.Beige;
			btnColor03.BackColor = Color.SeaShell;
			btnColor04.BackColor = Color.MistyRose;
			btnColor05.BackColor = Color.Wheat;
			btnColor06.BackColor = Color.Chartreuse;
			btnColor07.BackColor = Color.PowderBlue;
			btnColor08.BackColor = Color.Cyan;
			btnColor09.BackColor = Color.CornflowerBlue;
			btnColor10.BackColor = Color.MediumPurple;
			btnColor11.BackColor = Color.Red;
			btnColor12.BackColor = Color.Coral;
			btnColor13.BackColor = Color.HotPink;
			btnColor14.BackColor = Color.Gainsboro;
			btnColor15.BackColor = Color.Silver;
			btnColor16.BackColor = Color.DarkKhaki;
			btnColor17.BackColor = Color.PaleGoldenrod;
		}

		private void menuItemCut_Click(object sender, System.EventArgs e)
		{
			Functions.cut(this.txtBoxCat);
			timerPref.Interval = Global.Instance.TmrLen;
		}

		private void menuItemCopy_Click(object sender, System.EventArgs e)
		{
			Functions.copy(txtBoxCat);
			timerPref.Interval = Global.Instance.TmrLen;
		}

		private void menuItemPaste_Click(object sender, System.EventArgs e)
		{
			IDataObject iData = Clipboard.GetDataObject();
			Functions.paste(iData, txtBoxCat);
			timerPref.Interval = Global.Instance.TmrLen;
		}
		/// <summary>
		/// Locks only the category editing controls while the palette is open; the delay combo and
		/// the two colour buttons stay enabled.
		/// </summary>
		private void ControlsDisable()
		{
			txtBoxCat.Enabled = false;
			btnCatAdd.Enabled = false;
			btnCatDel.Enabled = false;
			btnCatUpd.Enabled = false;
			lstBoxCat.Enabled = false;
		}

		/// <summary>
		/// Delete and Update come back only if a list entry is still selected, matching the rule in
		/// lstBoxCat_SelectedIndexChanged.
		/// </summary>
		private void ControlsEnable()
		{
			txtBoxCat.Enabled = true;
			btnCatAdd.Enabled = true;
			btnCatDel.Enabled = lstBoxCat.SelectedIndex != -1;
			btnCatUpd.Enabled = lstBoxCat.SelectedIndex != -1;
			lstBoxCat.Enabled = true;
		}

		/// <summary>
		/// Taps on the form or either panel and key presses in the text box count as activity, like
		/// the other handlers that re-assign the interval.
		/// </summary>
		private void PrefsForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
		}

		private void panelCategory_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
		}

		private void panelColors_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
		}

		private void txtBoxCat_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			timerPref.Interval = Global.Instance.TmrLen;
		}

		/// <summary>
		/// Exits the application when the idle interval elapses, without asking and without writing
		/// any preferences.
		/// </summary>
		private void timerPref_Tick(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Leaving the form for another window saves; the timer is stopped first so the idle exit
		/// cannot fire during or after the save. A stopped timer means the form is closing or shows
		/// its own message box, and then nothing is saved.
		/// </summary>
		private void PrefsForm_Deactivate(object sender, System.EventArgs e)
		{
			if (timerPref.Enabled)
			{
				timerPref.Enabled = false;
				SavePrefs();
			}
		}
	}
}
