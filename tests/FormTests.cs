/*
 * Drives PassGenForm and PrefsForm through their handlers, and runs MainForm in its own message
 * loop to check how the program ends. Each test begins from the empty settings, files and trial
 * that AppTest's constructor sets up, and AppTest's Dispose closes any forms left open.
 * Categories, AddCategory and Pick read and set PrefsForm's category list and text box.
 * RunsUntilEnd plays the part of Main: it starts Application.Run, runs a test action once the loop
 * is going, and reports whether the form closed itself before a time limit.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IdenityLock;
using Xunit;

namespace IdentityLock.Tests
{
	public class FormTests : AppTest
	{
		private static string[] Categories(PrefsForm prefs)
		{
			// Gives the list box items in display order; Cast throws if any item is not a string.
			return Get<ListBox>(prefs, "lstBoxCat").Items.Cast<string>().ToArray();
		}

		private static void AddCategory(PrefsForm prefs, string name)
		{
			Get<TextBox>(prefs, "txtBoxCat").Text = name;
			// Call with no arguments passes a null sender and EventArgs.Empty, as for a button
			// click.
			Call(prefs, "btnCatAdd_Click");
		}

		private static void Pick(PrefsForm prefs, string name)
		{
			Get<ListBox>(prefs, "lstBoxCat").SelectedItem = name;
		}

		[Fact]
		public void MakeGivesRandomPasswordsOfTheChosenLength()
		{
			PassGenForm passGen = new PassGenForm();
			TextBox pass = Get<TextBox>(passGen, "txtBoxPass");

			// The first make uses the length the form starts with, which the assertion below shows
			// is 8.
			Call(passGen, "btnMake_Click");
			string first = pass.Text;
			Get<NumericUpDown>(passGen, "numLength").Value = 20;
			Call(passGen, "btnMake_Click");

			Assert.Equal(8, first.Length);
			Assert.Equal(20, pass.Text.Length);
			// Compares the new 20-character password with its first 8 characters, so the test
			// fails if the longer password only extends the shorter one.
			Assert.NotEqual(first, pass.Text.Substring(0, 8));
		}

		[Fact]
		public void CheckRatesMixedLongPasswordsAboveShortPlainOnes()
		{
			PassGenForm passGen = new PassGenForm();
			Label rating = Get<Label>(passGen, "lblRating");

			// With an empty box the label gives the prompt instead of a rating.
			Call(passGen, "btnCheck_Click");
			Assert.Equal("Type or make a password to check.", rating.Text);

			Get<TextBox>(passGen, "txtBoxPass").Text = "abc";
			Call(passGen, "btnCheck_Click");
			Assert.Equal("Rating: Very Weak", rating.Text);

			// Twelve characters that mix upper and lower case, digits and a symbol rate at the top
			// of the scale, while three lower-case letters rate at the bottom.
			Get<TextBox>(passGen, "txtBoxPass").Text = "Tr0ub4dor&3x";
			Call(passGen, "btnCheck_Click");
			Assert.Equal("Rating: Very Strong", rating.Text);
		}

		[Fact]
		public void CategoriesAreAddedRenamedDeletedAndKept()
		{
			MainForm form = StartWithUser("ann", "pw");
			LogIn(form, "ann", "pw");

			Call(form, "menuItemPrefs_Click");
			PrefsForm prefs = OpenForm<PrefsForm>();
			Assert.Empty(Categories(prefs));
			// A blank name brings up exactly one error box, answered OK, and adds nothing.
			Assert.Equal(new[] { "Error: Category names cannot be blank" },
				Answer(DialogResult.OK, () => AddCategory(prefs, "")));
			AddCategory(prefs, "Bank");
			AddCategory(prefs, "Email");
			// With no category picked, after a delete answered No or the colour palette, Delete
			// and Update have no category to act on.
			Pick(prefs, "Email");
			Assert.Single(Answer(DialogResult.No, () => Call(prefs, "btnCatDel_Click")));
			Assert.False(Get<Button>(prefs, "btnCatUpd").Enabled);
			Call(prefs, "btnPanelColor_Click");
			Call(prefs, "BtnColorsOK_Click");
			Assert.False(Get<Button>(prefs, "btnCatDel").Enabled);
			Pick(prefs, "Bank");
			Get<TextBox>(prefs, "txtBoxCat").Text = "Banks";
			Call(prefs, "btnCatUpd_Click");
			Pick(prefs, "Email");
			// The device deactivates the form while its own message box is up: nothing is saved yet.
			System.Windows.Forms.Timer host = new System.Windows.Forms.Timer();
			host.Interval = 10;
			// The timer fires once, disposing itself on its first tick, while the delete
			// confirmation box is up, so Deactivate runs inside the box's modal loop.
			host.Tick += delegate
			{
				host.Dispose();
				Call(prefs, "PrefsForm_Deactivate");
			};
			host.Start();
			Assert.Single(Answer(DialogResult.Yes, () => Call(prefs, "btnCatDel_Click")));
			// The category file does not exist yet, so the Deactivate above did not write it.
			Assert.False(System.IO.File.Exists(CST.GetFilePath(CST.nameCatFile)));
			Assert.Equal(new[] { "Banks" }, Categories(prefs));
			// Toolbar button 0 saves and closes the form.
			ClickToolBar(prefs, "toolBarPref", 0);
			Assert.True(prefs.IsDisposed);

			// Toolbar button 6 opens the preferences again, and the saved category list is shown.
			ClickToolBar(form, "toolBar1", 6);
			prefs = OpenForm<PrefsForm>();
			Assert.Equal(new[] { "Banks" }, Categories(prefs));
			AddCategory(prefs, "Games");
			// Toolbar button 2 asks for confirmation: No keeps the form open, and Yes closes it
			// without keeping "Games".
			Assert.Single(Answer(DialogResult.No, () => ClickToolBar(prefs, "toolBarPref", 2)));
			Assert.False(prefs.IsDisposed);
			Assert.Single(Answer(DialogResult.Yes, () => ClickToolBar(prefs, "toolBarPref", 2)));
			Assert.True(prefs.IsDisposed);
			// Deactivate on the disposed form must not throw; the NewRecForm check below shows
			// "Games" was not saved by it.
			Call(prefs, "PrefsForm_Deactivate");

			ClickToolBar(form, "toolBar1", 0);
			Assert.Equal(new[] { "Banks" }, Get<ComboBox>(OpenForm<NewRecForm>(), "comboCategory").Items.Cast<string>());
		}

		[Fact]
		public void SavedColoursAndIdleTimeAreUsedAtTheNextStart()
		{
			MainForm form = StartWithUser("ann", "pw");
			LogIn(form, "ann", "pw");
			ClickToolBar(form, "toolBar1", 6);
			PrefsForm prefs = OpenForm<PrefsForm>();

			Call(prefs, "btnPanelColor_Click");
			// Colour button 08 gives the login panel Cyan, and button 13 gives the record colour
			// HotPink, as the assertions after the restart show.
			Call(prefs, "btnColor08_Click");
			Call(prefs, "BtnColorsOK_Click");
			Call(prefs, "btnRecordColor_Click");
			Call(prefs, "btnColor13_Click");
			Call(prefs, "BtnColorsOK_Click");
			// Delay index 2 becomes a 30000 ms idle interval at the next start.
			Get<ComboBox>(prefs, "comboBoxDelay").SelectedIndex = 2;
			ClickToolBar(prefs, "toolBarPref", 0);

			// A new MainForm reads the saved colours and delay when it starts, with no login
			// needed.
			MainForm later = Start();
			Assert.Equal(Color.Cyan.ToArgb(), Get<Panel>(later, "panelLogin").BackColor.ToArgb());
			Assert.Equal(Color.HotPink.ToArgb(), Global.Instance.PnlRecordColor);
			Assert.Equal(30000, Get<IdleTimer>(later, "timerMain").Interval);
			Assert.Equal(2, Get<ComboBox>(new PrefsForm(later), "comboBoxDelay").SelectedIndex);
		}

		/// <summary>
		/// Runs the program as Main does, until it ends or, after the time given, is closed.
		/// </summary>
		private static bool RunsUntilEnd(Action<MainForm> whileRunning, int milliseconds)
		{
			// Stays true only if the form closes itself; the limit timer clears it before forcing
			// the close.
			bool ended = true;
			MainForm form = new MainForm();
			System.Windows.Forms.Timer limit = new System.Windows.Forms.Timer();
			limit.Interval = milliseconds;
			limit.Tick += delegate
			{
				ended = false;
				form.Close();
			};
			System.Windows.Forms.Timer running = new System.Windows.Forms.Timer();
			running.Interval = 50;
			// Runs the action once, 50 ms after the loop starts, so that it acts on a running
			// form.
			running.Tick += delegate
			{
				running.Stop();
				whileRunning(form);
			};
			form.Load += delegate
			{
				// Both timers start on Load, so they only tick inside Application.Run.
				limit.Start();
				running.Start();
			};
			Application.Run(form);
			// Stopped so that the idle timer cannot tick during later tests.
			Get<IdleTimer>(form, "timerMain").Stop();
			limit.Dispose();
			return ended;
		}

		[Fact]
		public void ExitEndsTheProgram()
		{
			StartWithUser("ann", "pw");
			// Global is shared by every MainForm, so it is put back to logged out before the new
			// run.
			Global.Instance.LoggedIn = false;

			// Toolbar button 7 and the Exit menu each end the loop well inside the 5-second limit.
			Assert.True(RunsUntilEnd(form => ClickToolBar(form, "toolBar1", 7), 5000));
			Assert.True(RunsUntilEnd(form => Call(form, "menuItemExit_Click"), 5000));
		}

		[Fact]
		public void TheIdleTimerEndsTheProgramOnlyAfterTheIdleTime()
		{
			StartWithUser("ann", "pw");
			Global.Instance.LoggedIn = false;
			DateTime loggedIn = DateTime.MinValue;
			DateTime lastUse = DateTime.MinValue;

			bool ended = RunsUntilEnd(form =>
			{
				Call(form, "btnDemo_Click");
				LogIn(form, "ann", "pw");
				// Sets both the stored idle length and the running timer to 1000 ms after login.
				Global.Instance.TmrLen = 1000;
				Get<IdleTimer>(form, "timerMain").Interval = 1000;
				loggedIn = DateTime.Now;
				System.Windows.Forms.Timer user = new System.Windows.Forms.Timer();
				user.Interval = 100;
				// Every 100 ms for the first 2000 ms after login this plays a key press, which
				// should restart the idle count.
				user.Tick += delegate
				{
					if (DateTime.Now - loggedIn < TimeSpan.FromMilliseconds(2000))
					{
						// Passes null explicitly because the default EventArgs.Empty is not a
						// KeyEventArgs and Invoke would reject it.
						Call(form, "listViewRecs_KeyUp", null, null);
						lastUse = DateTime.Now;
					}
					else
					{
						user.Stop();
					}
				};
				user.Start();
			}, 10000);

			Assert.True(ended);
			// The program ended only after the key presses stopped, at least 800 ms after the last
			// one: with the last press at about 2000 ms and a 1000 ms idle time, the end comes at
			// about 3000 ms.
			Assert.True(DateTime.Now - loggedIn > TimeSpan.FromMilliseconds(2000));
			Assert.True(DateTime.Now - lastUse >= TimeSpan.FromMilliseconds(800));
		}
	}
}
