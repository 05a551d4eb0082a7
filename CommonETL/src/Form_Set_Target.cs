/*
 * Lets the user set up a data target for an ETL shape: pick a named connection from the ETL
 * definitions XML, then tick tables and columns from that database and collect target table/column
 * pairs in a grid. On load the form rebuilds its state from the shape's Xmldefine list: a "source"
 * element gives the selected connection, and a "target" element gives the table mode, the load
 * mode and the relation rows. Next connects through CommonLib.Utility and fills the table tree
 * from SQL Server system tables via ETL_Form_Init. OK checks the inputs, clears Xmldefine and
 * writes fresh source and target elements. The DataTable bound as dg_Relation.DataSource is the
 * shared state that load, the select and remove buttons, and OK all read and write.
 */
namespace CommonETL
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using System.Xml;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	using System.Data.Odbc;
	using CommonLib;

	/// <summary>
	/// Data source form template component
	/// </summary>
	public class Form_Set_Target : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tc_Import_Export;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_Next;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Runs the table and column queries in GetTableViewList.
		/// </summary>
		ETL_Form_Init forminit;
		Shape shape;
		/// <summary>
		/// Loaded only by the shape constructor; it supplies the sourceItem connection list and
		/// creates the elements that are stored in the shape.
		/// </summary>
		private XmlDocument xmldoc=new XmlDocument();
		CommonLib.Utility utility=new CommonLib.Utility();
		/// <summary>
		/// The connection settings below are overwritten from the selected sourceItem each time
		/// Test or Next runs, or are supplied by the second constructor.
		/// </summary>
		string driver;
		string server;
		/// <summary>
		/// Set only after a successful CreateConn in bt_Next_Click, or passed to the second
		/// constructor.
		/// </summary>
		IDbConnection connection;
		string database;
		string user;
		string password;
		string type;
		private System.Windows.Forms.ImageList il_Import_Export;
		private System.Windows.Forms.Button bt_Test;
		private System.Windows.Forms.TreeView tv_Source;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lb_From;
		private System.Windows.Forms.TextBox tb_Target_Name;
		private System.Windows.Forms.TabPage tp_Target;
		private System.Windows.Forms.Panel pl_Target;
		private System.Windows.Forms.TabPage tp_Target_Create;
		private System.Windows.Forms.Panel pl_Target_Create;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rb_New;
		private System.Windows.Forms.RadioButton rb_Old;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rb_Append;
		private System.Windows.Forms.RadioButton rb_Replace;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TreeView tv_Target_Table;
		private System.Windows.Forms.DataGrid dg_Relation;
		private System.Windows.Forms.Button bt_Pre;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bt_Del_All;
		private System.Windows.Forms.Button bt_Del_One;
		private System.Windows.Forms.Button bt_Sel_All;
		private System.Windows.Forms.Button bt_Sel_One;
		private System.Windows.Forms.TextBox tb_Table_Name;
		private System.Windows.Forms.Button bt_OK;

		/// <summary>
		/// Opens the form for a shape
		/// </summary>
		/// <param name="shape"></param>
		public Form_Set_Target(Shape shape)
		{
			// In order to implement the Windows Form Designer support, the InitializeComponent() call is required.
			InitializeComponent();

			// Builds the form for editing an existing shape; the Load handler later reads
			// shape.Name and shape.Xmldefine.
			forminit=new ETL_Form_Init();
			this.shape=shape;
			string xmlurl=CommonLib.Utility.InitEtlObject();
			// XmlDocument.Load throws if the path returned by InitEtlObject cannot be read, so
			// construction fails before the form is shown.
			xmldoc.Load(xmlurl);
		}
		/// <summary>
		/// The source of other components
		/// </summary>
		/// <param name="driver"></param>
		/// <param name="connection"></param>
		/// <param name="database"></param>
		/// <param name="user"></param>
		/// <param name="type"></param>
		public Form_Set_Target(string driver, IDbConnection connection, string database, string user, string type)
		{
			// Required to support the Windows Form Designer
			InitializeComponent();

			// Stores only the given connection settings; shape stays null and xmldoc stays empty
			// here.
			forminit=new ETL_Form_Init();
			this.driver=driver;
			this.connection=connection;
			this.database=database;
			this.user=user;
			this.type=type;
		}

		/// <summary>
		/// Release resources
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

		#region Windows Form Designer-generated code
		/// <summary>
		/// Designer support method - don't modify
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form_Set_Target));
			this.tc_Import_Export = new System.Windows.Forms.TabControl();
			this.tp_Target = new System.Windows.Forms.TabPage();
			this.pl_Target = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rb_Old = new System.Windows.Forms.RadioButton();
			this.rb_New = new System.Windows.Forms.RadioButton();
			this.tb_Target_Name = new System.Windows.Forms.TextBox();
			this.bt_Test = new System.Windows.Forms.Button();
			this.tv_Source = new System.Windows.Forms.TreeView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lb_From = new System.Windows.Forms.Label();
			this.tp_Target_Create = new System.Windows.Forms.TabPage();
			this.pl_Target_Create = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rb_Append = new System.Windows.Forms.RadioButton();
			this.rb_Replace = new System.Windows.Forms.RadioButton();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.bt_Del_All = new System.Windows.Forms.Button();
			this.bt_Del_One = new System.Windows.Forms.Button();
			this.bt_Sel_All = new System.Windows.Forms.Button();
			this.bt_Sel_One = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dg_Relation = new System.Windows.Forms.DataGrid();
			this.tv_Target_Table = new System.Windows.Forms.TreeView();
			this.il_Import_Export = new System.Windows.Forms.ImageList(this.components);
			this.bt_Help = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Next = new System.Windows.Forms.Button();
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Pre = new System.Windows.Forms.Button();
			this.tb_Table_Name = new System.Windows.Forms.TextBox();
			this.tc_Import_Export.SuspendLayout();
			this.tp_Target.SuspendLayout();
			this.pl_Target.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tp_Target_Create.SuspendLayout();
			this.pl_Target_Create.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_Relation)).BeginInit();
			this.SuspendLayout();
			// 
			// tc_Import_Export
			// 
			this.tc_Import_Export.Controls.Add(this.tp_Target);
			this.tc_Import_Export.Controls.Add(this.tp_Target_Create);
			this.tc_Import_Export.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tc_Import_Export.Location = new System.Drawing.Point(8, 8);
			this.tc_Import_Export.Name = "tc_Import_Export";
			this.tc_Import_Export.SelectedIndex = 0;
			this.tc_Import_Export.Size = new System.Drawing.Size(448, 336);
			this.tc_Import_Export.TabIndex = 0;
			// 
			// tp_Target
			// 
			this.tp_Target.Controls.Add(this.pl_Target);
			this.tp_Target.Location = new System.Drawing.Point(4, 21);
			this.tp_Target.Name = "tp_Target";
			this.tp_Target.Size = new System.Drawing.Size(440, 311);
			this.tp_Target.TabIndex = 4;
			this.tp_Target.Text = "数据目标";
			// 
			// pl_Target
			// 
			this.pl_Target.Controls.Add(this.groupBox2);
			this.pl_Target.Controls.Add(this.tb_Target_Name);
			this.pl_Target.Controls.Add(this.bt_Test);
			this.pl_Target.Controls.Add(this.tv_Source);
			this.pl_Target.Controls.Add(this.groupBox1);
			this.pl_Target.Controls.Add(this.lb_From);
			this.pl_Target.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Target.Location = new System.Drawing.Point(0, 0);
			this.pl_Target.Name = "pl_Target";
			this.pl_Target.Size = new System.Drawing.Size(440, 311);
			this.pl_Target.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tb_Table_Name);
			this.groupBox2.Controls.Add(this.rb_Old);
			this.groupBox2.Controls.Add(this.rb_New);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Font = new System.Drawing.Font("Verdana", 8F);
			this.groupBox2.Location = new System.Drawing.Point(40, 56);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 64);
			this.groupBox2.TabIndex = 20;
			this.groupBox2.TabStop = false;
			// 
			// rb_Old
			// 
			this.rb_Old.Location = new System.Drawing.Point(56, 40);
			this.rb_Old.Name = "rb_Old";
			this.rb_Old.Size = new System.Drawing.Size(104, 16);
			this.rb_Old.TabIndex = 1;
			this.rb_Old.Text = "使用已有的表";
			// 
			// rb_New
			// 
			this.rb_New.Checked = true;
			this.rb_New.Location = new System.Drawing.Point(56, 16);
			this.rb_New.Name = "rb_New";
			this.rb_New.Size = new System.Drawing.Size(104, 16);
			this.rb_New.TabIndex = 0;
			this.rb_New.TabStop = true;
			this.rb_New.Text = "创建新的表";
			this.rb_New.CheckedChanged += new System.EventHandler(this.rb_New_CheckedChanged);
			// 
			// tb_Target_Name
			// 
			this.tb_Target_Name.Location = new System.Drawing.Point(152, 14);
			this.tb_Target_Name.Name = "tb_Target_Name";
			this.tb_Target_Name.Size = new System.Drawing.Size(248, 22);
			this.tb_Target_Name.TabIndex = 19;
			this.tb_Target_Name.Text = "";
			// 
			// bt_Test
			// 
			this.bt_Test.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Test.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Test.Location = new System.Drawing.Point(48, 274);
			this.bt_Test.Name = "bt_Test";
			this.bt_Test.Size = new System.Drawing.Size(75, 22);
			this.bt_Test.TabIndex = 18;
			this.bt_Test.Text = "测试连接";
			this.bt_Test.Click += new System.EventHandler(this.bt_Test_Click);
			// 
			// tv_Source
			// 
			this.tv_Source.HideSelection = false;
			this.tv_Source.ImageIndex = -1;
			this.tv_Source.Location = new System.Drawing.Point(40, 136);
			this.tv_Source.Name = "tv_Source";
			this.tv_Source.SelectedImageIndex = -1;
			this.tv_Source.Size = new System.Drawing.Size(360, 128);
			this.tv_Source.TabIndex = 17;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(424, 8);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			// 
			// lb_From
			// 
			this.lb_From.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_From.Location = new System.Drawing.Point(40, 18);
			this.lb_From.Name = "lb_From";
			this.lb_From.Size = new System.Drawing.Size(96, 16);
			this.lb_From.TabIndex = 15;
			this.lb_From.Text = "数据目标名称：";
			// 
			// tp_Target_Create
			// 
			this.tp_Target_Create.Controls.Add(this.pl_Target_Create);
			this.tp_Target_Create.Location = new System.Drawing.Point(4, 21);
			this.tp_Target_Create.Name = "tp_Target_Create";
			this.tp_Target_Create.Size = new System.Drawing.Size(440, 311);
			this.tp_Target_Create.TabIndex = 7;
			this.tp_Target_Create.Text = "生成目标对象";
			// 
			// pl_Target_Create
			// 
			this.pl_Target_Create.Controls.Add(this.groupBox3);
			this.pl_Target_Create.Controls.Add(this.groupBox8);
			this.pl_Target_Create.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Target_Create.Location = new System.Drawing.Point(0, 0);
			this.pl_Target_Create.Name = "pl_Target_Create";
			this.pl_Target_Create.Size = new System.Drawing.Size(440, 311);
			this.pl_Target_Create.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rb_Append);
			this.groupBox3.Controls.Add(this.rb_Replace);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Font = new System.Drawing.Font("Verdana", 8F);
			this.groupBox3.Location = new System.Drawing.Point(32, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(376, 40);
			this.groupBox3.TabIndex = 28;
			this.groupBox3.TabStop = false;
			// 
			// rb_Append
			// 
			this.rb_Append.Checked = true;
			this.rb_Append.Location = new System.Drawing.Point(72, 16);
			this.rb_Append.Name = "rb_Append";
			this.rb_Append.Size = new System.Drawing.Size(96, 16);
			this.rb_Append.TabIndex = 1;
			this.rb_Append.TabStop = true;
			this.rb_Append.Text = "追加到原表中";
			// 
			// rb_Replace
			// 
			this.rb_Replace.Location = new System.Drawing.Point(208, 16);
			this.rb_Replace.Name = "rb_Replace";
			this.rb_Replace.Size = new System.Drawing.Size(104, 16);
			this.rb_Replace.TabIndex = 0;
			this.rb_Replace.Text = "替换表中数据";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.bt_Del_All);
			this.groupBox8.Controls.Add(this.bt_Del_One);
			this.groupBox8.Controls.Add(this.bt_Sel_All);
			this.groupBox8.Controls.Add(this.bt_Sel_One);
			this.groupBox8.Controls.Add(this.label2);
			this.groupBox8.Controls.Add(this.label1);
			this.groupBox8.Controls.Add(this.dg_Relation);
			this.groupBox8.Controls.Add(this.tv_Target_Table);
			this.groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox8.Font = new System.Drawing.Font("Verdana", 8F);
			this.groupBox8.Location = new System.Drawing.Point(16, 48);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(408, 256);
			this.groupBox8.TabIndex = 27;
			this.groupBox8.TabStop = false;
			// 
			// bt_Del_All
			// 
			this.bt_Del_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Del_All.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.bt_Del_All.Location = new System.Drawing.Point(152, 184);
			this.bt_Del_All.Name = "bt_Del_All";
			this.bt_Del_All.Size = new System.Drawing.Size(28, 20);
			this.bt_Del_All.TabIndex = 35;
			this.bt_Del_All.Text = "<<";
			this.bt_Del_All.Click += new System.EventHandler(this.bt_Del_All_Click);
			// 
			// bt_Del_One
			// 
			this.bt_Del_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Del_One.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Del_One.Location = new System.Drawing.Point(152, 152);
			this.bt_Del_One.Name = "bt_Del_One";
			this.bt_Del_One.Size = new System.Drawing.Size(28, 20);
			this.bt_Del_One.TabIndex = 34;
			this.bt_Del_One.Text = "<";
			this.bt_Del_One.Click += new System.EventHandler(this.bt_Del_One_Click);
			// 
			// bt_Sel_All
			// 
			this.bt_Sel_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Sel_All.Font = new System.Drawing.Font("Verdana", 6F);
			this.bt_Sel_All.Location = new System.Drawing.Point(152, 120);
			this.bt_Sel_All.Name = "bt_Sel_All";
			this.bt_Sel_All.Size = new System.Drawing.Size(28, 20);
			this.bt_Sel_All.TabIndex = 33;
			this.bt_Sel_All.Text = ">>";
			this.bt_Sel_All.Click += new System.EventHandler(this.bt_Sel_All_Click);
			// 
			// bt_Sel_One
			// 
			this.bt_Sel_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Sel_One.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Sel_One.Location = new System.Drawing.Point(152, 88);
			this.bt_Sel_One.Name = "bt_Sel_One";
			this.bt_Sel_One.Size = new System.Drawing.Size(28, 20);
			this.bt_Sel_One.TabIndex = 32;
			this.bt_Sel_One.Text = ">";
			this.bt_Sel_One.Click += new System.EventHandler(this.bt_Sel_One_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(224, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 31;
			this.label2.Text = "已选字段";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 30;
			this.label1.Text = "可选字段";
			// 
			// dg_Relation
			// 
			this.dg_Relation.BackgroundColor = System.Drawing.Color.White;
			this.dg_Relation.CaptionBackColor = System.Drawing.Color.Gold;
			this.dg_Relation.CaptionVisible = false;
			this.dg_Relation.DataMember = "";
			this.dg_Relation.Font = new System.Drawing.Font("Verdana", 8F);
			this.dg_Relation.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Relation.Location = new System.Drawing.Point(184, 48);
			this.dg_Relation.Name = "dg_Relation";
			this.dg_Relation.ReadOnly = true;
			this.dg_Relation.RowHeaderWidth = 16;
			this.dg_Relation.Size = new System.Drawing.Size(216, 200);
			this.dg_Relation.TabIndex = 26;
			// 
			// tv_Target_Table
			// 
			this.tv_Target_Table.CheckBoxes = true;
			this.tv_Target_Table.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tv_Target_Table.HideSelection = false;
			this.tv_Target_Table.ImageList = this.il_Import_Export;
			this.tv_Target_Table.ItemHeight = 16;
			this.tv_Target_Table.Location = new System.Drawing.Point(8, 48);
			this.tv_Target_Table.Name = "tv_Target_Table";
			this.tv_Target_Table.Size = new System.Drawing.Size(136, 200);
			this.tv_Target_Table.TabIndex = 29;
			this.tv_Target_Table.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_Target_Table_AfterCheck);
			// 
			// il_Import_Export
			// 
			this.il_Import_Export.ImageSize = new System.Drawing.Size(16, 16);
			this.il_Import_Export.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Import_Export.ImageStream")));
			this.il_Import_Export.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(392, 352);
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
			this.bt_Cancel.Location = new System.Drawing.Point(320, 352);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_Next
			// 
			this.bt_Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Next.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Next.Location = new System.Drawing.Point(248, 352);
			this.bt_Next.Name = "bt_Next";
			this.bt_Next.Size = new System.Drawing.Size(64, 22);
			this.bt_Next.TabIndex = 3;
			this.bt_Next.Text = "下一步>";
			this.bt_Next.Click += new System.EventHandler(this.bt_Next_Click);
			// 
			// bt_OK
			// 
			this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_OK.Location = new System.Drawing.Point(112, 352);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 5;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// bt_Pre
			// 
			this.bt_Pre.Enabled = false;
			this.bt_Pre.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Pre.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Pre.Location = new System.Drawing.Point(184, 352);
			this.bt_Pre.Name = "bt_Pre";
			this.bt_Pre.Size = new System.Drawing.Size(64, 22);
			this.bt_Pre.TabIndex = 6;
			this.bt_Pre.Text = "上一步>";
			this.bt_Pre.Click += new System.EventHandler(this.bt_Pre_Click);
			// 
			// tb_Table_Name
			// 
			this.tb_Table_Name.Location = new System.Drawing.Point(168, 16);
			this.tb_Table_Name.Name = "tb_Table_Name";
			this.tb_Table_Name.Size = new System.Drawing.Size(136, 20);
			this.tb_Table_Name.TabIndex = 2;
			this.tb_Table_Name.Text = "";
			// 
			// Form_Set_Target
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(466, 383);
			this.Controls.Add(this.bt_Pre);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Next);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.tc_Import_Export);
			this.Controls.Add(this.bt_Help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Set_Target";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "数据目标";
			this.Load += new System.EventHandler(this.Form_Sql_Task_Load);
			this.tc_Import_Export.ResumeLayout(false);
			this.tp_Target.ResumeLayout(false);
			this.pl_Target.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tp_Target_Create.ResumeLayout(false);
			this.pl_Target_Create.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_Relation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void Form_Sql_Task_Load(object sender, System.EventArgs e)
		{
			//Hide the graphic component
			foreach(TabPage tp in this.tc_Import_Export.TabPages)
			{
				// Leaves tp_Target as the only tab; the second step is shown by moving
				// pl_Target_Create into tp_Target, not by selecting tp_Target_Create.
				this.tc_Import_Export.TabPages.Remove(tp);
			}
			this.tc_Import_Export.TabPages.Add(this.tp_Target);
			this.tc_Import_Export.Refresh();

			DataTable dtrelation=new DataTable("relation");				
			// The column names must match the MappingName values in Relation_TableStyle, and other
			// code reads them by position: index 0 is the table and index 1 is the column.
			DataColumn dc=new DataColumn("目标表");				
			DataColumn dc2=new DataColumn("目标字段");
			dtrelation.Columns.Add(dc);
			dtrelation.Columns.Add(dc2);
			// The style's MappingName "relation" equals the DataTable name, which is what makes
			// the grid apply it.
			Relation_TableStyle(this.dg_Relation,"relation");
			this.dg_Relation.DataSource=dtrelation;

			//Initialization form, such as continuing to open the form selected value
			this.tb_Target_Name.Text=shape.Name.ToString();
			// Each sourceItem becomes a child of one heading node; its Tag holds the id that a
			// saved source element stores as rid.
			XmlNodeList xnllist=xmldoc.GetElementsByTagName("sourceItem");
			tv_Source.Nodes.Add(new TreeNode("数据目标列表"));
			TreeNode tn;
			foreach(XmlNode xn in xnllist)
			{    
				tn=new TreeNode(xn.Attributes["name"].Value.ToString());
				tn.Tag=xn.Attributes["id"].Value.ToString();
				tv_Source.Nodes[0].Nodes.Add(tn);
			}
			tv_Source.ExpandAll();
			//Determines whether this is the first open the form
			for(int i=0;i<shape.Xmldefine.Count;i++)
			{
				//Comparison table is the first and the check table is found, open the back of the representation
				if(((XmlNode)shape.Xmldefine[i]).LocalName=="source")
				{
					// Selects the connection whose id equals the saved rid; if several source
					// elements exist, the last match stays selected.
					foreach(TreeNode tntable in tv_Source.Nodes[0].Nodes)
					{
						XmlNode xn=(XmlNode)shape.Xmldefine[i];
						string sourceidvalue=xn.Attributes["rid"].Value;                        
						if(tntable.Tag.ToString()==sourceidvalue.ToString())
						{
							tv_Source.SelectedNode=tntable;
						}
					}
				}
			}
			this.tv_Source.Select();
				for(int i=0;i<shape.Xmldefine.Count;i++)
				{
					//Comparison table is the first and the check table is found, open the back of the representation
					XmlNode xn=(XmlNode)shape.Xmldefine[i];
					if(xn.LocalName=="target")
					{
						// A target element must carry tabletype and adddatatype attributes,
						// because their Value is read without a null check; tablename is optional.
						if(xn.Attributes["tabletype"].Value=="new")
						{
							rb_New.Checked=true;
						}
						else if(xn.Attributes["tabletype"].Value=="old")
						{
							// Checking rb_Old clears rb_New in the same group, which raises
							// rb_New_CheckedChanged and disables the table-name box.
							rb_Old.Checked=true;
						}
						if(xn.Attributes["tablename"]!=null)
						{
							this.tb_Table_Name.Text=xn.Attributes["tablename"].Value;
						}

						if(xn.Attributes["adddatatype"].Value=="append")
						{
							rb_Append.Checked=true;
						}
						else if(xn.Attributes["adddatatype"].Value=="replace")
						{
							rb_Replace.Checked=true;
						}

						// Saved relation rows are added without the duplicate check that the
						// select buttons use.
						XmlNodeList xnllrelation=xn.SelectNodes("relation");
						foreach(XmlNode xnrelation in xnllrelation)
						{
							DataTable dt=(DataTable)dg_Relation.DataSource;
							DataRow dr=dt.NewRow();
							dr[0]=xnrelation.Attributes["targettable"].Value;
							dr[1]=xnrelation.Attributes["targetcolumn"].Value;
							dt.Rows.Add(dr);
						}
					}					
				}			
			
		}

		#region Source table pane
 
		/// <summary>
		/// Test Connection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_Test_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Determine if this is a choice of source table
				if(tv_Source.SelectedNode==null || tv_Source.SelectedNode==tv_Source.Nodes[0])
				{
					MessageBox.Show("请选择正确的数据源。");
					// Setting None keeps the dialog open after the message.
					this.DialogResult=DialogResult.None;
				}  
				else
				{
					//Determine whether the database connection is successful or not
					XmlNode xn=xmldoc.SelectSingleNode("/root/source/sourceItem[@name='"+tv_Source.SelectedNode.Text.ToString()+"']");
					driver=xn.Attributes["sourcetype"].Value.ToString();
					server=xn.SelectSingleNode("server").InnerText.ToString();
					database=xn.SelectSingleNode("database").InnerText.ToString();
					user=xn.SelectSingleNode("user").InnerText.ToString();
					password=xn.SelectSingleNode("password").InnerText.ToString();
					bool flag=utility.CreateConn(driver,server,database,user,password);
					if(flag)
					{
						MessageBox.Show("测试连接成功。");
						this.DialogResult=DialogResult.None;
					}
					else
					{
						MessageBox.Show("测试连接失败。");
						this.DialogResult=DialogResult.None;
					}
				}
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message);
			}	
		}
		#endregion

		private void bt_Next_Click(object sender, System.EventArgs e)
		{
			// The control in tp_Target shows which step is current: pl_Target is step one and
			// pl_Target_Create is step two.
			if(this.tp_Target.Controls[0] == pl_Target)
			{
				if(tv_Source.SelectedNode==null || tv_Source.SelectedNode==tv_Source.Nodes[0])
				{
					MessageBox.Show("请先选择有效的数据源。");
					this.DialogResult=DialogResult.None;
					return;
				}
				// RemoveAt(0) relies on the panel being the only control in the page.
				this.tp_Target.Controls.RemoveAt(0);
				this.tp_Target.Controls.Add(this.pl_Target_Create);
				this.tp_Target.Text="生成目标对象";
		
				this.bt_Next.Enabled=false;
				this.bt_Pre.Enabled=true;


				try
				{
					//Determines whether the database connection is successful or not
					XmlNode xn=xmldoc.SelectSingleNode("root/source/sourceItem[@id='"+this.tv_Source.SelectedNode.Tag.ToString()+"']");
					driver=xn.Attributes["sourcetype"].Value.ToString();
					server=xn.SelectSingleNode("server").InnerText.ToString();
					database=xn.SelectSingleNode("database").InnerText.ToString();
					user=xn.SelectSingleNode("user").InnerText.ToString();
					password=xn.SelectSingleNode("password").InnerText.ToString();
					bool flag=utility.CreateConn(driver,server,database,user,password);
					// When CreateConn returns false, the table list is emptied and not queried.
					if(flag)
					{
						connection=utility.Connection;
					}
					else
					{
						// When CreateConn fails, the panel has already switched to step two, so
						// the user sees an empty table tree.
						tv_Target_Table.Nodes.Clear();
						MessageBox.Show("测试连接失败。");
						return;
					}
				
					// The tree is rebuilt on each pass through Next, but the relation grid is not
					// cleared, so pairs chosen earlier remain.
					tv_Target_Table.Nodes.Clear();
					GetTableViewList(driver,connection,database,user);
				}
				catch(Exception ee)
				{
					MessageBox.Show(ee.Message);
				}

			}
		}

		private void bt_Pre_Click(object sender, System.EventArgs e)
		{
			// Reverses bt_Next_Click's panel swap and keeps the entered selections.
			if(this.tp_Target.Controls[0] == pl_Target_Create)
			{
				this.tp_Target.Controls.RemoveAt(0);
				this.tp_Target.Controls.Add(this.pl_Target);
				this.tp_Target.Text="数据目标";
		
				this.bt_Next.Enabled=true;
				this.bt_Pre.Enabled=false;

			}
		}


		/// <summary>
		/// Relational (name, type) grid style settings
		/// </summary>
		/// <param name="datagrid"></param>
		/// <param name="tablename"></param>
		public void Relation_TableStyle(System.Windows.Forms.DataGrid datagrid,string tablename)
		{
			// Builds a read-only two-column style and replaces any existing styles on the grid.
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.GridLineColor=Color.LightGray;            
			ts1.PreferredRowHeight=17;      
			ts1.RowHeaderWidth=17;
			// Must equal the bound DataTable's TableName, otherwise the grid ignores the style.
			ts1.MappingName = tablename;
			ts1.HeaderFont=new Font("Verdana",8,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,134);
			ts1.ColumnHeadersVisible=true;
			ts1.RowHeadersVisible=true;
			ts1.ReadOnly=true;

			CommonLib.DataGridNewLabelColumn statuscol = new CommonLib.DataGridNewLabelColumn();
			statuscol.MappingName="目标表";
			statuscol.HeaderText="目标表";
			statuscol.Width=100;statuscol.BorderStyle=BorderStyle.FixedSingle;
			statuscol.ForeColor=Color.Black;
			statuscol.BackColor=Color.White;
			statuscol.Font=new Font("Verdana",8,FontStyle.Regular,GraphicsUnit.Point,134);

			CommonLib.DataGridNewLabelColumn typecol = new CommonLib.DataGridNewLabelColumn();
			typecol.MappingName="目标字段";
			typecol.HeaderText="目标字段";
			// The second column fills the rest of the grid width; for example, 216 minus 100 gives
			// 116.
			typecol.Width=this.dg_Relation.Width-statuscol.Width;typecol.BorderStyle=BorderStyle.FixedSingle;
			typecol.ForeColor=Color.Black;
			typecol.BackColor=Color.White;
			typecol.Font=new Font("Verdana",8,FontStyle.Regular,GraphicsUnit.Point,134);
			ts1.GridColumnStyles.Add(statuscol);
			ts1.GridColumnStyles.Add(typecol);
			datagrid.TableStyles.Clear();
			datagrid.TableStyles.Add(ts1);
		}


		#region The target table area
		/// <summary>
		/// Setting Checked on each child raises AfterCheck with Action Unknown, so those calls skip
		/// the cascade but still run the parent-sync logic.
		/// </summary>
		private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked) 
		{
			foreach(TreeNode node in treeNode.Nodes) 
			{
				node.Checked = nodeChecked;
				if(node.Nodes.Count> 0) 
				{
					// If the current node has child nodes, then the recursive call
					this.CheckAllChildNodes(node, nodeChecked);
				}
			}
		}
		#endregion

		private void tv_Target_Table_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Unknown marks a change made in code, so only user clicks or keys cascade to
			// children, which avoids re-entrant cascades.
			if(e.Action != TreeViewAction.Unknown) 
			{
				tv_Target_Table.SelectedNode=e.Node;
				if(e.Node.Nodes.Count> 0) 
				{
					//Recursive call
					CheckAllChildNodes(e.Node, e.Node.Checked);
				}				
			}			
			// Unchecking a column unchecks its table only when no sibling stays checked. For
			// example, with columns A and B both checked, unchecking A leaves k=1 and the table
			// stays checked; unchecking B next gives k=0.
			if(e.Node.Checked==false)
			{
				int k=0;
				if(e.Node.Tag.ToString()=="C")
				{
					for(int j=0;j<e.Node.Parent.Nodes.Count;j++)
					{
						if(e.Node.Parent.Nodes[j].Checked==true)
						{
							k++;
						}
					}
					if(k==0)
					{
						e.Node.Parent.Checked=false;
					}
				}
			}
			else if(e.Node.Checked==true)
			{
				int h=0;
				// Checking a column checks its table once no sibling is unchecked. Table nodes
				// carry Tag "T", so the parent update triggered here does not cascade further.
				if(e.Node.Tag.ToString()=="C")
				{
					for(int j=0;j<e.Node.Parent.Nodes.Count;j++)
					{
						if(e.Node.Parent.Nodes[j].Checked==false)
						{
							h++;
						}
					}
					if(h==0)
					{
						e.Node.Parent.Checked=true;
					}
				}
			}
		}


		/// <summary>
		/// Selected target table fields
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_Sel_One_Click(object sender, System.EventArgs e)
		{
			if(tv_Target_Table.SelectedNode!=null)
			{
				// For a checked table node, every column under it is added, whatever each column's
				// own check state.
				if(tv_Target_Table.SelectedNode.Tag.ToString()=="T")
				{
					if(tv_Target_Table.SelectedNode.Checked==true)
					{
						foreach(TreeNode tncolumn in tv_Target_Table.SelectedNode.Nodes)
						{
							int i=0;
							DataTable dt=new DataTable();
							dt=(DataTable)dg_Relation.DataSource;
							for(int j=0;j<dt.Rows.Count;j++)
							{
								// Counts grid rows with the same table/column pair, so a pair is
								// added at most once.
								if(dt.Rows[j][0].ToString()==tncolumn.Parent.Text && dt.Rows[j][1].ToString()==tncolumn.Text)
								{
									i++;
								}
							}
							if(i==0)
							{
								DataRow dr=dt.NewRow();
								dr[0]=tncolumn.Parent.Text;
								dr[1]=tncolumn.Text;
								dt.Rows.Add(dr);
							}
						}
					}
					else if(tv_Target_Table.SelectedNode.Checked==false)
					{
						MessageBox.Show("您没有勾选要选择的项。");
						return;
					}
				}
				else if(tv_Target_Table.SelectedNode.Tag.ToString()=="C")
				{
					// An unchecked column node is ignored without a message.
					if(tv_Target_Table.SelectedNode.Checked==true)
					{
						int i=0;
						DataTable dt=new DataTable();
						// The new DataTable is replaced at once; rows go into the bound table, so
						// the grid shows them.
						dt=(DataTable)dg_Relation.DataSource;
						for(int j=0;j<dt.Rows.Count;j++)
						{
							if(dt.Rows[j][0].ToString()==tv_Target_Table.SelectedNode.Parent.Text && dt.Rows[j][1].ToString()==tv_Target_Table.SelectedNode.Text)
							{
								i++;
							}
						}
						if(i==0)
						{
							DataRow dr=dt.NewRow();
							dr[0]=tv_Target_Table.SelectedNode.Parent.Text;
							dr[1]=tv_Target_Table.SelectedNode.Text;
							dt.Rows.Add(dr);
						}
					}
				}
			}
			else
			{
				MessageBox.Show("您没有选择任何项。");
				return;
			}			
		}
		/// <summary>
		/// Selected all target table fields
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_Sel_All_Click(object sender, System.EventArgs e)
		{
			// Adds every checked column of every table, skipping pairs already in the grid; the
			// check state of table nodes is not consulted.
			foreach(TreeNode tntable in tv_Target_Table.Nodes)
			{
				foreach(TreeNode tncolumn in tntable.Nodes)
				{
					if(tncolumn.Checked==true)
					{
						int i=0;
						DataTable dt=new DataTable();
						dt=(DataTable)dg_Relation.DataSource;
						for(int j=0;j<dt.Rows.Count;j++)
						{
							if(dt.Rows[j][0].ToString()==tntable.Text && dt.Rows[j][1].ToString()==tncolumn.Text)
							{
								i++;
							}
						}
						if(i==0)
						{
							DataRow dr=dt.NewRow();
							dr[0]=tntable.Text;
							dr[1]=tncolumn.Text;
							dt.Rows.Add(dr);
						}
					}
				}
			}		
		}
		/// <summary>
		/// Removing a table object field
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_Del_One_Click(object sender, System.EventArgs e)
		{
			// CurrentRowIndex is -1 when the grid has no current row. The delete goes through
			// DefaultView so the index matches the displayed order, and a row still in the Added
			// state is removed outright.
			if(dg_Relation.CurrentRowIndex>=0)
			{
				((DataTable)this.dg_Relation.DataSource).DefaultView[this.dg_Relation.CurrentRowIndex].Delete();
			}
		}
		/// <summary>
		/// Remove all selected table fields
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_Del_All_Click(object sender, System.EventArgs e)
		{
			((DataTable)this.dg_Relation.DataSource).Rows.Clear();		
		}

		/// <summary>
		/// Lists all the schema names of the tables in the database
		/// </summary>
		/// <param name="driver"></param>
		/// <param name="connection"></param>
		/// <param name="database"></param>
		/// <param name="user"></param>
		public void GetTableViewList(string driver,IDbConnection connection,string database,string user)
		{
			DataTable dtname = new DataTable();
			DataTable dtcolumn = new DataTable();
			// Doubling apostrophes keeps the user name inside the quoted SQL literal; a null user
			// gives an empty name.
			string safeuser = this.user==null ? "" : this.user.Replace("'","''");
			// Joins each login to its database user and to the objects that user owns, keeping
			// only type 'U' user tables, sorted by name.
			string TABLES_2K = "select c.type as type,c.name as name "+ 
				" from master.dbo.syslogins a,sysusers b,sysobjects c "+
				" where a.sid = b.sid and b.uid = c.uid "+
				"   and a.name = '"+safeuser+"' and c.type in ('U') "+ 
				" order by c.type,c.name ";
			// Adds syscolumns, ordered by colid so columns appear in definition order, and drops
			// names starting with '@'.
			string TABLES_2K_COL = "select c.type as type,c.name as name,d.name as colname "+ 
				" from master.dbo.syslogins a,sysusers b,sysobjects c,syscolumns d "+
				" where a.sid = b.sid and b.uid = c.uid and c.id = d.id "+
				"   and a.name = '"+safeuser+"' and c.type in ('U') "+
				"    and substring(d.name,1,1) != '@' "+ 
				" order by c.type,c.name,d.colid ";
			// The queries use the form's own fields rather than this method's parameters.
			dtname=forminit.Sql_Select(this.driver,this.connection,this.database,this.user,TABLES_2K);//Get all the tables under the current database name
			dtcolumn=forminit.Sql_Select(this.driver,this.connection,this.database,this.user,TABLES_2K_COL);//Get all the tables under the current database column name

			foreach(DataRow dr in dtname.Rows)
			{
				TreeNode objTreeNode = new TreeNode();
				objTreeNode.Text=dr[1].ToString();
				objTreeNode.Tag="T";
				objTreeNode.ImageIndex=0;
				objTreeNode.SelectedImageIndex=0;
				this.tv_Target_Table.Nodes.Add(objTreeNode);
				objTreeNode.Expand();
				// Scans every column row for each table. For example, 3 tables and 30 column rows
				// give 90 comparisons. Table nodes use image 0 and column nodes image 2 of
				// il_Import_Export.
				foreach(DataRow dr1 in dtcolumn.Rows)
				{
					if(dr1[1].ToString()==dr[1].ToString())
					{
						TreeNode objTreeNodec = new TreeNode(dr1[2].ToString());
						objTreeNodec.Tag="C";
						objTreeNodec.ImageIndex=2;
						objTreeNodec.SelectedImageIndex=2;
						objTreeNode.Nodes.Add(objTreeNodec);
					}
				}								
			}
		}

		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			//Object name can not be empty
			if(tb_Target_Name.Text.Trim().ToString()=="")
			{
				MessageBox.Show("名称不能为空");
				// None keeps the dialog open, because the button's DialogResult would otherwise
				// close it.
				this.DialogResult=DialogResult.None;
				return;
			}
			// A table name is required only in new-table mode; old-table mode can save an empty
			// name.
			if(rb_New.Checked==true && this.tb_Table_Name.Text.Trim()=="" )
			{
				MessageBox.Show("请填写新建表的名称");
				this.DialogResult=DialogResult.None;
				return;
			}
			//The source table can not be empty
			if(tv_Source.SelectedNode==null || tv_Source.SelectedNode==tv_Source.Nodes[0])
			{
				MessageBox.Show(this,"请选择有效的数据源。");
				this.DialogResult=DialogResult.None;
				return;
			}
			shape.Name=tb_Target_Name.Text.Trim().ToString();
			// Clearing first means the shape always ends up with exactly one source and one target
			// element from this save.
			shape.Xmldefine.Clear();

			// The elements are created by xmldoc but not appended to it; they exist only in
			// Xmldefine.
			XmlElement xesource=xmldoc.CreateElement("source");
			// rid is the sourceItem id that the Load handler matches against node Tags.
			xesource.SetAttribute("rid",tv_Source.SelectedNode.Tag.ToString());
			xesource.SetAttribute("name",tv_Source.SelectedNode.Text.ToString());
			shape.Xmldefine.Add(xesource);

			XmlElement xetarget=xmldoc.CreateElement("target");
			if(this.rb_New.Checked==true)
			{
				xetarget.SetAttribute("tabletype","new");
				xetarget.SetAttribute("tablename",this.tb_Table_Name.Text);
			}
			else
			{
				xetarget.SetAttribute("tabletype","old");
				xetarget.SetAttribute("tablename",this.tb_Table_Name.Text);
			}

			// The two load-mode radio buttons share a group, so exactly one value is written.
			if(this.rb_Append.Checked==true)
			{
				xetarget.SetAttribute("adddatatype","append");
			}
			else
			{
				xetarget.SetAttribute("adddatatype","replace");
			}

			// Each grid row becomes a relation child of target, in the grid's row order, which is
			// what the Load handler reads back.
			foreach(DataRow dr in ((DataTable)this.dg_Relation.DataSource).Rows)
			{
				XmlElement xerelation=xmldoc.CreateElement("relation");
				xerelation.SetAttribute("targettable",dr[0].ToString());
				xerelation.SetAttribute("targetcolumn",dr[1].ToString());
				xetarget.AppendChild(xerelation);
			}
			shape.Xmldefine.Add(xetarget);
		}

		private void rb_New_CheckedChanged(object sender, System.EventArgs e)
		{
			// The table-name box is editable only in new-table mode; the event also fires when
			// rb_Old is chosen, because that clears rb_New.
			if(this.rb_New.Checked==true)
			{
				this.tb_Table_Name.Enabled=true;
			}
			else
			{
				this.tb_Table_Name.Enabled=false;
			}
		}

	}
}
