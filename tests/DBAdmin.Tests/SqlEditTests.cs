/*
 * Drives the SQL_Edit editor form against a live database: tests set its script text, invoke its
 * private handlers by reflection and then read its private controls to check the outcome. Each
 * test gets a fresh connection and a shown form from the constructor, and Dispose releases both.
 * Script reads the editor box of whichever script tab is selected, so a test that opens a new tab
 * then reads that tab. Dialogs raised by save, open and delete go through Modal and are answered
 * with Press.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DBAdmin_MySQL;
using Xunit;
using static DBAdmin.Tests.Ui;

namespace DBAdmin.Tests
{
	/// <summary>
	/// The code editor SQL_Edit against the local MariaDB, through its own handlers.
	/// </summary>
	public class SqlEditTests : IDisposable
	{
		/// <summary>
		/// The form is handed this connection for its queries, so it is disposed only after the
		/// form.
		/// </summary>
		private readonly IDbConnection connection = TestEnv.Connect();
		private readonly SQL_Edit form;

		public SqlEditTests()
		{
			form = new SQL_Edit(TestEnv.Driver, connection, TestEnv.Server, TestEnv.Database, TestEnv.User, TestEnv.Password);
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			connection.Dispose();
		}

		private RichTextBox Script()
		{
			// Find searches nested controls and takes the first match; a selected tab without the
			// editor box would throw here.
			return (RichTextBox)Field<TabControl>(form, "tc_Script").SelectedTab.Controls.Find("rtb_SQL_Script", true)[0];
		}

		/// <summary>Answers a dialog: a file dialog gets the file name typed in, then the button is clicked.</summary>
		private static Action<Form> Press(string button, string file = null)
		{
			return dialog =>
			{
				// The file name goes into the editable combo box before any button is clicked, so
				// the dialog sees it on confirm; with no file this loop changes nothing.
				foreach (Control control in dialog.Controls)
					if (file != null && control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
						control.Text = file;
				// Every button whose caption matches exactly is clicked.
				foreach (Control control in dialog.Controls)
					if (control is Button && control.Text == button)
						((Button)control).PerformClick();
			};
		}

		[Fact]
		public void Commit_TwoBatches_ShowsBothResultSetsInTheGridAndTheirRowCounts()
		{
			// A GO line splits the script into two batches, giving two result tables with one and
			// two rows, hence both row-count messages.
			Script().Text = "select 1 as a\nGO\nselect 'x' as b union select 'y'";
			Call(form, "mi_Commit_Click");

			DataSet ds = (DataSet)Field<DataGrid>(form, "dg_SQL_Result").DataSource;
			Assert.Equal(2, ds.Tables.Count);
			Assert.Equal("y", ds.Tables[1].Rows[1]["b"]);
			string messages = Field<RichTextBox>(form, "rtb_SQL_Status").Text;
			Assert.Contains("(所影响的行数为 1 行)", messages);
			Assert.Contains("(所影响的行数为 2 行)", messages);
			Assert.Equal("查询成功完成", Field<StatusBarPanel>(form, "sbp_Status").Text);
		}

		[Fact]
		public void Commit_WrongStatement_ShowsTheServersErrorInMessages()
		{
			Script().Text = "select * from f_missing";
			Call(form, "mi_Commit_Click");

			Assert.Contains("f_missing' doesn't exist", Field<RichTextBox>(form, "rtb_SQL_Status").Text);
			// An error switches the output to the messages page.
			Assert.Same(Field<TabPage>(form, "tp_SQL_Msg"), Field<TabControl>(form, "tc_SQL_Out").SelectedTab);
			Assert.Equal("查询已完成，但有错误", Field<StatusBarPanel>(form, "sbp_Status").Text);
		}

		[Fact]
		public void SaveAsThenSave_ReopenInANewPage_GivesTheScriptBack()
		{
			string file = Path.Combine(Path.GetTempPath(), "f_edit_" + Guid.NewGuid().ToString("N") + ".sql");
			try
			{
				Script().Text = "select 1";
				// Save As gives the page its file, so the plain Save below writes there without a
				// dialog.
				Modal(() => Call(form, "mi_File_SaveAs_Click"), Press("Save", file));
				Script().Text = "select '中文' as a\nGO\nselect 2";
				Call(form, "mi_File_Save_Click");
				// Opening into a new page adds a second tab, titled with a leading space before
				// the file name; the non-ASCII text checks the round trip.
				Modal(() => Call(form, "mi_File_Open_New_Click"), Press("Open", file));

				Assert.Equal(2, Field<TabControl>(form, "tc_Script").TabPages.Count);
				Assert.Equal(" " + Path.GetFileName(file), Field<TabControl>(form, "tc_Script").SelectedTab.Text);
				Assert.Equal("select '中文' as a\nGO\nselect 2", Script().Text);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void EditProcedure_ScriptsItIntoANewPageThatRecreatesIt()
		{
			// Dropping first keeps a leftover from an earlier run from failing the create.
			TestEnv.Query("drop procedure if exists f_edit_p");
			TestEnv.Query("create procedure f_edit_p(n int) begin select n as a; select n + 1 as b; end");
			try
			{
				Field<TabControl>(form, "tc_Object").SelectedIndex = 1;
				TreeView tree = Field<TreeView>(form, "tv_Proc");
				foreach (TreeNode n in tree.Nodes)
					if (n.Text == "f_edit_p")
						tree.SelectedNode = n;
				Assert.Equal("f_edit_p", tree.SelectedNode.Text);

				Call(form, "mi_Upd_Obj_Click");
				Assert.Equal(" f_edit_p", Field<TabControl>(form, "tc_Script").SelectedTab.Text);
				// The generated script drops and then recreates, so committing it leaves exactly
				// one routine of that name.
				Assert.StartsWith("drop procedure if exists `f_edit_p`\nGO\nCREATE DEFINER=", Script().Text);
				Call(form, "mi_Commit_Click");
				Assert.Equal("查询成功完成", Field<StatusBarPanel>(form, "sbp_Status").Text);
				Assert.Equal(1L, Convert.ToInt64(TestEnv.Query("select count(*) from information_schema.routines where routine_schema = database() and routine_name = 'f_edit_p'").Rows[0][0]));
			}
			finally
			{
				TestEnv.Query("drop procedure if exists f_edit_p");
			}
		}

		[Fact]
		public void ObjectBrowser_ListsATableAndRenamesAndDropsIt()
		{
			TestEnv.Query("drop table if exists f_edit_t, f_edit_t2; create table f_edit_t (id int)");
			// Refresh reloads the table tree so the newly created table is listed.
			Call(form, "bt_ObjRefresh_Click");
			TreeView tree = Field<TreeView>(form, "tv_Table");
			TreeNode node = null;
			foreach (TreeNode n in tree.Nodes)
				if (n.Text == "f_edit_t")
					node = n;
			Assert.NotNull(node);

			NodeLabelEditEventArgs edit = new NodeLabelEditEventArgs(node, "f_edit_t2");
			// The label-edit handler is called with the new name; an uncancelled edit means the
			// server rename went through.
			Call(form, "tv_Obj_Tree_AfterLabelEdit", tree, edit);
			Assert.False(edit.CancelEdit);
			Assert.Equal(1L, Convert.ToInt64(TestEnv.Query("select count(*) from information_schema.tables where table_schema = database() and table_name = 'f_edit_t2'").Rows[0][0]));

			// The node text is set by hand because no real label edit took place, and the delete
			// acts on the selected node.
			node.Text = "f_edit_t2";
			tree.SelectedNode = node;
			// The confirmation is answered with OK; the node then leaves the tree.
			Modal(() => Call(form, "mi_Del_Obj_Click"), Press("OK"));
			Assert.Equal(0L, Convert.ToInt64(TestEnv.Query("select count(*) from information_schema.tables where table_schema = database() and table_name like 'f_edit_t%'").Rows[0][0]));
			Assert.Null(node.TreeView);
		}
	}
}
