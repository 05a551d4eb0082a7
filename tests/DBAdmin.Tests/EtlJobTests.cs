using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web.Services;
using System.Web.Services.Description;
using System.Windows.Forms;
using System.Xml;
using CommonETL;
using CommonLib;
using Xunit;
using static DBAdmin.Tests.Ui;

namespace DBAdmin.Tests
{
	/// <summary>The DLL and Web Service function the test jobs call: adds a column named and filled with the direct value.</summary>
	[WebService(Namespace = "http://tempuri.org/")]
	public class EtlMark
	{
		[WebMethod]
		public string Mark(string table, string mark)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(table);
			XmlElement column = (XmlElement)doc.SelectSingleNode("table/columns/col").CloneNode(false);
			column.SetAttribute("name", mark);
			column.SetAttribute("datatype", "System.String");
			doc.SelectSingleNode("table/columns").AppendChild(column);
			foreach (XmlNode row in doc.SelectNodes("table/rows"))
			{
				XmlElement value = doc.CreateElement("col");
				value.SetAttribute("name", mark);
				value.SetAttribute("value", mark);
				row.AppendChild(value);
			}
			return doc.OuterXml;
		}
	}

	public class EtlJobTests : IDisposable
	{
		private readonly string cwd = Environment.CurrentDirectory;
		private readonly XmlDocument doc = new XmlDocument();
		private readonly ToolBar toolBar = new ToolBar();
		private readonly DesignPanel panel = new DesignPanel();
		private readonly HttpListener web = new HttpListener();

		public EtlJobTests()
		{
			TestEnv.LayOut();
			TestEnv.Query("drop table if exists e_src, e_dst, e_dst2");
			TestEnv.Query("create table e_src (id int primary key, name varchar(40), made datetime, amount decimal(10,2), qty int null)");
			TestEnv.Query("insert into e_src values (1, 'O''Brien\\\\x', '2024-01-02 03:04:05', 12.50, null), (2, 'b', '2024-11-12 13:14:15', 3.25, 7)");
			// The repository as the create dialogs write it: one source, one enabled job with its (empty) design, one DLL, one Web Service.
			doc.Load(Utility.InitEtlObject());
			Append("source", "<sourceItem id='s1' name='e_src' sourcetype='ODBC_MYSQL' type='1'><server>" + TestEnv.Server + "</server><database>" + TestEnv.Database
				+ "</database><user>" + TestEnv.User + "</user><password>" + TestEnv.Password + "</password></sourceItem>");
			Append("job", "<jobItem id='j1' name='e_job' status='启用' type='1'><logs name='日志' type='0'/></jobItem>");
			Append("dllfunc", "<dllfuncItem id='df1' name='e_mark' type='1'><path>" + typeof(EtlMark).Assembly.Location + "</path><dllname>DBAdmin.Tests.dll</dllname>"
				+ "<dllspace>DBAdmin.Tests</dllspace><classname>EtlMark</classname><methods name='方法' type='0'><method name='Mark' returntype='string' type='0'>"
				+ "<parameter name='table' datatype='string' type='0'/><parameter name='mark' datatype='string' type='0'/></method></methods></dllfuncItem>");
			Append("webfunc", "<webfuncItem id='wf1' name='e_web' type='1'><url>" + Serve() + "</url><webname>EtlMark</webname></webfuncItem>");
			doc.Save(Utility.InitEtlObject());
			Directory.CreateDirectory(Utility.InitEtlDirectory() + "\\Job\\e_job");
			File.WriteAllText(Utility.InitJobObject("e_job"), "<root name='e_job' scale='1'/>");
			foreach (string tag in new string[] { "tbb_Select", "tbb_Move", "tbb_Db_Source", "tbb_Sql_Task", "tbb_Dll_Task", "tbb_Web_Task", "tbb_Line_Task", "tbb_Db_Target" })
				toolBar.Buttons.Add(new ToolBarButton { Tag = tag, ToolTipText = tag });
		}

		public void Dispose()
		{
			panel.Dispose();
			web.Close();
			toolBar.Dispose();
			Environment.CurrentDirectory = cwd;
			TestEnv.Query("drop table if exists e_src, e_dst, e_dst2");
		}

		/// <summary>Serves EtlMark as a SOAP service on a free local port and returns its URL.</summary>
		private string Serve()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			ServiceDescriptionReflector reflector = new ServiceDescriptionReflector();
			reflector.Reflect(typeof(EtlMark), prefix + "EtlMark.asmx");
			StringWriter wsdl = new StringWriter();
			reflector.ServiceDescriptions[0].Write(wsdl);
			web.Prefixes.Add(prefix);
			web.Start();
			new System.Threading.Thread(delegate ()
			{
				try
				{
					while (true)
					{
						HttpListenerContext context = web.GetContext();
						string answer = wsdl.ToString().Replace("utf-16", "utf-8");
						if (context.Request.HttpMethod == "POST")
						{
							XmlDocument call = new XmlDocument();
							call.Load(context.Request.InputStream);
							answer = "<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><MarkResponse xmlns='http://tempuri.org/'><MarkResult>"
								+ System.Security.SecurityElement.Escape(new EtlMark().Mark(call.GetElementsByTagName("table")[0].InnerText, call.GetElementsByTagName("mark")[0].InnerText))
								+ "</MarkResult></MarkResponse></soap:Body></soap:Envelope>";
							context.Response.ContentType = "text/xml; charset=utf-8";
						}
						byte[] bytes = System.Text.Encoding.UTF8.GetBytes(answer);
						context.Response.OutputStream.Write(bytes, 0, bytes.Length);
						context.Response.Close();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
			return prefix + "EtlMark.asmx";
		}

		private void Append(string container, string xml)
		{
			XmlDocumentFragment fragment = doc.CreateDocumentFragment();
			fragment.InnerXml = xml;
			doc.GetElementsByTagName(container)[0].AppendChild(fragment);
		}

		/// <summary>Draws source -> SQL task -> DLL task -> Web Service task -> load into a new table with the mouse,
		/// sets the units up as their dialogs do (the DLL task in its dialog), saves the design and opens it again.</summary>
		private ArrayList DesignJob(string sql)
		{
			panel.StartJobDesign(doc, toolBar, new TreeNode("e_job"), 600, 400);
			Place("tbb_Db_Source", 60);
			Place("tbb_Sql_Task", 180);
			Place("tbb_Dll_Task", 300);
			Place("tbb_Web_Task", 420);
			Place("tbb_Db_Target", 540);
			ArrayList shapes = Field<ArrayList>(panel, "elementArray");
			Define((Shape)shapes[0], "<source rid='s1' name='e_src'/>");
			Tool("tbb_Line_Task");
			Drag(60, 60, 180, 60);
			Drag(180, 60, 300, 60);
			Drag(300, 60, 420, 60);
			Drag(420, 60, 540, 60);
			// The source feeds the load too (its Result is empty).
			Drag(60, 60, 540, 75);
			// The target is moved down, its line end with it: clicked (selected; not on the line end), then dragged with the move tool.
			Tool("tbb_Select");
			Drag(540, 50, 540, 50);
			Tool("tbb_Move");
			Drag(540, 50, 540, 90);
			Assert.Equal(10, shapes.Count);
			// The SQL task got its source from the line; its dialog adds the script.
			Define((Shape)shapes[1], "<sql script='" + sql + "'/>");
			SetDllTask(shapes);
			Define((Shape)shapes[3], "<method webrid='wf1' name='Mark' returntype='string'><parameter name='table' datatype='string' value='"
				+ ((Shape)shapes[2]).Id + "' valuetype='引用'/><parameter name='mark' datatype='string' value='web' valuetype='直接'/></method>");
			Define((Shape)shapes[4], "<source rid='s1' name='e_src'/>", "<target tabletype='new' tablename='e_dst' adddatatype='append'/>");
			Assert.Equal("", panel.AnalyzeJobDesign());
			Modal(() => panel.SaveJobDesign("e_job"));
			panel.StartJobDesign(doc, toolBar, new TreeNode("e_job"), 600, 400);
			return shapes;
		}

		/// <summary>Sets the DLL task up in its dialog as a user does: its method picked in the tree; in the grid the second
		/// parameter takes a typed value, the first one the SQL task from the value list and 引用 from the mode list; then OK.</summary>
		private void SetDllTask(ArrayList shapes)
		{
			using (Form_Dll_Task dialog = new Form_Dll_Task((Shape)shapes[2], shapes))
			{
				dialog.Show();
				TreeView methods = Field<TreeView>(dialog, "tv_Dll");
				methods.SelectedNode = methods.Nodes[0].Nodes[0].Nodes[0];
				DataGrid grid = Field<DataGrid>(dialog, "dg_Selected");
				grid.Select();
				// The value is typed into the box, which a click has given the focus, before any list item is picked.
				ComboBox mark = Cell(grid, 1, 2);
				mark.Select();
				mark.Text = "dll";
				Cell(grid, 0, 2).SelectedValue = ((Shape)shapes[1]).Id.ToString();
				Cell(grid, 0, 3).SelectedItem = "引用";
				// A click on OK takes the focus first, which ends the pending edit.
				Field<Button>(dialog, "bt_OK").Select();
				Field<Button>(dialog, "bt_OK").PerformClick();
			}
		}

		/// <summary>Moves the grid's current cell and returns the combo box its column style edits the cell with.</summary>
		private static ComboBox Cell(DataGrid grid, int row, int column)
		{
			grid.CurrentCell = new DataGridCell(row, column);
			return Field<ComboBox>(grid.TableStyles[0].GridColumnStyles[column], "myComboBox");
		}

		private void Tool(string tag)
		{
			foreach (ToolBarButton button in toolBar.Buttons)
				button.Pushed = (string)button.Tag == tag;
		}

		private void Place(string tag, int x)
		{
			Tool(tag);
			Drag(x, 60, x, 60);
		}

		private void Drag(int x1, int y1, int x2, int y2)
		{
			Mouse("MouseDown", x1, y1);
			Mouse("MouseMove", x2, y2);
			Mouse("MouseUp", x2, y2);
		}

		private void Mouse(string handler, int x, int y)
		{
			Call(panel, "DesignPanel_" + handler, panel, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		private void Define(Shape shape, params string[] elements)
		{
			foreach (string xml in elements)
			{
				XmlDocumentFragment fragment = doc.CreateDocumentFragment();
				fragment.InnerXml = xml;
				shape.Xmldefine.Add(fragment.FirstChild);
			}
		}

		private XmlElement LastLog()
		{
			XmlDocument saved = new XmlDocument();
			saved.Load(Utility.InitEtlObject());
			return (XmlElement)saved.SelectSingleNode("root/job/jobItem[@name='e_job']/logs/log[last()]");
		}

		[Fact]
		public void DesignedJob_MovesRowsThroughSqlDllAndWebIntoNewTable()
		{
			ArrayList shapes = DesignJob("select id, name, made, amount, qty from e_src order by id");
			XmlDocument job = new XmlDocument();
			job.Load(Utility.InitJobObject("e_job"));
			Assert.Equal("100", job.SelectSingleNode("root/shape[@type='6']/centerpoint/@y").Value);
			Assert.Equal("100", job.SelectSingleNode("root/shape[endshape/@rid=" + job.SelectSingleNode("root/shape[@type='6']/@id").Value + "]/lineEndPoint/@y").Value);

			Modal(panel.ExecuteJob);

			DataTable rows = TestEnv.Query("select id, name, made, amount, qty, dll, web from e_dst order by id");
			Assert.Equal(2, rows.Rows.Count);
			Assert.Equal("O'Brien\\x", rows.Rows[0]["name"]);
			Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), rows.Rows[0]["made"]);
			Assert.Equal(12.5m, Convert.ToDecimal(rows.Rows[0]["amount"]));
			Assert.Equal(DBNull.Value, rows.Rows[0]["qty"]);
			Assert.Equal("7", rows.Rows[1]["qty"].ToString());
			Assert.Equal("dll", rows.Rows[1]["dll"]);
			Assert.Equal("web", rows.Rows[1]["web"]);
			XmlElement log = LastLog();
			Assert.Equal("成功", log.GetAttribute("status"));
			Assert.Contains("作业执行成功", File.ReadAllText(Utility.InitLog("e_job", log.GetAttribute("name"))));

			// Run again as a replace into the table now there, fed by the DLL task too: the old rows go, each document's rows are loaded.
			((Shape)shapes[4]).Xmldefine.RemoveAt(1);
			Define((Shape)shapes[4], "<target tabletype='old' adddatatype='replace'><relation targettable='e_dst' targetcolumn='id'/></target>");
			Tool("tbb_Line_Task");
			Drag(300, 60, 530, 110);

			Modal(panel.ExecuteJob);

			Assert.Equal("成功", LastLog().GetAttribute("status"));
			rows = TestEnv.Query("select id, dll, web from e_dst order by id, web");
			Assert.Equal(4, rows.Rows.Count);
			Assert.Equal(DBNull.Value, rows.Rows[0]["web"]);
			Assert.Equal("web", rows.Rows[1]["web"]);
		}

		[Fact]
		public void FailingUnit_EndsRunWithFailedLog_EmptySqlIsRefused()
		{
			ArrayList shapes = DesignJob("select * from e_missing");

			Modal(panel.ExecuteJob);

			Assert.Equal("失败", LastLog().GetAttribute("status"));
			Assert.Empty(TestEnv.Query("show tables like 'e_dst'").Rows);
			// The analysis refuses an SQL task whose script is empty.
			((XmlElement)((Shape)shapes[1]).Xmldefine[1]).SetAttribute("script", "");
			Assert.Equal("sql语句不能为空", panel.AnalyzeJobDesign());
			// The DLL task saved before its method gained a parameter: picked again, the method shows the new one empty.
			XmlNode method = (XmlNode)((Shape)shapes[2]).Xmldefine[0];
			method.RemoveChild(method.SelectSingleNode("parameter[@name='mark']"));
			using (Form_Dll_Task dialog = new Form_Dll_Task((Shape)shapes[2], shapes))
			{
				dialog.Show();
				TreeView methods = Field<TreeView>(dialog, "tv_Dll");
				methods.SelectedNode = methods.Nodes[0].Nodes[0].Nodes[0];
				Assert.Equal("", ((DataTable)Field<DataGrid>(dialog, "dg_Selected").DataSource).Rows[1][2]);
			}
		}

		[Fact]
		public void SecondLoadUnit_RunsAfterTheFirst_LineIntoALongPathIsChecked()
		{
			ArrayList shapes = DesignJob("select id, name from e_src order by id");
			// A second load, fed by the Web Service task.
			Tool("tbb_Db_Target");
			Drag(420, 200, 420, 200);
			Tool("tbb_Line_Task");
			Drag(420, 60, 420, 200);
			Assert.Equal(12, shapes.Count);
			Define((Shape)shapes[10], "<source rid='s1' name='e_src'/>", "<target tabletype='new' tablename='e_dst2' adddatatype='append'/>");

			Modal(panel.ExecuteJob);

			Assert.Equal("成功", LastLog().GetAttribute("status"));
			Assert.Equal(2, TestEnv.Query("select * from e_dst").Rows.Count);
			Assert.Equal("web", TestEnv.Query("select web from e_dst2 where id = 2").Rows[0][0]);

			// A line from a new SQL task into the DLL task, whose path runs on through the Web Service task to
			// the loads, closes no loop; one back from the Web Service task to it would.
			Tool("tbb_Sql_Task");
			Drag(180, 200, 180, 200);
			Tool("tbb_Line_Task");
			Assert.Empty(Modal(() => Drag(180, 200, 305, 75)));
			Assert.Same(shapes[2], ((Shape)shapes[13]).EndShape);
			Assert.Equal(new[] { "不能循环连接。" }, Modal(() => Drag(420, 60, 170, 205)));
			Assert.Equal(14, shapes.Count);
		}
	}
}
