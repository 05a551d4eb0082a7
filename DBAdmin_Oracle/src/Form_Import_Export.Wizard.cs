/*
 * Runs a multi-page wizard that copies rows or schema objects from a source connection to a target
 * connection. Only one TabPage is shown at a time. GoTo pushes the current page onto the pages
 * stack before ShowPage swaps in the next one, and 上一步 pops it back. Side pages such as the query
 * builder and object selection return by popping rather than pushing. bt_Next_Click reads the
 * pages in order: source, target, copy type, then tables, a query or objects. On the last page it
 * calls CopyRows per checked table or CopyObjects, and every later query uses the driver and
 * connection fields set on the first two pages.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonLib;
namespace DBAdmin_Oracle
{
	public partial class Form_Import_Export
	{
		/// <summary>
		/// Assigned only when the source page passes; catalog, preview, analyze and copy calls all
		/// read it, so it is null until then.
		/// </summary>
		private IDbConnection from_connection;
		private IDbConnection to_connection;
		/// <summary>
		/// Holds the combo's Type value as-is. When that value is "DSN", Connect resolves a local
		/// copy, so this field keeps "DSN".
		/// </summary>
		private string from_driver;
		private string to_driver;
		/// <summary>
		/// 已经过的页，"上一步"依次退回
		/// </summary>
		private Stack pages = new Stack();
		/// <summary>
		/// 选择对象页的对象类型，下标即图标序号：表、视图、存储过程、函数、触发器、自定义类型、规则、默认值
		/// </summary>
		private string[] objCodes = {"'U'", "'V'", "'P','RF','X'", "'FN','IF','TF'", "'TR'", "'TYPE'", "'R'", "'D'"};
		/// <summary>
		/// Parallel to objCodes by index, and the index is a list item's ImageIndex. It supplies
		/// the keyword for drop statements; kind 0 (table) is also what CopyObjects tests before
		/// scripting with TableScript and copying rows.
		/// </summary>
		private string[] objDrops = {"table", "view", "procedure", "function", "trigger", "type", "rule", "default"};

		#region 向导页
		private void Form_Import_Export_Load(object sender, System.EventArgs e)
		{
			// DisplayMember and ValueMember are set before SelectedValue is assigned below,
			// because SelectedValue is matched against the Type column.
			this.cbb_From_DataSource.DataSource = this.StatesFrom;
			this.cbb_From_DataSource.DisplayMember = "Driver";
			this.cbb_From_DataSource.ValueMember = "Type";
			this.cbb_To_DataSource.DataSource = this.StatesTo;
			this.cbb_To_DataSource.DisplayMember = "Driver";
			this.cbb_To_DataSource.ValueMember = "Type";
			//当前连接的类型、数据库和用户作为源和目的的初值；系统/文件DSN的登录对应"DSN"项
			bool dsn = this.driver == "SYSDSN" || this.driver == "FILEDSN";
			// Assigned before the text boxes are filled, since
			// cbb_From_DataSource_SelectedIndexChanged empties the server and database boxes for a
			// new selection and would wipe them.
			this.cbb_From_DataSource.SelectedValue = dsn ? "DSN" : this.driver;
			this.cbb_To_DataSource.SelectedValue = dsn ? "DSN" : this.driver;
			// Runs after the selection handler has forced the system radio on, so a FILEDSN login
			// ends with the file radio checked.
			this.rb_From_File.Checked = this.driver == "FILEDSN";
			this.rb_To_File.Checked = this.driver == "FILEDSN";
			this.tb_From_DataBase.Text = this.driver == "SYSDSN" ? "" : this.database;
			this.tb_To_DataBase.Text = this.driver == "SYSDSN" ? "" : this.database;
			this.tb_From_User.Text = this.user;
			this.tb_To_User.Text = this.user;
			if(this.driver == "SYSDSN")
			{
				//系统DSN名在连接串的DSN=中(文件DSN的登录，其路径即数据库)
				this.tb_From_Server.Text = new System.Data.Odbc.OdbcConnectionStringBuilder(this.connection.ConnectionString).Dsn;
				this.tb_To_Server.Text = this.tb_From_Server.Text;
			}

			// Both grids are bound to these tables. AddColumn, BuildSql and the condition handlers
			// later cast DataSource back to DataTable and read the columns by position: 表 and 列,
			// 连接 and 条件.
			DataTable dtselected = new DataTable("selected");
			dtselected.Columns.Add("表");
			dtselected.Columns.Add("列");
			this.dg_Selected.DataSource = dtselected;
			DataTable dtcondition = new DataTable("condition");
			dtcondition.Columns.Add("连接");
			dtcondition.Columns.Add("条件");
			this.dg_Condition.DataSource = dtcondition;
			// Opens on the source page with an empty stack, so 上一步 starts disabled.
			ShowPage(this.tp_From);
		}

		private void ShowPage(TabPage page)
		{
			//焦点先离开当前页：页上按钮有焦点时，Mono移除该页会把焦点移入已清空的TabControl
			this.bt_Next.Focus();
			// Clearing before adding keeps a single page in the control, so TabPages[0] is the
			// page on screen for GoTo and bt_Next_Click.
			this.tc_Import_Export.TabPages.Clear();
			this.tc_Import_Export.TabPages.Add(page);
			// 上一步 is enabled only while a page remains to pop.
			this.bt_Pre.Enabled = this.pages.Count > 0;
			this.bt_Next.Text = page == this.tp_Complete ? "完 成" : "下一步 >";
		}

		private void GoTo(TabPage page)
		{
			// Pushes the page being left, not the new one, so a pop returns exactly to it.
			this.pages.Push(this.tc_Import_Export.TabPages[0]);
			ShowPage(page);
		}

		private void bt_Pre_Click(object sender, System.EventArgs e)
		{
			// Pops without pushing, so repeated presses walk back through the visited pages in
			// reverse order.
			ShowPage((TabPage)this.pages.Pop());
		}

		private void bt_Next_Click(object sender, System.EventArgs e)
		{
			TabPage page = this.tc_Import_Export.TabPages[0];
			try
			{
				if(page == this.tp_From)
				{
					// If Connect throws, the catch shows the message and GoTo is not reached, so
					// the wizard stays on this page.
					this.from_driver = this.cbb_From_DataSource.SelectedValue.ToString();
					this.from_connection = Connect(this.from_driver, this.tb_From_Server, this.tb_From_DataBase, this.tb_From_User, this.tb_From_Pwd, this.rb_From_Sys);
					GoTo(this.tp_To);
				}
				else if(page == this.tp_To)
				{
					this.to_driver = this.cbb_To_DataSource.SelectedValue.ToString();
					this.to_connection = Connect(this.to_driver, this.tb_To_Server, this.tb_To_DataBase, this.tb_To_User, this.tb_To_Pwd, this.rb_To_Sys);
					GoTo(this.tp_Type);
				}
				else if(page == this.tp_Type)
				{
					if(this.rb_Type_Table.Checked)
					{
						this.lv_Table.Items.Clear();
						foreach(DataRow dr in Catalog("tables", "table_name,table_type", " order by table_name").Rows)
						{
							// Both columns start as the source name, and subitem 1 is the
							// destination table that 转换 can rename. Image 1 goes to table types
							// containing VIEW, so "VIEW" gets 1 and "BASE TABLE" gets 0.
							ListViewItem item = new ListViewItem(new string[]{dr[0].ToString(), dr[0].ToString()}, dr[1].ToString().ToUpper().IndexOf("VIEW") >= 0 ? 1 : 0);
							// The Tag holds the query that preview and CopyRows run for this row.
							item.Tag = "select * from " + dr[0].ToString();
							this.lv_Table.Items.Add(item);
						}
						GoTo(this.tp_Table);
					}
					else if(this.rb_Type_Sql.Checked)
					{
						GoTo(this.tp_Sql);
					}
					else
					{
						GoTo(this.tp_Object);
					}
				}
				else if(page == this.tp_Sql)
				{
					if(this.rtb_Sql.Text.Trim() == "")
					{
						MessageBox.Show(this, "请输入查询语句。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					//查询的结果同表一样复制，目的表默认为Results，可用"转换"改名
					this.lv_Table.Items.Clear();
					// A query becomes a single pre-checked row on the table page, so the same copy
					// path handles it. Its destination defaults to Results.
					ListViewItem item = new ListViewItem(new string[]{"查询", "Results"}, 0);
					item.Tag = this.rtb_Sql.Text;
					item.Checked = true;
					this.lv_Table.Items.Add(item);
					GoTo(this.tp_Table);
				}
				else if(page == this.tp_Sql_Create)
				{
					if(((DataTable)this.dg_Selected.DataSource).Rows.Count == 0)
					{
						MessageBox.Show(this, "请选择要复制的列。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// The builder was reached by GoTo from tp_Sql, so popping returns there with
					// the generated text instead of pushing another page.
					this.rtb_Sql.Text = BuildSql();
					ShowPage((TabPage)this.pages.Pop());
				}
				else if(page == this.tp_Obj_Select || page == this.tp_Obj_Option)
				{
					// The object selection and option pages are side pages, so 下一步 just returns to
					// the page that opened them.
					ShowPage((TabPage)this.pages.Pop());
				}
				else if(page == this.tp_Table || page == this.tp_Object)
				{
					// Only the table page requires a checked row; the object page may go on with
					// no selection.
					if(page == this.tp_Table && this.lv_Table.CheckedItems.Count == 0)
					{
						MessageBox.Show(this, "请选择要复制的表或视图。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					Describe();
					GoTo(this.tp_Complete);
				}
				else if(page == this.tp_Complete)
				{
					//调度只有设置界面，没有作业程序：不立即运行时只关闭向导
					if(!this.cb_Run_Now.Checked)
					{
						this.DialogResult = DialogResult.OK;
						this.Close();
						return;
					}
					Cursor.Current = Cursors.WaitCursor;
					string log = "";
					if(this.rb_Type_Object.Checked)
					{
						// Object copying logs through CopyObjects; the other types log one line
						// per row, e.g. "Results: 12 行".
						log = CopyObjects();
					}
					else
					{
						foreach(ListViewItem item in this.lv_Table.CheckedItems)
						{
							log += item.SubItems[1].Text + ": " + CopyRows(item.Tag.ToString(), item.SubItems[1].Text, false) + " 行\n";
						}
					}
					this.rtb_Desc.AppendText("\n" + log + "复制完成。");
					// With both buttons disabled, the copy cannot run a second time from this
					// dialog, and the cancel button only closes it.
					this.bt_Next.Enabled = false;
					this.bt_Pre.Enabled = false;
					this.bt_Cancel.Text = "关 闭";
					Cursor.Current = Cursors.Default;
				}
			}
			catch(Exception ee)
			{
				// Resets the wait cursor, which the completion branch sets before a copy that may
				// fail partway.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(this, ee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Describe()
		{
			// from_datasource and to_datasource hold the combos' display text, which the selection
			// handler copies.
			string desc = "源：" + this.from_datasource + "  " + this.tb_From_Server.Text + "  " + this.tb_From_DataBase.Text + "\n"
				+ "目的：" + this.to_datasource + "  " + this.tb_To_Server.Text + "  " + this.tb_To_DataBase.Text + "\n";
			if(this.rb_Type_Object.Checked)
			{
				// With 复制所有对象 checked the list is queried only at copy time, so no count is shown.
				desc += "复制" + (this.cb_Copy_All.Checked ? "所有对象" : this.lv_Selected.Items.Count + " 个对象") + "\n";
			}
			else
			{
				foreach(ListViewItem item in this.lv_Table.CheckedItems)
				{
					desc += item.Text + " -> " + item.SubItems[1].Text + "\n";
				}
			}
			this.rtb_Desc.Text = desc;
		}
		#endregion

		#region 数据源和数据目的
		private void cbb_From_DataSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox cbb = (ComboBox)sender;
			// Returns when nothing is selected, since everything below reads SelectedValue.
			if(cbb.SelectedValue == null)
			{
				return;
			}
			// One handler serves both combos; each control below is picked for the side that
			// raised the event.
			bool from = cbb == this.cbb_From_DataSource;
			if(from)
			{
				this.from_datasource = cbb.Text;
			}
			else
			{
				this.to_datasource = cbb.Text;
			}
			string type = cbb.SelectedValue.ToString();
			bool dsn = type == "DSN";
			// These types are file-based, so a file name replaces the server, user and password
			// fields.
			bool file = type == "TXT" || type == "XML" || type == "CSV" || type == "UDL" || type == "ODBC_EXCEL" || type == "OLEDB_EXCEL";
			Label explain = from ? this.lb_From_Explain : this.lb_To_Explain;
			RadioButton rb_sys = from ? this.rb_From_Sys : this.rb_To_Sys;
			RadioButton rb_file = from ? this.rb_From_File : this.rb_To_File;
			Label lb_server = from ? this.lb_From_Server : this.lb_To_Server;
			Label lb_database = from ? this.lb_From_Database : this.lb_To_Database;
			TextBox tb_server = from ? this.tb_From_Server : this.tb_To_Server;
			TextBox tb_database = from ? this.tb_From_DataBase : this.tb_To_DataBase;
			Button bt_file = from ? this.bt_From_DSN_File : this.bt_To_DSN_File;
			Control[] login = from ? new Control[]{this.lb_From_User, this.tb_From_User, this.lb_From_Pwd, this.tb_From_Pwd} : new Control[]{this.lb_To_User, this.tb_To_User, this.lb_To_Pwd, this.tb_To_Pwd};

			// Three cases are distinguished here: DSN, file, and server connection.
			explain.Text = dsn ? "指定DSN数据源以及用户名和密码" : (file ? "选择一个文件" : "为数据源指定连接参数(服务名、数据库名、用户名、密码等)");
			explain.ForeColor = System.Drawing.Color.DarkOrchid;
			rb_sys.Visible = dsn;
			rb_file.Visible = dsn;
			lb_server.Visible = !file;
			tb_server.Visible = !file;
			lb_server.Text = dsn ? "系统/用户DSN:" : "服务名:";
			lb_database.Text = dsn ? "文件DSN:" : (file ? "文件名:" : "数据库:");
			bt_file.Visible = dsn || file;
			foreach(Control c in login)
			{
				c.Visible = !file;
			}
			// Connection fields are cleared on each change, so values from another driver type
			// never carry over.
			tb_server.Text = "";
			tb_database.Text = "";
			if(dsn)
			{
				rb_sys.Checked = true;
				rb_file.Checked = false;
			}
			// For DSN, the server box holds a system or user DSN name and the database box holds a
			// file DSN path. Only one of them is enabled, as the radios choose.
			tb_server.Enabled = !dsn || rb_sys.Checked;
			tb_database.Enabled = !dsn || rb_file.Checked;
			bt_file.Enabled = file || (dsn && rb_file.Checked);
		}

		private void rb_Sys_CheckedChanged(object sender, System.EventArgs e)
		{
			// Any sender other than rb_From_Sys is treated as the target side.
			bool from = (RadioButton)sender == this.rb_From_Sys;
			bool sys = ((RadioButton)sender).Checked;
			(from ? this.tb_From_Server : this.tb_To_Server).Enabled = sys;
			TextBox tb_database = from ? this.tb_From_DataBase : this.tb_To_DataBase;
			tb_database.Enabled = !sys;
			// Clearing the path when switching keeps a stale file DSN from reaching Connect.
			tb_database.Text = "";
			(from ? this.bt_From_DSN_File : this.bt_To_DSN_File).Enabled = !sys;
		}

		private void bt_DSN_File_Click(object sender, System.EventArgs e)
		{
			bool from = (Button)sender == this.bt_From_DSN_File;
			string type = (from ? this.cbb_From_DataSource : this.cbb_To_DataSource).SelectedValue.ToString().ToUpper();
			OpenFileDialog fd = new OpenFileDialog();
			if(type == "OLEDB_EXCEL" || type == "ODBC_EXCEL")
			{
				fd.Filter = "Excel File(*.xls)|*.xls";
			}
			else
			{
				// The filter is built from the type, so XML gives "XML File(*.xml)|*.xml" and DSN
				// gives "*.dsn".
				fd.Filter = type + " File(*." + type.ToLower() + ")|*." + type.ToLower();
			}
			fd.FilterIndex = 1;
			fd.RestoreDirectory = true;
			fd.Title = "选择" + type + "文件";
			if(fd.ShowDialog(this) == DialogResult.OK)
			{
				(from ? this.tb_From_DataBase : this.tb_To_DataBase).Text = fd.FileName;
			}
		}

		/// <summary>
		/// 测试连接，成功则返回(已关闭的)连接；失败时抛出驱动的错误
		/// </summary>
		private IDbConnection Connect(string type, TextBox server, TextBox database, TextBox user, TextBox pwd, RadioButton sys)
		{
			if(type == "DSN")
			{
				// Resolves the combo's DSN entry from the radio, so DSN with 文件DSN chosen becomes
				// FILEDSN. The caller's driver string is left unchanged.
				type = sys.Checked ? "SYSDSN" : "FILEDSN";
			}
			Utility utility = new Utility();
			// All text is trimmed. A false result becomes an exception so that bt_Next_Click's
			// catch reports it.
			if(!utility.CreateConn(type, server.Text.Trim(), database.Text.Trim(), user.Text.Trim(), pwd.Text.Trim()))
			{
				throw new Exception("测试连接失败。");
			}
			return utility.Connection;
		}

		/// <summary>
		/// 源数据库的information_schema(SQL Server与MySQL都有)；MySQL的列出所有库，故限于当前库
		/// </summary>
		private DataTable Catalog(string view, string columns, string order)
		{
			// For example, Catalog("tables", "table_name,table_type", " order by table_name") on
			// MySQL yields "select table_name,table_type from information_schema.tables where
			// table_schema=database() order by table_name".
			string sql = "select " + columns + " from information_schema." + view;
			if(this.from_driver.IndexOf("MYSQL") >= 0)
			{
				sql += " where table_schema=database()";
			}
			return forminit.Sql_Select(this.from_driver, this.from_connection, this.tb_From_DataBase.Text, this.tb_From_User.Text, sql + order);
		}

		/// <summary>
		/// 把源的查询结果追加到目的表；目的表不存在时按源的列创建(ETL的XmlScript)
		/// </summary>
		private int CopyRows(string sql, string table, bool replace)
		{
			// Loads every source row into memory before anything is written to the target.
			DataTable dt = forminit.Sql_Select(this.from_driver, this.from_connection, this.tb_From_DataBase.Text, this.tb_From_User.Text, sql);
			try
			{
				// A zero-row probe. If it throws for any reason, the table is treated as missing
				// and created from a clone of the source schema, which has the columns but no
				// rows.
				forminit.Sql_Select(this.to_driver, this.to_connection, this.tb_To_DataBase.Text, this.tb_To_User.Text, "select * from " + table + " where 1=0");
			}
			catch(Exception)
			{
				DataTable schema = dt.Clone();
				schema.TableName = table;
				forminit.Sql_Exec(this.to_driver, this.to_connection, this.tb_To_DataBase.Text, this.tb_To_User.Text, forminit.XmlScript(Utility.TableToXml(schema), this.to_driver));
			}
			// Replace mode empties the target before the insert loop; append mode keeps its
			// existing rows.
			if(replace)
			{
				forminit.Sql_Exec(this.to_driver, this.to_connection, this.tb_To_DataBase.Text, this.tb_To_User.Text, "delete from " + table);
			}
			IDbCommand command = this.to_connection.CreateCommand();
			string columns = "";
			string marks = "";
			// Adds one positional "?" parameter per column, in the same order as the column list.
			// Values are then assigned by index for each row.
			foreach(DataColumn dc in dt.Columns)
			{
				columns += (columns == "" ? "" : ",") + dc.ColumnName;
				marks += (marks == "" ? "" : ",") + "?";
				command.Parameters.Add(command.CreateParameter());
			}
			command.CommandText = "insert into " + table + "(" + columns + ") values(" + marks + ")";
			foreach(DataRow dr in dt.Rows)
			{
				for(int i = 0; i < dt.Columns.Count; i++)
				{
					((IDbDataParameter)command.Parameters[i]).Value = dr[i];
				}
				// Runs one insert statement per source row.
				command.ExecuteNonQuery();
			}
			// Returns the source row count, which the callers print as the 行 figure.
			return dt.Rows.Count;
		}
		#endregion

		#region 表和视图
		private void bt_Select_All_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in this.lv_Table.Items)
			{
				item.Checked = true;
			}
		}

		private void bt_Select_None_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in this.lv_Table.Items)
			{
				item.Checked = false;
			}
		}

		/// <summary>
		/// 预览选中的表或视图(表和视图页)，或查询语句(查询语句页)的数据
		/// </summary>
		private void bt_Preview_Click(object sender, System.EventArgs e)
		{
			string sql = (Button)sender == this.bt_Sql_Preview ? this.rtb_Sql.Text : (this.lv_Table.SelectedItems.Count > 0 ? this.lv_Table.SelectedItems[0].Tag.ToString() : "");
			if(sql.Trim() == "")
			{
				return;
			}
			try
			{
				DataGrid grid = new DataGrid();
				grid.ReadOnly = true;
				grid.CaptionVisible = false;
				grid.DataSource = forminit.Sql_Select(this.from_driver, this.from_connection, this.tb_From_DataBase.Text, this.tb_From_User.Text, sql);
				ShowBox("预览", grid, 300);
			}
			catch(Exception ee)
			{
				MessageBox.Show(this, ee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 转换：指定选中行的目的表名
		/// </summary>
		private void bt_Transit_Click(object sender, System.EventArgs e)
		{
			if(this.lv_Table.SelectedItems.Count == 0)
			{
				return;
			}
			ListViewItem item = this.lv_Table.SelectedItems[0];
			TextBox tb = new TextBox();
			tb.Text = item.SubItems[1].Text;
			// Closing the box without 确定 returns a result other than OK, and a blank name is
			// ignored; either way the old destination stays.
			if(ShowBox("目的表", tb, 48) == DialogResult.OK && tb.Text.Trim() != "")
			{
				item.SubItems[1].Text = tb.Text.Trim();
			}
		}

		private DialogResult ShowBox(string title, Control control, int height)
		{
			// Builds a throwaway modal box whose only button returns OK; the control fills the
			// space above it.
			Form form = new Form();
			Button ok = new Button();
			ok.Text = "确 定";
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			form.Controls.Add(ok);
			form.Text = title;
			form.AcceptButton = ok;
			form.ClientSize = new Size(400, height);
			form.StartPosition = FormStartPosition.CenterParent;
			return form.ShowDialog(this);
		}
		#endregion

		#region 查询语句和查询生成器
		private void rtb_Sql_TextChanged(object sender, System.EventArgs e)
		{
			// Analyze and preview need non-blank text.
			this.bt_Analyze.Enabled = this.rtb_Sql.Text.Trim() != "";
			this.bt_Sql_Preview.Enabled = this.bt_Analyze.Enabled;
		}

		private void bt_Open_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "SQL File(*.sql)|*.sql|All File(*.*)|*.*";
			fd.RestoreDirectory = true;
			fd.Title = "选择SQL文件";
			if(fd.ShowDialog(this) == DialogResult.OK)
			{
				// Encoding.Default reads the file in the system's ANSI code page.
				this.rtb_Sql.Text = File.ReadAllText(fd.FileName, Encoding.Default);
			}
		}

		private void bt_Analyze_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Validates by actually running the query against the source and discarding the
				// result.
				forminit.Sql_Select(this.from_driver, this.from_connection, this.tb_From_DataBase.Text, this.tb_From_User.Text, this.rtb_Sql.Text);
				MessageBox.Show(this, "分析成功，查询语句有效。");
			}
			catch(Exception ee)
			{
				MessageBox.Show(this, ee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void bt_Create_Sql_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.tv_Optional.Nodes.Clear();
				TreeNode table = null;
				// Rows are ordered by table_name, so a new table node starts whenever the name
				// changes from the previous row. The T and C tags tell tables and columns apart
				// for the check and select handlers.
				foreach(DataRow dr in Catalog("columns", "table_name,column_name", " order by table_name,ordinal_position").Rows)
				{
					if(table == null || table.Text != dr[0].ToString())
					{
						table = new TreeNode(dr[0].ToString());
						table.Tag = "T";
						this.tv_Optional.Nodes.Add(table);
					}
					TreeNode column = new TreeNode(dr[1].ToString(), 2, 2);
					column.Tag = "C";
					table.Nodes.Add(column);
				}
				((DataTable)this.dg_Selected.DataSource).Rows.Clear();
				((DataTable)this.dg_Condition.DataSource).Rows.Clear();
				GoTo(this.tp_Sql_Create);
			}
			catch(Exception ee)
			{
				MessageBox.Show(this, ee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tv_Optional_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			//用户勾选表时带上它的列；列全选或全不选时表随之改变
			if(e.Action != TreeViewAction.Unknown)
			{
				this.tv_Optional.SelectedNode = e.Node;
				foreach(TreeNode node in e.Node.Nodes)
				{
					node.Checked = e.Node.Checked;
				}
			}
			// After a column changes, its table follows only when all columns agree. For example,
			// 2 of 3 checked leaves the table as it was.
			if(e.Node.Tag.ToString() == "C")
			{
				bool all = true;
				bool none = true;
				foreach(TreeNode node in e.Node.Parent.Nodes)
				{
					all = all && node.Checked;
					none = none && !node.Checked;
				}
				if(all || none)
				{
					e.Node.Parent.Checked = all;
				}
			}
		}

		private void AddColumn(TreeNode column)
		{
			DataTable dt = (DataTable)this.dg_Selected.DataSource;
			foreach(DataRow dr in dt.Rows)
			{
				// Skips a table and column pair that is already listed, so selecting the same
				// column twice adds one row.
				if(dr[0].ToString() == column.Parent.Text && dr[1].ToString() == column.Text)
				{
					return;
				}
			}
			dt.Rows.Add(new object[]{column.Parent.Text, column.Text});
		}

		private void bt_Sel_One_Click(object sender, System.EventArgs e)
		{
			TreeNode node = this.tv_Optional.SelectedNode;
			// Only a checked node can be added; a table node adds all of its columns.
			if(node == null || !node.Checked)
			{
				MessageBox.Show(this, "您没有勾选要选择的项。");
				return;
			}
			if(node.Tag.ToString() == "T")
			{
				foreach(TreeNode column in node.Nodes)
				{
					AddColumn(column);
				}
			}
			else
			{
				AddColumn(node);
			}
		}

		private void bt_Sel_All_Click(object sender, System.EventArgs e)
		{
			foreach(TreeNode table in this.tv_Optional.Nodes)
			{
				foreach(TreeNode column in table.Nodes)
				{
					if(column.Checked)
					{
						AddColumn(column);
					}
				}
			}
		}

		private void bt_Del_One_Click(object sender, System.EventArgs e)
		{
			if(this.dg_Selected.CurrentRowIndex >= 0)
			{
				((DataTable)this.dg_Selected.DataSource).Rows.RemoveAt(this.dg_Selected.CurrentRowIndex);
			}
		}

		private void bt_Del_All_Click(object sender, System.EventArgs e)
		{
			((DataTable)this.dg_Selected.DataSource).Rows.Clear();
		}

		/// <summary>
		/// 条件的左右两边可选已选列所在表的各列(右边也可直接输入值)
		/// </summary>
		private void cbb_Left_DropDown(object sender, System.EventArgs e)
		{
			ComboBox cbb = (ComboBox)sender;
			cbb.Items.Clear();
			foreach(TreeNode table in this.tv_Optional.Nodes)
			{
				// Lists columns only from tables that already have a selected column. Quotes are
				// doubled for the DataTable.Select filter syntax.
				if(((DataTable)this.dg_Selected.DataSource).Select("表='" + table.Text.Replace("'", "''") + "'").Length > 0)
				{
					foreach(TreeNode column in table.Nodes)
					{
						cbb.Items.Add(table.Text + "." + column.Text);
					}
				}
			}
		}

		private void bt_AddCondition_Click(object sender, System.EventArgs e)
		{
			if(this.cbb_Left.Text.Trim() == "" || this.cbb_Condition.Text.Trim() == "")
			{
				return;
			}
			DataTable dt = (DataTable)this.dg_Condition.DataSource;
			// Operators starting with IS, such as IS NULL, take no right operand.
			string right = this.cbb_Condition.Text.StartsWith("IS") ? "" : " " + this.cbb_Right.Text.Trim();
			// The first condition gets an empty connector and later ones default to and. For
			// example, the rows ("", "a.x = 1") and ("and", "b.y IS NULL").
			dt.Rows.Add(new object[]{dt.Rows.Count == 0 ? "" : (this.cbb_And_Or.Text == "" ? "and" : this.cbb_And_Or.Text), this.cbb_Left.Text.Trim() + " " + this.cbb_Condition.Text + right});
		}

		private void bt_Delect_Click(object sender, System.EventArgs e)
		{
			if(this.dg_Condition.CurrentRowIndex >= 0)
			{
				((DataTable)this.dg_Condition.DataSource).Rows.RemoveAt(this.dg_Condition.CurrentRowIndex);
			}
		}

		private string BuildSql()
		{
			string columns = "";
			string tables = "";
			string where = "";
			foreach(DataRow dr in ((DataTable)this.dg_Selected.DataSource).Rows)
			{
				columns += (columns == "" ? "" : ",") + dr[0] + "." + dr[1];
				// Wrapping in commas matches whole names, so table ab does not count as present
				// when abc is listed.
				if(("," + tables + ",").IndexOf("," + dr[0] + ",") < 0)
				{
					tables += (tables == "" ? "" : ",") + dr[0];
				}
			}
			foreach(DataRow dr in ((DataTable)this.dg_Condition.DataSource).Rows)
			{
				where += (where == "" ? "\nwhere " : " " + dr[0] + " ") + dr[1];
			}
			return "select " + columns + "\nfrom " + tables + where;
		}
		#endregion

		#region SQL Server 对象
		private void cb_Copy_All_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bt_Select_Object.Enabled = !this.cb_Copy_All.Checked;
		}

		private void cb_Default_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bt_Option.Enabled = !this.cb_Default.Checked;
		}

		private void cb_Copy_Data_CheckedChanged(object sender, System.EventArgs e)
		{
			this.rb_Replace.Enabled = this.cb_Copy_Data.Checked;
			this.rb_Append.Enabled = this.cb_Copy_Data.Checked;
		}

		private void cb_Create_Object_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cb_Drop_Object.Enabled = this.cb_Create_Object.Checked;
			this.cb_Include_All.Enabled = this.cb_Create_Object.Checked;
			this.cb_Include_Extend.Enabled = this.cb_Create_Object.Checked;
		}

		private void bt_Script_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if(dlg.ShowDialog(this) == DialogResult.OK)
			{
				this.tb_Script.Text = dlg.SelectedPath;
			}
		}

		private void bt_Select_Object_Click(object sender, System.EventArgs e)
		{
			GoTo(this.tp_Obj_Select);
		}

		private void bt_Option_Click(object sender, System.EventArgs e)
		{
			GoTo(this.tp_Obj_Option);
		}

		private DataTable ObjList(int kind)
		{
			// Kind 5 (自定义类型) is listed through UserType instead of an objCodes entry.
			if(kind == 5)
			{
				return forminit.UserType(this.from_driver, this.from_connection, this.tb_From_User.Text, "UserType");
			}
			return forminit.ShowObjList(this.from_driver, this.from_connection, this.objCodes[kind], this.tb_From_User.Text);
		}

		/// <summary>
		/// "选择全部…"：勾选时把该类的用户对象放入两个列表，取消时从两个列表中去掉
		/// </summary>
		private void cb_Table_CheckedChanged(object sender, System.EventArgs e)
		{
			// The position in this array is the kind, matching objCodes, objDrops and the item's
			// ImageIndex.
			int kind = Array.IndexOf(new CheckBox[]{this.cb_Table, this.cb_View, this.cb_Proc, this.cb_Func, this.cb_Trigger, this.cb_Type, this.cb_Rull, this.cb_Def}, sender);
			try
			{
				foreach(ListView lv in new ListView[]{this.lv_Optional, this.lv_Selected})
				{
					// Removes backwards so that each removal leaves the indexes still to be
					// visited unchanged.
					for(int i = lv.Items.Count - 1; i >= 0; i--)
					{
						if(lv.Items[i].ImageIndex == kind)
						{
							lv.Items.RemoveAt(i);
						}
					}
				}
				if(((CheckBox)sender).Checked)
				{
					foreach(DataRow dr in ObjList(kind).Rows)
					{
						// Only rows whose third column is 用户 are listed. Column 1 becomes subitem
						// 1, which CopyObjects uses as the name's qualifier.
						if(dr[2].ToString() == "用户")
						{
							this.lv_Optional.Items.Add(new ListViewItem(new string[]{dr[0].ToString(), dr[1].ToString()}, kind));
							this.lv_Selected.Items.Add(new ListViewItem(new string[]{dr[0].ToString(), dr[1].ToString()}, kind));
						}
					}
				}
			}
			catch(Exception ee)
			{
				MessageBox.Show(this, ee.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void bt_Obj_Sel_One_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem v_item in this.lv_Optional.SelectedItems)
			{
				bool found = false;
				foreach(ListViewItem item in this.lv_Selected.Items)
				{
					// Treats an item as a duplicate when both kind and name match, so equal names
					// of different kinds can both be selected.
					found = found || (item.ImageIndex == v_item.ImageIndex && item.Text == v_item.Text);
				}
				if(!found)
				{
					// Clone is needed because a ListViewItem can belong to only one ListView at a
					// time.
					this.lv_Selected.Items.Add((ListViewItem)v_item.Clone());
				}
			}
		}

		private void bt_Obj_Sel_All_Click(object sender, System.EventArgs e)
		{
			this.lv_Selected.Items.Clear();
			foreach(ListViewItem v_item in this.lv_Optional.Items)
			{
				this.lv_Selected.Items.Add((ListViewItem)v_item.Clone());
			}
		}

		private void bt_Obj_Del_One_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem v_item in this.lv_Selected.SelectedItems)
			{
				this.lv_Selected.Items.Remove(v_item);
			}
		}

		private void bt_Obj_Del_All_Click(object sender, System.EventArgs e)
		{
			this.lv_Selected.Items.Clear();
		}

		/// <summary>
		/// 按源的脚本(TableScript/EditableObjScript)在目的库创建对象，再复制表的数据
		/// </summary>
		private string CopyObjects()
		{
			ArrayList items = new ArrayList();
			if(this.cb_Copy_All.Checked)
			{
				// 复制所有对象 queries the source again for every kind at copy time instead of using the
				// lists.
				for(int kind = 0; kind < this.objCodes.Length; kind++)
				{
					foreach(DataRow dr in ObjList(kind).Rows)
					{
						if(dr[2].ToString() == "用户")
						{
							items.Add(new ListViewItem(new string[]{dr[0].ToString(), dr[1].ToString()}, kind));
						}
					}
				}
			}
			else
			{
				items.AddRange(this.lv_Selected.Items);
			}
			string log = "";
			foreach(ListViewItem item in items)
			{
				// A qualified name is built from subitem 1 and the text, so item Orders with
				// subitem s becomes s.Orders.
				string name = item.SubItems[1].Text + "." + item.Text;
				if(this.cb_Create_Object.Checked)
				{
					if(this.cb_Drop_Object.Checked)
					{
						try
						{
							// Any failure of the drop is swallowed, so a missing object does not
							// stop the copy.
							forminit.Sql_Exec(this.to_driver, this.to_connection, this.tb_To_DataBase.Text, this.tb_To_User.Text, "drop " + this.objDrops[item.ImageIndex] + " " + name);
						}
						catch(Exception)
						{
							//目的库中还没有该对象
						}
					}
					// Tables are scripted with TableScript; every other kind goes through
					// EditableObjScript with its objCodes entry.
					string script = item.ImageIndex == 0 ? forminit.TableScript(this.from_driver, this.from_connection, item.Text, this.tb_From_User.Text)
						: forminit.EditableObjScript(this.from_driver, this.from_connection, this.tb_From_DataBase.Text, this.tb_From_User.Text, this.objCodes[item.ImageIndex], item.Text);
					if(this.tb_Script.Text.Trim() != "")
					{
						// When a folder is given, each script is also saved there as the qualified
						// name plus .sql.
						File.WriteAllText(Path.Combine(this.tb_Script.Text.Trim(), name + ".sql"), script, Encoding.Default);
					}
					forminit.Sql_Batch_Exec(this.to_driver, this.to_connection, this.tb_To_DataBase.Text, this.tb_To_User.Text, script, "COMMIT");
					log += name + "\n";
				}
				// Only tables carry data. Replace mode deletes the target's rows before inserting.
				if(this.cb_Copy_Data.Checked && item.ImageIndex == 0)
				{
					log += name + ": " + CopyRows("select * from " + name, name, this.rb_Replace.Checked) + " 行\n";
				}
			}
			return log;
		}
		#endregion

		#region 完成
		private void cb_Run_Later_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bt_Attemper_Update.Enabled = this.cb_Run_Later.Checked;
			this.rtb_Attemper.Enabled = this.cb_Run_Later.Checked;
			// Unchecking clears the box but keeps attemper_set, so checking again restores the
			// last schedule text.
			this.rtb_Attemper.Text = this.cb_Run_Later.Checked ? this.attemper_set : "";
		}

		private void bt_Attemper_Update_Click(object sender, System.EventArgs e)
		{
			Form_Backup_Db_Attemper form_backup_db_attemper = new Form_Backup_Db_Attemper();
			if(form_backup_db_attemper.ShowDialog(this) == DialogResult.OK)
			{
				// Stored only on OK, so cancelling the schedule dialog keeps the previous text.
				this.attemper_set = form_backup_db_attemper.AttemperText;
				this.rtb_Attemper.Text = this.attemper_set;
			}
		}
		#endregion
	}
}
