using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DBAdmin_Oracle;
using Xunit;
using static DBAdmin.Tests.Ui;

namespace DBAdmin.Tests
{
	/// <summary>
	/// The admin main window as Main starts it on the local MariaDB (its T-SQL catalogue pages need
	/// SQL Server and are not run here), its favourites and templates, and the data page.
	/// </summary>
	public class SqlFormTests : IDisposable
	{
		private readonly string cwd = Environment.CurrentDirectory;
		private readonly SQL_Form form;

		public SqlFormTests()
		{
			TestEnv.LayOut();
			form = Program.CreateForm(new string[] { TestEnv.Driver, TestEnv.Server, TestEnv.Database, TestEnv.User, TestEnv.Password });
			form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Dispose();
			Environment.CurrentDirectory = cwd;
		}

		private TreeNode Favourite(string tag)
		{
			TabControl tabs = Field<TabControl>(form, "tc_Tree");
			tabs.SelectedTab = Field<TabPage>(form, "tp_Personal");
			TreeView tree = Field<TreeView>(form, "tv_Personal");
			foreach (TreeNode node in tree.Nodes[0].Nodes)
				if (node.Tag.ToString() == tag)
				{
					tree.SelectedNode = node;
					return node;
				}
			tree.SelectedNode = tree.Nodes[0];
			return tree.Nodes[0];
		}

		private static XmlElement Saved(string type)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load("../../../DBAdmin_Oracle/Personal.xml");
			return (XmlElement)doc.SelectSingleNode("//Node[@type='" + type + "']");
		}

		[Fact]
		public void Start_OpensTheWindowOnTheLoginAndClosesItsConnection()
		{
			IDbConnection connection = Field<IDbConnection>(form, "connection");
			TreeNode server = Field<TreeView>(form, "tv_Object").Nodes[0].Nodes[0];
			Assert.Equal(TestEnv.Server, server.Text);
			Assert.Equal(TestEnv.Database, server.Nodes[0].Text);
			// The categories carry lv_Object's numbering, which the create, delete and privilege code reads.
			ListView categories = Field<ListView>(form, "lv_Object");
			for (int i = 0; i < categories.Items.Count; i++)
				Assert.Equal(categories.Items[i].ImageIndex.ToString(), server.Nodes[0].Nodes[i].Tag);

			Assert.Same(Field<TabPage>(form, "tp_Server"), Field<TabControl>(form, "tc_Detail").SelectedTab);
			// Back to the root after another node (簇: an empty list, no query), the grid shows the server row again.
			TreeView tree = Field<TreeView>(form, "tv_Object");
			tree.SelectedNode = server.Nodes[0].Nodes[5];
			tree.SelectedNode = tree.Nodes[0];
			DataGrid grid = Field<DataGrid>(form, "dg_server");
			Assert.Equal(TestEnv.Server, (grid.BindingContext[grid.DataSource, grid.DataMember].Current as DataRowView)?["servername"]);
			connection.Open();
			form.Close();
			Assert.Equal(ConnectionState.Closed, connection.State);
		}

		[Fact]
		public void Menus_AttachAndTypeReachTheirDialogs()
		{
			Form opened = null;
			int dialogs = 0;
			// Its add-file button opens the file dialog on a machine without a local server's registry keys.
			Modal(() => Field<MenuItem>(form, "mi_DBA_Attach").PerformClick(), f =>
			{
				dialogs++;
				if (opened == null)
				{
					opened = f;
					Call(f, "bt_Add_File_Click");
				}
			});
			Assert.IsType<Form_Attach_Db>(opened);
			Assert.Equal(2, dialogs);
			// Form_Add_Type's Load reads the T-SQL catalogue and fails here; Mono then disposes the dialog it was showing.
			ObjectDisposedException shown = Assert.Throws<ObjectDisposedException>(() => Field<MenuItem>(form, "mi_Create_Type").PerformClick());
			Assert.Equal(typeof(Form_Add_Type).FullName, shown.ObjectName);
		}

		[Fact]
		public void Favourites_AddSavesANewEntryUnderTheSelectedNode()
		{
			TreeNode parent = Favourite("0.0");
			Call(form, "Temp_Right_Click", Field<MenuItem>(form, "mi_Xml_Add"));
			Assert.Equal("新建收藏", parent.Nodes[0].Text);
			Assert.Equal("0.0.0", parent.Nodes[0].Tag);
			Assert.Equal("新建收藏", Saved("0.0.0").GetAttribute("name"));
		}

		[Fact]
		public void Favourites_RenameSavesTheNewName()
		{
			TreeNode node = Favourite("0.0");
			Field<TreeView>(form, "tv_Personal").LabelEdit = true;
			node.BeginEdit();
			Call(form, "tv_Personal_AfterLabelEdit", Field<TreeView>(form, "tv_Personal"), new NodeLabelEditEventArgs(node, "常用查询"));
			Assert.Equal("常用查询", Saved("0.0").GetAttribute("name"));
		}

		[Fact]
		public void Favourites_DeleteRemovesTheEntryFromTreeAndFile()
		{
			TreeNode node = Favourite("0.0");
			Modal(() => Call(form, "Temp_Right_Click", Field<MenuItem>(form, "mi_Xml_Del")), f => f.DialogResult = DialogResult.Yes);
			Assert.Null(node.TreeView);
			Assert.Null(Saved("0.0"));
		}

		[Fact]
		public void Favourites_SavedContentIsShownWhenTheEntryIsSelectedAgain()
		{
			TreeNode node = Favourite("0.0");
			Field<RichTextBox>(form, "rtb_Personal_Content").Text = "select * from c_items";
			Modal(() => Call(form, "bt_Save_Click"), f => f.DialogResult = DialogResult.OK);
			Field<RichTextBox>(form, "rtb_Personal_Content").Text = "";
			Call(form, "tv_Personal_Select", null, new TreeViewEventArgs(node));
			Assert.Equal("select * from c_items", Field<RichTextBox>(form, "rtb_Personal_Content").Text);
		}

		[Fact]
		public void Templates_FirstVisitBuildsTheTreeAndShowsATemplate()
		{
			Field<TabControl>(form, "tc_Tree").SelectedTab = Field<TabPage>(form, "tp_templete");
			TreeNode template = Field<TreeView>(form, "tv_Temp").Nodes[0].Nodes[0].Nodes[0];
			Call(form, "tv_Temp_Select", null, new TreeViewEventArgs(template));
			Assert.StartsWith("create table", Field<RichTextBox>(form, "rtb_TempContent").Text);
		}

		/// <summary>Selects a new node under the given category (its lv_Object number); the T-SQL catalogue pages' failure messages are answered.</summary>
		private void SelectUnder(string category, string name)
		{
			TreeNode parent = null;
			foreach (TreeNode node in Field<TreeView>(form, "tv_Object").Nodes[0].Nodes[0].Nodes[0].Nodes)
				if (node.Tag.ToString() == category)
					parent = node;
			TreeNode added = parent.Nodes.Add(name);
			added.Tag = name;
			Modal(() => Field<TreeView>(form, "tv_Object").SelectedNode = added, f => f.DialogResult = DialogResult.OK);
		}

		[Fact]
		public void DataPage_UpdateWritesTheEditedRowsBack()
		{
			TestEnv.Query("drop table if exists c_items");
			TestEnv.Query("create table c_items (id int primary key, name varchar(20))");
			TestEnv.Query("insert into c_items values (1, 'old')");
			SelectUnder("3", "c_items");
			DataTable data = Field<DataTable>(form, "dataTable");
			data.Rows[0]["name"] = "new";
			Call(form, "tb_Data_ButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>(form, "tbb_Update")));
			Assert.Equal("new", TestEnv.Query("select name from c_items where id = 1").Rows[0][0]);
			TestEnv.Query("drop table c_items");
		}

		[Fact]
		public void DataPage_DeleteTakesTheRowUnderTheCursorOfASortedGrid()
		{
			TestEnv.Query("drop table if exists c_items");
			TestEnv.Query("create table c_items (id int primary key, name varchar(20))");
			TestEnv.Query("insert into c_items values (1, 'a'), (2, 'b'), (3, 'c')");
			SelectUnder("3", "c_items");
			DataTable data = Field<DataTable>(form, "dataTable");
			DataGrid grid = Field<DataGrid>(form, "dg_TableData");
			Field<TabControl>(form, "tc_Detail").SelectedTab = Field<TabPage>(form, "tp_Data");
			// A click on the id header sorts the grid's view; the cursor stays on its first row, now id 3.
			data.DefaultView.Sort = "id desc";
			grid.CurrentRowIndex = 0;
			Call(form, "tb_Data_ButtonClick", null, new ToolBarButtonClickEventArgs(Field<ToolBarButton>(form, "tbb_Delete")));
			Assert.Equal("1,2", string.Join(",", TestEnv.Query("select id from c_items order by id").Rows.Cast<DataRow>().Select(r => r[0])));

			// The right-click menu's delete (on MariaDB it only takes the row out of the grid): the row shown first, id 2.
			MenuItem delete = Field<MenuItem>(form, "mi_GridEdit_Delete");
			Call(form, "GridEdit", grid, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
			// As the menu's Show does for the grid it pops up on.
			typeof(ContextMenu).GetField("src_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(grid.ContextMenu, grid);
			grid.CurrentRowIndex = 0;
			delete.PerformClick();
			Assert.Equal(1, Assert.Single(data.DefaultView.Cast<DataRowView>())["id"]);
			// Once the grid is empty, the delete has nothing to take, its new row (under the cursor) included.
			delete.PerformClick();
			Assert.Empty(data.DefaultView);
			delete.PerformClick();
			grid.CurrentRowIndex = 0;
			delete.PerformClick();
			TestEnv.Query("drop table c_items");
		}

		[Fact]
		public void Privileges_ChangeOpensOnTheRowUnderTheCursor_NotOnAnEmptyGrid()
		{
			SelectUnder("14", "c_user");
			DataGrid grid = Field<DataGrid>(form, "dg_UserPriv");
			// The grid as the catalogue query fills it: type, object, owner, then the five rights.
			DataTable rights = new DataTable();
			foreach (string column in new[] { "类型", "对象", "所有者" })
				rights.Columns.Add(column);
			foreach (string column in new[] { "查询", "插入", "更新", "删除", "执行" })
				rights.Columns.Add(column, typeof(bool));
			// Showing a row asks the T-SQL catalogue for its columns: that failure is answered.
			Modal(() => grid.DataSource = rights, f => f.DialogResult = DialogResult.OK);
			Assert.Equal(new[] { "没有选定要更改权限的行。" }, Modal(() => Call(form, "bt_UserPrivOK_Click")));

			rights.Rows.Add("用户表", "a_table", "dbo", true, false, false, false, false);
			rights.Rows.Add("用户表", "b_table", "dbo", false, false, false, false, false);
			Modal(() => { rights.DefaultView.Sort = "对象 desc"; grid.CurrentRowIndex = 0; }, f => f.DialogResult = DialogResult.OK);
			string shown = null;
			Modal(() => Call(form, "bt_UserPrivOK_Click"), f => shown = Field<TextBox>(f, "tb_Object").Text);
			Assert.Equal("b_table", shown);
		}
	}
}
