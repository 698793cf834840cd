/*
 * Tests the register panel, the start and end of the demo trial, the refusal of a wrong unlock
 * key, the reading of the trial date across cultures, and the About panel. TrialStartedOn writes
 * the trial's encrypted registry values and the registration file directly, so that a test can set
 * a start date in the past and then check what the Demo button does.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IdenityLock;
using TeaCrypto.XTea;
using Xunit;

namespace IdentityLock.Tests
{
	public class TrialTests : AppTest
	{
		/// <summary>
		/// Writes a trial that began on the given day, as the first Demo click writes it.
		/// </summary>
		private static void TrialStartedOn(DateTime day)
		{
			// The date is kept in the current culture's short form, and the culture's name is
			// stored with it so that it can be read back later.
			string date = day.ToShortDateString();
			WinReg reg = new WinReg();
			reg.SetValue("P03mHsQYxzKzQmYo", "Qxkn3kJjrNJMS67FonI77", xTea.EncryptString(date, "ENCRYPTION_KEY_PLACEHOLDER"));
			reg.SetValue("r_rogEnioQQ_zxYo", "Qxkn3kJjrNJMS67FonI77",
				xTea.EncryptString(CultureInfo.CurrentCulture.Name, "ENCRYPTION_KEY_PLACEHOLDER"));
			// These three entries are saved into the registration file under "Demo1".
			Global.mRegArray = new ArrayList(new[] { "Test Owner", "000", date });
			Functions.BlowSaveRegToFile("Demo1", CST.GetFilePath(CST.nameRegFile));
		}

		[Fact]
		public void StartShowsTheRegisterPanelWithTheOwnerName()
		{
			MainForm form = Start();

			Assert.True(Shows(form, "panelRegister"));
			Assert.True(Shows(form, "btnDemo"));
			Assert.True(Shows(form, "btnReg"));
			Assert.Equal("Test Owner", Get<Label>(form, "lblOwnerName").Text);
			Assert.False(Shows(form, "panelLogin"));
		}

		[Fact]
		public void FirstDemoStartsTheTrialAndALaterStartPassesDemoAgain()
		{
			MainForm first = Start();
			Call(first, "btnDemo_Click");

			Assert.True(File.Exists(CST.GetFilePath(CST.nameRegFile)));
			string stored = null;
			Assert.True(new WinReg().GetValue("P03mHsQYxzKzQmYo", "Qxkn3kJjrNJMS67FonI77", ref stored));
			Assert.True(Shows(first, "panelLogin"));
			Assert.False(Shows(first, "panelRegister"));

			MainForm later = Start();
			Assert.True(Shows(later, "panelRegister"));
			// A later Demo click on a trial that is still running shows no message box and goes on
			// to the login panel.
			Assert.Empty(Answer(DialogResult.OK, () => Call(later, "btnDemo_Click")));
			Assert.True(Shows(later, "panelLogin"));
		}

		[Fact]
		public void TheTrialEndsOnItsFifteenthDay()
		{
			// A trial that started 14 days ago still runs; one that started 15 days ago has
			// expired.
			TrialStartedOn(DateTime.Today.AddDays(-14));
			MainForm form = Start();
			Assert.Empty(Answer(DialogResult.OK, () => Call(form, "btnDemo_Click")));
			Assert.True(Shows(form, "panelLogin"));

			TrialStartedOn(DateTime.Today.AddDays(-15));
			form = Start();
			Assert.Equal(new[] { "Demo Period Has Expired: Please register the program to continue using it." },
				Answer(DialogResult.OK, () => Call(form, "btnDemo_Click")));
			Assert.False(Shows(form, "panelLogin"));
		}

		[Fact]
		public void ATrialDateThatDiffersFromTheFileEndsTheTrial()
		{
			// The registry date is set one day after the date in the file.
			TrialStartedOn(DateTime.Today);
			new WinReg().SetValue("P03mHsQYxzKzQmYo", "Qxkn3kJjrNJMS67FonI77",
				xTea.EncryptString(DateTime.Today.AddDays(1).ToShortDateString(), "ENCRYPTION_KEY_PLACEHOLDER"));
			MainForm form = Start();

			Assert.Contains("Demo Period Has Expired: Please register the program to continue using it.",
				Answer(DialogResult.OK, () => Call(form, "btnDemo_Click")));
			Assert.True(Shows(form, "panelRegister"));
			Assert.False(Shows(form, "panelLogin"));
		}

		[Fact]
		public void AnUnlockKeyThatDoesNotMatchIsRefused()
		{
			MainForm form = Start();
			// A key that does not match brings up the error box, leaves the register panel showing
			// and writes no registration file.
			Get<TextBox>(form, "txtBoxReg").Text = "not-a-key";

			Assert.Equal(new[] { "Invalid Userkey: The entered userkey is not correct" },
				Answer(DialogResult.OK, () => Call(form, "btnReg_Click")));
			Assert.True(Shows(form, "panelRegister"));
			Assert.False(File.Exists(CST.GetFilePath(CST.nameRegFile)));
		}

		[Fact]
		public void TheTrialDateIsReadInTheCultureItWasWrittenIn()
		{
			// The thread's culture is shared with the tests that follow, so the finally block puts
			// it back.
			CultureInfo current = Thread.CurrentThread.CurrentCulture;
			try
			{
				new WinReg().SetValue("r_rogEnioQQ_zxYo", "Qxkn3kJjrNJMS67FonI77", xTea.EncryptString("de-DE", "ENCRYPTION_KEY_PLACEHOLDER"));
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				string date = "31.12.2026";

				// Rewrites the date from the stored de-DE form, day first with dots, into the
				// current en-US form, month first with slashes, so that DateTime.Parse under en-US
				// reads the right day.
				Functions.SysCulture(ref date);

				Assert.Equal("12/31/2026", date);
				Assert.Equal(new DateTime(2026, 12, 31), DateTime.Parse(date));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = current;
			}
		}

		[Fact]
		public void AboutShowsDemoWhenNotRegistered()
		{
			MainForm form = StartWithUser("ann", "pw");
			LogIn(form, "ann", "pw");

			Call(form, "menuItemAbout_Click");
			Assert.True(Shows(form, "panelAbout"));
			// While the program is unregistered, the owner label reads "DEMO".
			Assert.Equal("DEMO", Get<Label>(form, "lblOwner").Text);

			Call(form, "btnAboutOk_Click");
			Assert.False(Shows(form, "panelAbout"));
		}
	}
}
