/*
 * Drives navigation in the main ETL window. The load handler builds the menu bar and opens the
 * object tree on its root. The tree-tab click handler swaps the right-hand detail tabs between the
 * object, template and personal trees, and the selection handlers fill those tabs from the loaded
 * XML document or from XML files. Switching trees first saves the detail pages, selected page and
 * selected node of the tree being left into that tree's backup fields, then restores the target
 * tree's saved set if it has one. The object tree is driven by Tag strings: "0" is the root, "3",
 * "4" and "5" are the data source, job and function list nodes, and "5.0" to "5.2" are the
 * function group nodes.
 */
#region using

using System;
using System.Windows.Forms;
using CommonLib;

using System.IO;
using System.Security;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

#endregion
namespace CommonETL 
{
	/// <summary>
	/// Summary description for ETL_Form.
	/// </summary>
	public partial class ETL_Form : System.Windows.Forms.Form
	{

		/// <summary>
		/// 打开首页及菜单
		/// </summary>
		private void SQL_Form_Load(object sender, System.EventArgs e)
		{
			#region 加载菜单
			// Builds a fresh menu bar from item fields created elsewhere and attaches each item in
			// display order. Each item's MergeOrder matches its position, so a merged menu keeps
			// the same ordering.
			MainMenu mainMenu = new MainMenu();

			//File菜单
			File = mainMenu.MenuItems.Add("文件(&F)");
			// MergeItems makes this menu combine its subitems with a merged top-level item of the
			// same merge order, instead of showing two entries; File gets no subitems of its own
			// here.
			File.MergeType = MenuMerge.MergeItems;
			File.MergeOrder = 0;
			//Edit菜单
			Edit = mainMenu.MenuItems.Add("编辑(&E)");
			Edit.MergeType = MenuMerge.MergeItems;
			Edit.MergeOrder = 1;
			// Separators take a merge order slot like any other item, so the Edit orders run 0 to
			// 6 without gaps.
			Edit.MenuItems.Add(mi_Edit_Copy);
			mi_Edit_Copy.MergeOrder = 0;
			Edit.MenuItems.Add(mi_Edit_SelectAll);
			mi_Edit_SelectAll.MergeOrder = 1;
			Edit.MenuItems.Add(mi_Edit_Seperate1);
			mi_Edit_Seperate1.MergeOrder = 2;
			Edit.MenuItems.Add(mi_Edit_Delete);
			mi_Edit_Delete.MergeOrder = 3;
            Edit.MenuItems.Add(mi_Edit_Seperate2);
            mi_Edit_Seperate2.MergeOrder = 4;
			Edit.MenuItems.Add(mi_Edit_Find);
			mi_Edit_Find.MergeOrder = 5;
			Edit.MenuItems.Add(mi_Edit_Replace);
			mi_Edit_Replace.MergeOrder = 6;
			//Create菜单
			Create = mainMenu.MenuItems.Add("新建(&C)");
			// Create, View and Tool keep the default merge type; only File and Edit are set to
			// combine subitems. The top-level orders 0 to 4 follow the order the menus are added.
			Create.MergeOrder = 2;
			Create.MenuItems.Add(mi_Create_Source);
			mi_Create_Source.MergeOrder = 0;
			Create.MenuItems.Add(mi_Create_Job);
			mi_Create_Job.MergeOrder = 1;
            // The separator sits between the data source and job items and the Web Service and DLL
            // items, taking order 2.
            Create.MenuItems.Add(mi_Create_Seperate1);
            mi_Create_Seperate1.MergeOrder = 2;
			Create.MenuItems.Add(mi_Create_Web);
			mi_Create_Web.MergeOrder = 3;
			Create.MenuItems.Add(mi_Create_Dll);
            mi_Create_Dll.MergeOrder = 4;
            //View菜单
            View = mainMenu.MenuItems.Add("视图(&V)");
            View.MergeOrder = 3;
            // View holds refresh and list export, split by a separator at order 1.
            View.MenuItems.Add(mi_Refresh);
            mi_Refresh.MergeOrder = 0;
            View.MenuItems.Add(mi_View_Seperate1);
            mi_View_Seperate1.MergeOrder = 1;
            View.MenuItems.Add(mi_Export_List);
            mi_Export_List.MergeOrder = 2;

			//Tool菜单
			Tool = mainMenu.MenuItems.Add("工具(&T)");
			Tool.MergeOrder = 4;
            // Tool starts with log export at order 0, followed by a separator, options and the
            // define item.
            Tool.MenuItems.Add(mi_Export_Log);
            mi_Export_Log.MergeOrder = 0;
			Tool.MenuItems.Add(mi_Saper1);
			mi_Saper1.MergeOrder = 1;
            Tool.MenuItems.Add(mi_Option);
            mi_Option.MergeOrder = 2;
			Tool.MenuItems.Add(mi_Define);
			mi_Define.MergeOrder = 3;
			//装载菜单
			this.Menu = mainMenu;	
			#endregion

			#region 加载首页Tabpage
			//加载对象页
			if (tc_Detail.Controls.Count>0)
			{
				// Clearing first drops any pages already placed on tc_Detail, so the start view
				// shows only the all-objects page.
				tc_Detail.Controls.Clear();	
			}
			// Adding a TabPage to a TabControl's Controls collection makes it a tab, just as
			// TabPages.Add does elsewhere in this class.
			tc_Detail.Controls.Add(tp_AllObject);
			tc_Detail.SelectedTab=tp_AllObject;
			tc_Detail.Refresh();
			//缺省tab选择ObjTree
			tc_Tree.SelectedTab=tp_Object;
			//缺省选择tab对象为Object_Tree的根节点
			tv_Object.SelectedNode=tv_Object.Nodes[0];
			// The root selected just above must already exist, since Nodes[0] throws on an empty
			// tree. Select and Focus then give the tree keyboard focus with its root highlighted.
			tv_Object.Select();
			tv_Object.Focus();
			//当前Tab为对象树
			CurrentTab=tp_Object;
			// CurrentTab was set just above to the object tree page, so the first tree switch in
			// tc_Tree_Click saves these detail pages as the object tree's backup.
			sbp_Login.Text="";
            // Tag "0" marks the root, so the type and count status panels are blanked. Calling
            // ToString on the Tag requires the root to carry a non-null Tag.
            if (tv_Object.SelectedNode.Tag.ToString()=="0")
            {
                sbp_Obj_Type.Text="";
                sbp_Obj_Count.Text="";
            }
			#endregion

			#region 垂直滚动条和水平滚动条的初始值
			// Stores the starting positions of the vertical and horizontal job design scroll bars
			// in voldvalue and holdvalue.
			voldvalue=vsb_Job_Design.Value;
			holdvalue=hsb_Job_Design.Value;

			#endregion
		}

			
		#region Tabpage选择管理
		/// <summary>
		/// Handles a click on the tree tab strip with three independent blocks, one each for the
		/// template, object and personal tabs. Each block saves the other two trees' selected nodes
		/// and, when CurrentTab names the tree being left, copies tc_Detail's pages and selected
		/// page into that tree's backup. This must happen before tc_Detail is cleared, or an empty
		/// set would be saved. A null node backup for the target tree leads to a fresh start;
		/// otherwise the target's saved pages and node are put back.
		/// </summary>
		private void tc_Tree_Click(object sender, System.EventArgs e)
		{
			//模板Tabpage
			int ncount;
			// Template tab: the object and personal trees' current selections are kept so they can
			// be restored when their tabs are clicked later.
			if(tc_Tree.SelectedTab==tp_templete)
			{
				//备份对象树内节点
				ObjNodeBack=tv_Object.SelectedNode;
                //备份个性树内节点
                PersonalNodeBack = tv_Personal.SelectedNode;
				// CurrentTab still names the tree being left, so its detail pages go to that
				// tree's backup. If CurrentTab is already the template tab, nothing is saved here
				// and the template's own backup is left as it was.
				if(CurrentTab==tp_Object)
				{			
					ObjTabCollectionBack.Clear();
					foreach(TabPage ele in tc_Detail.TabPages)
					{
						ObjTabCollectionBack.Add(ele);
					}
					// The selected page is saved separately from the list so the restore can
					// reselect it after the pages are re-added.
					ObjTabPageBack=tc_Detail.SelectedTab;
                }
                else if (CurrentTab == tp_Personal)
                {
                    // Leaving the personal tree saves its pages in the same way, into the personal
                    // backup.
                    PersonalTabCollectionBack.Clear();
                    foreach (TabPage ele in tc_Detail.TabPages)
                    {
                        PersonalTabCollectionBack.Add(ele);
                    }
                    PersonalTabPageBack = tc_Detail.SelectedTab;
                }
				CurrentTab=tp_templete;
				// TempNodeBack is set only in the other two blocks, when the view leaves the
				// template tree. Null therefore means the template tree has not been left yet, so
				// InitTempTree builds it before its root is used.
				if(TempNodeBack==null)
				{
					// The wait cursor covers the tree build and is set back to default once the
					// root and its first two children are expanded.
					Cursor.Current=Cursors.WaitCursor;
					InitTempTree();
					tc_Detail.TabPages.Clear();
					tc_Detail.TabPages.Add(tp_TempAll);
					tc_Detail.SelectedTab=tp_TempAll;
					//模板树缺省为根节点
					tv_Temp.SelectedNode=tv_Temp.Nodes[0];
                    tv_Temp.Focus();
                    tv_Temp.Select();
                    // InitTempTree must leave a root with at least two children, because both are
                    // expanded by index and Nodes[1] throws otherwise.
                    tv_Temp.Nodes[0].Expand();
                    tv_Temp.Nodes[0].Nodes[0].Expand();
					tv_Temp.Nodes[0].Nodes[1].Expand();
                    Cursor.Current = Cursors.Default;
				}
				else
				{
					// With a saved node but no saved page, the current tc_Detail pages stay in
					// place and only the selection moves to the template overview page.
					if (TempTabPageBack==null)
					{
						tc_Detail.SelectedTab=tp_TempAll;
					}
					else
					{
						// Rebuilds tc_Detail from the saved list in its saved order, then
						// reselects the saved page. The list holds its items untyped, so each one
						// is cast back to TabPage.
						tc_Detail.TabPages.Clear();
						for(ncount=0;ncount<TempTabCollectionBack.Count;ncount++)
						{
							tc_Detail.TabPages.Add((TabPage)TempTabCollectionBack[ncount]);
						}
						tc_Detail.SelectedTab=TempTabPageBack;
					}
					// Refresh repaints the tab control after its pages have been swapped.
					tc_Detail.Refresh();
					//刷新原来的节点
					tv_Temp.SelectedNode=TempNodeBack;
					tv_Temp.Focus();
				}
				tv_Temp.Select();
			}
			//对象树Tabpage
            int ncount1;
            // Object tab: the same pattern with the roles swapped. The template and personal
            // trees' nodes are saved, and the pages of whichever tree CurrentTab names are backed
            // up before tc_Detail changes.
            if (tc_Tree.SelectedTab == tp_Object)
            {
                //备份模板树内节点
                TempNodeBack = tv_Temp.SelectedNode;
                //备份个性树内节点
                PersonalNodeBack = tv_Personal.SelectedNode;
                if (CurrentTab == tp_templete)
                {
                    // TempTabCollectionBack and TempTabPageBack filled here are what the template
                    // block restores on its next visit.
                    TempTabCollectionBack.Clear();
                    foreach (TabPage ele in tc_Detail.TabPages)
                    {
                        TempTabCollectionBack.Add(ele);
                    }
                    TempTabPageBack = tc_Detail.SelectedTab;
                }
                else if (CurrentTab == tp_Personal)
                {
                    PersonalTabCollectionBack.Clear();
                    foreach (TabPage ele in tc_Detail.TabPages)
                    {
                        PersonalTabCollectionBack.Add(ele);
                    }
                    PersonalTabPageBack = tc_Detail.SelectedTab;
                }
                CurrentTab = tp_Object;
                // Unlike the other two trees, the object tree is not rebuilt here. A null
                // ObjNodeBack only resets the detail area to the all-objects page and selects the
                // existing root.
                if (ObjNodeBack == null)
                {
                    tc_Detail.TabPages.Clear();
                    tc_Detail.TabPages.Add(tp_AllObject);
                    tc_Detail.SelectedTab = tp_AllObject;
                    //对象树缺省为根节点
                    tv_Object.SelectedNode = tv_Object.Nodes[0];
                    tv_Object.Focus();
                    tv_Object.Select();
                }
                else
                {
                    if (ObjTabPageBack == null)
                    {
                        tc_Detail.SelectedTab = tp_Object;
                    }
                    else
                    {
                        // Puts the object tree's saved pages back in order and reselects its saved
                        // page.
                        tc_Detail.TabPages.Clear();
                        for (ncount1 = 0; ncount1 < ObjTabCollectionBack.Count; ncount1++)
                            {
                            tc_Detail.TabPages.Add((TabPage)ObjTabCollectionBack[ncount1]);
                        }
                        tc_Detail.SelectedTab = ObjTabPageBack;
                    }
                    tc_Detail.Refresh();
                    // Reselects the node that was current when the object tree was left.
                    tv_Object.SelectedNode = ObjNodeBack;
                    tv_Object.Focus();
                }
                tv_Object.Select();
            }
            // Personal tab: the same pattern again, saving the object and template selections and
            // the pages of the tree being left.
            int ncount2;
            //个性被模板化Taspage
            if (tc_Tree.SelectedTab == tp_Personal)
            {
                //备份对象树内节点
                ObjNodeBack = tv_Object.SelectedNode;
                //备份模板树内节点
                TempNodeBack = tv_Temp.SelectedNode;
                // Coming from the object tree, its pages are saved into the object backup, which
                // the object block restores later.
                if (CurrentTab == tp_Object)
                {
                    ObjTabCollectionBack.Clear();
                    foreach (TabPage ele in tc_Detail.TabPages)
                    {
                        ObjTabCollectionBack.Add(ele);
                    }
                    ObjTabPageBack = tc_Detail.SelectedTab;
                }
                else if (CurrentTab == tp_templete)
                {
                    TempTabCollectionBack.Clear();
                    foreach (TabPage ele in tc_Detail.TabPages)
                    {
                        TempTabCollectionBack.Add(ele);
                    }
                    TempTabPageBack = tc_Detail.SelectedTab;
                }
                CurrentTab = tp_Personal;
                // A null PersonalNodeBack means the personal tree has not been left yet, so
                // InitPersonalTree builds it and the detail area shows only the personal content
                // page.
                if (PersonalNodeBack == null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    InitPersonalTree();
                    tc_Detail.TabPages.Clear();
                    tc_Detail.TabPages.Add(tp_PersonalContent);
                    tc_Detail.SelectedTab = tp_PersonalContent;
                    //模板树缺省为根节点
                    tv_Personal.SelectedNode = tv_Personal.Nodes[0];
                    tv_Personal.Focus();
                    tv_Personal.Select();
                    // Only the root is expanded here, so InitPersonalTree needs to produce just
                    // one root node for this path to succeed.
                    tv_Personal.Nodes[0].Expand();
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    if (PersonalTabPageBack == null)
                    {
                        tc_Detail.SelectedTab = tp_PersonalContent;
                    }
                    else
                    {
                        // Restores the personal tree's saved pages in order and reselects its
                        // saved page.
                        tc_Detail.TabPages.Clear();
                        for (ncount2 = 0; ncount2 < PersonalTabCollectionBack.Count; ncount2++)
                        {
                            tc_Detail.TabPages.Add((TabPage)PersonalTabCollectionBack[ncount2]);
                        }
                        tc_Detail.SelectedTab = PersonalTabPageBack;
                    }
                    tc_Detail.Refresh();
                    //刷新原来的节点
                    tv_Personal.SelectedNode = PersonalNodeBack;
                    tv_Personal.Focus();
                }
                // Selecting the personal tree at the end covers both the fresh and the restored
                // path.
                tv_Personal.Select();
            }
		}
		#endregion

        #region 对象管理树
        /// <summary>
        /// Handles a selection in the object tree by branching on the node's Tag, or on its
        /// parent's or grandparent's Tag. Each case swaps the detail tabs, loads data from xmldoc
        /// through etlinit, and sets which create, delete, export and job controls are enabled.
        /// Branches are tested top to bottom. The root test comes first because later tests read
        /// e.Node.Parent, which is null for a root node.
        /// </summary>
        private void tv_Object_Select(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Menu_Change runs before the try block, so an exception it throws is not caught by
            // the message box below and leaves this handler.
            Menu_Change();
            try
            {
                tv_Object.Select();
                #region 根结点
                if (e.Node.Tag.ToString() == "0")
                {
                    // The root shows the all-objects page, and only refresh stays enabled, since
                    // there is no list or single object to act on.
                    tc_Detail.TabPages.Clear();
                    tc_Detail.TabPages.Add(tp_AllObject);
                    tc_Detail.SelectedTab = tp_AllObject;
                    tc_Detail.Refresh();
                    #region 其他菜单显示
                    //创建菜单
                    mi_Create_Source.Enabled = false;
                    mi_Create_Job.Enabled = false;
                    mi_Create_Web.Enabled = false;
                    mi_Create_Dll.Enabled = false;
                    //工具栏

                    tbb_Create_Obj.Enabled = false;         //创建对象
                    tbb_Obj_Delete.Enabled = false;         //删除对象
                    tbb_Obj_Refresh.Enabled = true;         //刷新
                    tbb_Export_List.Enabled = false;        //导出当前页数据
                    tbb_Create_Source.Enabled = false;      //创建数据源
                    tbb_Create_Job.Enabled = false;         //创建作业
                    tbb_Create_Web.Enabled = false;         //创建Web Service
                    tbb_Create_Dll.Enabled = false;         //创建转换函数
                    tbb_Start_Job.Enabled = false;          //运行作业
                    tbb_Stop_Job.Enabled = false;           //停止作业
                    #endregion
                }
                #endregion

                #region 数据源链结点
                else if (e.Node.Tag.ToString() == "3")
                {
                    // If ObjTagBack holds "3", "4" or "5", the detail tabs are left as they are
                    // and only the list caption and rows change below. Any other value rebuilds
                    // tc_Detail to hold the list page alone.
                    if (ObjTagBack != "3" && ObjTagBack != "4" && ObjTagBack != "5")
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_ObjectList);
                        tc_Detail.Refresh();
                    }
                    tp_ObjectList.Text = "数据源";
                    // This empty table is replaced by the one ShowObjList returns. Before that,
                    // the grid's column style for the "obj" table name is set up.
                    DataTable dtable = new DataTable("obj");
                    etlinit.ObjList_TableStyle(dg_ObjList, "obj");
                    // The type code is passed with its single quotes as part of the string: 'S'
                    // here, 'J' for jobs and 'F' for the function list node. ToString on a string
                    // literal returns the same text.
                    dtable = etlinit.ShowObjList(xmldoc, ("'S'").ToString());
                    dg_ObjList.DataSource = dtable;

                    #region 其他菜单显示
                    //创建菜单
                    mi_Create_Source.Enabled = true;
                    mi_Create_Job.Enabled = false;
                    mi_Create_Web.Enabled = false;
                    mi_Create_Dll.Enabled = false;
                    //工具栏
                    tbb_Create_Obj.Enabled = true;         //创建对象
                    tbb_Obj_Delete.Enabled = false;        //删除
                    tbb_Obj_Refresh.Enabled = true;        //刷新
                    tbb_Export_List.Enabled = true;        //导出当前页数据
                    tbb_Create_Source.Enabled = true;      //创建数据源
                    tbb_Create_Job.Enabled = false;        //创建作业
                    tbb_Create_Web.Enabled = false;        //创建Web Service
                    tbb_Create_Dll.Enabled = false;        //创建转换函数
                    tbb_Start_Job.Enabled = false;         //运行作业
                    tbb_Stop_Job.Enabled = false;          //停止作业
                    #endregion
                }
                #endregion
                //选中具体的数据源节点
                #region 选中具体的数据源结点
                else if (e.Node.Tag.ToString() != "0" && e.Node.Parent.Tag.ToString() == "3")
                {
                    tc_Detail.Controls.Clear();
                    tc_Detail.Controls.Add(tp_Attribute);
                    tc_Detail.Refresh();
                    // The attribute text is looked up in xmldoc by type 'S' and the node's display
                    // text, so the node text must match the stored object name. Only delete and
                    // refresh are then enabled.
                    rtb_Attribute.Text = etlinit.ObjAttribute(xmldoc, ("'S'").ToString(), e.Node.Text.ToString());
                    #region 其他菜单显示
                    //创建菜单
                    mi_Create_Source.Enabled = false;
                    mi_Create_Job.Enabled = false;
                    mi_Create_Web.Enabled = false;
                    mi_Create_Dll.Enabled = false;
                    //工具栏
                    tbb_Create_Obj.Enabled = false;        //创建对象
                    tbb_Obj_Delete.Enabled = true;         //删除对象
                    tbb_Obj_Refresh.Enabled = true;        //刷新
                    tbb_Export_List.Enabled = false;       //导出当前页数据
                    tbb_Create_Source.Enabled = false;     //创建数据源
                    tbb_Create_Job.Enabled = false;        //创建作业
                    tbb_Create_Web.Enabled = false;        //创建Web Service
                    tbb_Create_Dll.Enabled = false;         //创建转换函数
                    tbb_Start_Job.Enabled = false;         //运行作业
                    tbb_Stop_Job.Enabled = false;          //停止作业
                    #endregion
                }

                #endregion

                #region 作业链结点
                else if (e.Node.Tag.ToString() == "4")
                {
                    // The job list reuses the list page under the same ObjTagBack rule as the data
                    // source list.
                    if (ObjTagBack != "3" && ObjTagBack != "4" && ObjTagBack != "5")
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_ObjectList);
                        tc_Detail.Refresh();
                    }
                    tp_ObjectList.Text = " 作业";
                    DataTable dtable = new DataTable("obj");
                    etlinit.ObjList_TableStyle(dg_ObjList, "obj");
                    // 'J' selects jobs. Only the job create menu item and the matching toolbar
                    // buttons are enabled at this level.
                    dtable = etlinit.ShowObjList(xmldoc, ("'J'").ToString());
                    dg_ObjList.DataSource = dtable;
                    #region 其他菜单显示
                    //创建菜单
                    mi_Create_Source.Enabled = false;
                    mi_Create_Job.Enabled = true;
                    mi_Create_Web.Enabled = false;
                    mi_Create_Dll.Enabled = false;
                    //工具栏
                    tbb_Create_Obj.Enabled = true;         //创建对象
                    tbb_Obj_Delete.Enabled = false;        //删除
                    tbb_Obj_Refresh.Enabled = true;        //刷新
                    tbb_Export_List.Enabled = true;        //导出当前页数据
                    tbb_Create_Source.Enabled = false;     //创建数据源
                    tbb_Create_Job.Enabled = true;         //创建作业
                    tbb_Create_Web.Enabled = false;        //创建Web Service
                    tbb_Create_Dll.Enabled = false;        //创建转换函数
                    tbb_Start_Job.Enabled = false;         //运行作业
                    tbb_Stop_Job.Enabled = false;          //停止作业
                    #endregion
                }
                #endregion

                #region 作业结点
                else if (e.Node.Tag.ToString() != "0" && e.Node.Parent.Tag.ToString() == "4")
                {
                    // Job node: the three job pages are rebuilt only when the log page is missing,
                    // so moving from one job to another keeps the existing pages. The attribute,
                    // design and log contents are still reloaded on every selection.
                    if (!this.tc_Detail.TabPages.Contains(tp_JobLog))
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_Attribute);
                        tc_Detail.Controls.Add(tp_Job);
                        tc_Detail.Controls.Add(tp_JobLog);
                        tc_Detail.Refresh();
                    }
                    #region 右侧属性页
                    rtb_Attribute.Text = etlinit.ObjAttribute(xmldoc, ("'J'").ToString(), e.Node.Text.ToString());

                    #endregion

                    #region 作业设计页
                    // Lays out the job design panel for the selected job, passing the panel's
                    // current width and height.
                    pl_Job_Design.StartJobDesign(xmldoc, tb_Job_Design,tv_Object.SelectedNode,pl_Job_Design.Width,pl_Job_Design.Height);
                    #endregion

                    #region 作业日志页
                    DataTable dtable;
                    // Each log row becomes one list item: column 0 is the item text and columns 1
                    // and 2 are its subitems. LogList must return at least three columns, or
                    // indexing throws and the catch below reports it. The log text box and list
                    // are cleared first so no entries from the previously selected job remain.
                    dtable = etlinit.LogList(xmldoc, e.Node.Text.ToString());
                    rtb_Log.Text = "";
                    lv_Log.Items.Clear();
                    foreach (DataRow dr in dtable.Rows)
                    {
                        System.Windows.Forms.ListViewItem newlvi = new System.Windows.Forms.ListViewItem();
                        newlvi.Text = dr[0].ToString();
                        newlvi.SubItems.Add(dr[1].ToString());
                        newlvi.SubItems.Add(dr[2].ToString());
                        lv_Log.Items.Add(newlvi);
                    }
                    #endregion

                    #region 其他菜单显示
                    //创建菜单
                    mi_Create_Source.Enabled = false;
                    mi_Create_Job.Enabled = false;
                    mi_Create_Web.Enabled = false;
                    mi_Create_Dll.Enabled = false;
                    //工具栏
                    tbb_Create_Obj.Enabled = false;        //创建对象
                    tbb_Obj_Delete.Enabled = true;         //删除
                    tbb_Obj_Refresh.Enabled = true;        //刷新
                    tbb_Export_List.Enabled = false;       //导出当前页数据
                    tbb_Create_Source.Enabled = false;     //创建数据源
                    tbb_Create_Job.Enabled = false;        //创建作业
                    tbb_Create_Web.Enabled = false;        //创建Web Service
                    tbb_Create_Dll.Enabled = false;        //创建转换函数
                    // Run and stop are both enabled for any job node; this handler does not check
                    // whether the job is running.
                    tbb_Start_Job.Enabled = true;         //运行作业
                    tbb_Stop_Job.Enabled = true;          //停止作业
                    #endregion
                    // The design page is selected last, so it becomes the visible tab even when
                    // the pages were kept from a previous job.
                    tc_Detail.SelectedTab = tp_Job;
                }
                #endregion

                #region 转换函数链结点
                else if (e.Node.Tag.ToString() == "5")
                {
                    // The function list node follows the same list page reuse rule.
                    if (ObjTagBack != "3" && ObjTagBack != "4" && ObjTagBack != "5")
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_ObjectList);
                        tc_Detail.Refresh();
                    }
                    tp_ObjectList.Text = "转换函数";
                    DataTable dtable = new DataTable("obj");
                    etlinit.ObjList_TableStyle(dg_ObjList, "obj");
                    // 'F' lists all functions. Create stays off at this level, unlike the data
                    // source and job list nodes, and is offered on the Web Service and DLL group
                    // nodes instead.
                    dtable = etlinit.ShowObjList(xmldoc, ("'F'").ToString());
                    dg_ObjList.DataSource = dtable;
                    #region 其他菜单显示
                    //创建菜单
                    mi_Create_Source.Enabled = false;
                    mi_Create_Job.Enabled = false;
                    mi_Create_Web.Enabled = false;
                    mi_Create_Dll.Enabled = false;
                    //工具栏
                    tbb_Create_Obj.Enabled = false;        //创建对象
                    tbb_Obj_Delete.Enabled = false;        //删除
                    tbb_Obj_Refresh.Enabled = true;        //刷新
                    tbb_Export_List.Enabled = true;        //导出当前页数据
                    tbb_Create_Source.Enabled = false;     //创建数据源
                    tbb_Create_Job.Enabled = false;        //创建作业
                    tbb_Create_Web.Enabled = false;        //创建Web Service
                    tbb_Create_Dll.Enabled = false;        //创建转换函数
                    tbb_Start_Job.Enabled = false;         //运行作业
                    tbb_Stop_Job.Enabled = false;          //停止作业
                    #endregion
                }
                #endregion

                #region 转换函数节点（单击系统函数节点、Web Service节点或动态链接库节点时）
                else if (e.Node.Tag.ToString() != "0" && e.Node.Parent.Tag.ToString() == "5")
                {
                    // Function group node, whose parent is the "5" list node. The list page is
                    // reused under the same rule.
                    if (ObjTagBack != "3" && ObjTagBack != "4" && ObjTagBack != "5")
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_ObjectList);
                        tc_Detail.Refresh();
                    }
                    // The node's display text picks the group. If it matches none of the three
                    // names, this empty table is bound to the grid, the page caption is left
                    // unchanged and no menu or button state changes.
                    DataTable dtable = new DataTable("obj");
                    etlinit.ObjList_TableStyle(dg_ObjList, "obj");

                    #region 系统函数
                    // System functions, type 'SF', are read-only here: create and delete stay off,
                    // while refresh and export are on.
                    if (e.Node.Text == "系统函数")
                    {
                        tp_ObjectList.Text = "系统函数";
                        dtable = etlinit.ShowObjList(xmldoc, ("'SF'").ToString());
                        #region 其他菜单显示
                        //创建菜单
                        mi_Create_Source.Enabled = false;
                        mi_Create_Job.Enabled = false;
                        mi_Create_Web.Enabled = false;
                        mi_Create_Dll.Enabled = false;
                        //工具栏
                        tbb_Create_Obj.Enabled = false;        //创建对象
                        tbb_Obj_Delete.Enabled = false;         //删除
                        tbb_Obj_Refresh.Enabled = true;         //刷新
                        tbb_Export_List.Enabled = true;        //导出当前页数据
                        tbb_Create_Source.Enabled = false;      //创建数据源
                        tbb_Create_Job.Enabled = false;         //创建作业
                        tbb_Create_Web.Enabled = false;         //创建Web Service
                        tbb_Create_Dll.Enabled = false;         //创建转换函数
                        tbb_Start_Job.Enabled = false;          //运行作业
                        tbb_Stop_Job.Enabled = false;           //停止作业
                        #endregion

                    }
                    #endregion
                    #region Web Service节点
                    else if (e.Node.Text == "Web Service")
                    {
                        tp_ObjectList.Text = "Web Service";
                        // 'WF' lists Web Service functions, and enables the Create menu's Web
                        // Service item together with the generic create and Web Service toolbar
                        // buttons.
                        dtable = etlinit.ShowObjList(xmldoc, ("'WF'").ToString());
                        #region 其他菜单显示
                        //创建菜单
                        mi_Create_Source.Enabled = false;
                        mi_Create_Job.Enabled = false;
                        mi_Create_Web.Enabled = true;
                        mi_Create_Dll.Enabled = false;
                        //工具栏
                        tbb_Create_Obj.Enabled = true;         //创建对象
                        tbb_Obj_Delete.Enabled = false;         //删除
                        tbb_Obj_Refresh.Enabled = true;         //刷新
                        tbb_Export_List.Enabled = true;        //导出当前页数据
                        tbb_Create_Source.Enabled = false;      //创建数据源
                        tbb_Create_Job.Enabled = false;         //创建作业
                        tbb_Create_Web.Enabled = true;         //创建Web Service
                        tbb_Create_Dll.Enabled = false;         //创建转换函数
                        tbb_Start_Job.Enabled = false;          //运行作业
                        tbb_Stop_Job.Enabled = false;           //停止作业
                        #endregion
                    }
                    #endregion
                    #region 动态链接库节点
                    else if (e.Node.Text == "动态链接库")
                    {
                        tp_ObjectList.Text = "动态链接库";
                        // 'DF' lists DLL functions, and enables the DLL create item and its
                        // toolbar buttons.
                        dtable = etlinit.ShowObjList(xmldoc, ("'DF'").ToString());
                        #region 其他菜单显示
                        //创建菜单
                        mi_Create_Source.Enabled = false;
                        mi_Create_Job.Enabled = false;
                        mi_Create_Web.Enabled = false;
                        mi_Create_Dll.Enabled = true;
                        //工具栏
                        tbb_Create_Obj.Enabled = true;         //创建对象
                        tbb_Obj_Delete.Enabled = false;         //删除
                        tbb_Obj_Refresh.Enabled = true;         //刷新
                        tbb_Export_List.Enabled = true;        //导出当前页数据
                        tbb_Create_Source.Enabled = false;      //创建数据源
                        tbb_Create_Job.Enabled = false;         //创建作业
                        tbb_Create_Web.Enabled = false;         //创建Web Service
                        tbb_Create_Dll.Enabled = true;         //创建转换函数
                        tbb_Start_Job.Enabled = false;          //运行作业
                        tbb_Stop_Job.Enabled = false;           //停止作业
                        #endregion
                    }
                    #endregion 
                    // Binding happens once after the group test, so all three groups and the
                    // no-match case share this line.
                    dg_ObjList.DataSource = dtable;

                }
                #endregion

                #region 转换函数具体节点
                else if (e.Node.Tag.ToString() != "0" && e.Node.Tag.ToString() != "3" && e.Node.Tag.ToString() != "4" && e.Node.Tag.ToString() != "5" && e.Node.Parent.Parent.Tag.ToString() == "5")
                {

                    #region 系统函数
                    // A single function, reached only when the node's own Tag is none of "0", "3",
                    // "4" or "5" and its grandparent is the "5" list node. The parent's Tag "5.0",
                    // "5.1" or "5.2" selects the type code 'SF', 'WF' or 'DF' for the attribute
                    // lookup. A parent with any other Tag leaves the view unchanged.
                    if (e.Node.Parent.Tag.ToString() == "5.0")
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_Attribute);
                        tc_Detail.Refresh();
                        // Shows the system function's attributes from xmldoc, looked up by the
                        // node's text.
                        rtb_Attribute.Text = etlinit.ObjAttribute(xmldoc, ("'SF'").ToString(), e.Node.Text.ToString());
                        #region 其他菜单显示
                        //创建菜单
                        mi_Create_Source.Enabled = false;
                        mi_Create_Job.Enabled = false;
                        mi_Create_Web.Enabled = false;
                        mi_Create_Dll.Enabled = false;
                        //工具栏
                        tbb_Create_Obj.Enabled = false;        //创建对象
                        // System functions cannot be deleted from here, unlike Web Service and DLL
                        // entries.
                        tbb_Obj_Delete.Enabled = false;         //删除
                        tbb_Obj_Refresh.Enabled = true;         //刷新
                        tbb_Export_List.Enabled = false;       //导出当前页数据
                        tbb_Create_Source.Enabled = false;      //创建数据源
                        tbb_Create_Job.Enabled = false;         //创建作业
                        tbb_Create_Web.Enabled = false;         //创建Web Service
                        tbb_Create_Dll.Enabled = false;         //创建转换函数
                        tbb_Start_Job.Enabled = false;          //运行作业
                        tbb_Stop_Job.Enabled = false;           //停止作业
                        #endregion
                    }

                    #endregion
                    #region Web Service 具体节点
                    else if (e.Node.Parent.Tag.ToString() == "5.1")
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_Attribute);
                        tc_Detail.Refresh();

                        // Web Service entries get the attribute page and enable delete and refresh
                        // only.
                        rtb_Attribute.Text = etlinit.ObjAttribute(xmldoc, ("'WF'").ToString(), e.Node.Text.ToString());
                        #region 其他菜单显示
                        //创建菜单
                        mi_Create_Source.Enabled = false;
                        mi_Create_Job.Enabled = false;
                        mi_Create_Web.Enabled = false;
                        mi_Create_Dll.Enabled = false;
                        //工具栏
                        tbb_Create_Obj.Enabled = false;        //创建对象
                        tbb_Obj_Delete.Enabled = true;         //删除
                        tbb_Obj_Refresh.Enabled = true;         //刷新
                        tbb_Export_List.Enabled = false;       //导出当前页数据
                        tbb_Create_Source.Enabled = false;      //创建数据源
                        tbb_Create_Job.Enabled = false;         //创建作业
                        tbb_Create_Web.Enabled = false;         //创建Web Service
                        tbb_Create_Dll.Enabled = false;         //创建转换函数
                        tbb_Start_Job.Enabled = false;          //运行作业
                        tbb_Stop_Job.Enabled = false;           //停止作业
                        #endregion
                    }
                    #endregion
                    #region 动态链接库 具体节点
                    else if (e.Node.Parent.Tag.ToString() == "5.2")
                    {
                        tc_Detail.Controls.Clear();
                        tc_Detail.Controls.Add(tp_Attribute);
                        tc_Detail.Refresh();

                        // DLL entries are handled like Web Service entries but use the 'DF' type
                        // code.
                        rtb_Attribute.Text = etlinit.ObjAttribute(xmldoc, ("'DF'").ToString(), e.Node.Text.ToString());
                        #region 其他菜单显示
                        //创建菜单
                        mi_Create_Source.Enabled = false;
                        mi_Create_Job.Enabled = false;
                        mi_Create_Web.Enabled = false;
                        mi_Create_Dll.Enabled = false;
                        //工具栏
                        tbb_Create_Obj.Enabled = false;        //创建对象
                        tbb_Obj_Delete.Enabled = true;         //删除
                        tbb_Obj_Refresh.Enabled = true;         //刷新
                        tbb_Export_List.Enabled = false;       //导出当前页数据
                        tbb_Create_Source.Enabled = false;      //创建数据源
                        tbb_Create_Job.Enabled = false;         //创建作业
                        tbb_Create_Web.Enabled = false;         //创建Web Service
                        tbb_Create_Dll.Enabled = false;         //创建转换函数
                        tbb_Start_Job.Enabled = false;          //运行作业
                        tbb_Stop_Job.Enabled = false;           //停止作业
                        #endregion
                    }


                    #endregion

                }
                #endregion


            }
            catch (Exception ex)
            {
                // Any exception inside the try, such as a null Tag on the selected node or a short
                // log table, is shown only as its message. The UI keeps whatever state was set
                // before the failure.
                MessageBox.Show(ex.Message.ToString());
            }
        } 
        #endregion

		#region 模板树
		/// <summary>
		/// The template file path is relative to the working directory, so the template content is
		/// found only when the program starts three levels below the folder that holds
		/// CommonETL.
		/// </summary>
		private void tv_Temp_Select(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            //模板文件路径：
            string path="..\\..\\..\\CommonETL\\Templete.xml";
            //显示模板内容
			rtb_TempContent.Text=etlinit.ShowTempContent(e.Node.Tag.ToString(),path);
		}
		#endregion

		#region 个性树
		/// <summary>
		/// Uses the same reader as the template handler but reads Personal.xml. The selected node's
		/// Tag is passed as the key, and the relative path resolves against the working directory
		/// in the same way.
		/// </summary>
		private void tv_Personal_Select(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            //个性文件路径：
            string path="..\\..\\..\\CommonETL\\Personal.xml";
            //显示个性内容
			rtb_Personal_Content.Text=etlinit.ShowTempContent(e.Node.Tag.ToString(),path);
		}
		#endregion
	}
}
