// TODO(skeleton): handler bodies
using System;
using System.Windows.Forms;
namespace CommonETL
{
	public partial class ETL_Form
	{
		private void tv_Personal_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void mi_GridEdit_Refresh_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_DelAll_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_First_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Last_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Pre_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Next_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_RowNo_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Insert_Click(object sender, System.EventArgs e) { }
		private void mi_GridEdit_Delete_Click(object sender, System.EventArgs e) { }
		private void SQL_Form_Closing(object sender, System.ComponentModel.CancelEventArgs e) { }
		private void mi_Edit_Copy_Click(object sender, System.EventArgs e) { }
		private void mi_Edit_SelectAll_Click(object sender, System.EventArgs e) { }
		private void mi_Edit_Delete_Click(object sender, System.EventArgs e) { }
		private void mi_Refresh_Click(object sender, System.EventArgs e) { }
		private void mi_Export_List_Click(object sender, System.EventArgs e) { }
		private void mi_Option_Click(object sender, System.EventArgs e) { }
		private void tv_Object_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void tc_Detail_Click(object sender, System.EventArgs e) { }
		private void lv_Object_DoubleClick(object sender, System.EventArgs e) { }
		private void ShowRowNO(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void HideRowNo(object sender, System.EventArgs e) { }
		private void GridEdit(object sender, System.Windows.Forms.MouseEventArgs e) { }
		private void Menu_Change() { }
	}
}
