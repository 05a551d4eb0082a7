/*
 * Runs the object-browser side of SQL_Form. InitObjTree builds ObjRootNode, a server node, a
 * database node and one category node per lv_Object item. Selecting a node runs catalogue queries
 * through Sql_Select and fills the detail pages that ShowPages picks. The node's tag and its
 * parent's tag choose the branch, and ObjCodes maps a category number to the xtype codes passed to
 * forminit. Table and view nodes fill the dataTable and columnTable fields, which the data and
 * column toolbars edit and write back through TableAdapter or forminit.Sql_Exec before refreshing
 * through mi_Refresh. The remaining handlers send grid-menu, edit, create, DBA and toolbar
 * commands to shared helpers, dialogs or other menu items.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonLib;

namespace DBAdmin_Oracle
{
	public partial class SQL_Form
	{
		/// <summary>
		/// sysobjects xtype codes (as ShowObjList and EditableObjScript take them) of the object
		/// categories, indexed by the category tag (lv_Object's numbering: 3 表 ... 17 数据库链接).
		/// </summary>
		private static readonly string[] ObjCodes = {null,null,null,"'U'","'V'",null,"'SN'","'SO'",null,null,null,"'P','X'","'FN','IF','TF'","'TR'",null,null,null,null};

		#region 树
		//对象树：服务器(1) - 数据库(2) - 对象类别(3..17，同 lv_Object)
		public void InitObjTree(string Driver, string Server, string Database, string User, string Password)
		{
			ObjRootNode.ImageIndex = 0;
			ObjRootNode.SelectedImageIndex = 0;
			// The server node takes tag "1" and image 1, and the database node tag "2" and image
			// 2; tv_Object_Select and tv_Object_MouseDown tell these levels apart only by these
			// tags.
			TreeNode serverNode = new TreeNode(Server, 1, 1);
			serverNode.Tag = "1";
			TreeNode dbNode = new TreeNode(Database, 2, 2);
			dbNode.Tag = "2";
			// Each category node copies its list item's text and image and takes the image index,
			// as a string, as its tag, so a category's tag is its index into ObjCodes and ObjList;
			// nodes are added in list order, which lv_Object_DoubleClick relies on to find a
			// category by its item's position.
			foreach(ListViewItem item in lv_Object.Items)
			{
				TreeNode node = new TreeNode(item.Text, item.ImageIndex, item.ImageIndex);
				node.Tag = item.ImageIndex.ToString();
				dbNode.Nodes.Add(node);
			}
			serverNode.Nodes.Add(dbNode);
			ObjRootNode.Nodes.Add(serverNode);
			ObjRootNode.ExpandAll();
		}

		public void InitTempTree()
		{
			TempRootNode.ImageIndex = 0;
			TempRootNode.SelectedImageIndex = 0;
			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
			// The relative path is resolved against the current working directory; tv_Temp_Select
			// reads the same file again for the content of each selected node.
			xmldoc.Load("..\\..\\..\\DBAdmin_Oracle\\Templete.xml");
			forminit.FoundTempNodes(tv_Temp.Nodes[0], xmldoc.DocumentElement);
		}

		public void InitPersonalTree()
		{
			PersonalRootNode.ImageIndex = 0;
			PersonalRootNode.SelectedImageIndex = 0;
			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
			xmldoc.Load("..\\..\\..\\DBAdmin_Oracle\\Personal.xml");
			forminit.FoundPersonalNodes(tv_Personal.Nodes[0], xmldoc.DocumentElement);
		}

		private void tv_Temp_Select(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The selected node's tag and the file path go to forminit.ShowTempContent, whose text
			// fills the content box; the personal tree below does the same with its own file.
			rtb_TempContent.Text = forminit.ShowTempContent(e.Node.Tag.ToString(), "..\\..\\..\\DBAdmin_Oracle\\Templete.xml");
		}

		private void tv_Personal_Select(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			rtb_Personal_Content.Text = forminit.ShowTempContent(e.Node.Tag.ToString(), "..\\..\\..\\DBAdmin_Oracle\\Personal.xml");
		}

		//右键选中结点并弹出对象菜单
		private void tv_Object_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeNode node = tv_Object.GetNodeAt(e.X, e.Y);
			// The click must fall inside the node's bounds, not only on its row, before the node
			// is selected and the menu attached; any other press removes the menu.
			if(e.Button == MouseButtons.Right && node != null && node.Bounds.Contains(e.X, e.Y))
			{
				tv_Object.SelectedNode = node;
				tv_Object.ContextMenu = cm_Obj_Admin;
				// Only objects (nodes under a category) can be deleted or renamed.
				bool isObj = node.Parent != null && node.Parent.Parent != null && node.Parent.Tag.ToString() != "1" && node.Parent.Tag.ToString() != "2";
				// Example: a table node's parent is category "3" and its grandparent is the
				// database, so isObj is true; a category's parent has tag "2" and the database's
				// parent has tag "1", so both are false; the server's parent has no parent, so it
				// is false too.
				mi_Obj_Delete.Enabled = isObj;
				mi_Obj_Rename.Enabled = isObj;
			}
			else
				tv_Object.ContextMenu = null;
		}

		//按结点类型显示右边的选项卡
		private void tv_Object_Select(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The node's own tag picks the branch for the root, the server and the database, and
			// the parent's tag picks it for categories (parent "2") and objects (parent = category
			// number); a node with no parent gets an empty parentTag.
			string tag = e.Node.Tag.ToString();
			string parentTag = e.Node.Parent == null ? "" : e.Node.Parent.Tag.ToString();
			ObjTagBack = tag;
			sbp_Obj_Type.Text = "";
			sbp_Obj_Count.Text = "";
			// Pages are cleared before any query, so if no branch matches or a query throws, no
			// pages of the previous node stay visible.
			tc_Detail.TabPages.Clear();
			try
			{
				if(tag == "0")
				{
					// The server page lists the login's server; its machine is the part before an instance name.
					DataSet serverSet = new DataSet();
					DataTable serverTable = serverSet.Tables.Add("server");
					serverTable.Columns.Add("servername");
					serverTable.Columns.Add("netname");
					// Split keeps the whole name when it has no backslash: "HOST\INST" gives
					// "HOST", and "HOST" stays "HOST".
					serverTable.Rows.Add(new object[]{server.setServer, server.setServer.Split('\\')[0]});
					dg_server.SetDataBinding(serverSet, "server");
					ShowPages(tp_Server);
				}
				else if(tag == "1")
				{
					ShowObjList(Sql_Select("select name as 名称,crdate as 创建日期 from master.dbo.sysdatabases order by name"), e.Node.Text);
				}
				else if(tag == "2")
				{
					ShowPages(tp_AllObject, tp_Database, tp_DbFile);
					// The database row is looked up by the node's text as a ? parameter; choosing
					// a row of dg_Tablespace then fills dg_DbFile through
					// dg_Tablespace_CurrentCellChanged.
					dg_Db.DataSource = Sql_Select("select name as 名称,crdate as 创建日期,filename as 主文件,cmptlevel as 兼容级别 from master.dbo.sysdatabases where name=?", e.Node.Text);
					dg_Tablespace.DataSource = Sql_Select("select groupid as 编号,groupname as 表空间 from sysfilegroups");
				}
				else if(parentTag == "2")
				{
					DataTable list = ObjList(tag);
					// Child nodes are rebuilt on every selection, so they follow the current
					// catalogue; each takes the category's image and the Tag of the lv_Object item
					// at position tag − 3, so category 3 maps to the first item.
					e.Node.Nodes.Clear();
					foreach(DataRow row in list.Rows)
					{
						TreeNode node = new TreeNode(row[0].ToString(), e.Node.ImageIndex, e.Node.ImageIndex);
						node.Tag = lv_Object.Items[Convert.ToInt32(tag) - 3].Tag;
						e.Node.Nodes.Add(node);
					}
					// The same table feeds both the child nodes and the list page, so the count in
					// the status bar equals the number of children.
					ShowObjList(list, e.Node.Text);
				}
				else if(parentTag == "3" || parentTag == "4")
				{
					string name = e.Node.Text;
					ShowPages(tp_Columns, tp_Data, tp_Index, tp_Constraints, tp_Dependence, tp_Reference, tp_Script);
					// dataTable and columnTable are form fields: the data toolbar and grid menu
					// edit dataTable and write it back with a new adapter, and the column toolbar
					// builds ALTER statements from columnTable's modified rows.
					dataTable = new DataTable();
					TableAdapter(name).Fill(dataTable);
					dg_TableData.DataSource = dataTable;
					// Rows are ordered by colid, the same column number that
					// dg_UserPriv_CurrentCellChanged uses as a bit position in
					// sysprotects.columns.
					columnTable = Sql_Select("select c.name as 列名,t.name as 类型,c.length as 长度,c.isnullable as 允许空 from syscolumns c join systypes t on c.xusertype=t.xusertype where c.id=object_id(?) order by c.colid", name);
					dg_Column.DataSource = columnTable;
					dg_TableIndex.DataSource = Sql_Select("select name as 索引名 from sysindexes where id=object_id(?) and indid between 1 and 254", name);
					dg_TableConstraint.DataSource = Sql_Select("select name as 约束名,xtype as 类型 from sysobjects where parent_obj=object_id(?) and xtype in ('PK','UQ','F','C','D')", name);
					// This page lists objects that depend on the table (rows whose depid is the
					// table); the branch for other objects reads the other direction.
					dg_TableDepend.DataSource = Sql_Select("select distinct object_name(id) as 依赖对象 from sysdepends where depid=object_id(?)", name);
					dg_TableReference.DataSource = Sql_Select("select object_name(rkeyid) as 引用表,object_name(constid) as 外键 from sysforeignkeys where fkeyid=object_id(?)", name);
					// Tables (parent "3") get their script from forminit.TableScript; views
					// (parent "4") go through EditableObjScript with ObjCodes[4], the view code.
					rtb_TableScript.Text = parentTag == "3" ? forminit.TableScript(driver.setDriver, connection, name, user.setUser) : forminit.EditableObjScript(driver.setDriver, connection, database.setDatabase, user.setUser, ObjCodes[4], name);
					rtb_TableScript.BringToFront();
				}
				else if(parentTag == "14" || parentTag == "15")
				{
					string name = e.Node.Text;
					// Users (parent "14") get the role-membership page and roles (parent "15") the
					// member page; both share the permission grid.
					ShowPages(tp_UserPriv, parentTag == "14" ? tp_UserRole : tp_RoleUser);
					// One row per user table, view or procedure; the derived table g evaluates
					// user_id of the name once, and each exists test looks for a sysprotects row
					// for that object, that principal and one action code, skipping rows whose
					// protecttype is 206, which yields one bit under each heading.
					dg_UserPriv.DataSource = Sql_Select("select case o.xtype when 'U' then '用户表' when 'S' then '系统表' when 'V' then '视图' else '存储过程' end as 类型,o.name as 对象,user_name(o.uid) as 所有者,"
						+ "convert(bit,case when exists(select * from sysprotects p where p.id=o.id and p.uid=g.uid and p.action=193 and p.protecttype<>206) then 1 else 0 end) as 查询,"
						+ "convert(bit,case when exists(select * from sysprotects p where p.id=o.id and p.uid=g.uid and p.action=195 and p.protecttype<>206) then 1 else 0 end) as 插入,"
						+ "convert(bit,case when exists(select * from sysprotects p where p.id=o.id and p.uid=g.uid and p.action=197 and p.protecttype<>206) then 1 else 0 end) as 更新,"
						+ "convert(bit,case when exists(select * from sysprotects p where p.id=o.id and p.uid=g.uid and p.action=196 and p.protecttype<>206) then 1 else 0 end) as 删除,"
						+ "convert(bit,case when exists(select * from sysprotects p where p.id=o.id and p.uid=g.uid and p.action=224 and p.protecttype<>206) then 1 else 0 end) as 执行 "
						+ "from sysobjects o,(select user_id(?) as uid) g where o.xtype in ('U','V','P') order by o.xtype,o.name", name);
					// For a user, every role is listed and checked when the user is a member, and
					// the role named public is always checked; for a role, users with database
					// access are listed and checked when they belong to it.
					if(parentTag == "14")
						FillCheckList(clb_UserRole, Sql_Select("select r.name,convert(bit,case when r.name='public' or exists(select * from sysmembers m where m.groupuid=r.uid and m.memberuid=user_id(?)) then 1 else 0 end) from sysusers r where r.issqlrole=1 order by r.name", name));
					else
						FillCheckList(clb_RoleUser, Sql_Select("select u.name,convert(bit,case when exists(select * from sysmembers m where m.memberuid=u.uid and m.groupuid=user_id(?)) then 1 else 0 end) from sysusers u where u.issqlrole=0 and u.hasdbaccess=1 order by u.name", name));
				}
				else if(ObjCodes[Convert.ToInt32(parentTag)] != null)
				{
					// Besides tables and views, only categories 6, 7, 11, 12 and 13 have codes in
					// ObjCodes, so only their objects reach this branch; objects of other
					// categories get no pages.
					ShowPages(tp_Script, tp_Dependence);
					rtb_Script.Text = forminit.EditableObjScript(driver.setDriver, connection, database.setDatabase, user.setUser, ObjCodes[Convert.ToInt32(parentTag)], e.Node.Text);
					rtb_Script.BringToFront();
					// The direction is reversed from the table page: rows whose id is this object,
					// so the list shows what the object itself depends on.
					dg_TableDepend.DataSource = Sql_Select("select distinct object_name(depid) as 依赖对象 from sysdepends where id=object_id(?)", e.Node.Text);
				}
			}
			catch(Exception ex)
			{
				// Any query, cast or index failure in the branches above ends here with only its
				// message shown; pages added before the failure stay.
				MessageBox.Show(ex.Message.ToString());
			}
		}

		//对象类别的对象列表
		private DataTable ObjList(string tag)
		{
			// Categories with xtype codes are listed by forminit.ShowObjList; 5, 14, 15 and 17
			// have their own catalogue queries, and any other tag returns an empty table, so its
			// list shows a count of 0 and the node gets no children.
			if(ObjCodes[Convert.ToInt32(tag)] != null)
				return forminit.ShowObjList(driver.setDriver, connection, ObjCodes[Convert.ToInt32(tag)], user.setUser);
			if(tag == "5")
				return Sql_Select("select name as 名称,object_name(id) as 表 from sysindexes where indid between 1 and 254 and objectproperty(id,'IsUserTable')=1 and indexproperty(id,name,'IsStatistics')=0 order by name");
			if(tag == "14")
				return Sql_Select("select name as 名称,createdate as 创建日期 from sysusers where issqlrole=0 and hasdbaccess=1 order by name");
			if(tag == "15")
				return Sql_Select("select name as 名称,createdate as 创建日期 from sysusers where issqlrole=1 order by name");
			if(tag == "17")
				return Sql_Select("select srvname as 名称,datasource as 数据源 from master.dbo.sysservers where srvid>0 order by srvname");
			return new DataTable();
		}

		private void ShowObjList(DataTable list, string type)
		{
			ShowPages(tp_ObjectList);
			// The name column records the edited name for dg_ObjList_CurrentCellChanged's rename.
			DataGridTableStyle style = new DataGridTableStyle();
			// The style's MappingName must equal the bound table's name for the grid to apply it;
			// the old styles are cleared so only this table's style remains.
			style.MappingName = list.TableName;
			foreach(DataColumn column in list.Columns)
			{
				// Only the first column, the name, gets a DataGridNewTextBoxColumn and later ones
				// are plain text columns; headers are the query's column aliases, so those aliases
				// become the headings.
				DataGridColumnStyle columnStyle = style.GridColumnStyles.Count == 0 ? (DataGridColumnStyle)new DataGridNewTextBoxColumn() : new DataGridTextBoxColumn();
				columnStyle.MappingName = column.ColumnName;
				columnStyle.HeaderText = column.ColumnName;
				style.GridColumnStyles.Add(columnStyle);
			}
			dg_ObjList.TableStyles.Clear();
			dg_ObjList.TableStyles.Add(style);
			dg_ObjList.DataSource = list;
			sbp_Obj_Type.Text = type;
			sbp_Obj_Count.Text = list.Rows.Count.ToString();
		}

		private void ShowPages(params TabPage[] pages)
		{
			// Callers must pass at least one page: the first page given becomes the selected tab,
			// and an empty call would fail on pages[0].
			tc_Detail.TabPages.Clear();
			tc_Detail.TabPages.AddRange(pages);
			tc_Detail.SelectedTab = pages[0];
		}

		private static void FillCheckList(CheckedListBox list, DataTable table)
		{
			list.Items.Clear();
			// Column 0 of each row is the item's text and column 1, converted to bool, is its
			// checked state; both checklist queries return a name and a bit in that order.
			foreach(DataRow row in table.Rows)
				list.Items.Add(row[0].ToString(), Convert.ToBoolean(row[1]));
		}

		// catalogue query of this login, its values as ? parameters
		private DataTable Sql_Select(string sql, params object[] values)
		{
			// Values fill the ? placeholders in order, so a query with three ? takes three values;
			// dg_UserPriv_CurrentCellChanged passes the node name twice for this reason.
			return forminit.Sql_Select(driver.setDriver, connection, database.setDatabase, user.setUser, sql, values);
		}

		/// <summary>
		/// The adapter of the connection's kind on "select * from table", with a command builder
		/// for Update.
		/// </summary>
		private DbDataAdapter TableAdapter(string table)
		{
			string selectString = "select * from " + table;
			// OleDb connections get an OleDb adapter and builder, and any other connection is cast
			// to OdbcConnection; each call makes a new adapter and stores it in oledbadapter or
			// odbcadapter.
			if(connection is OleDbConnection)
			{
				oledbadapter = new OleDbDataAdapter(selectString, (OleDbConnection)connection);
				// The builder is not kept in a variable: constructing it attaches it to the
				// adapter, which lets Update generate insert, update and delete commands from the
				// select; update and delete commands need a key column in the table.
				new OleDbCommandBuilder(oledbadapter);
				return oledbadapter;
			}
			odbcadapter = new OdbcDataAdapter(selectString, (OdbcConnection)connection);
			new OdbcCommandBuilder(odbcadapter);
			return odbcadapter;
		}

		private void lv_Object_DoubleClick(object sender, System.EventArgs e)
		{
			// The path runs root, server, database, then the category at the item's list position,
			// following InitObjTree's order with one server and one database; setting SelectedNode
			// raises tv_Object_Select, which fills the pages.
			if(lv_Object.SelectedItems.Count > 0)
				tv_Object.SelectedNode = tv_Object.Nodes[0].Nodes[0].Nodes[0].Nodes[lv_Object.SelectedItems[0].Index];
		}

		private void tc_Detail_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region 详细页
		private void dg_Tablespace_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The first cell of the current row, read through DefaultView so a sorted grid
				// still gives the clicked row, is the group number; size is multiplied by 8 for
				// the KB column, so a size of 128 shows 1024.
				dg_DbFile.DataSource = Sql_Select("select name as 文件名,filename as 物理文件,size*8 as 大小KB from sysfiles where groupid=?", ((DataTable)dg_Tablespace.DataSource).DefaultView[dg_Tablespace.CurrentRowIndex][0]);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		//选中对象时显示其各列的权限
		private void dg_UserPriv_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Column 1 of the permission grid is the object name, taken from the current row
				// through the DefaultView.
				DataRow row = ((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex].Row;
				// The three ? are the selected user or role twice, once per exists test, then the
				// object name. A grant counts for a column when p.columns is null or the column's
				// bit is set: byte colid/8+1, mask 2^(colid%8); for colid 10 that is byte 2 and
				// mask 4.
				dg_UserPrivCol.DataSource = Sql_Select("select o.name as 对象,c.name as 列,"
					+ "convert(bit,case when exists(select * from sysprotects p where p.id=c.id and p.uid=user_id(?) and p.action=193 and p.protecttype<>206 and (p.columns is null or convert(tinyint,substring(p.columns,c.colid/8+1,1))&power(2,c.colid%8)<>0)) then 1 else 0 end) as 查询,"
					+ "convert(bit,case when exists(select * from sysprotects p where p.id=c.id and p.uid=user_id(?) and p.action=197 and p.protecttype<>206 and (p.columns is null or convert(tinyint,substring(p.columns,c.colid/8+1,1))&power(2,c.colid%8)<>0)) then 1 else 0 end) as 更新 "
					+ "from syscolumns c join sysobjects o on c.id=o.id where o.name=? order by c.colid", tv_Object.SelectedNode.Text, tv_Object.SelectedNode.Text, row[1].ToString());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		//角色中的所有用户
		private void clb_UserRole_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Lists the members of the selected role; with nothing selected, SelectedItem is
				// null and the resulting exception is shown.
				dg_UserRoleUser.DataSource = Sql_Select("select b.name as 名称,b.createdate as 创建日期 from sysmembers a join sysusers b on a.memberuid=b.uid where a.groupuid=user_id(?)", clb_UserRole.SelectedItem.ToString());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void tb_Data_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				// Delete marks the current row as deleted through the DefaultView, then Update
				// sends every pending change in dataTable, including cell edits and rows added by
				// mi_GridEdit_Insert, through a new adapter for the selected table.
				if(e.Button == tbb_Update || e.Button == tbb_Delete)
				{
					if(e.Button == tbb_Delete)
						dataTable.DefaultView[dg_TableData.CurrentRowIndex].Delete();
					TableAdapter(tv_Object.SelectedNode.Text).Update(dataTable);
				}
				else
					MoveRow(dg_TableData, e.Button, tbb_First, tbb_Pre, tbb_Next, tbb_Last);
			}
			catch(Exception ex)
			{
				// A failed update discards all unsaved changes in dataTable, not only the row of
				// this click; rows the adapter wrote before the error were already accepted and
				// are kept.
				dataTable.RejectChanges();
				MessageBox.Show(ex.Message.ToString(), "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void tb_Column_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			string table = tv_Object.SelectedNode.Text;
			if(e.Button == tbb_Col_Add)
			{
				// The dialog is modal, so the refresh that follows reloads the table's pages after
				// it closes.
				new DBAdmin_MySQL.Form_Add_Col(driver.setDriver, connection, database.setDatabase, user.setUser, table).ShowDialog(this);
				mi_Refresh.PerformClick();
				return;
			}
			// Navigation buttons are handled and end here; the remaining buttons need a current
			// row, so a grid with no row stops.
			if(MoveRow(dg_Column, e.Button, tbb_Col_First, tbb_Col_Pre, tbb_Col_Next, tbb_Col_Last) || dg_Column.CurrentRowIndex < 0)
				return;
			// The column name comes from the current row's first cell through the DefaultView; the
			// update branch builds its statements from the table's modified rows instead.
			string column = columnTable.DefaultView[dg_Column.CurrentRowIndex][0].ToString();
			string sql = "";
			// Example: a modified row ("name", "varchar", 50, 0) gives "alter table T alter column
			// name varchar(50) not null"; an int row gets no length, and a 1 in the fourth column
			// gives null. One statement is built per modified row, joined by newlines.
			if(e.Button == tbb_Col_Update)
			{
				// The edited rows of the column page: type, length (char and binary types) and nullability.
				foreach(DataRow row in columnTable.Rows)
					if(row.RowState == DataRowState.Modified)
						sql += "alter table " + table + " alter column " + row[0] + " " + row[1] + (row[1].ToString().IndexOf("char") >= 0 || row[1].ToString().IndexOf("binary") >= 0 ? "(" + row[2] + ")" : "") + (Convert.ToInt32(row[3]) == 1 ? " null" : " not null") + "\n";
			}
			else if(e.Button == tbb_Col_Delete)
				sql = "alter table " + table + " drop column " + column;
			else if(e.Button == tbb_Col_Pkey)
				sql = "alter table " + table + " add constraint PK_" + table + " primary key (" + column + ")";
			else if(e.Button == tbb_Col_Index)
				sql = "create index IX_" + table + "_" + column + " on " + table + " (" + column + ")";
			// Nothing runs unless a statement was built and the user confirms the shown SQL with
			// OK; success refreshes the selected node, and failure only shows its message.
			if(sql != "" && DialogResult.OK == MessageBox.Show(sql, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
			{
				try
				{
					forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, sql);
					mi_Refresh.PerformClick();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message.ToString());
				}
			}
		}

		/// <summary>
		/// Moves the grid to the first, previous, next or last row for the matching button;
		/// false when button is none of them.
		/// </summary>
		private static bool MoveRow(DataGrid grid, object button, object first, object pre, object next, object last)
		{
			// Returns false only for a button that is none of the four, so callers can fall
			// through to their own buttons; a grid with no source still counts as handled.
			if(button != first && button != pre && button != next && button != last)
				return false;
			if(grid.DataSource == null)
				return true;
			// The count comes from the grid's currency manager for its source and member. Example:
			// on row 0 of 5, pre gives −1 and next gives 1, and last gives 4; on an empty grid
			// last gives −1. Targets outside 0..count−1 leave the row unchanged.
			int count = grid.BindingContext[grid.DataSource, grid.DataMember].Count;
			int row = button == first ? 0 : button == pre ? grid.CurrentRowIndex - 1 : button == next ? grid.CurrentRowIndex + 1 : count - 1;
			if(row >= 0 && row < count)
				grid.CurrentRowIndex = row;
			return true;
		}
		#endregion

		#region 网格右键菜单
		//右键弹出网格菜单，只有数据页可以添加、删除行
		private void GridEdit(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				((DataGrid)sender).ContextMenu = cm_GridEdit;
				// Only the table data grid may insert, delete or clear rows, because only
				// dataTable is written back to the database.
				mi_GridEdit_Insert.Enabled = sender == dg_TableData;
				mi_GridEdit_Delete.Enabled = sender == dg_TableData;
				mi_GridEdit_DelAll.Enabled = sender == dg_TableData;
			}
		}

		//显示行号
		private void ShowRowNO(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataGrid.HitTestInfo hit = ((DataGrid)sender).HitTest(e.X, e.Y);
			// HitTest returns −1 away from the rows; the tooltip number is 1-based, so row 0 shows
			// 第 1 行.
			if(hit.Row >= 0)
				toolTip.SetToolTip((DataGrid)sender, "第 " + (hit.Row + 1) + " 行");
		}

		private void mi_GridEdit_Refresh_Click(object sender, System.EventArgs e)
		{
			mi_Refresh.PerformClick();
		}

		//清除结果
		private void mi_GridEdit_DelAll_Click(object sender, System.EventArgs e)
		{
			((DataTable)((DataGrid)cm_GridEdit.SourceControl).DataSource).Clear();
		}

		private void mi_GridEdit_First_Click(object sender, System.EventArgs e)
		{
			// Each navigation item passes itself as sender, so the same MoveRow call serves all
			// four, on the grid the menu was opened over.
			MoveRow((DataGrid)cm_GridEdit.SourceControl, sender, mi_GridEdit_First, mi_GridEdit_Pre, mi_GridEdit_Next, mi_GridEdit_Last);
		}

		private void mi_GridEdit_Last_Click(object sender, System.EventArgs e)
		{
			MoveRow((DataGrid)cm_GridEdit.SourceControl, sender, mi_GridEdit_First, mi_GridEdit_Pre, mi_GridEdit_Next, mi_GridEdit_Last);
		}

		private void mi_GridEdit_Pre_Click(object sender, System.EventArgs e)
		{
			MoveRow((DataGrid)cm_GridEdit.SourceControl, sender, mi_GridEdit_First, mi_GridEdit_Pre, mi_GridEdit_Next, mi_GridEdit_Last);
		}

		private void mi_GridEdit_Next_Click(object sender, System.EventArgs e)
		{
			MoveRow((DataGrid)cm_GridEdit.SourceControl, sender, mi_GridEdit_First, mi_GridEdit_Pre, mi_GridEdit_Next, mi_GridEdit_Last);
		}

		private void mi_GridEdit_RowNo_Click(object sender, System.EventArgs e)
		{
			// The go-to-row dialog receives the grid, the current row as a 1-based number and the
			// row count.
			DataGrid grid = (DataGrid)cm_GridEdit.SourceControl;
			if(grid.DataSource != null)
				new CommonETL.Form_GridEdit_ToRow(grid, grid.CurrentRowIndex + 1, grid.BindingContext[grid.DataSource, grid.DataMember].Count).ShowDialog(this);
		}

		//添加行，用数据页的“更新”保存
		private void mi_GridEdit_Insert_Click(object sender, System.EventArgs e)
		{
			// The new row is appended to dataTable in the Added state and the grid moved to the
			// last table index; it reaches the database only when Update runs.
			dataTable.Rows.Add(dataTable.NewRow());
			dg_TableData.CurrentRowIndex = dataTable.Rows.Count - 1;
		}
		#endregion

		#region 菜单
		private void SQL_Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The shared connection is closed when the form closes, unless it is already closed.
			if(connection.State != ConnectionState.Closed)
				connection.Close();
		}

		private void mi_Edit_Copy_Click(object sender, System.EventArgs e)
		{
			// Copy and select all act only when a text box has focus; other controls are ignored.
			if(ActiveControl is TextBoxBase)
				((TextBoxBase)ActiveControl).Copy();
		}

		private void mi_Edit_SelectAll_Click(object sender, System.EventArgs e)
		{
			if(ActiveControl is TextBoxBase)
				((TextBoxBase)ActiveControl).SelectAll();
		}

		private void mi_Edit_Delete_Click(object sender, System.EventArgs e)
		{
			// Delete and rename on the Edit menu only click the matching object menu items, so
			// those handlers hold the behaviour.
			mi_Obj_Delete.PerformClick();
		}

		private void mi_Edit_Rename_Click(object sender, System.EventArgs e)
		{
			mi_Obj_Rename.PerformClick();
		}

		private void mi_Edit_Find_Click(object sender, System.EventArgs e)
		{
		}

		private void mi_Create_Table_Click(object sender, System.EventArgs e)
		{
			// The selected node is refreshed after the modal create-table dialog closes; the type
			// dialog receives mi_Refresh instead.
			new DBAdmin_MySQL.Form_Add_Table(driver.setDriver, connection, database.setDatabase, user.setUser).ShowDialog(this);
			mi_Refresh.PerformClick();
		}

		private void mi_Create_Type_Click(object sender, System.EventArgs e)
		{
			new Form_Add_Type(driver.setDriver, connection, database.setDatabase, user.setUser, mi_Refresh).ShowDialog(this);
		}

		// The other kinds have no create dialog: they are written in the code editor.
		private void mi_Create_View_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Index_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Synonym_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Sequence_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Cluster_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Pack_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_PackBody_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Proc_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Func_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Trigger_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_User_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Role_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Profile_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_Create_Dblink_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }
		private void mi_DBA_Create_Click(object sender, System.EventArgs e) { mi_SQL_Select.PerformClick(); }

		//刷新：重新显示选中的结点
		private void mi_Refresh_Click(object sender, System.EventArgs e)
		{
			// Re-runs tv_Object_Select on the selected node while the object tab is showing, which
			// re-queries its pages and rebuilds category children; on other tabs it does nothing.
			if(tc_Tree.SelectedTab == tp_Object && tv_Object.SelectedNode != null)
				tv_Object_Select(tv_Object, new TreeViewEventArgs(tv_Object.SelectedNode));
		}

		//导出对象列表
		private void mi_Export_List_Click(object sender, System.EventArgs e)
		{
			// Exports whatever table the object list grid holds; with none, or when the dialog is
			// cancelled, no file is written.
			DataTable list = dg_ObjList.DataSource as DataTable;
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "文本文件(*.txt)|*.txt";
			if(list == null || dialog.ShowDialog(this) != DialogResult.OK)
				return;
			using(StreamWriter writer = new StreamWriter(dialog.FileName))
			{
				// One line per row, with values joined by tabs and no header line;
				// Convert.ToString turns each cell into text.
				foreach(DataRow row in list.Rows)
					writer.WriteLine(string.Join("\t", Array.ConvertAll(row.ItemArray, Convert.ToString)));
			}
		}

		private void mi_SQL_Select_Click(object sender, System.EventArgs e)
		{
			// The SQL editor opens modeless with the login's driver, connection, server, database,
			// user and password.
			new DBAdmin_MySQL.SQL_Edit(driver.setDriver, connection, server.setServer, database.setDatabase, user.setUser, password.setPassword).Show();
		}

		private void mi_ETL_Click(object sender, System.EventArgs e)
		{
			new CommonETL.ETL_Form(driver.setDriver, server.setServer).Show();
		}

		private void mi_Create_Script_Click(object sender, System.EventArgs e)
		{
			mi_Obj_Script.PerformClick();
		}

		private void mi_Option_Click(object sender, System.EventArgs e)
		{
		}

		private void mi_DBA_Import_Export_Click(object sender, System.EventArgs e)
		{
			// The driver name is compared in upper case, so any casing of ODBC_MYSQL or
			// OLEDB_MYSQL selects the MySQL import and export forms, which take server credentials
			// instead of the connection; any other driver uses Form_Import_Export, labelled 导入 or
			// 导出 according to the sender.
			string drv = driver.setDriver.ToUpper();
			if(drv == "ODBC_MYSQL" || drv == "OLEDB_MYSQL")
			{
				if(sender == mi_DBA_Import)
					new DBAdmin_MySQL.Form_Import(server.setServer, database.setDatabase, user.setUser, password.setPassword).ShowDialog(this);
				else
					new DBAdmin_MySQL.Form_Export(server.setServer, database.setDatabase, user.setUser, password.setPassword).ShowDialog(this);
			}
			else
				new Form_Import_Export(driver.setDriver, connection, database.setDatabase, user.setUser, sender == mi_DBA_Import ? "导入" : "导出").ShowDialog(this);
		}

		private void mi_DBA_Detach_Click(object sender, System.EventArgs e)
		{
			new Form_Detach_Db(driver.setDriver, connection, database.setDatabase, user.setUser).ShowDialog(this);
		}

		private void mi_DBA_Attach_Click(object sender, System.EventArgs e)
		{
			new Form_Attach_Db(driver.setDriver, connection, database.setDatabase, user.setUser).ShowDialog(this);
		}

		private void mi_DBA_Backup_Click(object sender, System.EventArgs e)
		{
			new Form_Backup_Db(driver.setDriver, connection, database.setDatabase, user.setUser).ShowDialog(this);
		}

		private void tb_Main_Bar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Each toolbar button only clicks its menu item, so the menu handlers hold the
			// behaviour; a button not listed here does nothing.
			if(e.Button == tbb_Create_Obj)
				mi_Create.PerformClick();
			else if(e.Button == tbb_Obj_Delete)
				mi_Obj_Delete.PerformClick();
			else if(e.Button == tbb_Obj_Refresh)
				mi_Refresh.PerformClick();
			else if(e.Button == tbb_Export_List)
				mi_Export_List.PerformClick();
			else if(e.Button == tbb_Create_Db)
				mi_DBA_Create.PerformClick();
			else if(e.Button == tbb_Backup_Db)
				mi_DBA_Backup.PerformClick();
			else if(e.Button == tbb_Recover_Db)
				mi_DBA_Restore.PerformClick();
			else if(e.Button == tbb_Sql_Edit)
				mi_SQL_Select.PerformClick();
			else if(e.Button == tbb_Import)
				mi_DBA_Import.PerformClick();
			else if(e.Button == tbb_Export)
				mi_DBA_Export.PerformClick();
			else if(e.Button == tbb_Load)
				mi_DBA_Load.PerformClick();
			else if(e.Button == tbb_Create_Script)
				mi_Create_Script.PerformClick();
		}
		#endregion
	}
}
