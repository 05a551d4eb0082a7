/*
 * These tests drive the ETL designer form against the repository file at Utility.InitEtlObject(),
 * which TestEnv.LayOut prepares before each test builds and shows a new form. Dialogs are built on
 * the form's own tree and in-memory xmldoc, with "C" when a category node is selected and "U" when
 * an item node is. Buttons are clicked or their handlers are called directly. Message boxes are
 * answered through Answer or Modal, and their texts are compared in the order they appear. Saved
 * reloads the file from disk, so the assertions check what was written rather than what is held in
 * memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CommonETL;
using CommonLib;
using Xunit;
using static DBAdmin.Tests.Ui;

namespace DBAdmin.Tests
{
	/// <summary>
	/// The ETL designer's repository side: ETL_Form on a fresh copy of the shipped ETLObject.xml,
	/// the create/edit dialogs, the context menu's delete/enable/disable, lists and attribute pages.
	/// </summary>
	public class EtlObjectTests : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this holds the directory from
		/// before TestEnv.LayOut, and Dispose can restore it for the next test.
		/// </summary>
		private readonly string cwd = Environment.CurrentDirectory;
		private readonly ETL_Form form;
		private readonly TreeView tree;

		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets its own form and a fresh
		/// repository.
		/// </summary>
		public EtlObjectTests()
		{
			TestEnv.LayOut();
			form = new ETL_Form();
			form.Show();
			// Every Select path is indexed from this tree's first root node.
			tree = Field<TreeView>(form, "tv_Object");
		}

		public void Dispose()
		{
			// The form is disposed first, and then the working directory is put back.
			form.Dispose();
			Environment.CurrentDirectory = cwd;
		}

		/// <summary>
		/// Writing through TextBoxBase lets one helper fill both TextBox fields and RichTextBox
		/// fields such as rtb_Desc.
		/// </summary>
		private static void Set(object owner, string textBox, string text)
		{
			Field<TextBoxBase>(owner, textBox).Text = text;
		}

		/// <summary>Runs action; each message box it opens is answered Yes and its text returned.</summary>
		private static List<string> Answer(Action action)
		{
			return Modal(action, box => box.DialogResult = DialogResult.Yes);
		}

		/// <summary>Selects the tree node at the given path of child indices, as a click does.</summary>
		private TreeNode Select(params int[] path)
		{
			// For example, Select(0, 0) starts at the root, takes child 0 and then its child 0,
			// which is the first data source under the source category (compare the check against
			// tree.Nodes[0].Nodes[0].Nodes[0]).
			TreeNode node = tree.Nodes[0];
			foreach (int i in path)
				node = node.Nodes[i];
			// Setting SelectedNode raises the selection events that a click does, and their
			// handlers may open message boxes; this is why one call is wrapped in Answer.
			tree.SelectedNode = node;
			return node;
		}

		private void Menu(string item)
		{
			Field<MenuItem>(form, item).PerformClick();
		}

		private XmlDocument Saved()
		{
			XmlDocument saved = new XmlDocument();
			// The document is read from disk rather than taken from the form's xmldoc, so only
			// saved changes are seen.
			saved.Load(Utility.InitEtlObject());
			return saved;
		}

		/// <summary>Adds items to ETLObject.xml as the dialogs write them and reloads the tree.</summary>
		private void Append(string container, string xml)
		{
			XmlDocument doc = Field<XmlDocument>(form, "xmldoc");
			// A fragment lets one string carry several sibling items, as in the id test that
			// appends two sources at once.
			XmlDocumentFragment fragment = doc.CreateDocumentFragment();
			fragment.InnerXml = xml;
			// The items go into the first element with the container tag name.
			doc.GetElementsByTagName(container)[0].AppendChild(fragment);
			// The file is saved before the refresh, so the refreshed tree and the file hold the
			// same items.
			doc.Save(Utility.InitEtlObject());
			Menu("mi_Refresh");
		}

		private Form_Add_Source SourceDialog(string operate, string name, string server)
		{
			Form_Add_Source dialog = new Form_Add_Source(tree, Field<XmlDocument>(form, "xmldoc"), operate);
			// The driver is chosen before the text boxes are filled; the DSN test then switches
			// the combo box to "DSN".
			Field<ComboBox>(dialog, "cbb_From_DataSource").SelectedValue = TestEnv.Driver;
			Set(dialog, "tb_Source_Name", name);
			Set(dialog, "tb_From_Server", server);
			Set(dialog, "tb_From_DataBase", TestEnv.Database);
			Set(dialog, "tb_From_User", TestEnv.User);
			Set(dialog, "tb_From_Pwd", TestEnv.Password);
			return dialog;
		}

		[Fact]
		public void DataSource_IsCreatedTestedEditedAndDeleted()
		{
			// With the source category selected, the "C" dialog adds its item there.
			Select(0);
			using (Form_Add_Source dialog = SourceDialog("C", "", TestEnv.Server))
			{
				dialog.Show();
				// A password the driver can't read in its connection string fails the test; the dialog stays.
				Set(dialog, "tb_From_Pwd", "a;b");
				Assert.Equal(new[] { "测试连接失败。" }, Answer(() => Field<Button>(dialog, "bt_Test").PerformClick()));
				Assert.Equal(DialogResult.None, dialog.DialogResult);
				Set(dialog, "tb_From_Pwd", TestEnv.Password);
				// Calling the handler directly gives the same result as clicking the button.
				Assert.Equal(new[] { "测试连接成功。" }, Answer(() => Call(dialog, "bt_Test_Click")));
				// OK without a name keeps what was typed; with one, it saves and closes.
				Assert.Equal(new[] { "数据源名称不能为空" }, Answer(() => Field<Button>(dialog, "bt_OK").PerformClick()));
				Assert.True(dialog.Visible);
				Set(dialog, "tb_Source_Name", "d_src");
				Field<Button>(dialog, "bt_OK").PerformClick();
				Assert.True(dialog.IsDisposed);
			}
			XmlNode item = Saved().SelectSingleNode("root/source/sourceItem[@name='d_src']");
			// As the first source in an empty repository, the item gets id s1.
			Assert.Equal("s1", item.Attributes["id"].Value);
			Assert.Equal("ODBC_MYSQL", item.Attributes["sourcetype"].Value);
			Assert.Equal(TestEnv.Server, item.SelectSingleNode("server").InnerText);

			Select(0, 0);
			// "U" edits the selected item; Apply saves without closing, and the using block
			// disposes the dialog.
			using (Form_Add_Source dialog = SourceDialog("U", "d_src2", "localhost"))
				Call(dialog, "bt_Apply_Click");
			Assert.Equal("d_src2", tree.Nodes[0].Nodes[0].Nodes[0].Text);
			Assert.Equal("localhost", Saved().SelectSingleNode("root/source/sourceItem[@name='d_src2']/server").InnerText);

			Select(0, 0);
			// The confirmation is answered Yes, so the item leaves both the file and the tree.
			Assert.Equal(new[] { "确定要删除此数据源吗？" }, Answer(() => Menu("mi_Obj_Delete")));
			Assert.Null(Saved().SelectSingleNode("root/source/sourceItem"));
			Assert.Empty(tree.Nodes[0].Nodes[0].Nodes);
		}

		[Fact]
		public void Job_IsCreatedEnabledRefusedDisabledAndDeleted()
		{
			// The job category is child 1 of the root.
			Select(1);
			using (Form_Add_Job dialog = new Form_Add_Job(tree, Field<XmlDocument>(form, "xmldoc"), "C"))
			{
				dialog.Show();
				Set(dialog, "tb_Job_Name", "d_job");
				Set(dialog, "rtb_Desc", "nightly");
				Call(dialog, "bt_Apply_Click");
				// OK after Apply saves nothing more (the name is taken now) and closes.
				Answer(() => Field<Button>(dialog, "bt_OK").PerformClick());
				Assert.True(dialog.IsDisposed);
			}
			// Creating a job also creates a folder under the ETL directory's Job folder, and
			// deleting the job removes it again.
			Assert.True(Directory.Exists(Utility.InitEtlDirectory() + "\\Job\\d_job"));
			Assert.Equal("新建", Saved().SelectSingleNode("root/job/jobItem[@name='d_job']/@status").Value);
			// Another job of that name: OK shows why and keeps the dialog open.
			using (Form_Add_Job dialog = new Form_Add_Job(tree, Field<XmlDocument>(form, "xmldoc"), "C"))
			{
				dialog.Show();
				Set(dialog, "tb_Job_Name", "d_job");
				Assert.Equal(new[] { "已存在名称为'd_job'的作业" }, Answer(() => Field<Button>(dialog, "bt_OK").PerformClick()));
				Assert.True(dialog.Visible);
			}

			// A new job has no design file yet, so selecting it reports that (DesignPanel.StartJobDesign).
			Answer(() => Select(1, 0));
			// Enabling the job asks for confirmation and then stores the new status in the file.
			Assert.Equal(new[] { "确定要启用作业'd_job'吗？" }, Answer(() => Menu("mi_Job_Start")));
			Assert.Equal("启用", Saved().SelectSingleNode("root/job/jobItem[@name='d_job']/@status").Value);
			// While the job is enabled, update and delete are each refused with their own message,
			// in that order.
			Assert.Equal(new[] { "此作业处于启用状态，不能直接修改。", "此作业正处于启用状态，不能直接删除。" },
				Answer(() => { Menu("mi_Obj_Update"); Menu("mi_Obj_Delete"); }));

			Assert.Equal(new[] { "确定要停用作业'd_job'吗？" }, Answer(() => Menu("mi_Job_Stop")));
			Assert.Equal("停用", Saved().SelectSingleNode("root/job/jobItem[@name='d_job']/@status").Value);
			// Once the job is stopped, the delete goes through.
			Answer(() => Menu("mi_Obj_Delete"));
			Assert.Null(Saved().SelectSingleNode("root/job/jobItem"));
			Assert.False(Directory.Exists(Utility.InitEtlDirectory() + "\\Job\\d_job"));
		}

		/// <summary>Clicks the second row of the function dialog's method grid, as the mouse does.</summary>
		private static void ClickSecondMethod(Form dialog)
		{
			DataGrid methods = Field<DataGrid>(dialog, "dg_Method");
			// The current cell is set first, so the MouseUp handler finds row 1 current, as it
			// would after a real click.
			methods.CurrentCell = new DataGridCell(1, 0);
			Rectangle cell = methods.GetCellBounds(1, 0);
			// The +1 offsets put the point just inside the cell's top-left corner rather than on
			// its border.
			Call(dialog, "dg_Method_MouseUp", methods, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 1, cell.Y + 1, 0));
		}

		[Fact]
		public void DllFunction_IsCreatedEditedAndDeleted()
		{
			// The test assembly serves as the DLL, and the namespace and class below are its own.
			string dll = typeof(EtlObjectTests).Assembly.Location;
			// Path 2, 2 is the third child of the function category, the one under which the
			// dllfunc items appear.
			Select(2, 2);
			using (Form_Acount_Dll dialog = new Form_Acount_Dll(tree, Field<XmlDocument>(form, "xmldoc"), "C"))
			{
				dialog.Show();
				DataGrid methods = Field<DataGrid>(dialog, "dg_Method");
				DataGrid paras = Field<DataGrid>(dialog, "dg_Para");
				// The empty grids take the focus; the rows added after are shown.
				methods.Focus();
				paras.Focus();
				Set(dialog, "tb_Name", "d_dll");
				Set(dialog, "tb_Dll_Addr", dll);
				Set(dialog, "tb_Dll_Name", Path.GetFileName(dll));
				Set(dialog, "tb_Dll_Namespace", "DBAdmin.Tests");
				Set(dialog, "tb_Dll_Class", "EtlObjectTests");
				Set(dialog, "tb_Method_Name", "Run");
				Call(dialog, "bt_Web_Add_Method_Click");
				Set(dialog, "tb_Para_Name", "table");
				Call(dialog, "bt_Web_Add_Para_Click");
				// One method and one parameter give each grid a single visible row.
				Assert.Equal(new[] { 1, 1 }, new[] { methods.VisibleRowCount, paras.VisibleRowCount });
				Set(dialog, "tb_Method_Name", "Mark");
				Call(dialog, "bt_Web_Add_Method_Click");
				// A click on the second method makes it current and shows its parameters, none yet, which take the focus.
				ClickSecondMethod(dialog);
				paras.Focus();
				Set(dialog, "tb_Para_Name", "mark");
				Call(dialog, "bt_Web_Add_Para_Click");
				// The parameter now belongs to Mark, the current method, and Apply writes both
				// methods.
				Call(dialog, "bt_Func_Apply_Click");
				// OK after Apply saves the item just created again and closes the dialog.
				Assert.Empty(Modal(() => Call(dialog, "bt_Func_OK_Click")));
				Assert.True(dialog.IsDisposed);
			}
			// Saving leaves a file at Utility.InitDll's path for the DLL's file name.
			Assert.True(File.Exists(Utility.InitDll(Path.GetFileName(dll))));
			XmlNode item = Saved().SelectSingleNode("root/func/dllfunc/dllfuncItem[@name='d_dll']");
			Assert.Equal("df1", item.Attributes["id"].Value);
			Assert.Equal("table", item.SelectSingleNode("methods/method[@name='Run']/parameter/@name").Value);
			Assert.Equal("mark", item.SelectSingleNode("methods/method[@name='Mark']/parameter/@name").Value);

			Select(2, 2, 0);
			using (Form_Acount_Dll dialog = new Form_Acount_Dll(tree, Field<XmlDocument>(form, "xmldoc"), "U"))
			{
				dialog.Show();
				// A freshly opened "U" dialog starts on the first method.
				Assert.Equal(0, Field<DataGrid>(dialog, "dg_Method").CurrentRowIndex);
				// Sorted by name, as a click on the column header does, the second method is Run: a click on it shows
				// its parameters; the method is removed.
				((DataTable)Field<DataGrid>(dialog, "dg_Method").DataSource).DefaultView.Sort = "方法名";
				ClickSecondMethod(dialog);
				// Run's only parameter, "table", is shown first.
				Assert.Equal("table", ((DataView)Field<DataGrid>(dialog, "dg_Para").DataSource)[0]["参数名"]);
				// This removes the current method, Run, so only Mark and its "mark" parameter stay
				// in the saved item.
				Call(dialog, "bt_Web_Del_Method_Click");
				Set(dialog, "rtb_Desc", "marks rows");
				Call(dialog, "bt_Func_Apply_Click");
			}
			Assert.Equal("marks rows", Saved().SelectSingleNode("root/func/dllfunc/dllfuncItem[@name='d_dll']/desc").InnerText);
			Assert.Equal("mark", Saved().SelectSingleNode("root/func/dllfunc/dllfuncItem[@name='d_dll']/methods/method[@name='Mark']/parameter/@name").Value);
			// Reopened, the one method left is shown.
			using (Form_Acount_Dll dialog = new Form_Acount_Dll(tree, Field<XmlDocument>(form, "xmldoc"), "U"))
			{
				dialog.Show();
				Assert.Equal(1, Field<DataGrid>(dialog, "dg_Method").VisibleRowCount);
			}

			Answer(() => Menu("mi_Obj_Delete"));
			Assert.Null(Saved().SelectSingleNode("root/func/dllfunc/dllfuncItem"));
			Assert.Empty(tree.Nodes[0].Nodes[2].Nodes[2].Nodes);
		}

		[Fact]
		public void ListsAndAttributePages_ShowTheRepositoryItems()
		{
			// The empty list takes the focus.
			Select(0);
			// Focus is given while the list is still empty, before any items exist.
			Field<DataGrid>(form, "dg_ObjList").Focus();
			Append("source", "<sourceItem id='s1' name='d_src' sourcetype='ODBC_MYSQL' createdate='1/2/2026' type='1'><server name='服务器名' type='0'>db1</server></sourceItem>");
			Append("job", "<jobItem id='j1' name='d_job' jobtype='作业' status='新建' createdate='1/2/2026' type='1' desc='nightly'>"
				+ "<logs name='日志' type='0'><log name='d_job1.log' logdate='2026-1-2 3:04:05' status='成功' type='0'/></logs></jobItem>");
			// The job gets a folder and a design file, so selecting it does not report that the
			// design file is missing.
			Directory.CreateDirectory(Utility.InitEtlDirectory() + "\\Job\\d_job");
			File.WriteAllText(Utility.InitJobObject("d_job"), "<root name='d_job' scale='1'/>");

			Select(0);
			DataTable list = (DataTable)Field<DataGrid>(form, "dg_ObjList").DataSource;
			// The row's values are name, sourcetype and createdate, with empty strings in the
			// third and fifth columns.
			Assert.Equal(new object[] { "d_src", "ODBC_MYSQL", "", "1/2/2026", "" }, list.Rows[0].ItemArray);
			Select(0, 0);
			// The attribute page prints a child element's name attribute, a colon, and its text.
			Assert.Contains("服务器名: db1", Field<RichTextBox>(form, "rtb_Attribute").Text);
			Select(1, 0);
			Assert.Contains("描述: nightly", Field<RichTextBox>(form, "rtb_Attribute").Text);
			// Each log element becomes one list item: its name, followed by date and status as
			// sub-items.
			ListViewItem log = Field<ListView>(form, "lv_Log").Items[0];
			Assert.Equal(new[] { "d_job1.log", "2026-1-2 3:04:05", "成功" }, new[] { log.Text, log.SubItems[1].Text, log.SubItems[2].Text });
		}

		[Fact]
		public void TemplatesAndFavourites_AreReadAndSavedInTheCommonEtlFolder()
		{
			TabControl tabs = Field<TabControl>(form, "tc_Tree");
			tabs.SelectedTab = Field<TabPage>(form, "tp_templete");
			TreeView templates = Field<TreeView>(form, "tv_Temp");
			// The template is reached by a fixed path through the template tree, which the form
			// builds when its tab is selected.
			templates.SelectedNode = templates.Nodes[0].Nodes[1].Nodes[1];
			Assert.Equal("delete from 表名", Field<RichTextBox>(form, "rtb_TempContent").Text);

			tabs.SelectedTab = Field<TabPage>(form, "tp_Personal");
			TreeView favourites = Field<TreeView>(form, "tv_Personal");
			// The first favourite under the root is the node whose saved type is '0.0'.
			favourites.SelectedNode = favourites.Nodes[0].Nodes[0];
			Field<RichTextBox>(form, "rtb_Personal_Content").Text = "select 1";
			Assert.Equal(new[] { "保存成功！" }, Answer(() => Call(form, "bt_Save_Click")));
			XmlDocument saved = new XmlDocument();
			saved.Load(Utility.InitEtlDirectory() + "\\Personal.xml");
			// The text typed in the box is stored in that node's content attribute in
			// Personal.xml.
			Assert.Equal("select 1", saved.SelectSingleNode("root/Node[@type='0.0']/@content").Value);
		}

		[Fact]
		public void NewIds_FollowTheHighestIdNotTheLastItem()
		{
			// The last item of each kind has id 1 and the highest has id 3; the new ids are
			// expected to be 4, one more than the highest.
			Append("source", "<sourceItem id='s3' name='a' type='1'/><sourceItem id='s1' name='b' type='1'/>");
			Append("job", "<jobItem id='j3' name='a' type='1'/><jobItem id='j1' name='b' type='1'/>");
			Select(0);
			using (Form_Add_Source dialog = SourceDialog("C", "d_src", TestEnv.Server))
				Call(dialog, "bt_Apply_Click");
			Select(1);
			using (Form_Add_Job dialog = new Form_Add_Job(tree, Field<XmlDocument>(form, "xmldoc"), "C"))
			{
				Set(dialog, "tb_Job_Name", "d_job");
				Call(dialog, "bt_Apply_Click");
			}
			Assert.Equal("s4", Saved().SelectSingleNode("root/source/sourceItem[@name='d_src']/@id").Value);
			Assert.Equal("j4", Saved().SelectSingleNode("root/job/jobItem[@name='d_job']/@id").Value);
		}

		[Fact]
		public void DsnSource_IsStoredWithTheCodeCreateConnKnows()
		{
			Select(0);
			// For a DSN source, the server box holds the DSN's name.
			using (Form_Add_Source dialog = SourceDialog("C", "d_dsn", ""))
			{
				Field<ComboBox>(dialog, "cbb_From_DataSource").SelectedValue = "DSN";
				Set(dialog, "tb_From_Server", "d_dsn");
				Set(dialog, "tb_From_User", TestEnv.User);
				Call(dialog, "bt_Apply_Click");
			}
			Assert.Equal("SYSDSN", Saved().SelectSingleNode("root/source/sourceItem[@name='d_dsn']/@sourcetype").Value);
		}

		[Fact]
		public void WebTask_WithoutName_LeavesTheUnitUnchanged()
		{
			Append("webfunc", "<webfuncItem id='wf1' name='d_web' type='1'><methods name='方法' type='0'><method name='Get' returntype='string' type='0'/></methods></webfuncItem>");
			// The unit is the only shape in the list passed to the dialog.
			Shape unit = new Shape(1, "web", 10, 10);
			using (Form_Web_Task dialog = new Form_Web_Task(unit, new ArrayList { unit }))
			{
				dialog.Show();
				TreeView methods = Field<TreeView>(dialog, "tv_Web");
				methods.SelectedNode = methods.Nodes[0].Nodes[0].Nodes[0];
				Set(dialog, "tb_Web_Name", "");
				// With an empty name, OK shows the message and writes nothing into the unit.
				Assert.Equal(new[] { "名称不能为空" }, Answer(() => Call(dialog, "bt_OK_Click")));
			}
			Assert.Equal("web", unit.Name);
			Assert.Empty(unit.Xmldefine);
		}

		[Fact]
		public void SqlTask_Ok_KeepsTheSourceAndTheScriptInTheUnit_WhichOpensAgainWithThem()
		{
			Append("source", "<sourceItem id='s1' name='d_src' type='1'/>");
			Shape unit = new Shape(1, "sql", 10, 10);
			// Set up; opened again, shown and changed; opened again and cancelled.
			string[] buttons = { "bt_OK", "bt_OK", "bt_Cancel" };
			// Trace: i=0 picks the source, types "select 1" and clicks OK; i=1 sees "d_src select
			// 1", types "select 2" and clicks OK; i=2 sees "d_src select 2", types "select 3" and
			// clicks Cancel.
			for (int i = 0; i < buttons.Length; i++)
				using (Form_Sql_Task dialog = new Form_Sql_Task(unit))
				{
					dialog.Show();
					TreeView sources = Field<TreeView>(dialog, "tv_Source");
					// The script editor is the first control on the dialog's second tab.
					Control script = Field<TabControl>(dialog, "tc_Import_Export").TabPages[1].Controls[0];
					if (i == 0)
						sources.SelectedNode = sources.Nodes[0].Nodes[0];
					else
						Assert.Equal("d_src select " + i, sources.SelectedNode.Text + " " + script.Text);
					script.Text = "select " + (i + 1);
					Field<Button>(dialog, buttons[i]).PerformClick();
				}
			// After the Cancel, the unit still holds source s1 and script "select 2", each as its
			// own element.
			Assert.Equal(new[] { "source s1", "sql select 2" }, unit.Xmldefine.Cast<XmlElement>().Select(entry =>
				entry.LocalName + " " + (entry.LocalName == "sql" ? entry.GetAttribute("script") : entry.GetAttribute("rid"))));
		}
	}
}
