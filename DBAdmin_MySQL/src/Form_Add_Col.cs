/*
 * Shows a dialog that adds one column to an existing table, using an open connection handed in by
 * the caller. On load it fills the read-only table and owner boxes. It then queries the system
 * tables for the available data types with their lengths, and for named defaults, and binds each
 * result to a combo box. Choosing a type turns the identity and precision controls on or off and
 * copies that type's length from the cached type table. OK builds an ALTER TABLE ... ADD statement
 * with helpers on Form_Add_Table and runs it through the shared SQL_Form_Init helper, closing the
 * dialog only when it succeeds.
 */
#region 引用命名空间
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using DBAdmin_Oracle;
#endregion

namespace DBAdmin_MySQL
{
	/// <summary>
	/// Form_Add_Col 添加字段
	/// </summary>
	public class Form_Add_Col : System.Windows.Forms.Form
	{
		#region 声明窗体控件变量
		private System.Windows.Forms.Label lb_Table_Owner;
		private System.Windows.Forms.TextBox tb_Table_Owner;
		private System.Windows.Forms.Label lb_Col_Name;
		private System.Windows.Forms.TextBox tb_Col_Name;
		private System.Windows.Forms.Label lb_Null;
		private System.Windows.Forms.Label lb_Col_Type;
		private System.Windows.Forms.ComboBox cbb_Col_Type;
		private System.Windows.Forms.Label lb_Col_Len;
		private System.Windows.Forms.TextBox tb_Col_Len;
		private System.Windows.Forms.Label lb_Col_Desc;
		private System.Windows.Forms.TextBox tb_Col_Desc;
		private System.Windows.Forms.Label lb_Col_Default;
		private System.Windows.Forms.ComboBox cbb_Col_Default;
		private System.Windows.Forms.Label lb_Col_Prec;
		private System.Windows.Forms.TextBox tb_Prec;
		private System.Windows.Forms.Label lb_Col_Scale;
		private System.Windows.Forms.TextBox tb_Scale;
		private System.Windows.Forms.Label lb_Seed;
		private System.Windows.Forms.Label lb_Init;
		private System.Windows.Forms.TextBox tb_Init;
		private System.Windows.Forms.Label lb_Increment;
		private System.Windows.Forms.TextBox tb_Increment;
		private System.Windows.Forms.Button bt_Col_OK;
		private System.Windows.Forms.Button bt_Col_Cancel;
		private System.Windows.Forms.Button bt_Col_Commit;
		private System.Windows.Forms.Button bt_Col_Help;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tp_Col;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton rb_Null_N;
		private System.Windows.Forms.RadioButton rb_Null_Y;
		private System.Windows.Forms.Label lb_Table_Name;
		private System.Windows.Forms.TextBox tb_Table_Name;
		private System.Windows.Forms.RadioButton rb_Seed_N;
		private System.Windows.Forms.RadioButton rb_Seed_Y;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Runs every query and statement of this form. It is always called with the driver,
		/// connection, database and user fields below.
		/// </summary>
		private SQL_Form_Init forminit;
		private System.ComponentModel.Container components = null;
		#endregion

		#region 子窗体初始化变量
		/// <summary>
		/// Driver, database and user are passed unchanged to each forminit call. Tablename is both
		/// shown in the form and quoted into the ALTER statement.
		/// </summary>
		private string driver;
		private string database;
		private string user;
		private string tablename;
		#endregion

		#region 声明子窗体数据运行变量
		private IDbConnection connection = null;
		/// <summary>
		/// Cache of the type query result: column 0 is the display name, column 1 the length. It
		/// starts as an empty table, so the type handler loops over nothing until Load replaces it.
		/// </summary>
		DataTable typeLen;
		#endregion

		#region 子窗体初始化模块
		/// <summary>
		/// The connection is only kept for queries. Dispose does not release it.
		/// </summary>
		public Form_Add_Col(string driver,IDbConnection connection,string database,string user,string tablename)
		{
			// Builds and wires the controls first. The fields are assigned after it, and the
			// handlers read them only once the form loads.
			InitializeComponent();
			this.driver = driver;
			this.database = database;
			this.user = user;
			this.tablename = tablename;
			typeLen = new DataTable();
			this.connection = connection;
			forminit = new SQL_Form_Init();
		}
		#endregion

		#region 释放程序占用的资源
		protected override void Dispose( bool disposing )
		{
			if( disposing )	{ if(components != null){ components.Dispose();	}}
			base.Dispose( disposing );
		}
		#endregion

		#region 初始化窗体控件
		/// <summary>
		/// Designer layout: every input control sits on the single tab page and the four buttons
		/// sit on the form. Identity starts at "No" and nullable at "Yes". Handlers are wired for
		/// Load, the type combo box, the identity "Yes" button, OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.lb_Table_Owner = new System.Windows.Forms.Label();
			this.tb_Table_Owner = new System.Windows.Forms.TextBox();
			this.lb_Col_Name = new System.Windows.Forms.Label();
			this.tb_Col_Name = new System.Windows.Forms.TextBox();
			this.lb_Null = new System.Windows.Forms.Label();
			this.lb_Col_Type = new System.Windows.Forms.Label();
			this.cbb_Col_Type = new System.Windows.Forms.ComboBox();
			this.lb_Col_Len = new System.Windows.Forms.Label();
			this.tb_Col_Len = new System.Windows.Forms.TextBox();
			this.lb_Col_Desc = new System.Windows.Forms.Label();
			this.tb_Col_Desc = new System.Windows.Forms.TextBox();
			this.lb_Col_Default = new System.Windows.Forms.Label();
			this.cbb_Col_Default = new System.Windows.Forms.ComboBox();
			this.lb_Col_Prec = new System.Windows.Forms.Label();
			this.tb_Prec = new System.Windows.Forms.TextBox();
			this.lb_Col_Scale = new System.Windows.Forms.Label();
			this.tb_Scale = new System.Windows.Forms.TextBox();
			this.lb_Seed = new System.Windows.Forms.Label();
			this.lb_Init = new System.Windows.Forms.Label();
			this.tb_Init = new System.Windows.Forms.TextBox();
			this.lb_Increment = new System.Windows.Forms.Label();
			this.tb_Increment = new System.Windows.Forms.TextBox();
			this.bt_Col_OK = new System.Windows.Forms.Button();
			this.bt_Col_Cancel = new System.Windows.Forms.Button();
			this.bt_Col_Commit = new System.Windows.Forms.Button();
			this.bt_Col_Help = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tp_Col = new System.Windows.Forms.TabPage();
			this.lb_Table_Name = new System.Windows.Forms.Label();
			this.tb_Table_Name = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rb_Seed_N = new System.Windows.Forms.RadioButton();
			this.rb_Seed_Y = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rb_Null_N = new System.Windows.Forms.RadioButton();
			this.rb_Null_Y = new System.Windows.Forms.RadioButton();
			this.tabControl1.SuspendLayout();
			this.tp_Col.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// lb_Table_Owner
			// 
			this.lb_Table_Owner.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Table_Owner.Location = new System.Drawing.Point(264, 12);
			this.lb_Table_Owner.Name = "lb_Table_Owner";
			this.lb_Table_Owner.Size = new System.Drawing.Size(72, 16);
			this.lb_Table_Owner.TabIndex = 2;
			this.lb_Table_Owner.Text = "所  有 者：";
			// 
			// tb_Table_Owner
			// 
			this.tb_Table_Owner.Location = new System.Drawing.Point(336, 10);
			this.tb_Table_Owner.Name = "tb_Table_Owner";
			this.tb_Table_Owner.Size = new System.Drawing.Size(152, 22);
			this.tb_Table_Owner.TabIndex = 3;
			this.tb_Table_Owner.Text = "";
			// 
			// lb_Col_Name
			// 
			this.lb_Col_Name.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Col_Name.Location = new System.Drawing.Point(16, 40);
			this.lb_Col_Name.Name = "lb_Col_Name";
			this.lb_Col_Name.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Name.TabIndex = 4;
			this.lb_Col_Name.Text = "字  段 名：";
			// 
			// tb_Col_Name
			// 
			this.tb_Col_Name.Location = new System.Drawing.Point(88, 40);
			this.tb_Col_Name.Name = "tb_Col_Name";
			this.tb_Col_Name.Size = new System.Drawing.Size(152, 22);
			this.tb_Col_Name.TabIndex = 5;
			this.tb_Col_Name.Text = "";
			// 
			// lb_Null
			// 
			this.lb_Null.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Null.Location = new System.Drawing.Point(264, 40);
			this.lb_Null.Name = "lb_Null";
			this.lb_Null.Size = new System.Drawing.Size(72, 16);
			this.lb_Null.TabIndex = 6;
			this.lb_Null.Text = "是否可空：";
			// 
			// lb_Col_Type
			// 
			this.lb_Col_Type.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Col_Type.Location = new System.Drawing.Point(16, 72);
			this.lb_Col_Type.Name = "lb_Col_Type";
			this.lb_Col_Type.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Type.TabIndex = 9;
			this.lb_Col_Type.Text = "数据类型：";
			// 
			// cbb_Col_Type
			// 
			this.cbb_Col_Type.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbb_Col_Type.Location = new System.Drawing.Point(88, 72);
			this.cbb_Col_Type.Name = "cbb_Col_Type";
			this.cbb_Col_Type.Size = new System.Drawing.Size(152, 20);
			this.cbb_Col_Type.TabIndex = 10;
			this.cbb_Col_Type.SelectedIndexChanged += new System.EventHandler(this.cbb_Col_Type_SelectedIndexChanged);
			// 
			// lb_Col_Len
			// 
			this.lb_Col_Len.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Col_Len.Location = new System.Drawing.Point(264, 72);
			this.lb_Col_Len.Name = "lb_Col_Len";
			this.lb_Col_Len.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Len.TabIndex = 11;
			this.lb_Col_Len.Text = "长      度：";
			// 
			// tb_Col_Len
			// 
			this.tb_Col_Len.Location = new System.Drawing.Point(336, 72);
			this.tb_Col_Len.Name = "tb_Col_Len";
			this.tb_Col_Len.Size = new System.Drawing.Size(152, 22);
			this.tb_Col_Len.TabIndex = 12;
			this.tb_Col_Len.Text = "";
			// 
			// lb_Col_Desc
			// 
			this.lb_Col_Desc.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Col_Desc.Location = new System.Drawing.Point(16, 102);
			this.lb_Col_Desc.Name = "lb_Col_Desc";
			this.lb_Col_Desc.Size = new System.Drawing.Size(72, 18);
			this.lb_Col_Desc.TabIndex = 13;
			this.lb_Col_Desc.Text = "字段描述：";
			// 
			// tb_Col_Desc
			// 
			this.tb_Col_Desc.Location = new System.Drawing.Point(88, 102);
			this.tb_Col_Desc.Name = "tb_Col_Desc";
			this.tb_Col_Desc.Size = new System.Drawing.Size(400, 22);
			this.tb_Col_Desc.TabIndex = 14;
			this.tb_Col_Desc.Text = "";
			// 
			// lb_Col_Default
			// 
			this.lb_Col_Default.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Col_Default.Location = new System.Drawing.Point(16, 134);
			this.lb_Col_Default.Name = "lb_Col_Default";
			this.lb_Col_Default.Size = new System.Drawing.Size(72, 18);
			this.lb_Col_Default.TabIndex = 15;
			this.lb_Col_Default.Text = "默  认 值：";
			// 
			// cbb_Col_Default
			// 
			this.cbb_Col_Default.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbb_Col_Default.Location = new System.Drawing.Point(88, 134);
			this.cbb_Col_Default.Name = "cbb_Col_Default";
			this.cbb_Col_Default.Size = new System.Drawing.Size(400, 20);
			this.cbb_Col_Default.TabIndex = 16;
			// 
			// lb_Col_Prec
			// 
			this.lb_Col_Prec.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Col_Prec.Location = new System.Drawing.Point(16, 166);
			this.lb_Col_Prec.Name = "lb_Col_Prec";
			this.lb_Col_Prec.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Prec.TabIndex = 17;
			this.lb_Col_Prec.Text = "精      度：";
			// 
			// tb_Prec
			// 
			this.tb_Prec.Location = new System.Drawing.Point(88, 164);
			this.tb_Prec.Name = "tb_Prec";
			this.tb_Prec.Size = new System.Drawing.Size(152, 22);
			this.tb_Prec.TabIndex = 18;
			this.tb_Prec.Text = "";
			// 
			// lb_Col_Scale
			// 
			this.lb_Col_Scale.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Col_Scale.Location = new System.Drawing.Point(264, 166);
			this.lb_Col_Scale.Name = "lb_Col_Scale";
			this.lb_Col_Scale.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Scale.TabIndex = 19;
			this.lb_Col_Scale.Text = "小  数 位：";
			// 
			// tb_Scale
			// 
			this.tb_Scale.Location = new System.Drawing.Point(336, 164);
			this.tb_Scale.Name = "tb_Scale";
			this.tb_Scale.Size = new System.Drawing.Size(152, 22);
			this.tb_Scale.TabIndex = 20;
			this.tb_Scale.Text = "";
			// 
			// lb_Seed
			// 
			this.lb_Seed.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Seed.Location = new System.Drawing.Point(16, 198);
			this.lb_Seed.Name = "lb_Seed";
			this.lb_Seed.Size = new System.Drawing.Size(72, 16);
			this.lb_Seed.TabIndex = 21;
			this.lb_Seed.Text = "是否标识：";
			// 
			// lb_Init
			// 
			this.lb_Init.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Init.Location = new System.Drawing.Point(16, 230);
			this.lb_Init.Name = "lb_Init";
			this.lb_Init.Size = new System.Drawing.Size(72, 23);
			this.lb_Init.TabIndex = 24;
			this.lb_Init.Text = "标识种子：";
			// 
			// tb_Init
			// 
			this.tb_Init.Location = new System.Drawing.Point(88, 228);
			this.tb_Init.Name = "tb_Init";
			this.tb_Init.Size = new System.Drawing.Size(152, 22);
			this.tb_Init.TabIndex = 25;
			this.tb_Init.Text = "";
			// 
			// lb_Increment
			// 
			this.lb_Increment.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Increment.Location = new System.Drawing.Point(16, 262);
			this.lb_Increment.Name = "lb_Increment";
			this.lb_Increment.Size = new System.Drawing.Size(72, 16);
			this.lb_Increment.TabIndex = 26;
			this.lb_Increment.Text = "递  增 量：";
			// 
			// tb_Increment
			// 
			this.tb_Increment.Location = new System.Drawing.Point(88, 260);
			this.tb_Increment.Name = "tb_Increment";
			this.tb_Increment.Size = new System.Drawing.Size(152, 22);
			this.tb_Increment.TabIndex = 27;
			this.tb_Increment.Text = "";
			// 
			// bt_Col_OK
			// 
			this.bt_Col_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_OK.Location = new System.Drawing.Point(240, 352);
			this.bt_Col_OK.Name = "bt_Col_OK";
			this.bt_Col_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_Col_OK.TabIndex = 30;
			this.bt_Col_OK.Tag = "1";
			this.bt_Col_OK.Text = "确 定";
			this.bt_Col_OK.Click += new System.EventHandler(this.bt_Col_OK_Click);
			// 
			// bt_Col_Cancel
			// 
			this.bt_Col_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Col_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Cancel.Location = new System.Drawing.Point(312, 352);
			this.bt_Col_Cancel.Name = "bt_Col_Cancel";
			this.bt_Col_Cancel.Size = new System.Drawing.Size(64, 23);
			this.bt_Col_Cancel.TabIndex = 31;
			this.bt_Col_Cancel.Tag = "2";
			this.bt_Col_Cancel.Text = "取 消";
			this.bt_Col_Cancel.Click += new System.EventHandler(this.bt_Col_Cancel_Click);
			// 
			// bt_Col_Commit
			// 
			this.bt_Col_Commit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Commit.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Commit.Location = new System.Drawing.Point(384, 352);
			this.bt_Col_Commit.Name = "bt_Col_Commit";
			this.bt_Col_Commit.Size = new System.Drawing.Size(64, 23);
			this.bt_Col_Commit.TabIndex = 32;
			this.bt_Col_Commit.Tag = "3";
			this.bt_Col_Commit.Text = "应 用";
			// 
			// bt_Col_Help
			// 
			this.bt_Col_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Help.Location = new System.Drawing.Point(456, 352);
			this.bt_Col_Help.Name = "bt_Col_Help";
			this.bt_Col_Help.Size = new System.Drawing.Size(64, 23);
			this.bt_Col_Help.TabIndex = 33;
			this.bt_Col_Help.Tag = "4";
			this.bt_Col_Help.Text = "帮 助";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tp_Col);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(512, 336);
			this.tabControl1.TabIndex = 34;
			// 
			// tp_Col
			// 
			this.tp_Col.Controls.Add(this.lb_Table_Name);
			this.tp_Col.Controls.Add(this.tb_Table_Name);
			this.tp_Col.Controls.Add(this.lb_Col_Name);
			this.tp_Col.Controls.Add(this.tb_Col_Name);
			this.tp_Col.Controls.Add(this.lb_Col_Type);
			this.tp_Col.Controls.Add(this.cbb_Col_Type);
			this.tp_Col.Controls.Add(this.lb_Seed);
			this.tp_Col.Controls.Add(this.lb_Init);
			this.tp_Col.Controls.Add(this.lb_Increment);
			this.tp_Col.Controls.Add(this.lb_Col_Desc);
			this.tp_Col.Controls.Add(this.lb_Col_Default);
			this.tp_Col.Controls.Add(this.lb_Col_Prec);
			this.tp_Col.Controls.Add(this.tb_Init);
			this.tp_Col.Controls.Add(this.tb_Increment);
			this.tp_Col.Controls.Add(this.tb_Col_Desc);
			this.tp_Col.Controls.Add(this.cbb_Col_Default);
			this.tp_Col.Controls.Add(this.tb_Prec);
			this.tp_Col.Controls.Add(this.groupBox3);
			this.tp_Col.Controls.Add(this.lb_Table_Owner);
			this.tp_Col.Controls.Add(this.lb_Null);
			this.tp_Col.Controls.Add(this.lb_Col_Len);
			this.tp_Col.Controls.Add(this.tb_Table_Owner);
			this.tp_Col.Controls.Add(this.groupBox4);
			this.tp_Col.Controls.Add(this.tb_Col_Len);
			this.tp_Col.Controls.Add(this.lb_Col_Scale);
			this.tp_Col.Controls.Add(this.tb_Scale);
			this.tp_Col.Location = new System.Drawing.Point(4, 21);
			this.tp_Col.Name = "tp_Col";
			this.tp_Col.Size = new System.Drawing.Size(504, 311);
			this.tp_Col.TabIndex = 0;
			this.tp_Col.Text = " 常规";
			// 
			// lb_Table_Name
			// 
			this.lb_Table_Name.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Table_Name.Location = new System.Drawing.Point(16, 12);
			this.lb_Table_Name.Name = "lb_Table_Name";
			this.lb_Table_Name.Size = new System.Drawing.Size(72, 16);
			this.lb_Table_Name.TabIndex = 0;
			this.lb_Table_Name.Text = "表      名：";
			// 
			// tb_Table_Name
			// 
			this.tb_Table_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Table_Name.Location = new System.Drawing.Point(88, 10);
			this.tb_Table_Name.Name = "tb_Table_Name";
			this.tb_Table_Name.Size = new System.Drawing.Size(152, 22);
			this.tb_Table_Name.TabIndex = 1;
			this.tb_Table_Name.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rb_Seed_N);
			this.groupBox3.Controls.Add(this.rb_Seed_Y);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(88, 188);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(152, 32);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			// 
			// rb_Seed_N
			// 
			this.rb_Seed_N.Checked = true;
			this.rb_Seed_N.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Seed_N.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Seed_N.Location = new System.Drawing.Point(88, 12);
			this.rb_Seed_N.Name = "rb_Seed_N";
			this.rb_Seed_N.Size = new System.Drawing.Size(32, 16);
			this.rb_Seed_N.TabIndex = 5;
			this.rb_Seed_N.TabStop = true;
			this.rb_Seed_N.Text = "否";
			// 
			// rb_Seed_Y
			// 
			this.rb_Seed_Y.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Seed_Y.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Seed_Y.Location = new System.Drawing.Point(32, 12);
			this.rb_Seed_Y.Name = "rb_Seed_Y";
			this.rb_Seed_Y.Size = new System.Drawing.Size(32, 16);
			this.rb_Seed_Y.TabIndex = 4;
			this.rb_Seed_Y.Text = "是";
			this.rb_Seed_Y.CheckedChanged += new System.EventHandler(this.rb_Seed_Y_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.rb_Null_N);
			this.groupBox4.Controls.Add(this.rb_Null_Y);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(336, 32);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(152, 32);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.TabStop = false;
			// 
			// rb_Null_N
			// 
			this.rb_Null_N.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Null_N.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Null_N.Location = new System.Drawing.Point(96, 12);
			this.rb_Null_N.Name = "rb_Null_N";
			this.rb_Null_N.Size = new System.Drawing.Size(40, 16);
			this.rb_Null_N.TabIndex = 1;
			this.rb_Null_N.Text = "否";
			// 
			// rb_Null_Y
			// 
			this.rb_Null_Y.Checked = true;
			this.rb_Null_Y.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Null_Y.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Null_Y.Location = new System.Drawing.Point(40, 12);
			this.rb_Null_Y.Name = "rb_Null_Y";
			this.rb_Null_Y.Size = new System.Drawing.Size(32, 16);
			this.rb_Null_Y.TabIndex = 0;
			this.rb_Null_Y.TabStop = true;
			this.rb_Null_Y.Text = "是";
			// 
			// Form_Add_Col
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			this.ClientSize = new System.Drawing.Size(530, 383);
			this.Controls.Add(this.bt_Col_Help);
			this.Controls.Add(this.bt_Col_Commit);
			this.Controls.Add(this.bt_Col_Cancel);
			this.Controls.Add(this.bt_Col_OK);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Add_Col";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加字段";
			this.Load += new System.EventHandler(this.Form_Add_Col_Load);
			this.tabControl1.ResumeLayout(false);
			this.tp_Col.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 加载窗体
		private void Form_Add_Col_Load(object sender, System.EventArgs e)
		{
			// Table name and owner are read-only. The white background keeps the disabled boxes
			// looking like ordinary fields.
			this.tb_Table_Name.Text = tablename;
			this.tb_Table_Name.Enabled = false;
			this.tb_Table_Name.BackColor = Color.White;

			try
			{
				// The owner comes from LoginToUser for this login. If that call fails, the message
				// is shown, the box stays empty and loading continues.
				this.tb_Table_Owner.Text = forminit.LoginToUser(driver,connection,user,database);
			}
			catch(Exception Errstr)
			{
				MessageBox.Show(Errstr.Message.ToString());
			}
			this.tb_Table_Owner.Enabled = false;
			this.tb_Table_Owner.BackColor = Color.White;

			// Greys the two labels so they match the fixed table name and owner boxes.
			this.lb_Table_Name.Enabled = false;
			this.lb_Table_Owner.Enabled = false;

			// Puts the cursor in the column name box, the first field the user fills in.
			this.tb_Col_Name.Focus();
			this.tb_Col_Name.Select();

			//获取数据类型
			string safeUser = (user == null) ? null : user.Replace("'", "''");
			// Lists the types owned by the database user of the given login. A user-defined type
			// shows as "name(basetype)". Rows sort system types (type '0') first, then by name.
			// The user name has its quotes doubled before it is spliced in.
			string commandText = "select a.typename as typename,a.length as length from (select ltrim(rtrim(c.name + (case c.xtype when c.xusertype then '' else '('+d.name+')' end))) as typename,       (case c.xtype when c.xusertype then '0' else '1' end) as type,c.length as length  from master.dbo.syslogins a,sysusers b,systypes c ,systypes d  where c.uid = b.uid and b.sid = a.sid    and c.xtype = d.xusertype and c.xusertype != '256' and a.name = '"+safeUser+"') a order by a.type,a.typename ";
			// Starts empty, so the loop below adds nothing if Sql_Select throws.
			DataTable ItemArry = new DataTable();
			try
			{
				ItemArry = forminit.Sql_Select(driver,connection,database,user,commandText);
			}
			catch(Exception Errstr)
			{
				MessageBox.Show(Errstr.Message.ToString());
			}
			// Each row holds the type name and its length. The type handler looks up the length
			// here. If the query failed, this stays empty and the type list is empty too.
			this.typeLen = ItemArry;
			ArrayList _list = new ArrayList();
			for(int i = 0 ; i < ItemArry.Rows.Count ; i++)
			{
				// Only the type name goes into the list. The length stays in typeLen for the type
				// handler to look up.
				_list.Add(ItemArry.Rows[i].ItemArray.GetValue(0).ToString());
			}
			// Binding a non-empty list selects its first item and raises SelectedIndexChanged.
			// That fills the length for that type, so the text and length are cleared again below.
			this.cbb_Col_Type.DataSource = _list;
			this.cbb_Col_Type.Text = "";
			this.tb_Col_Len.Text = "";

			// Puts the identity controls back to "No" and disabled after the handler ran during
			// binding, until a type is chosen.
			rb_Seed_Y.Checked = false;
			rb_Seed_N.Checked = true;
			this.rb_Seed_Y.Enabled = false;
			this.rb_Seed_N.Enabled = false;
			this.tb_Init.Enabled = false;
			this.tb_Init.BackColor = Color.White;
			this.tb_Increment.Enabled = false;
			this.tb_Increment.BackColor = Color.White;
			this.lb_Init.Enabled = false;
			this.lb_Increment.Enabled = false;

			//获取默认值
			commandText = " select user_name(b.uid)+'.'+b.name as name from syscomments a,sysobjects b   where a.id = b.id and b.type in ('D')    and objectproperty(b.id,'IsDefaultCnst') != 1   order by a.id,a.colid " ;
			// Same pattern as the type query: an error is shown, and this table stays empty so no
			// defaults are offered.
			DataTable DefArray = new DataTable();
			try
			{
				DefArray = forminit.Sql_Select(driver,connection,database,user,commandText);
			}
			catch(Exception Errstr)
			{
				MessageBox.Show(Errstr.Message.ToString());
			}
			// Named defaults are listed as "owner.name". Default constraints are excluded. A
			// failed query leaves the list empty.
			ArrayList _deflist = new ArrayList();
			for(int i = 0 ; i < DefArray.Rows.Count ; i++)
			{
				_deflist.Add(DefArray.Rows[i].ItemArray.GetValue(0).ToString());
			}
			// Binding selects the first default, so the text is cleared to start with no default.
			this.cbb_Col_Default.DataSource = _deflist;
			this.cbb_Col_Default.Text = "";

		}
		#endregion

		#region 确定
		/// <summary>
		/// Passes ColScript the trimmed name, type and length, the nullable flag, the description,
		/// the default text, the precision only while its box is enabled (otherwise an empty
		/// string), the scale and the identity flag. Example: table t, column id, type INT and
		/// identity "Yes" give "alter table " + QuoteName(t) + " add " + the column script + "
		/// primary key".
		/// </summary>
		private void bt_Col_OK_Click(object sender, System.EventArgs e)
		{
			// MySQL wants an identity (auto_increment) column to be a key; seed and increment have no
			// per-column form there.
			string commandText = "alter table "+Form_Add_Table.QuoteName(tablename)+" add "+Form_Add_Table.ColScript(this.tb_Col_Name.Text.Trim(),this.cbb_Col_Type.Text.Trim(),this.tb_Col_Len.Text.Trim(),this.rb_Null_Y.Checked,this.tb_Col_Desc.Text,this.cbb_Col_Default.Text,this.tb_Prec.Enabled ? this.tb_Prec.Text.Trim() : "",this.tb_Scale.Text.Trim(),this.rb_Seed_Y.Checked);
			if(this.rb_Seed_Y.Checked)
			{
				// Appended after the whole column script, so the key clause ends the statement.
				commandText = commandText+" primary key";
			}
			try
			{
				// On any error the message is shown and the dialog stays open with its input kept,
				// so the user can edit it and press OK again.
				forminit.Sql_Exec(driver,connection,database,user,commandText);
				this.Close();
			}
			catch(Exception Errstr)
			{
				MessageBox.Show(Errstr.Message.ToString());
			}
		}
		#endregion

		#region 处理标识字段
		/// <summary>
		/// Seed and increment are editable only while identity is "Yes".
		/// </summary>
		private void rb_Seed_Y_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.rb_Seed_Y.Checked == true)
			{
				this.tb_Init.Enabled = true;
				this.tb_Increment.Enabled = true;
				this.lb_Init.Enabled = true;
				this.lb_Increment.Enabled = true;
			}
			else
			{
				// Disabling the boxes leaves their text in place. Only their enabled state
				// changes, and the background stays white.
				this.tb_Init.Enabled = false;
				this.tb_Init.BackColor = Color.White;
				this.tb_Increment.Enabled = false;
				this.tb_Increment.BackColor = Color.White;
				this.lb_Init.Enabled = false;
				this.lb_Increment.Enabled = false;
			}
			
		}
		#endregion

		#region 改变数据类型
		/// <summary>
		/// Runs on every selection change, including the automatic one while Load binds the list.
		/// The steps run in order: identity controls, then precision and scale, then the length
		/// lookup.
		/// </summary>
		private void cbb_Col_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Identity can only be set for these five types. The check ignores case. A
			// user-defined type shows as "name(base)", so it never matches. Both branches reset
			// the choice to "No", so changing the type always clears an earlier identity setting.
			if(this.cbb_Col_Type.Text.ToString().ToUpper() == "BIGINT" || this.cbb_Col_Type.Text.ToString().ToUpper() == "DECIMAL" || this.cbb_Col_Type.Text.ToString().ToUpper() == "NUMERIC" || this.cbb_Col_Type.Text.ToString().ToUpper() == "INT" || this.cbb_Col_Type.Text.ToString().ToUpper() == "SMALLINT")
			{
				this.rb_Seed_Y.Checked = false;
				this.rb_Seed_N.Checked = true;
				this.rb_Seed_Y.Enabled = true;
				this.rb_Seed_N.Enabled = true;
				this.tb_Init.Enabled = false;
				this.tb_Init.BackColor = Color.White;
				this.tb_Increment.Enabled = false;
				this.tb_Increment.BackColor = Color.White;
				this.lb_Init.Enabled = false;
				this.lb_Increment.Enabled = false;
			}
			else
			{
				this.rb_Seed_Y.Checked = false;
				this.rb_Seed_N.Checked = true;
				this.rb_Seed_Y.Enabled = false;
				this.rb_Seed_N.Enabled = false;
				this.tb_Init.Enabled = false;
				this.tb_Init.BackColor = Color.White;
				this.tb_Increment.Enabled = false;
				this.tb_Increment.BackColor = Color.White;
				this.lb_Init.Enabled = false;
				this.lb_Increment.Enabled = false;
			}
			// DECIMAL and NUMERIC start at precision 19 and scale 0. Every other type gets 0 and 0
			// with both boxes disabled.
			if(this.cbb_Col_Type.Text.ToString().ToUpper() == "DECIMAL" || this.cbb_Col_Type.Text.ToString().ToUpper() == "NUMERIC")
			{
				this.tb_Prec.Enabled = true;
				// Example: picking NUMERIC sets precision 19 and scale 0. Then picking INT resets
				// both to 0 and disables them, so OK passes an empty precision.
				this.tb_Prec.Text = "19";
				this.tb_Scale.Enabled = true;
				this.tb_Scale.Text = "0";
				this.lb_Col_Prec.Enabled = true;
				this.lb_Col_Scale.Enabled = true;
			}
			else
			{
				this.tb_Prec.Enabled = false;
				this.tb_Prec.BackColor = Color.White;
				this.tb_Prec.Text = "0";
				this.tb_Scale.Enabled = false;
				this.tb_Scale.BackColor = Color.White;
				this.tb_Scale.Text = "0";
				this.lb_Col_Prec.Enabled = false;
				this.lb_Col_Scale.Enabled = false;
			}
			foreach(DataRow _row in typeLen.Rows)
			{
				// The match is exact and case-sensitive, unlike the checks above. If the text
				// matches no row, the previous length stays.
				if(this.cbb_Col_Type.Text == _row.ItemArray.GetValue(0).ToString())
				{
					// The loop does not stop at a match, so if two rows share a name, the last
					// row's length is kept.
					this.tb_Col_Len.Text = _row.ItemArray.GetValue(1).ToString();
				}
			}
		}
		#endregion

		#region 取消窗体
		/// <summary>
		/// The dialog closes through the button's Cancel DialogResult, not this handler.
		/// </summary>
		private void bt_Col_Cancel_Click(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
