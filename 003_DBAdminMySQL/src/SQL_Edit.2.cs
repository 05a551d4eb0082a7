using System;
using System.Data;
using System.Windows.Forms;

namespace DBAdmin_MySQL
{
	public partial class SQL_Edit
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.MainMenu mainMenu_SQL;
		private System.Windows.Forms.MenuItem mi_File;
		private System.Windows.Forms.MenuItem mi_File_New;
		private System.Windows.Forms.MenuItem mi_File_Open;
		private System.Windows.Forms.MenuItem mi_File_Open_Replace;
		private System.Windows.Forms.MenuItem mi_File_Open_New;
		private System.Windows.Forms.MenuItem mi_File_Save;
		private System.Windows.Forms.MenuItem mi_File_SaveAs;
		private System.Windows.Forms.MenuItem mi_File_SaveAll;
		private System.Windows.Forms.MenuItem mi_File_SaveAll_Alone;
		private System.Windows.Forms.MenuItem mi_File_SaveAll_Whole;
		private System.Windows.Forms.MenuItem mi_File_Seperate1;
		private System.Windows.Forms.MenuItem mi_File_Quit;
		private System.Windows.Forms.MenuItem mi_Edit;
		private System.Windows.Forms.MenuItem mi_Undo;
		private System.Windows.Forms.MenuItem mi_Redo;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate1;
		private System.Windows.Forms.MenuItem mi_Cut;
		private System.Windows.Forms.MenuItem mi_Copy;
		private System.Windows.Forms.MenuItem mi_Paste;
		private System.Windows.Forms.MenuItem mi_SelectAll;
		private System.Windows.Forms.MenuItem mi_Clear;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate2;
		private System.Windows.Forms.MenuItem mi_Upd_Obj;
		private System.Windows.Forms.MenuItem mi_Del_Obj;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate3;
		private System.Windows.Forms.MenuItem mi_Find;
		private System.Windows.Forms.MenuItem mi_Replace;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate4;
		private System.Windows.Forms.MenuItem mi_Edit_Templet;
		private System.Windows.Forms.MenuItem mi_Edit_Remark;
		private System.Windows.Forms.MenuItem mi_Edit_UnRemark;
		private System.Windows.Forms.MenuItem mi_Submit;
		private System.Windows.Forms.MenuItem mi_Analyze;
		private System.Windows.Forms.MenuItem mi_Commit;
		private System.Windows.Forms.MenuItem mi_Submit_Seperate1;
		private System.Windows.Forms.MenuItem mi_Submit_Grid;
		private System.Windows.Forms.MenuItem mi_Submit_Text;
		private System.Windows.Forms.MenuItem mi_Submit_File;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolBar tb_Edit;
		private System.Windows.Forms.ToolBarButton tbb_Edit_First1;
		private System.Windows.Forms.ToolBarButton tbb_Edit_First2;
		private System.Windows.Forms.ToolBarButton tbb_Edit_New_Page;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Open_File;
		private System.Windows.Forms.ToolBarButton tbb_Edit_SaveAll;
		private System.Windows.Forms.ContextMenu cm_SaveAll_Type;
		private System.Windows.Forms.MenuItem cm_SaveAll_Alone;
		private System.Windows.Forms.MenuItem cm_SaveAll_Whole;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Open_Templete;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Seperate1;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Upd_Obj;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Del_Obj;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Seperate2;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Result;
		private System.Windows.Forms.ContextMenu cm_Submit_Model;
		private System.Windows.Forms.MenuItem cm_Submit_Grid;
		private System.Windows.Forms.MenuItem cm_Submit_Text;
		private System.Windows.Forms.MenuItem cm_Submit_File;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Analyze;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Submit;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Stop;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Seperate3;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Hide_Left;
		private System.Windows.Forms.ToolBarButton tbb_Edit_Hide_Bottom;
		private System.Windows.Forms.ImageList il_Edit;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TabControl tc_Script;
		private System.Windows.Forms.TabPage tp_Script;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.RichTextBox rtb_SQL_Script;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.ToolBar tb_Script;
		private System.Windows.Forms.ToolBarButton tbb_Script_First1;
		private System.Windows.Forms.ToolBarButton tbb_Script_First2;
		private System.Windows.Forms.ToolBarButton tbb_Script_First3;
		private System.Windows.Forms.ToolBarButton tbb_Script_Open_File;
		private System.Windows.Forms.ToolBarButton tbb_Script_Save;
		private System.Windows.Forms.ToolBarButton tbb_Script_Seperate1;
		private System.Windows.Forms.ToolBarButton tbb_Script_Cut;
		private System.Windows.Forms.ToolBarButton tbb_Script_Copy;
		private System.Windows.Forms.ToolBarButton tbb_Script_Paste;
		private System.Windows.Forms.ToolBarButton tbb_Script_SelectAll;
		private System.Windows.Forms.ToolBarButton tbb_Script_Clear;
		private System.Windows.Forms.ToolBarButton tbb_Script_Seperate2;
		private System.Windows.Forms.ToolBarButton tbb_Script_Find;
		private System.Windows.Forms.ToolBarButton tbb_Script_Replace;
		private System.Windows.Forms.ToolBarButton tbb_Script_Seperate3;
		private System.Windows.Forms.ToolBarButton tbb_Script_Undo;
		private System.Windows.Forms.ToolBarButton tbb_Script_Redo;
		private System.Windows.Forms.ImageList il_Script;
		private System.Windows.Forms.Button bt_Page_Close;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button bt_ObjRefresh;
		private System.Windows.Forms.ComboBox cb_User;
		private System.Windows.Forms.ComboBox cb_DB;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.TabControl tc_Object;
		private System.Windows.Forms.TabPage tp_Table;
		private System.Windows.Forms.TreeView tv_Table;
		private System.Windows.Forms.TabPage tp_Proc;
		private System.Windows.Forms.TreeView tv_Proc;
		private System.Windows.Forms.TabPage tp_Func;
		private System.Windows.Forms.TreeView tv_Func;
		private System.Windows.Forms.TabPage tp_Trigger;
		private System.Windows.Forms.TreeView tv_Trigger;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.TabControl tc_SQL_Out;
		private System.Windows.Forms.TabPage tp_SQL_Msg;
		private System.Windows.Forms.RichTextBox rtb_SQL_Status;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button bt_Msg_Close;
		private System.Windows.Forms.Button bt_Msg_Open;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.StatusBar sb_SQL_State;
		private System.Windows.Forms.StatusBarPanel sbp_Status;
		private System.Windows.Forms.StatusBarPanel sbp_Server;
		private System.Windows.Forms.StatusBarPanel sbp_Db;
		private System.Windows.Forms.StatusBarPanel sbp_User;
		private System.Windows.Forms.StatusBarPanel sbp_Row;
		private System.Windows.Forms.StatusBarPanel sbp_Col;
		private System.Windows.Forms.StatusBarPanel sbp_Count;
		private System.Windows.Forms.ContextMenu cm_Obj_Right_Click;
		private System.Windows.Forms.MenuItem mi_ObjRC_Edit;
		private System.Windows.Forms.MenuItem mi_ObjRC_Del;
		private System.Windows.Forms.MenuItem mi_ObjRC_Seperate1;
		private System.Windows.Forms.MenuItem mi_ObjRC_Refresh;
		private System.Windows.Forms.MenuItem mi_ObjRC_Rename;
		private System.Windows.Forms.MenuItem mi_ObjRC_Seperate2;
		private System.Windows.Forms.MenuItem mi_ObjRC_Help;
		private System.Windows.Forms.DataGrid dg_LineNo;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ImageList il_EditableObj;
		private System.Windows.Forms.ContextMenu cm_Script_Right_Click;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Cut;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Copy;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Paste;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Seperate1;
		private System.Windows.Forms.MenuItem mi_ScriptRC_SelectAll;
		private System.Windows.Forms.MenuItem mi_ScriptRC_Clear;
		private System.Drawing.Size AutoScaleBaseSize;
		private System.Drawing.Size ClientSize;
		private System.Drawing.Font Font;
		private System.Drawing.Size MinimumSize;
		// TODO(skeleton, SQL_Edit helper): state fields, constructor, handlers
		public SQL_Edit(string Driver, IDbConnection Connection, string Server, string Database, string User, string Password) { InitializeComponent(); }
		private void tv_Obj_Tree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void ObjTree_DoubleClick(object sender, System.EventArgs e) { }
		private void tv_Obj_Tree_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e) { }
		private void tv_Obj_Tree_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e) { }
		private void bt_Msg_Close_Click(object sender, System.EventArgs e) { }
		private void bt_Msg_Open_Click(object sender, System.EventArgs e) { }
		private void mi_ObjRC_Edit_Click(object sender, System.EventArgs e) { }
		private void mi_ObjRC_Del_Click(object sender, System.EventArgs e) { }
		private void mi_ObjRC_Refresh_Click(object sender, System.EventArgs e) { }
		private void mi_ObjRC_Rename_Click(object sender, System.EventArgs e) { }
		private void mi_Cut_Click(object sender, System.EventArgs e) { }
		private void mi_Copy_Click(object sender, System.EventArgs e) { }
		private void mi_Paste_Click(object sender, System.EventArgs e) { }
		private void mi_SelectAll_Click(object sender, System.EventArgs e) { }
		private void mi_Clear_Click(object sender, System.EventArgs e) { }
		private void SQL_Script_Load(object sender, System.EventArgs e) { }
		private void ChangeLineNO(object sender, System.EventArgs e) { }
		private void mi_File_New_Click(object sender, System.EventArgs e) { }
		private void mi_File_Open_Replace_Click(object sender, System.EventArgs e) { }
		private void mi_File_Open_New_Click(object sender, System.EventArgs e) { }
		private void mi_File_Save_Click(object sender, System.EventArgs e) { }
		private void mi_File_SaveAs_Click(object sender, System.EventArgs e) { }
		private void mi_File_SaveAll_Alone_Click(object sender, System.EventArgs e) { }
		private void mi_File_SaveAll_Whole_Click(object sender, System.EventArgs e) { }
		private void mi_File_Quit_Click(object sender, System.EventArgs e) { }
		private void mi_Undo_Click(object sender, System.EventArgs e) { }
		private void mi_Redo_Click(object sender, System.EventArgs e) { }
		private void mi_Upd_Obj_Click(object sender, System.EventArgs e) { }
		private void mi_Del_Obj_Click(object sender, System.EventArgs e) { }
		private void mi_Find_Click(object sender, System.EventArgs e) { }
		private void mi_Replace_Click(object sender, System.EventArgs e) { }
		private void mi_Edit_Remark_Click(object sender, System.EventArgs e) { }
		private void mi_Analyze_Click(object sender, System.EventArgs e) { }
		private void mi_Commit_Click(object sender, System.EventArgs e) { }
		private void mi_Submit_Grid_Click(object sender, System.EventArgs e) { }
		private void mi_Submit_Text_Click(object sender, System.EventArgs e) { }
		private void mi_Submit_File_Click(object sender, System.EventArgs e) { }
		private void tb_Edit_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
		private void tc_Script_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void rtb_SQL_Script_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void Script_Scroll(object sender, System.EventArgs e) { }
		private void rtb_SQL_Script_SelectionChanged(object sender, System.EventArgs e) { }
		private void tb_Script_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
		private void bt_Page_Close_Click(object sender, System.EventArgs e) { }
		private void bt_ObjRefresh_Click(object sender, System.EventArgs e) { }
		private void User_Change(object sender, System.EventArgs e) { }
		private void DB_Changed(object sender, System.EventArgs e) { }
		private void tc_Object_SelectedIndexChanged(object sender, System.EventArgs e) { }
	}
}
