/*
 * Sets up SQL_Form's menu and starting view when the form loads, and switches between the three
 * left-hand tree views. On load it builds a MainMenu in code from menu items already held as
 * fields, giving every top-level and child item a MergeOrder. It then shows only the server page
 * in tc_Detail and focuses the object tree's root. tc_Tree_Click handles the object, template and
 * personal views, each pairing a tree with its own set of pages in tc_Detail. CurrentTab records
 * which view owns tc_Detail's pages right now, so on a switch those pages and the selected page
 * are saved to that view's backup fields before the next view's pages are restored or built for
 * the first time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using CommonLib;


namespace DBAdmin_Oracle
{
	public partial class SQL_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must run after the designer has created the menu item fields, tab pages and trees,
		/// because it only rearranges them. tv_Object needs at least one root node, and that node's
		/// Tag must be non-null for the check at the end.
		/// </summary>
		private void SQL_Form_Load(object sender, System.EventArgs e)
		{
			// Top-level menus are created here at runtime, and their children are the designer's
			// items moved under them. Each MergeOrder gives the position used when this menu is
			// merged with another, e.g. Edit at 1 and Create at 2.
			MainMenu mainMenu=new MainMenu();

			//文件菜单
			File=mainMenu.MenuItems.Add("文件(&F)");
			// Replace makes File take the place of an item with the same MergeOrder during a
			// merge, instead of being added beside it as the other menus are. File gets no child
			// items in this method.
			File.MergeType=MenuMerge.Replace;
			File.MergeOrder=0;

			//编辑菜单
			Edit=mainMenu.MenuItems.Add("编辑(&E)");
			Edit.MergeOrder=1;
			// Children are numbered from 0 in the order they are added, separators included.
			// Inserting an item means renumbering those after it so that merge order keeps
			// matching display order.
			Edit.MenuItems.Add(this.mi_Edit_Copy);
			this.mi_Edit_Copy.MergeOrder=0;
			Edit.MenuItems.Add(this.mi_Edit_SelectAll);
			this.mi_Edit_SelectAll.MergeOrder=1;
			Edit.MenuItems.Add(this.mi_Edit_Seperate1);
			this.mi_Edit_Seperate1.MergeOrder=2;
			Edit.MenuItems.Add(this.mi_Edit_Delete);
			this.mi_Edit_Delete.MergeOrder=3;
			Edit.MenuItems.Add(this.mi_Edit_Rename);
			this.mi_Edit_Rename.MergeOrder=4;
			Edit.MenuItems.Add(this.mi_Edit_Seperate2);
			this.mi_Edit_Seperate2.MergeOrder=5;
			Edit.MenuItems.Add(this.mi_Edit_Find);
			this.mi_Edit_Find.MergeOrder=6;
			Edit.MenuItems.Add(this.mi_Edit_Replace);
			this.mi_Edit_Replace.MergeOrder=7;



			//新建菜单
			Create=mainMenu.MenuItems.Add("新建(&C)");
			Create.MergeOrder=2;
			Create.MenuItems.Add(this.mi_Create_Table);
			this.mi_Create_Table.MergeOrder=0;			
			Create.MenuItems.Add(this.mi_Create_View);
			this.mi_Create_View.MergeOrder=1;
			Create.MenuItems.Add(this.mi_Create_Index);
			this.mi_Create_Index.MergeOrder=2;			
			Create.MenuItems.Add(this.mi_Create_Sequence);
			this.mi_Create_Sequence.MergeOrder=3;
			Create.MenuItems.Add(this.mi_Create_Seperate1);
			this.mi_Create_Seperate1.MergeOrder=4;
			Create.MenuItems.Add(this.mi_Create_Synonym);
			this.mi_Create_Synonym.MergeOrder=5;
			Create.MenuItems.Add(this.mi_Create_Cluster);
			this.mi_Create_Cluster.MergeOrder=6;
			Create.MenuItems.Add(this.mi_Create_Seperate2);
			this.mi_Create_Seperate2.MergeOrder=7;
			Create.MenuItems.Add(this.mi_Create_Pack);
			this.mi_Create_Pack.MergeOrder=8;
			Create.MenuItems.Add(this.mi_Create_PackBody);
			this.mi_Create_PackBody.MergeOrder=9;
			Create.MenuItems.Add(this.mi_Create_Proc);
			this.mi_Create_Proc.MergeOrder=10;
			Create.MenuItems.Add(this.mi_Create_Func);
			this.mi_Create_Func.MergeOrder=11;
			Create.MenuItems.Add(this.mi_Create_Trigger);
			this.mi_Create_Trigger.MergeOrder=12;
			Create.MenuItems.Add(this.mi_Create_Seperate3);
			this.mi_Create_Seperate3.MergeOrder=13;
			Create.MenuItems.Add(this.mi_Create_User);
			this.mi_Create_User.MergeOrder=14;
			Create.MenuItems.Add(this.mi_Create_Role);
			this.mi_Create_Role.MergeOrder=15;
			Create.MenuItems.Add(this.mi_Create_Seperate4);
			this.mi_Create_Seperate4.MergeOrder=16;
			Create.MenuItems.Add(this.mi_Create_Profile);
			this.mi_Create_Profile.MergeOrder=17;
			Create.MenuItems.Add(this.mi_Create_Dblink);
			this.mi_Create_Dblink.MergeOrder=18;
			Create.MenuItems.Add(this.mi_Create_Type);
			this.mi_Create_Type.MergeOrder=19;

		
			//查看菜单
			View=mainMenu.MenuItems.Add("视图(&V)");
			View.MergeOrder=3;
			View.MenuItems.Add(this.mi_Refresh);
			this.mi_Refresh.MergeOrder=0;
			View.MenuItems.Add(this.mi_View_Seperate1);
			this.mi_View_Seperate1.MergeOrder=1;
			View.MenuItems.Add(this.mi_Export_List);
			this.mi_Export_List.MergeOrder=2;	


			//工具菜单
			Tool=mainMenu.MenuItems.Add("工具(&T)");
			Tool.MergeOrder=4;
			Tool.MenuItems.Add(this.mi_SQL_Select);
			this.mi_SQL_Select.MergeOrder=0;
			Tool.MenuItems.Add(this.mi_ETL);
			this.mi_ETL.MergeOrder=1;
			Tool.MenuItems.Add(this.mi_Saper1);
			this.mi_Saper1.MergeOrder=2;
			Tool.MenuItems.Add(this.mi_Option);
			this.mi_Option.MergeOrder=3;	
			Tool.MenuItems.Add(this.mi_Define);
			this.mi_Define.MergeOrder=4;
		

			//数据库管理菜单
			DBA=mainMenu.MenuItems.Add("库管理(&A)");
			DBA.MergeOrder=5;
			DBA.MenuItems.Add(this.mi_DBA_Create);
			this.mi_DBA_Create.MergeOrder=0;
			DBA.MenuItems.Add(this.mi_DBA_Seperate1);
			this.mi_DBA_Seperate1.MergeOrder=1;
			DBA.MenuItems.Add(this.mi_DBA_Import);
			this.mi_DBA_Import.MergeOrder=2;
			DBA.MenuItems.Add(this.mi_DBA_Export);
			this.mi_DBA_Export.MergeOrder=3;	
			DBA.MenuItems.Add(this.mi_DBA_Load);
			this.mi_DBA_Load.MergeOrder=4;	
			DBA.MenuItems.Add(this.mi_DBA_Seperate2);
			this.mi_DBA_Seperate2.MergeOrder=5;
			DBA.MenuItems.Add(this.mi_DBA_Backup);
			this.mi_DBA_Backup.MergeOrder=6;
			DBA.MenuItems.Add(this.mi_DBA_Restore);
			this.mi_DBA_Restore.MergeOrder=7;
			DBA.MenuItems.Add(this.mi_DBA_Attach);
			this.mi_DBA_Attach.MergeOrder=8;

			
			this.Menu=mainMenu;

			// Any pages tc_Detail holds from the designer are removed so the server page is the
			// only one shown at start.
			if(this.tc_Detail.Controls.Count>0)
			{
				this.tc_Detail.Controls.Clear();
			}
			this.tc_Detail.Controls.Add(this.tp_Server);

			// The object view is made current, matching CurrentTab below, so the first
			// tc_Tree_Click has a consistent view to save from.
			this.tc_Tree.SelectedTab=this.tp_Object;
			this.tv_Object.SelectedNode=this.tv_Object.Nodes[0];
			this.tv_Object.Select(); //使选择的结点集中焦点
			this.tv_Object.Focus();

			this.CurrentTab=this.tp_Object;

			sbp_Login.Text="用户名 "+user.setUser;
			
			
			// When the selected root's Tag text is "0", the object type and count panels are
			// blanked.
			if(tv_Object.SelectedNode.Tag.ToString()=="0")
			{
				this.sbp_Obj_Type.Text="";
				this.sbp_Obj_Count.Text="";
			}



		}

	

		/// <summary>
		/// Runs on any click of tc_Tree, including a click on the tab already shown. The three
		/// blocks below test SelectedTab separately, and only one of them can match.
		/// </summary>
		private void tc_Tree_Click(object sender, System.EventArgs e)
		{
			//若点击了“模版”标签
			if(tc_Tree.SelectedTab==this.tp_templete)
			{
				
				//备份“对象”树和标签
				this.ObjNodeBack=this.tv_Object.SelectedNode;
				// The selected nodes of the other two trees are saved every time. A tree that was
				// never initialised has no selection, so its backup stays null, and the
				// first-visit checks rely on that.
				this.PersonalNodeBack=this.tv_Personal.SelectedNode;
				//备份“对象”详细标签
				if(this.CurrentTab==this.tp_Object)
				{
					// Only the view being left, given by CurrentTab, owns tc_Detail's pages, so
					// only its backup is overwritten, and this must happen before CurrentTab
					// changes. The TabPage objects themselves are stored, so their controls and
					// content survive while detached.
					this.ObjTabCollectionBack.Clear();
					foreach(TabPage tp in this.tc_Detail.TabPages)
					{
						this.ObjTabCollectionBack.Add(tp);
					}
					this.ObjTabPageBack=this.tc_Detail.SelectedTab;
				}
				if(this.CurrentTab==this.tp_Personal)
				{
					this.PersonalTabCollectionBack.Clear();
					foreach(TabPage tp in this.tc_Detail.TabPages)
					{
						this.PersonalTabCollectionBack.Add(tp);
					}
					this.PersonalTabPageBack=this.tc_Detail.SelectedTab;
				}
				
				this.CurrentTab=this.tp_templete;


				//第一次点击后初始化模版树，并恢复右边打开的标签
				if(this.TempNodeBack==null)
				{
					// First visit: TempNodeBack stays null until the user has left the template
					// view with a node selected. The tree is therefore built here, and tc_Detail
					// gets only tp_TempAll.
					Cursor.Current=Cursors.WaitCursor;
					InitTempTree();
					tc_Detail.TabPages.Clear();
					tc_Detail.TabPages.Add(tp_TempAll);
					tc_Detail.SelectedTab=tp_TempAll;
					tv_Temp.SelectedNode=tv_Temp.Nodes[0];//将光标转向树根
					this.tv_Temp.Focus();
					this.tv_Temp.Select();

					//将模版树前两个大类结点展开（表和视图）
					tv_Temp.Nodes[0].Expand();
					// Assumes InitTempTree gives the root at least two children; otherwise
					// indexing Nodes[1] throws.
					tv_Temp.Nodes[0].Nodes[0].Expand();
					tv_Temp.Nodes[0].Nodes[1].Expand();

					Cursor.Current=Cursors.Default;

				}
				else
				{
					//恢复标签
					if(this.TempTabPageBack==null)
					{
						// With no saved page, only the selection is set and tc_Detail's pages are
						// not rebuilt.
						tc_Detail.SelectedTab=tp_TempAll;
					}
					else
					{
						// Pages are re-added in their saved order. For example, a backup of
						// [tp_TempAll, X] with X selected gives back both pages with X on top.
						tc_Detail.TabPages.Clear();   //清除右边选项卡
						for(int i=0;i<this.TempTabCollectionBack.Count;i++)
						{
							tc_Detail.TabPages.Add((System.Windows.Forms.TabPage)this.TempTabCollectionBack[i]);
						}
						tc_Detail.SelectedTab=this.TempTabPageBack;
					}
						
					//刷新右边选项卡
					this.tc_Detail.Refresh();
				
					//恢复树
					this.tv_Temp.SelectedNode=this.TempNodeBack;
					this.tv_Temp.Focus();
				}
				

				// Select runs on both paths so the tree has focus whether it was just built or
				// restored.
				this.tv_Temp.Select();
			}
			
			//若点击了“对象”标签
			if(tc_Tree.SelectedTab==this.tp_Object)
			{
				//备份“模版”树和标签
				this.TempNodeBack=this.tv_Temp.SelectedNode;
				this.PersonalNodeBack=this.tv_Personal.SelectedNode;

				//备份“模版”详细标签
				if(this.CurrentTab==this.tp_templete)
				{
					this.TempTabCollectionBack.Clear();
					foreach(TabPage tp in this.tc_Detail.TabPages)
					{
						this.TempTabCollectionBack.Add(tp);
					}
					this.TempTabPageBack=this.tc_Detail.SelectedTab;
				}
				if(this.CurrentTab==this.tp_Personal)
				{
					this.PersonalTabCollectionBack.Clear();
					foreach(TabPage tp in this.tc_Detail.TabPages)
					{
						this.PersonalTabCollectionBack.Add(tp);
					}
					this.PersonalTabPageBack=this.tc_Detail.SelectedTab;
				}

				
				this.CurrentTab=this.tp_Object;

				//鼠标指针回到服务器节点
				if(this.ObjNodeBack==null)
				{

					// ObjNodeBack is null if the object tree had no selection when it was last
					// left. In that case the view is reset to the server page and the root node,
					// as in SQL_Form_Load.
					tc_Detail.TabPages.Clear();
					tc_Detail.TabPages.Add(this.tp_Server);
					tc_Detail.SelectedTab=this.tp_Server;
					this.tv_Object.SelectedNode=tv_Object.Nodes[0];
					this.tv_Object.Focus();
					this.tv_Object.Select();

				}
				else
				{

					//恢复标签
					if(this.ObjTabPageBack==null)
					{
						tc_Detail.SelectedTab=tp_Object;
					}
					else
					{
						tc_Detail.TabPages.Clear();   //清除右边选项卡
						// Same restore as for templates, using the object view's backup.
						for(int i=0;i<this.ObjTabCollectionBack.Count;i++)
						{
							tc_Detail.TabPages.Add((System.Windows.Forms.TabPage)this.ObjTabCollectionBack[i]);
						}
						tc_Detail.SelectedTab=this.ObjTabPageBack;

					}
						
					//刷新右边选项卡
					tc_Detail.Refresh();


					//恢复树
					this.tv_Object.SelectedNode=this.ObjNodeBack;
					this.tv_Object.Focus();


				}
				this.tv_Object.Select();
			}

			//若点击了“个人信息”标签
			if(tc_Tree.SelectedTab==this.tp_Personal)
			{
				//备份“对象”树和标签
				this.ObjNodeBack=this.tv_Object.SelectedNode;
				// The object and template selections are saved before the personal view takes over
				// tc_Detail.
				this.TempNodeBack=this.tv_Temp.SelectedNode;

				//备份“对象”详细标签
				if(this.CurrentTab==this.tp_Object)
				{
					this.ObjTabCollectionBack.Clear();
					foreach(TabPage tp in this.tc_Detail.TabPages)
					{
						this.ObjTabCollectionBack.Add(tp);
					}
					this.ObjTabPageBack=this.tc_Detail.SelectedTab;
				}
				if(this.CurrentTab==this.tp_templete)
				{
					this.TempTabCollectionBack.Clear();
					foreach(TabPage tp in this.tc_Detail.TabPages)
					{
						this.TempTabCollectionBack.Add(tp);
					}
					this.TempTabPageBack=this.tc_Detail.SelectedTab;
				}
				
				this.CurrentTab=this.tp_Personal;


				//第一次点击后初始化“个人信息”树，并恢复右边打开的标签
				if(this.PersonalNodeBack==null)
				{
					// On the first visit, InitPersonalTree builds the personal tree and only
					// tp_PersonalContent is shown. The tree must then have a root for Nodes[0].
					Cursor.Current=Cursors.WaitCursor;
					InitPersonalTree();
					tc_Detail.TabPages.Clear();
					tc_Detail.TabPages.Add(tp_PersonalContent);
					tc_Detail.SelectedTab=tp_PersonalContent;
					tv_Personal.SelectedNode=tv_Personal.Nodes[0];

					this.tv_Personal.Focus();
					this.tv_Personal.Select();

					//将树展开
					tv_Personal.Nodes[0].Expand();
					Cursor.Current=Cursors.Default;

				}
				else
				{
					//恢复标签
					if(this.PersonalTabPageBack==null)
					{
						tc_Detail.SelectedTab=tp_PersonalContent;
					}
					else
					{
						// Restores the personal view's pages as they were when it was last left.
						tc_Detail.TabPages.Clear();   //清除右边选项卡
						for(int i=0;i<this.PersonalTabCollectionBack.Count;i++)
						{
							tc_Detail.TabPages.Add((System.Windows.Forms.TabPage)this.PersonalTabCollectionBack[i]);
						}
						tc_Detail.SelectedTab=this.PersonalTabPageBack;
					}
						
					//刷新右边选项卡
					this.tc_Detail.Refresh();


					//恢复树
					this.tv_Personal.SelectedNode=this.PersonalNodeBack;
					this.tv_Personal.Focus();
				}
				

				// Focus is given to the personal tree on both the first-visit and the restore
				// path.
				this.tv_Personal.Select();
			}
		}
	}
}
