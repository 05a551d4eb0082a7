// TODO(skeleton): handler bodies
using System;
using System.Windows.Forms;
namespace DBAdmin_Oracle
{
	public partial class Form_Import_Export
	{
		private void bt_Script_Click(object sender, System.EventArgs e) { }
		private void bt_Option_Click(object sender, System.EventArgs e) { }
		private void bt_Select_Object_Click(object sender, System.EventArgs e) { }
		private void cb_Default_CheckedChanged(object sender, System.EventArgs e) { }
		private void cb_Copy_All_CheckedChanged(object sender, System.EventArgs e) { }
		private void cb_Copy_Data_CheckedChanged(object sender, System.EventArgs e) { }
		private void cb_Create_Object_CheckedChanged(object sender, System.EventArgs e) { }
		private void bt_Obj_Del_All_Click(object sender, System.EventArgs e) { }
		private void bt_Obj_Del_One_Click(object sender, System.EventArgs e) { }
		private void bt_Obj_Sel_All_Click(object sender, System.EventArgs e) { }
		private void bt_Obj_Sel_One_Click(object sender, System.EventArgs e) { }
		private void cb_Table_CheckedChanged(object sender, System.EventArgs e) { }
		private void bt_Preview_Click(object sender, System.EventArgs e) { }
		private void bt_Open_Click(object sender, System.EventArgs e) { }
		private void bt_Analyze_Click(object sender, System.EventArgs e) { }
		private void bt_Create_Sql_Click(object sender, System.EventArgs e) { }
		private void rtb_Sql_TextChanged(object sender, System.EventArgs e) { }
		private void bt_Attemper_Update_Click(object sender, System.EventArgs e) { }
		private void cb_Run_Later_CheckedChanged(object sender, System.EventArgs e) { }
		private void bt_Transit_Click(object sender, System.EventArgs e) { }
		private void bt_Select_None_Click(object sender, System.EventArgs e) { }
		private void bt_Select_All_Click(object sender, System.EventArgs e) { }
		private void bt_Next_Click(object sender, System.EventArgs e) { }
		private void bt_Pre_Click(object sender, System.EventArgs e) { }
		private void Form_Import_Export_Load(object sender, System.EventArgs e) { }
		private void rb_Sys_CheckedChanged(object sender, System.EventArgs e) { }
		private void bt_DSN_File_Click(object sender, System.EventArgs e) { }
		private void cbb_From_DataSource_SelectedIndexChanged(object sender, System.EventArgs e) { }
		private void bt_Delect_Click(object sender, System.EventArgs e) { }
		private void bt_AddCondition_Click(object sender, System.EventArgs e) { }
		private void cbb_Left_DropDown(object sender, System.EventArgs e) { }
		private void bt_Del_All_Click(object sender, System.EventArgs e) { }
		private void bt_Del_One_Click(object sender, System.EventArgs e) { }
		private void bt_Sel_All_Click(object sender, System.EventArgs e) { }
		private void bt_Sel_One_Click(object sender, System.EventArgs e) { }
		private void tv_Optional_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e) { }
	}
}
