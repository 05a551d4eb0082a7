/*
 * Handles the context menus and label edits of the form's two trees. In the object tree, each
 * node's Tag is a numeric string naming a category, and a node inside a category is recognised by
 * its parent's Tag. In the personal tree, dotted Tags match the "type" attributes of elements in
 * Personal.xml. Most object-tree menu items only click another menu item; delete and rename build
 * SQL text and run it through forminit.Sql_Exec. Every personal-tree change loads Personal.xml,
 * finds the matching element by calling forminit.FoundNode and then reading forminit.tempNode,
 * edits it, and saves the file, so the tree and the file stay in step.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using CommonLib;

namespace DBAdmin_Oracle
{
	/// <summary>
	/// SQL_Form 的摘要说明。
	/// </summary>
	public partial class SQL_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Picks the personal tree's context menu on a mouse press. Only a right-click inside a
		/// node's label bounds selects that node and attaches cm_Xml_Admin; any other button or
		/// position sets ContextMenu to null, so no menu appears.
		/// </summary>
		private void tv_Personal_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The sender check keeps the handler inert if it is wired to another control.
			if(sender == tv_Personal)
			{
				if(e.Button == MouseButtons.Right ) 
				{ 
					// GetNodeAt returns null over the empty area below the last node, which counts
					// as a miss.
					if(((TreeView)sender).GetNodeAt(e.X,e.Y) != null)
					{
						// GetNodeAt matches the whole row, so these four strict comparisons narrow
						// the hit to the node's Bounds; a click beside the text gets no menu.
						if((e.X > ((TreeView)sender).GetNodeAt(e.X,e.Y).Bounds.Left))
						{
							if((e.X < ((TreeView)sender).GetNodeAt(e.X,e.Y).Bounds.Right))
							{
								if((e.Y > ((TreeView)sender).GetNodeAt(e.X,e.Y).Bounds.Top))
								{
									if((e.Y < ((TreeView)sender).GetNodeAt(e.X,e.Y).Bounds.Bottom))
									{			
										((TreeView)sender).SelectedNode = ((TreeView)sender).GetNodeAt(e.X,e.Y);
										((TreeView)sender).ContextMenu = cm_Xml_Admin;
										// Tag "0" is the root, which the menu may not delete or
										// rename. The items are re-enabled for any other node
										// because the same menu items are reused between clicks.
										if(((TreeView)sender).GetNodeAt(e.X,e.Y).Tag.ToString()=="0")
										{
											mi_Xml_Del.Enabled = false;
											mi_Xml_Rename.Enabled = false;
										}
										else
										{
											mi_Xml_Del.Enabled = true;
											mi_Xml_Rename.Enabled = true;
										}
				
									}
									else
										((TreeView)sender).ContextMenu = null;
								}
								else
									((TreeView)sender).ContextMenu = null;
							}
							else
								((TreeView)sender).ContextMenu = null;
						}
						else
							((TreeView)sender).ContextMenu = null;
					}
					else
						((TreeView)sender).ContextMenu = null;
				}
				else
					((TreeView)sender).ContextMenu = null; 
			}
		}

		/// <summary>
		/// Dispatches the object tree's context-menu items and reads tv_Object.SelectedNode
		/// throughout. Create picks a command from the selected node's Tag or its parent's Tag. The
		/// plain object and DBA items click the matching main-menu item. Script, rename and delete
		/// act on the selected node directly.
		/// </summary>
		private void Object_Right_Click(object sender, System.EventArgs e)
		{
			if(sender == mi_Create)
			{
				// Tags "0" and "1" get no create action. For each category the node's own Tag is
				// tested before its parent's, so a folder and its children reach the same command;
				// for example, a node whose parent Tag is "7" clicks mi_Create_Sequence.
				if(tv_Object.SelectedNode.Tag.ToString()!="0" && tv_Object.SelectedNode.Tag.ToString()!="1")
				{
					// Tag "2" maps to mi_DBA_Create rather than an object-specific create item.
					if(tv_Object.SelectedNode.Tag.ToString()=="2")
						mi_DBA_Create.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="3")
						mi_Create_Table.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="3")
						mi_Create_Table.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="4")
						mi_Create_View.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="4")
						mi_Create_View.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="5")
						mi_Create_Index.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="5")
						mi_Create_Index.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="6")
						mi_Create_Synonym.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="6")
						mi_Create_Synonym.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="7")
						mi_Create_Sequence.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="7")
						mi_Create_Sequence.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="8")
						mi_Create_Cluster.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="8")
						mi_Create_Cluster.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="9")
						mi_Create_Pack.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="9")
						mi_Create_Pack.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="10")
						mi_Create_PackBody.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="10")
						mi_Create_PackBody.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="11")
						mi_Create_Proc.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="11")
						mi_Create_Proc.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="12")
						mi_Create_Func.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="12")
						mi_Create_Func.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="13")
						mi_Create_Trigger.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="13")
						mi_Create_Trigger.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="14")
						mi_Create_User.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="14")
						mi_Create_User.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="15")
						mi_Create_Role.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="15")
						mi_Create_Role.PerformClick();
					else if(tv_Object.SelectedNode.Tag.ToString()=="16")
						mi_Create_Profile.PerformClick();
					else if(tv_Object.SelectedNode.Parent.Tag.ToString()=="16")
						mi_Create_Profile.PerformClick();
                    else if (tv_Object.SelectedNode.Tag.ToString() == "17")
                        mi_Create_Dblink.PerformClick();
                    else if (tv_Object.SelectedNode.Parent.Tag.ToString() == "17")
                        mi_Create_Dblink.PerformClick();
                    
				}
			}
			else if(sender == mi_Obj_Table)
			{
				// From here each item clicks one main-menu item and uses no tree state.
				mi_Create_Table.PerformClick();
			}
			else if(sender == mi_Obj_View)
			{
				mi_Create_View.PerformClick();
			}
			else if(sender == mi_Obj_Index)
			{
				mi_Create_Index.PerformClick();
			}
			else if(sender == mi_Obj_Sequence)
			{
				mi_Create_Sequence.PerformClick();
			}
			else if(sender == mi_Obj_Synonym)
			{
				mi_Create_Synonym.PerformClick();
			}
			else if(sender == mi_Obj_Cluster)
			{
				mi_Create_Cluster.PerformClick();
			}
			else if(sender == mi_Obj_Pack)
			{
				mi_Create_Pack.PerformClick();
			}
			else if(sender == mi_Obj_PackBody)
			{
				mi_Create_PackBody.PerformClick();
			}
			else if(sender == mi_Obj_Proc)
			{
				mi_Create_Proc.PerformClick();
			}
			else if(sender == mi_Obj_Func)
			{
				mi_Create_Func.PerformClick();
			}
			else if(sender == mi_Obj_Trigger)
			{
				mi_Create_Trigger.PerformClick();
			}
			else if(sender == mi_Obj_User)
			{
				mi_Create_User.PerformClick();
			}
			else if(sender == mi_Obj_Role)
			{
				mi_Create_Role.PerformClick();
			}
			else if(sender == mi_Obj_Profile)
			{
				mi_Create_Profile.PerformClick();
			}
			else if(sender == mi_Obj_Dblink)
			{
				mi_Create_Dblink.PerformClick();
			}
			else if(sender == mi_Obj_Import)
			{
				// The import, export, load, backup and restore items forward to the DBA menu items
				// of the same names.
				mi_DBA_Import.PerformClick();
			}
			else if(sender == mi_Obj_Export)
			{
				mi_DBA_Export.PerformClick();
			}
			else if(sender == mi_Obj_Load)
			{
				mi_DBA_Load.PerformClick();
			}
			else if(sender == mi_Obj_Backup)
			{
				mi_DBA_Backup.PerformClick();
			}
			else if(sender == mi_Obj_Restore)
			{
				mi_DBA_Restore.PerformClick();
			}
			else if(sender == mi_Obj_Refresh)
			{
				mi_Refresh.PerformClick();
			}
			else if(sender == mi_Obj_Script)
			{
				// Obj_Type is the selected node's Tag and Obj_Project its parent's. The root Tag
				// "0" has no parent, so Obj_Project stays "".
				string Obj_Type = tv_Object.SelectedNode.Tag.ToString();
				string Obj_Project = "";
				if(Obj_Type!="0")
				{
					Obj_Project = tv_Object.SelectedNode.Parent.Tag.ToString();
				}

				// ObjList holds one item when a single object is selected and is empty otherwise.
				System.Collections.ArrayList ObjList = new ArrayList();

				// Only nodes under a category folder with Tag above "2" become a list entry. For
				// folders and top-level nodes the dialog gets just the two tags.
				if((Obj_Project!="")&&(Obj_Project!="0")&&(Obj_Project!="1")&&(Obj_Project!="2"))
				{
					ListViewItem LvItem = new ListViewItem();
					LvItem.Text = tv_Object.SelectedNode.Text;
                    // The second column holds whatever forminit.LoginToUser returns for the
                    // current driver, connection, user and database.
                    LvItem.SubItems.Add(forminit.LoginToUser(driver.setDriver, connection, user.setUser, database.setDatabase));
					// The image follows the parent category, and the first matching branch wins:
					// "3" gives 0, "4" gives 1, "11" gives 2, "12" gives 3, "13" gives 4, "10"
					// gives 6. Other tags keep the default ImageIndex.
					if(Obj_Project=="3")
						LvItem.ImageIndex = 0;
					else if(Obj_Project=="4")
						LvItem.ImageIndex = 1;
					else if(Obj_Project=="11")
						LvItem.ImageIndex = 2;
					else if(Obj_Project=="12")
						LvItem.ImageIndex = 3;
					else if(Obj_Project=="13")
						LvItem.ImageIndex = 4;
					else if(Obj_Project=="12")
						LvItem.ImageIndex = 5;
					else if(Obj_Project=="10")
						LvItem.ImageIndex = 6;
					else if(Obj_Project=="11")
						LvItem.ImageIndex = 7;

					ObjList.Add(LvItem);
				}

				// The script dialog gets both tags, the list and the connection details, and runs
				// modally over this form.
				Form_Create_Script script=new Form_Create_Script(Obj_Project,Obj_Type,ObjList,driver.setDriver,connection,database.setDatabase,user.setUser);
				script.ShowDialog(this);
			}
			else if(sender == mi_Obj_Rename)
			{
				// A top-level node has no Parent, so parentTag falls back to "" instead of
				// dereferencing null.
				string parentTag = tv_Object.SelectedNode.Parent == null ? "" : tv_Object.SelectedNode.Parent.Tag.ToString();
				// Only objects inside categories "3" to "13" can be renamed. LabelEdit is switched
				// on here and switched off again at the end of tv_Object_AfterLabelEdit.
				if(tv_Object.SelectedNode.Tag.ToString() != "0" && (parentTag == "3" || parentTag == "4" || parentTag == "5" || parentTag == "6" || parentTag == "7" || parentTag == "8" || parentTag == "9" || parentTag == "10" || parentTag == "11" || parentTag == "12" || parentTag == "13"))
				{
                    tv_Object.LabelEdit = true;
                    // BeginEdit is skipped when the node is already being edited.
                    if(!tv_Object.SelectedNode.IsEditing)
                    {
                        tv_Object.SelectedNode.BeginEdit();
                    }
                }
			}
			else if(sender == mi_Obj_Delete)
			{
				// Nodes tagged "0", "1" or "2", and children of "2", cannot be deleted. The drop
				// runs only after the user confirms with OK.
				if(tv_Object.SelectedNode.Tag.ToString() != "0" && tv_Object.SelectedNode.Tag.ToString() != "1" && tv_Object.SelectedNode.Tag.ToString() != "2"&& tv_Object.SelectedNode.Parent.Tag.ToString() != "2")	
				{
					if(DialogResult.OK == MessageBox.Show("确定要删除吗？","",MessageBoxButtons.OKCancel ,MessageBoxIcon.Question ))
					{
						// The statement depends on the parent category, with the node Text
						// appended as the object name; for example, node EMP under Tag "3" gives
						// "drop table EMP".
						string sql = "";
						if(tv_Object.SelectedNode.Parent.Tag.ToString() == "3")
							sql = "drop table " + tv_Object.SelectedNode.Text; 
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "4")
							sql = "drop view " + tv_Object.SelectedNode.Text; 
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "5")
							sql = "drop index " + tv_Object.SelectedNode.Text; 
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "6")
						{
							// Under synonyms and database links, ImageIndex tells private from
							// public: 6 or 17 gives the private form, 18 the public one. Any other
							// image leaves sql empty.
							if(tv_Object.SelectedNode.ImageIndex == 6)
                                sql = "drop synonym " + tv_Object.SelectedNode.Text;
							else if(tv_Object.SelectedNode.ImageIndex == 18)
								sql = "drop public synonym " + tv_Object.SelectedNode.Text;
						}
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "7")
							sql = "drop sequence " + tv_Object.SelectedNode.Text; 
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "8")
							sql = "drop cluster " + tv_Object.SelectedNode.Text; 
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "9")
							sql = "drop package " + tv_Object.SelectedNode.Text; 
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "10")
							sql = "drop package body " + tv_Object.SelectedNode.Text;
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "11")
							sql = "drop procedure " + tv_Object.SelectedNode.Text;
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "12")
							sql = "drop function " + tv_Object.SelectedNode.Text;
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "13")
							sql = "drop trigger " + tv_Object.SelectedNode.Text;
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "14")
						{
							// A user named PUBLIC, in any letter case, is refused before any SQL
							// is built, and return leaves the handler without touching the tree.
							if(tv_Object.SelectedNode.Text.ToUpper() == "PUBLIC")
							{
								MessageBox.Show(this,"无法删除PUBLIC 。");
								return;
							}
                            sql = "drop user " + tv_Object.SelectedNode.Text;
						}
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "15")
							sql = "drop role " + tv_Object.SelectedNode.Text;
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "16")
							sql = "drop profile " + tv_Object.SelectedNode.Text;
						else if(tv_Object.SelectedNode.Parent.Tag.ToString() == "17")
							if(tv_Object.SelectedNode.ImageIndex == 17)
                                sql = "drop database link " + tv_Object.SelectedNode.Text;
							else if(tv_Object.SelectedNode.ImageIndex == 18)
								sql = "drop public database link " + tv_Object.SelectedNode.Text;
						// In every case the statement is executed first and the node is removed
						// only if Sql_Exec returns without throwing. On an exception the node
						// stays and the message is shown.
						try
						{
							if(tv_Object.SelectedNode.Parent.Tag.ToString() != "12" && tv_Object.SelectedNode.Parent.Tag.ToString() != "13")
							{
								DataTable dt=new DataTable();
                                forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, sql);
								tv_Object.SelectedNode.Remove();
							}
							else
							{
                                forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, sql);
								tv_Object.SelectedNode.Remove();
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message.ToString(),"",MessageBoxButtons.OK ,MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Dispatches the personal tree's context-menu items. Each branch changes the tree first
		/// and then applies the same change to Personal.xml through a path relative to the working
		/// directory.
		/// </summary>
		private void Temp_Right_Click(object sender, System.EventArgs e)
		{
			if(sender == mi_Xml_Add)//新建收藏
			{
				// Each child Tag ends in a number after its last '.', and the new child gets the
				// highest number plus one. Children "0.3.1" and "0.3.4" give "0.3.5"; with no
				// children NodeNum stays -1, so the suffix is 0.
				int NodeNum = -1;
				foreach(TreeNode n in tv_Personal.SelectedNode.Nodes)
				{
					// Convert.ToInt32 throws if a child's last segment is not numeric.
					if(Convert.ToInt32(n.Tag.ToString().Substring(n.Tag.ToString().LastIndexOf('.')+1))>NodeNum)
					{
						NodeNum = Convert.ToInt32(n.Tag.ToString().Substring(n.Tag.ToString().LastIndexOf('.')+1));
					}
				}

				TreeNode tempNode = new TreeNode();
				tempNode.Text = "新建收藏";
				tempNode.Tag = tv_Personal.SelectedNode.Tag.ToString() + "." + Convert.ToString(NodeNum+1);
				tempNode.ImageIndex= 16;
				tempNode.SelectedImageIndex = 16;
				// The tree node is added before the file is touched, so a failing load or save
				// leaves the node only in the tree.
				tv_Personal.SelectedNode.Nodes.Add(tempNode);
				//-------------------------------------------------------------------
				string SavePath="..\\..\\..\\DBAdmin_Oracle\\Personal.xml";
				XmlDocument doc = new XmlDocument();
				// With XmlResolver set to null, Load resolves no external DTDs or entities.
				doc.XmlResolver = null;
				doc.Load(SavePath);

				// FoundNode locates the element whose type equals the selected node's Tag, and the
				// code reads the match from forminit.tempNode, so the call must come first.
				forminit.FoundNode(tv_Personal.SelectedNode.Tag.ToString(),doc.DocumentElement);
				
				XmlNode father = forminit.tempNode;
				// The new element carries the same name and type as the tree node and an empty
				// content, which bt_Save_Click later fills.
				XmlElement element = doc.CreateElement("Node");
				element.SetAttribute("name","新建收藏");
				element.SetAttribute("type",tempNode.Tag.ToString());
				element.SetAttribute("content","");
				father.AppendChild(element);
				doc.Save("..\\..\\..\\DBAdmin_Oracle\\Personal.xml");
			}
			else if(sender == mi_Xml_Del)//删除节点
			{
				// After a Yes, the node and its whole subtree are removed from both the tree and
				// the file.
				if(DialogResult.Yes == MessageBox.Show("您将会删除此节点及其所有子节点！确定要删除吗？","",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					// The Tag is read before Remove, while SelectedNode still points at the node
					// being deleted.
					string type = tv_Personal.SelectedNode.Tag.ToString();//原来的type
					tv_Personal.SelectedNode.Remove();
					string SavePath="..\\..\\..\\DBAdmin_Oracle\\Personal.xml";
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(SavePath);
					forminit.FoundNode(type,doc.DocumentElement);
					XmlNode father = forminit.tempNode;
					// Removing the element from its parent also drops all its descendants in the
					// file.
					father.ParentNode.RemoveChild(father);
					doc.Save("..\\..\\..\\DBAdmin_Oracle\\Personal.xml");
				}
			}
			else if(sender == mi_Xml_Del_All)//删除节点下子节点
			{
				if(DialogResult.Yes == MessageBox.Show("您将会删除此节点的所有子节点！确定要删除吗？","",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					// Only the children are cleared; the selected node and its element stay.
					string type = tv_Personal.SelectedNode.Tag.ToString();//原来的type
					tv_Personal.SelectedNode.Nodes.Clear();
					
					string SavePath="..\\..\\..\\DBAdmin_Oracle\\Personal.xml";
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(SavePath);
					forminit.FoundNode(type,doc.DocumentElement);
					XmlNode father = forminit.tempNode;
					// The children are first copied into arrNode, so the removals do not change
					// the live ChildNodes list while it is being walked.
					ArrayList arrNode = new ArrayList();			
					foreach(XmlNode node in father.ChildNodes)
					{
						arrNode.Add(node);
					}
					for(int i=0;i<arrNode.Count;i++)
					{
						father.RemoveChild((XmlNode)arrNode[i]);
					}
					doc.Save("..\\..\\..\\DBAdmin_Oracle\\Personal.xml");
				}
			}
			else if(sender == mi_Xml_Rename)
			{
                // LabelEdit is turned on and editing starts on the context menu's source tree;
                // tv_Personal_AfterLabelEdit writes the new name back.
                tv_Personal.LabelEdit = true;
                if(!((TreeView)((MenuItem)sender).GetContextMenu().SourceControl).SelectedNode.IsEditing)
                {
                    ((TreeView)((MenuItem)sender).GetContextMenu().SourceControl).SelectedNode.BeginEdit();
                }
            }
			else if(sender == mi_Xml_Refresh)//刷新Personal
			{
				// The root is selected before its children are cleared, so SelectedNode does not
				// point at a removed node. InitPersonalTree then rebuilds the children and the
				// root is expanded.
				Cursor.Current = Cursors.WaitCursor;
				tv_Personal.SelectedNode = tv_Personal.Nodes[0];
				tv_Personal.Nodes[0].Nodes.Clear();
				this.InitPersonalTree();
				tv_Personal.Nodes[0].Expand();
				Cursor.Current = Cursors.Default;
			}


		}


		/// <summary>
		/// Renames an object-tree node with an SP_RENAME batch. A null Label (edit cancelled) runs
		/// nothing; an empty label or a No answer cancels the edit. LabelEdit is switched off on
		/// every path.
		/// </summary>
		private void tv_Object_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    if (DialogResult.Yes == MessageBox.Show("确定要更改对象名称吗？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Single quotes are doubled so a name such as O'Neil stays inside its
                        // literal as O''Neil.
                        string sql = "EXEC SP_RENAME '" + e.Node.Text.Replace("'", "''") + "','" + e.Label.ToString().Replace("'", "''") + "','OBJECT'";

                        try
                        {
                            // Under parent Tag "12" the statement is rebuilt with the USERDATATYPE
                            // kind instead of OBJECT.
                            if (tv_Object.SelectedNode.Parent.Tag.ToString() == "12")
                            {
                                e.Node.EndEdit(true);
                                sql = "EXEC SP_RENAME '" + e.Node.Text.Replace("'", "''") + "','" + e.Label.ToString().Replace("'", "''") + "','USERDATATYPE'";
								
                                forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, sql);
                                MessageBox.Show("对象名称已更改！", "", MessageBoxButtons.OK);
                            }
                            else
                            {
                                DataTable dt = new DataTable();

                                // Looks up the status of a sysobjects row with this name in the
                                // current database; a negative status is treated as a system
                                // object, and the rename is refused and the edit cancelled.
                                string SQL = "select status from " + database.setDatabase + ".dbo.sysobjects where name = '" + tv_Object.SelectedNode.Text.Replace("'", "''") + "'";

                                dt = forminit.Sql_Select(driver.setDriver, connection, database.setDatabase, user.setUser, SQL);
                                if (Convert.ToInt32(dt.Rows[0][0].ToString()) < 0)
                                {
                                    e.CancelEdit = true;
                                    MessageBox.Show("系统对象无法被重命名！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    e.Node.EndEdit(true);	//即时屏幕刷新
                                    forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, sql);
                                    MessageBox.Show("对象名称已更改！", "", MessageBoxButtons.OK);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure shows its message and cancels the edit, so the node
                            // keeps its old text.
                            MessageBox.Show(ex.Message.ToString());
                            e.CancelEdit = true;
                        }
                    }
                    else
                    {
                        e.CancelEdit = true;
                    }
                }
                else
                {
                    e.CancelEdit = true;
                    MessageBox.Show(this, "对象名称不能为空！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            tv_Object.LabelEdit = false;
		}

		private void tv_Object_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
		}

		/// <summary>
		/// Writes a renamed personal node's label into the name attribute of its element. The root,
		/// Tag "0", is never written, and a null Label writes nothing; either way LabelEdit is
		/// switched off.
		/// </summary>
		private void tv_Personal_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
            if (e.Node.Tag.ToString() != "0")
            {
                if (e.Label != null)
                {
                    if (e.Label.Length > 0)
                    {
                        // Renaming leaves the Tag unchanged, so it still finds the element that
                        // matches the node.
                        string type = tv_Personal.SelectedNode.Tag.ToString();//原来的type

                        string SavePath = "..\\..\\..\\DBAdmin_Oracle\\Personal.xml";
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(SavePath);
                        forminit.FoundNode(type, doc.DocumentElement);
                        XmlNode father = forminit.tempNode;

                        //信息修改
                        XmlAttribute name = (XmlAttribute)father.Attributes["name"];
                        // The name attribute is cast and set directly, so the element must already
                        // have one.
                        name.Value = e.Label.ToString();

                        doc.Save("..\\..\\..\\DBAdmin_Oracle\\Personal.xml");
                        e.Node.EndEdit(true);
                    }
                    else
                    {
                        e.CancelEdit = true;
                        MessageBox.Show(this, "名称不能为空！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                tv_Personal.LabelEdit = false;
            }
            else
            {
                tv_Personal.LabelEdit = false;
            }
		}


		private void mi_Define_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs an SP_RENAME when the object grid's first column holds an edited value. The rename
		/// kind comes from the selected tree node's Tag: "1" gives DATABASE, "12" USERDATATYPE,
		/// anything else OBJECT.
		/// </summary>
		private void dg_ObjList_CurrentCellChanged(object sender, System.EventArgs e)
		{
			string obj="";
			if(tv_Object.SelectedNode.Tag.ToString()=="1")
			{
				obj = "DATABASE";
			}
			else if(tv_Object.SelectedNode.Tag.ToString()=="12")
			{
				obj = "USERDATATYPE";
			}
			else
			{
				obj = "OBJECT";
			}
			
			// Only a first column of type DataGridNewTextBoxColumn keeps the old and new values
			// that are compared here.
			if(dg_ObjList.TableStyles.Count>0 && dg_ObjList.TableStyles[0].GridColumnStyles[0] is DataGridNewTextBoxColumn)
			{
				string oldname = ((DataGridNewTextBoxColumn)dg_ObjList.TableStyles[0].GridColumnStyles[0]).oldValue; 
				string newname = ((DataGridNewTextBoxColumn)dg_ObjList.TableStyles[0].GridColumnStyles[0]).newValue;
								
				if(newname != oldname)
				{
					if(newname!="")
					{
						if(DialogResult.Yes == MessageBox.Show("确定要更改对象名称吗？","",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
						{
							string sql = "EXEC SP_RENAME '" + (oldname ?? "").Replace("'", "''") + "','" + (newname ?? "").Replace("'", "''") + "','" + obj + "'";
									
							try
							{
                                // After success both values are reset to "", so the next cell
                                // change finds them equal and does not repeat the rename. After a
                                // failure they stay set.
                                forminit.Sql_Exec(driver.setDriver, connection, database.setDatabase, user.setUser, sql);
                                ((DataGridNewTextBoxColumn)dg_ObjList.TableStyles[0].GridColumnStyles[0]).newValue = "";
								((DataGridNewTextBoxColumn)dg_ObjList.TableStyles[0].GridColumnStyles[0]).oldValue = "";
								MessageBox.Show("对象名称已更改！","",MessageBoxButtons.OK);
							}
							catch(Exception ex)
							{
								MessageBox.Show(ex.Message.ToString());
							}
						}
						else
						{
							// Declining leaves both values unchanged, so the same question comes
							// back on the next cell change.
							return;
						}
					}
					else
					{
						// An emptied name is refused with a message, and the stored values stay
						// unchanged.
						MessageBox.Show("对象名称不能为空！","",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Stores the rich text box's text in the content attribute of the element that matches the
		/// selected personal node and rewrites Personal.xml. Elements created by mi_Xml_Add always
		/// have this attribute.
		/// </summary>
		private void bt_Save_Click(object sender, System.EventArgs e)
		{
			string SavePath="..\\..\\..\\DBAdmin_Oracle\\Personal.xml";
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(SavePath);
			forminit.FoundNode(tv_Personal.SelectedNode.Tag.ToString(),doc.DocumentElement);
				
			XmlNode father = forminit.tempNode;

			//信息修改
			XmlAttribute content = (XmlAttribute)father.Attributes["content"];
			content.Value = rtb_Personal_Content.Text;
				
			doc.Save("..\\..\\..\\DBAdmin_Oracle\\Personal.xml");
			MessageBox.Show("保存成功！");		
		}

	}
}
