/*
 * Drives the import/export wizard end to end by calling its private button handlers, with the same
 * local database as both source and target. Each test starts from a fresh b_src of three rows (one
 * non-ASCII name, one null name) and an empty b_copy. It then walks the wizard's steps, checks the
 * current step by its name and collects any message boxes through Modal. Each copy is verified by
 * querying b_copy afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DBAdmin_Oracle;
using Xunit;
using static DBAdmin.Tests.Ui;

namespace DBAdmin.Tests
{
	/// <summary>
	/// The import/export wizard driven through its own handlers, source and target both the local MariaDB.
	/// </summary>
	public class ImportExportTests : IDisposable
	{
		private readonly Form_Import_Export form;

		public ImportExportTests()
		{
			TestEnv.Query("drop table if exists b_src");
			TestEnv.Query("drop table if exists b_copy");
			TestEnv.Query("create table b_src (id int, name varchar(20))");
			TestEnv.Query("insert into b_src values (1,'一'),(2,'two'),(3,null)");
			TestEnv.Query("create table b_copy (id int, name varchar(20))");
			// The form gets its own open connection and is shown before any handler is called.
			form = new Form_Import_Export(TestEnv.Driver, TestEnv.Connect(), TestEnv.Database, TestEnv.User, "导出");
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			TestEnv.Query("drop table if exists b_src");
			TestEnv.Query("drop table if exists b_copy");
		}

		/// <summary>
		/// The current step is read from the first tab page's name, which the asserts compare with
		/// step names such as tp_From, tp_Type and tp_Complete.
		/// </summary>
		private string Page()
		{
			return Field<TabControl>(form, "tc_Import_Export").TabPages[0].Name;
		}

		/// <summary>Fills both connection pages with the local MariaDB (password for the source as given) and presses Next on each.</summary>
		private List<string> Connect(string sourcePassword)
		{
			foreach (string side in new[] { "From", "To" })
			{
				Field<TextBox>(form, "tb_" + side + "_Server").Text = TestEnv.Server;
				Field<TextBox>(form, "tb_" + side + "_DataBase").Text = TestEnv.Database;
				Field<TextBox>(form, "tb_" + side + "_User").Text = TestEnv.User;
				Field<TextBox>(form, "tb_" + side + "_Pwd").Text = side == "From" ? sourcePassword : TestEnv.Password;
			}
			// Next is pressed a second time only when the first press raised no message box. A
			// refused source login therefore stops on tp_From and returns exactly that one error.
			List<string> messages = Modal(() => Call(form, "bt_Next_Click"));
			if (messages.Count == 0)
				messages = Modal(() => Call(form, "bt_Next_Click"));
			return messages;
		}

		[Fact]
		public void TableCopy_CreatesTheMissingTargetTableNamedWithTransitAndFillsIt()
		{
			// b_copy is dropped, so the copy has to create the target table under the name given
			// through bt_Transit.
			TestEnv.Query("drop table b_copy");
			// Both connection pages pass without a message, which leaves the wizard on tp_Type.
			Assert.Empty(Connect(TestEnv.Password));
			Assert.Equal("tp_Type", Page());
			// Going back one step and then forward twice checks that the wizard reaches tp_Table
			// again through tp_To and tp_Type.
			Call(form, "bt_Pre_Click");
			Assert.Equal("tp_To", Page());
			Call(form, "bt_Next_Click");
			Call(form, "bt_Next_Click");
			Assert.Equal("tp_Table", Page());

			ListView tables = Field<ListView>(form, "lv_Table");
			ListViewItem src = null;
			foreach (ListViewItem item in tables.Items)
				if (item.Text == "b_src")
					src = item;
			Assert.NotNull(src);
			src.Checked = true;
			src.Selected = true;
			Modal(() => Call(form, "bt_Transit_Click"), box =>
			{
				// The modal box's first control takes the new target name and its accept button
				// confirms it; the item's second column then shows that name.
				box.Controls[0].Text = "b_copy";
				((Button)box.AcceptButton).PerformClick();
			});
			Assert.Equal("b_copy", src.SubItems[1].Text);

			Assert.Empty(Modal(() => Call(form, "bt_Next_Click")));
			Assert.Equal("tp_Complete", Page());
			// The second Next, on tp_Complete, runs the copy; an empty list means no error box
			// appeared.
			Assert.Empty(Modal(() => Call(form, "bt_Next_Click")));

			DataTable copied = TestEnv.Query("select id,name from b_copy order by id");
			Assert.Equal(3, copied.Rows.Count);
			Assert.Equal("一", copied.Rows[0]["name"]);
			// Row 3's null name stays DBNull in the copy, and row 1's non-ASCII name arrives
			// unchanged.
			Assert.Equal(DBNull.Value, copied.Rows[2]["name"]);
		}

		[Fact]
		public void QueryBuilder_BuildsTheSelectWithItsConditionAndTheQueryResultIsCopied()
		{
			Assert.Empty(Connect(TestEnv.Password));
			// With the SQL choice, Next leads to tp_Sql instead of the table list.
			Field<RadioButton>(form, "rb_Type_Sql").Checked = true;
			Call(form, "bt_Next_Click");
			Assert.Equal("tp_Sql", Page());
			// pressed as a user does: the button on the page being left has the focus
			Button create = Field<Button>(form, "bt_Create_Sql");
			// Focus must succeed on the shown form, so the click leaves the page the way a user's
			// click would.
			Assert.True(create.Focus());
			create.PerformClick();
			Assert.Equal("tp_Sql_Create", Page());

			TreeView tree = Field<TreeView>(form, "tv_Optional");
			TreeNode src = null;
			foreach (TreeNode node in tree.Nodes)
				if (node.Text == "b_src")
					src = node;
			Assert.Equal(2, src.Nodes.Count);
			src.Nodes[0].Checked = true;
			src.Nodes[1].Checked = true;
			// Checking both column nodes of b_src makes the table node checked as well.
			Assert.True(src.Checked);
			Call(form, "bt_Sel_All_Click");
			Field<ComboBox>(form, "cbb_Left").Text = "b_src.id";
			Field<ComboBox>(form, "cbb_Condition").Text = ">=";
			Field<ComboBox>(form, "cbb_Right").Text = "2";
			Call(form, "bt_AddCondition_Click");
			Field<ComboBox>(form, "cbb_And_Or").Text = "and";
			Field<ComboBox>(form, "cbb_Left").Text = "b_src.name";
			Field<ComboBox>(form, "cbb_Condition").Text = "IS NOT NULL";
			Call(form, "bt_AddCondition_Click");

			Call(form, "bt_Next_Click");
			Assert.Equal("tp_Sql", Page());
			// The two conditions, each added by bt_AddCondition, are joined with the chosen and.
			Assert.Equal("select b_src.id,b_src.name\nfrom b_src\nwhere b_src.id >= 2 and b_src.name IS NOT NULL", Field<RichTextBox>(form, "rtb_Sql").Text);
			Call(form, "bt_Next_Click");
			// The query gives one target entry, and its second column is pointed at b_copy, which
			// exists in this test.
			Field<ListView>(form, "lv_Table").Items[0].SubItems[1].Text = "b_copy";
			Call(form, "bt_Next_Click");
			Assert.Empty(Modal(() => Call(form, "bt_Next_Click")));

			DataTable copied = TestEnv.Query("select id,name from b_copy");
			// Of ids 1, 2 and 3, id >= 2 keeps 2 and 3, and IS NOT NULL drops 3 with its null
			// name, which leaves the single row two.
			Assert.Single(copied.Rows);
			Assert.Equal("two", copied.Rows[0]["name"]);
		}

		[Fact]
		public void WrongSourcePassword_ShowsTheDriversErrorAndStaysOnTheSourcePage()
		{
			List<string> messages = Connect("wrong");
			Assert.Single(messages);
			Assert.Contains("Access denied", messages[0]);
			// After the refused login the wizard is still on the source page.
			Assert.Equal("tp_From", Page());

			// a system-DSN login starts on the wizard's ODBC data source entry, its system choice and the DSN's name
			using (Form_Import_Export dsn = new Form_Import_Export("SYSDSN", new OdbcConnection("DSN=dbadmin_dsn;Uid=dbadmin;"), TestEnv.Database, TestEnv.User, "导出"))
			{
				dsn.Show();
				// For the SYSDSN driver the source page is filled from the connection. The data
				// source combo holds DSN, the system radio is checked and the server box holds the
				// DSN name from the connection string.
				Assert.Equal("DSN True dbadmin_dsn", Field<ComboBox>(dsn, "cbb_From_DataSource").SelectedValue + " " + Field<RadioButton>(dsn, "rb_From_Sys").Checked + " " + Field<TextBox>(dsn, "tb_From_Server").Text);
			}
		}
	}
}
