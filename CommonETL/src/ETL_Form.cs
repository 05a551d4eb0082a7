/*
 * Sets up the main ETL window. It builds three tree views, each under a root node tagged "0", and
 * fills the object tree from an XML document while the form is constructed. Each constructor
 * creates the data adapters, DataTables and CommonLib connection-setting holders, attaches the
 * three roots and then calls InitObjTree, which relies on the object root already being node zero
 * of tv_Object. Callers supply connection details afterwards through one of the setInit overloads,
 * and fill the template and personal trees on demand through InitTempTree and InitPersonalTree.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.Odbc;

using CommonLib;
using XmlUtility = CommonLib.Utility;
namespace CommonETL
{
    public partial class ETL_Form : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem File;
        private System.Windows.Forms.MenuItem Edit;
        private System.Windows.Forms.MenuItem Create;
        private System.Windows.Forms.MenuItem View;
        private System.Windows.Forms.MenuItem Tool;        
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tc_Tree;
        private System.Windows.Forms.TabPage tp_Object;
        private System.Windows.Forms.TabPage tp_templete;
        private System.Windows.Forms.TabControl tc_Detail;
        /// <summary>
        /// Instance of CommonLib.Utility under its alias. InitObjTree gets the object-tree path
        /// through a static call on the type, not through this instance.
        /// </summary>
        private XmlUtility utility = new XmlUtility();
        private ETL_Form_Init etlinit;
        /// <summary>
        /// Holds the object-tree document that InitObjTree loads. InitTempTree and InitPersonalTree
        /// declare their own local XmlDocument with the same name, so they leave this field
        /// untouched.
        /// </summary>
        private System.Xml.XmlDocument xmldoc;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Connection-setting holders, created in each constructor and written by the setInit
        /// overloads. The first overload fills driver, server, database, user and password; the
        /// second fills dsn or filedsn, plus user and password.
        /// </summary>
        private CommonLib.Driver driver;
        private CommonLib.Server server;
        private CommonLib.Database database;        
        private CommonLib.Dsn dsn;
        private CommonLib.FileDsn filedsn;
        private CommonLib.User user;
        private CommonLib.Password password;
        private System.Windows.Forms.TreeView tv_Object;
        private System.Windows.Forms.TreeNode ObjRootNode;
        private System.Windows.Forms.TreeNode TempRootNode;
        private System.Windows.Forms.TreeNode PersonalRootNode;
        private System.Windows.Forms.ImageList Obj_image;
        private System.Windows.Forms.TreeView tv_Temp;
        private System.Windows.Forms.TabPage tp_TempAll;
        private System.Windows.Forms.TabPage tp_AllObject;
        private System.Windows.Forms.TabPage tp_ObjectList;
        private System.Windows.Forms.RichTextBox rtb_TempContent;
        private System.Windows.Forms.TabPage tp_Personal;
        private System.Windows.Forms.ListView lv_Object;
        private System.Windows.Forms.DataGrid dg_ObjList;
        private System.Windows.Forms.RichTextBox rtb_TableScript;
        /// <summary>
        /// Both constructors replace these nulls with empty lists before InitObjTree runs.
        /// </summary>
        private System.Collections.ArrayList ObjTabCollectionBack = null;
        private System.Collections.ArrayList TempTabCollectionBack = null;
        private System.Collections.ArrayList PersonalTabCollectionBack = null;
        /// <summary>
        /// Still null after construction, except TempNodeBack, which InitTempTree points at the
        /// template tree's root node.
        /// </summary>
        private TreeNode ObjNodeBack = null;
        private TreeNode TempNodeBack = null;
        private TreeNode PersonalNodeBack = null;
        private System.Windows.Forms.TabPage ObjTabPageBack = null;
        private System.Windows.Forms.TabPage TempTabPageBack = null;
        private System.Windows.Forms.TabPage PersonalTabPageBack = null;
        private System.Windows.Forms.MenuItem mi_Refresh;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Set to "0" by both constructors, the same tag every root node carries.
        /// </summary>
        private string ObjTagBack = null;
        private System.Windows.Forms.TabPage CurrentTab = null;
        
        private System.Windows.Forms.MenuItem mi_Saper1;
        private System.Windows.Forms.MenuItem mi_Define;
        private System.Windows.Forms.MenuItem mi_Option;        
        private System.Data.DataTable objTable;
        private System.Data.DataTable dataTable;
        private System.Data.DataTable columnTable;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.ImageList il_ToolbarImage;
        private System.Windows.Forms.ToolBarButton tbb_Delete;        
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton tbb_saperate1;
        private System.Windows.Forms.ToolBarButton tbb_saperate2;
        private System.Windows.Forms.MenuItem mi_View_Seperate1;
        private System.Windows.Forms.MenuItem mi_Create_Seperate1;
        private System.Windows.Forms.MenuItem menuItem1;        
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
        /// <summary>
        /// Both adapters are created empty in the constructors, with no command or connection
        /// attached in this code.
        /// </summary>
        private OleDbDataAdapter oledbadapter = null;
        private OdbcDataAdapter odbcadapter = null;
        private System.Windows.Forms.ToolTip toolTip_ShowContent;
        private System.Windows.Forms.ImageList il_Main;
        private System.Windows.Forms.ToolBar tb_Main_Bar;
        private System.Windows.Forms.ToolBarButton tbb_Main_Seperate1;
        private System.Windows.Forms.ToolBarButton tbb_Main_Seperate2;
        private System.Windows.Forms.ToolBarButton tbb_Main_Seperate3;
        private System.Windows.Forms.MenuItem mi_Edit_Seperate1;
        private System.Windows.Forms.MenuItem mi_Edit_Delete;
        private System.Windows.Forms.MenuItem mi_Edit_Seperate2;
        private System.Windows.Forms.MenuItem mi_Edit_Find;
        private System.Windows.Forms.MenuItem mi_Edit_Replace;
        private System.Windows.Forms.ToolBarButton tbb_Obj_Delete;
        private System.Windows.Forms.ToolBarButton tbb_Obj_Refresh;
        private System.Windows.Forms.ToolBarButton tbb_Main_Seperate4;
        private System.Windows.Forms.ContextMenu cm_Obj_Admin;
        private System.Windows.Forms.MenuItem mi_Create;
        private System.Windows.Forms.MenuItem mi_Obj_Delete;
        private System.Windows.Forms.MenuItem mi_Obj_Refresh;
        private System.Windows.Forms.MenuItem mi_Seperate2;
        private System.Windows.Forms.MenuItem mi_Obj_Seperate3;
        private System.Windows.Forms.MenuItem mi_Obj_Help;
        private System.Windows.Forms.StatusBar sb_Main_Bar;
        private System.Windows.Forms.StatusBarPanel sbp_Obj_Type;
        private System.Windows.Forms.StatusBarPanel sbp_Login;
        private System.Windows.Forms.StatusBarPanel sbp_Obj_Count;        
        private System.Windows.Forms.ContextMenu cm_Xml_Admin;
        private System.Windows.Forms.MenuItem mi_Xml_Add;
        private System.Windows.Forms.MenuItem mi_Xml_Del;
        private System.Windows.Forms.MenuItem mi_Xml_Rename;
        private System.Windows.Forms.MenuItem mi_Xml_Saperate1;
        private System.Windows.Forms.MenuItem mi_Xml_Help;
        private int voldvalue = 0;
        private int holdvalue = 0;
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
        private System.Windows.Forms.MenuItem mi_Export_List;
        private System.Windows.Forms.MenuItem mi_Edit_Copy;
        private System.Windows.Forms.MenuItem mi_Edit_SelectAll;
        private System.Windows.Forms.ToolBarButton toolBarButton5;
        private System.Windows.Forms.ToolBarButton tbb_Export_List;
        private System.Windows.Forms.TabPage tp_Attribute;
        private System.Windows.Forms.TabPage tp_Job;
        private System.Windows.Forms.TabPage tp_JobLog;
        private System.Windows.Forms.MenuItem mi_Export_Log;
        /// <summary>
        /// Designer component container. Dispose releases it only when it is non-null and disposal
        /// is explicit.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuItem mi_Create_Source;
        private System.Windows.Forms.MenuItem mi_Create_Job;
        private System.Windows.Forms.MenuItem mi_Create_Web;
        private System.Windows.Forms.MenuItem mi_Create_Dll;        
        private System.Windows.Forms.RichTextBox rtb_Attribute;
        private System.Windows.Forms.ListView lv_Log;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.RichTextBox rtb_Log;
        private System.Windows.Forms.ContextMenu cm_Del_Log;
        private System.Windows.Forms.MenuItem mi_Del_Log;
        private System.Windows.Forms.ToolBarButton tbb_Create_Source;
        private System.Windows.Forms.ToolBarButton tbb_Create_Job;
        private System.Windows.Forms.ToolBarButton tbb_Create_Web;
        private System.Windows.Forms.ToolBarButton tbb_Create_Dll;
        private System.Windows.Forms.ToolBarButton tbb_Start_Job;
        private System.Windows.Forms.ToolBarButton tbb_Stop_Job;
        private System.Windows.Forms.ToolBar tb_Job_Design;
        private System.Windows.Forms.ToolBarButton tbb_Start;
        private System.Windows.Forms.ToolBarButton tbb_Select;
        private System.Windows.Forms.ToolBarButton tbb_Move;
        private System.Windows.Forms.ToolBarButton tbb_Zoom_Out;
        private System.Windows.Forms.ToolBarButton tbb_Zoom_In;
        private System.Windows.Forms.ToolBarButton tbb_Save;        
        private System.Windows.Forms.ToolBarButton tbb_Db_Source;
        private System.Windows.Forms.ToolBarButton tbb_Text_Source;
        private System.Windows.Forms.ToolBarButton tbb_saperate3;
        private System.Windows.Forms.ToolBarButton tbb_Sql_Task;
        private System.Windows.Forms.ToolBarButton tbb_Web_Task;
        private System.Windows.Forms.ToolBarButton tbb_Dll_Task;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ImageList il_Job_Design;        
        private System.Windows.Forms.ToolBarButton tbb_Line_Task;
        private System.Windows.Forms.ToolBarButton tbb_saperate4;
        private System.Windows.Forms.ToolBarButton tbb_Db_Target;
        private System.Windows.Forms.VScrollBar vsb_Job_Design;
        private System.Windows.Forms.HScrollBar hsb_Job_Design;
        private System.Windows.Forms.ToolBarButton tbb_Analyze;
        private DesignPanel pl_Job_Design;
        private System.Windows.Forms.MenuItem mi_Obj_Update;
        private System.Windows.Forms.MenuItem mi_Job_Start;
        private System.Windows.Forms.MenuItem mi_Job_Stop;
        private System.Windows.Forms.MenuItem mi_Obj_Seperate1;
        /// <summary>
        /// Replaced with a new Label in each constructor after the object tree has loaded. The
        /// constructors do not add it to any control collection.
        /// </summary>
        private System.Windows.Forms.Label content;
        
        public ETL_Form()
        {
            // Runs first because the tree views and other designer-declared fields have no
            // initializer, so they stay null until this call and the node additions below would
            // throw.
            InitializeComponent();

            // Adapters and tables are created fresh here, so each form instance starts with its
            // own.
            oledbadapter = new OleDbDataAdapter();
            odbcadapter = new OdbcDataAdapter();
            objTable = new DataTable();
            dataTable = new DataTable();
            columnTable = new DataTable();

            // Empty holders that setInit fills in later; InitObjTree does not read them.
            driver		= new CommonLib.Driver();
            server		= new CommonLib.Server();
            database	= new CommonLib.Database();			
            user		= new CommonLib.User();
            password	= new CommonLib.Password();
			
            dsn		= new CommonLib.Dsn();
            filedsn = new CommonLib.FileDsn();

            // etlinit must exist before InitObjTree, which hands it the root node and the XML root
            // element to build the object tree.
            etlinit	= new ETL_Form_Init();
            xmldoc	= new System.Xml.XmlDocument();

            // The constructor argument only sets Text, which the next line overwrites. Tag "0"
            // marks each root.
            ObjRootNode = new TreeNode("rootNode");
            ObjRootNode.Text = "对象树根目录";
            ObjRootNode.Tag  = "0";			
            // Each root gets its own 9-point Verdana font; the last argument is the GDI
            // character-set byte, passed as is.
            ObjRootNode.NodeFont = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(134)));
            
            TempRootNode = new TreeNode("rootNode");
            TempRootNode.Text = "模板树根目录";
            TempRootNode.Tag  = "0";			
            TempRootNode.NodeFont = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(134)));
            
            PersonalRootNode = new TreeNode("rootNode");
            PersonalRootNode.Text = "收藏夹根目录";
            PersonalRootNode.Tag  = "0";			
            PersonalRootNode.NodeFont = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(134)));
            
            // Each root becomes node zero of its tree view, and that is how the Init*Tree methods
            // find it through Nodes[0].
            tv_Object.Nodes.Add(ObjRootNode);	
            tv_Temp.Nodes.Add(TempRootNode);
            tv_Personal.Nodes.Add(PersonalRootNode);

            ObjTagBack			= "0";

            ObjTabCollectionBack	= new ArrayList();
            TempTabCollectionBack	= new ArrayList();
            PersonalTabCollectionBack	= new ArrayList();

            // Loads and fills the object tree during construction. An XML load failure escapes
            // InitObjTree and aborts the constructor, while node-building errors are only shown in
            // a message box.
            InitObjTree();
            
            content = new Label();

            // DoubleBuffer only takes effect together with UserPaint and AllPaintingInWmPaint,
            // which route all painting through WM_PAINT to cut flicker. UpdateStyles applies the
            // new flags to the existing window.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();

        }

        /// <summary>
        /// Repeats the parameterless constructor's setup step for step, so any change to one
        /// sequence needs the same change in the other.
        /// </summary>
        public ETL_Form(String Driver , String Server)
        {
            // As above, this must come before the node additions further down.
            InitializeComponent();

            oledbadapter = new OleDbDataAdapter();
            odbcadapter = new OdbcDataAdapter();
            objTable = new DataTable();
            dataTable = new DataTable();
            columnTable = new DataTable();

            driver		= new CommonLib.Driver();
            server		= new CommonLib.Server();
            database	= new CommonLib.Database();			
            user		= new CommonLib.User();
            password	= new CommonLib.Password();
			
            dsn		= new CommonLib.Dsn();
            filedsn = new CommonLib.FileDsn();

            etlinit	= new ETL_Form_Init();
            xmldoc	= new System.Xml.XmlDocument();

            ObjRootNode = new TreeNode("rootNode");
            ObjRootNode.Text = "对象树根目录";
            ObjRootNode.Tag  = "0";			
            ObjRootNode.NodeFont = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(134)));
            
            TempRootNode = new TreeNode("rootNode");
            TempRootNode.Text = "模板树根目录";
            TempRootNode.Tag  = "0";			
            TempRootNode.NodeFont = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(134)));
            
            PersonalRootNode = new TreeNode("rootNode");
            PersonalRootNode.Text = "收藏夹根目录";
            PersonalRootNode.Tag  = "0";			
            PersonalRootNode.NodeFont = new Font("Verdana",9,FontStyle.Regular,GraphicsUnit.Point,((System.Byte)(134)));
           
            tv_Object.Nodes.Add(ObjRootNode);	
            tv_Temp.Nodes.Add(TempRootNode);
            tv_Personal.Nodes.Add(PersonalRootNode);

            ObjTagBack			= "0";

            ObjTabCollectionBack	= new ArrayList();
            TempTabCollectionBack	= new ArrayList();
            PersonalTabCollectionBack	= new ArrayList();

            InitObjTree();
            content = new Label();

            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();

        }
        

        /// <summary>
        /// Fills the server-style connection holders through their setter properties. Every
        /// argument is stored as given, and null or empty values are passed straight through.
        /// </summary>
        public void setInit(string Driver, string Server, string Database, string User, string Password)
        {
             driver.setDriver     = Driver;
             server.setServer     = Server;
             database.setDatabase = Database;
             user.setUser         = User;
             password.setPassword = Password;
            
        }
        /// <summary>
        /// DsnType 0 stores Dsn in the dsn holder and 1 stores it in filedsn. Any other value, for
        /// example 2, stores Dsn nowhere, yet User and Password are still written.
        /// </summary>
        public void setInit(int DsnType, string Dsn, string User, string Password)
        {
            if( DsnType == 0 )
            {
                dsn.setDsn		     = Dsn;
            }
            else if ( DsnType == 1)
            {
                filedsn.setFileDsn   = Dsn;
            }
            
             // Written for every DsnType, including values that matched neither branch.
             user.setUser         = User;
             password.setPassword = Password;
            
        }

        public void InitObjTree()
        {
             // Image index 0 of the tree's image list is used for the root in both its normal and
             // selected state.
             ObjRootNode.ImageIndex = 0;
             ObjRootNode.SelectedImageIndex = 0;
            
             // Sets the root tag back to "0" on each call.
             ObjRootNode.Tag		  = "0";
             // The path comes from the static InitEtlObject call and is loaded into the xmldoc
             // field, not into a local.
             string Path			  = XmlUtility.InitEtlObject();
             

            // Outside the try block, so a missing or malformed file throws to the caller instead
            // of reaching the message box.
            xmldoc.Load(Path);

            try 
            {
                // Builds children under node zero of tv_Object, which is ObjRootNode only because
                // the constructors add it first. The root is expanded only if building succeeds.
                etlinit.FoundObjNodes(tv_Object.Nodes[0], xmldoc.DocumentElement);
                ObjRootNode.Expand();
            }
            catch(Exception ex)
            {
                // Shows the full exception text, including the stack trace, and returns normally.
                // Nothing here removes nodes that were added before the failure.
                MessageBox.Show(ex.ToString());
            }

        }

        public void InitTempTree()
        {
             TempRootNode.ImageIndex = 0;
             TempRootNode.SelectedImageIndex = 0;
             TempRootNode.Tag		  = "0";
             // Points TempNodeBack at the template root; Nodes[0] is TempRootNode because the
             // constructors add it first.
             TempNodeBack = tv_Temp.Nodes[0];
             TempRootNode.Expand();
            
            
             // A relative path, resolved against the current working directory three levels up and
             // then into CommonETL. There is no try block, so a load failure reaches the caller.
             string Path = "..\\..\\..\\CommonETL\\Templete.xml";
             // This local shadows the xmldoc field, so the object-tree document held there is
             // kept.
             System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
             xmldoc.Load(Path);
            
             // Builds the template nodes under the root. The constructors do not call this method,
             // so the template tree holds only its root until it runs.
             etlinit.FoundTempNodes(tv_Temp.Nodes[0], xmldoc.DocumentElement);

        }

        public void InitPersonalTree()
        {
             PersonalRootNode.ImageIndex = 0;
             PersonalRootNode.SelectedImageIndex = 0;
             PersonalRootNode.Tag		 = "0";
             PersonalRootNode.Expand();
            
            
             // Same relative-path rule as the template tree, pointing at Personal.xml. Failures
             // from Load or FoundPersonalNodes reach the caller unhandled.
             string Path = "..\\..\\..\\CommonETL\\Personal.xml";
             // Local document, again shadowing the field.
             System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
             xmldoc.Load(Path);
            
             // Unlike InitTempTree, this method records no back-reference node.
             etlinit.FoundPersonalNodes(tv_Personal.Nodes[0], xmldoc.DocumentElement);

        }
        public void ObjectList(string DbType,string ObjType,string Server,string Database,string User,string Password)
        {
        }

		/// <summary>
		/// 사용되고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// With disposing false, as when called from a finalizer, only the base cleanup runs
			// and the component container is left alone.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Reached on both paths, whether or not the components were disposed.
			base.Dispose( disposing );
		}


	}
}
