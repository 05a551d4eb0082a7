/*
 * Holds one part of a Windows Forms dialog: the control fields for its tab pages, two parallel
 * 22-entry lists of source and target connection kinds, and the connection context the dialog is
 * opened with. The constructor has to run InitializeComponent first. After that it adds eight
 * blank images to il_Import_Export, creates a SQL_Form_Init, and stores the driver, database, user
 * and type strings and the connection it is given. Those are the only fields the constructor sets;
 * from_datasource and to_datasource stay null and attemper_set starts empty. Dispose frees the
 * designer container and then the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using CommonLib;

namespace DBAdmin_Oracle
{
	public partial class Form_Import_Export : System.Windows.Forms.Form
	{
		/// <summary>
		/// The order of these declarations has no effect on tab order or layout. Both come from the
		/// control settings and from the order in which pages are added to the tab control.
		/// </summary>
		private System.Windows.Forms.TabControl tc_Import_Export;
		private System.Windows.Forms.TabPage tp_From;
		private System.Windows.Forms.TabPage tp_To;
		private System.Windows.Forms.TabPage tp_Type;
		private System.Windows.Forms.TabPage tp_Table;
		private System.Windows.Forms.TabPage tp_Sql;
		private System.Windows.Forms.TabPage tp_Object;
		private System.Windows.Forms.Panel pl_From;
		private System.Windows.Forms.Label lb_From;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gb_From;
		/// <summary>
		/// RadioButtons uncheck each other automatically only when they share the same parent
		/// control, so rb_From_File and rb_From_Sys are exclusive only if both sit in the same
		/// container.
		/// </summary>
		private System.Windows.Forms.RadioButton rb_From_File;
		private System.Windows.Forms.RadioButton rb_From_Sys;
		private System.Windows.Forms.Button bt_From_DSN_File;
		private System.Windows.Forms.TextBox tb_From_Pwd;
		private System.Windows.Forms.TextBox tb_From_User;
		private System.Windows.Forms.TextBox tb_From_DataBase;
		private System.Windows.Forms.TextBox tb_From_Server;
		private System.Windows.Forms.Label lb_From_Pwd;
		private System.Windows.Forms.Label lb_From_User;
		private System.Windows.Forms.Label lb_From_Database;
		private System.Windows.Forms.Label lb_From_Server;
		private System.Windows.Forms.Label lb_From_Explain;
		private System.Windows.Forms.ComboBox cbb_From_DataSource;
		private System.Windows.Forms.Panel pl_From_OleDb;
		/// <summary>
		/// The To controls mirror the From controls, but rb_To_File and lb_To_Database are declared
		/// further down, beside the constructor fields. A change to one side has to be matched
		/// there as well.
		/// </summary>
		private System.Windows.Forms.Panel pl_To;
		private System.Windows.Forms.GroupBox gb_To;
		private System.Windows.Forms.RadioButton rb_To_Sys;
		private System.Windows.Forms.Button bt_To_DSN_File;
		private System.Windows.Forms.TextBox tb_To_Pwd;
		private System.Windows.Forms.TextBox tb_To_User;
		private System.Windows.Forms.TextBox tb_To_DataBase;
		private System.Windows.Forms.TextBox tb_To_Server;
		private System.Windows.Forms.Label lb_To_Pwd;
		private System.Windows.Forms.Label lb_To_User;
		private System.Windows.Forms.Label lb_To_Server;
		private System.Windows.Forms.Label lb_To_Explain;
		private System.Windows.Forms.ComboBox cbb_To_DataSource;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lb_To;
		private System.Windows.Forms.Panel pl_To_OleDb;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_Next;
		private System.Windows.Forms.Button bt_Pre;
		private System.Windows.Forms.RadioButton rb_Type_Table;
		private System.Windows.Forms.Label lb_Type;
		private System.Windows.Forms.RadioButton rb_Type_Sql;
		private System.Windows.Forms.RadioButton rb_Type_Object;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Panel pl_Type;
		private System.Windows.Forms.Panel pl_Table;
		private System.Windows.Forms.Label lb_Table;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bt_Select_All;
		private System.Windows.Forms.Button bt_Select_None;
		private System.Windows.Forms.Button bt_Preview;
		private System.Windows.Forms.Button bt_Transit;
		private System.Windows.Forms.ListView lv_Table;
		private System.Windows.Forms.ColumnHeader ch_From;
		private System.Windows.Forms.ColumnHeader ch_To;
		private System.Windows.Forms.Panel pl_Sql;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lb_Sql;
		private System.Windows.Forms.RichTextBox rtb_Sql;
		private System.Windows.Forms.Button bt_Create_Sql;
		private System.Windows.Forms.Button bt_Analyze;
		private System.Windows.Forms.Button bt_Open;
		private System.Windows.Forms.Panel pl_Object;
		private System.Windows.Forms.Label lb_Object;
		private System.Windows.Forms.CheckBox cb_Create_Object;
		private System.Windows.Forms.CheckBox cb_Drop_Object;
		private System.Windows.Forms.CheckBox cb_Include_All;
		private System.Windows.Forms.CheckBox cb_Include_Extend;
		private System.Windows.Forms.CheckBox cb_Copy_Data;
		/// <summary>
		/// rb_Replace and rb_Append are radio buttons, so checking one clears the other when they
		/// share a parent, and at most one of the two is checked at a time.
		/// </summary>
		private System.Windows.Forms.RadioButton rb_Replace;
		private System.Windows.Forms.RadioButton rb_Append;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button bt_Select_Object;
		private System.Windows.Forms.Button bt_Option;
		private System.Windows.Forms.TextBox tb_Script;
		private System.Windows.Forms.Button bt_Script;
		
		private System.Windows.Forms.TabPage tp_Complete;
		private System.Windows.Forms.Panel pl_Complete;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label lb_Complete;
		/// <summary>
		/// cb_Run_Now and cb_Run_Later are CheckBoxes, not RadioButtons, so nothing in the controls
		/// keeps them exclusive. Both, either or neither can be checked unless handler code clears
		/// one.
		/// </summary>
		private System.Windows.Forms.CheckBox cb_Run_Now;
		private System.Windows.Forms.CheckBox cb_Run_Later;
		private System.Windows.Forms.Button bt_Attemper_Update;
		private System.Windows.Forms.RichTextBox rtb_Attemper;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RichTextBox rtb_Desc;

		private System.Windows.Forms.TabPage tp_Sql_Create;
		private System.Windows.Forms.Panel pl_Sql_Create;
		private System.Windows.Forms.GroupBox groupBox7;
		/// <summary>
		/// This is the older System.Windows.Forms.DataGrid, not DataGridView. It binds through
		/// DataSource and DataMember and has a different column and event model, so DataGridView
		/// code does not carry over unchanged.
		/// </summary>
		private System.Windows.Forms.DataGrid dg_Selected;
		private System.Windows.Forms.Button bt_Del_All;
		private System.Windows.Forms.Button bt_Del_One;
		/// <summary>
		/// bt_Sel_All, bt_Sel_One, bt_Del_All and bt_Del_One are separate from bt_Obj_Sel_All and
		/// its three siblings declared lower down, and from bt_Select_All and bt_Select_None above.
		/// A handler wired to one set does not serve the others.
		/// </summary>
		private System.Windows.Forms.Button bt_Sel_All;
		private System.Windows.Forms.Button bt_Sel_One;
		/// <summary>
		/// tv_Optional is a TreeView, while lv_Optional further down is a ListView. Items here are
		/// TreeNode objects and there ListViewItem objects, so code copied from one to the other
		/// must change its item types.
		/// </summary>
		private System.Windows.Forms.TreeView tv_Optional;
		private System.Windows.Forms.DataGrid dg_Condition;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button bt_Delect;
		private System.Windows.Forms.Button bt_AddCondition;
		private System.Windows.Forms.ComboBox cbb_Right;
		private System.Windows.Forms.ComboBox cbb_Condition;
		private System.Windows.Forms.ComboBox cbb_Left;
		private System.Windows.Forms.ComboBox cbb_And_Or;
		private System.Windows.Forms.Label lb_Sql_Create;
		private System.Windows.Forms.GroupBox groupBox9;
		
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// These are the source choices, each a key paired with a display label that begins with a
		/// space. There are 22 entries: indices 0 to 16 are OLE DB or ODBC providers, 17 to 20 are
		/// the UDL, XML, TXT and CSV file types, and 21 is a plain ODBC data source.
		/// </summary>
		public State[] StatesFrom = new State[]
			{
				new State("OLEDB_SQL"," Microsoft OLE DB Provider for SQL Server"),
				new State("ODBC_SQL"," Microsoft ODBC for SQL Server"),
				new State("OLEDB_OLAP"," Microsoft OLE DB Provider for OLAP Services"),
				new State("OLEDB_ORACLE"," Microsoft OLE DB Provider for Oracle"),
				new State("ODBC_ORACLE"," Microsoft ODBC for Oracle"),
				new State("OLEDB_DB2"," Microsoft OLE DB Provider for DB2"),
				new State("OLEDB_ACCESS"," Microsoft OLE DB Provider for Access"),
				new State("ODBC_ACCESS"," Microsoft ODBC for Access"),
				new State("OLEDB_EXCEL"," Microsoft OLE DB Provider for Excel"),
				new State("ODBC_EXCEL"," Microsoft ODBC for Excel"),
				new State("ODBC_SYBASE"," Microsoft ODBC for Sybase"),
				new State("ODBC_IMFORMIX"," Microsoft ODBC for Informix"),
				new State("OLEDB_FOXPRO"," Microsoft OLE DB Provider for Foxpro"),
				new State("ODBC_FOXPRO"," Microsoft ODBC for Foxpro"),
				new State("OLEDB_MYSQL"," Microsoft OLE DB Provider for Mysql"),
				new State("ODBC_MYSQL"," Microsoft ODBC for Mysql"),
				new State("ODBC_PERVASIVE"," Microsoft ODBC for Pervasive"),
				new State("UDL"," 通用数据链接文件(*.udl)"),
				new State("XML"," XML数据文件(*.xml)"),
				new State("TXT"," TXT数据文件(*.txt)"),
				new State("CSV"," CSV数据文件(*.csv)"),
				new State("DSN"," 其它(ODBC数据源)")
			};
	
		/// <summary>
		/// This has the same 22 entries as StatesFrom but is a separate array. An entry added,
		/// removed or reordered in one list must be changed in the other too, or the source and
		/// target choices no longer match by index.
		/// </summary>
		public State[] StatesTo = new State[]
			{
				new State("OLEDB_SQL"," Microsoft OLE DB Provider for SQL Server"),
				new State("ODBC_SQL"," Microsoft ODBC for SQL Server"),
				new State("OLEDB_OLAP"," Microsoft OLE DB Provider for OLAP Services"),
				new State("OLEDB_ORACLE"," Microsoft OLE DB Provider for Oracle"),
				new State("ODBC_ORACLE"," Microsoft ODBC for Oracle"),
				new State("OLEDB_DB2"," Microsoft OLE DB Provider for DB2"),
				new State("OLEDB_ACCESS"," Microsoft OLE DB Provider for Access"),
				new State("ODBC_ACCESS"," Microsoft ODBC for Access"),
				new State("OLEDB_EXCEL"," Microsoft OLE DB Provider for Excel"),
				new State("ODBC_EXCEL"," Microsoft ODBC for Excel"),
				new State("ODBC_SYBASE"," Microsoft ODBC for Sybase"),
				new State("ODBC_IMFORMIX"," Microsoft ODBC for Informix"),
				new State("OLEDB_FOXPRO"," Microsoft OLE DB Provider for Foxpro"),
				new State("ODBC_FOXPRO"," Microsoft ODBC for Foxpro"),
				new State("OLEDB_MYSQL"," Microsoft OLE DB Provider for Mysql"),
				new State("ODBC_MYSQL"," Microsoft ODBC for Mysql"),
				new State("ODBC_PERVASIVE"," Microsoft ODBC for Pervasive"),
				new State("UDL"," 通用数据链接文件(*.udl)"),
				new State("XML"," XML数据文件(*.xml)"),
				new State("TXT"," TXT数据文件(*.txt)"),
				new State("CSV"," CSV数据文件(*.csv)"),
				new State("DSN"," 其它(ODBC数据源)")
			};
	
		/// <summary>
		/// The connection is only stored here, never opened or closed. Dispose below releases
		/// components and the base form but not the connection, so the caller keeps ownership and
		/// must close it. None of the arguments is checked for null.
		/// </summary>
		public Form_Import_Export(string driver,IDbConnection connection,string database,string user,string type)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// blank placeholder images: the art is missing
			for(int i = 0; i < 8; i++)
			{
				// This loop must come after InitializeComponent. il_Import_Export has no
				// initializer and is null until something assigns it, so adding images any earlier
				// would throw a NullReferenceException. Each pass appends one empty 16 by 16
				// bitmap, eight in all, after whatever images the list already holds.
				this.il_Import_Export.Images.Add(new System.Drawing.Bitmap(16, 16));
			}
			// forminit is null until this line. Anything that reads it while InitializeComponent
			// is still running would see null.
			forminit = new SQL_Form_Init();
			// The parameters share their names with the fields, so "this." is needed on the left.
			// Without it each assignment would write the parameter to itself and leave the field
			// at its default.
			this.driver = driver;
			this.connection = connection;
			this.database = database;
			this.user = user;
			this.type = type;
		}
		/// <summary>
		/// Fields declared with no access modifier, such as this one, type, from_datasource and
		/// to_datasource, are private by default, just like the fields marked private.
		/// </summary>
		SQL_Form_Init forminit;
		private string driver;
		/// <summary>
		/// The field is typed as the IDbConnection interface, so connections from any ADO.NET
		/// provider, such as OleDb or SqlClient, can be passed in. Code using it can reach only the
		/// interface members unless it casts to the concrete type.
		/// </summary>
		private System.Data.IDbConnection connection;
		private string database;
		private string user;
		private System.Windows.Forms.RadioButton rb_To_File;
		private System.Windows.Forms.Label lb_To_Database;
		string type;
		/// <summary>
		/// from_datasource and to_datasource have no initializer, so they are null until assigned.
		/// Code that reads them before then must allow for null, unlike attemper_set, which starts
		/// as an empty string.
		/// </summary>
		string from_datasource;
		private System.Windows.Forms.ImageList il_Import_Export;
		private System.Windows.Forms.Button bt_Sql_Preview;
		/// <summary>
		/// cb_Default here and cb_Def further down are two separate CheckBox fields despite their
		/// similar names. Check which one a handler reads before changing either.
		/// </summary>
		private System.Windows.Forms.CheckBox cb_Default;
		private System.Windows.Forms.CheckBox cb_Copy_All;
		private System.Windows.Forms.CheckBox cb_Sort_Rull;
		private System.Windows.Forms.TabPage tp_Obj_Select;
		private System.Windows.Forms.TabPage tp_Obj_Option;
		private System.Windows.Forms.Panel pl_Obj_Select;
		private System.Windows.Forms.Panel pl_Obj_Option;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Label lb_Obj_Select;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label lb_Obj_Option;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.PictureBox pb_Default;
		private System.Windows.Forms.PictureBox pb_Rull;
		private System.Windows.Forms.PictureBox pb_Type;
		private System.Windows.Forms.PictureBox pb_Trigger;
		private System.Windows.Forms.PictureBox pb_Func;
		private System.Windows.Forms.PictureBox pb_Proc;
		private System.Windows.Forms.PictureBox pb_View;
		private System.Windows.Forms.PictureBox pb_Table;
		private System.Windows.Forms.CheckBox cb_Trigger;
		private System.Windows.Forms.CheckBox cb_Func;
		private System.Windows.Forms.CheckBox cb_Rull;
		private System.Windows.Forms.CheckBox cb_Type;
		private System.Windows.Forms.CheckBox cb_Proc;
		private System.Windows.Forms.CheckBox cb_Table;
		private System.Windows.Forms.CheckBox cb_View;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// lv_Selected is a ListView, while dg_Selected above is a DataGrid. Selection lists with
		/// the same name suffix therefore hold rows in different ways and cannot be read with the
		/// same code.
		/// </summary>
		private System.Windows.Forms.ListView lv_Selected;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView lv_Optional;
		private System.Windows.Forms.ColumnHeader lvch_Name;
		private System.Windows.Forms.ColumnHeader lvch_Owner;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.GroupBox groupBox15;
		/// <summary>
		/// checkBox2 through checkBox10 have no descriptive names. What each one stands for has to
		/// be read from its Text and placement where it is configured.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.CheckBox checkBox5;
		private System.Windows.Forms.CheckBox checkBox6;
		private System.Windows.Forms.CheckBox checkBox7;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.Button bt_Obj_Del_All;
		private System.Windows.Forms.Button bt_Obj_Del_One;
		private System.Windows.Forms.Button bt_Obj_Sel_All;
		private System.Windows.Forms.Button bt_Obj_Sel_One;
		private System.Windows.Forms.CheckBox cb_Def;
		string to_datasource;
		/// <summary>
		/// This starts as an empty string rather than null, so it can be read, compared or appended
		/// to before any schedule text is set.
		/// </summary>
		string attemper_set = "";
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false when the finalizer runs.
			// Managed members are released only on the true path, because during finalization they
			// may already have been finalized.
			if( disposing )
			{
				// components can stay null when nothing was registered with a container, so it is
				// checked before it is disposed.
				if(components != null)
				{
					// Disposing the container disposes the components registered with it, so each
					// of them does not need its own Dispose call here.
					components.Dispose();
				}
			}
			// This runs on both paths so the base Form can release its window handle and child
			// controls. Skipping it would leave them unreleased.
			base.Dispose( disposing );
		}
	}
}
