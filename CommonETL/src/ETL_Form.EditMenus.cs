/*
 * Links the object tree, the personal tree, the edit menu and the data grids to their context
 * menus and status bar. A right-click picks a node and attaches a menu. Menu_Change enables items
 * from the selected node's Tag and its parent's Tag. The grid menu moves between rows through the
 * grid's CurrencyManager. Several actions are forwarded to menu items with PerformClick, so one
 * handler serves both paths.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonLib;

namespace CommonETL
{
	public partial class ETL_Form
	{
		/// <summary>
		/// The node whose label was right-clicked, else null.
		/// </summary>
		private TreeNode RightClickedNode(TreeView tree, MouseEventArgs e)
		{
			// GetNodeAt matches anywhere on the node's row; the Bounds test narrows this to the
			// label itself.
			TreeNode node = tree.GetNodeAt(e.X, e.Y);
			if (e.Button != MouseButtons.Right || node == null || !node.Bounds.Contains(e.X, e.Y))
				return null;
			return node;
		}

		private void tv_Personal_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeNode node = RightClickedNode(tv_Personal, e);
			// Cleared before the test, so a right-click on empty space shows no menu.
			tv_Personal.ContextMenu = null;
			if (node == null)
				return;
			tv_Personal.SelectedNode = node;
			tv_Personal.ContextMenu = cm_Xml_Admin;
			// Tag "0" is the root, which cannot be deleted or renamed.
			mi_Xml_Del.Enabled = node.Tag.ToString() != "0";
			mi_Xml_Rename.Enabled = node.Tag.ToString() != "0";
		}

		private void tv_Object_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TreeNode node = RightClickedNode(tv_Object, e);
			tv_Object.ContextMenu = null;
			if (node == null)
				return;
			// Selecting runs tv_Object_Select, whose Menu_Change sets the items of cm_Obj_Admin.
			tv_Object.SelectedNode = node;
			tv_Object.ContextMenu = cm_Obj_Admin;
		}

		/// <summary>
		/// Sets what depends only on the selected node: the status bar and the context menu
		/// items. An item node is a data source, job or function.
		/// </summary>
		private void Menu_Change()
		{
			TreeNode node = tv_Object.SelectedNode;
			string tag = node.Tag.ToString();
			// A node without a parent gives "", which makes item false.
			string parentTag = node.Parent == null ? "" : node.Parent.Tag.ToString();
			// Example: a node whose parent has Tag "3" is an item. The status bar then shows the
			// parent's text and a blank count. For a group node it shows the group's own text and
			// its child count. For the root "0", both panels are blank.
			bool item = parentTag != "" && parentTag != "0" && parentTag != "5";

			sbp_Obj_Type.Text = tag == "0" ? "" : (item ? node.Parent.Text : node.Text);
			sbp_Obj_Count.Text = tag == "0" || item ? "" : node.Nodes.Count.ToString();

			mi_Create.Enabled = tag == "3" || tag == "4" || tag == "5.1" || tag == "5.2";
			// Items under the "5.0" group can be neither updated nor deleted.
			mi_Obj_Update.Enabled = item && parentTag != "5.0";
			mi_Obj_Delete.Enabled = item && parentTag != "5.0";
			mi_Job_Start.Enabled = parentTag == "4";
			mi_Job_Stop.Enabled = parentTag == "4";
		}

		private void tc_Detail_Click(object sender, System.EventArgs e)
		{
		}

		private void lv_Object_DoubleClick(object sender, System.EventArgs e)
		{
			if (lv_Object.SelectedItems.Count == 0)
				return;
			string tag = "";
			// For any other list tag, tag stays "" and selects no group.
			switch (lv_Object.SelectedItems[0].Tag.ToString())
			{
				case "SOURCE": tag = "3"; break;
				case "JOB": tag = "4"; break;
				case "FUNCTION": tag = "5"; break;
			}
			// Only the root's direct children are searched.
			foreach (TreeNode node in tv_Object.Nodes[0].Nodes)
			{
				if (node.Tag.ToString() == tag)
					tv_Object.SelectedNode = node;
			}
		}

		private void mi_Refresh_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			// The root is selected before its children are cleared, so SelectedNode never refers
			// to a removed node.
			tv_Object.SelectedNode = tv_Object.Nodes[0];
			tv_Object.Nodes[0].Nodes.Clear();
			InitObjTree();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Saves the list on show in the XML table format (Utility.TableToXml).
		/// </summary>
		private void mi_Export_List_Click(object sender, System.EventArgs e)
		{
			DataTable table = dg_ObjList.DataSource as DataTable;
			if (table == null)
				return;
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.DefaultExt = "xml";
			dialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
			// The tab caption is offered as the file name.
			dialog.FileName = tp_ObjectList.Text.Trim();
			if (dialog.ShowDialog(this) == DialogResult.OK)
				Utility.TableToXml(table).Save(dialog.FileName);
		}

		private void mi_Option_Click(object sender, System.EventArgs e)
		{
		}

		private void SQL_Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		#region 编辑菜单
		private void mi_Edit_Copy_Click(object sender, System.EventArgs e)
		{
			// Acts only when a text box has focus; otherwise nothing happens.
			TextBoxBase text = ActiveControl as TextBoxBase;
			if (text != null)
				text.Copy();
		}

		private void mi_Edit_SelectAll_Click(object sender, System.EventArgs e)
		{
			TextBoxBase text = ActiveControl as TextBoxBase;
			if (text != null)
				text.SelectAll();
		}

		private void mi_Edit_Delete_Click(object sender, System.EventArgs e)
		{
			// Forwards to the same handlers the context menus use. The personal root (tag "0") is
			// excluded.
			if (tc_Tree.SelectedTab == tp_Object && mi_Obj_Delete.Enabled)
				mi_Obj_Delete.PerformClick();
			else if (tc_Tree.SelectedTab == tp_Personal && tv_Personal.SelectedNode != null && tv_Personal.SelectedNode.Tag.ToString() != "0")
				mi_Xml_Del.PerformClick();
		}
		#endregion

		#region 列表右键菜单
		private void ShowRowNO(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataGrid grid = (DataGrid)sender;
			if (grid.CurrentRowIndex >= 0)
				toolTip.SetToolTip(grid, "第 " + (grid.CurrentRowIndex + 1) + " 行");
		}

		private void HideRowNo(object sender, System.EventArgs e)
		{
			toolTip.RemoveAll();
		}

		private void GridEdit(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The shared grid menu is attached on a right press, so it opens on the grid that was
			// clicked.
			if (e.Button == MouseButtons.Right)
				((DataGrid)sender).ContextMenu = cm_GridEdit;
		}

		private CurrencyManager GridRows(object sender)
		{
			// SourceControl is the grid the menu was opened on, so one menu serves every grid. The
			// CurrencyManager is the one bound to that grid's DataSource and DataMember.
			DataGrid grid = (DataGrid)((MenuItem)sender).GetContextMenu().SourceControl;
			return (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
		}

		private void mi_GridEdit_Refresh_Click(object sender, System.EventArgs e)
		{
			// Runs the tree's selection handler again to reload the list for the selected node.
			tv_Object_Select(tv_Object, new TreeViewEventArgs(tv_Object.SelectedNode));
		}

		// 清除结果, 添加行 and 删除行 stay disabled: the object list is read-only.
		private void mi_GridEdit_DelAll_Click(object sender, System.EventArgs e)
		{
		}

		private void mi_GridEdit_Insert_Click(object sender, System.EventArgs e)
		{
		}

		private void mi_GridEdit_Delete_Click(object sender, System.EventArgs e)
		{
		}

		private void mi_GridEdit_First_Click(object sender, System.EventArgs e)
		{
			GridRows(sender).Position = 0;
		}

		private void mi_GridEdit_Last_Click(object sender, System.EventArgs e)
		{
			CurrencyManager rows = GridRows(sender);
			// The last row is at position Count minus 1.
			rows.Position = rows.Count - 1;
		}

		private void mi_GridEdit_Pre_Click(object sender, System.EventArgs e)
		{
			GridRows(sender).Position--;
		}

		private void mi_GridEdit_Next_Click(object sender, System.EventArgs e)
		{
			GridRows(sender).Position++;
		}

		private void mi_GridEdit_RowNo_Click(object sender, System.EventArgs e)
		{
			DataGrid grid = (DataGrid)((MenuItem)sender).GetContextMenu().SourceControl;
			// Passes the current row numbered from 1, and the row count.
			new Form_GridEdit_ToRow(grid, grid.CurrentRowIndex + 1, GridRows(sender).Count).ShowDialog(this);
		}
		#endregion
	}
}
