/*
 * Tests that records added, edited, cancelled and deleted through MainForm and NewRecForm show up
 * in the list, tree and record panel and reach the user's vault file. Each check on the file
 * reloads it with LoadVault, which fills Global.mAllRecs. LoggedInWithTwoRecords gives each test a
 * logged-in user named ann with a Bank record and an Email record, in that order.
 */
using System.Windows.Forms;
using IdenityLock;
using Xunit;
using Record = IdenityLock.Record;

namespace IdentityLock.Tests
{
	public class RecordTests : AppTest
	{
		private static MainForm LoggedInWithTwoRecords()
		{
			MainForm form = StartWithUser("ann", "pw");
			LogIn(form, "ann", "pw");
			AddRecord(form, "Bank", "MyBank", "bob");
			AddRecord(form, "Email", "Mail", "ann@example.org");
			return form;
		}

		private static void Select(MainForm form, int item)
		{
			ListView list = Get<ListView>(form, "listViewRecs");
			// Sets the selection and then calls the handler directly; the handler reads that
			// selection to fill the record panel.
			list.Items[item].Selected = true;
			Call(form, "listViewRecs_SelectedIndexChanged");
		}

		[Fact]
		public void NewRecordsShowInTheListAndTreeAndStayInTheVault()
		{
			MainForm form = LoggedInWithTwoRecords();

			ListView list = Get<ListView>(form, "listViewRecs");
			Assert.Equal(2, list.Items.Count);
			Assert.Equal("MyBank", list.Items[0].Text);
			// The list shows the account name as item text and the category in sub-item 1.
			Assert.Equal("Email", list.Items[1].SubItems[1].Text);

			TreeView tree = Get<TreeView>(form, "treeView1");
			// The tree has one top node per category, with that category's records as child nodes.
			Assert.Equal(2, tree.Nodes.Count);
			Assert.Equal("Bank", tree.Nodes[0].Text);
			Assert.Equal("Mail", tree.Nodes[1].Nodes[0].Text);

			Assert.True(LoadVault("ann", "pw"));
			Assert.Equal(2, Global.mAllRecs.Count);
			Record saved = (Record)Global.mAllRecs[1];
			Assert.Equal("ann@example.org", saved.Username);
			// A record saved without its labels set gets the default label names, for example
			// "Phone" for Label5 and "Field 10" for Label10.
			Assert.Equal("Phone", saved.Label5);
			Assert.Equal("Field 10", saved.Label10);
			// Each record gets its own UniqueID.
			Assert.NotEqual(((Record)Global.mAllRecs[0]).UniqueID, saved.UniqueID);
		}

		[Fact]
		public void SelectingARecordFillsTheRecordPanelThatInfoShows()
		{
			MainForm form = LoggedInWithTwoRecords();

			Select(form, 1);
			Assert.Equal("Email", Get<Label>(form, "lblRecAcctType").Text);
			Assert.Equal("Mail", Get<Label>(form, "lblRecAcctName").Text);
			Assert.Equal("ann@example.org", Get<Label>(form, "lblRecUsername").Text);

			// Toolbar button 3 shows the info panel for the selected record, and OK hides it.
			ClickToolBar(form, "toolBar1", 3);
			Assert.True(Shows(form, "pnlRecInfo"));
			Call(form, "btnRecOk_Click");
			Assert.False(Shows(form, "pnlRecInfo"));
		}

		[Fact]
		public void TheTreeShowsARecordAndTheChosenViewIsKeptAcrossStarts()
		{
			MainForm form = LoggedInWithTwoRecords();

			// Toolbar button 4 switches between the list and the tree.
			ClickToolBar(form, "toolBar1", 4);
			Assert.True(Shows(form, "treeView1"));
			Assert.False(Shows(form, "listViewRecs"));
			TreeView tree = Get<TreeView>(form, "treeView1");
			tree.SelectedNode = tree.Nodes[0].Nodes[0];
			// As in Select, the handler is called directly after setting the selected node, with
			// null arguments since it does not need them here.
			Call(form, "treeView1_AfterSelect", null, null);
			Assert.Equal("bob", Get<Label>(form, "lblRecUsername").Text);

			// A new start after logging out still opens in the tree, so the chosen view was saved.
			Global.Instance.LoggedIn = false;
			MainForm later = Start();
			Call(later, "btnDemo_Click");
			LogIn(later, "ann", "pw");
			Assert.True(Shows(later, "treeView1"));
			Assert.False(Shows(later, "listViewRecs"));

			// Switching back to the list writes ListStyle 0 under the registry key that AppTest
			// clears.
			ClickToolBar(later, "toolBar1", 4);
			int style = -1;
			new WinReg().GetValue("b7_89qann_p_ierB", "ListStyle", ref style);
			Assert.Equal(0, style);
			Assert.True(Shows(later, "listViewRecs"));
		}

		[Fact]
		public void EditChangesTheSelectedRecordInPlace()
		{
			MainForm form = LoggedInWithTwoRecords();
			Select(form, 0);

			// Toolbar button 2 opens NewRecForm filled from the selected record.
			ClickToolBar(form, "toolBar1", 2);
			NewRecForm edit = OpenForm<NewRecForm>();
			Assert.Equal("Bank", Get<ComboBox>(edit, "comboCategory").Text);
			Assert.Equal("bob", Get<TextBox>(edit, "txtBoxUsername").Text);
			Get<TextBox>(edit, "txtBoxUsername").Text = "robert";
			// Field 6 is shown in the record panel under the "Website:" label.
			Get<TextBox>(edit, "txtBoxField6").Text = "bank.example";
			ClickToolBar(edit, "toolBarNewRec", 0);

			// Selects the record again so that the panel is filled from the edited record.
			Select(form, 0);
			Assert.Equal("robert", Get<Label>(form, "lblRecUsername").Text);
			Assert.Equal("Website:", Get<Label>(form, "lblRecWebsite_st").Text);
			Assert.Equal("bank.example", Get<Label>(form, "lblRecWebsite").Text);
			Assert.True(LoadVault("ann", "pw"));
			// The edit replaced the record in place; the vault still holds two records.
			Assert.Equal(2, Global.mAllRecs.Count);
			Assert.Equal("robert", ((Record)Global.mAllRecs[0]).Username);
		}

		[Fact]
		public void CancelLeavesTheRecordsAsTheyWere()
		{
			MainForm form = LoggedInWithTwoRecords();
			Select(form, 0);

			ClickToolBar(form, "toolBar1", 2);
			NewRecForm edit = OpenForm<NewRecForm>();
			Get<TextBox>(edit, "txtBoxUsername").Text = "robert";
			// Toolbar button 2 on NewRecForm cancels: the form closes and the edit is never saved.
			ClickToolBar(edit, "toolBarNewRec", 2);

			Assert.True(edit.IsDisposed);
			Assert.True(LoadVault("ann", "pw"));
			Assert.Equal("bob", ((Record)Global.mAllRecs[0]).Username);
		}

		[Fact]
		public void DeleteAsksThenRemovesTheRecordFromTheListAndTheVault()
		{
			MainForm form = LoggedInWithTwoRecords();
			ListView list = Get<ListView>(form, "listViewRecs");
			Select(form, 0);

			// Toolbar button 1 asks first; Cancel leaves both records.
			Assert.Single(Answer(DialogResult.Cancel, () => ClickToolBar(form, "toolBar1", 1)));
			Assert.Equal(2, list.Items.Count);

			Assert.Single(Answer(DialogResult.OK, () => ClickToolBar(form, "toolBar1", 1)));
			Assert.Single(list.Items);
			Assert.Equal("Mail", list.Items[0].Text);
			// Once its record is deleted nothing is selected, so the edit button is turned off.
			Assert.False(Get<ToolBar>(form, "toolBar1").Buttons[2].Enabled);
			Assert.True(LoadVault("ann", "pw"));
			Assert.Equal("Mail", ((Record)Global.mAllRecs[0]).AcctName);
			Assert.Single(Global.mAllRecs);
		}
	}
}
