/*
 * Exercises the MySQL table, column, export and import dialogs against the local server by filling
 * their controls and calling their handlers directly, while Modal collects the message boxes they
 * raise. Table and column results are read back from information_schema. Export and import go
 * through files in a per-test temporary folder. Each test creates the tables it needs after the
 * constructor has cleared those names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DBAdmin_MySQL;
using Xunit;
using static DBAdmin.Tests.Ui;

namespace DBAdmin.Tests
{
	/// <summary>
	/// The MySQL table, column, export and import dialogs (DBAdmin_MySQL) against the local MariaDB. Export and
	/// import need .ci/setup-mysql-tools.sh (registry value and mysqldump.exe / mysqlimport.exe) and a
	/// UTF-8 locale. Form_Add_Col's Load lists types and defaults with T-SQL (SQL Server only), so its
	/// OK is driven without Load.
	/// </summary>
	public class MySqlDialogTests : IDisposable
	{
		// A folder name with a space, which the tools get as one argument.
		private readonly string dir = Path.Combine(Path.GetTempPath(), "g " + Guid.NewGuid().ToString("N"));

		public MySqlDialogTests()
		{
			// Leftovers are dropped before each test, not in Dispose, so the last test's tables
			// and its g_export database remain until another test starts.
			Directory.CreateDirectory(dir);
			TestEnv.Query("drop table if exists g_table, g_col, g_import");
			TestEnv.Query("drop database if exists g_export");
		}

		public void Dispose()
		{
			// The recursive delete also removes the dump and import files written into the folder.
			Directory.Delete(dir, true);
		}

		/// <summary>Fills Form_New_Col as a user would and presses its OK.</summary>
		private static Action<Form> NewCol(string name, string type, string len, bool identity)
		{
			// The returned handler is passed to Modal, which runs it on the new-column dialog once
			// that dialog opens; rb_Seed_Y carries the identity choice.
			return form =>
			{
				Field<TextBox>(form, "tb_Col_Name").Text = name;
				Field<ComboBox>(form, "cbb_Col_Type").Text = type;
				Field<TextBox>(form, "tb_Col_Len").Text = len;
				Field<RadioButton>(form, "rb_Seed_Y").Checked = identity;
				Call(form, "bt_Col_OK_Click");
			};
		}

		[Fact]
		public void AddTable_ColumnsAddedAndEditedThroughNewCol_CreatesTheTable()
		{
			using (IDbConnection connection = TestEnv.Connect())
			using (Form_Add_Table form = new Form_Add_Table(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User))
			{
				form.Show();
				Field<TextBox>(form, "tb_Table_Name").Text = "g_table";
				// The first column is INT with identity on, which the checks below expect to read
				// back as auto_increment and as the primary key.
				Assert.Empty(Modal(() => Call(form, "bt_Col_Add_Click"), NewCol("id", "INT", "11", true)));
				Assert.Empty(Modal(() => Call(form, "bt_Col_Add_Click"), NewCol("name", "VARCHAR", "20", false)));
				// The edit dialog starts from the current row and writes back into it.
				Assert.Empty(Modal(() => Call(form, "bt_Col_Upd_Click"), f =>
				{
					// The edit dialog opens on the last added row, so it shows VARCHAR, and its
					// length is changed from 20 to 30.
					Assert.Equal("VARCHAR", Field<ComboBox>(f, "cbb_Col_Type").Text);
					Field<TextBox>(f, "tb_Col_Len").Text = "30";
					Call(f, "bt_Col_OK_Click");
				}));
				// OK creates the table; an empty list means no error box appeared.
				Assert.Empty(Modal(() => Call(form, "bt_Table_OK_Click")));
			}
			DataTable cols = TestEnv.Query("select column_name, column_type, extra, column_key from information_schema.columns where table_schema = database() and table_name = 'g_table' order by ordinal_position");
			Assert.Equal(2, cols.Rows.Count);
			Assert.Equal("id", cols.Rows[0][0]);
			Assert.Equal("auto_increment", cols.Rows[0][2]);
			Assert.Equal("PRI", cols.Rows[0][3]);
			// varchar(30) shows that the edited length, not the first 20, reached the created
			// table.
			Assert.Equal("varchar(30)", cols.Rows[1][1]);
		}

		[Fact]
		public void AddCol_Ok_AddsTheColumnOrShowsTheServersError()
		{
			TestEnv.Query("create table g_col (id int)");
			using (IDbConnection connection = TestEnv.Connect())
			{
				// The same column is added twice on one connection. The first pass must succeed
				// silently, and the second must fail with the server's duplicate-column error as
				// its only message.
				foreach (string expected in new[] { null, "Duplicate column name" })
					using (Form_Add_Col form = new Form_Add_Col(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User, "g_col"))
					{
						Field<TextBox>(form, "tb_Col_Name").Text = "price";
						Field<ComboBox>(form, "cbb_Col_Type").Text = "decimal";
						// Setting Text is not a selection, so the type handler is called directly
						// to let the form react to decimal.
						Call(form, "cbb_Col_Type_SelectedIndexChanged");
						Field<TextBox>(form, "tb_Prec").Text = "8";
						Field<TextBox>(form, "tb_Scale").Text = "2";
						Field<ComboBox>(form, "cbb_Col_Default").Text = "1.5";
						List<string> messages = Modal(() => Call(form, "bt_Col_OK_Click"));
						if (expected == null)
							Assert.Empty(messages);
						else
							Assert.Contains(expected, Assert.Single(messages));
					}
			}
			DataTable col = TestEnv.Query("select column_type, column_default from information_schema.columns where table_schema = database() and table_name = 'g_col' and column_name = 'price'");
			Assert.Equal("decimal(8,2)", col.Rows[0][0]);
			// The default 1.5 is stored at scale 2 and reads back as 1.50.
			Assert.Equal("1.50", col.Rows[0][1]);
		}

		private static Form Dialog(Form form)
		{
			// Shows the dialog and hands it back, so that it can be created inside a using
			// statement.
			form.Show();
			return form;
		}

		[Fact]
		public void Export_WritesTheDumpWithTheRowsToTheFile()
		{
			// A database of its own, so that other tables being changed meanwhile cannot upset the dump.
			TestEnv.Query("create database g_export");
			TestEnv.Query("create table g_export.g_export (id int, name varchar(20))");
			TestEnv.Query("insert into g_export.g_export values (1, '一'), (2, 'two')");
			// The dump file is written into the folder whose name contains a space.
			string file = Path.Combine(dir, "dump.sql");
			using (Form form = Dialog(new Form_Export(TestEnv.Server, "g_export", TestEnv.User, TestEnv.Password)))
			{
				Field<TextBox>(form, "tb_Export_File").Text = file;
				// Exactly one message box is expected, and it holds the success text.
				Assert.Equal(new[] { "    导出数据成功！    " }, Modal(() => Call(form, "bt_Export_Click")));
			}
			string dump = File.ReadAllText(file, Encoding.UTF8);
			Assert.Contains("INSERT INTO `g_export` VALUES", dump);
			// The non-ASCII value in the row checks that the dump was written and read back as
			// UTF-8.
			Assert.Contains("(1,'一')", dump);
		}

		[Fact]
		public void Export_WrongPassword_ShowsTheToolsError()
		{
			using (Form form = Dialog(new Form_Export(TestEnv.Server, TestEnv.Database, TestEnv.User, "wrong")))
			{
				// A failed export raises no message box; the tool's error output appears in
				// rtb_Export_Erro instead.
				Assert.Empty(Modal(() => Call(form, "bt_Export_Click")));
				Assert.Contains("Access denied", Field<RichTextBox>(form, "rtb_Export_Erro").Text);
			}
		}

		[Fact]
		public void Import_LoadsTheDelimitedFileIntoItsTable()
		{
			TestEnv.Query("create table g_import (id int, name varchar(20))");
			// The file carries its table's name because mysqlimport loads each file into the table
			// named by the file name without its extension.
			string file = Path.Combine(dir, "g_import.txt");
			// The rows are tab-separated and in UTF-8 without a byte order mark, so no extra bytes
			// come before the first id.
			File.WriteAllText(file, "1\t一\n2\ttwo\n", new UTF8Encoding(false));
			using (Form form = Dialog(new Form_Import(TestEnv.Server, TestEnv.Database, TestEnv.User, TestEnv.Password)))
			{
				CheckedListBox options = Field<CheckedListBox>(form, "clb_Import");
				// --local makes mysqlimport read the file from the client side rather than from
				// the server's file system.
				options.SetItemChecked(options.Items.IndexOf("--local"), true);
				Field<TextBox>(form, "tb_Import_File").Text = file;
				List<string> messages = Modal(() => Call(form, "bt_Import_Click"));
				// Only the last message has to be the success text; other boxes may come before
				// it.
				Assert.Equal("    导入数据成功！    ", messages[messages.Count - 1]);
			}
			DataTable rows = TestEnv.Query("select id, name from g_import order by id");
			Assert.Equal(2, rows.Rows.Count);
			Assert.Equal("一", rows.Rows[0][1]);
		}

		[Fact]
		public void Import_PickingAFlagAfterAValuedOption_KeepsTheFlag()
		{
			using (Form form = Dialog(new Form_Import(TestEnv.Server, TestEnv.Database, TestEnv.User, TestEnv.Password)))
			{
				CheckedListBox options = Field<CheckedListBox>(form, "clb_Import");
				// Selecting a valued option, typing its value and then moving to a flag must not
				// replace or drop the --help item.
				options.SelectedIndex = options.Items.IndexOf("--port=");
				Field<TextBox>(form, "tb_Value").Text = "3306";
				options.SelectedIndex = options.Items.IndexOf("--help");
				Assert.Contains("--help", options.Items.Cast<object>());
			}
		}
	}
}
