using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace CommonETL
{
	public partial class ETL_Form : System.Windows.Forms.Form
	{
		#region 控件声明
		/// <summary>
		/// Builds every control; SuspendLayout/ResumeLayout pairs keep layout from running
		/// mid-setup.
		/// </summary>
		private void InitializeComponent() 
        {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ETL_Form));
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("数据源", 3);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("作业", 4);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("转换函数", 5);
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.File = new System.Windows.Forms.MenuItem();
			this.Edit = new System.Windows.Forms.MenuItem();
			this.mi_Edit_Copy = new System.Windows.Forms.MenuItem();
			this.mi_Edit_SelectAll = new System.Windows.Forms.MenuItem();
			this.mi_Edit_Seperate1 = new System.Windows.Forms.MenuItem();
			this.mi_Edit_Delete = new System.Windows.Forms.MenuItem();
			this.mi_Edit_Seperate2 = new System.Windows.Forms.MenuItem();
			this.mi_Edit_Find = new System.Windows.Forms.MenuItem();
			this.mi_Edit_Replace = new System.Windows.Forms.MenuItem();
			this.Create = new System.Windows.Forms.MenuItem();
			this.mi_Create_Source = new System.Windows.Forms.MenuItem();
			this.mi_Create_Job = new System.Windows.Forms.MenuItem();
			this.mi_Create_Seperate1 = new System.Windows.Forms.MenuItem();
			this.mi_Create_Web = new System.Windows.Forms.MenuItem();
			this.mi_Create_Dll = new System.Windows.Forms.MenuItem();
			this.View = new System.Windows.Forms.MenuItem();
			this.mi_Refresh = new System.Windows.Forms.MenuItem();
			this.mi_View_Seperate1 = new System.Windows.Forms.MenuItem();
			this.mi_Export_List = new System.Windows.Forms.MenuItem();
			this.Tool = new System.Windows.Forms.MenuItem();
			this.mi_Export_Log = new System.Windows.Forms.MenuItem();
			this.mi_Saper1 = new System.Windows.Forms.MenuItem();
			this.mi_Option = new System.Windows.Forms.MenuItem();
			this.mi_Define = new System.Windows.Forms.MenuItem();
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
			this.tp_AllObject = new System.Windows.Forms.TabPage();
			this.lv_Object = new System.Windows.Forms.ListView();
			this.tp_Job = new System.Windows.Forms.TabPage();
			this.panel5 = new System.Windows.Forms.Panel();
			this.pl_Job_Design = new CommonETL.DesignPanel();
			this.vsb_Job_Design = new System.Windows.Forms.VScrollBar();
			this.hsb_Job_Design = new System.Windows.Forms.HScrollBar();
			this.panel12 = new System.Windows.Forms.Panel();
			this.tb_Job_Design = new System.Windows.Forms.ToolBar();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.tbb_Save = new System.Windows.Forms.ToolBarButton();
			this.tbb_Delete = new System.Windows.Forms.ToolBarButton();
			this.tbb_Analyze = new System.Windows.Forms.ToolBarButton();
			this.tbb_Start = new System.Windows.Forms.ToolBarButton();
			this.tbb_saperate1 = new System.Windows.Forms.ToolBarButton();
			this.tbb_Select = new System.Windows.Forms.ToolBarButton();
			this.tbb_Move = new System.Windows.Forms.ToolBarButton();
			this.tbb_Zoom_Out = new System.Windows.Forms.ToolBarButton();
			this.tbb_Zoom_In = new System.Windows.Forms.ToolBarButton();
			this.tbb_saperate2 = new System.Windows.Forms.ToolBarButton();
			this.tbb_Db_Source = new System.Windows.Forms.ToolBarButton();
			this.tbb_Text_Source = new System.Windows.Forms.ToolBarButton();
			this.tbb_saperate3 = new System.Windows.Forms.ToolBarButton();
			this.tbb_Sql_Task = new System.Windows.Forms.ToolBarButton();
			this.tbb_Web_Task = new System.Windows.Forms.ToolBarButton();
			this.tbb_Dll_Task = new System.Windows.Forms.ToolBarButton();
			this.tbb_saperate4 = new System.Windows.Forms.ToolBarButton();
			this.tbb_Line_Task = new System.Windows.Forms.ToolBarButton();
			this.tbb_Db_Target = new System.Windows.Forms.ToolBarButton();
			this.il_ToolbarImage = new System.Windows.Forms.ImageList(this.components);
			this.tp_ObjectList = new System.Windows.Forms.TabPage();
			this.dg_ObjList = new System.Windows.Forms.DataGrid();
			this.tp_Attribute = new System.Windows.Forms.TabPage();
			this.rtb_Attribute = new System.Windows.Forms.RichTextBox();
			this.rtb_TableScript = new System.Windows.Forms.RichTextBox();
			this.tp_JobLog = new System.Windows.Forms.TabPage();
			this.rtb_Log = new System.Windows.Forms.RichTextBox();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.lv_Log = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.cm_Del_Log = new System.Windows.Forms.ContextMenu();
			this.mi_Del_Log = new System.Windows.Forms.MenuItem();
			this.tp_TempAll = new System.Windows.Forms.TabPage();
			this.rtb_TempContent = new System.Windows.Forms.RichTextBox();
			this.tp_PersonalContent = new System.Windows.Forms.TabPage();
			this.rtb_Personal_Content = new System.Windows.Forms.RichTextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.panel20 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.bt_Save = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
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
			this.tbb_Create_Source = new System.Windows.Forms.ToolBarButton();
			this.tbb_Create_Job = new System.Windows.Forms.ToolBarButton();
			this.tbb_Create_Web = new System.Windows.Forms.ToolBarButton();
			this.tbb_Create_Dll = new System.Windows.Forms.ToolBarButton();
			this.tbb_Main_Seperate4 = new System.Windows.Forms.ToolBarButton();
			this.tbb_Start_Job = new System.Windows.Forms.ToolBarButton();
			this.tbb_Stop_Job = new System.Windows.Forms.ToolBarButton();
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
			this.mi_Obj_Update = new System.Windows.Forms.MenuItem();
			this.mi_Seperate2 = new System.Windows.Forms.MenuItem();
			this.mi_Job_Start = new System.Windows.Forms.MenuItem();
			this.mi_Job_Stop = new System.Windows.Forms.MenuItem();
			this.mi_Obj_Seperate1 = new System.Windows.Forms.MenuItem();
			this.mi_Obj_Delete = new System.Windows.Forms.MenuItem();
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
			this.il_Job_Design = new System.Windows.Forms.ImageList(this.components);
			this.tc_Tree.SuspendLayout();
			this.tp_Object.SuspendLayout();
			this.tp_templete.SuspendLayout();
			this.tc_Detail.SuspendLayout();
			this.tp_AllObject.SuspendLayout();
			this.tp_Job.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel12.SuspendLayout();
			this.tp_ObjectList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_ObjList)).BeginInit();
			this.tp_Attribute.SuspendLayout();
			this.tp_JobLog.SuspendLayout();
			this.tp_TempAll.SuspendLayout();
			this.tp_PersonalContent.SuspendLayout();
			this.panel20.SuspendLayout();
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
			// mi_Edit_Seperate2
			// 
			this.mi_Edit_Seperate2.Index = 4;
			this.mi_Edit_Seperate2.Text = "-";
			// 
			// mi_Edit_Find
			// 
			this.mi_Edit_Find.Index = 5;
			this.mi_Edit_Find.Text = "查找对象 (&F)...";
			this.mi_Edit_Find.Click += new System.EventHandler(this.mi_Edit_Find_Click);
			// 
			// mi_Edit_Replace
			// 
			this.mi_Edit_Replace.Enabled = false;
			this.mi_Edit_Replace.Index = 6;
			this.mi_Edit_Replace.Text = "替换 (&R)...";
			// 
			// Create
			// 
			this.Create.Index = 2;
			this.Create.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.mi_Create_Source,
																				   this.mi_Create_Job,
																				   this.mi_Create_Seperate1,
																				   this.mi_Create_Web,
																				   this.mi_Create_Dll});
			this.Create.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
			this.Create.Text = "新建";
			// 
			// mi_Create_Source
			// 
			this.mi_Create_Source.Index = 0;
			this.mi_Create_Source.Text = "数据源 (&S)                          ";
			this.mi_Create_Source.Click += new System.EventHandler(this.mi_Create_Source_Click);
			// 
			// mi_Create_Job
			// 
			this.mi_Create_Job.Index = 1;
			this.mi_Create_Job.Text = "作业 (&J)";
			this.mi_Create_Job.Click += new System.EventHandler(this.mi_Create_Job_Click);
			// 
			// mi_Create_Seperate1
			// 
			this.mi_Create_Seperate1.Index = 2;
			this.mi_Create_Seperate1.Text = "-";
			// 
			// mi_Create_Web
			// 
			this.mi_Create_Web.Index = 3;
			this.mi_Create_Web.Text = "Web Service (&W)";
			this.mi_Create_Web.Click += new System.EventHandler(this.mi_Create_Web_Click);
			// 
			// mi_Create_Dll
			// 
			this.mi_Create_Dll.Index = 4;
			this.mi_Create_Dll.Text = "动态链接库 (&D)";
			this.mi_Create_Dll.Click += new System.EventHandler(this.mi_Create_Func_Click);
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
																				 this.mi_Export_Log,
																				 this.mi_Saper1,
																				 this.mi_Option,
																				 this.mi_Define});
			this.Tool.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
			this.Tool.Text = "工具";
			// 
			// mi_Export_Log
			// 
			this.mi_Export_Log.Index = 0;
			this.mi_Export_Log.Text = "导出日志 (&L)";
			// 
			// mi_Saper1
			// 
			this.mi_Saper1.Index = 1;
			this.mi_Saper1.Text = "-";
			// 
			// mi_Option
			// 
			this.mi_Option.Index = 2;
			this.mi_Option.Text = "选项 (&O)...";
			this.mi_Option.Click += new System.EventHandler(this.mi_Option_Click);
			// 
			// mi_Define
			// 
			this.mi_Define.Index = 3;
			this.mi_Define.Text = "自定义 (&D)...";
			this.mi_Define.Click += new System.EventHandler(this.mi_Define_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 5;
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
			this.tc_Tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tc_Tree.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tp_Object,
																				  this.tp_templete,
																				  this.tp_Personal});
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
			this.tp_Object.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tv_Object});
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
			this.tv_Object.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Object_Select);
			this.tv_Object.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Object_MouseDown);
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
			this.tp_templete.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tv_Temp});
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
			this.tc_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tc_Detail.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tp_AllObject,
																					this.tp_Job,
																					this.tp_ObjectList,
																					this.tp_Attribute,
																					this.tp_JobLog,
																					this.tp_TempAll,
																					this.tp_PersonalContent});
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
			// tp_AllObject
			// 
			this.tp_AllObject.BackColor = System.Drawing.Color.White;
			this.tp_AllObject.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tp_AllObject.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lv_Object});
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
			listViewItem1.Tag = "SOURCE";
			listViewItem2.Tag = "JOB";
			listViewItem3.Tag = "FUNCTION";
			this.lv_Object.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  listViewItem1,
																					  listViewItem2,
																					  listViewItem3});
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
			// tp_Job
			// 
			this.tp_Job.BackColor = System.Drawing.Color.White;
			this.tp_Job.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panel5,
																				 this.panel12});
			this.tp_Job.Location = new System.Drawing.Point(4, 21);
			this.tp_Job.Name = "tp_Job";
			this.tp_Job.Size = new System.Drawing.Size(487, 495);
			this.tp_Job.TabIndex = 3;
			this.tp_Job.Text = " 设计";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.pl_Job_Design,
																				 this.vsb_Job_Design,
																				 this.hsb_Job_Design});
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 28);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(487, 467);
			this.panel5.TabIndex = 4;
			// 
			// pl_Job_Design
			// 
			this.pl_Job_Design.BackColor = System.Drawing.Color.White;
			this.pl_Job_Design.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Job_Design.Location = new System.Drawing.Point(0, 0);
			this.pl_Job_Design.Name = "pl_Job_Design";
			this.pl_Job_Design.Size = new System.Drawing.Size(466, 446);
			this.pl_Job_Design.TabIndex = 3;
			this.pl_Job_Design.Tag = "0";
			// 
			// vsb_Job_Design
			// 
			this.vsb_Job_Design.Dock = System.Windows.Forms.DockStyle.Right;
			this.vsb_Job_Design.LargeChange = 20;
			this.vsb_Job_Design.Location = new System.Drawing.Point(466, 0);
			this.vsb_Job_Design.Maximum = 200;
			this.vsb_Job_Design.Name = "vsb_Job_Design";
			this.vsb_Job_Design.Size = new System.Drawing.Size(17, 446);
			this.vsb_Job_Design.SmallChange = 2;
			this.vsb_Job_Design.TabIndex = 2;
			this.vsb_Job_Design.Value = 100;
			this.vsb_Job_Design.ValueChanged += new System.EventHandler(this.vsb_Job_Design_ValueChanged);
			// 
			// hsb_Job_Design
			// 
			this.hsb_Job_Design.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hsb_Job_Design.LargeChange = 20;
			this.hsb_Job_Design.Location = new System.Drawing.Point(0, 446);
			this.hsb_Job_Design.Maximum = 200;
			this.hsb_Job_Design.Name = "hsb_Job_Design";
			this.hsb_Job_Design.Size = new System.Drawing.Size(483, 17);
			this.hsb_Job_Design.SmallChange = 2;
			this.hsb_Job_Design.TabIndex = 1;
			this.hsb_Job_Design.Value = 100;
			this.hsb_Job_Design.ValueChanged += new System.EventHandler(this.hsb_Job_Design_ValueChanged);
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.SystemColors.Control;
			this.panel12.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tb_Job_Design});
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(487, 28);
			this.panel12.TabIndex = 3;
			// 
			// tb_Job_Design
			// 
			this.tb_Job_Design.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tb_Job_Design.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							  this.toolBarButton2,
																							  this.toolBarButton5,
																							  this.tbb_Save,
																							  this.tbb_Delete,
																							  this.tbb_Analyze,
																							  this.tbb_Start,
																							  this.tbb_saperate1,
																							  this.tbb_Select,
																							  this.tbb_Move,
																							  this.tbb_Zoom_Out,
																							  this.tbb_Zoom_In,
																							  this.tbb_saperate2,
																							  this.tbb_Db_Source,
																							  this.tbb_Text_Source,
																							  this.tbb_saperate3,
																							  this.tbb_Sql_Task,
																							  this.tbb_Web_Task,
																							  this.tbb_Dll_Task,
																							  this.tbb_saperate4,
																							  this.tbb_Line_Task,
																							  this.tbb_Db_Target});
			this.tb_Job_Design.ButtonSize = new System.Drawing.Size(23, 22);
			this.tb_Job_Design.DropDownArrows = true;
			this.tb_Job_Design.ImageList = this.il_ToolbarImage;
			this.tb_Job_Design.Location = new System.Drawing.Point(0, 0);
			this.tb_Job_Design.Name = "tb_Job_Design";
			this.tb_Job_Design.ShowToolTips = true;
			this.tb_Job_Design.Size = new System.Drawing.Size(487, 28);
			this.tb_Job_Design.TabIndex = 0;
			this.tb_Job_Design.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_Job_Design_ButtonClick);
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Enabled = false;
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton2.Tag = "toolBarButton2";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton5.Tag = "toolBarButton5";
			// 
			// tbb_Save
			// 
			this.tbb_Save.ImageIndex = 0;
			this.tbb_Save.Tag = "tbb_Save";
			this.tbb_Save.ToolTipText = "保存";
			// 
			// tbb_Delete
			// 
			this.tbb_Delete.ImageIndex = 1;
			this.tbb_Delete.Tag = "tbb_Delete";
			this.tbb_Delete.ToolTipText = "删除";
			// 
			// tbb_Analyze
			// 
			this.tbb_Analyze.ImageIndex = 2;
			this.tbb_Analyze.Tag = "tbb_Analyze";
			this.tbb_Analyze.ToolTipText = "分析";
			// 
			// tbb_Start
			// 
			this.tbb_Start.ImageIndex = 3;
			this.tbb_Start.Tag = "tbb_Start";
			this.tbb_Start.ToolTipText = "执行";
			// 
			// tbb_saperate1
			// 
			this.tbb_saperate1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbb_saperate1.Tag = "tbb_saperate1";
			// 
			// tbb_Select
			// 
			this.tbb_Select.ImageIndex = 4;
			this.tbb_Select.Tag = "tbb_Select";
			this.tbb_Select.ToolTipText = "选择";
			// 
			// tbb_Move
			// 
			this.tbb_Move.ImageIndex = 5;
			this.tbb_Move.Tag = "tbb_Move";
			this.tbb_Move.ToolTipText = "移动";
			// 
			// tbb_Zoom_Out
			// 
			this.tbb_Zoom_Out.ImageIndex = 6;
			this.tbb_Zoom_Out.Tag = "tbb_Zoom_Out";
			this.tbb_Zoom_Out.ToolTipText = "放大";
			// 
			// tbb_Zoom_In
			// 
			this.tbb_Zoom_In.ImageIndex = 7;
			this.tbb_Zoom_In.Tag = "tbb_Zoom_In";
			this.tbb_Zoom_In.ToolTipText = "缩小";
			// 
			// tbb_saperate2
			// 
			this.tbb_saperate2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbb_saperate2.Tag = "tbb_saperate2";
			// 
			// tbb_Db_Source
			// 
			this.tbb_Db_Source.ImageIndex = 8;
			this.tbb_Db_Source.Tag = "tbb_Db_Source";
			this.tbb_Db_Source.ToolTipText = "数据源";
			// 
			// tbb_Text_Source
			// 
			this.tbb_Text_Source.ImageIndex = 9;
			this.tbb_Text_Source.Tag = "tbb_Text_Source";
			this.tbb_Text_Source.ToolTipText = "文件";
			// 
			// tbb_saperate3
			// 
			this.tbb_saperate3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbb_saperate3.Tag = "tbb_saperate3";
			// 
			// tbb_Sql_Task
			// 
			this.tbb_Sql_Task.ImageIndex = 10;
			this.tbb_Sql_Task.Tag = "tbb_Sql_Task";
			this.tbb_Sql_Task.ToolTipText = "执行SQL作业单元";
			// 
			// tbb_Web_Task
			// 
			this.tbb_Web_Task.ImageIndex = 11;
			this.tbb_Web_Task.Tag = "tbb_Web_Task";
			this.tbb_Web_Task.ToolTipText = "调用Web Service作业单元";
			// 
			// tbb_Dll_Task
			// 
			this.tbb_Dll_Task.ImageIndex = 12;
			this.tbb_Dll_Task.Tag = "tbb_Dll_Task";
			this.tbb_Dll_Task.ToolTipText = "调用动态链接库作业单元";
			// 
			// tbb_saperate4
			// 
			this.tbb_saperate4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbb_saperate4.Tag = "tbb_saperate4";
			// 
			// tbb_Line_Task
			// 
			this.tbb_Line_Task.ImageIndex = 13;
			this.tbb_Line_Task.Tag = "tbb_Line_Task";
			this.tbb_Line_Task.ToolTipText = "连接线";
			// 
			// tbb_Db_Target
			// 
			this.tbb_Db_Target.ImageIndex = 14;
			this.tbb_Db_Target.Tag = "tbb_Db_Target";
			this.tbb_Db_Target.ToolTipText = "加载目标";
			// 
			// il_ToolbarImage
			// 
			this.il_ToolbarImage.ImageSize = new System.Drawing.Size(16, 16);
			this.il_ToolbarImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ToolbarImage.ImageStream")));
			this.il_ToolbarImage.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tp_ObjectList
			// 
			this.tp_ObjectList.BackColor = System.Drawing.Color.White;
			this.tp_ObjectList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tp_ObjectList.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.dg_ObjList});
			this.tp_ObjectList.Location = new System.Drawing.Point(4, 21);
			this.tp_ObjectList.Name = "tp_ObjectList";
			this.tp_ObjectList.Size = new System.Drawing.Size(487, 495);
			this.tp_ObjectList.TabIndex = 11;
			this.tp_ObjectList.Text = " 列表";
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
			this.dg_ObjList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowRowNO);
			this.dg_ObjList.MouseEnter += new System.EventHandler(this.HideRowNo);
			this.dg_ObjList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridEdit);
			// 
			// tp_Attribute
			// 
			this.tp_Attribute.BackColor = System.Drawing.Color.White;
			this.tp_Attribute.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tp_Attribute.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.rtb_Attribute,
																					   this.rtb_TableScript});
			this.tp_Attribute.Location = new System.Drawing.Point(4, 21);
			this.tp_Attribute.Name = "tp_Attribute";
			this.tp_Attribute.Size = new System.Drawing.Size(487, 495);
			this.tp_Attribute.TabIndex = 4;
			this.tp_Attribute.Text = " 属性";
			// 
			// rtb_Attribute
			// 
			this.rtb_Attribute.AcceptsTab = true;
			this.rtb_Attribute.AllowDrop = true;
			this.rtb_Attribute.AutoSize = true;
			this.rtb_Attribute.AutoWordSelection = true;
			this.rtb_Attribute.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtb_Attribute.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb_Attribute.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rtb_Attribute.ForeColor = System.Drawing.Color.Black;
			this.rtb_Attribute.Location = new System.Drawing.Point(0, 0);
			this.rtb_Attribute.Name = "rtb_Attribute";
			this.rtb_Attribute.ReadOnly = true;
			this.rtb_Attribute.ShowSelectionMargin = true;
			this.rtb_Attribute.Size = new System.Drawing.Size(483, 491);
			this.rtb_Attribute.TabIndex = 1;
			this.rtb_Attribute.Text = "";
			this.rtb_Attribute.WordWrap = false;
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
			// tp_JobLog
			// 
			this.tp_JobLog.BackColor = System.Drawing.Color.White;
			this.tp_JobLog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tp_JobLog.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.rtb_Log,
																					this.splitter2,
																					this.lv_Log});
			this.tp_JobLog.Location = new System.Drawing.Point(4, 21);
			this.tp_JobLog.Name = "tp_JobLog";
			this.tp_JobLog.Size = new System.Drawing.Size(487, 495);
			this.tp_JobLog.TabIndex = 18;
			this.tp_JobLog.Text = " 日志";
			// 
			// rtb_Log
			// 
			this.rtb_Log.AcceptsTab = true;
			this.rtb_Log.AutoSize = true;
			this.rtb_Log.AutoWordSelection = true;
			this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb_Log.Font = new System.Drawing.Font("新宋体", 10F);
			this.rtb_Log.Location = new System.Drawing.Point(0, 100);
			this.rtb_Log.Name = "rtb_Log";
			this.rtb_Log.ReadOnly = true;
			this.rtb_Log.ShowSelectionMargin = true;
			this.rtb_Log.Size = new System.Drawing.Size(483, 391);
			this.rtb_Log.TabIndex = 3;
			this.rtb_Log.Text = "";
			// 
			// splitter2
			// 
			this.splitter2.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Location = new System.Drawing.Point(0, 97);
			this.splitter2.Name = "splitter2";
			this.splitter2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitter2.Size = new System.Drawing.Size(483, 3);
			this.splitter2.TabIndex = 2;
			this.splitter2.TabStop = false;
			// 
			// lv_Log
			// 
			this.lv_Log.CheckBoxes = true;
			this.lv_Log.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					 this.columnHeader1,
																					 this.columnHeader2,
																					 this.columnHeader3});
			this.lv_Log.ContextMenu = this.cm_Del_Log;
			this.lv_Log.Dock = System.Windows.Forms.DockStyle.Top;
			this.lv_Log.GridLines = true;
			this.lv_Log.HideSelection = false;
			this.lv_Log.Location = new System.Drawing.Point(0, 0);
			this.lv_Log.Name = "lv_Log";
			this.lv_Log.Size = new System.Drawing.Size(483, 97);
			this.lv_Log.TabIndex = 0;
			this.lv_Log.View = System.Windows.Forms.View.Details;
			this.lv_Log.SelectedIndexChanged += new System.EventHandler(this.lv_Log_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "日志名称";
			this.columnHeader1.Width = 200;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "生成时间";
			this.columnHeader2.Width = 200;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "状态";
			this.columnHeader3.Width = 100;
			// 
			// cm_Del_Log
			// 
			this.cm_Del_Log.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mi_Del_Log});
			// 
			// mi_Del_Log
			// 
			this.mi_Del_Log.Index = 0;
			this.mi_Del_Log.Text = "删除日志";
			this.mi_Del_Log.Click += new System.EventHandler(this.mi_Del_Log_Click);
			// 
			// tp_TempAll
			// 
			this.tp_TempAll.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.tp_TempAll.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tp_TempAll.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.rtb_TempContent});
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
			this.rtb_TempContent.ReadOnly = true;
			this.rtb_TempContent.ShowSelectionMargin = true;
			this.rtb_TempContent.Size = new System.Drawing.Size(483, 491);
			this.rtb_TempContent.TabIndex = 0;
			this.rtb_TempContent.Text = "";
			this.rtb_TempContent.WordWrap = false;
			// 
			// tp_PersonalContent
			// 
			this.tp_PersonalContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tp_PersonalContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.rtb_Personal_Content,
																							 this.groupBox7,
																							 this.panel20});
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
			this.panel20.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.label1,
																				  this.bt_Save,
																				  this.bt_Help});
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
			// tp_Personal
			// 
			this.tp_Personal.BackColor = System.Drawing.Color.White;
			this.tp_Personal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tp_Personal.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tv_Personal});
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
			this.tv_Personal.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Personal_AfterLabelEdit);
			this.tv_Personal.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Personal_Select);
			this.tv_Personal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Personal_MouseDown);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tc_Tree});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 28);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(216, 515);
			this.panel3.TabIndex = 6;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tb_Main_Bar});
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
																						   this.tbb_Create_Source,
																						   this.tbb_Create_Job,
																						   this.tbb_Create_Web,
																						   this.tbb_Create_Dll,
																						   this.tbb_Main_Seperate4,
																						   this.tbb_Start_Job,
																						   this.tbb_Stop_Job});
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
			// tbb_Create_Source
			// 
			this.tbb_Create_Source.ImageIndex = 4;
			this.tbb_Create_Source.ToolTipText = "新建数据源";
			// 
			// tbb_Create_Job
			// 
			this.tbb_Create_Job.ImageIndex = 5;
			this.tbb_Create_Job.ToolTipText = "新建作业";
			// 
			// tbb_Create_Web
			// 
			this.tbb_Create_Web.ImageIndex = 6;
			this.tbb_Create_Web.ToolTipText = "新建Web Service";
			// 
			// tbb_Create_Dll
			// 
			this.tbb_Create_Dll.ImageIndex = 7;
			this.tbb_Create_Dll.ToolTipText = "新建动态链接库";
			// 
			// tbb_Main_Seperate4
			// 
			this.tbb_Main_Seperate4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbb_Start_Job
			// 
			this.tbb_Start_Job.ImageIndex = 8;
			this.tbb_Start_Job.ToolTipText = "启动作业";
			// 
			// tbb_Stop_Job
			// 
			this.tbb_Stop_Job.ImageIndex = 9;
			this.tbb_Stop_Job.ToolTipText = "停止作业";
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
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.sb_Main_Bar});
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
			this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tc_Detail});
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
																						 this.mi_Obj_Update,
																						 this.mi_Seperate2,
																						 this.mi_Job_Start,
																						 this.mi_Job_Stop,
																						 this.mi_Obj_Seperate1,
																						 this.mi_Obj_Delete,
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
			// mi_Obj_Update
			// 
			this.mi_Obj_Update.Index = 1;
			this.mi_Obj_Update.Text = "修改 (&U)";
			this.mi_Obj_Update.Click += new System.EventHandler(this.Object_Right_Click);
			// 
			// mi_Seperate2
			// 
			this.mi_Seperate2.Index = 2;
			this.mi_Seperate2.Text = "-";
			// 
			// mi_Job_Start
			// 
			this.mi_Job_Start.Index = 3;
			this.mi_Job_Start.Text = "启用 (&S)";
			this.mi_Job_Start.Click += new System.EventHandler(this.Object_Right_Click);
			// 
			// mi_Job_Stop
			// 
			this.mi_Job_Stop.Index = 4;
			this.mi_Job_Stop.Text = "停用 (&C)";
			this.mi_Job_Stop.Click += new System.EventHandler(this.Object_Right_Click);
			// 
			// mi_Obj_Seperate1
			// 
			this.mi_Obj_Seperate1.Index = 5;
			this.mi_Obj_Seperate1.Text = "-";
			// 
			// mi_Obj_Delete
			// 
			this.mi_Obj_Delete.Index = 6;
			this.mi_Obj_Delete.Text = "删除 (&D)";
			this.mi_Obj_Delete.Click += new System.EventHandler(this.Object_Right_Click);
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
			// il_Job_Design
			// 
			this.il_Job_Design.ImageSize = new System.Drawing.Size(16, 16);
			this.il_Job_Design.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Job_Design.ImageStream")));
			this.il_Job_Design.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ETL_Form
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			this.ClientSize = new System.Drawing.Size(704, 565);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel4,
																		  this.splitter1,
																		  this.panel3,
																		  this.panel2,
																		  this.panel1});
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.HelpButton = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "ETL_Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Admin For ETL";
			this.TransparencyKey = System.Drawing.Color.Brown;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SQL_Form_Closing);
			this.Load += new System.EventHandler(this.SQL_Form_Load);
			this.tc_Tree.ResumeLayout(false);
			this.tp_Object.ResumeLayout(false);
			this.tp_templete.ResumeLayout(false);
			this.tc_Detail.ResumeLayout(false);
			this.tp_AllObject.ResumeLayout(false);
			this.tp_Job.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.tp_ObjectList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_ObjList)).EndInit();
			this.tp_Attribute.ResumeLayout(false);
			this.tp_JobLog.ResumeLayout(false);
			this.tp_TempAll.ResumeLayout(false);
			this.tp_PersonalContent.ResumeLayout(false);
			this.panel20.ResumeLayout(false);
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
		#endregion

	}
}
