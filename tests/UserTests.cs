/*
 * Tests user creation, login, the password on each vault file, and changing a password. CreateUser
 * fills the create-user panel and gives back the message boxes its OK shows, each answered OK, so
 * an empty result means no error was shown.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IdenityLock;
using Xunit;

namespace IdentityLock.Tests
{
	public class UserTests : AppTest
	{
		private static string[] CreateUser(MainForm form, string name, string password, string verify)
		{
			Get<TextBox>(form, "txtBoxUser").Text = name;
			Get<TextBox>(form, "txtBoxPassword").Text = password;
			Get<TextBox>(form, "txtBoxVerify").Text = verify;
			return Answer(DialogResult.OK, () => Call(form, "btnOkPnl2_Click")).ToArray();
		}

		[Fact]
		public void CreateUserChecksItsFieldsAndListsTheNewUser()
		{
			MainForm form = Start();
			Call(form, "btnDemo_Click");
			Call(form, "btnLoginNewUser_Click");

			// Each bad input gives exactly one error box and creates no vault file.
			Assert.Equal(new[] { "Error: Username cannot be left blank" }, CreateUser(form, "", "pw", "pw"));
			Assert.Equal(new[] { "Error: Password cannot be left blank" }, CreateUser(form, "ann", "", ""));
			Assert.Equal(new[] { "Error: Passwords do not match" }, CreateUser(form, "ann", "pw", "px"));
			Assert.False(File.Exists(CST.GetFilePath("ann.pwv")));

			// A valid user gets an empty vault that opens with its own password and is added to
			// the login list.
			Assert.Empty(CreateUser(form, "ann", "pw", "pw"));
			Assert.True(LoadVault("ann", "pw"));
			Assert.Empty(Global.mAllRecs);
			Assert.Contains("ann", Get<ComboBox>(form, "comboUser").Items.Cast<object>());
			Assert.True(Shows(form, "panelLogin"));

			Call(form, "btnLoginNewUser_Click");
			// Creating a name that already exists is refused.
			Assert.Equal(new[] { "Error: Username already exist" }, CreateUser(form, "ann", "pw2", "pw2"));
		}

		[Fact]
		public void LogInOpensTheUsersRecordsAndRefusesAWrongPassword()
		{
			MainForm form = StartWithUser("ann", "pw");

			// A wrong password leaves the login panel showing and the user logged out.
			Assert.Equal(new[] { "Error: Incorrect Password" },
				Answer(DialogResult.OK, () => LogIn(form, "ann", "wrong")));
			Assert.True(Shows(form, "panelLogin"));
			Assert.False(Global.Instance.LoggedIn);

			LogIn(form, "ann", "pw");
			Assert.True(Global.Instance.LoggedIn);
			Assert.False(Shows(form, "panelLogin"));
			Assert.True(Shows(form, "listViewRecs"));
			// Logging in starts the idle timer.
			Assert.True(Get<Timer>(form, "timerMain").Enabled);
		}

		[Fact]
		public void AVaultOpensOnlyWithItsOwnPassword()
		{
			StartWithUser("ann", "pw");
			// A file that is not a vault fails to load, as does a password that differs only in
			// letter case.
			File.WriteAllText(CST.GetFilePath("bad.pwv"), "not a vault");

			Assert.True(LoadVault("ann", "pw"));
			Assert.False(LoadVault("ann", "pW"));
			Assert.False(LoadVault("bad", "pw"));
		}

		[Fact]
		public void ChangePasswordReEncryptsTheVaultForLaterSaves()
		{
			MainForm form = StartWithUser("ann", "pw");
			LogIn(form, "ann", "pw");
			AddRecord(form, "Bank", "First", "a");

			Call(form, "menuItemChangePassword_Click");
			// The change-password panel starts with the logged-in user's name filled in.
			Assert.Equal("ann", Get<TextBox>(form, "txtBoxUser").Text);
			Get<TextBox>(form, "txtBoxPassword").Text = "new secret";
			Get<TextBox>(form, "txtBoxVerify").Text = "new secret";
			Call(form, "btnOkPnl2_Click");
			// The next save writes the vault with the new password, so the old one no longer opens
			// it and both records are there.
			AddRecord(form, "Bank", "Second", "b");

			Assert.False(LoadVault("ann", "pw"));
			Assert.True(LoadVault("ann", "new secret"));
			Assert.Equal(2, Global.mAllRecs.Count);
		}
	}
}
