/*
 * Builds the main window's menus, toolbars, object and template trees and detail tabs, and wires
 * their events to handlers.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using CommonTool;
using ETL_Deal;

namespace DBAdmin_SQLServer
{
	public partial class SQL_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout is suspended before configuration and resumed at the end, so docking is resolved
		/// once.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SQL_Form));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("表", 3);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("视图", 4);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("存储过程", 5);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("函数", 6);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("触发器", 7);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("用户", 8);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("角色", 9);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("规则", 10);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("默认", 11);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("自定义类型", 12);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("全文目录", 13);
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.File = new System.Windows.Forms.MenuItem();
            this.Edit = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Copy = new System.Windows.Forms.MenuItem();
            this.mi_Edit_SelectAll = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Delete = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Rename = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Find = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Replace = new System.Windows.Forms.MenuItem();
            this.Create = new System.Windows.Forms.MenuItem();
            this.mi_Create_Table = new System.Windows.Forms.MenuItem();
            this.mi_Create_View = new System.Windows.Forms.MenuItem();
            this.mi_Create_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Create_Proc = new System.Windows.Forms.MenuItem();
            this.mi_Create_Func = new System.Windows.Forms.MenuItem();
            this.mi_Create_Trigger = new System.Windows.Forms.MenuItem();
            this.mi_Create_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_Create_User = new System.Windows.Forms.MenuItem();
            this.mi_Create_Role = new System.Windows.Forms.MenuItem();
            this.mi_Create_Seperate3 = new System.Windows.Forms.MenuItem();
            this.mi_Create_Rule = new System.Windows.Forms.MenuItem();
            this.mi_Create_Default = new System.Windows.Forms.MenuItem();
            this.mi_Create_Type = new System.Windows.Forms.MenuItem();
            this.mi_Create_FullText = new System.Windows.Forms.MenuItem();
            this.View = new System.Windows.Forms.MenuItem();
            this.mi_Refresh = new System.Windows.Forms.MenuItem();
            this.mi_View_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Export_List = new System.Windows.Forms.MenuItem();
            this.Tool = new System.Windows.Forms.MenuItem();
            this.mi_SQL_Select = new System.Windows.Forms.MenuItem();
            this.mi_ETL = new System.Windows.Forms.MenuItem();
            this.mi_Create_Script = new System.Windows.Forms.MenuItem();
            this.mi_Saper1 = new System.Windows.Forms.MenuItem();
            this.mi_Option = new System.Windows.Forms.MenuItem();
            this.mi_Define = new System.Windows.Forms.MenuItem();
            this.DBA = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Create = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Import = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Export = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Backup = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Restore = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Detach = new System.Windows.Forms.MenuItem();
            this.mi_DBA_Attach = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tc_Tree = new System.Windows.Forms.TabControl();
            this.tp_Object = new System.Windows.Forms.TabPage();
            this.tv_Object = new System.Windows.Forms.TreeView();
            this.Obj_image = new System.Windows.Forms.ImageList(this.components);
            this.tp_templete = new System.Windows.Forms.TabPage();
            this.tv_Temp = new System.Windows.Forms.TreeView();
            this.tc_Detail = new System.Windows.Forms.TabControl();
            this.tp_Server = new System.Windows.Forms.TabPage();
            this.dg_server = new System.Windows.Forms.DataGrid();
            this.dgt_server = new System.Windows.Forms.DataGridTableStyle();
            this.dgc_servername = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgc_netname = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tp_UserRole = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.clb_UserRole = new System.Windows.Forms.CheckedListBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.bt_UserRole_Update = new System.Windows.Forms.Button();
            this.bt_UserRole_Help = new System.Windows.Forms.Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dg_UserRoleUser = new System.Windows.Forms.DataGrid();
            this.tp_UserPriv = new System.Windows.Forms.TabPage();
            this.panel_UserPriv = new System.Windows.Forms.Panel();
            this.dg_UserPriv = new System.Windows.Forms.DataGrid();
            this.panel9 = new System.Windows.Forms.Panel();
            this.bt_UserPrivHelp = new System.Windows.Forms.Button();
            this.bt_UserPrivOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.panel_UserPrivCol = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dg_UserPrivCol = new System.Windows.Forms.DataGrid();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_UserPrivColHelp = new System.Windows.Forms.Button();
            this.bt_UserPrivColOK = new System.Windows.Forms.Button();
            this.tp_PersonalContent = new System.Windows.Forms.TabPage();
            this.rtb_Personal_Content = new System.Windows.Forms.RichTextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Help = new System.Windows.Forms.Button();
            this.tp_RoleUser = new System.Windows.Forms.TabPage();
            this.panel_RoleUser = new System.Windows.Forms.Panel();
            this.clb_RoleUser = new System.Windows.Forms.CheckedListBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.bt_RoleUser_Update = new System.Windows.Forms.Button();
            this.bt_RoleUser_Help = new System.Windows.Forms.Button();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.panel_RoleUser_Role = new System.Windows.Forms.Panel();
            this.dg_RoleUser_Role = new System.Windows.Forms.DataGrid();
            this.tp_Columns = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.dg_Column = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.panel14 = new System.Windows.Forms.Panel();
            this.tb_Column = new System.Windows.Forms.ToolBar();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Add = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Update = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Delete = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Seperate1 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Pkey = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Fkey = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Index = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Check = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Seperate2 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_First = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Pre = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Next = new System.Windows.Forms.ToolBarButton();
            this.tbb_Col_Last = new System.Windows.Forms.ToolBarButton();
            this.tbb_Seperate3 = new System.Windows.Forms.ToolBarButton();
            this.il_ToolbarImage = new System.Windows.Forms.ImageList(this.components);
            this.tp_Data = new System.Windows.Forms.TabPage();
            this.panel13 = new System.Windows.Forms.Panel();
            this.dg_TableData = new System.Windows.Forms.DataGrid();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tb_Data = new System.Windows.Forms.ToolBar();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Update = new System.Windows.Forms.ToolBarButton();
            this.tbb_Delete = new System.Windows.Forms.ToolBarButton();
            this.tbb_saperate1 = new System.Windows.Forms.ToolBarButton();
            this.tbb_First = new System.Windows.Forms.ToolBarButton();
            this.tbb_Pre = new System.Windows.Forms.ToolBarButton();
            this.tbb_Next = new System.Windows.Forms.ToolBarButton();
            this.tbb_Last = new System.Windows.Forms.ToolBarButton();
            this.tbb_saperate2 = new System.Windows.Forms.ToolBarButton();
            this.tp_Script = new System.Windows.Forms.TabPage();
            this.rtb_Script = new System.Windows.Forms.RichTextBox();
            this.rtb_TableScript = new System.Windows.Forms.RichTextBox();
            this.tp_DbFile = new System.Windows.Forms.TabPage();
            this.dg_DbFile = new System.Windows.Forms.DataGrid();
            this.tp_TempAll = new System.Windows.Forms.TabPage();
            this.rtb_TempContent = new System.Windows.Forms.RichTextBox();
            this.tp_Constraints = new System.Windows.Forms.TabPage();
            this.dg_TableConstraint = new System.Windows.Forms.DataGrid();
            this.tp_Dependence = new System.Windows.Forms.TabPage();
            this.dg_TableDepend = new System.Windows.Forms.DataGrid();
            this.tp_ObjectList = new System.Windows.Forms.TabPage();
            this.dg_ObjList = new System.Windows.Forms.DataGrid();
            this.tp_Index = new System.Windows.Forms.TabPage();
            this.dg_TableIndex = new System.Windows.Forms.DataGrid();
            this.tp_Database = new System.Windows.Forms.TabPage();
            this.dg_Db = new System.Windows.Forms.DataGrid();
            this.dgt_Db = new System.Windows.Forms.DataGridTableStyle();
            this.tp_AllObject = new System.Windows.Forms.TabPage();
            this.lv_Object = new System.Windows.Forms.ListView();
            this.tp_Reference = new System.Windows.Forms.TabPage();
            this.dg_TableReference = new System.Windows.Forms.DataGrid();
            this.tp_Personal = new System.Windows.Forms.TabPage();
            this.tv_Personal = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_Main_Bar = new System.Windows.Forms.ToolBar();
            this.tbb_Main_Seperate1 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Main_Seperate2 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Create_Obj = new System.Windows.Forms.ToolBarButton();
            this.tbb_Obj_Delete = new System.Windows.Forms.ToolBarButton();
            this.tbb_Obj_Refresh = new System.Windows.Forms.ToolBarButton();
            this.tbb_Export_List = new System.Windows.Forms.ToolBarButton();
            this.tbb_Main_Seperate3 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Create_Db = new System.Windows.Forms.ToolBarButton();
            this.tbb_Backup_Db = new System.Windows.Forms.ToolBarButton();
            this.tbb_Recover_Db = new System.Windows.Forms.ToolBarButton();
            this.tbb_Detach_Db = new System.Windows.Forms.ToolBarButton();
            this.tbb_Attach_Db = new System.Windows.Forms.ToolBarButton();
            this.tbb_Main_Seperate4 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Sql_Edit = new System.Windows.Forms.ToolBarButton();
            this.tbb_Import = new System.Windows.Forms.ToolBarButton();
            this.tbb_Export = new System.Windows.Forms.ToolBarButton();
            this.tbb_Create_Script = new System.Windows.Forms.ToolBarButton();
            this.il_Main = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.sb_Main_Bar = new System.Windows.Forms.StatusBar();
            this.sbp_Obj_Type = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Obj_Count = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Login = new System.Windows.Forms.StatusBarPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel4 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cm_GridEdit = new System.Windows.Forms.ContextMenu();
            this.mi_GridEdit_Refresh = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_DelAll = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_First = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_Last = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_Pre = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_Next = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_RowNo = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_Insert = new System.Windows.Forms.MenuItem();
            this.mi_GridEdit_Delete = new System.Windows.Forms.MenuItem();
            this.toolTip_ShowContent = new System.Windows.Forms.ToolTip(this.components);
            this.cm_Obj_Admin = new System.Windows.Forms.ContextMenu();
            this.mi_Create = new System.Windows.Forms.MenuItem();
            this.mi_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Create = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Table = new System.Windows.Forms.MenuItem();
            this.mi_Obj_View = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Proc = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Func = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Trigger = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_Obj_User = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Role = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Seperate4 = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Rule = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Default = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Type = new System.Windows.Forms.MenuItem();
            this.mi_Obj_FullText = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Task = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Import = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Export = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Script = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Saperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Backup = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Restore = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Detach = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Attach = new System.Windows.Forms.MenuItem();
            this.mi_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Delete = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Rename = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Refresh = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Seperate3 = new System.Windows.Forms.MenuItem();
            this.mi_Obj_Help = new System.Windows.Forms.MenuItem();
            this.cm_Xml_Admin = new System.Windows.Forms.ContextMenu();
            this.mi_Xml_Add = new System.Windows.Forms.MenuItem();
            this.mi_Xml_Del = new System.Windows.Forms.MenuItem();
            this.mi_Xml_Del_All = new System.Windows.Forms.MenuItem();
            this.mi_Xml_Saperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Xml_Rename = new System.Windows.Forms.MenuItem();
            this.mi_Xml_Refresh = new System.Windows.Forms.MenuItem();
            this.mi_Xml_Saperate2 = new System.Windows.Forms.MenuItem();
            this.mi_Xml_Help = new System.Windows.Forms.MenuItem();
            this.tc_Tree.SuspendLayout();
            this.tp_Object.SuspendLayout();
            this.tp_templete.SuspendLayout();
            this.tc_Detail.SuspendLayout();
            this.tp_Server.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_server)).BeginInit();
            this.tp_UserRole.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_UserRoleUser)).BeginInit();
            this.tp_UserPriv.SuspendLayout();
            this.panel_UserPriv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_UserPriv)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel_UserPrivCol.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_UserPrivCol)).BeginInit();
            this.panel7.SuspendLayout();
            this.tp_PersonalContent.SuspendLayout();
            this.panel20.SuspendLayout();
            this.tp_RoleUser.SuspendLayout();
            this.panel_RoleUser.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel_RoleUser_Role.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_RoleUser_Role)).BeginInit();
            this.tp_Columns.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Column)).BeginInit();
            this.panel14.SuspendLayout();
            this.tp_Data.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableData)).BeginInit();
            this.panel12.SuspendLayout();
            this.tp_Script.SuspendLayout();
            this.tp_DbFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_DbFile)).BeginInit();
            this.tp_TempAll.SuspendLayout();
            this.tp_Constraints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableConstraint)).BeginInit();
            this.tp_Dependence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableDepend)).BeginInit();
            this.tp_ObjectList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_ObjList)).BeginInit();
            this.tp_Index.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableIndex)).BeginInit();
            this.tp_Database.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Db)).BeginInit();
            this.tp_AllObject.SuspendLayout();
            this.tp_Reference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableReference)).BeginInit();
            this.tp_Personal.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Obj_Type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Obj_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Login)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.File,
            this.Edit,
            this.Create,
            this.View,
            this.Tool,
            this.DBA,
            this.menuItem1});
            this.mainMenu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // File
            // 
            this.File.Index = 0;
            this.File.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.File.Text = "文件";
            // 
            // Edit
            // 
            this.Edit.Index = 1;
            this.Edit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_Edit_Copy,
            this.mi_Edit_SelectAll,
            this.mi_Edit_Seperate1,
            this.mi_Edit_Delete,
            this.mi_Edit_Rename,
            this.mi_Edit_Seperate2,
            this.mi_Edit_Find,
            this.mi_Edit_Replace});
            this.Edit.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.Edit.Text = "编辑";
            // 
            // mi_Edit_Copy
            // 
            this.mi_Edit_Copy.Index = 0;
            this.mi_Edit_Copy.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.mi_Edit_Copy.Text = "复制 (&C)                 ";
            this.mi_Edit_Copy.Click += new System.EventHandler(this.mi_Edit_Copy_Click);
            // 
            // mi_Edit_SelectAll
            // 
            this.mi_Edit_SelectAll.Index = 1;
            this.mi_Edit_SelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            this.mi_Edit_SelectAll.Text = "全选 (&A)          ";
            this.mi_Edit_SelectAll.Click += new System.EventHandler(this.mi_Edit_SelectAll_Click);
            // 
            // mi_Edit_Seperate1
            // 
            this.mi_Edit_Seperate1.Index = 2;
            this.mi_Edit_Seperate1.Text = "-";
            // 
            // mi_Edit_Delete
            // 
            this.mi_Edit_Delete.Index = 3;
            this.mi_Edit_Delete.Text = "删除 (&D)";
            this.mi_Edit_Delete.Click += new System.EventHandler(this.mi_Edit_Delete_Click);
            // 
            // mi_Edit_Rename
            // 
            this.mi_Edit_Rename.Index = 4;
            this.mi_Edit_Rename.Text = "重命名 (&N)";
            this.mi_Edit_Rename.Click += new System.EventHandler(this.mi_Edit_Rename_Click);
            // 
            // mi_Edit_Seperate2
            // 
            this.mi_Edit_Seperate2.Index = 5;
            this.mi_Edit_Seperate2.Text = "-";
            // 
            // mi_Edit_Find
            // 
            this.mi_Edit_Find.Index = 6;
            this.mi_Edit_Find.Text = "查找对象 (&F)...";
            this.mi_Edit_Find.Click += new System.EventHandler(this.mi_Edit_Find_Click);
            // 
            // mi_Edit_Replace
            // 
            this.mi_Edit_Replace.Enabled = false;
            this.mi_Edit_Replace.Index = 7;
            this.mi_Edit_Replace.Text = "替换 (&R)...";
            // 
            // Create
            // 
            this.Create.Index = 2;
            this.Create.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_Create_Table,
            this.mi_Create_View,
            this.mi_Create_Seperate1,
            this.mi_Create_Proc,
            this.mi_Create_Func,
            this.mi_Create_Trigger,
            this.mi_Create_Seperate2,
            this.mi_Create_User,
            this.mi_Create_Role,
            this.mi_Create_Seperate3,
            this.mi_Create_Rule,
            this.mi_Create_Default,
            this.mi_Create_Type,
            this.mi_Create_FullText});
            this.Create.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.Create.Text = "新建";
            // 
            // mi_Create_Table
            // 
            this.mi_Create_Table.Index = 0;
            this.mi_Create_Table.Text = "表 (&T)                          ";
            this.mi_Create_Table.Click += new System.EventHandler(this.mi_Create_Table_Click);
            // 
            // mi_Create_View
            // 
            this.mi_Create_View.Index = 1;
            this.mi_Create_View.Text = "视图 (&V)";
            this.mi_Create_View.Click += new System.EventHandler(this.mi_Create_View_Click);
            // 
            // mi_Create_Seperate1
            // 
            this.mi_Create_Seperate1.Index = 2;
            this.mi_Create_Seperate1.Text = "-";
            // 
            // mi_Create_Proc
            // 
            this.mi_Create_Proc.Index = 3;
            this.mi_Create_Proc.Text = "存储过程 (&P)";
            this.mi_Create_Proc.Click += new System.EventHandler(this.mi_Create_Proc_Click);
            // 
            // mi_Create_Func
            // 
            this.mi_Create_Func.Index = 4;
            this.mi_Create_Func.Text = "函数 (&F)";
            this.mi_Create_Func.Click += new System.EventHandler(this.mi_Create_Func_Click);
            // 
            // mi_Create_Trigger
            // 
            this.mi_Create_Trigger.Index = 5;
            this.mi_Create_Trigger.Text = "触发器 (&G)";
            this.mi_Create_Trigger.Click += new System.EventHandler(this.mi_Create_Trigger_Click);
            // 
            // mi_Create_Seperate2
            // 
            this.mi_Create_Seperate2.Index = 6;
            this.mi_Create_Seperate2.Text = "-";
            // 
            // mi_Create_User
            // 
            this.mi_Create_User.Index = 7;
            this.mi_Create_User.Text = "用户 (&U)";
            this.mi_Create_User.Click += new System.EventHandler(this.mi_Create_User_Click);
            // 
            // mi_Create_Role
            // 
            this.mi_Create_Role.Index = 8;
            this.mi_Create_Role.Text = "角色 (&R)";
            this.mi_Create_Role.Click += new System.EventHandler(this.mi_Create_Role_Click);
            // 
            // mi_Create_Seperate3
            // 
            this.mi_Create_Seperate3.Index = 9;
            this.mi_Create_Seperate3.Text = "-";
            // 
            // mi_Create_Rule
            // 
            this.mi_Create_Rule.Index = 10;
            this.mi_Create_Rule.Text = "规则 (&L)";
            this.mi_Create_Rule.Click += new System.EventHandler(this.mi_Create_Rule_Click);
            // 
            // mi_Create_Default
            // 
            this.mi_Create_Default.Index = 11;
            this.mi_Create_Default.Text = "默认值 (&D)";
            this.mi_Create_Default.Click += new System.EventHandler(this.mi_Create_Default_Click);
            // 
            // mi_Create_Type
            // 
            this.mi_Create_Type.Index = 12;
            this.mi_Create_Type.Text = "自定义类型 (&T)";
            this.mi_Create_Type.Click += new System.EventHandler(this.mi_Create_Type_Click);
            // 
            // mi_Create_FullText
            // 
            this.mi_Create_FullText.Index = 13;
            this.mi_Create_FullText.Text = "全文目录 (&C)";
            // 
            // View
            // 
            this.View.Index = 3;
            this.View.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_Refresh,
            this.mi_View_Seperate1,
            this.mi_Export_List});
            this.View.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.View.Text = "视图";
            // 
            // mi_Refresh
            // 
            this.mi_Refresh.Index = 0;
            this.mi_Refresh.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.mi_Refresh.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.mi_Refresh.Text = "刷新 (&R)";
            this.mi_Refresh.Click += new System.EventHandler(this.mi_Refresh_Click);
            // 
            // mi_View_Seperate1
            // 
            this.mi_View_Seperate1.Index = 1;
            this.mi_View_Seperate1.MergeOrder = 2;
            this.mi_View_Seperate1.Text = "-";
            // 
            // mi_Export_List
            // 
            this.mi_Export_List.Index = 2;
            this.mi_Export_List.Text = "导出列表 (&E)";
            this.mi_Export_List.Click += new System.EventHandler(this.mi_Export_List_Click);
            // 
            // Tool
            // 
            this.Tool.Index = 4;
            this.Tool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_SQL_Select,
            this.mi_ETL,
            this.mi_Create_Script,
            this.mi_Saper1,
            this.mi_Option,
            this.mi_Define});
            this.Tool.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.Tool.Text = "工具";
            // 
            // mi_SQL_Select
            // 
            this.mi_SQL_Select.Index = 0;
            this.mi_SQL_Select.Text = "代码编辑器 (&E)";
            this.mi_SQL_Select.Click += new System.EventHandler(this.mi_SQL_Select_Click);
            // 
            // mi_ETL
            // 
            this.mi_ETL.Index = 1;
            this.mi_ETL.Text = "数据迁移器 (&T)";
            this.mi_ETL.Click += new System.EventHandler(this.mi_ETL_Click);
            // 
            // mi_Create_Script
            // 
            this.mi_Create_Script.Index = 2;
            this.mi_Create_Script.Text = "生成代码文件 (&S)";
            this.mi_Create_Script.Click += new System.EventHandler(this.mi_Create_Script_Click);
            // 
            // mi_Saper1
            // 
            this.mi_Saper1.Index = 3;
            this.mi_Saper1.Text = "-";
            // 
            // mi_Option
            // 
            this.mi_Option.Index = 4;
            this.mi_Option.Text = "选项 (&O)...";
            this.mi_Option.Click += new System.EventHandler(this.mi_Option_Click);
            // 
            // mi_Define
            // 
            this.mi_Define.Index = 5;
            this.mi_Define.Text = "自定义 (&D)...";
            this.mi_Define.Click += new System.EventHandler(this.mi_Define_Click);
            // 
            // DBA
            // 
            this.DBA.Index = 5;
            this.DBA.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_DBA_Create,
            this.mi_DBA_Seperate1,
            this.mi_DBA_Import,
            this.mi_DBA_Export,
            this.mi_DBA_Seperate2,
            this.mi_DBA_Backup,
            this.mi_DBA_Restore,
            this.mi_DBA_Detach,
            this.mi_DBA_Attach});
            this.DBA.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.DBA.Text = "库管理";
            // 
            // mi_DBA_Create
            // 
            this.mi_DBA_Create.Index = 0;
            this.mi_DBA_Create.Text = "新建数据库 (&C)";
            this.mi_DBA_Create.Click += new System.EventHandler(this.mi_DBA_Create_Click);
            // 
            // mi_DBA_Seperate1
            // 
            this.mi_DBA_Seperate1.Index = 1;
            this.mi_DBA_Seperate1.Text = "-";
            // 
            // mi_DBA_Import
            // 
            this.mi_DBA_Import.Index = 2;
            this.mi_DBA_Import.Text = "导入 (&I)";
            this.mi_DBA_Import.Click += new System.EventHandler(this.mi_DBA_Import_Export_Click);
            // 
            // mi_DBA_Export
            // 
            this.mi_DBA_Export.Index = 3;
            this.mi_DBA_Export.Text = "导出 (&E)";
            this.mi_DBA_Export.Click += new System.EventHandler(this.mi_DBA_Import_Export_Click);
            // 
            // mi_DBA_Seperate2
            // 
            this.mi_DBA_Seperate2.Index = 4;
            this.mi_DBA_Seperate2.Text = "-";
            // 
            // mi_DBA_Backup
            // 
            this.mi_DBA_Backup.Index = 5;
            this.mi_DBA_Backup.Text = "备份数据库 (&B)";
            this.mi_DBA_Backup.Click += new System.EventHandler(this.mi_DBA_Backup_Click);
            // 
            // mi_DBA_Restore
            // 
            this.mi_DBA_Restore.Index = 6;
            this.mi_DBA_Restore.Text = "恢复数据库 (&R)";
            // 
            // mi_DBA_Detach
            // 
            this.mi_DBA_Detach.Index = 7;
            this.mi_DBA_Detach.Text = "分离数据库 (&D)";
            this.mi_DBA_Detach.Click += new System.EventHandler(this.mi_DBA_Detach_Click);
            // 
            // mi_DBA_Attach
            // 
            this.mi_DBA_Attach.Index = 8;
            this.mi_DBA_Attach.Text = "附加数据库 (&A)";
            this.mi_DBA_Attach.Click += new System.EventHandler(this.mi_DBA_Attach_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 6;
            this.menuItem1.Text = "";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ToolTipText = "保存";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(192, 295);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "模版树";
            // 
            // tc_Tree
            // 
            this.tc_Tree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tc_Tree.Controls.Add(this.tp_Object);
            this.tc_Tree.Controls.Add(this.tp_templete);
            this.tc_Tree.Controls.Add(this.tp_Personal);
            this.tc_Tree.HotTrack = true;
            this.tc_Tree.ItemSize = new System.Drawing.Size(48, 17);
            this.tc_Tree.Location = new System.Drawing.Point(-6, 0);
            this.tc_Tree.Name = "tc_Tree";
            this.tc_Tree.SelectedIndex = 1;
            this.tc_Tree.Size = new System.Drawing.Size(227, 520);
            this.tc_Tree.TabIndex = 1;
            this.tc_Tree.SelectedIndexChanged += new System.EventHandler(this.tc_Tree_Click);
            // 
            // tp_Object
            // 
            this.tp_Object.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tp_Object.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Object.Controls.Add(this.tv_Object);
            this.tp_Object.Location = new System.Drawing.Point(4, 21);
            this.tp_Object.Name = "tp_Object";
            this.tp_Object.Size = new System.Drawing.Size(219, 495);
            this.tp_Object.TabIndex = 0;
            this.tp_Object.Text = "对象树";
            // 
            // tv_Object
            // 
            this.tv_Object.AllowDrop = true;
            this.tv_Object.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Object.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_Object.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Object.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tv_Object.HideSelection = false;
            this.tv_Object.ImageList = this.Obj_image;
            this.tv_Object.Location = new System.Drawing.Point(0, 0);
            this.tv_Object.Name = "tv_Object";
            this.tv_Object.ShowRootLines = false;
            this.tv_Object.Size = new System.Drawing.Size(215, 491);
            this.tv_Object.TabIndex = 0;
            this.tv_Object.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Object_MouseDown);
            this.tv_Object.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Object_Select);
            this.tv_Object.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Object_AfterLabelEdit);
            this.tv_Object.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Object_BeforeLabelEdit);
            // 
            // Obj_image
            // 
            this.Obj_image.ImageSize = new System.Drawing.Size(16, 16);
            this.Obj_image.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Obj_image.ImageStream")));
            this.Obj_image.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tp_templete
            // 
            this.tp_templete.BackColor = System.Drawing.Color.White;
            this.tp_templete.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_templete.Controls.Add(this.tv_Temp);
            this.tp_templete.Location = new System.Drawing.Point(4, 21);
            this.tp_templete.Name = "tp_templete";
            this.tp_templete.Size = new System.Drawing.Size(219, 495);
            this.tp_templete.TabIndex = 1;
            this.tp_templete.Tag = this.tc_Detail;
            this.tp_templete.Text = "模版树";
            // 
            // tv_Temp
            // 
            this.tv_Temp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Temp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Temp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tv_Temp.HideSelection = false;
            this.tv_Temp.ImageList = this.Obj_image;
            this.tv_Temp.Location = new System.Drawing.Point(0, 0);
            this.tv_Temp.Name = "tv_Temp";
            this.tv_Temp.ShowRootLines = false;
            this.tv_Temp.Size = new System.Drawing.Size(215, 491);
            this.tv_Temp.TabIndex = 0;
            this.tv_Temp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Temp_Select);
            // 
            // tc_Detail
            // 
            this.tc_Detail.AllowDrop = true;
            this.tc_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tc_Detail.Controls.Add(this.tp_Server);
            this.tc_Detail.Controls.Add(this.tp_UserRole);
            this.tc_Detail.Controls.Add(this.tp_UserPriv);
            this.tc_Detail.Controls.Add(this.tp_PersonalContent);
            this.tc_Detail.Controls.Add(this.tp_RoleUser);
            this.tc_Detail.Controls.Add(this.tp_Columns);
            this.tc_Detail.Controls.Add(this.tp_Data);
            this.tc_Detail.Controls.Add(this.tp_Script);
            this.tc_Detail.Controls.Add(this.tp_DbFile);
            this.tc_Detail.Controls.Add(this.tp_TempAll);
            this.tc_Detail.Controls.Add(this.tp_Constraints);
            this.tc_Detail.Controls.Add(this.tp_Dependence);
            this.tc_Detail.Controls.Add(this.tp_ObjectList);
            this.tc_Detail.Controls.Add(this.tp_Index);
            this.tc_Detail.Controls.Add(this.tp_Database);
            this.tc_Detail.Controls.Add(this.tp_AllObject);
            this.tc_Detail.Controls.Add(this.tp_Reference);
            this.tc_Detail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tc_Detail.HotTrack = true;
            this.tc_Detail.ItemSize = new System.Drawing.Size(48, 17);
            this.tc_Detail.Location = new System.Drawing.Point(-6, 0);
            this.tc_Detail.Name = "tc_Detail";
            this.tc_Detail.SelectedIndex = 0;
            this.tc_Detail.Size = new System.Drawing.Size(495, 520);
            this.tc_Detail.TabIndex = 3;
            this.tc_Detail.Click += new System.EventHandler(this.tc_Detail_Click);
            // 
            // tp_Server
            // 
            this.tp_Server.BackColor = System.Drawing.Color.White;
            this.tp_Server.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Server.Controls.Add(this.dg_server);
            this.tp_Server.Location = new System.Drawing.Point(4, 21);
            this.tp_Server.Name = "tp_Server";
            this.tp_Server.Size = new System.Drawing.Size(487, 495);
            this.tp_Server.TabIndex = 6;
            this.tp_Server.Text = " 服务";
            // 
            // dg_server
            // 
            this.dg_server.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_server.BackgroundColor = System.Drawing.Color.White;
            this.dg_server.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_server.CaptionBackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dg_server.CaptionFont = new System.Drawing.Font("Verdana", 8F);
            this.dg_server.CaptionVisible = false;
            this.dg_server.DataMember = "server";
            this.dg_server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_server.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_server.GridLineColor = System.Drawing.Color.White;
            this.dg_server.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dg_server.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_server.HeaderForeColor = System.Drawing.Color.Black;
            this.dg_server.Location = new System.Drawing.Point(0, 0);
            this.dg_server.Name = "dg_server";
            this.dg_server.ParentRowsVisible = false;
            this.dg_server.PreferredColumnWidth = 200;
            this.dg_server.ReadOnly = true;
            this.dg_server.RowHeaderWidth = 25;
            this.dg_server.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_server.Size = new System.Drawing.Size(483, 491);
            this.dg_server.TabIndex = 0;
            this.dg_server.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgt_server});
            this.dg_server.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_server.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_server.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // dgt_server
            // 
            this.dgt_server.DataGrid = this.dg_server;
            this.dgt_server.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgc_servername,
            this.dgc_netname});
            this.dgt_server.GridLineColor = System.Drawing.Color.LightSeaGreen;
            this.dgt_server.HeaderBackColor = System.Drawing.Color.DodgerBlue;
            this.dgt_server.HeaderForeColor = System.Drawing.Color.DarkOrange;
            this.dgt_server.MappingName = "";
            this.dgt_server.ReadOnly = true;
            this.dgt_server.RowHeadersVisible = false;
            // 
            // dgc_servername
            // 
            this.dgc_servername.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dgc_servername.Format = "";
            this.dgc_servername.FormatInfo = null;
            this.dgc_servername.HeaderText = "服务名";
            this.dgc_servername.MappingName = "servername";
            this.dgc_servername.ReadOnly = true;
            this.dgc_servername.Width = 75;
            // 
            // dgc_netname
            // 
            this.dgc_netname.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dgc_netname.Format = "";
            this.dgc_netname.FormatInfo = null;
            this.dgc_netname.HeaderText = "机器名";
            this.dgc_netname.MappingName = "netname";
            this.dgc_netname.ReadOnly = true;
            this.dgc_netname.Width = 75;
            // 
            // tp_UserRole
            // 
            this.tp_UserRole.BackColor = System.Drawing.Color.White;
            this.tp_UserRole.Controls.Add(this.panel5);
            this.tp_UserRole.Controls.Add(this.splitter3);
            this.tp_UserRole.Controls.Add(this.panel6);
            this.tp_UserRole.Location = new System.Drawing.Point(4, 21);
            this.tp_UserRole.Name = "tp_UserRole";
            this.tp_UserRole.Size = new System.Drawing.Size(487, 495);
            this.tp_UserRole.TabIndex = 12;
            this.tp_UserRole.Text = " 角色";
            this.tp_UserRole.ToolTipText = "用户的数据库角色";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.clb_UserRole);
            this.panel5.Controls.Add(this.panel16);
            this.panel5.Controls.Add(this.panel11);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(487, 172);
            this.panel5.TabIndex = 8;
            // 
            // clb_UserRole
            // 
            this.clb_UserRole.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clb_UserRole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_UserRole.Location = new System.Drawing.Point(16, 0);
            this.clb_UserRole.Name = "clb_UserRole";
            this.clb_UserRole.Size = new System.Drawing.Size(467, 132);
            this.clb_UserRole.TabIndex = 4;
            this.clb_UserRole.SelectedIndexChanged += new System.EventHandler(this.clb_UserRole_SelectedIndexChanged);
            this.clb_UserRole.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_UserRole_ItemCheck);
            // 
            // panel16
            // 
            this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(16, 132);
            this.panel16.TabIndex = 3;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.Control;
            this.panel11.Controls.Add(this.groupBox4);
            this.panel11.Controls.Add(this.bt_UserRole_Update);
            this.panel11.Controls.Add(this.bt_UserRole_Help);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(0, 132);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(483, 36);
            this.panel11.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(483, 2);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            // 
            // bt_UserRole_Update
            // 
            this.bt_UserRole_Update.BackColor = System.Drawing.SystemColors.Control;
            this.bt_UserRole_Update.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_UserRole_Update.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_UserRole_Update.Location = new System.Drawing.Point(40, 8);
            this.bt_UserRole_Update.Name = "bt_UserRole_Update";
            this.bt_UserRole_Update.Size = new System.Drawing.Size(56, 22);
            this.bt_UserRole_Update.TabIndex = 3;
            this.bt_UserRole_Update.Text = "更 新";
            this.bt_UserRole_Update.Click += new System.EventHandler(this.bt_UserRole_Update_Click);
            // 
            // bt_UserRole_Help
            // 
            this.bt_UserRole_Help.BackColor = System.Drawing.SystemColors.Control;
            this.bt_UserRole_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_UserRole_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_UserRole_Help.Location = new System.Drawing.Point(112, 8);
            this.bt_UserRole_Help.Name = "bt_UserRole_Help";
            this.bt_UserRole_Help.Size = new System.Drawing.Size(56, 22);
            this.bt_UserRole_Help.TabIndex = 4;
            this.bt_UserRole_Help.Text = "帮 助";
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.Control;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 172);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(487, 3);
            this.splitter3.TabIndex = 7;
            this.splitter3.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.dg_UserRoleUser);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 175);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(487, 320);
            this.panel6.TabIndex = 6;
            // 
            // dg_UserRoleUser
            // 
            this.dg_UserRoleUser.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_UserRoleUser.BackColor = System.Drawing.Color.White;
            this.dg_UserRoleUser.BackgroundColor = System.Drawing.Color.White;
            this.dg_UserRoleUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_UserRoleUser.CaptionBackColor = System.Drawing.Color.Gold;
            this.dg_UserRoleUser.CaptionFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.dg_UserRoleUser.CaptionForeColor = System.Drawing.Color.SlateBlue;
            this.dg_UserRoleUser.CaptionText = "拥有上述角色的所有用户";
            this.dg_UserRoleUser.DataMember = "";
            this.dg_UserRoleUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_UserRoleUser.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_UserRoleUser.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_UserRoleUser.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_UserRoleUser.Location = new System.Drawing.Point(0, 0);
            this.dg_UserRoleUser.Name = "dg_UserRoleUser";
            this.dg_UserRoleUser.PreferredColumnWidth = 150;
            this.dg_UserRoleUser.ReadOnly = true;
            this.dg_UserRoleUser.RowHeaderWidth = 25;
            this.dg_UserRoleUser.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_UserRoleUser.Size = new System.Drawing.Size(483, 316);
            this.dg_UserRoleUser.TabIndex = 2;
            this.dg_UserRoleUser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_UserRoleUser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_UserRoleUser.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_UserPriv
            // 
            this.tp_UserPriv.BackColor = System.Drawing.Color.White;
            this.tp_UserPriv.Controls.Add(this.panel_UserPriv);
            this.tp_UserPriv.Controls.Add(this.splitter4);
            this.tp_UserPriv.Controls.Add(this.panel_UserPrivCol);
            this.tp_UserPriv.Location = new System.Drawing.Point(4, 21);
            this.tp_UserPriv.Name = "tp_UserPriv";
            this.tp_UserPriv.Size = new System.Drawing.Size(487, 495);
            this.tp_UserPriv.TabIndex = 15;
            this.tp_UserPriv.Text = "权限";
            this.tp_UserPriv.ToolTipText = "用户的权限";
            // 
            // panel_UserPriv
            // 
            this.panel_UserPriv.BackColor = System.Drawing.SystemColors.Control;
            this.panel_UserPriv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_UserPriv.Controls.Add(this.dg_UserPriv);
            this.panel_UserPriv.Controls.Add(this.panel9);
            this.panel_UserPriv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_UserPriv.Location = new System.Drawing.Point(0, 0);
            this.panel_UserPriv.Name = "panel_UserPriv";
            this.panel_UserPriv.Size = new System.Drawing.Size(487, 262);
            this.panel_UserPriv.TabIndex = 2;
            // 
            // dg_UserPriv
            // 
            this.dg_UserPriv.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_UserPriv.BackgroundColor = System.Drawing.Color.White;
            this.dg_UserPriv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_UserPriv.CaptionBackColor = System.Drawing.Color.Gold;
            this.dg_UserPriv.CaptionFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.dg_UserPriv.CaptionForeColor = System.Drawing.Color.SlateBlue;
            this.dg_UserPriv.DataMember = "";
            this.dg_UserPriv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_UserPriv.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_UserPriv.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_UserPriv.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_UserPriv.Location = new System.Drawing.Point(0, 0);
            this.dg_UserPriv.Name = "dg_UserPriv";
            this.dg_UserPriv.PreferredColumnWidth = 100;
            this.dg_UserPriv.ReadOnly = true;
            this.dg_UserPriv.RowHeaderWidth = 25;
            this.dg_UserPriv.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_UserPriv.Size = new System.Drawing.Size(483, 222);
            this.dg_UserPriv.TabIndex = 1;
            this.dg_UserPriv.Tag = "0";
            this.dg_UserPriv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_UserPriv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_UserPriv.CurrentCellChanged += new System.EventHandler(this.dg_UserPriv_CurrentCellChanged);
            this.dg_UserPriv.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShowContent);
            this.dg_UserPriv.MouseEnter += new System.EventHandler(this.HideRowNo);
            this.dg_UserPriv.MouseLeave += new System.EventHandler(this.HideContent);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.Control;
            this.panel9.Controls.Add(this.bt_UserPrivHelp);
            this.panel9.Controls.Add(this.bt_UserPrivOK);
            this.panel9.Controls.Add(this.groupBox2);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 222);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(483, 36);
            this.panel9.TabIndex = 0;
            // 
            // bt_UserPrivHelp
            // 
            this.bt_UserPrivHelp.BackColor = System.Drawing.SystemColors.Control;
            this.bt_UserPrivHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_UserPrivHelp.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_UserPrivHelp.Location = new System.Drawing.Point(112, 8);
            this.bt_UserPrivHelp.Name = "bt_UserPrivHelp";
            this.bt_UserPrivHelp.Size = new System.Drawing.Size(56, 22);
            this.bt_UserPrivHelp.TabIndex = 4;
            this.bt_UserPrivHelp.Text = "帮 助";
            // 
            // bt_UserPrivOK
            // 
            this.bt_UserPrivOK.BackColor = System.Drawing.SystemColors.Control;
            this.bt_UserPrivOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_UserPrivOK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_UserPrivOK.Location = new System.Drawing.Point(40, 8);
            this.bt_UserPrivOK.Name = "bt_UserPrivOK";
            this.bt_UserPrivOK.Size = new System.Drawing.Size(56, 22);
            this.bt_UserPrivOK.TabIndex = 2;
            this.bt_UserPrivOK.Text = "更 新";
            this.bt_UserPrivOK.Click += new System.EventHandler(this.bt_UserPrivOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(483, 2);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.SystemColors.Control;
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter4.Location = new System.Drawing.Point(0, 262);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(487, 3);
            this.splitter4.TabIndex = 1;
            this.splitter4.TabStop = false;
            // 
            // panel_UserPrivCol
            // 
            this.panel_UserPrivCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_UserPrivCol.Controls.Add(this.panel8);
            this.panel_UserPrivCol.Controls.Add(this.panel7);
            this.panel_UserPrivCol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_UserPrivCol.Location = new System.Drawing.Point(0, 265);
            this.panel_UserPrivCol.Name = "panel_UserPrivCol";
            this.panel_UserPrivCol.Size = new System.Drawing.Size(487, 230);
            this.panel_UserPrivCol.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dg_UserPrivCol);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(483, 190);
            this.panel8.TabIndex = 1;
            // 
            // dg_UserPrivCol
            // 
            this.dg_UserPrivCol.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_UserPrivCol.BackgroundColor = System.Drawing.Color.White;
            this.dg_UserPrivCol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_UserPrivCol.CaptionBackColor = System.Drawing.Color.Gold;
            this.dg_UserPrivCol.CaptionFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.dg_UserPrivCol.CaptionForeColor = System.Drawing.Color.SlateBlue;
            this.dg_UserPrivCol.DataMember = "";
            this.dg_UserPrivCol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_UserPrivCol.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_UserPrivCol.GridLineColor = System.Drawing.Color.White;
            this.dg_UserPrivCol.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_UserPrivCol.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_UserPrivCol.Location = new System.Drawing.Point(0, 0);
            this.dg_UserPrivCol.Name = "dg_UserPrivCol";
            this.dg_UserPrivCol.PreferredColumnWidth = 100;
            this.dg_UserPrivCol.ReadOnly = true;
            this.dg_UserPrivCol.RowHeaderWidth = 25;
            this.dg_UserPrivCol.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_UserPrivCol.Size = new System.Drawing.Size(483, 190);
            this.dg_UserPrivCol.TabIndex = 0;
            this.dg_UserPrivCol.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_UserPrivCol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_UserPrivCol.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.Controls.Add(this.groupBox1);
            this.panel7.Controls.Add(this.bt_UserPrivColHelp);
            this.panel7.Controls.Add(this.bt_UserPrivColOK);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 190);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(483, 36);
            this.panel7.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 2);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // bt_UserPrivColHelp
            // 
            this.bt_UserPrivColHelp.BackColor = System.Drawing.SystemColors.Control;
            this.bt_UserPrivColHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_UserPrivColHelp.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_UserPrivColHelp.Location = new System.Drawing.Point(112, 8);
            this.bt_UserPrivColHelp.Name = "bt_UserPrivColHelp";
            this.bt_UserPrivColHelp.Size = new System.Drawing.Size(56, 22);
            this.bt_UserPrivColHelp.TabIndex = 2;
            this.bt_UserPrivColHelp.Text = "帮 助";
            // 
            // bt_UserPrivColOK
            // 
            this.bt_UserPrivColOK.BackColor = System.Drawing.SystemColors.Control;
            this.bt_UserPrivColOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_UserPrivColOK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_UserPrivColOK.Location = new System.Drawing.Point(40, 8);
            this.bt_UserPrivColOK.Name = "bt_UserPrivColOK";
            this.bt_UserPrivColOK.Size = new System.Drawing.Size(56, 22);
            this.bt_UserPrivColOK.TabIndex = 0;
            this.bt_UserPrivColOK.Text = "更 新";
            this.bt_UserPrivColOK.Click += new System.EventHandler(this.bt_UserPrivColOK_Click);
            // 
            // tp_PersonalContent
            // 
            this.tp_PersonalContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_PersonalContent.Controls.Add(this.rtb_Personal_Content);
            this.tp_PersonalContent.Controls.Add(this.groupBox7);
            this.tp_PersonalContent.Controls.Add(this.panel20);
            this.tp_PersonalContent.Location = new System.Drawing.Point(4, 21);
            this.tp_PersonalContent.Name = "tp_PersonalContent";
            this.tp_PersonalContent.Size = new System.Drawing.Size(487, 495);
            this.tp_PersonalContent.TabIndex = 17;
            this.tp_PersonalContent.Text = "收藏内容";
            // 
            // rtb_Personal_Content
            // 
            this.rtb_Personal_Content.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_Personal_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Personal_Content.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.rtb_Personal_Content.Location = new System.Drawing.Point(0, 0);
            this.rtb_Personal_Content.Name = "rtb_Personal_Content";
            this.rtb_Personal_Content.Size = new System.Drawing.Size(483, 449);
            this.rtb_Personal_Content.TabIndex = 4;
            this.rtb_Personal_Content.Text = "";
            this.rtb_Personal_Content.WordWrap = false;
            this.rtb_Personal_Content.ZoomFactor = 2F;
            // 
            // groupBox7
            // 
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox7.Location = new System.Drawing.Point(0, 449);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(483, 2);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.label1);
            this.panel20.Controls.Add(this.bt_Save);
            this.panel20.Controls.Add(this.bt_Help);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel20.Location = new System.Drawing.Point(0, 451);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(483, 40);
            this.panel20.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(192, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "注意：只能保存文本内容，不能保存图片及其它对象";
            // 
            // bt_Save
            // 
            this.bt_Save.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Save.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Save.Location = new System.Drawing.Point(40, 8);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(64, 22);
            this.bt_Save.TabIndex = 0;
            this.bt_Save.Text = "保 存";
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Help
            // 
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Help.Location = new System.Drawing.Point(120, 8);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new System.Drawing.Size(64, 22);
            this.bt_Help.TabIndex = 1;
            this.bt_Help.Text = "帮 助";
            // 
            // tp_RoleUser
            // 
            this.tp_RoleUser.Controls.Add(this.panel_RoleUser);
            this.tp_RoleUser.Controls.Add(this.splitter5);
            this.tp_RoleUser.Controls.Add(this.panel_RoleUser_Role);
            this.tp_RoleUser.Location = new System.Drawing.Point(4, 21);
            this.tp_RoleUser.Name = "tp_RoleUser";
            this.tp_RoleUser.Size = new System.Drawing.Size(487, 495);
            this.tp_RoleUser.TabIndex = 14;
            this.tp_RoleUser.Text = " 用户";
            this.tp_RoleUser.ToolTipText = "角色下的用户";
            // 
            // panel_RoleUser
            // 
            this.panel_RoleUser.BackColor = System.Drawing.Color.White;
            this.panel_RoleUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_RoleUser.Controls.Add(this.clb_RoleUser);
            this.panel_RoleUser.Controls.Add(this.panel19);
            this.panel_RoleUser.Controls.Add(this.panel18);
            this.panel_RoleUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_RoleUser.Location = new System.Drawing.Point(0, 0);
            this.panel_RoleUser.Name = "panel_RoleUser";
            this.panel_RoleUser.Size = new System.Drawing.Size(487, 228);
            this.panel_RoleUser.TabIndex = 4;
            // 
            // clb_RoleUser
            // 
            this.clb_RoleUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clb_RoleUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_RoleUser.Location = new System.Drawing.Point(16, 0);
            this.clb_RoleUser.Name = "clb_RoleUser";
            this.clb_RoleUser.Size = new System.Drawing.Size(467, 188);
            this.clb_RoleUser.TabIndex = 2;
            this.clb_RoleUser.SelectedIndexChanged += new System.EventHandler(this.clb_RoleUser_SelectedIndexChanged);
            this.clb_RoleUser.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_UserRole_ItemCheck);
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.White;
            this.panel19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(16, 188);
            this.panel19.TabIndex = 1;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.SystemColors.Control;
            this.panel18.Controls.Add(this.groupBox5);
            this.panel18.Controls.Add(this.bt_RoleUser_Update);
            this.panel18.Controls.Add(this.bt_RoleUser_Help);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 188);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(483, 36);
            this.panel18.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(483, 2);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // bt_RoleUser_Update
            // 
            this.bt_RoleUser_Update.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_RoleUser_Update.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_RoleUser_Update.Location = new System.Drawing.Point(40, 8);
            this.bt_RoleUser_Update.Name = "bt_RoleUser_Update";
            this.bt_RoleUser_Update.Size = new System.Drawing.Size(56, 22);
            this.bt_RoleUser_Update.TabIndex = 1;
            this.bt_RoleUser_Update.Text = "更 新";
            this.bt_RoleUser_Update.Click += new System.EventHandler(this.bt_UserRole_Update_Click);
            // 
            // bt_RoleUser_Help
            // 
            this.bt_RoleUser_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_RoleUser_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_RoleUser_Help.Location = new System.Drawing.Point(112, 8);
            this.bt_RoleUser_Help.Name = "bt_RoleUser_Help";
            this.bt_RoleUser_Help.Size = new System.Drawing.Size(56, 22);
            this.bt_RoleUser_Help.TabIndex = 2;
            this.bt_RoleUser_Help.Text = "帮 助";
            // 
            // splitter5
            // 
            this.splitter5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter5.Location = new System.Drawing.Point(0, 228);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(487, 3);
            this.splitter5.TabIndex = 3;
            this.splitter5.TabStop = false;
            // 
            // panel_RoleUser_Role
            // 
            this.panel_RoleUser_Role.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_RoleUser_Role.Controls.Add(this.dg_RoleUser_Role);
            this.panel_RoleUser_Role.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_RoleUser_Role.Location = new System.Drawing.Point(0, 231);
            this.panel_RoleUser_Role.Name = "panel_RoleUser_Role";
            this.panel_RoleUser_Role.Size = new System.Drawing.Size(487, 264);
            this.panel_RoleUser_Role.TabIndex = 2;
            // 
            // dg_RoleUser_Role
            // 
            this.dg_RoleUser_Role.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_RoleUser_Role.BackgroundColor = System.Drawing.Color.White;
            this.dg_RoleUser_Role.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_RoleUser_Role.CaptionBackColor = System.Drawing.Color.Gold;
            this.dg_RoleUser_Role.CaptionFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.dg_RoleUser_Role.CaptionForeColor = System.Drawing.Color.SlateBlue;
            this.dg_RoleUser_Role.CaptionText = " 用户具有的数据库角色";
            this.dg_RoleUser_Role.DataMember = "";
            this.dg_RoleUser_Role.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_RoleUser_Role.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_RoleUser_Role.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_RoleUser_Role.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_RoleUser_Role.Location = new System.Drawing.Point(0, 0);
            this.dg_RoleUser_Role.Name = "dg_RoleUser_Role";
            this.dg_RoleUser_Role.PreferredColumnWidth = 150;
            this.dg_RoleUser_Role.ReadOnly = true;
            this.dg_RoleUser_Role.RowHeaderWidth = 25;
            this.dg_RoleUser_Role.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_RoleUser_Role.Size = new System.Drawing.Size(483, 260);
            this.dg_RoleUser_Role.TabIndex = 1;
            this.dg_RoleUser_Role.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_RoleUser_Role.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_RoleUser_Role.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShowContent);
            this.dg_RoleUser_Role.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_Columns
            // 
            this.tp_Columns.BackColor = System.Drawing.Color.White;
            this.tp_Columns.Controls.Add(this.panel15);
            this.tp_Columns.Controls.Add(this.panel14);
            this.tp_Columns.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_Columns.Location = new System.Drawing.Point(4, 21);
            this.tp_Columns.Name = "tp_Columns";
            this.tp_Columns.Size = new System.Drawing.Size(487, 495);
            this.tp_Columns.TabIndex = 0;
            this.tp_Columns.Text = "  列";
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel15.Controls.Add(this.dg_Column);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 28);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(487, 467);
            this.panel15.TabIndex = 2;
            // 
            // dg_Column
            // 
            this.dg_Column.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_Column.BackgroundColor = System.Drawing.Color.White;
            this.dg_Column.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_Column.CaptionVisible = false;
            this.dg_Column.DataMember = "";
            this.dg_Column.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Column.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_Column.GridLineColor = System.Drawing.Color.White;
            this.dg_Column.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_Column.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Column.Location = new System.Drawing.Point(0, 0);
            this.dg_Column.Name = "dg_Column";
            this.dg_Column.ParentRowsBackColor = System.Drawing.Color.White;
            this.dg_Column.PreferredColumnWidth = 150;
            this.dg_Column.ReadOnly = true;
            this.dg_Column.RowHeaderWidth = 25;
            this.dg_Column.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_Column.Size = new System.Drawing.Size(483, 463);
            this.dg_Column.TabIndex = 0;
            this.dg_Column.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dg_Column.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_Column.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_Column.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.dg_Column;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "";
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.MappingName = "";
            this.dataGridTextBoxColumn1.Width = 20;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.SystemColors.Control;
            this.panel14.Controls.Add(this.tb_Column);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(487, 28);
            this.panel14.TabIndex = 1;
            // 
            // tb_Column
            // 
            this.tb_Column.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb_Column.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton3,
            this.toolBarButton4,
            this.tbb_Col_Add,
            this.tbb_Col_Update,
            this.tbb_Col_Delete,
            this.tbb_Col_Seperate1,
            this.tbb_Col_Pkey,
            this.tbb_Col_Fkey,
            this.tbb_Col_Index,
            this.tbb_Col_Check,
            this.tbb_Col_Seperate2,
            this.tbb_Col_First,
            this.tbb_Col_Pre,
            this.tbb_Col_Next,
            this.tbb_Col_Last,
            this.tbb_Seperate3});
            this.tb_Column.DropDownArrows = true;
            this.tb_Column.ImageList = this.il_ToolbarImage;
            this.tb_Column.Location = new System.Drawing.Point(0, 0);
            this.tb_Column.Name = "tb_Column";
            this.tb_Column.ShowToolTips = true;
            this.tb_Column.Size = new System.Drawing.Size(487, 42);
            this.tb_Column.TabIndex = 0;
            this.tb_Column.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_Column_ButtonClick);
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton4
            // 
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Col_Add
            // 
            this.tbb_Col_Add.ImageIndex = 0;
            this.tbb_Col_Add.ToolTipText = "添加列";
            // 
            // tbb_Col_Update
            // 
            this.tbb_Col_Update.ImageIndex = 1;
            this.tbb_Col_Update.ToolTipText = "更新列";
            // 
            // tbb_Col_Delete
            // 
            this.tbb_Col_Delete.ImageIndex = 2;
            this.tbb_Col_Delete.ToolTipText = "删除列";
            // 
            // tbb_Col_Seperate1
            // 
            this.tbb_Col_Seperate1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Col_Pkey
            // 
            this.tbb_Col_Pkey.ImageIndex = 3;
            this.tbb_Col_Pkey.ToolTipText = "主键";
            // 
            // tbb_Col_Fkey
            // 
            this.tbb_Col_Fkey.ImageIndex = 4;
            this.tbb_Col_Fkey.ToolTipText = "关系";
            // 
            // tbb_Col_Index
            // 
            this.tbb_Col_Index.ImageIndex = 5;
            this.tbb_Col_Index.ToolTipText = "索引";
            // 
            // tbb_Col_Check
            // 
            this.tbb_Col_Check.ImageIndex = 6;
            this.tbb_Col_Check.ToolTipText = "Check约束";
            // 
            // tbb_Col_Seperate2
            // 
            this.tbb_Col_Seperate2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Col_First
            // 
            this.tbb_Col_First.ImageIndex = 7;
            this.tbb_Col_First.ToolTipText = "第一行";
            // 
            // tbb_Col_Pre
            // 
            this.tbb_Col_Pre.ImageIndex = 8;
            this.tbb_Col_Pre.ToolTipText = "前一行";
            // 
            // tbb_Col_Next
            // 
            this.tbb_Col_Next.ImageIndex = 9;
            this.tbb_Col_Next.ToolTipText = "后一行";
            // 
            // tbb_Col_Last
            // 
            this.tbb_Col_Last.ImageIndex = 10;
            this.tbb_Col_Last.ToolTipText = "最后一行";
            // 
            // tbb_Seperate3
            // 
            this.tbb_Seperate3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // il_ToolbarImage
            // 
            this.il_ToolbarImage.ImageSize = new System.Drawing.Size(16, 16);
            this.il_ToolbarImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ToolbarImage.ImageStream")));
            this.il_ToolbarImage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tp_Data
            // 
            this.tp_Data.BackColor = System.Drawing.Color.White;
            this.tp_Data.Controls.Add(this.panel13);
            this.tp_Data.Controls.Add(this.panel12);
            this.tp_Data.Location = new System.Drawing.Point(4, 21);
            this.tp_Data.Name = "tp_Data";
            this.tp_Data.Size = new System.Drawing.Size(487, 495);
            this.tp_Data.TabIndex = 3;
            this.tp_Data.Text = " 数据";
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel13.Controls.Add(this.dg_TableData);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 28);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(487, 467);
            this.panel13.TabIndex = 4;
            // 
            // dg_TableData
            // 
            this.dg_TableData.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_TableData.BackColor = System.Drawing.Color.White;
            this.dg_TableData.BackgroundColor = System.Drawing.Color.White;
            this.dg_TableData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_TableData.CaptionVisible = false;
            this.dg_TableData.DataMember = "";
            this.dg_TableData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_TableData.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableData.HeaderFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableData.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_TableData.Location = new System.Drawing.Point(0, 0);
            this.dg_TableData.Name = "dg_TableData";
            this.dg_TableData.PreferredColumnWidth = 100;
            this.dg_TableData.RowHeaderWidth = 25;
            this.dg_TableData.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_TableData.Size = new System.Drawing.Size(483, 463);
            this.dg_TableData.TabIndex = 0;
            this.dg_TableData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_TableData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_TableData.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.Control;
            this.panel12.Controls.Add(this.tb_Data);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(487, 28);
            this.panel12.TabIndex = 3;
            // 
            // tb_Data
            // 
            this.tb_Data.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb_Data.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton2,
            this.toolBarButton5,
            this.tbb_Update,
            this.tbb_Delete,
            this.tbb_saperate1,
            this.tbb_First,
            this.tbb_Pre,
            this.tbb_Next,
            this.tbb_Last,
            this.tbb_saperate2});
            this.tb_Data.DropDownArrows = true;
            this.tb_Data.ImageList = this.il_ToolbarImage;
            this.tb_Data.Location = new System.Drawing.Point(0, 0);
            this.tb_Data.Name = "tb_Data";
            this.tb_Data.ShowToolTips = true;
            this.tb_Data.Size = new System.Drawing.Size(487, 42);
            this.tb_Data.TabIndex = 0;
            this.tb_Data.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_Data_ButtonClick);
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Enabled = false;
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton5
            // 
            this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Update
            // 
            this.tbb_Update.ImageIndex = 1;
            this.tbb_Update.ToolTipText = "更新";
            // 
            // tbb_Delete
            // 
            this.tbb_Delete.ImageIndex = 2;
            this.tbb_Delete.ToolTipText = "删除行";
            // 
            // tbb_saperate1
            // 
            this.tbb_saperate1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_First
            // 
            this.tbb_First.ImageIndex = 7;
            this.tbb_First.ToolTipText = "第一行";
            // 
            // tbb_Pre
            // 
            this.tbb_Pre.ImageIndex = 8;
            this.tbb_Pre.ToolTipText = "前一行";
            // 
            // tbb_Next
            // 
            this.tbb_Next.ImageIndex = 9;
            this.tbb_Next.ToolTipText = "后一行";
            // 
            // tbb_Last
            // 
            this.tbb_Last.ImageIndex = 10;
            this.tbb_Last.ToolTipText = "最后一行";
            // 
            // tbb_saperate2
            // 
            this.tbb_saperate2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tp_Script
            // 
            this.tp_Script.BackColor = System.Drawing.Color.White;
            this.tp_Script.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Script.Controls.Add(this.rtb_Script);
            this.tp_Script.Controls.Add(this.rtb_TableScript);
            this.tp_Script.Location = new System.Drawing.Point(4, 21);
            this.tp_Script.Name = "tp_Script";
            this.tp_Script.Size = new System.Drawing.Size(487, 495);
            this.tp_Script.TabIndex = 4;
            this.tp_Script.Text = " 脚本";
            // 
            // rtb_Script
            // 
            this.rtb_Script.AcceptsTab = true;
            this.rtb_Script.AllowDrop = true;
            this.rtb_Script.AutoSize = true;
            this.rtb_Script.AutoWordSelection = true;
            this.rtb_Script.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_Script.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Script.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.rtb_Script.ForeColor = System.Drawing.Color.Blue;
            this.rtb_Script.Location = new System.Drawing.Point(0, 0);
            this.rtb_Script.Name = "rtb_Script";
            this.rtb_Script.ReadOnly = true;
            this.rtb_Script.ShowSelectionMargin = true;
            this.rtb_Script.Size = new System.Drawing.Size(483, 491);
            this.rtb_Script.TabIndex = 1;
            this.rtb_Script.Text = "";
            this.rtb_Script.WordWrap = false;
            // 
            // rtb_TableScript
            // 
            this.rtb_TableScript.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_TableScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_TableScript.Location = new System.Drawing.Point(0, 0);
            this.rtb_TableScript.Name = "rtb_TableScript";
            this.rtb_TableScript.ReadOnly = true;
            this.rtb_TableScript.Size = new System.Drawing.Size(483, 491);
            this.rtb_TableScript.TabIndex = 0;
            this.rtb_TableScript.Text = "";
            // 
            // tp_DbFile
            // 
            this.tp_DbFile.Controls.Add(this.dg_DbFile);
            this.tp_DbFile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_DbFile.Location = new System.Drawing.Point(4, 21);
            this.tp_DbFile.Name = "tp_DbFile";
            this.tp_DbFile.Size = new System.Drawing.Size(487, 495);
            this.tp_DbFile.TabIndex = 16;
            this.tp_DbFile.Text = "库文件";
            // 
            // dg_DbFile
            // 
            this.dg_DbFile.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_DbFile.BackgroundColor = System.Drawing.Color.White;
            this.dg_DbFile.CaptionBackColor = System.Drawing.Color.Gold;
            this.dg_DbFile.CaptionFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.dg_DbFile.CaptionForeColor = System.Drawing.Color.SlateBlue;
            this.dg_DbFile.DataMember = "";
            this.dg_DbFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_DbFile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_DbFile.GridLineColor = System.Drawing.Color.White;
            this.dg_DbFile.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_DbFile.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_DbFile.Location = new System.Drawing.Point(0, 0);
            this.dg_DbFile.Name = "dg_DbFile";
            this.dg_DbFile.PreferredColumnWidth = 100;
            this.dg_DbFile.ReadOnly = true;
            this.dg_DbFile.RowHeaderWidth = 25;
            this.dg_DbFile.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_DbFile.Size = new System.Drawing.Size(487, 495);
            this.dg_DbFile.TabIndex = 2;
            this.dg_DbFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_DbFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_DbFile.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_TempAll
            // 
            this.tp_TempAll.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tp_TempAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_TempAll.Controls.Add(this.rtb_TempContent);
            this.tp_TempAll.Location = new System.Drawing.Point(4, 21);
            this.tp_TempAll.Name = "tp_TempAll";
            this.tp_TempAll.Size = new System.Drawing.Size(487, 495);
            this.tp_TempAll.TabIndex = 5;
            this.tp_TempAll.Text = " 模板";
            // 
            // rtb_TempContent
            // 
            this.rtb_TempContent.AcceptsTab = true;
            this.rtb_TempContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_TempContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_TempContent.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.rtb_TempContent.ForeColor = System.Drawing.Color.Blue;
            this.rtb_TempContent.Location = new System.Drawing.Point(0, 0);
            this.rtb_TempContent.Name = "rtb_TempContent";
            this.rtb_TempContent.ShowSelectionMargin = true;
            this.rtb_TempContent.Size = new System.Drawing.Size(483, 491);
            this.rtb_TempContent.TabIndex = 0;
            this.rtb_TempContent.Text = "";
            this.rtb_TempContent.WordWrap = false;
            // 
            // tp_Constraints
            // 
            this.tp_Constraints.BackColor = System.Drawing.Color.White;
            this.tp_Constraints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Constraints.Controls.Add(this.dg_TableConstraint);
            this.tp_Constraints.Location = new System.Drawing.Point(4, 21);
            this.tp_Constraints.Name = "tp_Constraints";
            this.tp_Constraints.Size = new System.Drawing.Size(487, 495);
            this.tp_Constraints.TabIndex = 2;
            this.tp_Constraints.Text = " 约束";
            // 
            // dg_TableConstraint
            // 
            this.dg_TableConstraint.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_TableConstraint.BackgroundColor = System.Drawing.Color.White;
            this.dg_TableConstraint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_TableConstraint.CaptionVisible = false;
            this.dg_TableConstraint.DataMember = "";
            this.dg_TableConstraint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_TableConstraint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableConstraint.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableConstraint.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_TableConstraint.Location = new System.Drawing.Point(0, 0);
            this.dg_TableConstraint.Name = "dg_TableConstraint";
            this.dg_TableConstraint.PreferredColumnWidth = 300;
            this.dg_TableConstraint.ReadOnly = true;
            this.dg_TableConstraint.RowHeaderWidth = 25;
            this.dg_TableConstraint.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_TableConstraint.Size = new System.Drawing.Size(483, 491);
            this.dg_TableConstraint.TabIndex = 0;
            this.dg_TableConstraint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_TableConstraint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_TableConstraint.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_Dependence
            // 
            this.tp_Dependence.BackColor = System.Drawing.Color.White;
            this.tp_Dependence.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Dependence.Controls.Add(this.dg_TableDepend);
            this.tp_Dependence.Location = new System.Drawing.Point(4, 21);
            this.tp_Dependence.Name = "tp_Dependence";
            this.tp_Dependence.Size = new System.Drawing.Size(487, 495);
            this.tp_Dependence.TabIndex = 10;
            this.tp_Dependence.Text = " 依赖";
            // 
            // dg_TableDepend
            // 
            this.dg_TableDepend.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_TableDepend.BackgroundColor = System.Drawing.Color.White;
            this.dg_TableDepend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_TableDepend.CaptionVisible = false;
            this.dg_TableDepend.DataMember = "";
            this.dg_TableDepend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_TableDepend.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableDepend.GridLineColor = System.Drawing.Color.White;
            this.dg_TableDepend.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableDepend.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_TableDepend.Location = new System.Drawing.Point(0, 0);
            this.dg_TableDepend.Name = "dg_TableDepend";
            this.dg_TableDepend.PreferredColumnWidth = 200;
            this.dg_TableDepend.ReadOnly = true;
            this.dg_TableDepend.RowHeaderWidth = 25;
            this.dg_TableDepend.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_TableDepend.Size = new System.Drawing.Size(483, 491);
            this.dg_TableDepend.TabIndex = 0;
            this.dg_TableDepend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_TableDepend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_TableDepend.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_ObjectList
            // 
            this.tp_ObjectList.BackColor = System.Drawing.Color.White;
            this.tp_ObjectList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_ObjectList.Controls.Add(this.dg_ObjList);
            this.tp_ObjectList.Location = new System.Drawing.Point(4, 21);
            this.tp_ObjectList.Name = "tp_ObjectList";
            this.tp_ObjectList.Size = new System.Drawing.Size(487, 495);
            this.tp_ObjectList.TabIndex = 11;
            this.tp_ObjectList.Text = "对象列表";
            // 
            // dg_ObjList
            // 
            this.dg_ObjList.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_ObjList.BackgroundColor = System.Drawing.Color.White;
            this.dg_ObjList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_ObjList.CaptionFont = new System.Drawing.Font("Verdana", 8F);
            this.dg_ObjList.CaptionVisible = false;
            this.dg_ObjList.DataMember = "";
            this.dg_ObjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_ObjList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_ObjList.GridLineColor = System.Drawing.Color.White;
            this.dg_ObjList.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_ObjList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_ObjList.Location = new System.Drawing.Point(0, 0);
            this.dg_ObjList.Name = "dg_ObjList";
            this.dg_ObjList.PreferredColumnWidth = 150;
            this.dg_ObjList.ReadOnly = true;
            this.dg_ObjList.RowHeaderWidth = 25;
            this.dg_ObjList.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_ObjList.Size = new System.Drawing.Size(483, 491);
            this.dg_ObjList.TabIndex = 0;
            this.dg_ObjList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_ObjList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_ObjList.CurrentCellChanged += new System.EventHandler(this.dg_ObjList_CurrentCellChanged);
            this.dg_ObjList.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_Index
            // 
            this.tp_Index.BackColor = System.Drawing.Color.White;
            this.tp_Index.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Index.Controls.Add(this.dg_TableIndex);
            this.tp_Index.Location = new System.Drawing.Point(4, 21);
            this.tp_Index.Name = "tp_Index";
            this.tp_Index.Size = new System.Drawing.Size(487, 495);
            this.tp_Index.TabIndex = 1;
            this.tp_Index.Text = " 索引";
            // 
            // dg_TableIndex
            // 
            this.dg_TableIndex.AllowDrop = true;
            this.dg_TableIndex.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_TableIndex.BackgroundColor = System.Drawing.Color.White;
            this.dg_TableIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_TableIndex.CaptionVisible = false;
            this.dg_TableIndex.DataMember = "";
            this.dg_TableIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_TableIndex.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableIndex.GridLineColor = System.Drawing.Color.White;
            this.dg_TableIndex.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableIndex.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_TableIndex.Location = new System.Drawing.Point(0, 0);
            this.dg_TableIndex.Name = "dg_TableIndex";
            this.dg_TableIndex.PreferredColumnWidth = 200;
            this.dg_TableIndex.ReadOnly = true;
            this.dg_TableIndex.RowHeaderWidth = 25;
            this.dg_TableIndex.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_TableIndex.Size = new System.Drawing.Size(483, 491);
            this.dg_TableIndex.TabIndex = 0;
            this.dg_TableIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_TableIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_TableIndex.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_Database
            // 
            this.tp_Database.BackColor = System.Drawing.Color.White;
            this.tp_Database.Controls.Add(this.dg_Db);
            this.tp_Database.Location = new System.Drawing.Point(4, 21);
            this.tp_Database.Name = "tp_Database";
            this.tp_Database.Size = new System.Drawing.Size(487, 495);
            this.tp_Database.TabIndex = 7;
            this.tp_Database.Text = "数据库";
            // 
            // dg_Db
            // 
            this.dg_Db.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_Db.BackgroundColor = System.Drawing.Color.White;
            this.dg_Db.CaptionBackColor = System.Drawing.Color.Gold;
            this.dg_Db.CaptionFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.dg_Db.CaptionForeColor = System.Drawing.Color.SlateBlue;
            this.dg_Db.DataMember = "";
            this.dg_Db.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Db.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_Db.GridLineColor = System.Drawing.Color.White;
            this.dg_Db.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_Db.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_Db.Location = new System.Drawing.Point(0, 0);
            this.dg_Db.Name = "dg_Db";
            this.dg_Db.PreferredColumnWidth = 100;
            this.dg_Db.ReadOnly = true;
            this.dg_Db.RowHeaderWidth = 25;
            this.dg_Db.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_Db.Size = new System.Drawing.Size(487, 495);
            this.dg_Db.TabIndex = 0;
            this.dg_Db.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgt_Db});
            this.dg_Db.Tag = "-1";
            this.dg_Db.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_Db.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_Db.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // dgt_Db
            // 
            this.dgt_Db.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dgt_Db.DataGrid = this.dg_Db;
            this.dgt_Db.GridLineColor = System.Drawing.Color.White;
            this.dgt_Db.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgt_Db.MappingName = "";
            this.dgt_Db.ReadOnly = true;
            // 
            // tp_AllObject
            // 
            this.tp_AllObject.BackColor = System.Drawing.Color.White;
            this.tp_AllObject.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_AllObject.Controls.Add(this.lv_Object);
            this.tp_AllObject.Location = new System.Drawing.Point(4, 21);
            this.tp_AllObject.Name = "tp_AllObject";
            this.tp_AllObject.Size = new System.Drawing.Size(487, 495);
            this.tp_AllObject.TabIndex = 8;
            this.tp_AllObject.Text = " 对象";
            // 
            // lv_Object
            // 
            this.lv_Object.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lv_Object.AllowColumnReorder = true;
            this.lv_Object.AllowDrop = true;
            this.lv_Object.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_Object.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewItem1.Tag = "TABLE";
            listViewItem2.Tag = "VIEW";
            listViewItem3.Tag = "PROCEDURE";
            listViewItem4.Tag = "FUNCTION";
            listViewItem5.Tag = "TRIGGER";
            listViewItem6.Tag = "USER";
            listViewItem7.Tag = "ROLE";
            listViewItem8.Tag = "RULE";
            listViewItem9.Tag = "DEFAULT";
            listViewItem10.Tag = "TYPE";
            listViewItem11.Tag = "FULLTEXT";
            this.lv_Object.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11});
            this.lv_Object.LargeImageList = this.Obj_image;
            this.lv_Object.Location = new System.Drawing.Point(0, 0);
            this.lv_Object.MultiSelect = false;
            this.lv_Object.Name = "lv_Object";
            this.lv_Object.Size = new System.Drawing.Size(483, 491);
            this.lv_Object.SmallImageList = this.Obj_image;
            this.lv_Object.StateImageList = this.Obj_image;
            this.lv_Object.TabIndex = 0;
            this.lv_Object.DoubleClick += new System.EventHandler(this.lv_Object_DoubleClick);
            // 
            // tp_Reference
            // 
            this.tp_Reference.BackColor = System.Drawing.Color.White;
            this.tp_Reference.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Reference.Controls.Add(this.dg_TableReference);
            this.tp_Reference.Location = new System.Drawing.Point(4, 21);
            this.tp_Reference.Name = "tp_Reference";
            this.tp_Reference.Size = new System.Drawing.Size(487, 495);
            this.tp_Reference.TabIndex = 9;
            this.tp_Reference.Text = " 引用";
            // 
            // dg_TableReference
            // 
            this.dg_TableReference.AllowDrop = true;
            this.dg_TableReference.AlternatingBackColor = System.Drawing.Color.Moccasin;
            this.dg_TableReference.BackgroundColor = System.Drawing.Color.White;
            this.dg_TableReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_TableReference.CaptionVisible = false;
            this.dg_TableReference.DataMember = "";
            this.dg_TableReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_TableReference.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableReference.GridLineColor = System.Drawing.Color.White;
            this.dg_TableReference.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_TableReference.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_TableReference.Location = new System.Drawing.Point(0, 0);
            this.dg_TableReference.Name = "dg_TableReference";
            this.dg_TableReference.PreferredColumnWidth = 150;
            this.dg_TableReference.ReadOnly = true;
            this.dg_TableReference.RowHeaderWidth = 25;
            this.dg_TableReference.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            this.dg_TableReference.Size = new System.Drawing.Size(483, 491);
            this.dg_TableReference.TabIndex = 0;
            this.dg_TableReference.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
            this.dg_TableReference.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
            this.dg_TableReference.MouseEnter += new System.EventHandler(this.HideRowNo);
            // 
            // tp_Personal
            // 
            this.tp_Personal.BackColor = System.Drawing.Color.White;
            this.tp_Personal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Personal.Controls.Add(this.tv_Personal);
            this.tp_Personal.Location = new System.Drawing.Point(4, 21);
            this.tp_Personal.Name = "tp_Personal";
            this.tp_Personal.Size = new System.Drawing.Size(219, 495);
            this.tp_Personal.TabIndex = 2;
            this.tp_Personal.Text = "收藏夹";
            // 
            // tv_Personal
            // 
            this.tv_Personal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Personal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Personal.HideSelection = false;
            this.tv_Personal.ImageList = this.Obj_image;
            this.tv_Personal.Location = new System.Drawing.Point(0, 0);
            this.tv_Personal.Name = "tv_Personal";
            this.tv_Personal.ShowRootLines = false;
            this.tv_Personal.Size = new System.Drawing.Size(215, 491);
            this.tv_Personal.TabIndex = 0;
            this.tv_Personal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Personal_MouseDown);
            this.tv_Personal.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Personal_Select);
            this.tv_Personal.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Personal_AfterLabelEdit);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.tc_Tree);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(216, 515);
            this.panel3.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tb_Main_Bar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 28);
            this.panel1.TabIndex = 4;
            // 
            // tb_Main_Bar
            // 
            this.tb_Main_Bar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb_Main_Bar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Main_Bar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbb_Main_Seperate1,
            this.tbb_Main_Seperate2,
            this.tbb_Create_Obj,
            this.tbb_Obj_Delete,
            this.tbb_Obj_Refresh,
            this.tbb_Export_List,
            this.tbb_Main_Seperate3,
            this.tbb_Create_Db,
            this.tbb_Backup_Db,
            this.tbb_Recover_Db,
            this.tbb_Detach_Db,
            this.tbb_Attach_Db,
            this.tbb_Main_Seperate4,
            this.tbb_Sql_Edit,
            this.tbb_Import,
            this.tbb_Export,
            this.tbb_Create_Script});
            this.tb_Main_Bar.Divider = false;
            this.tb_Main_Bar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Main_Bar.DropDownArrows = true;
            this.tb_Main_Bar.ImageList = this.il_Main;
            this.tb_Main_Bar.Location = new System.Drawing.Point(0, 0);
            this.tb_Main_Bar.Name = "tb_Main_Bar";
            this.tb_Main_Bar.ShowToolTips = true;
            this.tb_Main_Bar.Size = new System.Drawing.Size(704, 27);
            this.tb_Main_Bar.TabIndex = 0;
            this.tb_Main_Bar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_Main_Bar_ButtonClick);
            // 
            // tbb_Main_Seperate1
            // 
            this.tbb_Main_Seperate1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Main_Seperate2
            // 
            this.tbb_Main_Seperate2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Create_Obj
            // 
            this.tbb_Create_Obj.ImageIndex = 0;
            this.tbb_Create_Obj.ToolTipText = "新建对象";
            // 
            // tbb_Obj_Delete
            // 
            this.tbb_Obj_Delete.ImageIndex = 1;
            this.tbb_Obj_Delete.ToolTipText = "删除";
            // 
            // tbb_Obj_Refresh
            // 
            this.tbb_Obj_Refresh.ImageIndex = 2;
            this.tbb_Obj_Refresh.ToolTipText = "刷新";
            // 
            // tbb_Export_List
            // 
            this.tbb_Export_List.ImageIndex = 3;
            this.tbb_Export_List.ToolTipText = "导出列表";
            // 
            // tbb_Main_Seperate3
            // 
            this.tbb_Main_Seperate3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Create_Db
            // 
            this.tbb_Create_Db.ImageIndex = 4;
            this.tbb_Create_Db.ToolTipText = "新建数据库";
            // 
            // tbb_Backup_Db
            // 
            this.tbb_Backup_Db.ImageIndex = 5;
            this.tbb_Backup_Db.ToolTipText = "备份数据库";
            // 
            // tbb_Recover_Db
            // 
            this.tbb_Recover_Db.ImageIndex = 6;
            this.tbb_Recover_Db.ToolTipText = "恢复数据库";
            // 
            // tbb_Detach_Db
            // 
            this.tbb_Detach_Db.ImageIndex = 7;
            this.tbb_Detach_Db.ToolTipText = "分离数据库";
            // 
            // tbb_Attach_Db
            // 
            this.tbb_Attach_Db.ImageIndex = 8;
            this.tbb_Attach_Db.ToolTipText = "附加数据库";
            // 
            // tbb_Main_Seperate4
            // 
            this.tbb_Main_Seperate4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Sql_Edit
            // 
            this.tbb_Sql_Edit.ImageIndex = 9;
            this.tbb_Sql_Edit.ToolTipText = "代码编辑器";
            // 
            // tbb_Import
            // 
            this.tbb_Import.ImageIndex = 10;
            this.tbb_Import.ToolTipText = "导入";
            // 
            // tbb_Export
            // 
            this.tbb_Export.ImageIndex = 11;
            this.tbb_Export.ToolTipText = "导出";
            // 
            // tbb_Create_Script
            // 
            this.tbb_Create_Script.ImageIndex = 12;
            this.tbb_Create_Script.ToolTipText = "生成代码";
            // 
            // il_Main
            // 
            this.il_Main.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_Main.ImageSize = new System.Drawing.Size(16, 16);
            this.il_Main.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Main.ImageStream")));
            this.il_Main.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.sb_Main_Bar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 543);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(704, 22);
            this.panel2.TabIndex = 5;
            // 
            // sb_Main_Bar
            // 
            this.sb_Main_Bar.Location = new System.Drawing.Point(0, 0);
            this.sb_Main_Bar.Name = "sb_Main_Bar";
            this.sb_Main_Bar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbp_Obj_Type,
            this.sbp_Obj_Count,
            this.sbp_Login});
            this.sb_Main_Bar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sb_Main_Bar.ShowPanels = true;
            this.sb_Main_Bar.Size = new System.Drawing.Size(704, 22);
            this.sb_Main_Bar.TabIndex = 0;
            // 
            // sbp_Obj_Type
            // 
            this.sbp_Obj_Type.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbp_Obj_Type.ToolTipText = "选定对象类型";
            this.sbp_Obj_Type.Width = 338;
            // 
            // sbp_Obj_Count
            // 
            this.sbp_Obj_Count.ToolTipText = "对象数量";
            this.sbp_Obj_Count.Width = 200;
            // 
            // sbp_Login
            // 
            this.sbp_Login.ToolTipText = "登录名";
            this.sbp_Login.Width = 150;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Control;
            this.splitter1.Location = new System.Drawing.Point(216, 28);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 515);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.tc_Detail);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(219, 28);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(485, 515);
            this.panel4.TabIndex = 8;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 500;
            this.toolTip.InitialDelay = 800;
            this.toolTip.ReshowDelay = 100;
            // 
            // cm_GridEdit
            // 
            this.cm_GridEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_GridEdit_Refresh,
            this.mi_GridEdit_DelAll,
            this.mi_GridEdit_Seperate1,
            this.mi_GridEdit_First,
            this.mi_GridEdit_Last,
            this.mi_GridEdit_Pre,
            this.mi_GridEdit_Next,
            this.mi_GridEdit_Seperate2,
            this.mi_GridEdit_RowNo,
            this.mi_GridEdit_Insert,
            this.mi_GridEdit_Delete});
            // 
            // mi_GridEdit_Refresh
            // 
            this.mi_GridEdit_Refresh.Index = 0;
            this.mi_GridEdit_Refresh.Text = "刷新 (&R)";
            this.mi_GridEdit_Refresh.Click += new System.EventHandler(this.mi_GridEdit_Refresh_Click);
            // 
            // mi_GridEdit_DelAll
            // 
            this.mi_GridEdit_DelAll.Enabled = false;
            this.mi_GridEdit_DelAll.Index = 1;
            this.mi_GridEdit_DelAll.Text = "清除结果 (&U)";
            this.mi_GridEdit_DelAll.Click += new System.EventHandler(this.mi_GridEdit_DelAll_Click);
            // 
            // mi_GridEdit_Seperate1
            // 
            this.mi_GridEdit_Seperate1.Index = 2;
            this.mi_GridEdit_Seperate1.Text = "-";
            // 
            // mi_GridEdit_First
            // 
            this.mi_GridEdit_First.Index = 3;
            this.mi_GridEdit_First.Text = "第一行 (&F)";
            this.mi_GridEdit_First.Click += new System.EventHandler(this.mi_GridEdit_First_Click);
            // 
            // mi_GridEdit_Last
            // 
            this.mi_GridEdit_Last.Index = 4;
            this.mi_GridEdit_Last.Text = "最后一行 (&L)";
            this.mi_GridEdit_Last.Click += new System.EventHandler(this.mi_GridEdit_Last_Click);
            // 
            // mi_GridEdit_Pre
            // 
            this.mi_GridEdit_Pre.Index = 5;
            this.mi_GridEdit_Pre.Text = "前一行 (&P)";
            this.mi_GridEdit_Pre.Click += new System.EventHandler(this.mi_GridEdit_Pre_Click);
            // 
            // mi_GridEdit_Next
            // 
            this.mi_GridEdit_Next.Index = 6;
            this.mi_GridEdit_Next.Text = "后一行 (&N)";
            this.mi_GridEdit_Next.Click += new System.EventHandler(this.mi_GridEdit_Next_Click);
            // 
            // mi_GridEdit_Seperate2
            // 
            this.mi_GridEdit_Seperate2.Index = 7;
            this.mi_GridEdit_Seperate2.Text = "-";
            // 
            // mi_GridEdit_RowNo
            // 
            this.mi_GridEdit_RowNo.Index = 8;
            this.mi_GridEdit_RowNo.Text = "跳到行... (&H)";
            this.mi_GridEdit_RowNo.Click += new System.EventHandler(this.mi_GridEdit_RowNo_Click);
            // 
            // mi_GridEdit_Insert
            // 
            this.mi_GridEdit_Insert.Enabled = false;
            this.mi_GridEdit_Insert.Index = 9;
            this.mi_GridEdit_Insert.Text = "添加行 (&I)";
            this.mi_GridEdit_Insert.Click += new System.EventHandler(this.mi_GridEdit_Insert_Click);
            // 
            // mi_GridEdit_Delete
            // 
            this.mi_GridEdit_Delete.Enabled = false;
            this.mi_GridEdit_Delete.Index = 10;
            this.mi_GridEdit_Delete.Text = "删除行 (&D)";
            this.mi_GridEdit_Delete.Click += new System.EventHandler(this.mi_GridEdit_Delete_Click);
            // 
            // toolTip_ShowContent
            // 
            this.toolTip_ShowContent.AutomaticDelay = 10;
            this.toolTip_ShowContent.AutoPopDelay = 5000;
            this.toolTip_ShowContent.InitialDelay = 10;
            this.toolTip_ShowContent.ReshowDelay = 10;
            // 
            // cm_Obj_Admin
            // 
            this.cm_Obj_Admin.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_Create,
            this.mi_Seperate1,
            this.mi_Obj_Create,
            this.mi_Obj_Task,
            this.mi_Seperate2,
            this.mi_Obj_Delete,
            this.mi_Obj_Rename,
            this.mi_Obj_Refresh,
            this.mi_Obj_Seperate3,
            this.mi_Obj_Help});
            // 
            // mi_Create
            // 
            this.mi_Create.Index = 0;
            this.mi_Create.Text = "新建";
            this.mi_Create.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Seperate1
            // 
            this.mi_Seperate1.Index = 1;
            this.mi_Seperate1.Text = "-";
            // 
            // mi_Obj_Create
            // 
            this.mi_Obj_Create.Index = 2;
            this.mi_Obj_Create.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_Obj_Table,
            this.mi_Obj_View,
            this.mi_Obj_Seperate1,
            this.mi_Obj_Proc,
            this.mi_Obj_Func,
            this.mi_Obj_Trigger,
            this.mi_Obj_Seperate2,
            this.mi_Obj_User,
            this.mi_Obj_Role,
            this.mi_Obj_Seperate4,
            this.mi_Obj_Rule,
            this.mi_Obj_Default,
            this.mi_Obj_Type,
            this.mi_Obj_FullText});
            this.mi_Obj_Create.Text = "新建 (&N)";
            // 
            // mi_Obj_Table
            // 
            this.mi_Obj_Table.Index = 0;
            this.mi_Obj_Table.Text = "表 (&T)";
            this.mi_Obj_Table.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_View
            // 
            this.mi_Obj_View.Index = 1;
            this.mi_Obj_View.Text = "视图 (&V)";
            this.mi_Obj_View.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Seperate1
            // 
            this.mi_Obj_Seperate1.Index = 2;
            this.mi_Obj_Seperate1.Text = "-";
            // 
            // mi_Obj_Proc
            // 
            this.mi_Obj_Proc.Index = 3;
            this.mi_Obj_Proc.Text = "存储过程 (&P)";
            this.mi_Obj_Proc.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Func
            // 
            this.mi_Obj_Func.Index = 4;
            this.mi_Obj_Func.Text = "函数 (&F)";
            this.mi_Obj_Func.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Trigger
            // 
            this.mi_Obj_Trigger.Index = 5;
            this.mi_Obj_Trigger.Text = "触发器 (&G)";
            this.mi_Obj_Trigger.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Seperate2
            // 
            this.mi_Obj_Seperate2.Index = 6;
            this.mi_Obj_Seperate2.Text = "-";
            // 
            // mi_Obj_User
            // 
            this.mi_Obj_User.Index = 7;
            this.mi_Obj_User.Text = "用户 (&U)";
            this.mi_Obj_User.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Role
            // 
            this.mi_Obj_Role.Index = 8;
            this.mi_Obj_Role.Text = "角色 (&R)";
            this.mi_Obj_Role.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Seperate4
            // 
            this.mi_Obj_Seperate4.Index = 9;
            this.mi_Obj_Seperate4.Text = "-";
            // 
            // mi_Obj_Rule
            // 
            this.mi_Obj_Rule.Index = 10;
            this.mi_Obj_Rule.Text = "规则 (&L)";
            this.mi_Obj_Rule.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Default
            // 
            this.mi_Obj_Default.Index = 11;
            this.mi_Obj_Default.Text = "默认值 (&D)";
            this.mi_Obj_Default.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Type
            // 
            this.mi_Obj_Type.Index = 12;
            this.mi_Obj_Type.Text = "自定义类型 (&T)";
            this.mi_Obj_Type.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_FullText
            // 
            this.mi_Obj_FullText.Index = 13;
            this.mi_Obj_FullText.Text = "全文目录 (&C)";
            this.mi_Obj_FullText.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Task
            // 
            this.mi_Obj_Task.Index = 3;
            this.mi_Obj_Task.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_Obj_Import,
            this.mi_Obj_Export,
            this.mi_Obj_Script,
            this.mi_Obj_Saperate1,
            this.mi_Obj_Backup,
            this.mi_Obj_Restore,
            this.mi_Obj_Detach,
            this.mi_Obj_Attach});
            this.mi_Obj_Task.Text = "操作任务 (&T)";
            // 
            // mi_Obj_Import
            // 
            this.mi_Obj_Import.Index = 0;
            this.mi_Obj_Import.Text = "导入 (&I)";
            this.mi_Obj_Import.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Export
            // 
            this.mi_Obj_Export.Index = 1;
            this.mi_Obj_Export.Text = "导出 (&E)";
            this.mi_Obj_Export.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Script
            // 
            this.mi_Obj_Script.Index = 2;
            this.mi_Obj_Script.Text = "生成代码文件 (&S)";
            this.mi_Obj_Script.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Saperate1
            // 
            this.mi_Obj_Saperate1.Index = 3;
            this.mi_Obj_Saperate1.Text = "-";
            // 
            // mi_Obj_Backup
            // 
            this.mi_Obj_Backup.Index = 4;
            this.mi_Obj_Backup.Text = "备份数据库 (&B)";
            this.mi_Obj_Backup.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Restore
            // 
            this.mi_Obj_Restore.Index = 5;
            this.mi_Obj_Restore.Text = "恢复数据库 (&R)";
            this.mi_Obj_Restore.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Detach
            // 
            this.mi_Obj_Detach.Index = 6;
            this.mi_Obj_Detach.Text = "分离数据库 (&D)";
            this.mi_Obj_Detach.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Attach
            // 
            this.mi_Obj_Attach.Index = 7;
            this.mi_Obj_Attach.Text = "附加数据库 (&A)";
            this.mi_Obj_Attach.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Seperate2
            // 
            this.mi_Seperate2.Index = 4;
            this.mi_Seperate2.Text = "-";
            // 
            // mi_Obj_Delete
            // 
            this.mi_Obj_Delete.Index = 5;
            this.mi_Obj_Delete.Text = "删除 (&D)";
            this.mi_Obj_Delete.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Rename
            // 
            this.mi_Obj_Rename.Index = 6;
            this.mi_Obj_Rename.Text = "重命名 (&M)";
            this.mi_Obj_Rename.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Refresh
            // 
            this.mi_Obj_Refresh.Index = 7;
            this.mi_Obj_Refresh.Text = "刷新 (&R)";
            this.mi_Obj_Refresh.Click += new System.EventHandler(this.Object_Right_Click);
            // 
            // mi_Obj_Seperate3
            // 
            this.mi_Obj_Seperate3.Index = 8;
            this.mi_Obj_Seperate3.Text = "-";
            // 
            // mi_Obj_Help
            // 
            this.mi_Obj_Help.Index = 9;
            this.mi_Obj_Help.Text = "帮助 (&H)";
            // 
            // cm_Xml_Admin
            // 
            this.cm_Xml_Admin.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mi_Xml_Add,
            this.mi_Xml_Del,
            this.mi_Xml_Del_All,
            this.mi_Xml_Saperate1,
            this.mi_Xml_Rename,
            this.mi_Xml_Refresh,
            this.mi_Xml_Saperate2,
            this.mi_Xml_Help});
            // 
            // mi_Xml_Add
            // 
            this.mi_Xml_Add.Index = 0;
            this.mi_Xml_Add.Text = "添加 (&A)...";
            this.mi_Xml_Add.Click += new System.EventHandler(this.Temp_Right_Click);
            // 
            // mi_Xml_Del
            // 
            this.mi_Xml_Del.Index = 1;
            this.mi_Xml_Del.Text = "删除 (&D)";
            this.mi_Xml_Del.Click += new System.EventHandler(this.Temp_Right_Click);
            // 
            // mi_Xml_Del_All
            // 
            this.mi_Xml_Del_All.Index = 2;
            this.mi_Xml_Del_All.Text = "删除全部子节点 (&C)";
            this.mi_Xml_Del_All.Click += new System.EventHandler(this.Temp_Right_Click);
            // 
            // mi_Xml_Saperate1
            // 
            this.mi_Xml_Saperate1.Index = 3;
            this.mi_Xml_Saperate1.Text = "-";
            // 
            // mi_Xml_Rename
            // 
            this.mi_Xml_Rename.Index = 4;
            this.mi_Xml_Rename.Text = "重命名 (&M)";
            this.mi_Xml_Rename.Click += new System.EventHandler(this.Temp_Right_Click);
            // 
            // mi_Xml_Refresh
            // 
            this.mi_Xml_Refresh.Index = 5;
            this.mi_Xml_Refresh.Text = "刷新 (&R)";
            this.mi_Xml_Refresh.Click += new System.EventHandler(this.Temp_Right_Click);
            // 
            // mi_Xml_Saperate2
            // 
            this.mi_Xml_Saperate2.Index = 6;
            this.mi_Xml_Saperate2.Text = "-";
            // 
            // mi_Xml_Help
            // 
            this.mi_Xml_Help.Index = 7;
            this.mi_Xml_Help.Text = "帮助 (&H)";
            // 
            // SQL_Form
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.ClientSize = new System.Drawing.Size(704, 565);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.HelpButton = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "SQL_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Admin For SQLServer";
            this.TransparencyKey = System.Drawing.Color.Brown;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.SQL_Form_Closing);
            this.Load += new System.EventHandler(this.SQL_Form_Load);
            this.tc_Tree.ResumeLayout(false);
            this.tp_Object.ResumeLayout(false);
            this.tp_templete.ResumeLayout(false);
            this.tc_Detail.ResumeLayout(false);
            this.tp_Server.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_server)).EndInit();
            this.tp_UserRole.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_UserRoleUser)).EndInit();
            this.tp_UserPriv.ResumeLayout(false);
            this.panel_UserPriv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_UserPriv)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel_UserPrivCol.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_UserPrivCol)).EndInit();
            this.panel7.ResumeLayout(false);
            this.tp_PersonalContent.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.tp_RoleUser.ResumeLayout(false);
            this.panel_RoleUser.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel_RoleUser_Role.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_RoleUser_Role)).EndInit();
            this.tp_Columns.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Column)).EndInit();
            this.panel14.ResumeLayout(false);
            this.tp_Data.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableData)).EndInit();
            this.panel12.ResumeLayout(false);
            this.tp_Script.ResumeLayout(false);
            this.tp_DbFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_DbFile)).EndInit();
            this.tp_TempAll.ResumeLayout(false);
            this.tp_Constraints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableConstraint)).EndInit();
            this.tp_Dependence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableDepend)).EndInit();
            this.tp_ObjectList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_ObjList)).EndInit();
            this.tp_Index.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableIndex)).EndInit();
            this.tp_Database.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Db)).EndInit();
            this.tp_AllObject.ResumeLayout(false);
            this.tp_Reference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_TableReference)).EndInit();
            this.tp_Personal.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Obj_Type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Obj_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Login)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
