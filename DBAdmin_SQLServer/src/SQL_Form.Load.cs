/*
 * Builds the form's main menu in code and sets the starting tree and detail tab when the form
 * loads, then lets one shared detail tab control, tc_Detail, serve three left-hand trees: database
 * objects, templates and personal functions. When the tree tab control is clicked, the outgoing
 * view's selected node, its list of detail pages and its selected detail page are copied into
 * backup fields, and the incoming view's saved state is put back. CurrentTab records which view
 * owns tc_Detail, so the next switch knows which backup set to fill. The template and personal
 * trees are built only on their first visit, which is detected by their backup node still being
 * null.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;

using CommonLib;
using CommonETL;

namespace DBAdmin_SQLServer
{
	/// <summary>
	/// SQL_Form 的摘要说明。
	/// </summary>
	public partial class SQL_Form : System.Windows.Forms.Form
	{		

		#region 初始化程序

		#region 初始化窗体

		/// <summary>
		/// Runs once when the form loads. The menu has to be attached before the tree selection
		/// code runs, and CurrentTab must be set to tp_Object before any tree switch, or the first
		/// click would not save the object view's state.
		/// </summary>
		private void SQL_Form_Load(object sender, System.EventArgs e)
		{

			#region 使用代码初始化菜单
			// Each top-level menu and each item gets an explicit MergeOrder. This fixes the order
			// used when Windows Forms merges this menu with another one, for example 0 to 13 under
			// Create.
			MainMenu MM = new MainMenu();

			File = MM.MenuItems.Add("文件(&F)");
			// Only File and Edit use MenuMerge.Replace. In a merge they replace the matching menu
			// instead of combining their items with it.
			File.MergeType=MenuMerge.Replace;
			File.MergeOrder=0;

			Edit = MM.MenuItems.Add("编辑(&E)");
			Edit.MergeOrder=1;
			Edit.MergeType=MenuMerge.Replace;

			Edit.MenuItems.Add(mi_Edit_Copy);
			mi_Edit_Copy.MergeOrder=0;		

			Edit.MenuItems.Add(mi_Edit_SelectAll);
			mi_Edit_SelectAll.MergeOrder=1;

			Edit.MenuItems.Add(mi_Edit_Seperate1);
			mi_Edit_Seperate1.MergeOrder=2;		

			Edit.MenuItems.Add(mi_Edit_Delete);
			mi_Edit_Delete.MergeOrder=3;		

			Edit.MenuItems.Add(mi_Edit_Rename);
			mi_Edit_Rename.MergeOrder=4;

			Edit.MenuItems.Add(mi_Edit_Seperate2);
			mi_Edit_Seperate2.MergeOrder=5;

			Edit.MenuItems.Add(mi_Edit_Find);
			mi_Edit_Find.MergeOrder=6;

			Edit.MenuItems.Add(mi_Edit_Replace);
			mi_Edit_Replace.MergeOrder=7;
			
			Create = MM.MenuItems.Add("新建(&C)");
			Create.MergeOrder=2;

			Create.MenuItems.Add(mi_Create_Table);
			mi_Create_Table.MergeOrder=0;

			Create.MenuItems.Add(mi_Create_View);
			mi_Create_View.MergeOrder=1;

			Create.MenuItems.Add(mi_Create_Seperate1);
			mi_Create_Seperate1.MergeOrder=2;

			Create.MenuItems.Add(mi_Create_Proc);
			mi_Create_Proc.MergeOrder=3;

			Create.MenuItems.Add(mi_Create_Func);
			mi_Create_Func.MergeOrder=4;

			Create.MenuItems.Add(mi_Create_Trigger);
			mi_Create_Trigger.MergeOrder=5;

			Create.MenuItems.Add(mi_Create_Seperate2);
			mi_Create_Seperate2.MergeOrder=6;

			Create.MenuItems.Add(mi_Create_User);
			mi_Create_User.MergeOrder=7;

			Create.MenuItems.Add(mi_Create_Role);
			mi_Create_Role.MergeOrder=8;

			Create.MenuItems.Add(mi_Create_Seperate3);
			mi_Create_Seperate3.MergeOrder = 9;

			Create.MenuItems.Add(mi_Create_Rule);
			mi_Create_Rule.MergeOrder = 10;			

			Create.MenuItems.Add(mi_Create_Default);
			mi_Create_Default.MergeOrder=11;

			Create.MenuItems.Add(mi_Create_Type);
			mi_Create_Type.MergeOrder=12;

			Create.MenuItems.Add(mi_Create_FullText);
			mi_Create_FullText.MergeOrder=13;			

            View = MM.MenuItems.Add("视图(&V)");
			View.MergeOrder=3;

			View.MenuItems.Add(mi_Refresh);
			mi_Refresh.MergeOrder=0;

			View.MenuItems.Add(mi_View_Seperate1);
			mi_View_Seperate1.MergeOrder=1;

			View.MenuItems.Add(mi_Export_List);
			mi_Export_List.MergeOrder=2;	

            Tool = MM.MenuItems.Add("工具(&T)");
			Tool.MergeOrder=4;

			Tool.MenuItems.Add(mi_SQL_Select);
			mi_SQL_Select.MergeOrder=0;

            Tool.MenuItems.Add(mi_ETL);
            mi_ETL.MergeOrder = 1;

            Tool.MenuItems.Add(mi_Saper1);
            mi_Saper1.MergeOrder = 2;

            Tool.MenuItems.Add(mi_Option);
			mi_Option.MergeOrder=3;

			Tool.MenuItems.Add(mi_Define);	
			mi_Define.MergeOrder=4;
			
			DBA = MM.MenuItems.Add("库管理(&A)");
			DBA.MergeOrder=5;

			DBA.MenuItems.Add(mi_DBA_Create);
			mi_DBA_Create.MergeOrder = 0;

			DBA.MenuItems.Add(mi_DBA_Seperate1);
			mi_DBA_Seperate1.MergeOrder = 1;

			DBA.MenuItems.Add(mi_DBA_Import);
			mi_DBA_Import.MergeOrder = 2;

			DBA.MenuItems.Add(mi_DBA_Export);
			mi_DBA_Export.MergeOrder = 3;

			DBA.MenuItems.Add(mi_DBA_Seperate2);
			mi_DBA_Seperate2.MergeOrder = 4;			

			DBA.MenuItems.Add(mi_DBA_Backup);
			mi_DBA_Backup.MergeOrder = 5;

			DBA.MenuItems.Add(mi_DBA_Restore);
			mi_DBA_Restore.MergeOrder = 6;

			DBA.MenuItems.Add(mi_DBA_Detach);
			mi_DBA_Detach.MergeOrder = 7;

			DBA.MenuItems.Add(mi_DBA_Attach);
			mi_DBA_Attach.MergeOrder = 8;

			// The menu has no effect until it is assigned to the form's Menu property.
			this.Menu = MM;

			#endregion
			
			#region 初始化主窗体

			#region 清除例子提供的ListView

            // Removes whatever pages the designer left in the detail control, so the object view
            // starts with tp_Server as its only page.
            if (tc_Detail.Controls.Count > 0)
            {
                tc_Detail.Controls.Clear();
            }

            tc_Detail.Controls.Add(tp_Server);

			#endregion

			#region 给左边抓飞机的树，要默认选中一个节点

            // Starts on the database object tree. tv_Object must already contain at least one
            // node, or Nodes[0] throws.
            tc_Tree.SelectedTab = tp_Object;

            tv_Object.SelectedNode = tv_Object.Nodes[0];
            tv_Object.Select();
            tv_Object.Focus();

            // Marks the object view as the current owner of tc_Detail. tc_Tree_Click compares
            // against this value to decide which backup collection to fill.
            CurrentTab = tp_Object;

			#endregion

			#region 搞登录用户信息的

			// Shows the login name taken from user.setUser in the status bar.
			sbp_Login.Text = "登录名 " + user.setUser;

			#endregion

			#region 处理左下角的状态行，让他初始化

			// A root node whose Tag is "0" has no object type or count, so both status panels are
			// blanked. A null Tag would make ToString throw here.
			if (tv_Object.SelectedNode.Tag.ToString() == "0")
			{
				sbp_Obj_Type.Text = "";
				sbp_Obj_Count.Text = "";
			} 

			#endregion

			#endregion
		}

		#endregion
	
		#endregion

		#region 主菜单动作		
		#region 切换左边树和标签页的事件
        /// <summary>
        /// Handles a click on the tree tab control. Each branch follows the same steps: save the
        /// state of the view being left, set CurrentTab, then either build the target view on its
        /// first visit or restore its saved pages, selected page and node. Only the branch whose
        /// tab is now selected runs.
        /// </summary>
        private void tc_Tree_Click(object sender, System.EventArgs e)
        {
            #region 点击模版

            // Switching to templates. The object and personal nodes are both recorded. If the
            // personal tree was never built, PersonalNodeBack stays null, and the personal view
            // will still be treated as a first visit.
            if (tc_Tree.SelectedTab == tp_templete)
            {
                #region 切换并保留数据库对象树上下文
                // 将数据库对象树的上下文对应的左右对象，通过临时变量保存起来，以备恢复
                ObjNodeBack = tv_Object.SelectedNode;
                PersonalNodeBack = tv_Personal.SelectedNode;
                #endregion
                #region 切换并保留数据库对象细节的呈现上下文
                // 将数据库对象细节的呈现上下文对应左右对象，通过临时变量保存起来，以备恢复
                // 这里包含了两个部分，分别是呈现标签集合和呈现标签页哪一个对象
                if (CurrentTab == tp_Object)
                {
                    // 保存标签集合
                    ObjTabCollectionBack.Clear();
                    // The current pages are copied as references before tc_Detail is cleared
                    // below, so the same TabPage objects can be put back later.
                    foreach (TabPage t in tc_Detail.TabPages)
                    {
                        ObjTabCollectionBack.Add(t);
                    }
                    // 保存呈现标签页某个对象
                    ObjTabPageBack = tc_Detail.SelectedTab;
                }
                else
                    if (CurrentTab == tp_Personal)
                {
                    // 保存标签集合
                    PersonalTabCollectionBack.Clear();
                    foreach (TabPage t in tc_Detail.TabPages)
                    {
                        PersonalTabCollectionBack.Add(t);
                    }
                    // 保存呈现标签页某个对象
                    PersonalTabPageBack = tc_Detail.SelectedTab;
                }
                #endregion
                #region 转移到模版
                // 切换到模版页
                CurrentTab = tp_templete;
                // 根据模版对象树上次的停留对象，恢复模版对象树和联动的细节呈现
                if (TempNodeBack == null)
                {
                    // Building the template tree can take a while, so a wait cursor is shown until
                    // the first view is ready.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    #region 第一只能渲染模版树
                    // This runs only while TempNodeBack is null, so the template tree is built at
                    // most once unless that backup is cleared again.
                    InitTempTree();
                    #endregion
                    #region 初始化tp_TempAll(alltemplate)
                    // 添加初始化标签页
                    tc_Detail.TabPages.Clear();
                    tc_Detail.TabPages.Add(tp_TempAll);
                    tc_Detail.SelectedTab = tp_TempAll;
                    // These indices assume the template tree has a root with at least two
                    // children. With fewer nodes, they throw ArgumentOutOfRangeException.
                    tv_Temp.SelectedNode = tv_Temp.Nodes[0];
                    tv_Temp.Focus();
                    tv_Temp.Select();
                    tv_Temp.Nodes[0].Expand();
                    tv_Temp.Nodes[0].Nodes[0].Expand();
                    tv_Temp.Nodes[0].Nodes[1].Expand();
                    #endregion
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    #region 如果不是第一次，则需要回复细节呈现
                    // 将临时保存的「标签集合」还原
                    if (TempTabPageBack == null)
                    {
                        // No detail page was saved for templates, so the current page list is kept
                        // and only the selection is changed.
                        tc_Detail.SelectedTab = tp_TempAll;
                    }
                    else
                    {
                        // Rebuilds the detail control from the saved list in its original order,
                        // so the page order matches what the user last saw.
                        tc_Detail.TabPages.Clear();
                        for (int i = 0; i < TempTabCollectionBack.Count; i++)
                        {
                            tc_Detail.TabPages.Add((TabPage)TempTabCollectionBack[i]);
                        }
                        // 将临时保存的「呈现标签页某个对象」还原
                        tc_Detail.SelectedTab = TempTabPageBack;
                    }
                    // The refresh runs before the node is reselected, so the restored pages are
                    // drawn first.
                    tc_Detail.Refresh();
                    tv_Temp.SelectedNode = TempNodeBack;
                    tv_Temp.Focus();
                    #endregion
                }
                tv_Temp.Select();
                #endregion
                // Returns once the template switch is handled, so the later branches are not
                // evaluated.
                return;
            }

            #endregion

            #region 点击数据库对象

            // Switching to database objects. The template and personal nodes are saved, because
            // either tree may be the one being left.
            if (tc_Tree.SelectedTab == tp_Object)
            {
                #region 切换并保留模版对象树上下文
                // 将模版对象树的上下文对应的左右对象，通过临时变量保存起来，以备恢复
                TempNodeBack = tv_Temp.SelectedNode;
                PersonalNodeBack = tv_Personal.SelectedNode;
                #endregion
                #region 切换并保留数据库对象细节的呈现上下文
                // 将数据库对象细节的呈现上下文对应左右对象，通过临时变量保存起来，以备恢复
                // 这里包含了两个部分，分别是呈现标签集合和呈现标签页哪一个对象
                if (CurrentTab == tp_templete)
                {
                    // 保存标签集合
                    TempTabCollectionBack.Clear();
                    foreach (TabPage t in tc_Detail.TabPages)
                    {
                        TempTabCollectionBack.Add(t);
                    }
                    // 保存呈现标签页某个对象
                    TempTabPageBack = tc_Detail.SelectedTab;
                }
                else
                    if (CurrentTab == tp_Personal)
                {
                    // 保存标签集合
                    PersonalTabCollectionBack.Clear();
                    foreach (TabPage t in tc_Detail.TabPages)
                    {
                        PersonalTabCollectionBack.Add(t);
                    }
                    // 保存呈现标签页某个对象
                    PersonalTabPageBack = tc_Detail.SelectedTab;
                }
                #endregion
                #region 转移到数据库对象
                // 切换到数据库对象
                CurrentTab = tp_Object;
                // 根据数据库对象树上次的停留对象，恢复数据库对象树和联动的细节呈现
                if (ObjNodeBack == null)
                {
                    #region 如果是第一次
                    #region 初始化tp_Server(ObjectServer)

                    // 添加初始化标签页
                    tc_Detail.TabPages.Clear();
                    tc_Detail.TabPages.Add(tp_Server);
                    tc_Detail.SelectedTab = tp_Server;
                    // ObjNodeBack is null only if the object view has never been left, so its
                    // default view of tp_Server with the first node selected is shown.
                    tv_Object.SelectedNode = tv_Object.Nodes[0];
                    tv_Object.Focus();
                    tv_Object.Select();

                    #endregion
                    #endregion
                }
                else
                {
                    #region 如果不是第一次，则需要回复细节呈现
                    // 将临时保存的「标签集合」还原
                    if (ObjTabPageBack == null)
                    {
                        // No object detail page was saved, so the existing pages are kept and only
                        // the selection is set.
                        tc_Detail.SelectedTab = tp_Object;
                    }
                    else
                    {
                        tc_Detail.TabPages.Clear();
                        for (int i = 0; i < ObjTabCollectionBack.Count; i++)
                        {
                            // The saved list holds plain objects, so each item is cast back to
                            // TabPage before it is re-added.
                            tc_Detail.TabPages.Add((TabPage)ObjTabCollectionBack[i]);
                        }
                        // 将临时保存的「呈现标签页某个对象」还原
                        tc_Detail.SelectedTab = ObjTabPageBack;
                    }
                    tc_Detail.Refresh();
                    // The node is reselected after the pages are restored, so any node-selection
                    // handling works on the restored detail pages.
                    tv_Object.SelectedNode = ObjNodeBack;
                    tv_Object.Focus();
                    #endregion
                }
                tv_Object.Select();
                #endregion
                // Returns after the object switch, so the personal branch is skipped.
                return;
            }

            #endregion

            #region 点击个人函数
            // Switching to personal functions. The object and template nodes are both recorded,
            // and the detail pages are saved under whichever view CurrentTab names.
            if (tc_Tree.SelectedTab == tp_Personal)
            {
                #region 切换并保留数据库对象树上下文
                // 将数据库对象树的上下文对应的左右对象，通过临时变量保存起来，以备恢复
                ObjNodeBack = tv_Object.SelectedNode;
                TempNodeBack = tv_Temp.SelectedNode;
                #endregion
                #region 切换并保留数据库对象细节的呈现上下文
                // 将数据库对象细节的呈现上下文对应左右对象，通过临时变量保存起来，以备恢复
                // 这里包含了两个部分，分别是呈现标签集合和呈现标签页哪一个对象
                if (CurrentTab == tp_Object)
                {
                    // 保存标签集合
                    ObjTabCollectionBack.Clear();
                    foreach (TabPage t in tc_Detail.TabPages)
                    {
                        ObjTabCollectionBack.Add(t);
                    }
                    // 保存呈现标签页某个对象
                    ObjTabPageBack = tc_Detail.SelectedTab;
                }
                else
                    if (CurrentTab == tp_templete)
                {
                    // 保存标签集合
                    TempTabCollectionBack.Clear();
                    foreach (TabPage t in tc_Detail.TabPages)
                    {
                        TempTabCollectionBack.Add(t);
                    }
                    // 保存呈现标签页某个对象
                    TempTabPageBack = tc_Detail.SelectedTab;
                }
                #endregion
                #region 转移到个人函数
                // 切换到个人函数页
                CurrentTab = tp_Personal;
                // 根据个人函数树上次的停留对象，恢复个人函数树和联动的细节呈现
                if (PersonalNodeBack == null)
                {
                    // The personal tree is built lazily, like the template tree, on the first
                    // visit when PersonalNodeBack is null.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    #region 第一只能渲染个人函数树
                    // This has to run before Nodes[0] is used below, because the personal tree is
                    // empty until it is built.
                    InitPersonalTree();
                    #endregion
                    #region 初始化tp_PersonalContent(allpersonal)
                    // 添加初始化标签页
                    tc_Detail.TabPages.Clear();
                    tc_Detail.TabPages.Add(tp_PersonalContent);
                    tc_Detail.SelectedTab = tp_PersonalContent;
                    // Selects and expands the first root node. The built tree must have at least
                    // one node.
                    tv_Personal.SelectedNode = tv_Personal.Nodes[0];
                    tv_Personal.Focus();
                    tv_Personal.Select();
                    tv_Personal.Nodes[0].Expand();
                    #endregion
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    #region 如果不是第一次，则需要回复细节呈现
                    // 将临时保存的「标签集合」还原
                    if (PersonalTabPageBack == null)
                    {
                        // No personal detail page was saved, so the current pages are kept and
                        // only tp_PersonalContent is selected.
                        tc_Detail.SelectedTab = tp_PersonalContent;
                    }
                    else
                    {
                        tc_Detail.TabPages.Clear();
                        for (int i = 0; i < PersonalTabCollectionBack.Count; i++)
                        {
                            // Restores the personal view's saved pages in their original order
                            // before reselecting the saved page and node.
                            tc_Detail.TabPages.Add((TabPage)PersonalTabCollectionBack[i]);
                        }
                        // 将临时保存的「呈现标签页某个对象」还原
                        tc_Detail.SelectedTab = PersonalTabPageBack;
                    }
                    tc_Detail.Refresh();
                    tv_Personal.SelectedNode = PersonalNodeBack;
                    tv_Personal.Focus();
                    #endregion
                }
                #endregion
                
                // Gives keyboard focus to the personal tree, whether it was just built or
                // restored.
                tv_Personal.Select();            
            }
            #endregion

        }
        #endregion
		#endregion
	}
}
