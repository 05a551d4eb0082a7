/*
 * Handles grid and privilege events on the SQL form: deleting the current row of the table grid
 * and writing that deletion back through OLE DB or ODBC, listing the roles of a selected name,
 * adding or dropping role members, and opening the dialogs that edit object and column privileges.
 * The handlers share the form's connection, driver, database and user fields and pass them to
 * forminit's Sql_Exec or Sql_Select or to the edit dialogs. The tree's selected node names the
 * table, user or role being worked on, and its parent's Tag tells users from roles. Database
 * errors in the delete, role list and role update handlers are caught and shown in message boxes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CommonLib;
using System.Data.OleDb;
using System.Data.Odbc;

namespace DBAdmin_Oracle
{
	public partial class SQL_Form : System.Windows.Forms.Form
	{
		#region 网格编辑操作
		//删除行
		private void mi_GridEdit_Delete_Click(object sender, System.EventArgs e)
		{			
			// Runs only when the context menu was opened over dg_TableData; for any other grid the
			// click does nothing.
			if((DataGrid)((MenuItem)sender).GetContextMenu().SourceControl == dg_TableData)
			{
				// Clone copies only the schema, so tempDataTable has the same columns and holds
				// one copy of the row being deleted, used for matching and for the where clause
				// after the original is marked deleted.
				DataTable tempDataTable=dataTable.Clone();
				// The grid shows the table's default view, so its cursor is a view index. Without
				// a current row of the table (the grid's new row is not one yet) there is nothing
				// to delete.
				if(dg_TableData.CurrentRowIndex>=0 && dg_TableData.CurrentRowIndex<dataTable.DefaultView.Count && !dataTable.DefaultView[dg_TableData.CurrentRowIndex].IsNew)
				{
					tempDataTable.Rows.Clear();
					tempDataTable.ImportRow(dataTable.DefaultView[dg_TableData.CurrentRowIndex].Row);
				}
				else
					return;
				// The view index is mapped back to the row's position in dataTable.Rows, since
				// sorting or filtering the view can make the two differ; the duplicate scan below
				// skips this index.
				int selectRowIndex=dataTable.Rows.IndexOf(dataTable.DefaultView[dg_TableData.CurrentRowIndex].Row);
				// Delete only marks the row; the change reaches the database through the adapter
				// or the built delete statement, and RejectChanges can still bring it back.
				dataTable.Rows[selectRowIndex].Delete();

				string selectString="select * from "+tv_Object.SelectedNode.Text.ToString();

                // Both branches do the same work with their provider's command, adapter and
                // builder types; any other driver leaves the row marked deleted locally with no
                // database call.
                if (driver.setDriver.ToUpper() == "OLEDB_ORACLE")
				{
					try
					{
						OleDbCommand dbCommand=new OleDbCommand(selectString,(OleDbConnection)connection);
						if(connection.State==ConnectionState.Closed)
							connection.Open();
					
						OleDbDataAdapter dbAdapter=new OleDbDataAdapter();
						dbAdapter.SelectCommand=dbCommand;
						// The command builder attaches to the adapter and derives insert, update
						// and delete commands from the select, which the adapter's Update then
						// uses.
						OleDbCommandBuilder dbBuilder = new OleDbCommandBuilder(dbAdapter);	
					
						// Rows.Count still counts rows marked Deleted, so this branch runs only
						// when the table has no rows at all; it refreshes the builder's schema and
						// fills the table anew.
						if(dataTable.Rows.Count==0)
						{
							dbBuilder.RefreshSchema();
							dbAdapter.Fill(dataTable);
						}
						else if(dataTable.PrimaryKey.Length==0)
						{
							// With no primary key the row can only be found by all of its values.
							// a counts columns of row i equal to the copy as strings, n counts
							// rows equal on every column. Example: 3 columns all equal gives a=3
							// at j=2, so n rises by 1.
							int a=0,n=0;
							for(int i=0;i<dataTable.Rows.Count;i++)
							{
								if(i!=selectRowIndex)
								{
									for(int j=0;j<tempDataTable.Columns.Count;j++)
									{
										if(dataTable.Rows[i].ItemArray.GetValue(j).ToString()==tempDataTable.Rows[0].ItemArray.GetValue(j).ToString())
										{
											a=a+1;
										}															
										if(a==tempDataTable.Columns.Count)
										{
											n=n+1;
										}
									}										
									a=0;
								}
							}
							// If another row has the same values, a where clause over every column
							// would hit both, so the delete is refused and every pending change in
							// the table is rolled back.
							if(n>0)
							{
								MessageBox.Show("键列信息不足或者不正确，更新没有指定明确的行。","更新失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
								dataTable.RejectChanges();
							}
							else
							{
								// Builds the statement column by column, with values compared as
								// quoted text, single quotes doubled and nulls as "is null";
								// Substring drops the last "and ". Example: ID=5 and NAME null
								// give "delete from T where ID = '5' and NAME is null ".
								string tableName="delete from "+tv_Object.SelectedNode.Text.Trim();
								string where=" where ";
								for(int j=0;j<tempDataTable.Columns.Count;j++)
								{
									if(tempDataTable.Rows[0].IsNull(j))
										where=where+tempDataTable.Columns[j].ColumnName.ToString()+" is null and ";
									else
										where=where+tempDataTable.Columns[j].ColumnName.ToString()+" = '"+tempDataTable.Rows[0].ItemArray.GetValue(j).ToString().Replace("'","''")+"' and ";
								}
								where=where.Substring(0,where.Length-4);
								string sql=tableName+where;
								forminit.Sql_Exec(driver.setDriver,connection,database.setDatabase,user.setUser,sql);
								// AcceptChanges drops the deleted row from the table once the
								// database delete has run, and also commits any other pending
								// edits.
								dataTable.AcceptChanges();
							}
						}
						else dbAdapter.Update(dataTable);//修改								
						
						dbCommand.Dispose();
						dbAdapter.Dispose();
					}
					catch(OleDbException odbcEx)
					{
						MessageBox.Show(odbcEx.Message.ToString());
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message);
						MessageBox.Show("键列信息不足或者不正确，删除没有指定明确的行。","删除失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						// The connection is closed in every case, even when it was already open
						// before the handler ran.
						connection.Close();
					}
				}
                else if(driver.setDriver.ToUpper()=="ODBC_ORACLE")
				{
					try
					{
						OdbcCommand dbCommand=new OdbcCommand(selectString,(OdbcConnection)connection);
						if(connection.State==ConnectionState.Closed)
							connection.Open();
					
						OdbcDataAdapter dbAdapter=new OdbcDataAdapter();
						dbAdapter.SelectCommand=dbCommand;
						OdbcCommandBuilder dbBuilder = new OdbcCommandBuilder(dbAdapter);	
					
						// Unlike the OLE DB branch, the primary key test below also runs after
						// this fill, not as an alternative to it.
						if(dataTable.Rows.Count==0)
						{
							dbBuilder.RefreshSchema();
							dbAdapter.Fill(dataTable);
						}
						if(dataTable.PrimaryKey.Length==0)
						{
							int a=0,n=0;
							for(int i=0;i<dataTable.Rows.Count;i++)
							{
								if(i!=selectRowIndex)
								{
									for(int j=0;j<tempDataTable.Columns.Count;j++)
									{
										if(dataTable.Rows[i].ItemArray.GetValue(j).ToString()==tempDataTable.Rows[0].ItemArray.GetValue(j).ToString())
										{
											a=a+1;
										}															
										if(a==tempDataTable.Columns.Count)
										{
											n=n+1;
										}
									}										
									a=0;
								}
							}
							if(n>0)
							{
								MessageBox.Show("键列信息不足或者不正确，更新没有指定明确的行。","更新失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
								dataTable.RejectChanges();
							}
							else
							{
								string tableName="delete from "+tv_Object.SelectedNode.Text.Trim();
								string where=" where ";
								for(int j=0;j<tempDataTable.Columns.Count;j++)
								{
									if(tempDataTable.Rows[0].IsNull(j))
										where=where+tempDataTable.Columns[j].ColumnName.ToString()+" is null and ";
									else
										where=where+tempDataTable.Columns[j].ColumnName.ToString()+" = '"+tempDataTable.Rows[0].ItemArray.GetValue(j).ToString().Replace("'","''")+"' and ";
								}
								where=where.Substring(0,where.Length-4);
								string sql=tableName+where;
								forminit.Sql_Exec(driver.setDriver,connection,database.setDatabase,user.setUser,sql);
								dataTable.AcceptChanges();
							}
						}
						else dbAdapter.Update(dataTable);//修改											

						dbCommand.Dispose();
						dbAdapter.Dispose();
					}
					catch(OdbcException odbcEx)
					{
						MessageBox.Show(odbcEx.Message.ToString());
					}
					catch(Exception)
					{
						MessageBox.Show("键列信息不足或者不正确，删除没有指定明确的行。","删除失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						connection.Close();
					}
				}
			}
		}		
		#endregion		

		#region 其他事件
		
		//RoleUser选择行时更新权限的单元格中的内容
		private void clb_RoleUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataTable dataTable = new DataTable();
			string strQuery = "";
			// Lists the public role plus each role that has the selected name as a member, joining
			// sysmembers on that name's user_id with sysusers and keeping rows with issqlrole = 1;
			// the aliases are the grid's captions.
			strQuery=" (select name as 名称,createdate as 创建日期,updatedate as 上次修改日期, \t\t   (case issqlrole when 1 then '标准' else '应用程序' end) as 角色类型      "+
				"from sysusers \t where issqlrole = 1 and name = 'public') \t union  "+
				"(select b.name as 名称,b.createdate as 创建日期,b.updatedate as 上次修改日期, \t       (case issqlrole when 1 then '标准' else '应用程序' end) as 角色类型     "+
				"from (select * from sysmembers where memberuid = user_id('"+((ListBox)(CheckedListBox)sender).SelectedItem.ToString().Replace("'","''")+"')) a left outer join sysusers b       "+
				"on a.groupuid = b.uid    where b.issqlrole = 1) ";

			try
			{
				// The result replaces the grid's data source; on error the grid keeps its old
				// contents.
				dataTable= forminit.Sql_Select(driver.setDriver,connection,database.setDatabase,user.setUser,strQuery);

				this.dg_RoleUser_Role.DataSource=dataTable;
				dg_RoleUser_Role.CaptionText="用户 "+((ListBox)(CheckedListBox)sender).SelectedItem.ToString()+" 拥有的所有角色";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}		

		//隐藏内容提示
		private void HideRowNo(object sender, System.EventArgs e)
		{
			toolTip.RemoveAll();
		}

		//显示内容
		private void ShowContent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		//隐藏内容
		private void HideContent(object sender, System.EventArgs e)
		{
			// When content is one of the grid's child controls, all of the grid's child controls
			// are removed, not only content.
			if(((DataGrid)sender).Controls.Contains(content))
			{
				((DataGrid)sender).Controls.Clear();				
			}
			toolTip_ShowContent.RemoveAll();
		}
		
		//更新角色中成员的属性
		private void bt_UserRole_Update_Click(object sender, System.EventArgs e)
		{
			string UserRole_sql="";
			
			if((Button)sender==this.bt_UserRole_Update)
			{
				//用户所在角色
				for(int i=0;i<this.clb_UserRole.Items.Count;i++)
				{							
					// The public item is skipped, so no add or drop statement is ever built for
					// it.
					if(this.clb_UserRole.Items[i].ToString()!="public")
					{								
						if(clb_UserRole.GetItemChecked(i))//表示选中
						{
							UserRole_sql=UserRole_sql+"\n  exec sp_addrolemember '"+this.clb_UserRole.Items[i].ToString().Replace("'","''")+"','"+tv_Object.SelectedNode.Text.ToString().Replace("'","''")+"'";
						}
						else
						{							
							UserRole_sql=UserRole_sql+"\n  exec sp_droprolemember '"+this.clb_UserRole.Items[i].ToString().Replace("'","''")+"','"+tv_Object.SelectedNode.Text.ToString().Replace("'","''")+"'";
						}
						// Each pass wraps the whole text built so far in a new begin/end. With A
						// checked and B unchecked the result is "begin begin \n exec
						// sp_addrolemember 'A',... \nend\n exec sp_droprolemember 'B',...\nend".
						UserRole_sql="begin "+UserRole_sql+"\nend";
					}
				}				
			}			
			else if((Button)sender==this.bt_RoleUser_Update)
			{
				//角色中的成员
				for(int i=0;i<this.clb_RoleUser.Items.Count;i++)
				{
					// The check sits inside the loop, so for the public role it stops at the first
					// item; with an empty list no message appears and nothing runs.
					if(tv_Object.SelectedNode.Text.ToString()=="public")
					{
						MessageBox.Show("不能从'public'中除去成员。","",MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}

					// The first test always holds here because the public case returned above;
					// members named dbo are skipped.
					if((tv_Object.SelectedNode.Text.ToString()!="public")&&(this.clb_RoleUser.Items[i].ToString()!="dbo"))
					{														
						if(clb_RoleUser.GetItemChecked(i))//表示选中
						{
							UserRole_sql=UserRole_sql+"\n  exec sp_addrolemember '"+tv_Object.SelectedNode.Text.ToString().Replace("'","''")+"','"+this.clb_RoleUser.Items[i].ToString().Replace("'","''")+"'";
						}
						else 
						{							
							UserRole_sql=UserRole_sql+"\n  exec sp_droprolemember '"+tv_Object.SelectedNode.Text.ToString().Replace("'","''")+"','"+this.clb_RoleUser.Items[i].ToString().Replace("'","''")+"'";
						}
						UserRole_sql="begin "+UserRole_sql+"\nend";
					}
				}				
			}
			
			try
			{				
				// An empty string means no item qualified, so no statement runs and no success
				// message appears.
				if(UserRole_sql!="")
				{
					forminit.Sql_Exec(driver.setDriver,connection,database.setDatabase,user.setUser,UserRole_sql);
					
					MessageBox.Show("     更新成功。                       ","",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(),"用户角色更新失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		//角色成员不能删
		private void clb_UserRole_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Only unchecking the public item shows the message; the event's NewValue is left
			// unchanged.
			if(e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
			{
				if(((CheckedListBox)sender).Items[e.Index].ToString()=="public")
				{
					MessageBox.Show("不能从'public'中除去成员。","",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		#endregion
		
		#region 权限更改
		//对象权限更改
		private void bt_UserPrivOK_Click(object sender, System.EventArgs e)
		{
			string ownValue="";
			string usrObjName="";

			string Own="";
			string Object="";
			string Grantee="";
			
			bool Grantable=false;
			bool Select=false;
			bool Insert=false;
			bool Update=false;
			bool Delete=false;
			
			// The user or role name goes into ownValue or usrObjName by the parent's Tag. For any
			// other Tag, both stay empty.
			if(tv_Object.SelectedNode.Parent.Tag.ToString()=="14")//用户
			{				
				ownValue=tv_Object.SelectedNode.Text.ToString();
			}
			else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="15")//角色
			{
				usrObjName =tv_Object.SelectedNode.Text.ToString();
			}
			
			// The grid's DataSource is cast to DataTable, so it has to be one; an empty table
			// stops here before any row is read.
			if(((DataTable)dg_UserPriv.DataSource).Rows.Count==0)
			{
				MessageBox.Show("没有选定要更改权限的行。");
				return;
			}
			// Columns 0 to 7 of the current row must be owner, object, grantee and then five flags
			// that Convert.ToBoolean can read. The grid's cursor is an index into its view.
			Own=((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][0].ToString();
			Object=((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][1].ToString();
			Grantee=((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][2].ToString();
			Grantable=Convert.ToBoolean(((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][3]);
			Select=Convert.ToBoolean(((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][4]);
			Insert=Convert.ToBoolean(((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][5]);
			Update=Convert.ToBoolean(((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][6]);
			Delete=Convert.ToBoolean(((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][7]);

			
			// The dialog gets the grid itself along with the connection details and the row's
			// values, and opens modally with this form as owner.
			Form_UserPriv_Upd editForm=new Form_UserPriv_Upd(dg_UserPriv,driver.setDriver,connection,database.setDatabase,user.setUser,ownValue,usrObjName,Own,Object, Grantee, Grantable,Select,Insert,Update,Delete);
			editForm.ShowDialog(this);	
		}

		//列权限更改
		private void bt_UserPrivColOK_Click(object sender, System.EventArgs e)
		{
			string ownValue="";
			string usrObjName="";
			string Own="";
			string Object="";
			string Grantee="";
			bool Grantable=false;
			bool Select=false;

			if(tv_Object.SelectedNode.Parent.Tag.ToString()=="14")//用户
			{				
				ownValue=tv_Object.SelectedNode.Text.ToString();
			}
			else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="15")//角色
			{
				usrObjName =tv_Object.SelectedNode.Text.ToString();
			}

			// With no rows in either grid, nothing is read and no dialog opens.
			if(((DataTable)dg_UserPriv.DataSource).Rows.Count==0 || ((DataTable)dg_UserPrivCol.DataSource).Rows.Count==0)
			{
				MessageBox.Show("没有选定要更改列权限的行。");
			}
			else
			{
				// Select, grantable and owner come from the column grid's current row at indexes
				// 2, 3 and 1, while object and grantee come from the current row of dg_UserPriv,
				// so the dialog combines the cursors of both grids.
				Select=Convert.ToBoolean(((DataTable)dg_UserPrivCol.DataSource).DefaultView[dg_UserPrivCol.CurrentRowIndex][2]);
				Grantable=Convert.ToBoolean(((DataTable)dg_UserPrivCol.DataSource).DefaultView[dg_UserPrivCol.CurrentRowIndex][3]);
							
				Own=((DataTable)dg_UserPrivCol.DataSource).DefaultView[dg_UserPrivCol.CurrentRowIndex][1].ToString();
				Object=((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][1].ToString();
				Grantee=((DataTable)dg_UserPriv.DataSource).DefaultView[dg_UserPriv.CurrentRowIndex][2].ToString();			

				Form_UserColPriv_Upd editForm=new Form_UserColPriv_Upd(dg_UserPrivCol,driver.setDriver,connection,database.setDatabase,user.setUser,ownValue,usrObjName,Own,Object, Grantee, Select,Grantable);
				editForm.ShowDialog(this);
			}
		}
		#endregion				
	}
}
