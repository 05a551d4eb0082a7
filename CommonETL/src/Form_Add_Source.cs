/*
 * Dialog that creates or edits one data-source entry under root/source in an XML document owned by
 * the caller, and mirrors the change in the caller's tree view. The three-argument constructor
 * binds the type list to the combo box and, in update mode, fills the boxes from the selected
 * item. Changing the type switches which connection boxes show and which are enabled. Test reads
 * the boxes and has CreateConn build a provider-specific connection string, open it once and close
 * it again. Apply checks the visible boxes, then either writes a new sourceItem with the next sN
 * id or rewrites the existing one, saves the document and updates the tree. OK runs Apply and
 * closes the dialog only once a save has succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using CommonLib;
namespace CommonETL
{
	/// <summary>
	/// The caller's XmlDocument and TreeView are changed in place, so results reach the caller
	/// through those objects rather than through a return value. The tree's selected node must not
	/// change while the dialog is open, because both loading and saving read it.
	/// </summary>
	public class Form_Add_Source : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabPage tp_From;
		private System.Windows.Forms.Panel pl_From;
		private System.Windows.Forms.GroupBox gb_From;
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
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the connection most recently built by CreateConn; each test replaces it, and each
		/// connecting branch closes it again in its finally block.
		/// </summary>
		private IDbConnection Connection;
		private string from_datasource;
		/// <summary>
		/// The caller's document. The update-mode constructor reads from it, and Apply edits and
		/// saves it.
		/// </summary>
		private XmlDocument xmldoc;
		/// <summary>
		/// In create mode the selected node is the parent the new source is added under. In update
		/// mode it is the source being edited, and its text is used to find the matching item in
		/// the document.
		/// </summary>
		private TreeView ETLObject;
		/// <summary>
		/// "C" creates and "U" updates. Apply acts only on exactly these two values and does
		/// nothing for any other.
		/// </summary>
		private string operatetype;
		/// <summary>
		/// True once an apply has saved the source; OK closes only then.
		/// </summary>
		private bool saved = false;
		private System.Windows.Forms.Label lb_Type;
		private System.Windows.Forms.Button bt_Test;
		private System.Windows.Forms.Button bt_Apply;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.TabControl tc_Source;
		private System.Windows.Forms.Label lb_Source_Name;
		private System.Windows.Forms.TextBox tb_Source_Name;
		
		/// <summary>
		/// Type is the code the form branches on and saves as sourcetype. Driver is the text shown
		/// in the combo box and saved into the dbtype element. Update mode reselects the type by
		/// matching that saved Driver text, so editing a Driver string here stops sources saved
		/// with the old text from matching.
		/// </summary>
		public State[] StatesFrom = 
		{
			new State("OLEDB_SQL", " Microsoft OLE DB Provider for SQL Server"),
			new State("ODBC_SQL", " Microsoft ODBC for SQL Server"),
			new State("OLEDB_OLAP", " Microsoft OLE DB Provider for OLAP Services"),
			new State("OLEDB_ORACLE", " Microsoft OLE DB Provider for Oracle"),
			new State("ODBC_ORACLE", " Microsoft ODBC for Oracle"),
			new State("OLEDB_DB2", " Microsoft OLE DB Provider for DB2"),
			new State("OLEDB_ACCESS", " Microsoft OLE DB Provider for Access"),
			new State("ODBC_ACCESS", " Microsoft ODBC for Access"),
			new State("OLEDB_EXCEL", " Microsoft OLE DB Provider for Excel"),
			new State("ODBC_EXCEL", " Microsoft ODBC for Excel"),
			new State("ODBC_SYBASE", " Microsoft ODBC for Sybase"),
			new State("ODBC_IMFORMIX", " Microsoft ODBC for Informix"),
			new State("OLEDB_FOXPRO", " Microsoft OLE DB Provider for Foxpro"),
			new State("ODBC_FOXPRO", " Microsoft ODBC for Foxpro"),
			new State("OLEDB_MYSQL", " Microsoft OLE DB Provider for Mysql"),
			new State("ODBC_MYSQL", " Microsoft ODBC for Mysql"),
			new State("ODBC_PERVASIVE", " Microsoft ODBC for Pervasive"),
			new State("UDL", " 通用数据链接文件(*.udl)"),
			new State("XML", " XML数据文件(*.xml)"),
			new State("TXT", " TXT数据文件(*.txt)"),
			new State("CSV", " CSV数据文件(*.csv)"),
			new State("DSN", " 其它(ODBC数据源)")
		};
		public State[] StatesTo = 
		{
			new State("OLEDB_SQL", " Microsoft OLE DB Provider for SQL Server"),
			new State("ODBC_SQL", " Microsoft ODBC for SQL Server"),
			new State("OLEDB_OLAP", " Microsoft OLE DB Provider for OLAP Services"),
			new State("OLEDB_ORACLE", " Microsoft OLE DB Provider for Oracle"),
			new State("ODBC_ORACLE", " Microsoft ODBC for Oracle"),
			new State("OLEDB_DB2", " Microsoft OLE DB Provider for DB2"),
			new State("OLEDB_ACCESS", " Microsoft OLE DB Provider for Access"),
			new State("ODBC_ACCESS", " Microsoft ODBC for Access"),
			new State("OLEDB_EXCEL", " Microsoft OLE DB Provider for Excel"),
			new State("ODBC_EXCEL", " Microsoft ODBC for Excel"),
			new State("ODBC_SYBASE", " Microsoft ODBC for Sybase"),
			new State("ODBC_IMFORMIX", " Microsoft ODBC for Informix"),
			new State("OLEDB_FOXPRO", " Microsoft OLE DB Provider for Foxpro"),
			new State("ODBC_FOXPRO", " Microsoft ODBC for Foxpro"),
			new State("OLEDB_MYSQL", " Microsoft OLE DB Provider for Mysql"),
			new State("ODBC_MYSQL", " Microsoft ODBC for Mysql"),
			new State("ODBC_PERVASIVE", " Microsoft ODBC for Pervasive"),
			new State("UDL", " 通用数据链接文件(*.udl)"),
			new State("XML", " XML数据文件(*.xml)"),
			new State("TXT", " TXT数据文件(*.txt)"),
			new State("CSV", " CSV数据文件(*.csv)"),
			new State("DSN", " 其它(ODBC数据源)")
		};

		/// <summary>
		/// Immutable pair bound to the combo box by name. DisplayMember "Driver" and ValueMember
		/// "Type" need these public properties, because data binding reads properties and not
		/// fields.
		/// </summary>
		public struct State
		{
			private string type;
			private string driver;
			public State(string type, string driver)
			{
				this.type = type;
				this.driver = driver;
			}
			public string Type
			{
				get { return this.type; }
			}
			public string Driver
			{
				get { return this.driver; }
			}
		}
		/// <summary>
		/// Leaves the combo box unbound and the document and tree unset. Only the three-argument
		/// constructor supplies the data that the handlers read.
		/// </summary>
		public Form_Add_Source()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			this.components = null;
			this.operatetype = "C";

			InitializeComponent();
		}
		public Form_Add_Source(TreeView etlobj, XmlDocument doc, string operate)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			this.components = null;
			this.operatetype = "C";

			InitializeComponent();
			xmldoc = doc;
			ETLObject = etlobj;
			// Replaces the default "C" set above with the caller's choice.
			operatetype = operate;
			// Binding the list makes SelectedValue return a Type code and Text return the Driver
			// text. The type-change handler then lays out the boxes for whichever item becomes
			// selected.
			this.cbb_From_DataSource.DataSource = this.StatesFrom;
			this.cbb_From_DataSource.DisplayMember = "Driver";
			this.cbb_From_DataSource.ValueMember = "Type";
			this.cbb_From_DataSource.SelectedIndex = 0;
			// The type is restored before the text boxes for a reason. Selecting a server-style
			// type runs the handler's default branch, which empties the server, database, user and
			// password boxes. Filling the boxes afterwards keeps the loaded values.
			if (operate.ToUpper().ToString() == "U")
			{
				// The XPath finds the item whose name attribute equals the tree node's text, and
				// the first match is used. That element needs dbtype, server, database, user and
				// password children, or the constructor throws.
				XmlNode node = xmldoc.SelectSingleNode("root/source/sourceItem[@name='" + ETLObject.SelectedNode.Text + "']");
				this.tb_Source_Name.Text = node.Attributes["name"].Value;
				// dbtype holds the Driver display text that Apply saved, so assigning it to Text
				// selects the matching list item.
				this.cbb_From_DataSource.Text = node.SelectSingleNode("dbtype").InnerText;
				this.tb_From_Server.Text = node.SelectSingleNode("server").InnerText;
				this.tb_From_DataBase.Text = node.SelectSingleNode("database").InnerText;
				this.tb_From_User.Text = node.SelectSingleNode("user").InnerText;
				this.tb_From_Pwd.Text = node.SelectSingleNode("password").InnerText;
				// For file-based types the path is taken from the file element. Apply fills that
				// element from the same box as database, so both normally hold the same path.
				if ((this.cbb_From_DataSource.SelectedValue.ToString() == "UDL" || 
					this.cbb_From_DataSource.SelectedValue.ToString() == "XML") || 
					(this.cbb_From_DataSource.SelectedValue.ToString() == "TXT" || 
					this.cbb_From_DataSource.SelectedValue.ToString() == "CSV" ||
					this.cbb_From_DataSource.SelectedValue.ToString() == "OLEDB_EXCEL" ||
					this.cbb_From_DataSource.SelectedValue.ToString() == "ODBC_EXCEL"))					
				{
					this.tb_From_DataBase.Text = node.SelectSingleNode("file").InnerText;
				}
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Designer layout. bt_Test carries DialogResult.Cancel, which closes a modal form on
		/// click, so every test path resets DialogResult to None. bt_OK has no DialogResult, so OK
		/// closes the form only through Close in its handler. bt_Cancel closes the form directly.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form_Add_Source));
			this.tc_Source = new System.Windows.Forms.TabControl();
			this.tp_From = new System.Windows.Forms.TabPage();
			this.pl_From = new System.Windows.Forms.Panel();
			this.tb_Source_Name = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gb_From = new System.Windows.Forms.GroupBox();
			this.rb_From_File = new System.Windows.Forms.RadioButton();
			this.rb_From_Sys = new System.Windows.Forms.RadioButton();
			this.bt_From_DSN_File = new System.Windows.Forms.Button();
			this.tb_From_Pwd = new System.Windows.Forms.TextBox();
			this.tb_From_User = new System.Windows.Forms.TextBox();
			this.tb_From_DataBase = new System.Windows.Forms.TextBox();
			this.tb_From_Server = new System.Windows.Forms.TextBox();
			this.lb_From_Pwd = new System.Windows.Forms.Label();
			this.lb_From_User = new System.Windows.Forms.Label();
			this.lb_From_Database = new System.Windows.Forms.Label();
			this.lb_From_Server = new System.Windows.Forms.Label();
			this.lb_From_Explain = new System.Windows.Forms.Label();
			this.cbb_From_DataSource = new System.Windows.Forms.ComboBox();
			this.lb_Type = new System.Windows.Forms.Label();
			this.lb_Source_Name = new System.Windows.Forms.Label();
			this.pl_From_OleDb = new System.Windows.Forms.Panel();
			this.bt_Test = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Apply = new System.Windows.Forms.Button();
			this.bt_OK = new System.Windows.Forms.Button();
			this.tc_Source.SuspendLayout();
			this.tp_From.SuspendLayout();
			this.pl_From.SuspendLayout();
			this.gb_From.SuspendLayout();
			this.pl_From_OleDb.SuspendLayout();
			this.SuspendLayout();
			// 
			// tc_Source
			// 
			this.tc_Source.Controls.Add(this.tp_From);
			this.tc_Source.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tc_Source.Location = new System.Drawing.Point(8, 8);
			this.tc_Source.Name = "tc_Source";
			this.tc_Source.SelectedIndex = 0;
			this.tc_Source.Size = new System.Drawing.Size(488, 360);
			this.tc_Source.TabIndex = 0;
			// 
			// tp_From
			// 
			this.tp_From.Controls.Add(this.pl_From);
			this.tp_From.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_From.Location = new System.Drawing.Point(4, 21);
			this.tp_From.Name = "tp_From";
			this.tp_From.Size = new System.Drawing.Size(480, 335);
			this.tp_From.TabIndex = 0;
			this.tp_From.Text = "数据源";
			// 
			// pl_From
			// 
			this.pl_From.Controls.Add(this.tb_Source_Name);
			this.pl_From.Controls.Add(this.groupBox1);
			this.pl_From.Controls.Add(this.gb_From);
			this.pl_From.Controls.Add(this.cbb_From_DataSource);
			this.pl_From.Controls.Add(this.lb_Type);
			this.pl_From.Controls.Add(this.lb_Source_Name);
			this.pl_From.Controls.Add(this.pl_From_OleDb);
			this.pl_From.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_From.Location = new System.Drawing.Point(0, 0);
			this.pl_From.Name = "pl_From";
			this.pl_From.Size = new System.Drawing.Size(480, 335);
			this.pl_From.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(464, 2);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// gb_From
			// 
			this.gb_From.Controls.Add(this.rb_From_File);
			this.gb_From.Controls.Add(this.rb_From_Sys);
			this.gb_From.Controls.Add(this.bt_From_DSN_File);
			this.gb_From.Controls.Add(this.tb_From_Pwd);
			this.gb_From.Controls.Add(this.tb_From_User);
			this.gb_From.Controls.Add(this.tb_From_DataBase);
			this.gb_From.Controls.Add(this.tb_From_Server);
			this.gb_From.Controls.Add(this.lb_From_Pwd);
			this.gb_From.Controls.Add(this.lb_From_User);
			this.gb_From.Controls.Add(this.lb_From_Database);
			this.gb_From.Controls.Add(this.lb_From_Server);
			this.gb_From.Controls.Add(this.lb_From_Explain);
			this.gb_From.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb_From.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gb_From.Location = new System.Drawing.Point(24, 112);
			this.gb_From.Name = "gb_From";
			this.gb_From.Size = new System.Drawing.Size(432, 184);
			this.gb_From.TabIndex = 9;
			this.gb_From.TabStop = false;
			// 
			// rb_From_File
			// 
			this.rb_From_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_From_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_From_File.Location = new System.Drawing.Point(280, 16);
			this.rb_From_File.Name = "rb_From_File";
			this.rb_From_File.TabIndex = 12;
			this.rb_From_File.Text = "文件DSN";
			// 
			// rb_From_Sys
			// 
			this.rb_From_Sys.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_From_Sys.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_From_Sys.Location = new System.Drawing.Point(144, 16);
			this.rb_From_Sys.Name = "rb_From_Sys";
			this.rb_From_Sys.Size = new System.Drawing.Size(112, 24);
			this.rb_From_Sys.TabIndex = 11;
			this.rb_From_Sys.Text = "系统/用户DSN";
			this.rb_From_Sys.CheckedChanged += new System.EventHandler(this.rb_Sys_CheckedChanged);
			// 
			// bt_From_DSN_File
			// 
			this.bt_From_DSN_File.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_From_DSN_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_From_DSN_File.Image = ((System.Drawing.Image)(resources.GetObject("bt_From_DSN_File.Image")));
			this.bt_From_DSN_File.Location = new System.Drawing.Point(392, 80);
			this.bt_From_DSN_File.Name = "bt_From_DSN_File";
			this.bt_From_DSN_File.Size = new System.Drawing.Size(24, 23);
			this.bt_From_DSN_File.TabIndex = 10;
			this.bt_From_DSN_File.Click += new System.EventHandler(this.bt_DSN_File_Click);
			// 
			// tb_From_Pwd
			// 
			this.tb_From_Pwd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_From_Pwd.Location = new System.Drawing.Point(144, 144);
			this.tb_From_Pwd.Name = "tb_From_Pwd";
			this.tb_From_Pwd.PasswordChar = '*';
			this.tb_From_Pwd.Size = new System.Drawing.Size(240, 22);
			this.tb_From_Pwd.TabIndex = 8;
			this.tb_From_Pwd.Text = "";
			// 
			// tb_From_User
			// 
			this.tb_From_User.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_From_User.Location = new System.Drawing.Point(144, 112);
			this.tb_From_User.Name = "tb_From_User";
			this.tb_From_User.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tb_From_User.Size = new System.Drawing.Size(240, 22);
			this.tb_From_User.TabIndex = 7;
			this.tb_From_User.Text = "";
			// 
			// tb_From_DataBase
			// 
			this.tb_From_DataBase.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_From_DataBase.Location = new System.Drawing.Point(144, 80);
			this.tb_From_DataBase.Name = "tb_From_DataBase";
			this.tb_From_DataBase.Size = new System.Drawing.Size(240, 22);
			this.tb_From_DataBase.TabIndex = 6;
			this.tb_From_DataBase.Text = "";
			// 
			// tb_From_Server
			// 
			this.tb_From_Server.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_From_Server.Location = new System.Drawing.Point(144, 48);
			this.tb_From_Server.Name = "tb_From_Server";
			this.tb_From_Server.Size = new System.Drawing.Size(240, 22);
			this.tb_From_Server.TabIndex = 5;
			this.tb_From_Server.Text = "";
			// 
			// lb_From_Pwd
			// 
			this.lb_From_Pwd.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_From_Pwd.Location = new System.Drawing.Point(40, 152);
			this.lb_From_Pwd.Name = "lb_From_Pwd";
			this.lb_From_Pwd.Size = new System.Drawing.Size(64, 16);
			this.lb_From_Pwd.TabIndex = 4;
			this.lb_From_Pwd.Text = "密   码：";
			// 
			// lb_From_User
			// 
			this.lb_From_User.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_From_User.Location = new System.Drawing.Point(40, 120);
			this.lb_From_User.Name = "lb_From_User";
			this.lb_From_User.Size = new System.Drawing.Size(64, 16);
			this.lb_From_User.TabIndex = 3;
			this.lb_From_User.Text = "用户名：";
			// 
			// lb_From_Database
			// 
			this.lb_From_Database.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_From_Database.Location = new System.Drawing.Point(40, 84);
			this.lb_From_Database.Name = "lb_From_Database";
			this.lb_From_Database.Size = new System.Drawing.Size(96, 16);
			this.lb_From_Database.TabIndex = 2;
			this.lb_From_Database.Text = "数据库：";
			// 
			// lb_From_Server
			// 
			this.lb_From_Server.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_From_Server.Location = new System.Drawing.Point(40, 50);
			this.lb_From_Server.Name = "lb_From_Server";
			this.lb_From_Server.Size = new System.Drawing.Size(96, 16);
			this.lb_From_Server.TabIndex = 1;
			this.lb_From_Server.Text = "服务名：";
			// 
			// lb_From_Explain
			// 
			this.lb_From_Explain.AutoSize = true;
			this.lb_From_Explain.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_From_Explain.ForeColor = System.Drawing.Color.DarkOrchid;
			this.lb_From_Explain.Location = new System.Drawing.Point(48, 0);
			this.lb_From_Explain.Name = "lb_From_Explain";
			this.lb_From_Explain.Size = new System.Drawing.Size(328, 16);
			this.lb_From_Explain.TabIndex = 0;
			this.lb_From_Explain.Text = "为数据源指定连接参数(服务名、数据库名、用户名、密码等)";
			// 
			// cbb_From_DataSource
			// 
			this.cbb_From_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_From_DataSource.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbb_From_DataSource.Location = new System.Drawing.Point(120, 72);
			this.cbb_From_DataSource.Name = "cbb_From_DataSource";
			this.cbb_From_DataSource.Size = new System.Drawing.Size(312, 20);
			this.cbb_From_DataSource.TabIndex = 8;
			this.cbb_From_DataSource.SelectedIndexChanged += new System.EventHandler(this.cbb_From_DataSource_SelectedIndexChanged);
			// 
			// lb_Type
			// 
			this.lb_Type.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Type.Location = new System.Drawing.Point(40, 72);
			this.lb_Type.Name = "lb_Type";
			this.lb_Type.Size = new System.Drawing.Size(80, 16);
			this.lb_Type.TabIndex = 1;
			this.lb_Type.Text = "数据源类型：";
			// 
			// lb_Source_Name
			// 
			this.lb_Source_Name.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Source_Name.Location = new System.Drawing.Point(40, 16);
			this.lb_Source_Name.Name = "lb_Source_Name";
			this.lb_Source_Name.Size = new System.Drawing.Size(48, 16);
			this.lb_Source_Name.TabIndex = 0;
			this.lb_Source_Name.Text = "名称：";
			// 
			// pl_From_OleDb
			// 
			this.pl_From_OleDb.Controls.Add(this.bt_Test);
			this.pl_From_OleDb.Location = new System.Drawing.Point(16, 104);
			this.pl_From_OleDb.Name = "pl_From_OleDb";
			this.pl_From_OleDb.Size = new System.Drawing.Size(448, 224);
			this.pl_From_OleDb.TabIndex = 10;
			// 
			// bt_Test
			// 
			this.bt_Test.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Test.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Test.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Test.Location = new System.Drawing.Point(32, 200);
			this.bt_Test.Name = "bt_Test";
			this.bt_Test.Size = new System.Drawing.Size(72, 22);
			this.bt_Test.TabIndex = 3;
			this.bt_Test.Text = "测试连接";
			this.bt_Test.Click += new System.EventHandler(this.bt_Test_Click);
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(432, 376);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 1;
			this.bt_Help.Text = "帮 助";
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Cancel.Location = new System.Drawing.Point(288, 376);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_Apply
			// 
			this.bt_Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Apply.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Apply.Location = new System.Drawing.Point(360, 376);
			this.bt_Apply.Name = "bt_Apply";
			this.bt_Apply.Size = new System.Drawing.Size(64, 22);
			this.bt_Apply.TabIndex = 3;
			this.bt_Apply.Text = "应 用";
			this.bt_Apply.Click += new System.EventHandler(this.bt_Apply_Click);
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_OK.Location = new System.Drawing.Point(216, 376);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 4;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// tb_Source_Name
			// 
			this.tb_Source_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Source_Name.Location = new System.Drawing.Point(88, 16);
			this.tb_Source_Name.Name = "tb_Source_Name";
			this.tb_Source_Name.Size = new System.Drawing.Size(344, 22);
			this.tb_Source_Name.TabIndex = 12;
			this.tb_Source_Name.Text = "";
			// 
			// Form_Add_Source
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(506, 408);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Apply);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.tc_Source);
			this.Controls.Add(this.bt_Help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Add_Source";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "数据源";
			this.tc_Source.ResumeLayout(false);
			this.tp_From.ResumeLayout(false);
			this.pl_From.ResumeLayout(false);
			this.gb_From.ResumeLayout(false);
			this.pl_From_OleDb.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region 方法和过程
		/// <summary>
		/// Switches the connection area among three layouts keyed on the selected Type code: ODBC
		/// DSN, file-based and server-based. Only the server-based layout empties the four text
		/// boxes; the other two keep whatever has been typed.
		/// </summary>
		private void cbb_From_DataSource_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (((ComboBox)sender) == this.cbb_From_DataSource)
			{
				this.from_datasource = this.cbb_From_DataSource.Text;
				if (this.cbb_From_DataSource.SelectedValue.ToString() == "DSN")
				{
					this.lb_From_Explain.Text = "指定DSN数据源以及用户名和密码";
					this.lb_From_Explain.ForeColor = System.Drawing.Color.DarkOrchid;
					this.rb_From_Sys.Visible = true;
					this.rb_From_Sys.Enabled = true;
					this.rb_From_File.Visible = true;
					this.rb_From_File.Enabled = true;
					// When its state changes, checking the system radio fires
					// rb_Sys_CheckedChanged, which also empties the database box.
					this.rb_From_Sys.Checked = true;
					this.rb_From_File.Checked = false;
					this.lb_From_Server.Visible = true;
					this.lb_From_Server.Enabled = true;
					this.lb_From_Server.Text = "系统/用户DSN:";
					this.lb_From_Database.Visible = true;
					this.lb_From_Database.Enabled = true;
					this.lb_From_Database.Text = "文件DSN:";
					this.lb_From_User.Visible = true;
					this.lb_From_User.Enabled = true;
					this.lb_From_Pwd.Visible = true;
					this.lb_From_Pwd.Enabled = true;
					this.tb_From_Server.Visible = true;
					this.tb_From_Server.Enabled = true;
					this.tb_From_DataBase.Visible = true;
					// With the system DSN radio checked first, the file DSN path box and its
					// browse button start disabled. Choosing the file radio enables them.
					this.tb_From_DataBase.Enabled = false;
					this.tb_From_User.Visible = true;
					this.tb_From_User.Enabled = true;
					this.tb_From_Pwd.Visible = true;
					this.tb_From_Pwd.Enabled = true;
					this.bt_From_DSN_File.Visible = true;
					this.bt_From_DSN_File.Enabled = false;
					return;
				}
				// TXT, XML, CSV, UDL and both Excel types take only a path. The database box is
				// relabelled for the file name and the browse button fills it; server, user and
				// password are hidden. Hidden boxes are skipped by the empty-box checks in Test
				// and Apply.
				if (((this.cbb_From_DataSource.SelectedValue.ToString() == "TXT") | (this.cbb_From_DataSource.SelectedValue.ToString() == "XML")) | (this.cbb_From_DataSource.SelectedValue.ToString() == "CSV") | (this.cbb_From_DataSource.SelectedValue.ToString() == "UDL") | (this.cbb_From_DataSource.SelectedValue.ToString() == "ODBC_EXCEL") | (this.cbb_From_DataSource.SelectedValue.ToString() == "OLEDB_EXCEL"))
				{
					this.lb_From_Explain.Text = "选择一个文件";
					this.lb_From_Explain.ForeColor = System.Drawing.Color.DarkOrchid;
					this.rb_From_Sys.Visible = false;
					this.rb_From_File.Visible = false;
					this.lb_From_Server.Visible = false;
					this.lb_From_Database.Visible = true;
					this.lb_From_Database.Enabled = true;
					this.lb_From_Database.Text = "文件名:";
					this.tb_From_Server.Visible = false;
					this.tb_From_DataBase.Visible = true;
					this.tb_From_DataBase.Enabled = true;
					this.bt_From_DSN_File.Visible = true;
					this.bt_From_DSN_File.Enabled = true;
					this.lb_From_User.Visible = false;
					this.tb_From_User.Visible = false;
					this.lb_From_Pwd.Visible = false;
					this.tb_From_Pwd.Visible = false;
					return;
				}
				// Every other type uses the server, database, user and password boxes, including
				// types CreateConn has no branch for. The boxes are cleared here, so switching to
				// such a type discards what was typed.
				this.lb_From_Explain.Text = "为数据源指定连接参数(服务名、数据库名、用户名、密码等)";
				this.lb_From_Explain.ForeColor = System.Drawing.Color.DarkOrchid;
				this.rb_From_Sys.Visible = false;
				this.rb_From_File.Visible = false;
				this.lb_From_Server.Visible = true;
				this.lb_From_Server.Enabled = true;
				this.lb_From_Server.Text = "服务名:";
				this.tb_From_Server.Visible = true;
				this.tb_From_Server.Enabled = true;
				this.tb_From_Server.Text = "";
				this.lb_From_Database.Visible = true;
				this.lb_From_Database.Enabled = true;
				this.lb_From_Database.Text = "数据库:";
				this.tb_From_DataBase.Visible = true;
				this.tb_From_DataBase.Enabled = true;
				this.tb_From_DataBase.Text = "";
				this.lb_From_User.Visible = true;
				this.lb_From_User.Enabled = true;
				this.lb_From_User.Text = "用户名:";
				this.tb_From_User.Visible = true;
				this.tb_From_User.Enabled = true;
				this.tb_From_User.Text = "";
				this.lb_From_Pwd.Visible = true;
				this.lb_From_Pwd.Enabled = true;
				this.lb_From_Pwd.Text = "密  码:";
				this.tb_From_Pwd.Visible = true;
				this.tb_From_Pwd.Enabled = true;
				this.tb_From_Pwd.Text = "";
				this.bt_From_DSN_File.Visible = false;
				this.bt_From_DSN_File.Enabled = false;
			}
		}

		/// <summary>
		/// Only rb_From_Sys is wired to this handler. Radio buttons in one group box uncheck each
		/// other, so checking rb_From_File unchecks rb_From_Sys and lands in the second branch. The
		/// server box holds the system/user DSN name and the database box holds the file DSN path.
		/// The path box is emptied on each switch.
		/// </summary>
		private void rb_Sys_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rb_From_Sys.Checked)
			{
				this.tb_From_Server.Enabled = true;
				this.tb_From_DataBase.Enabled = false;
				this.tb_From_DataBase.Text = "";
				this.bt_From_DSN_File.Enabled = false;
				return;
			}
			if (!this.rb_From_Sys.Checked)
			{
				this.tb_From_Server.Enabled = false;
				this.tb_From_DataBase.Enabled = true;
				this.tb_From_DataBase.Text = "";
				this.bt_From_DSN_File.Enabled = true;
			}
		}

		/// <summary>
		/// Opens a file dialog whose filter comes from the Type code. For example, CSV gives the
		/// filter "CSV File(*.csv)|*.csv" with default extension ".csv". DSN gives *.dsn for file
		/// DSNs, and both Excel types use *.xls.
		/// </summary>
		private void bt_DSN_File_Click(object sender, System.EventArgs e)
		{
			string type = null;
			if (((Button)sender) == this.bt_From_DSN_File)
			{
				type = this.cbb_From_DataSource.SelectedValue.ToString().ToUpper();
				OpenFileDialog fd = new OpenFileDialog();
				if (type == "OLEDB_EXCEL" || type == "ODBC_EXCEL")
				{
					fd.Filter = "Excel File(*.xls)|*.xls";
					fd.DefaultExt = ".xls";
				}
				else
				{
					fd.Filter = type + " File(*." + type.ToLower() + ")|*." + type.ToLower();
					fd.DefaultExt = "." + type.ToLower();
				}
				fd.FilterIndex = 1;
				fd.RestoreDirectory = true;
				fd.Title = "选择" + type.ToUpper() + "文件";
				// A cancelled dialog leaves the box unchanged. A chosen path goes into the
				// database box, which CreateConn and Apply read as the file path.
				if (fd.ShowDialog(this) == DialogResult.OK)
				{
					if ((fd.FileName == null) || (fd.FileName.Length < 1))
					{
						MessageBox.Show(this, "请选择" + type.ToUpper() + "文件！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						this.tb_From_DataBase.Text = fd.FileName.ToString();
					}
				}
			}
		}

		/// <summary>
		/// 创建数据源连接
		/// </summary>
		public void CreateConn(string DbType, string Server, string Database, string User, string Password)
		{
			//判断数据源类型
			string userclass = null;
			// Each branch builds the connection string for one Type code, stores a new connection
			// in Connection, opens it and shows the result. It then resets DialogResult to None so
			// the dialog stays open. Only the provider's own exception type is caught here; any
			// other exception reaches bt_Test_Click's catch. A Type code with no branch returns
			// without any message.
			if (DbType.ToUpper() == "OLEDB_SQL")
			{
				try
				{
					// Example: server db1, database sales, user u and password p give
					// "Provider=sqloledb;Data Source=db1;Initial Catalog=sales;User
					// Id=u;Password=p;".
					userclass = "Provider=sqloledb;Data Source=" +
											Server +
											";Initial Catalog=" +
											Database +
											";User Id=" +
											User +
											";Password=" +
											Password +
											";";
					this.Connection = new System.Data.OleDb.OleDbConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.OleDb.OleDbException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					// Close runs after success and after a caught failure alike, so the test only
					// shows that the connection opens and leaves nothing open for later use.
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "ODBC_SQL")
			{
				try
				{
					// ODBC form of the same four boxes. The same example gives "Driver={SQL
					// Server};Server=db1;Database=sales;Uid=u;Pwd=p;".
					userclass = "Driver={SQL Server};Server=" +
											Server +
											";Database=" +
											Database +
											";Uid=" +
											User +
											";Pwd=" +
											Password +
											";";
					this.Connection = new System.Data.Odbc.OdbcConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.Odbc.OdbcException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "OLEDB_MYSQL")
			{
				try
				{
					// The server box is not used here; the database box goes into Data Source.
					userclass = "Provider=MySQLProv;Data Source=" +
											Database +
											";User Id=" +
											User +
											";Password=" +
											Password +
											";";
					this.Connection = new System.Data.OleDb.OleDbConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.OleDb.OleDbException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "ODBC_MYSQL")
			{
				try
				{
					// The port and option value are fixed in the string. Only the server,
					// database, user and password come from the form.
					userclass = "Driver={mysql odbc 3.51 driver};Server=" +
											Server +
											";Port=3306;Option=131072;Database=" +
											Database +
											";Uid=" +
											User +
											";Pwd=" +
											Password +
											";";
					this.Connection = new System.Data.Odbc.OdbcConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.Odbc.OdbcException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "OLEDB_ORACLE")
			{
				try
				{
					// Both Oracle branches take the service name from the database box and ignore
					// the server box.
					userclass = "Provider=OraOLEDB.Oracle;Data Source=" +
											Database +
											";User Id=" +
											User +
											";Password=" +
											Password +
											";";
					this.Connection = new System.Data.OleDb.OleDbConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.OleDb.OleDbException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "ODBC_ORACLE")
			{
				try
				{
					userclass = "Driver={Microsoft ODBC for Oracle};Server=" +
											Database +
											";Uid=" +
											User +
											";Pwd=" +
											Password +
											";";
					this.Connection = new System.Data.Odbc.OdbcConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.Odbc.OdbcException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "OLEDB_ACCESS")
			{
				try
				{
					// Both Access branches treat the database box as the .mdb path and pass the
					// user and password as given.
					userclass = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
											Database +
											";User Id=" +
											User +
											";Password=" +
											Password +
											";";
					this.Connection = new System.Data.OleDb.OleDbConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.OleDb.OleDbException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "ODBC_ACCESS")
			{
				try
				{
					userclass = "Driver={Microsoft Access Driver (*.mdb)};Dbq=" +
											Database +
											";Uid=" +
											User +
											";Pwd=" +
											Password +
											";";
					this.Connection = new System.Data.Odbc.OdbcConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.Odbc.OdbcException)
				{
					MessageBox.Show("数据库不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "OLEDB_EXCEL")
			{
				try
				{
					userclass = null;
					// HDR=Yes makes Jet read the first sheet row as column names. The user and
					// password boxes are hidden for Excel and are not used.
					userclass = "Provider=Microsoft.Jet.OLEDB.4.0;" +
						"Data Source=" + Database + ";" +
						"Extended Properties='Excel 8.0;HDR=Yes;IMEX=1';";
					this.Connection = new System.Data.OleDb.OleDbConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}

				}
				catch (System.Data.OleDb.OleDbException)
				{
					MessageBox.Show("文件不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "ODBC_EXCEL")
			{
				try
				{
					userclass = null;
					// The ODBC Excel string carries only the driver and the file path.
					userclass = "Driver={Microsoft Excel Driver (*.xls)};DriverId=790;" +
						"Dbq=" + Database + ";";
					this.Connection = new System.Data.Odbc.OdbcConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.Odbc.OdbcException)
				{
					MessageBox.Show("文件不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "UDL")
			{
				try
				{
					userclass = null;
					// File Name= makes OLE DB read the provider and its settings from the chosen
					// .udl file.
					userclass = "File Name=" + Database + ";";
					this.Connection = new System.Data.OleDb.OleDbConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}

				}
				catch (System.Data.OleDb.OleDbException)
				{
					MessageBox.Show("文件不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
			else if (DbType.ToUpper() == "TXT" || DbType.ToUpper() == "XML" || DbType.ToUpper() == "CSV")
			{
				try
				{
					string filestring = null;
					filestring = Database;
					if (File.Exists(filestring))
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.Odbc.OdbcException)
				{
					MessageBox.Show("文件不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					if (this.Connection != null)
					{
						this.Connection.Close();
					}
				}
			}
			else if (DbType.ToUpper() == "DSN")
			{
				try
				{
					userclass = null;
					// A system DSN uses the server box as the DSN name, and a file DSN uses the
					// database box as the .dsn path. Example: DSN name mydsn with user u and
					// password p gives "DSN=mydsn;Uid=u;Pwd=p;".
					if (this.rb_From_Sys.Checked)
					{
						userclass = "DSN=" +
												Server +
												";Uid=" +
												User +
												";Pwd=" +
												Password +
												";";
					}
					else if (this.rb_From_File.Checked)
					{
						userclass = "FILEDSN=" +
												Database +
												";Uid=" +
												User +
												";Pwd=" +
												Password +
												";";
					}
					this.Connection = new System.Data.Odbc.OdbcConnection(userclass);
					this.Connection.Open();
					if (this.Connection.State == ConnectionState.Open)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult = DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult = DialogResult.None;
					}
				}
				catch (System.Data.Odbc.OdbcException)
				{
					MessageBox.Show("文件不存在或者访问被拒绝！", "数据源连接失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
				}
				finally
				{
					this.Connection.Close();
				}
			}
		}

		/// <summary>
		/// The type code jobs connect with (Utility.CreateConn): "DSN" is stored as SYSDSN or FILEDSN.
		/// </summary>
		private string SourceType()
		{
			if (this.cbb_From_DataSource.SelectedValue.ToString() != "DSN")
				return this.cbb_From_DataSource.SelectedValue.ToString();
			// Any state other than the system radio being checked is stored as FILEDSN.
			return this.rb_From_Sys.Checked ? "SYSDSN" : "FILEDSN";
		}
		#endregion

		private void bt_Test_Click(object sender, System.EventArgs e)
		{
			//加入等待光标
			Cursor.Current = Cursors.WaitCursor;
			//判断连接参数是否为空值
			if (((this.tb_From_Server.Text == null) | (this.tb_From_Server.Text.ToString() == "")) && (this.tb_From_Server.Enabled && this.tb_From_Server.Visible))
			{
				MessageBox.Show(this, this.lb_From_Server.Text + "不能为空", "连接参数不能为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}
			if (((this.tb_From_DataBase.Text == null) | (this.tb_From_DataBase.Text.ToString() == "")) && (this.tb_From_DataBase.Enabled && this.tb_From_DataBase.Visible))
			{
				MessageBox.Show(this, this.lb_From_Database.Text + "不能为空", "连接参数不能为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}
			if (((this.tb_From_User.Text == null) | (this.tb_From_User.Text.ToString() == "")) && (this.tb_From_User.Enabled && this.tb_From_User.Visible))
			{
				MessageBox.Show(this, this.lb_From_User.Text + "不能为空", "连接参数不能为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}
			if (this.tb_From_Server.Text == null)
			{
				this.tb_From_Server.Text = "";
			}
			if (this.tb_From_DataBase.Text == null)
			{
				this.tb_From_DataBase.Text = "";
			}
			if (this.tb_From_User.Text == null)
			{
				this.tb_From_User.Text = "";
			}
			if (this.tb_From_Pwd.Text == null)
			{
				this.tb_From_Pwd.Text = "";
			}
			// dbtype is the Type code, not the display text. All four values are trimmed before
			// CreateConn builds a connection string from them.
			string dbtype = this.cbb_From_DataSource.SelectedValue.ToString();
			string server = this.tb_From_Server.Text.Trim().ToString();
			string database = this.tb_From_DataBase.Text.Trim().ToString();
			string user = this.tb_From_User.Text.Trim().ToString();
			string password = this.tb_From_Pwd.Text.Trim().ToString();
			try
			{
				this.CreateConn(dbtype, server, database, user, password);
			}
			catch (Exception)
			{
				// What the branches above don't catch, such as a connection string the driver
				// can't read, ends here and keeps the dialog open.
				MessageBox.Show("测试连接失败。");
				this.DialogResult = DialogResult.None;
			}
			//恢复正常光标
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// 应用配置
		/// </summary>
		private void bt_Apply_Click(object sender, System.EventArgs e)
		{
			// The name is required in every mode, and the remaining checks match Test's. Apply
			// never connects, so a source can be saved without having been tested.
			if (this.tb_Source_Name.Text.Trim().ToString() == "")
			{
				MessageBox.Show(this, "数据源名称不能为空", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			//判断连接参数是否为空值
			if (((this.tb_From_Server.Text == null) | (this.tb_From_Server.Text.ToString() == "")) && (this.tb_From_Server.Enabled && this.tb_From_Server.Visible))
			{
				MessageBox.Show(this, this.lb_From_Server.Text + "不能为空", "连接参数不能为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (((this.tb_From_DataBase.Text == null) | (this.tb_From_DataBase.Text.ToString() == "")) && (this.tb_From_DataBase.Enabled && this.tb_From_DataBase.Visible))
			{
				MessageBox.Show(this, this.lb_From_Database.Text + "不能为空", "连接参数不能为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (((this.tb_From_User.Text == null) | (this.tb_From_User.Text.ToString() == "")) && (this.tb_From_User.Enabled && this.tb_From_User.Visible))
			{
				MessageBox.Show(this, this.lb_From_User.Text + "不能为空", "连接参数不能为空", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (this.tb_From_Server.Text == null)
			{
				this.tb_From_Server.Text = "";
			}
			if (this.tb_From_DataBase.Text == null)
			{
				this.tb_From_DataBase.Text = "";
			}
			if (this.tb_From_User.Text == null)
			{
				this.tb_From_User.Text = "";
			}
			if (this.tb_From_Pwd.Text == null)
			{
				this.tb_From_Pwd.Text = "";
			}
			try
			{
				if (this.operatetype == "C")
				{
					//判断是否已存在对应的数据源名称
					XmlNodeList nodelist = xmldoc.GetElementsByTagName("sourceItem");
					int i = 0;
					foreach (XmlNode node in nodelist)
					{
						if (node.Attributes["name"].Value == this.tb_Source_Name.Text.ToString())
						{
							i++;
						}
					}
					if (i > 0)
					{
						MessageBox.Show("已存在名称为'" + this.tb_Source_Name.Text.ToString() + "'的数据源");
					}
					else
					{
						//获取根元素
						XmlNode root = xmldoc.GetElementsByTagName("source").Item(0);
						int idmax = 0;
						// Ids are an "s" prefix followed by a number. Substring(1) drops the first
						// character, and the highest number plus one becomes the new id. Example:
						// s1, s4 and s2 give idmax 4 and the new id s5; with no items the new id
						// is s1. An id whose remainder is not a number makes int.Parse throw, and
						// the catch below reports it.
						for (int i2 = 0; i2 < root.SelectNodes("sourceItem").Count; i2++)
						{
							if (int.Parse(root.SelectNodes("sourceItem")[i2].Attributes["id"].Value.Substring(1)) > idmax)
							{
								idmax = int.Parse(root.SelectNodes("sourceItem")[i2].Attributes["id"].Value.Substring(1));
							}
						}
						//添加元素
						XmlElement newelement = xmldoc.CreateElement("sourceItem");
						// sourcetype comes from SourceType, so a DSN source is stored as SYSDSN or
						// FILEDSN. createdate uses the current culture's short date format.
						newelement.SetAttribute("id", "s" + System.Convert.ToString(idmax + 1));
						newelement.SetAttribute("name", this.tb_Source_Name.Text.Trim().ToString());
						newelement.SetAttribute("sourcetype", SourceType());
						newelement.SetAttribute("createdate", System.DateTime.Now.ToShortDateString());
						newelement.SetAttribute("type", "1");

						//数据源类型
						XmlElement dbtype = xmldoc.CreateElement("dbtype");
						XmlText dbtypetext = xmldoc.CreateTextNode(this.cbb_From_DataSource.Text.ToString());
						dbtype.SetAttribute("name", "数据驱动类型");
						dbtype.SetAttribute("type", "0");
						dbtype.AppendChild(dbtypetext);
						newelement.AppendChild(dbtype);
						root.AppendChild(newelement);
						//SERVER
						XmlElement server = xmldoc.CreateElement("server");
						XmlText servertext = xmldoc.CreateTextNode(this.tb_From_Server.Text.Trim().ToString());
						server.SetAttribute("name", "服务器名");
						server.SetAttribute("type", "0");
						server.AppendChild(servertext);
						newelement.AppendChild(server);
						// Appending newelement again only moves it to the end of root's children,
						// so these repeated calls leave a single copy in the last position.
						root.AppendChild(newelement);
						//DATABASE
						XmlElement database = xmldoc.CreateElement("database");
						XmlText databasetext = xmldoc.CreateTextNode(this.tb_From_DataBase.Text.Trim().ToString());
						database.SetAttribute("name", "数据库名");
						database.SetAttribute("type", "0");

						database.AppendChild(databasetext);
						newelement.AppendChild(database);
						root.AppendChild(newelement);
						//USER
						XmlElement user = xmldoc.CreateElement("user");
						XmlText usertext = xmldoc.CreateTextNode(this.tb_From_User.Text.Trim().ToString());
						user.SetAttribute("name", "用户名");
						user.SetAttribute("type", "0");

						user.AppendChild(usertext);
						newelement.AppendChild(user);
						root.AppendChild(newelement);
						//PASSWORD
						XmlElement password = xmldoc.CreateElement("password");
						XmlText pwdtext = xmldoc.CreateTextNode(this.tb_From_Pwd.Text.Trim().ToString());
						password.SetAttribute("name", "密码");
						password.SetAttribute("type", "0");
						password.AppendChild(pwdtext);
						newelement.AppendChild(password);
						root.AppendChild(newelement);
						//FILE
						XmlElement file = xmldoc.CreateElement("file");
						file.SetAttribute("name", "源文件");
						file.SetAttribute("type", "0");
						// File-based types copy the path from the database box into file, and
						// other types get an empty file element. Either way each new item has all
						// six children that update mode reads.
						if ((this.cbb_From_DataSource.SelectedValue.ToString() == "UDL" || this.cbb_From_DataSource.SelectedValue.ToString() == "XML") || (this.cbb_From_DataSource.SelectedValue.ToString() == "TXT" || this.cbb_From_DataSource.SelectedValue.ToString() == "CSV" || this.cbb_From_DataSource.SelectedValue.ToString() == "OLEDB_EXCEL" || this.cbb_From_DataSource.SelectedValue.ToString() == "ODBC_EXCEL"))
						{
							XmlText filetext = xmldoc.CreateTextNode(this.tb_From_DataBase.Text.Trim().ToString());
							file.AppendChild(filetext);
						}
						else
						{
							XmlText filetext = xmldoc.CreateTextNode("");
							file.AppendChild(filetext);
						}
						newelement.AppendChild(file);
						root.AppendChild(newelement);
						// Create mode saves to a path relative to the process's current directory,
						// while update mode saves to whatever Utility.InitEtlObject returns.
						xmldoc.Save(@"..\..\..\CommonETL\ETLObject.xml");
						TreeNode newnode = new TreeNode();
						newnode.Text = this.tb_Source_Name.Text.Trim().ToString();
						// The new tree node's Tag is the parent's Tag plus ".1", so a parent
						// tagged "2" gives "2.1". The node copies the parent's icons.
						newnode.Tag = this.ETLObject.SelectedNode.Tag.ToString() + ".1";
						newnode.ImageIndex = this.ETLObject.SelectedNode.ImageIndex;
						newnode.SelectedImageIndex = this.ETLObject.SelectedNode.SelectedImageIndex;
						this.ETLObject.SelectedNode.Nodes.Add(newnode);
						// Set only after the document is saved and the tree updated, so a failure
						// earlier in this apply does not set it.
						saved = true;
					}
				}
				else if (this.operatetype == "U")
				{
					//获取根元素
					XmlNode root = xmldoc.SelectSingleNode("root/source/sourceItem[@name='" + this.ETLObject.SelectedNode.Text + "']");
					// The item is renamed in place, and the tree node's text is changed to match
					// below, so a later update still finds it by name.
					root.Attributes["name"].Value = this.tb_Source_Name.Text;
					root.Attributes["sourcetype"].Value = SourceType();
					//数据源类型
					root.SelectSingleNode("dbtype").InnerText = this.cbb_From_DataSource.Text;
					//SERVER
					root.SelectSingleNode("server").InnerText = this.tb_From_Server.Text;
					//DATABASE
					root.SelectSingleNode("database").InnerText = this.tb_From_DataBase.Text;
					//USER
					root.SelectSingleNode("user").InnerText = this.tb_From_User.Text;
					//PASSWORD
					root.SelectSingleNode("password").InnerText = this.tb_From_Pwd.Text;
					//FILE
					if ((this.cbb_From_DataSource.SelectedValue.ToString() == "UDL" || this.cbb_From_DataSource.SelectedValue.ToString() == "XML") || (this.cbb_From_DataSource.SelectedValue.ToString() == "TXT" || this.cbb_From_DataSource.SelectedValue.ToString() == "CSV" || this.cbb_From_DataSource.SelectedValue.ToString() == "OLEDB_EXCEL" || this.cbb_From_DataSource.SelectedValue.ToString() == "ODBC_EXCEL"))
					{
						// file is rewritten only for file-based types; for other types it keeps
						// its earlier content.
						root.SelectSingleNode("file").InnerText = this.tb_From_DataBase.Text;
					}
					this.ETLObject.SelectedNode.Text = this.tb_Source_Name.Text;
					xmldoc.Save(Utility.InitEtlObject());
					saved = true;
				}
			}
			catch (Exception xe)
			{
				MessageBox.Show(xe.Message.ToString());
				return;
			}
		}

		/// <summary>
		/// PerformClick runs bt_Apply_Click synchronously, so saved is read only after Apply has
		/// finished. saved is never reset, so once any apply has succeeded, OK closes even when
		/// this apply stops at a check or a message.
		/// </summary>
		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			this.bt_Apply.PerformClick();
			if (saved)
			{
				this.Close();
			}
		}
	}
}
