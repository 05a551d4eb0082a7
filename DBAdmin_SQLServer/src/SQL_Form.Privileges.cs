/*
 * Handlers for the table-data grid, role membership and permission screens of the form. Deleting a
 * grid row reloads the selected table through an OLE DB or ODBC adapter. With a primary key the
 * adapter writes the delete. Without one, the code builds its own DELETE, matching every column of
 * the removed row. Role lists and the update buttons build T-SQL text and run it through
 * forminit.Sql_Select or Sql_Exec on the shared connection. The permission buttons read the
 * current grid row and open modal editor dialogs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using CommonETL;
using CommonLib;

namespace DBAdmin_SQLServer
{
	public partial class SQL_Form : System.Windows.Forms.Form
	{
		//---Events
		private void mi_GridEdit_Delete_Click(object sender, System.EventArgs e)
		{
			// The sender is the context-menu item; SourceControl is the grid the menu was opened
			// on.
			DataGrid AData = (DataGrid)((Menu)(MenuItem)sender).GetContextMenu().SourceControl;
			if (AData == this.dg_TableData)
			{
				// Clone copies only the schema. dt keeps a copy of the row's values, because once
				// the row is marked Deleted its current values can no longer be read for the
				// duplicate check or the WHERE clause.
				DataTable dt = dataTable.Clone();
				// The grid's cursor is an index into the table's default view; without a current
				// row of the table (the grid's new row is not one yet) there is nothing to delete.
				if (dg_TableData.CurrentRowIndex >= 0 && dg_TableData.CurrentRowIndex < dataTable.DefaultView.Count && !dataTable.DefaultView[dg_TableData.CurrentRowIndex].IsNew)
				{
					dt.Rows.Clear();
					dt.ImportRow(dataTable.DefaultView[dg_TableData.CurrentRowIndex].Row);
				}
				else
				{
					return;
				}
				// The view index can differ from the position in Rows when the view is sorted or
				// filtered. So the underlying row's index is looked up here and also used to skip
				// that row in the duplicate scan.
				int rowno = dataTable.Rows.IndexOf(dataTable.DefaultView[dg_TableData.CurrentRowIndex].Row);
				dataTable.Rows[rowno].Delete();

				// This query only gives the adapter and command builder a source table; it is
				// filled only when dataTable has no rows.
				string strSql = "select * from " + tv_Object.SelectedNode.Text.ToString();

				if (driver.setDriver.ToUpper() == "OLEDB_SQL")
				{
					OleDbCommand cmd;
					OleDbDataAdapter dbadapter;
					OleDbCommandBuilder cmdBuilder;
					try
					{
						cmd = new OleDbCommand(strSql, (OleDbConnection)connection);
						if (connection.State == ConnectionState.Closed)
							connection.Open();

						dbadapter = new OleDbDataAdapter();
						dbadapter.SelectCommand = cmd;
						cmdBuilder = new OleDbCommandBuilder(dbadapter);

						// An empty table is filled from the database first, so there are rows to
						// compare against.
						if (dataTable.Rows.Count == 0)
						{
							cmdBuilder.RefreshSchema();
							dbadapter.Fill(dataTable);
						}
						else
						{ //---键列信息不足或者不正确，更新或删除没有指定明确的行。
							// Without a primary key the command builder cannot identify a single
							// row, so the delete is written by hand below.
							if (dataTable.PrimaryKey.Length == 0)
							{ //---如何判断 删除的行 和 剩余行 有没有 相同记录,有相同，就错
								// n counts matching columns of one other row and s counts rows
								// matching in every column. With 3 columns, an identical row
								// reaches n == 3 at j = 2, so s becomes 1.
								int n = 0, s = 0;
								for (int i = 0; i < dataTable.Rows.Count; i++)
								{
									if (i != rowno)
									{
										for (int j = 0; j < dt.Columns.Count; j++)
										{
											if (dataTable.Rows[i].ItemArray.GetValue(j).ToString() == dt.Rows[0].ItemArray.GetValue(j).ToString())
											{
												n++;
											}
											if (n == dt.Columns.Count)
											{
												s++;
											}
										}
										n = 0;
									}
								}
								if (s > 0)
								{
									MessageBox.Show("键列信息不足或者不正确，更新没有指定明确的行。", "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
									// A full duplicate means the WHERE clause would hit more than
									// one record. RejectChanges restores the row marked deleted.
									dataTable.RejectChanges();
								}
								else
								{
									string sql = "delete from " + tv_Object.SelectedNode.Text.Trim();
									string where = " where ";

									for (int i = 0; i < dt.Columns.Count; i++)
									{
										if (dt.Rows[0].IsNull(i))
										{
											where = where + dt.Columns[i].ColumnName.ToString() + " is null and ";
										}
										else
										{
											where = where + dt.Columns[i].ColumnName.ToString() + " = '" + dt.Rows[0].ItemArray.GetValue(i).ToString().Replace("'", "''") + "' and ";
										}
									}
									where = where.Substring(0, where.Length - 4);
									string strSqltext = sql + where;

									forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, strSqltext);
									// AcceptChanges removes the deleted row from the table, so no
									// later adapter Update issues the delete again.
									dataTable.AcceptChanges();

								}
							}
							else
							{
								// With a primary key, Update sends the DELETE generated by the
								// command builder for each row marked Deleted.
								dbadapter.Update(dataTable);
							}
						}
						cmd.Dispose();
						dbadapter.Dispose();
					}
					catch (OleDbException olemyException)
					{
						MessageBox.Show(olemyException.Message.ToString());
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						MessageBox.Show("键列信息不足或者不正确，删除没有指定明确的行。", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						// The connection is closed afterwards even if it was already open on
						// entry.
						connection.Close();
					}
				}
				else if (driver.setDriver.ToUpper() == "ODBC_SQL")
				{
					OdbcCommand cmd;
					OdbcDataAdapter dbadapter;
					OdbcCommandBuilder cmdBuilder;
					try
					{
						cmd = new OdbcCommand(strSql, (OdbcConnection)connection);
						if (connection.State == ConnectionState.Closed)
							connection.Open();

						dbadapter = new OdbcDataAdapter();
						dbadapter.SelectCommand = cmd;
						cmdBuilder = new OdbcCommandBuilder(dbadapter);

						if (dataTable.Rows.Count == 0)
						{
							cmdBuilder.RefreshSchema();
							dbadapter.Fill(dataTable);

						}
						// This branch has no else after the fill, so the key check also runs right
						// after an empty table is filled.
						if (dataTable.PrimaryKey.Length == 0)
						{  //---如何判断 删除的行 和 剩余行 有没有 相同记录,有相同，就错
							int n = 0, s = 0;
							for (int i = 0; i < dataTable.Rows.Count; i++)
							{
								if (i != rowno)
								{
									for (int j = 0; j < dt.Columns.Count; j++)
									{
										if (dataTable.Rows[i].ItemArray.GetValue(j).ToString() == dt.Rows[0].ItemArray.GetValue(j).ToString())
										{
											n++;
										}
										if (n == dt.Columns.Count)
										{
											s++;
										}
									}
									n = 0;
								}
							}
							if (s > 0)
							{
								MessageBox.Show("键列信息不足或者不正确，更新没有指定明确的行。", "更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
								dataTable.RejectChanges();
							}
							else
							{
								string sql = "delete from " + tv_Object.SelectedNode.Text.Trim();
								string where = " where ";

								for (int i = 0; i < dt.Columns.Count; i++)
								{
									if (dt.Rows[0].IsNull(i))
									{
										where = where + dt.Columns[i].ColumnName.ToString() + " is null and ";
									}
									else
									{
										where = where + dt.Columns[i].ColumnName.ToString() + " = '" + dt.Rows[0].ItemArray.GetValue(i).ToString().Replace("'", "''") + "' and ";
									}
								}
								where = where.Substring(0, where.Length - 4);
								string strSqltext = sql + where;

								forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, strSqltext);
								dataTable.AcceptChanges();
							}
						}
						else
						{
							dbadapter.Update(dataTable);
						}
						cmd.Dispose();
						dbadapter.Dispose();
					}
					catch (OdbcException olemyException)
					{
						MessageBox.Show(olemyException.Message.ToString());
					}
					catch (Exception)
					{
						MessageBox.Show("键列信息不足或者不正确，删除没有指定明确的行。", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						connection.Close();
					}
				}
			}
		}

		/// <summary>
		/// Lists the roles of the user selected in the checked list in dg_RoleUser_Role. The union
		/// always adds the public role, plus each SQL role that sysmembers links to the user's id.
		/// Quotes in the name are doubled before it is placed in the literal.
		/// </summary>
		private void clb_RoleUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataTable tmp = new DataTable();
			string strSql = "";
			strSql =

" (select name as 名称,createdate as 创建日期,updatedate as 上次修改日期, \t\t   (case issqlrole when 1 then '标准' else '应用程序' end) as 角色类型      from sysusers \t where issqlrole = 1 and name = 'public') \t union  (select b.name as 名称,b.createdate as 创建日期,b.updatedate as 上次修改日期, \t       (case issqlrole when 1 then '标准' else '应用程序' end) as 角色类型     from (select * from sysmembers where memberuid = user_id('"
				+ ((CheckedListBox)sender).SelectedItem.ToString().Replace("'", "''") +
				"')) a left outer join sysusers b       on a.groupuid = b.uid    where b.issqlrole = 1) ";

			try
			{
				tmp = forminit.Sql_Select(driver.setDriver, connection, database.setDatabase, user.setUser, strSql);
				this.dg_RoleUser_Role.DataSource = tmp;
				this.dg_RoleUser_Role.CaptionText = "用户 " + ((CheckedListBox)sender).SelectedItem.ToString() + " 拥有的所有角色";
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}
		
		private void HideRowNo(object sender, EventArgs e)
		{
			toolTip.RemoveAll();
		}

		private void ShowContent(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Removes all child controls from the grid, not only content, when content is among them.
		/// </summary>
		private void HideContent(object sender, EventArgs e)
		{
			if (((DataGrid)sender).Controls.Contains(content))
			{
				((DataGrid)sender).Controls.Clear();
			}
			toolTip_ShowContent.RemoveAll();
		}

		/// <summary>
		/// One handler serves two buttons. For the user-role button the tree node is the user and
		/// each list item a role. For the role-user button the tree node is the role and each item
		/// a member. Checked items are added with sp_addrolemember and unchecked ones dropped with
		/// sp_droprolemember.
		/// </summary>
		private void bt_UserRole_Update_Click(object sender, System.EventArgs e)
		{
			string strSql = "";
			if ((Button)sender == this.bt_UserRole_Update)
			{
				for (int i = 0; i < clb_UserRole.Items.Count; i++)
				{
					// public is never sent to the server, whatever its check state.
					if (clb_UserRole.Items[i].ToString() != "public")
					{
						if (clb_UserRole.GetItemChecked(i))
						{
							strSql = strSql + "\n  exec sp_addrolemember '" + clb_UserRole.Items[i].ToString().Replace("'", "''") + "','" + tv_Object.SelectedNode.Text.ToString().Replace("'", "''") + "'";
						}
						else
						{
							strSql = strSql + "\n  exec sp_droprolemember '" + clb_UserRole.Items[i].ToString().Replace("'", "''") + "','" + tv_Object.SelectedNode.Text.ToString().Replace("'", "''") + "'";
						}
						// Each pass wraps the whole batch in a new begin/end. With r1 checked and
						// r2 unchecked, the text becomes "begin begin exec sp_addrolemember
						// 'r1','u' end exec sp_droprolemember 'r2','u' end", with line breaks
						// between the parts.
						strSql = "begin " + strSql + "\nend";
					}
				}
			}
			else if ((Button)sender == this.bt_RoleUser_Update)
			{
				for (int j = 0; j < clb_RoleUser.Items.Count; j++)
				{
					// The check sits inside the loop, so an empty member list never reaches the
					// message.
					if (tv_Object.SelectedNode.Text.ToString() == "public")
					{
						MessageBox.Show("不能从'public'中除去成员。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						// dbo members are left out of the batch.
						if (tv_Object.SelectedNode.Text.ToString() != "public" && clb_RoleUser.Items[j].ToString() != "dbo")
						{
							if (clb_RoleUser.GetItemChecked(j))
							{
								strSql = strSql + "\n  exec sp_addrolemember '" + tv_Object.SelectedNode.Text.ToString().Replace("'", "''") + "','" + clb_RoleUser.Items[j].ToString().Replace("'", "''") + "'";
							}
							else
							{
								strSql = strSql + "\n  exec sp_droprolemember '" + tv_Object.SelectedNode.Text.ToString().Replace("'", "''") + "','" + clb_RoleUser.Items[j].ToString().Replace("'", "''") + "'";
							}
							strSql = "begin " + strSql + "\nend";
						}
					}
				}

			}
			try
			{
				// An empty batch, such as a list holding only public, sends nothing and shows no
				// success message.
				if (strSql != "")
				{
					forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, strSql);
					MessageBox.Show("     更新成功。                       ", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(), "用户角色更新失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only warns when public is unchecked; this handler does not change the new check state.
		/// </summary>
		private void clb_UserRole_ItemCheck(object sender, ItemCheckEventArgs e)
		{

			if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked && ((CheckedListBox)sender).Items[e.Index].ToString() == "public")
			{
				MessageBox.Show("不能从'public'中除去成员。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Collects the current permission row and the selected object and opens the edit dialog
		/// modally over this form.
		/// </summary>
		private void bt_UserPrivOK_Click(object sender, System.EventArgs e)
		{
			string strTableView = "";
			string strRules = "";
			string fldName = "";
			string fldgRantee = "";

			// The parent node's tag decides whether the node text is passed as strRules ("8") or
			// as strTableView ("9"). For any other tag both stay empty.
			if (tv_Object.SelectedNode.Parent.Tag.ToString() == "8")
			{
				strRules = tv_Object.SelectedNode.Text.ToString();
			}
			else if (tv_Object.SelectedNode.Parent.Tag.ToString() == "9")
			{
				strTableView = tv_Object.SelectedNode.Text.ToString();
			}
			if (((DataTable)dg_UserPriv.DataSource).Rows.Count == 0)
			{
				MessageBox.Show("没有选定要更改权限的行。");
				return;
			}
			// The grid row layout is: 0 name, 1 grantee, 2 action, then 3 to 7 the select, insert,
			// update, delete and execute flags. Convert.ToBoolean throws on a null cell. The
			// grid's cursor is an index into its view.
			fldName = ((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][0].ToString();
			fldgRantee = ((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][1].ToString();
			string strAction = ((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][2].ToString();

			bool fldSelect = Convert.ToBoolean(((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][3]);
			bool fldInsert = Convert.ToBoolean(((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][4]);
			bool fldUpdate = Convert.ToBoolean(((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][5]);
			bool fldDelete = Convert.ToBoolean(((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][6]);
			bool fldExecute = Convert.ToBoolean(((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][7]);

			// The dialog receives the grid itself along with the connection details.
			Form_UserPriv_Upd frmUserPriv_Upd = new Form_UserPriv_Upd(
				this.dg_UserPriv,
				driver.setDriver, connection, database.setDatabase, user.setUser,
				strRules, strTableView, fldName, fldgRantee, strAction,
				fldSelect, fldInsert, fldUpdate, fldDelete, fldExecute);
			frmUserPriv_Upd.ShowDialog(this);
		}

		/// <summary>
		/// Opens the column-permission dialog. It combines the column row of dg_UserPrivCol with
		/// the grantee and action of the current dg_UserPriv row.
		/// </summary>
		private void bt_UserPrivColOK_Click(object sender, System.EventArgs e)
		{
			string strTableView = "";
			string strRules = "";
			string fldName = "";
			string fldgRantee = "";

			if (tv_Object.SelectedNode.Parent.Tag.ToString() == "8")
			{
				strRules = tv_Object.SelectedNode.Text.ToString();
			}
			else if (tv_Object.SelectedNode.Parent.Tag.ToString() == "9")
			{
				strTableView = tv_Object.SelectedNode.Text.ToString();
			}

			// Both grids need rows, because values are read from each.
			if (((DataTable)dg_UserPriv.DataSource).Rows.Count == 0 || ((DataTable)dg_UserPrivCol.DataSource).Rows.Count == 0)
			{
				MessageBox.Show("没有选定要更改列权限的行。");
				return;
			}
			else
			{
				// In the column grid, index 1 is the column name, and indexes 2 and 3 are the
				// select and update flags.
				fldName = ((DataTable)this.dg_UserPrivCol.DataSource).DefaultView[dg_UserPrivCol.CurrentRowIndex][1].ToString();
			}
			fldgRantee = ((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][1].ToString();
			string strAction = ((DataTable)this.dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][2].ToString();

			bool fldSelect = Convert.ToBoolean(((DataTable)this.dg_UserPrivCol.DataSource).DefaultView[dg_UserPrivCol.CurrentRowIndex][2]);
			bool fldUpdate = Convert.ToBoolean(((DataTable)this.dg_UserPrivCol.DataSource).DefaultView[dg_UserPrivCol.CurrentRowIndex][3]);


			Form_UserColPriv_Upd frmUserColPriv_Upd = new Form_UserColPriv_Upd(this.dg_UserPrivCol,
				driver.setDriver, connection, database.setDatabase, user.setUser,
				strRules, strTableView, fldName, fldgRantee, strAction, fldSelect, fldUpdate);
			frmUserColPriv_Upd.ShowDialog(this);

		}

	}
}
