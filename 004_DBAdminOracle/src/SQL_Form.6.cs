// TODO(skeleton): handler bodies
using System;
using System.Windows.Forms;
namespace DBAdmin_Oracle
{
	public partial class SQL_Form
	{
		private void tb_Data_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
		private void GridEdit(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void ShowRowNO(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void dg_Tablespace_CurrentCellChanged(object sender, System.EventArgs e) { }
		private void dg_UserPriv_CurrentCellChanged(object sender, System.EventArgs e) { }
		private void lv_Object_DoubleClick(object sender, System.EventArgs e) { }
		private void clb_UserRole_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void tb_Column_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
		private void tv_Personal_Select(object sender, System.Windows.Forms.TreeViewEventArgs e) { }
		private void tb_Main_Bar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
		private void mi_GridEdit_Refresh_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_DelAll_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_First_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Last_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Pre_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Next_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_RowNo_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Insert_Click(object sender, System.EventArgs e) { }
		private void SQL_Form_Closing(object sender, System.ComponentModel.CancelEventArgs e) { }
		private void mi_Edit_Copy_Click(object sender, System.EventArgs e) { }
		private void mi_Edit_SelectAll_Click(object sender, System.EventArgs e) { }
		private void mi_Edit_Delete_Click(object sender, System.EventArgs e) { }
		private void mi_Edit_Rename_Click(object sender, System.EventArgs e) { }
		private void mi_Edit_Find_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Table_Click(object sender, System.EventArgs e) { }
		private void mi_Create_View_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Index_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Synonym_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Sequence_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Cluster_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Pack_Click(object sender, System.EventArgs e) { }
		private void mi_Create_PackBody_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Proc_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Func_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Trigger_Click(object sender, System.EventArgs e) { }
		private void mi_Create_User_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Role_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Profile_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Dblink_Click(object sender, System.EventArgs e) { }
		private void mi_Refresh_Click(object sender, System.EventArgs e) { }
		private void mi_Export_List_Click(object sender, System.EventArgs e) { }
		private void mi_SQL_Select_Click(object sender, System.EventArgs e) { }
		private void mi_Create_Script_Click(object sender, System.EventArgs e) { }
		private void mi_Option_Click(object sender, System.EventArgs e) { }
		private void mi_DBA_Create_Click(object sender, System.EventArgs e) { }
		private void mi_DBA_Import_Export_Click(object sender, System.EventArgs e) { }
		private void mi_DBA_Detach_Click(object sender, System.EventArgs e) { }
		private void mi_DBA_Backup_Click(object sender, System.EventArgs e) { }
		private void tv_Object_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void tv_Object_Select(object sender, System.Windows.Forms.TreeViewEventArgs e) { }
		private void tv_Temp_Select(object sender, System.Windows.Forms.TreeViewEventArgs e) { }
		private void tc_Detail_Click(object sender, System.EventArgs e) { }
		private void InitPersonalTree(object sender, System.EventArgs e) { }
		public void InitObjTree(string Driver, string Server, string Database, string User, string Password) { }
		public void InitTempTree() { }
		public void InitPersonalTree() { }
	}
}
