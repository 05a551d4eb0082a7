/*
 * Holds the main database admin window: designer-built menus, toolbars, three trees (objects,
 * templates, personal), detail tab pages and grids, plus the connection settings. The
 * parameterized constructor builds the controls and then creates empty adapters and tables. It
 * gives each tree a root node tagged "0", stores the caller's connection, copies the connection
 * strings into the CommonLib holder objects through setInit, and only then calls InitObjTree. Both
 * setInit overloads write the same user and password holders, so whichever runs last sets those
 * values. The parameterless constructor fills only the controls and the holders and leaves the
 * other fields null.
 */
using System;
using System.Drawing; 
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using CommonLib; 
namespace DBAdmin_Oracle
{
	public partial class SQL_Form : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem File;
		private System.Windows.Forms.MenuItem Edit;
		private System.Windows.Forms.MenuItem Create;
		private System.Windows.Forms.MenuItem View;
		private System.Windows.Forms.MenuItem Tool;
		private System.Windows.Forms.MenuItem DBA;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabControl tc_Tree;
		private System.Windows.Forms.TabPage tp_Object;
		private System.Windows.Forms.TabPage tp_templete;
		private System.Windows.Forms.TabControl tc_Detail;
		private System.Windows.Forms.TabPage tp_Columns;
		private System.Windows.Forms.TabPage tp_Index;
		private System.Windows.Forms.TabPage tp_Constraints;
		private System.Windows.Forms.TabPage tp_Data;
		private System.Windows.Forms.TabPage tp_Script;
		private SQL_Form_Init forminit;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Holder objects for the connection settings, filled through their set properties by the
		/// setInit overloads. Both constructors create all seven, so they are non-null after either
		/// constructor.
		/// </summary>
		private Driver driver;
        private Server server;
        private Database database;
        private Dsn dsn;
        private FileDsn filedsn;
        private User user;
        private Password password;
        /// <summary>
        /// Typed as the IDbConnection interface, so it holds whatever connection object the caller
        /// passes. The parameterized constructor stores that reference unchanged and neither opens
        /// nor closes it here. The parameterless constructor leaves it null.
        /// </summary>
        private System.Data.IDbConnection connection;		
		/// <summary>
		/// Both adapters start null and get empty instances only in the parameterized constructor,
		/// with no command attached at that point.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter oledbadapter = null;
		private System.Data.Odbc.OdbcDataAdapter odbcadapter = null;
		/// <summary>
		/// Not assigned by either constructor, so it stays null until some other member sets it.
		/// </summary>
		private System.Data.DataSet ObjSet;
		private System.Windows.Forms.TreeView tv_Object;
		/// <summary>
		/// The three root nodes are built only by the parameterized constructor, each with Tag "0".
		/// After the parameterless constructor they are null and their trees have no nodes.
		/// </summary>
		private System.Windows.Forms.TreeNode ObjRootNode;
		private System.Windows.Forms.TreeNode TempRootNode;
		private System.Windows.Forms.TreeNode PersonalRootNode; 
		private System.Windows.Forms.ImageList Obj_image;
		private System.Windows.Forms.TreeView tv_Temp;
		private System.Windows.Forms.TabPage tp_TempAll;
		private System.Windows.Forms.TabPage tp_Server;
		private System.Windows.Forms.TabPage tp_Database;
		private System.Windows.Forms.TabPage tp_AllObject;
		private System.Windows.Forms.TabPage tp_Reference;
		private System.Windows.Forms.TabPage tp_Dependence;
		private System.Windows.Forms.TabPage tp_ObjectList;
		private System.Windows.Forms.RichTextBox rtb_TempContent;
		private System.Windows.Forms.TabPage tp_Personal; 
		private System.Windows.Forms.DataGridTableStyle dgt_server;
		private System.Windows.Forms.DataGridTextBoxColumn dgc_servername;
		private System.Windows.Forms.DataGridTextBoxColumn dgc_netname;
		private System.Windows.Forms.DataGrid dg_server;
		private System.Windows.Forms.DataGrid dg_Db;
		private System.Windows.Forms.DataGridTableStyle dgt_Db;
		private System.Windows.Forms.ListView lv_Object;
		private System.Windows.Forms.DataGrid dg_ObjList;	
		private System.Windows.Forms.DataGrid dg_Column;
		private System.Windows.Forms.DataGrid dg_TableData;
		private System.Windows.Forms.RichTextBox rtb_TableScript;
		private System.Windows.Forms.DataGrid dg_TableDepend;
		private System.Windows.Forms.DataGrid dg_TableReference;
		private System.Windows.Forms.DataGrid dg_TableIndex;
		private System.Windows.Forms.DataGrid dg_TableConstraint;
		private System.Windows.Forms.RichTextBox rtb_Script;		
		private System.Windows.Forms.MenuItem mi_SQL_Select;
		private System.Windows.Forms.MenuItem mi_Refresh;
		/// <summary>
		/// Created empty, with no columns, in the parameterized constructor; null after the
		/// parameterless one.
		/// </summary>
		private System.Data.DataTable objTable;		
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TabPage tp_UserRole;
		private System.Windows.Forms.TabPage tp_RoleUser;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Panel panel5;		
		private System.Windows.Forms.MenuItem mi_Saper1;
		private System.Windows.Forms.MenuItem mi_Define;
		private System.Windows.Forms.MenuItem mi_Option;
		private System.Windows.Forms.TabPage tp_UserPriv;		
		private System.Windows.Forms.Panel panel_UserPrivCol;
		private System.Windows.Forms.Splitter splitter4;
		private System.Windows.Forms.Panel panel_UserPriv;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Button bt_UserPrivColOK;
		private System.Windows.Forms.Button bt_UserPrivColHelp;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.DataGrid dg_UserPrivCol;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button bt_UserPrivOK;
		private System.Windows.Forms.Button bt_UserPrivHelp;
		private System.Windows.Forms.Panel panel11;
		/// <summary>
		/// dataTable and columnTable, like objTable, start as empty tables only in the
		/// parameterized constructor.
		/// </summary>
		private System.Data.DataTable dataTable;
		private System.Data.DataTable columnTable;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;	
		private System.Windows.Forms.ToolBar tb_Data;
		private System.Windows.Forms.ToolBarButton tbb_Update;
		private System.Windows.Forms.ImageList il_ToolbarImage;
		private System.Windows.Forms.ToolBarButton tbb_Delete; 
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton tbb_Pre;
		private System.Windows.Forms.ToolBarButton tbb_Next;
		private System.Windows.Forms.ToolBarButton tbb_First;
		private System.Windows.Forms.ToolBarButton tbb_Last;
		private System.Windows.Forms.ToolBarButton tbb_saperate1;
		private System.Windows.Forms.ToolBarButton tbb_saperate2;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		private System.Windows.Forms.ToolBar tb_Column;
		private System.Windows.Forms.ToolBarButton tbb_Col_Update;
		private System.Windows.Forms.ToolBarButton tbb_Col_Add;
		private System.Windows.Forms.ToolBarButton tbb_Col_Delete;
		private System.Windows.Forms.ToolBarButton tbb_Col_Seperate1; 
		private System.Windows.Forms.ToolBarButton tbb_Col_First;
		private System.Windows.Forms.ToolBarButton tbb_Col_Pre;
		private System.Windows.Forms.ToolBarButton tbb_Col_Next;
		private System.Windows.Forms.ToolBarButton tbb_Col_Last;
		private System.Windows.Forms.ToolBarButton tbb_Col_Pkey;
		private System.Windows.Forms.ToolBarButton tbb_Col_Fkey;
		private System.Windows.Forms.ToolBarButton tbb_Col_Index;
		private System.Windows.Forms.ToolBarButton tbb_Col_Check;		
		private System.Windows.Forms.ToolBarButton tbb_Seperate3;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.MenuItem mi_Create_Table;
		private System.Windows.Forms.MenuItem mi_Create_View;
		private System.Windows.Forms.MenuItem mi_Create_Proc;
		private System.Windows.Forms.MenuItem mi_Create_Func;
		private System.Windows.Forms.MenuItem mi_Create_Trigger;
		private System.Windows.Forms.MenuItem mi_Create_User;
		private System.Windows.Forms.MenuItem mi_Create_Role;
		private System.Windows.Forms.MenuItem mi_View_Seperate1;
		private System.Windows.Forms.MenuItem mi_Create_Seperate1;
		private System.Windows.Forms.MenuItem mi_Create_Seperate2;
		private System.Windows.Forms.MenuItem mi_Create_Seperate3;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mi_DBA_Seperate1;
		private System.Windows.Forms.MenuItem mi_DBA_Import;
		private System.Windows.Forms.MenuItem mi_DBA_Export;
		private System.Windows.Forms.MenuItem mi_DBA_Seperate2;
		private System.Windows.Forms.MenuItem mi_DBA_Backup;
		private System.Windows.Forms.MenuItem mi_DBA_Restore;
		private System.Windows.Forms.MenuItem mi_DBA_Create;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.CheckedListBox clb_UserRole;
		private System.Windows.Forms.DataGrid dg_UserRoleUser; 
		public System.Windows.Forms.DataGrid dg_UserPriv;
		private System.Windows.Forms.ContextMenu cm_GridEdit;
		private System.Windows.Forms.MenuItem mi_GridEdit_Refresh;
		private System.Windows.Forms.MenuItem mi_GridEdit_DelAll;
		private System.Windows.Forms.MenuItem mi_GridEdit_Seperate1;
		private System.Windows.Forms.MenuItem mi_GridEdit_First;
		private System.Windows.Forms.MenuItem mi_GridEdit_Last;
		private System.Windows.Forms.MenuItem mi_GridEdit_Pre;
		private System.Windows.Forms.MenuItem mi_GridEdit_Next;
		private System.Windows.Forms.MenuItem mi_GridEdit_Seperate2;
		private System.Windows.Forms.MenuItem mi_GridEdit_RowNo;
		private System.Windows.Forms.MenuItem mi_GridEdit_Insert;
		private System.Windows.Forms.MenuItem mi_GridEdit_Delete;
		private System.Windows.Forms.Button bt_UserRole_Update;
		private System.Windows.Forms.Button bt_UserRole_Help;
		private System.Windows.Forms.Button bt_RoleUser_Update;
		private System.Windows.Forms.Button bt_RoleUser_Help;
		private System.Windows.Forms.Panel panel_RoleUser_Role;
		private System.Windows.Forms.Splitter splitter5;
		private System.Windows.Forms.Panel panel_RoleUser;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.CheckedListBox clb_RoleUser;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.DataGrid dg_RoleUser_Role; 
		private System.Windows.Forms.ToolTip toolTip_ShowContent; 
		private System.Windows.Forms.ToolBarButton tbb_Col_Seperate2;
		private System.Windows.Forms.ImageList il_Main;
		private System.Windows.Forms.ToolBar tb_Main_Bar;
		private System.Windows.Forms.ToolBarButton tbb_Main_Seperate1;
		private System.Windows.Forms.ToolBarButton tbb_Main_Seperate2;
		private System.Windows.Forms.ToolBarButton tbb_Main_Seperate3;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate1;
		private System.Windows.Forms.MenuItem mi_Edit_Delete;
		private System.Windows.Forms.MenuItem mi_Edit_Rename;
		private System.Windows.Forms.MenuItem mi_Edit_Seperate2;
		private System.Windows.Forms.MenuItem mi_Edit_Find;
		private System.Windows.Forms.MenuItem mi_Edit_Replace;
		private System.Windows.Forms.ToolBarButton tbb_Obj_Delete;
		private System.Windows.Forms.ToolBarButton tbb_Obj_Refresh;
		private System.Windows.Forms.ToolBarButton tbb_Main_Seperate4;
		private System.Windows.Forms.ContextMenu cm_Obj_Admin;
		private System.Windows.Forms.MenuItem mi_Create;
		private System.Windows.Forms.MenuItem mi_Obj_Create;
		private System.Windows.Forms.MenuItem mi_Obj_Table;
		private System.Windows.Forms.MenuItem mi_Obj_View;
		private System.Windows.Forms.MenuItem mi_Obj_Seperate1;
		private System.Windows.Forms.MenuItem mi_Obj_Proc;
		private System.Windows.Forms.MenuItem mi_Obj_Func;
		private System.Windows.Forms.MenuItem mi_Obj_Trigger;
		private System.Windows.Forms.MenuItem mi_Obj_Seperate2;
		private System.Windows.Forms.MenuItem mi_Obj_User;
		private System.Windows.Forms.MenuItem mi_Obj_Role;
		private System.Windows.Forms.MenuItem mi_Obj_Task;
		private System.Windows.Forms.MenuItem mi_Obj_Delete;
		private System.Windows.Forms.MenuItem mi_Obj_Refresh;
		private System.Windows.Forms.MenuItem mi_Seperate1;
		private System.Windows.Forms.MenuItem mi_Seperate2; 
		private System.Windows.Forms.MenuItem mi_Obj_Rename;
		private System.Windows.Forms.MenuItem mi_Obj_Seperate3; 
		private System.Windows.Forms.MenuItem mi_Obj_Help;
		private System.Windows.Forms.TabPage tp_DbFile;	
		private System.Windows.Forms.StatusBar sb_Main_Bar;
		private System.Windows.Forms.StatusBarPanel sbp_Obj_Type;
		private System.Windows.Forms.StatusBarPanel sbp_Login;
		private System.Windows.Forms.StatusBarPanel sbp_Obj_Count;
		private System.Windows.Forms.MenuItem mi_Obj_Backup;
		private System.Windows.Forms.MenuItem mi_Obj_Import;
		private System.Windows.Forms.MenuItem mi_Obj_Export;
		private System.Windows.Forms.MenuItem mi_Obj_Script;
		private System.Windows.Forms.MenuItem mi_Obj_Restore;
		private System.Windows.Forms.MenuItem mi_Obj_Saperate1;
		private System.Windows.Forms.ContextMenu cm_Xml_Admin;
		private System.Windows.Forms.MenuItem mi_Xml_Add;
		private System.Windows.Forms.MenuItem mi_Xml_Del;
		private System.Windows.Forms.MenuItem mi_Xml_Rename;
		private System.Windows.Forms.MenuItem mi_Xml_Saperate1;
		private System.Windows.Forms.MenuItem mi_Xml_Help;
		private System.Windows.Forms.TreeView tv_Personal;
		private System.Windows.Forms.TabPage tp_PersonalContent;
		private System.Windows.Forms.Button bt_Save;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.RichTextBox rtb_Personal_Content;
        private System.Windows.Forms.MenuItem mi_Xml_Del_All;
		private System.Windows.Forms.MenuItem mi_Xml_Refresh;
        private System.Windows.Forms.MenuItem mi_Xml_Saperate2;		
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolBarButton tbb_Create_Obj;
		private System.Windows.Forms.ToolBarButton tbb_Create_Db;
		private System.Windows.Forms.ToolBarButton tbb_Backup_Db;
		private System.Windows.Forms.ToolBarButton tbb_Recover_Db;
		private System.Windows.Forms.ToolBarButton tbb_Import;
		private System.Windows.Forms.ToolBarButton tbb_Export;
		private System.Windows.Forms.ToolBarButton tbb_Create_Script;
        private System.Windows.Forms.MenuItem mi_Export_List;
		private System.Windows.Forms.MenuItem mi_Edit_Copy;
		private System.Windows.Forms.MenuItem mi_Edit_SelectAll;
		private System.Windows.Forms.ToolBarButton tbb_Sql_Edit;
		private System.Windows.Forms.MenuItem mi_ETL;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton tbb_Export_List;	
		private System.Windows.Forms.MenuItem mi_Create_Script;
		private System.Windows.Forms.MenuItem mi_Obj_Seperate4;
		private System.Windows.Forms.DataGrid dg_Tablespace;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.DataGrid dg_DbFile; 
		private System.Windows.Forms.MenuItem mi_Create_Profile;
		private System.Windows.Forms.MenuItem mi_Create_Dblink;
		private System.Windows.Forms.MenuItem mi_Create_Index;
		private System.Windows.Forms.MenuItem mi_Create_Sequence;
		private System.Windows.Forms.MenuItem mi_Create_Synonym;
		private System.Windows.Forms.MenuItem mi_Create_Cluster;
		private System.Windows.Forms.MenuItem mi_Create_Pack;
		private System.Windows.Forms.MenuItem mi_Create_PackBody;
		private System.Windows.Forms.MenuItem mi_Obj_Index;
		private System.Windows.Forms.MenuItem mi_Obj_Sequence;
		private System.Windows.Forms.MenuItem mi_Obj_Synonym;
		private System.Windows.Forms.MenuItem mi_Obj_Cluster;
		private System.Windows.Forms.MenuItem mi_Create_Seperate4;
		private System.Windows.Forms.MenuItem mi_Obj_Pack;
		private System.Windows.Forms.MenuItem mi_Obj_PackBody;
		private System.Windows.Forms.MenuItem mi_Obj_Seperate5;
		private System.Windows.Forms.MenuItem mi_Obj_Profile;
		private System.Windows.Forms.MenuItem mi_Obj_Dblink;
		private System.Windows.Forms.MenuItem mi_Obj_Load;
		private System.Windows.Forms.MenuItem mi_DBA_Load;
		private System.Windows.Forms.MenuItem mi_DBA_Attach;
		private System.Windows.Forms.MenuItem mi_Create_Type;
		private System.Windows.Forms.ToolBarButton tbb_Load;
		private Label content;
		
		/// <summary>
		/// The saved nodes start null and are not set by either constructor.
		/// </summary>
		private TreeNode ObjNodeBack = null; 
		private TreeNode TempNodeBack = null; 
		private TreeNode PersonalNodeBack = null;
		/// <summary>
		/// The parameterized constructor replaces the null start value with an empty ArrayList for
		/// each of the three trees. The parameterless constructor leaves them null.
		/// </summary>
		private ArrayList ObjTabCollectionBack = null;
		private ArrayList TempTabCollectionBack = null; 
		private ArrayList PersonalTabCollectionBack = null; 
		/// <summary>
		/// Saved tab pages and CurrentTab start null and are not touched by either constructor.
		/// </summary>
		private TabPage ObjTabPageBack = null; 
		private TabPage TempTabPageBack = null;  
		private TabPage PersonalTabPageBack = null; 
		private TabPage CurrentTab = null; 
		/// <summary>
		/// Starts null. The parameterized constructor sets it to "0", the same tag string that all
		/// three root nodes carry.
		/// </summary>
		private string ObjTagBack = null; 
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls and the seven holder objects only. Adapters, tables, forminit, root
		/// nodes, back lists and connection stay null, and no tree gets a root. The holders can be
		/// filled afterwards by calling either setInit overload.
		/// </summary>
		public SQL_Form()
		{
			// Runs first because it creates the controls the rest of the class reads. In the other
			// constructor, tv_Object, tv_Temp and tv_Personal must exist before their Nodes
			// collections are used.
			InitializeComponent(); 
			driver = new Driver();
			server = new Server();
			database = new Database();
			user = new User();
			password = new Password();
			dsn = new Dsn();
			filedsn = new FileDsn(); 
		}

		/// <summary>
		/// The string parameters share their names with the CommonLib types. Inside this body the
		/// simple names Driver, Server, Database, User and Password mean the string arguments,
		/// which are passed both to setInit and, unchanged, to InitObjTree.
		/// </summary>
		public SQL_Form(string Driver, IDbConnection Connection, string Server, string Database, string User, string Password)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// blank placeholder images: the art is missing
			foreach(ImageList list in new ImageList[]{Obj_image, il_ToolbarImage, il_Main})
				while(list.Images.Count < 19)
					list.Images.Add(new Bitmap(16, 16));
			// Fresh adapters with no commands or connection set; they only guarantee non-null
			// fields after this constructor.
			oledbadapter = new System.Data.OleDb.OleDbDataAdapter();
			odbcadapter = new System.Data.Odbc.OdbcDataAdapter(); 
			// Three separate empty tables. Each has no columns or rows until other code fills it.
			objTable = new System.Data.DataTable();
			dataTable = new System.Data.DataTable();
			columnTable = new System.Data.DataTable();			
			// Written with the CommonLib namespace; these are the same holder types the
			// parameterless constructor creates with short names.
			driver = new CommonLib.Driver();
			server = new CommonLib.Server();
			database = new CommonLib.Database();
			user = new CommonLib.User();
			password = new CommonLib.Password();
			dsn = new Dsn();
			filedsn = new FileDsn();  
			// Created before InitObjTree runs at the end of this constructor, so forminit is
			// already non-null during that call.
			forminit = new SQL_Form_Init(); 
			// The constructor argument "rootNode" sets the node's Text. The next line overwrites
			// it, so the visible label is the string assigned there.
			ObjRootNode = new System.Windows.Forms.TreeNode("rootNode"); 
			ObjRootNode.Text = "对象树根目录";
			// "0" is the tag shared by all three roots and by ObjTagBack's starting value.
			ObjRootNode.Tag = "0";
			// A new 9-point regular Verdana font object for each root node. The cast byte 134 is
			// passed as the font's GDI character set argument.
			ObjRootNode.NodeFont = new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));   
			TempRootNode = new System.Windows.Forms.TreeNode("rootNode"); 
			TempRootNode.Text = "模板树根目录";
			TempRootNode.Tag = "0";
			TempRootNode.NodeFont = new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));   
			PersonalRootNode = new System.Windows.Forms.TreeNode("rootNode"); 
			PersonalRootNode.Text = "收藏夹根目录";
			PersonalRootNode.Tag = "0";
			PersonalRootNode.NodeFont = new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));   
			// Each root is attached before InitObjTree runs, so tv_Object already holds
			// ObjRootNode when that call happens.
			tv_Object.Nodes.Add(ObjRootNode);
			tv_Temp.Nodes.Add(TempRootNode);
			tv_Personal.Nodes.Add(PersonalRootNode); 
			// Set after the roots exist, giving ObjTagBack the same "0" tag as ObjRootNode.
			ObjTagBack = "0";  
			// Empty lists rather than null, so code that adds to or reads these after this
			// constructor does not meet a null reference.
			ObjTabCollectionBack = new ArrayList(); 
			TempTabCollectionBack = new ArrayList(); 
			PersonalTabCollectionBack = new ArrayList(); 
			// Only the reference is kept; the connection's state is not checked or changed here.
			connection = Connection;
			// setInit fills the holders first, then InitObjTree receives the same five strings
			// directly. Swapping these two calls would make the holders still empty while
			// InitObjTree runs.
			setInit(Driver, Server, Database, User, Password);
			InitObjTree(Driver, Server, Database, User, Password); 
			// Created after InitObjTree returns, so content is still null for the whole of that
			// call.
			content = new Label();
		}

		/// <summary>
		/// Copies each string into its holder through the holder's set property, with no checks
		/// here for null or empty values. It writes the same user and password holders as the DSN
		/// overload, so a later call of either overload replaces those two values.
		/// </summary>
		public void  setInit(string Driver, string Server, string Database, string User, string Password)
		{
			// Each assignment goes through a set-only style property on the CommonLib holder.
			// Whatever that setter does with the value happens there, not in this form.
			driver.setDriver = Driver;
			server.setServer = Server;
			database.setDatabase = Database;
			user.setUser = User;
			password.setPassword = Password;
		}

		/// <summary>
		/// Picks the DSN holder by DsnType. 0 writes the plain DSN holder, 1 writes the file DSN
		/// holder, and any other value writes neither. For example, DsnType 2 with Dsn "x" leaves
		/// both DSN holders unchanged but still sets user and password.
		/// </summary>
		public void  setInit(int DsnType, string Dsn, string User, string Password)
		{
			// Only the holder matching DsnType is written. The other DSN holder keeps any value
			// set earlier, so both can hold values after two calls with different types.
			if (DsnType == 0)
			{
				dsn.setDsn = Dsn;
			}
			else if (DsnType == 1)
			{
				filedsn.setFileDsn = Dsn;
			}
			// Runs for every DsnType, including values other than 0 and 1, and overwrites any user
			// and password set by the five-string overload.
			user.setUser = User;
			password.setPassword = Password;
		}
	}
}
