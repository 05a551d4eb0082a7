/*
 * Builds the SQL editor form's menus, toolbars, object trees, output pane and status bar, and
 * hooks their events to handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using CommonLib;

namespace DBAdmin_MySQL
{
	public partial class SQL_Edit : System.Windows.Forms.Form
	{
        /// <summary>
        /// Layout stays suspended while controls are configured, so the form lays itself out once
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SQL_Edit));
            this.mainMenu_SQL = new System.Windows.Forms.MainMenu();
            this.mi_File = new System.Windows.Forms.MenuItem();
            this.mi_File_New = new System.Windows.Forms.MenuItem();
            this.mi_File_Open = new System.Windows.Forms.MenuItem();
            this.mi_File_Open_Replace = new System.Windows.Forms.MenuItem();
            this.mi_File_Open_New = new System.Windows.Forms.MenuItem();
            this.mi_File_Save = new System.Windows.Forms.MenuItem();
            this.mi_File_SaveAs = new System.Windows.Forms.MenuItem();
            this.mi_File_SaveAll = new System.Windows.Forms.MenuItem();
            this.mi_File_SaveAll_Alone = new System.Windows.Forms.MenuItem();
            this.mi_File_SaveAll_Whole = new System.Windows.Forms.MenuItem();
            this.mi_File_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_File_Quit = new System.Windows.Forms.MenuItem();
            this.mi_Edit = new System.Windows.Forms.MenuItem();
            this.mi_Undo = new System.Windows.Forms.MenuItem();
            this.mi_Redo = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Cut = new System.Windows.Forms.MenuItem();
            this.mi_Copy = new System.Windows.Forms.MenuItem();
            this.mi_Paste = new System.Windows.Forms.MenuItem();
            this.mi_SelectAll = new System.Windows.Forms.MenuItem();
            this.mi_Clear = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_Upd_Obj = new System.Windows.Forms.MenuItem();
            this.mi_Del_Obj = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Seperate3 = new System.Windows.Forms.MenuItem();
            this.mi_Find = new System.Windows.Forms.MenuItem();
            this.mi_Replace = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Seperate4 = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Templet = new System.Windows.Forms.MenuItem();
            this.mi_Edit_Remark = new System.Windows.Forms.MenuItem();
            this.mi_Edit_UnRemark = new System.Windows.Forms.MenuItem();
            this.mi_Submit = new System.Windows.Forms.MenuItem();
            this.mi_Analyze = new System.Windows.Forms.MenuItem();
            this.mi_Commit = new System.Windows.Forms.MenuItem();
            this.mi_Submit_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_Submit_Grid = new System.Windows.Forms.MenuItem();
            this.mi_Submit_Text = new System.Windows.Forms.MenuItem();
            this.mi_Submit_File = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_Edit = new System.Windows.Forms.ToolBar();
            this.tbb_Edit_First1 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_First2 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_New_Page = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Open_File = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_SaveAll = new System.Windows.Forms.ToolBarButton();
            this.cm_SaveAll_Type = new System.Windows.Forms.ContextMenu();
            this.cm_SaveAll_Alone = new System.Windows.Forms.MenuItem();
            this.cm_SaveAll_Whole = new System.Windows.Forms.MenuItem();
            this.tbb_Edit_Open_Templete = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Seperate1 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Upd_Obj = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Del_Obj = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Seperate2 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Result = new System.Windows.Forms.ToolBarButton();
            this.cm_Submit_Model = new System.Windows.Forms.ContextMenu();
            this.cm_Submit_Grid = new System.Windows.Forms.MenuItem();
            this.cm_Submit_Text = new System.Windows.Forms.MenuItem();
            this.cm_Submit_File = new System.Windows.Forms.MenuItem();
            this.tbb_Edit_Analyze = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Submit = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Stop = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Seperate3 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Hide_Left = new System.Windows.Forms.ToolBarButton();
            this.tbb_Edit_Hide_Bottom = new System.Windows.Forms.ToolBarButton();
            this.il_Edit = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tc_Script = new System.Windows.Forms.TabControl();
            this.tp_Script = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.rtb_SQL_Script = new System.Windows.Forms.RichTextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tb_Script = new System.Windows.Forms.ToolBar();
            this.tbb_Script_First1 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_First2 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_First3 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Open_File = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Save = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Seperate1 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Cut = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Copy = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Paste = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_SelectAll = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Clear = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Seperate2 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Find = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Replace = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Seperate3 = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Undo = new System.Windows.Forms.ToolBarButton();
            this.tbb_Script_Redo = new System.Windows.Forms.ToolBarButton();
            this.il_Script = new System.Windows.Forms.ImageList(this.components);
            this.bt_Page_Close = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel7 = new System.Windows.Forms.Panel();
            this.bt_ObjRefresh = new System.Windows.Forms.Button();
            this.cb_User = new System.Windows.Forms.ComboBox();
            this.cb_DB = new System.Windows.Forms.ComboBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.tc_Object = new System.Windows.Forms.TabControl();
            this.tp_Table = new System.Windows.Forms.TabPage();
            this.tv_Table = new System.Windows.Forms.TreeView();
            this.tp_Proc = new System.Windows.Forms.TabPage();
            this.tv_Proc = new System.Windows.Forms.TreeView();
            this.tp_Func = new System.Windows.Forms.TabPage();
            this.tv_Func = new System.Windows.Forms.TreeView();
            this.tp_Trigger = new System.Windows.Forms.TabPage();
            this.tv_Trigger = new System.Windows.Forms.TreeView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tc_SQL_Out = new System.Windows.Forms.TabControl();
            this.tp_SQL_Msg = new System.Windows.Forms.TabPage();
            this.rtb_SQL_Status = new System.Windows.Forms.RichTextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.bt_Msg_Close = new System.Windows.Forms.Button();
            this.bt_Msg_Open = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.sb_SQL_State = new System.Windows.Forms.StatusBar();
            this.sbp_Status = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Server = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Db = new System.Windows.Forms.StatusBarPanel();
            this.sbp_User = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Row = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Col = new System.Windows.Forms.StatusBarPanel();
            this.sbp_Count = new System.Windows.Forms.StatusBarPanel();
            this.cm_Obj_Right_Click = new System.Windows.Forms.ContextMenu();
            this.mi_ObjRC_Edit = new System.Windows.Forms.MenuItem();
            this.mi_ObjRC_Del = new System.Windows.Forms.MenuItem();
            this.mi_ObjRC_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_ObjRC_Refresh = new System.Windows.Forms.MenuItem();
            this.mi_ObjRC_Rename = new System.Windows.Forms.MenuItem();
            this.mi_ObjRC_Seperate2 = new System.Windows.Forms.MenuItem();
            this.mi_ObjRC_Help = new System.Windows.Forms.MenuItem();
            this.dg_LineNo = new System.Windows.Forms.DataGrid();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.il_EditableObj = new System.Windows.Forms.ImageList(this.components);
            this.cm_Script_Right_Click = new System.Windows.Forms.ContextMenu();
            this.mi_ScriptRC_Cut = new System.Windows.Forms.MenuItem();
            this.mi_ScriptRC_Copy = new System.Windows.Forms.MenuItem();
            this.mi_ScriptRC_Paste = new System.Windows.Forms.MenuItem();
            this.mi_ScriptRC_Seperate1 = new System.Windows.Forms.MenuItem();
            this.mi_ScriptRC_SelectAll = new System.Windows.Forms.MenuItem();
            this.mi_ScriptRC_Clear = new System.Windows.Forms.MenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tc_Script.SuspendLayout();
            this.tp_Script.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tc_Object.SuspendLayout();
            this.tp_Table.SuspendLayout();
            this.tp_Proc.SuspendLayout();
            this.tp_Func.SuspendLayout();
            this.tp_Trigger.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tc_SQL_Out.SuspendLayout();
            this.tp_SQL_Msg.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Server)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Db)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_User)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Row)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Col)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_LineNo)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu_SQL
            // 
            this.mainMenu_SQL.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.mi_File,
                                                                                         this.mi_Edit,
                                                                                         this.mi_Submit});
            // 
            // mi_File
            // 
            this.mi_File.Index = 0;
            this.mi_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.mi_File_New,
                                                                                    this.mi_File_Open,
                                                                                    this.mi_File_Save,
                                                                                    this.mi_File_SaveAs,
                                                                                    this.mi_File_SaveAll,
                                                                                    this.mi_File_Seperate1,
                                                                                    this.mi_File_Quit});
            this.mi_File.Text = "文件 (&F)";
            // 
            // mi_File_New
            // 
            this.mi_File_New.Index = 0;
            this.mi_File_New.Text = "新建 (&N)...                   ";
            this.mi_File_New.Click += new System.EventHandler(this.mi_File_New_Click);
            // 
            // mi_File_Open
            // 
            this.mi_File_Open.Index = 1;
            this.mi_File_Open.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.mi_File_Open_Replace,
                                                                                         this.mi_File_Open_New});
            this.mi_File_Open.Text = "打开 (&O)...";
            // 
            // mi_File_Open_Replace
            // 
            this.mi_File_Open_Replace.Index = 0;
            this.mi_File_Open_Replace.Text = "在当前页中打开 (&R)";
            this.mi_File_Open_Replace.Click += new System.EventHandler(this.mi_File_Open_Replace_Click);
            // 
            // mi_File_Open_New
            // 
            this.mi_File_Open_New.Index = 1;
            this.mi_File_Open_New.Text = "在新建页中打开 (&N)";
            this.mi_File_Open_New.Click += new System.EventHandler(this.mi_File_Open_New_Click);
            // 
            // mi_File_Save
            // 
            this.mi_File_Save.Index = 2;
            this.mi_File_Save.Text = "保存 (&S)";
            this.mi_File_Save.Click += new System.EventHandler(this.mi_File_Save_Click);
            // 
            // mi_File_SaveAs
            // 
            this.mi_File_SaveAs.Index = 3;
            this.mi_File_SaveAs.Text = "另存为 (&A)...";
            this.mi_File_SaveAs.Click += new System.EventHandler(this.mi_File_SaveAs_Click);
            // 
            // mi_File_SaveAll
            // 
            this.mi_File_SaveAll.Index = 4;
            this.mi_File_SaveAll.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.mi_File_SaveAll_Alone,
                                                                                            this.mi_File_SaveAll_Whole});
            this.mi_File_SaveAll.Text = "保存全部 (&F)...";
            // 
            // mi_File_SaveAll_Alone
            // 
            this.mi_File_SaveAll_Alone.Index = 0;
            this.mi_File_SaveAll_Alone.Text = "存为多个文件 (&A)";
            this.mi_File_SaveAll_Alone.Click += new System.EventHandler(this.mi_File_SaveAll_Alone_Click);
            // 
            // mi_File_SaveAll_Whole
            // 
            this.mi_File_SaveAll_Whole.Index = 1;
            this.mi_File_SaveAll_Whole.Text = "存为一个文件 (&W)";
            this.mi_File_SaveAll_Whole.Click += new System.EventHandler(this.mi_File_SaveAll_Whole_Click);
            // 
            // mi_File_Seperate1
            // 
            this.mi_File_Seperate1.Index = 5;
            this.mi_File_Seperate1.Text = "-";
            // 
            // mi_File_Quit
            // 
            this.mi_File_Quit.Index = 6;
            this.mi_File_Quit.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.mi_File_Quit.Text = "退出 (&E)";
            this.mi_File_Quit.Click += new System.EventHandler(this.mi_File_Quit_Click);
            // 
            // mi_Edit
            // 
            this.mi_Edit.Index = 1;
            this.mi_Edit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.mi_Undo,
                                                                                    this.mi_Redo,
                                                                                    this.mi_Edit_Seperate1,
                                                                                    this.mi_Cut,
                                                                                    this.mi_Copy,
                                                                                    this.mi_Paste,
                                                                                    this.mi_SelectAll,
                                                                                    this.mi_Clear,
                                                                                    this.mi_Edit_Seperate2,
                                                                                    this.mi_Upd_Obj,
                                                                                    this.mi_Del_Obj,
                                                                                    this.mi_Edit_Seperate3,
                                                                                    this.mi_Find,
                                                                                    this.mi_Replace,
                                                                                    this.mi_Edit_Seperate4,
                                                                                    this.mi_Edit_Templet,
                                                                                    this.mi_Edit_Remark,
                                                                                    this.mi_Edit_UnRemark});
            this.mi_Edit.Text = "编辑 (&E)";
            // 
            // mi_Undo
            // 
            this.mi_Undo.Index = 0;
            this.mi_Undo.Text = "撤销 (&U)                          ";
            this.mi_Undo.Click += new System.EventHandler(this.mi_Undo_Click);
            // 
            // mi_Redo
            // 
            this.mi_Redo.Index = 1;
            this.mi_Redo.Text = "重复 (&R)          ";
            this.mi_Redo.Click += new System.EventHandler(this.mi_Redo_Click);
            // 
            // mi_Edit_Seperate1
            // 
            this.mi_Edit_Seperate1.Index = 2;
            this.mi_Edit_Seperate1.Text = "-";
            // 
            // mi_Cut
            // 
            this.mi_Cut.Index = 3;
            this.mi_Cut.Text = "剪切 (&C)          ";
            this.mi_Cut.Click += new System.EventHandler(this.mi_Cut_Click);
            // 
            // mi_Copy
            // 
            this.mi_Copy.Index = 4;
            this.mi_Copy.Text = "复制 (&B)          ";
            this.mi_Copy.Click += new System.EventHandler(this.mi_Copy_Click);
            // 
            // mi_Paste
            // 
            this.mi_Paste.Index = 5;
            this.mi_Paste.Text = "粘贴 (&P)          ";
            this.mi_Paste.Click += new System.EventHandler(this.mi_Paste_Click);
            // 
            // mi_SelectAll
            // 
            this.mi_SelectAll.Index = 6;
            this.mi_SelectAll.Text = "全选 (&A)          ";
            this.mi_SelectAll.Click += new System.EventHandler(this.mi_SelectAll_Click);
            // 
            // mi_Clear
            // 
            this.mi_Clear.Index = 7;
            this.mi_Clear.Text = "清空 (&R)          ";
            this.mi_Clear.Click += new System.EventHandler(this.mi_Clear_Click);
            // 
            // mi_Edit_Seperate2
            // 
            this.mi_Edit_Seperate2.Index = 8;
            this.mi_Edit_Seperate2.Text = "-";
            // 
            // mi_Upd_Obj
            // 
            this.mi_Upd_Obj.Index = 9;
            this.mi_Upd_Obj.Text = "编辑 (&E)";
            this.mi_Upd_Obj.Click += new System.EventHandler(this.mi_Upd_Obj_Click);
            // 
            // mi_Del_Obj
            // 
            this.mi_Del_Obj.Index = 10;
            this.mi_Del_Obj.Text = "删除 (&D)";
            this.mi_Del_Obj.Click += new System.EventHandler(this.mi_Del_Obj_Click);
            // 
            // mi_Edit_Seperate3
            // 
            this.mi_Edit_Seperate3.Index = 11;
            this.mi_Edit_Seperate3.Text = "-";
            // 
            // mi_Find
            // 
            this.mi_Find.Index = 12;
            this.mi_Find.Text = "查找 (&F)...          ";
            this.mi_Find.Click += new System.EventHandler(this.mi_Find_Click);
            // 
            // mi_Replace
            // 
            this.mi_Replace.Index = 13;
            this.mi_Replace.Text = "替换 (&P)...          ";
            this.mi_Replace.Click += new System.EventHandler(this.mi_Replace_Click);
            // 
            // mi_Edit_Seperate4
            // 
            this.mi_Edit_Seperate4.Index = 14;
            this.mi_Edit_Seperate4.Text = "-";
            // 
            // mi_Edit_Templet
            // 
            this.mi_Edit_Templet.Index = 15;
            this.mi_Edit_Templet.Text = "载入模板 (&I)...";
            // 
            // mi_Edit_Remark
            // 
            this.mi_Edit_Remark.Index = 16;
            this.mi_Edit_Remark.Text = "注释 (&M)";
            this.mi_Edit_Remark.Visible = false;
            this.mi_Edit_Remark.Click += new System.EventHandler(this.mi_Edit_Remark_Click);
            // 
            // mi_Edit_UnRemark
            // 
            this.mi_Edit_UnRemark.Index = 17;
            this.mi_Edit_UnRemark.Text = "取消注释 (&Q)";
            this.mi_Edit_UnRemark.Visible = false;
            // 
            // mi_Submit
            // 
            this.mi_Submit.Index = 2;
            this.mi_Submit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.mi_Analyze,
                                                                                      this.mi_Commit,
                                                                                      this.mi_Submit_Seperate1,
                                                                                      this.mi_Submit_Grid,
                                                                                      this.mi_Submit_Text,
                                                                                      this.mi_Submit_File});
            this.mi_Submit.Text = "执行 (&S)";
            // 
            // mi_Analyze
            // 
            this.mi_Analyze.Index = 0;
            this.mi_Analyze.Shortcut = System.Windows.Forms.Shortcut.CtrlF5;
            this.mi_Analyze.Text = "分析语法 (&A)          ";
            this.mi_Analyze.Visible = false;
            this.mi_Analyze.Click += new System.EventHandler(this.mi_Analyze_Click);
            // 
            // mi_Commit
            // 
            this.mi_Commit.Index = 1;
            this.mi_Commit.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.mi_Commit.Text = "提交 (&C)          ";
            this.mi_Commit.Click += new System.EventHandler(this.mi_Commit_Click);
            // 
            // mi_Submit_Seperate1
            // 
            this.mi_Submit_Seperate1.Index = 2;
            this.mi_Submit_Seperate1.Text = "-";
            // 
            // mi_Submit_Grid
            // 
            this.mi_Submit_Grid.Checked = true;
            this.mi_Submit_Grid.Index = 3;
            this.mi_Submit_Grid.RadioCheck = true;
            this.mi_Submit_Grid.Text = "以表格显示结果 (&G)           ";
            this.mi_Submit_Grid.Click += new System.EventHandler(this.mi_Submit_Grid_Click);
            // 
            // mi_Submit_Text
            // 
            this.mi_Submit_Text.Index = 4;
            this.mi_Submit_Text.Text = "以文本显示结果 (&T)            ";
            this.mi_Submit_Text.Click += new System.EventHandler(this.mi_Submit_Text_Click);
            // 
            // mi_Submit_File
            // 
            this.mi_Submit_File.Index = 5;
            this.mi_Submit_File.Text = "结果保存为文件 (&F)          ";
            this.mi_Submit_File.Click += new System.EventHandler(this.mi_Submit_File_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tb_Edit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 24);
            this.panel1.TabIndex = 0;
            // 
            // tb_Edit
            // 
            this.tb_Edit.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb_Edit.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                       this.tbb_Edit_First1,
                                                                                       this.tbb_Edit_First2,
                                                                                       this.tbb_Edit_New_Page,
                                                                                       this.tbb_Edit_Open_File,
                                                                                       this.tbb_Edit_SaveAll,
                                                                                       this.tbb_Edit_Open_Templete,
                                                                                       this.tbb_Edit_Seperate1,
                                                                                       this.tbb_Edit_Upd_Obj,
                                                                                       this.tbb_Edit_Del_Obj,
                                                                                       this.tbb_Edit_Seperate2,
                                                                                       this.tbb_Edit_Result,
                                                                                       this.tbb_Edit_Analyze,
                                                                                       this.tbb_Edit_Submit,
                                                                                       this.tbb_Edit_Stop,
                                                                                       this.tbb_Edit_Seperate3,
                                                                                       this.tbb_Edit_Hide_Left,
                                                                                       this.tbb_Edit_Hide_Bottom});
            this.tb_Edit.Divider = false;
            this.tb_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Edit.DropDownArrows = true;
            this.tb_Edit.ImageList = this.il_Edit;
            this.tb_Edit.Location = new System.Drawing.Point(0, 0);
            this.tb_Edit.Name = "tb_Edit";
            this.tb_Edit.ShowToolTips = true;
            this.tb_Edit.Size = new System.Drawing.Size(608, 26);
            this.tb_Edit.TabIndex = 0;
            this.tb_Edit.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tb_Edit.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_Edit_ButtonClick);
            // 
            // tbb_Edit_First1
            // 
            this.tbb_Edit_First1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Edit_First2
            // 
            this.tbb_Edit_First2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Edit_New_Page
            // 
            this.tbb_Edit_New_Page.ImageIndex = 0;
            this.tbb_Edit_New_Page.ToolTipText = "新建代码页";
            // 
            // tbb_Edit_Open_File
            // 
            this.tbb_Edit_Open_File.ImageIndex = 1;
            this.tbb_Edit_Open_File.ToolTipText = "在新页中打开";
            // 
            // tbb_Edit_SaveAll
            // 
            this.tbb_Edit_SaveAll.DropDownMenu = this.cm_SaveAll_Type;
            this.tbb_Edit_SaveAll.ImageIndex = 2;
            this.tbb_Edit_SaveAll.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.tbb_Edit_SaveAll.ToolTipText = "全部保存";
            // 
            // cm_SaveAll_Type
            // 
            this.cm_SaveAll_Type.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.cm_SaveAll_Alone,
                                                                                            this.cm_SaveAll_Whole});
            // 
            // cm_SaveAll_Alone
            // 
            this.cm_SaveAll_Alone.Index = 0;
            this.cm_SaveAll_Alone.Text = "存为多个文件 (&A)";
            this.cm_SaveAll_Alone.Click += new System.EventHandler(this.mi_File_SaveAll_Alone_Click);
            // 
            // cm_SaveAll_Whole
            // 
            this.cm_SaveAll_Whole.Index = 1;
            this.cm_SaveAll_Whole.MergeOrder = 1;
            this.cm_SaveAll_Whole.Text = "存为一个文件 (&W)";
            this.cm_SaveAll_Whole.Click += new System.EventHandler(this.mi_File_SaveAll_Whole_Click);
            // 
            // tbb_Edit_Open_Templete
            // 
            this.tbb_Edit_Open_Templete.ImageIndex = 3;
            this.tbb_Edit_Open_Templete.ToolTipText = "载入模板";
            // 
            // tbb_Edit_Seperate1
            // 
            this.tbb_Edit_Seperate1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Edit_Upd_Obj
            // 
            this.tbb_Edit_Upd_Obj.ImageIndex = 4;
            this.tbb_Edit_Upd_Obj.ToolTipText = "编辑对象";
            this.tbb_Edit_Upd_Obj.Visible = false;
            // 
            // tbb_Edit_Del_Obj
            // 
            this.tbb_Edit_Del_Obj.ImageIndex = 5;
            this.tbb_Edit_Del_Obj.ToolTipText = "删除对象";
            this.tbb_Edit_Del_Obj.Visible = false;
            // 
            // tbb_Edit_Seperate2
            // 
            this.tbb_Edit_Seperate2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.tbb_Edit_Seperate2.Visible = false;
            // 
            // tbb_Edit_Result
            // 
            this.tbb_Edit_Result.DropDownMenu = this.cm_Submit_Model;
            this.tbb_Edit_Result.ImageIndex = 6;
            this.tbb_Edit_Result.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.tbb_Edit_Result.ToolTipText = "查询结果显示格式设置";
            // 
            // cm_Submit_Model
            // 
            this.cm_Submit_Model.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.cm_Submit_Grid,
                                                                                            this.cm_Submit_Text,
                                                                                            this.cm_Submit_File});
            // 
            // cm_Submit_Grid
            // 
            this.cm_Submit_Grid.Checked = true;
            this.cm_Submit_Grid.Index = 0;
            this.cm_Submit_Grid.RadioCheck = true;
            this.cm_Submit_Grid.Text = "以表格显示结果 (&G)";
            this.cm_Submit_Grid.Click += new System.EventHandler(this.mi_Submit_Grid_Click);
            // 
            // cm_Submit_Text
            // 
            this.cm_Submit_Text.Index = 1;
            this.cm_Submit_Text.MergeOrder = 1;
            this.cm_Submit_Text.RadioCheck = true;
            this.cm_Submit_Text.Text = "以文本显示结果 (&T)";
            this.cm_Submit_Text.Click += new System.EventHandler(this.mi_Submit_Text_Click);
            // 
            // cm_Submit_File
            // 
            this.cm_Submit_File.Index = 2;
            this.cm_Submit_File.MergeOrder = 2;
            this.cm_Submit_File.RadioCheck = true;
            this.cm_Submit_File.Text = "结果保存为文件 (&F)";
            this.cm_Submit_File.Click += new System.EventHandler(this.mi_Submit_File_Click);
            // 
            // tbb_Edit_Analyze
            // 
            this.tbb_Edit_Analyze.ImageIndex = 7;
            this.tbb_Edit_Analyze.ToolTipText = "语法分析";
            this.tbb_Edit_Analyze.Visible = false;
            // 
            // tbb_Edit_Submit
            // 
            this.tbb_Edit_Submit.ImageIndex = 8;
            this.tbb_Edit_Submit.ToolTipText = "提交";
            // 
            // tbb_Edit_Stop
            // 
            this.tbb_Edit_Stop.ImageIndex = 9;
            this.tbb_Edit_Stop.ToolTipText = "可执行批查询";
            // 
            // tbb_Edit_Seperate3
            // 
            this.tbb_Edit_Seperate3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Edit_Hide_Left
            // 
            this.tbb_Edit_Hide_Left.ImageIndex = 11;
            this.tbb_Edit_Hide_Left.ToolTipText = "隐藏/浏览对象";
            // 
            // tbb_Edit_Hide_Bottom
            // 
            this.tbb_Edit_Hide_Bottom.ImageIndex = 12;
            this.tbb_Edit_Hide_Bottom.ToolTipText = "隐藏/浏览结果";
            // 
            // il_Edit
            // 
            this.il_Edit.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_Edit.ImageSize = new System.Drawing.Size(16, 16);
            this.il_Edit.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Edit.ImageStream")));
            this.il_Edit.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.splitter2);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(608, 477);
            this.panel2.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.splitter1);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(608, 328);
            this.panel6.TabIndex = 5;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.tc_Script);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(219, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(389, 328);
            this.panel8.TabIndex = 2;
            // 
            // tc_Script
            // 
            this.tc_Script.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_Script.Controls.Add(this.tp_Script);
            this.tc_Script.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tc_Script.HotTrack = true;
            this.tc_Script.ItemSize = new System.Drawing.Size(75, 16);
            this.tc_Script.Location = new System.Drawing.Point(-7, 0);
            this.tc_Script.Name = "tc_Script";
            this.tc_Script.Padding = new System.Drawing.Point(6, 2);
            this.tc_Script.SelectedIndex = 0;
            this.tc_Script.Size = new System.Drawing.Size(395, 332);
            this.tc_Script.TabIndex = 1;
            this.tc_Script.SelectedIndexChanged += new System.EventHandler(this.tc_Script_SelectedIndexChanged);
            // 
            // tp_Script
            // 
            this.tp_Script.AllowDrop = true;
            this.tp_Script.Controls.Add(this.panel12);
            this.tp_Script.Controls.Add(this.panel11);
            this.tp_Script.Location = new System.Drawing.Point(4, 20);
            this.tp_Script.Name = "tp_Script";
            this.tp_Script.Size = new System.Drawing.Size(387, 308);
            this.tp_Script.TabIndex = 0;
            this.tp_Script.Tag = "0";
            this.tp_Script.Text = " New Page";
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel12.Controls.Add(this.rtb_SQL_Script);
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 24);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(387, 284);
            this.panel12.TabIndex = 1;
            // 
            // rtb_SQL_Script
            // 
            this.rtb_SQL_Script.AcceptsTab = true;
            this.rtb_SQL_Script.AllowDrop = true;
            this.rtb_SQL_Script.AutoSize = true;
            this.rtb_SQL_Script.BackColor = System.Drawing.Color.White;
            this.rtb_SQL_Script.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_SQL_Script.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_SQL_Script.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.rtb_SQL_Script.ForeColor = System.Drawing.Color.Blue;
            this.rtb_SQL_Script.Location = new System.Drawing.Point(24, 0);
            this.rtb_SQL_Script.Name = "rtb_SQL_Script";
            this.rtb_SQL_Script.Size = new System.Drawing.Size(359, 280);
            this.rtb_SQL_Script.TabIndex = 0;
            this.rtb_SQL_Script.Text = "";
            this.rtb_SQL_Script.WordWrap = false;
            this.rtb_SQL_Script.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtb_SQL_Script_MouseDown);
            this.rtb_SQL_Script.TextChanged += new System.EventHandler(this.ChangeLineNO);
            this.rtb_SQL_Script.VScroll += new System.EventHandler(this.Script_Scroll);
            this.rtb_SQL_Script.SelectionChanged += new System.EventHandler(this.rtb_SQL_Script_SelectionChanged);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(24, 280);
            this.panel13.TabIndex = 0;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.tb_Script);
            this.panel11.Controls.Add(this.bt_Page_Close);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(387, 24);
            this.panel11.TabIndex = 0;
            // 
            // tb_Script
            // 
            this.tb_Script.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tb_Script.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                         this.tbb_Script_First1,
                                                                                         this.tbb_Script_First2,
                                                                                         this.tbb_Script_First3,
                                                                                         this.tbb_Script_Open_File,
                                                                                         this.tbb_Script_Save,
                                                                                         this.tbb_Script_Seperate1,
                                                                                         this.tbb_Script_Cut,
                                                                                         this.tbb_Script_Copy,
                                                                                         this.tbb_Script_Paste,
                                                                                         this.tbb_Script_SelectAll,
                                                                                         this.tbb_Script_Clear,
                                                                                         this.tbb_Script_Seperate2,
                                                                                         this.tbb_Script_Find,
                                                                                         this.tbb_Script_Replace,
                                                                                         this.tbb_Script_Seperate3,
                                                                                         this.tbb_Script_Undo,
                                                                                         this.tbb_Script_Redo});
            this.tb_Script.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Script.DropDownArrows = true;
            this.tb_Script.ImageList = this.il_Script;
            this.tb_Script.Location = new System.Drawing.Point(0, 0);
            this.tb_Script.Name = "tb_Script";
            this.tb_Script.ShowToolTips = true;
            this.tb_Script.Size = new System.Drawing.Size(363, 28);
            this.tb_Script.TabIndex = 9;
            this.tb_Script.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_Script_ButtonClick);
            // 
            // tbb_Script_First1
            // 
            this.tbb_Script_First1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Script_First2
            // 
            this.tbb_Script_First2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Script_First3
            // 
            this.tbb_Script_First3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Script_Open_File
            // 
            this.tbb_Script_Open_File.ImageIndex = 0;
            this.tbb_Script_Open_File.ToolTipText = "在当前页中打开";
            // 
            // tbb_Script_Save
            // 
            this.tbb_Script_Save.ImageIndex = 1;
            this.tbb_Script_Save.ToolTipText = "保存";
            // 
            // tbb_Script_Seperate1
            // 
            this.tbb_Script_Seperate1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Script_Cut
            // 
            this.tbb_Script_Cut.ImageIndex = 2;
            this.tbb_Script_Cut.ToolTipText = "剪切";
            // 
            // tbb_Script_Copy
            // 
            this.tbb_Script_Copy.ImageIndex = 3;
            this.tbb_Script_Copy.ToolTipText = "复制";
            // 
            // tbb_Script_Paste
            // 
            this.tbb_Script_Paste.ImageIndex = 4;
            this.tbb_Script_Paste.ToolTipText = "粘贴";
            // 
            // tbb_Script_SelectAll
            // 
            this.tbb_Script_SelectAll.ImageIndex = 5;
            this.tbb_Script_SelectAll.ToolTipText = "全选";
            // 
            // tbb_Script_Clear
            // 
            this.tbb_Script_Clear.ImageIndex = 6;
            this.tbb_Script_Clear.ToolTipText = "全部清除";
            // 
            // tbb_Script_Seperate2
            // 
            this.tbb_Script_Seperate2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Script_Find
            // 
            this.tbb_Script_Find.ImageIndex = 7;
            this.tbb_Script_Find.ToolTipText = "查找";
            // 
            // tbb_Script_Replace
            // 
            this.tbb_Script_Replace.ImageIndex = 8;
            this.tbb_Script_Replace.ToolTipText = "替换";
            // 
            // tbb_Script_Seperate3
            // 
            this.tbb_Script_Seperate3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbb_Script_Undo
            // 
            this.tbb_Script_Undo.ImageIndex = 9;
            this.tbb_Script_Undo.ToolTipText = "撤消";
            // 
            // tbb_Script_Redo
            // 
            this.tbb_Script_Redo.ImageIndex = 10;
            this.tbb_Script_Redo.ToolTipText = "重复";
            // 
            // il_Script
            // 
            this.il_Script.ImageSize = new System.Drawing.Size(16, 16);
            this.il_Script.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Script.ImageStream")));
            this.il_Script.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bt_Page_Close
            // 
            this.bt_Page_Close.BackColor = System.Drawing.SystemColors.Control;
            this.bt_Page_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_Page_Close.Enabled = false;
            this.bt_Page_Close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Page_Close.Font = new System.Drawing.Font("Felix Titling", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.bt_Page_Close.ForeColor = System.Drawing.Color.Black;
            this.bt_Page_Close.Location = new System.Drawing.Point(363, 0);
            this.bt_Page_Close.Name = "bt_Page_Close";
            this.bt_Page_Close.Size = new System.Drawing.Size(24, 24);
            this.bt_Page_Close.TabIndex = 8;
            this.bt_Page_Close.Text = "×";
            this.bt_Page_Close.Visible = false;
            this.bt_Page_Close.Click += new System.EventHandler(this.bt_Page_Close_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(216, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 328);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.bt_ObjRefresh);
            this.panel7.Controls.Add(this.cb_User);
            this.panel7.Controls.Add(this.cb_DB);
            this.panel7.Controls.Add(this.panel15);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(216, 328);
            this.panel7.TabIndex = 0;
            // 
            // bt_ObjRefresh
            // 
            this.bt_ObjRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_ObjRefresh.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.bt_ObjRefresh.ForeColor = System.Drawing.Color.Green;
            this.bt_ObjRefresh.Location = new System.Drawing.Point(194, 0);
            this.bt_ObjRefresh.Name = "bt_ObjRefresh";
            this.bt_ObjRefresh.Size = new System.Drawing.Size(18, 18);
            this.bt_ObjRefresh.TabIndex = 8;
            this.bt_ObjRefresh.Text = "▼";
            this.toolTip.SetToolTip(this.bt_ObjRefresh, "刷新对象列表");
            this.bt_ObjRefresh.Click += new System.EventHandler(this.bt_ObjRefresh_Click);
            // 
            // cb_User
            // 
            this.cb_User.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_User.DropDownWidth = 140;
            this.cb_User.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cb_User.Location = new System.Drawing.Point(112, 0);
            this.cb_User.Name = "cb_User";
            this.cb_User.Size = new System.Drawing.Size(80, 21);
            this.cb_User.TabIndex = 7;
            this.toolTip.SetToolTip(this.cb_User, "选择用户");
            this.cb_User.SelectedIndexChanged += new System.EventHandler(this.User_Change);
            // 
            // cb_DB
            // 
            this.cb_DB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DB.DropDownWidth = 160;
            this.cb_DB.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cb_DB.ItemHeight = 13;
            this.cb_DB.Location = new System.Drawing.Point(4, 0);
            this.cb_DB.MaxDropDownItems = 10;
            this.cb_DB.Name = "cb_DB";
            this.cb_DB.Size = new System.Drawing.Size(108, 21);
            this.cb_DB.TabIndex = 6;
            this.toolTip.SetToolTip(this.cb_DB, "选择数据库");
            this.cb_DB.SelectedIndexChanged += new System.EventHandler(this.DB_Changed);
            // 
            // panel15
            // 
            this.panel15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.panel15.BackColor = System.Drawing.SystemColors.Control;
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.tc_Object);
            this.panel15.Location = new System.Drawing.Point(0, 22);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(416, 306);
            this.panel15.TabIndex = 5;
            // 
            // tc_Object
            // 
            this.tc_Object.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_Object.Controls.Add(this.tp_Table);
            this.tc_Object.Controls.Add(this.tp_Proc);
            this.tc_Object.Controls.Add(this.tp_Func);
            this.tc_Object.Controls.Add(this.tp_Trigger);
            this.tc_Object.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tc_Object.HotTrack = true;
            this.tc_Object.ItemSize = new System.Drawing.Size(48, 18);
            this.tc_Object.Location = new System.Drawing.Point(-5, 0);
            this.tc_Object.Multiline = true;
            this.tc_Object.Name = "tc_Object";
            this.tc_Object.SelectedIndex = 0;
            this.tc_Object.Size = new System.Drawing.Size(225, 306);
            this.tc_Object.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tc_Object.TabIndex = 3;
            this.tc_Object.TabStop = false;
            this.tc_Object.SelectedIndexChanged += new System.EventHandler(this.tc_Object_SelectedIndexChanged);
            // 
            // tp_Table
            // 
            this.tp_Table.BackColor = System.Drawing.SystemColors.Control;
            this.tp_Table.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Table.Controls.Add(this.tv_Table);
            this.tp_Table.Location = new System.Drawing.Point(4, 22);
            this.tp_Table.Name = "tp_Table";
            this.tp_Table.Size = new System.Drawing.Size(217, 280);
            this.tp_Table.TabIndex = 1;
            this.tp_Table.Text = "  表";
            // 
            // tv_Table
            // 
            this.tv_Table.AllowDrop = true;
            this.tv_Table.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Table.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_Table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Table.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tv_Table.FullRowSelect = true;
            this.tv_Table.ImageIndex = -1;
            this.tv_Table.ItemHeight = 18;
            this.tv_Table.LabelEdit = true;
            this.tv_Table.Location = new System.Drawing.Point(0, 0);
            this.tv_Table.Name = "tv_Table";
            this.tv_Table.SelectedImageIndex = -1;
            this.tv_Table.Size = new System.Drawing.Size(213, 276);
            this.tv_Table.TabIndex = 0;
            this.tv_Table.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Obj_Tree_MouseDown);
            this.tv_Table.DoubleClick += new System.EventHandler(this.ObjTree_DoubleClick);
            this.tv_Table.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Obj_Tree_AfterLabelEdit);
            this.tv_Table.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Obj_Tree_BeforeLabelEdit);
            // 
            // tp_Proc
            // 
            this.tp_Proc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Proc.Controls.Add(this.tv_Proc);
            this.tp_Proc.Location = new System.Drawing.Point(4, 22);
            this.tp_Proc.Name = "tp_Proc";
            this.tp_Proc.Size = new System.Drawing.Size(215, 282);
            this.tp_Proc.TabIndex = 2;
            this.tp_Proc.Text = " 过程";
            // 
            // tv_Proc
            // 
            this.tv_Proc.AllowDrop = true;
            this.tv_Proc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Proc.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_Proc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Proc.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tv_Proc.FullRowSelect = true;
            this.tv_Proc.ImageIndex = -1;
            this.tv_Proc.LabelEdit = true;
            this.tv_Proc.Location = new System.Drawing.Point(0, 0);
            this.tv_Proc.Name = "tv_Proc";
            this.tv_Proc.SelectedImageIndex = -1;
            this.tv_Proc.Size = new System.Drawing.Size(211, 278);
            this.tv_Proc.TabIndex = 0;
            this.tv_Proc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Obj_Tree_MouseDown);
            this.tv_Proc.DoubleClick += new System.EventHandler(this.ObjTree_DoubleClick);
            this.tv_Proc.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Obj_Tree_AfterLabelEdit);
            this.tv_Proc.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Obj_Tree_BeforeLabelEdit);
            // 
            // tp_Func
            // 
            this.tp_Func.BackColor = System.Drawing.Color.White;
            this.tp_Func.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Func.Controls.Add(this.tv_Func);
            this.tp_Func.Location = new System.Drawing.Point(4, 22);
            this.tp_Func.Name = "tp_Func";
            this.tp_Func.Size = new System.Drawing.Size(215, 282);
            this.tp_Func.TabIndex = 0;
            this.tp_Func.Text = " 函数";
            // 
            // tv_Func
            // 
            this.tv_Func.AllowDrop = true;
            this.tv_Func.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Func.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_Func.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Func.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tv_Func.FullRowSelect = true;
            this.tv_Func.ImageIndex = -1;
            this.tv_Func.LabelEdit = true;
            this.tv_Func.Location = new System.Drawing.Point(0, 0);
            this.tv_Func.Name = "tv_Func";
            this.tv_Func.SelectedImageIndex = -1;
            this.tv_Func.Size = new System.Drawing.Size(211, 278);
            this.tv_Func.TabIndex = 0;
            this.tv_Func.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Obj_Tree_MouseDown);
            this.tv_Func.DoubleClick += new System.EventHandler(this.ObjTree_DoubleClick);
            this.tv_Func.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Obj_Tree_AfterLabelEdit);
            // 
            // tp_Trigger
            // 
            this.tp_Trigger.AutoScroll = true;
            this.tp_Trigger.BackColor = System.Drawing.Color.White;
            this.tp_Trigger.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_Trigger.Controls.Add(this.tv_Trigger);
            this.tp_Trigger.Location = new System.Drawing.Point(4, 22);
            this.tp_Trigger.Name = "tp_Trigger";
            this.tp_Trigger.Size = new System.Drawing.Size(215, 282);
            this.tp_Trigger.TabIndex = 3;
            this.tp_Trigger.Text = "触发器";
            // 
            // tv_Trigger
            // 
            this.tv_Trigger.AllowDrop = true;
            this.tv_Trigger.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_Trigger.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_Trigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Trigger.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tv_Trigger.FullRowSelect = true;
            this.tv_Trigger.ImageIndex = -1;
            this.tv_Trigger.LabelEdit = true;
            this.tv_Trigger.Location = new System.Drawing.Point(0, 0);
            this.tv_Trigger.Name = "tv_Trigger";
            this.tv_Trigger.SelectedImageIndex = -1;
            this.tv_Trigger.Size = new System.Drawing.Size(211, 278);
            this.tv_Trigger.TabIndex = 0;
            this.tv_Trigger.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Obj_Tree_MouseDown);
            this.tv_Trigger.DoubleClick += new System.EventHandler(this.ObjTree_DoubleClick);
            this.tv_Trigger.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_Obj_Tree_AfterLabelEdit);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 328);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(608, 3);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 331);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(608, 124);
            this.panel5.TabIndex = 3;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.tc_SQL_Out);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 18);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(608, 106);
            this.panel9.TabIndex = 1;
            // 
            // tc_SQL_Out
            // 
            this.tc_SQL_Out.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tc_SQL_Out.Controls.Add(this.tp_SQL_Msg);
            this.tc_SQL_Out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_SQL_Out.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tc_SQL_Out.HotTrack = true;
            this.tc_SQL_Out.ImageList = this.il_Edit;
            this.tc_SQL_Out.Location = new System.Drawing.Point(0, 0);
            this.tc_SQL_Out.Name = "tc_SQL_Out";
            this.tc_SQL_Out.SelectedIndex = 0;
            this.tc_SQL_Out.Size = new System.Drawing.Size(604, 102);
            this.tc_SQL_Out.TabIndex = 4;
            // 
            // tp_SQL_Msg
            // 
            this.tp_SQL_Msg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tp_SQL_Msg.Controls.Add(this.rtb_SQL_Status);
            this.tp_SQL_Msg.ImageIndex = 13;
            this.tp_SQL_Msg.Location = new System.Drawing.Point(4, 4);
            this.tp_SQL_Msg.Name = "tp_SQL_Msg";
            this.tp_SQL_Msg.Size = new System.Drawing.Size(596, 75);
            this.tp_SQL_Msg.TabIndex = 0;
            this.tp_SQL_Msg.Text = "消息";
            // 
            // rtb_SQL_Status
            // 
            this.rtb_SQL_Status.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_SQL_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_SQL_Status.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.rtb_SQL_Status.ForeColor = System.Drawing.Color.Blue;
            this.rtb_SQL_Status.Location = new System.Drawing.Point(0, 0);
            this.rtb_SQL_Status.Name = "rtb_SQL_Status";
            this.rtb_SQL_Status.ReadOnly = true;
            this.rtb_SQL_Status.ShowSelectionMargin = true;
            this.rtb_SQL_Status.Size = new System.Drawing.Size(592, 71);
            this.rtb_SQL_Status.TabIndex = 5;
            this.rtb_SQL_Status.Text = "";
            this.rtb_SQL_Status.WordWrap = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel10);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(608, 18);
            this.panel4.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel10.Controls.Add(this.bt_Msg_Close);
            this.panel10.Controls.Add(this.bt_Msg_Open);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel10.Location = new System.Drawing.Point(552, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(56, 18);
            this.panel10.TabIndex = 1;
            // 
            // bt_Msg_Close
            // 
            this.bt_Msg_Close.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.bt_Msg_Close.Dock = System.Windows.Forms.DockStyle.Left;
            this.bt_Msg_Close.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Msg_Close.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.bt_Msg_Close.ForeColor = System.Drawing.Color.White;
            this.bt_Msg_Close.Location = new System.Drawing.Point(0, 0);
            this.bt_Msg_Close.Name = "bt_Msg_Close";
            this.bt_Msg_Close.Size = new System.Drawing.Size(24, 18);
            this.bt_Msg_Close.TabIndex = 6;
            this.bt_Msg_Close.Text = "↓";
            this.bt_Msg_Close.Click += new System.EventHandler(this.bt_Msg_Close_Click);
            // 
            // bt_Msg_Open
            // 
            this.bt_Msg_Open.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.bt_Msg_Open.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_Msg_Open.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Msg_Open.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.bt_Msg_Open.ForeColor = System.Drawing.Color.White;
            this.bt_Msg_Open.Location = new System.Drawing.Point(32, 0);
            this.bt_Msg_Open.Name = "bt_Msg_Open";
            this.bt_Msg_Open.Size = new System.Drawing.Size(24, 18);
            this.bt_Msg_Open.TabIndex = 7;
            this.bt_Msg_Open.Text = "↑";
            this.bt_Msg_Open.Click += new System.EventHandler(this.bt_Msg_Open_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(608, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = " 输出";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.sb_SQL_State);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 455);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(608, 22);
            this.panel3.TabIndex = 0;
            // 
            // sb_SQL_State
            // 
            this.sb_SQL_State.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.sb_SQL_State.Location = new System.Drawing.Point(0, 0);
            this.sb_SQL_State.Name = "sb_SQL_State";
            this.sb_SQL_State.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                            this.sbp_Status,
                                                                                            this.sbp_Server,
                                                                                            this.sbp_Db,
                                                                                            this.sbp_User,
                                                                                            this.sbp_Row,
                                                                                            this.sbp_Col,
                                                                                            this.sbp_Count});
            this.sb_SQL_State.ShowPanels = true;
            this.sb_SQL_State.Size = new System.Drawing.Size(608, 22);
            this.sb_SQL_State.TabIndex = 0;
            // 
            // sbp_Status
            // 
            this.sbp_Status.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbp_Status.ToolTipText = "当前执行状态";
            this.sbp_Status.Width = 232;
            // 
            // sbp_Server
            // 
            this.sbp_Server.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbp_Server.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbp_Server.MinWidth = 60;
            this.sbp_Server.ToolTipText = "服务器名称";
            this.sbp_Server.Width = 60;
            // 
            // sbp_Db
            // 
            this.sbp_Db.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbp_Db.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbp_Db.MinWidth = 60;
            this.sbp_Db.ToolTipText = "数据库名称";
            this.sbp_Db.Width = 60;
            // 
            // sbp_User
            // 
            this.sbp_User.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbp_User.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbp_User.MinWidth = 60;
            this.sbp_User.ToolTipText = "登录名";
            this.sbp_User.Width = 60;
            // 
            // sbp_Row
            // 
            this.sbp_Row.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbp_Row.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbp_Row.MinWidth = 60;
            this.sbp_Row.ToolTipText = "当前行";
            this.sbp_Row.Width = 60;
            // 
            // sbp_Col
            // 
            this.sbp_Col.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbp_Col.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbp_Col.MinWidth = 60;
            this.sbp_Col.ToolTipText = "当前列";
            this.sbp_Col.Width = 60;
            // 
            // sbp_Count
            // 
            this.sbp_Count.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sbp_Count.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.sbp_Count.MinWidth = 60;
            this.sbp_Count.ToolTipText = "当前页字节数";
            this.sbp_Count.Width = 60;
            // 
            // cm_Obj_Right_Click
            // 
            this.cm_Obj_Right_Click.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                               this.mi_ObjRC_Edit,
                                                                                               this.mi_ObjRC_Del,
                                                                                               this.mi_ObjRC_Seperate1,
                                                                                               this.mi_ObjRC_Refresh,
                                                                                               this.mi_ObjRC_Rename,
                                                                                               this.mi_ObjRC_Seperate2,
                                                                                               this.mi_ObjRC_Help});
            // 
            // mi_ObjRC_Edit
            // 
            this.mi_ObjRC_Edit.Index = 0;
            this.mi_ObjRC_Edit.Text = "编辑 (&E)...";
            this.mi_ObjRC_Edit.Click += new System.EventHandler(this.mi_ObjRC_Edit_Click);
            // 
            // mi_ObjRC_Del
            // 
            this.mi_ObjRC_Del.Index = 1;
            this.mi_ObjRC_Del.Text = "删除 (&D)";
            this.mi_ObjRC_Del.Click += new System.EventHandler(this.mi_ObjRC_Del_Click);
            // 
            // mi_ObjRC_Seperate1
            // 
            this.mi_ObjRC_Seperate1.Index = 2;
            this.mi_ObjRC_Seperate1.Text = "-";
            // 
            // mi_ObjRC_Refresh
            // 
            this.mi_ObjRC_Refresh.Index = 3;
            this.mi_ObjRC_Refresh.Text = "刷新 (&R)";
            this.mi_ObjRC_Refresh.Click += new System.EventHandler(this.mi_ObjRC_Refresh_Click);
            // 
            // mi_ObjRC_Rename
            // 
            this.mi_ObjRC_Rename.Index = 4;
            this.mi_ObjRC_Rename.Text = "重命名 (&N)           ";
            this.mi_ObjRC_Rename.Click += new System.EventHandler(this.mi_ObjRC_Rename_Click);
            // 
            // mi_ObjRC_Seperate2
            // 
            this.mi_ObjRC_Seperate2.Index = 5;
            this.mi_ObjRC_Seperate2.Text = "-";
            // 
            // mi_ObjRC_Help
            // 
            this.mi_ObjRC_Help.Index = 6;
            this.mi_ObjRC_Help.Text = "帮助 (&H)";
            // 
            // dg_LineNo
            // 
            this.dg_LineNo.AlternatingBackColor = System.Drawing.SystemColors.Control;
            this.dg_LineNo.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.dg_LineNo.BackColor = System.Drawing.SystemColors.Control;
            this.dg_LineNo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dg_LineNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dg_LineNo.CaptionFont = new System.Drawing.Font("Verdana", 7F);
            this.dg_LineNo.CaptionVisible = false;
            this.dg_LineNo.ColumnHeadersVisible = false;
            this.dg_LineNo.DataMember = "";
            this.dg_LineNo.Enabled = false;
            this.dg_LineNo.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_LineNo.HeaderFont = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.dg_LineNo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_LineNo.Location = new System.Drawing.Point(0, 0);
            this.dg_LineNo.Name = "dg_LineNo";
            this.dg_LineNo.PreferredColumnWidth = 30;
            this.dg_LineNo.ReadOnly = true;
            this.dg_LineNo.RowHeadersVisible = false;
            this.dg_LineNo.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dg_LineNo.Size = new System.Drawing.Size(70, 238);
            this.dg_LineNo.TabIndex = 0;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 800;
            this.toolTip.InitialDelay = 800;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // il_EditableObj
            // 
            this.il_EditableObj.ImageSize = new System.Drawing.Size(16, 16);
            this.il_EditableObj.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_EditableObj.ImageStream")));
            this.il_EditableObj.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cm_Script_Right_Click
            // 
            this.cm_Script_Right_Click.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                  this.mi_ScriptRC_Cut,
                                                                                                  this.mi_ScriptRC_Copy,
                                                                                                  this.mi_ScriptRC_Paste,
                                                                                                  this.mi_ScriptRC_Seperate1,
                                                                                                  this.mi_ScriptRC_SelectAll,
                                                                                                  this.mi_ScriptRC_Clear});
            // 
            // mi_ScriptRC_Cut
            // 
            this.mi_ScriptRC_Cut.Index = 0;
            this.mi_ScriptRC_Cut.Text = "剪切 (&C)               ";
            this.mi_ScriptRC_Cut.Click += new System.EventHandler(this.mi_Cut_Click);
            // 
            // mi_ScriptRC_Copy
            // 
            this.mi_ScriptRC_Copy.Index = 1;
            this.mi_ScriptRC_Copy.Text = "复制 (&B)";
            this.mi_ScriptRC_Copy.Click += new System.EventHandler(this.mi_Copy_Click);
            // 
            // mi_ScriptRC_Paste
            // 
            this.mi_ScriptRC_Paste.Index = 2;
            this.mi_ScriptRC_Paste.Text = "粘贴 (&P)";
            this.mi_ScriptRC_Paste.Click += new System.EventHandler(this.mi_Paste_Click);
            // 
            // mi_ScriptRC_Seperate1
            // 
            this.mi_ScriptRC_Seperate1.Index = 3;
            this.mi_ScriptRC_Seperate1.Text = "-";
            // 
            // mi_ScriptRC_SelectAll
            // 
            this.mi_ScriptRC_SelectAll.Index = 4;
            this.mi_ScriptRC_SelectAll.Text = "全选 (&A)";
            this.mi_ScriptRC_SelectAll.Click += new System.EventHandler(this.mi_SelectAll_Click);
            // 
            // mi_ScriptRC_Clear
            // 
            this.mi_ScriptRC_Clear.Index = 5;
            this.mi_ScriptRC_Clear.Text = "清空 (&R)";
            this.mi_ScriptRC_Clear.Click += new System.EventHandler(this.mi_Clear_Click);
            // 
            // SQL_Edit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(608, 501);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.Menu = this.mainMenu_SQL;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "SQL_Edit";
            this.Text = "SQL_Edit - MySQL";
            this.TransparencyKey = System.Drawing.Color.Empty;
            this.Load += new System.EventHandler(this.SQL_Script_Load);
            this.TextChanged += new System.EventHandler(this.ChangeLineNO);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tc_Script.ResumeLayout(false);
            this.tp_Script.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tc_Object.ResumeLayout(false);
            this.tp_Table.ResumeLayout(false);
            this.tp_Proc.ResumeLayout(false);
            this.tp_Func.ResumeLayout(false);
            this.tp_Trigger.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tc_SQL_Out.ResumeLayout(false);
            this.tp_SQL_Msg.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Server)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Db)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_User)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Row)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Col)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbp_Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_LineNo)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
