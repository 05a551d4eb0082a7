using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using CommonLib;

namespace DBAdmin_Oracle
{
	public partial class Form_Import_Export : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// From and To controls share event handlers; handlers must check sender.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form_Import_Export));
			this.tc_Import_Export = new System.Windows.Forms.TabControl();
			this.tp_From = new System.Windows.Forms.TabPage();
			this.pl_From = new System.Windows.Forms.Panel();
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
			this.label1 = new System.Windows.Forms.Label();
			this.lb_From = new System.Windows.Forms.Label();
			this.pl_From_OleDb = new System.Windows.Forms.Panel();
			this.tp_Sql_Create = new System.Windows.Forms.TabPage();
			this.pl_Sql_Create = new System.Windows.Forms.Panel();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.bt_Delect = new System.Windows.Forms.Button();
			this.bt_AddCondition = new System.Windows.Forms.Button();
			this.cbb_Right = new System.Windows.Forms.ComboBox();
			this.cbb_Condition = new System.Windows.Forms.ComboBox();
			this.cbb_Left = new System.Windows.Forms.ComboBox();
			this.cbb_And_Or = new System.Windows.Forms.ComboBox();
			this.dg_Condition = new System.Windows.Forms.DataGrid();
			this.dg_Selected = new System.Windows.Forms.DataGrid();
			this.bt_Del_All = new System.Windows.Forms.Button();
			this.bt_Del_One = new System.Windows.Forms.Button();
			this.bt_Sel_All = new System.Windows.Forms.Button();
			this.bt_Sel_One = new System.Windows.Forms.Button();
			this.tv_Optional = new System.Windows.Forms.TreeView();
			this.il_Import_Export = new System.Windows.Forms.ImageList(this.components);
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.lb_Sql_Create = new System.Windows.Forms.Label();
			this.tp_Type = new System.Windows.Forms.TabPage();
			this.pl_Type = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lb_Type = new System.Windows.Forms.Label();
			this.rb_Type_Object = new System.Windows.Forms.RadioButton();
			this.rb_Type_Sql = new System.Windows.Forms.RadioButton();
			this.rb_Type_Table = new System.Windows.Forms.RadioButton();
			this.tp_To = new System.Windows.Forms.TabPage();
			this.pl_To = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.gb_To = new System.Windows.Forms.GroupBox();
			this.rb_To_File = new System.Windows.Forms.RadioButton();
			this.rb_To_Sys = new System.Windows.Forms.RadioButton();
			this.bt_To_DSN_File = new System.Windows.Forms.Button();
			this.tb_To_Pwd = new System.Windows.Forms.TextBox();
			this.tb_To_User = new System.Windows.Forms.TextBox();
			this.tb_To_DataBase = new System.Windows.Forms.TextBox();
			this.tb_To_Server = new System.Windows.Forms.TextBox();
			this.lb_To_Pwd = new System.Windows.Forms.Label();
			this.lb_To_User = new System.Windows.Forms.Label();
			this.lb_To_Database = new System.Windows.Forms.Label();
			this.lb_To_Server = new System.Windows.Forms.Label();
			this.lb_To_Explain = new System.Windows.Forms.Label();
			this.cbb_To_DataSource = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.lb_To = new System.Windows.Forms.Label();
			this.pl_To_OleDb = new System.Windows.Forms.Panel();
			this.tp_Object = new System.Windows.Forms.TabPage();
			this.pl_Object = new System.Windows.Forms.Panel();
			this.bt_Script = new System.Windows.Forms.Button();
			this.tb_Script = new System.Windows.Forms.TextBox();
			this.bt_Option = new System.Windows.Forms.Button();
			this.bt_Select_Object = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cb_Default = new System.Windows.Forms.CheckBox();
			this.cb_Copy_All = new System.Windows.Forms.CheckBox();
			this.cb_Sort_Rull = new System.Windows.Forms.CheckBox();
			this.rb_Append = new System.Windows.Forms.RadioButton();
			this.rb_Replace = new System.Windows.Forms.RadioButton();
			this.cb_Copy_Data = new System.Windows.Forms.CheckBox();
			this.cb_Include_Extend = new System.Windows.Forms.CheckBox();
			this.cb_Include_All = new System.Windows.Forms.CheckBox();
			this.cb_Drop_Object = new System.Windows.Forms.CheckBox();
			this.cb_Create_Object = new System.Windows.Forms.CheckBox();
			this.lb_Object = new System.Windows.Forms.Label();
			this.tp_Obj_Select = new System.Windows.Forms.TabPage();
			this.pl_Obj_Select = new System.Windows.Forms.Panel();
			this.lv_Selected = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.bt_Obj_Del_All = new System.Windows.Forms.Button();
			this.bt_Obj_Del_One = new System.Windows.Forms.Button();
			this.bt_Obj_Sel_All = new System.Windows.Forms.Button();
			this.bt_Obj_Sel_One = new System.Windows.Forms.Button();
			this.lv_Optional = new System.Windows.Forms.ListView();
			this.lvch_Name = new System.Windows.Forms.ColumnHeader();
			this.lvch_Owner = new System.Windows.Forms.ColumnHeader();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.pb_Default = new System.Windows.Forms.PictureBox();
			this.pb_Rull = new System.Windows.Forms.PictureBox();
			this.pb_Type = new System.Windows.Forms.PictureBox();
			this.pb_Trigger = new System.Windows.Forms.PictureBox();
			this.pb_Func = new System.Windows.Forms.PictureBox();
			this.pb_Proc = new System.Windows.Forms.PictureBox();
			this.pb_View = new System.Windows.Forms.PictureBox();
			this.pb_Table = new System.Windows.Forms.PictureBox();
			this.cb_Trigger = new System.Windows.Forms.CheckBox();
			this.cb_Func = new System.Windows.Forms.CheckBox();
			this.cb_Def = new System.Windows.Forms.CheckBox();
			this.cb_Rull = new System.Windows.Forms.CheckBox();
			this.cb_Type = new System.Windows.Forms.CheckBox();
			this.cb_Proc = new System.Windows.Forms.CheckBox();
			this.cb_Table = new System.Windows.Forms.CheckBox();
			this.cb_View = new System.Windows.Forms.CheckBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.lb_Obj_Select = new System.Windows.Forms.Label();
			this.tp_Obj_Option = new System.Windows.Forms.TabPage();
			this.pl_Obj_Option = new System.Windows.Forms.Panel();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.checkBox10 = new System.Windows.Forms.CheckBox();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.checkBox8 = new System.Windows.Forms.CheckBox();
			this.checkBox9 = new System.Windows.Forms.CheckBox();
			this.checkBox5 = new System.Windows.Forms.CheckBox();
			this.checkBox6 = new System.Windows.Forms.CheckBox();
			this.checkBox7 = new System.Windows.Forms.CheckBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.lb_Obj_Option = new System.Windows.Forms.Label();
			this.tp_Sql = new System.Windows.Forms.TabPage();
			this.pl_Sql = new System.Windows.Forms.Panel();
			this.bt_Sql_Preview = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.bt_Open = new System.Windows.Forms.Button();
			this.bt_Analyze = new System.Windows.Forms.Button();
			this.bt_Create_Sql = new System.Windows.Forms.Button();
			this.rtb_Sql = new System.Windows.Forms.RichTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lb_Sql = new System.Windows.Forms.Label();
			this.tp_Complete = new System.Windows.Forms.TabPage();
			this.pl_Complete = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.rtb_Desc = new System.Windows.Forms.RichTextBox();
			this.bt_Attemper_Update = new System.Windows.Forms.Button();
			this.rtb_Attemper = new System.Windows.Forms.RichTextBox();
			this.cb_Run_Later = new System.Windows.Forms.CheckBox();
			this.cb_Run_Now = new System.Windows.Forms.CheckBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lb_Complete = new System.Windows.Forms.Label();
			this.tp_Table = new System.Windows.Forms.TabPage();
			this.pl_Table = new System.Windows.Forms.Panel();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.bt_Transit = new System.Windows.Forms.Button();
			this.bt_Preview = new System.Windows.Forms.Button();
			this.bt_Select_None = new System.Windows.Forms.Button();
			this.bt_Select_All = new System.Windows.Forms.Button();
			this.lv_Table = new System.Windows.Forms.ListView();
			this.ch_From = new System.Windows.Forms.ColumnHeader();
			this.ch_To = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.lb_Table = new System.Windows.Forms.Label();
			this.bt_Help = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Next = new System.Windows.Forms.Button();
			this.bt_Pre = new System.Windows.Forms.Button();
			this.tc_Import_Export.SuspendLayout();
			this.tp_From.SuspendLayout();
			this.pl_From.SuspendLayout();
			this.gb_From.SuspendLayout();
			this.tp_Sql_Create.SuspendLayout();
			this.pl_Sql_Create.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_Condition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dg_Selected)).BeginInit();
			this.tp_Type.SuspendLayout();
			this.pl_Type.SuspendLayout();
			this.tp_To.SuspendLayout();
			this.pl_To.SuspendLayout();
			this.gb_To.SuspendLayout();
			this.tp_Object.SuspendLayout();
			this.pl_Object.SuspendLayout();
			this.tp_Obj_Select.SuspendLayout();
			this.pl_Obj_Select.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tp_Obj_Option.SuspendLayout();
			this.pl_Obj_Option.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.tp_Sql.SuspendLayout();
			this.pl_Sql.SuspendLayout();
			this.tp_Complete.SuspendLayout();
			this.pl_Complete.SuspendLayout();
			this.tp_Table.SuspendLayout();
			this.pl_Table.SuspendLayout();
			this.SuspendLayout();
			// 
			// tc_Import_Export
			// 
			this.tc_Import_Export.Controls.Add(this.tp_From);
			this.tc_Import_Export.Controls.Add(this.tp_Sql_Create);
			this.tc_Import_Export.Controls.Add(this.tp_Type);
			this.tc_Import_Export.Controls.Add(this.tp_To);
			this.tc_Import_Export.Controls.Add(this.tp_Object);
			this.tc_Import_Export.Controls.Add(this.tp_Obj_Select);
			this.tc_Import_Export.Controls.Add(this.tp_Obj_Option);
			this.tc_Import_Export.Controls.Add(this.tp_Sql);
			this.tc_Import_Export.Controls.Add(this.tp_Complete);
			this.tc_Import_Export.Controls.Add(this.tp_Table);
			this.tc_Import_Export.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tc_Import_Export.Location = new System.Drawing.Point(8, 8);
			this.tc_Import_Export.Name = "tc_Import_Export";
			this.tc_Import_Export.SelectedIndex = 0;
			this.tc_Import_Export.Size = new System.Drawing.Size(488, 336);
			this.tc_Import_Export.TabIndex = 0;
			// 
			// tp_From
			// 
			this.tp_From.Controls.Add(this.pl_From);
			this.tp_From.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_From.Location = new System.Drawing.Point(4, 21);
			this.tp_From.Name = "tp_From";
			this.tp_From.Size = new System.Drawing.Size(480, 311);
			this.tp_From.TabIndex = 0;
			this.tp_From.Text = "数据源";
			// 
			// pl_From
			// 
			this.pl_From.Controls.Add(this.groupBox1);
			this.pl_From.Controls.Add(this.gb_From);
			this.pl_From.Controls.Add(this.cbb_From_DataSource);
			this.pl_From.Controls.Add(this.label1);
			this.pl_From.Controls.Add(this.lb_From);
			this.pl_From.Controls.Add(this.pl_From_OleDb);
			this.pl_From.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_From.Location = new System.Drawing.Point(0, 0);
			this.pl_From.Name = "pl_From";
			this.pl_From.Size = new System.Drawing.Size(480, 311);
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
			this.gb_From.Font = new System.Drawing.Font("Verdana", 8F);
			this.gb_From.Location = new System.Drawing.Point(24, 112);
			this.gb_From.Name = "gb_From";
			this.gb_From.Size = new System.Drawing.Size(432, 184);
			this.gb_From.TabIndex = 9;
			this.gb_From.TabStop = false;
			// 
			// rb_From_File
			// 
			this.rb_From_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_From_File.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_From_File.Location = new System.Drawing.Point(280, 16);
			this.rb_From_File.Name = "rb_From_File";
			this.rb_From_File.TabIndex = 12;
			this.rb_From_File.Text = "文件DSN";
			// 
			// rb_From_Sys
			// 
			this.rb_From_Sys.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_From_Sys.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_From_Sys.Location = new System.Drawing.Point(144, 16);
			this.rb_From_Sys.Name = "rb_From_Sys";
			this.rb_From_Sys.Size = new System.Drawing.Size(112, 24);
			this.rb_From_Sys.TabIndex = 11;
			this.rb_From_Sys.Text = "系统/用户DSN";
			this.rb_From_Sys.CheckedChanged += new System.EventHandler(this.rb_Sys_CheckedChanged);
			// 
			// bt_From_DSN_File
			// 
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
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(40, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "数据源";
			// 
			// lb_From
			// 
			this.lb_From.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_From.Location = new System.Drawing.Point(40, 16);
			this.lb_From.Name = "lb_From";
			this.lb_From.Size = new System.Drawing.Size(288, 16);
			this.lb_From.TabIndex = 0;
			this.lb_From.Text = "数据源：选择数据源，请选择从哪儿复制数据";
			// 
			// pl_From_OleDb
			// 
			this.pl_From_OleDb.Location = new System.Drawing.Point(16, 104);
			this.pl_From_OleDb.Name = "pl_From_OleDb";
			this.pl_From_OleDb.Size = new System.Drawing.Size(448, 200);
			this.pl_From_OleDb.TabIndex = 10;
			// 
			// tp_Sql_Create
			// 
			this.tp_Sql_Create.Controls.Add(this.pl_Sql_Create);
			this.tp_Sql_Create.Location = new System.Drawing.Point(4, 21);
			this.tp_Sql_Create.Name = "tp_Sql_Create";
			this.tp_Sql_Create.Size = new System.Drawing.Size(480, 311);
			this.tp_Sql_Create.TabIndex = 7;
			this.tp_Sql_Create.Text = "生成 SQL";
			// 
			// pl_Sql_Create
			// 
			this.pl_Sql_Create.Controls.Add(this.groupBox8);
			this.pl_Sql_Create.Controls.Add(this.dg_Selected);
			this.pl_Sql_Create.Controls.Add(this.bt_Del_All);
			this.pl_Sql_Create.Controls.Add(this.bt_Del_One);
			this.pl_Sql_Create.Controls.Add(this.bt_Sel_All);
			this.pl_Sql_Create.Controls.Add(this.bt_Sel_One);
			this.pl_Sql_Create.Controls.Add(this.tv_Optional);
			this.pl_Sql_Create.Controls.Add(this.groupBox7);
			this.pl_Sql_Create.Controls.Add(this.lb_Sql_Create);
			this.pl_Sql_Create.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Sql_Create.Location = new System.Drawing.Point(0, 0);
			this.pl_Sql_Create.Name = "pl_Sql_Create";
			this.pl_Sql_Create.Size = new System.Drawing.Size(480, 311);
			this.pl_Sql_Create.TabIndex = 0;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.bt_Delect);
			this.groupBox8.Controls.Add(this.bt_AddCondition);
			this.groupBox8.Controls.Add(this.cbb_Right);
			this.groupBox8.Controls.Add(this.cbb_Condition);
			this.groupBox8.Controls.Add(this.cbb_Left);
			this.groupBox8.Controls.Add(this.cbb_And_Or);
			this.groupBox8.Controls.Add(this.dg_Condition);
			this.groupBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox8.Font = new System.Drawing.Font("Verdana", 8F);
			this.groupBox8.Location = new System.Drawing.Point(8, 184);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(464, 120);
			this.groupBox8.TabIndex = 27;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "条件";
			// 
			// bt_Delect
			// 
			this.bt_Delect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Delect.Font = new System.Drawing.Font("Verdana", 9F);
			this.bt_Delect.Location = new System.Drawing.Point(432, 16);
			this.bt_Delect.Name = "bt_Delect";
			this.bt_Delect.Size = new System.Drawing.Size(22, 20);
			this.bt_Delect.TabIndex = 6;
			this.bt_Delect.Text = "—";
			this.bt_Delect.Click += new System.EventHandler(this.bt_Delect_Click);
			// 
			// bt_AddCondition
			// 
			this.bt_AddCondition.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_AddCondition.Font = new System.Drawing.Font("Verdana", 9F);
			this.bt_AddCondition.Location = new System.Drawing.Point(408, 16);
			this.bt_AddCondition.Name = "bt_AddCondition";
			this.bt_AddCondition.Size = new System.Drawing.Size(22, 20);
			this.bt_AddCondition.TabIndex = 5;
			this.bt_AddCondition.Text = "＋";
			this.bt_AddCondition.Click += new System.EventHandler(this.bt_AddCondition_Click);
			// 
			// cbb_Right
			// 
			this.cbb_Right.DropDownWidth = 220;
			this.cbb_Right.Font = new System.Drawing.Font("Verdana", 9F);
			this.cbb_Right.Location = new System.Drawing.Point(224, 16);
			this.cbb_Right.Name = "cbb_Right";
			this.cbb_Right.Size = new System.Drawing.Size(120, 22);
			this.cbb_Right.TabIndex = 4;
			this.cbb_Right.DropDown += new System.EventHandler(this.cbb_Left_DropDown);
			// 
			// cbb_Condition
			// 
			this.cbb_Condition.DropDownWidth = 150;
			this.cbb_Condition.Font = new System.Drawing.Font("Verdana", 9F);
			this.cbb_Condition.Items.AddRange(new object[] {
															   "=",
															   "!=",
															   ">",
															   "<",
															   ">=",
															   "<=",
															   "IS NULL",
															   "IS NOT NULL",
															   "IN",
															   "NOT IN",
															   "LIKE"});
			this.cbb_Condition.Location = new System.Drawing.Point(136, 16);
			this.cbb_Condition.Name = "cbb_Condition";
			this.cbb_Condition.Size = new System.Drawing.Size(88, 22);
			this.cbb_Condition.TabIndex = 2;
			// 
			// cbb_Left
			// 
			this.cbb_Left.DropDownWidth = 220;
			this.cbb_Left.Font = new System.Drawing.Font("Verdana", 9F);
			this.cbb_Left.ItemHeight = 14;
			this.cbb_Left.Location = new System.Drawing.Point(8, 16);
			this.cbb_Left.Name = "cbb_Left";
			this.cbb_Left.Size = new System.Drawing.Size(128, 22);
			this.cbb_Left.TabIndex = 0;
			this.cbb_Left.DropDown += new System.EventHandler(this.cbb_Left_DropDown);
			// 
			// cbb_And_Or
			// 
			this.cbb_And_Or.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_And_Or.Font = new System.Drawing.Font("Verdana", 9F);
			this.cbb_And_Or.Items.AddRange(new object[] {
															"and",
															"or"});
			this.cbb_And_Or.Location = new System.Drawing.Point(344, 16);
			this.cbb_And_Or.Name = "cbb_And_Or";
			this.cbb_And_Or.Size = new System.Drawing.Size(64, 22);
			this.cbb_And_Or.TabIndex = 3;
			// 
			// dg_Condition
			// 
			this.dg_Condition.BackgroundColor = System.Drawing.Color.White;
			this.dg_Condition.CaptionBackColor = System.Drawing.Color.Gold;
			this.dg_Condition.CaptionFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.dg_Condition.CaptionVisible = false;
			this.dg_Condition.ColumnHeadersVisible = false;
			this.dg_Condition.DataMember = "";
			this.dg_Condition.Font = new System.Drawing.Font("宋体", 10F);
			this.dg_Condition.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Condition.Location = new System.Drawing.Point(8, 40);
			this.dg_Condition.Name = "dg_Condition";
			this.dg_Condition.ReadOnly = true;
			this.dg_Condition.RowHeadersVisible = false;
			this.dg_Condition.RowHeaderWidth = 25;
			this.dg_Condition.Size = new System.Drawing.Size(448, 72);
			this.dg_Condition.TabIndex = 26;
			// 
			// dg_Selected
			// 
			this.dg_Selected.AlternatingBackColor = System.Drawing.Color.Moccasin;
			this.dg_Selected.BackgroundColor = System.Drawing.Color.White;
			this.dg_Selected.CaptionBackColor = System.Drawing.Color.DarkBlue;
			this.dg_Selected.CaptionVisible = false;
			this.dg_Selected.DataMember = "";
			this.dg_Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dg_Selected.GridLineColor = System.Drawing.Color.LightGray;
			this.dg_Selected.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dg_Selected.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Selected.Location = new System.Drawing.Point(224, 56);
			this.dg_Selected.Name = "dg_Selected";
			this.dg_Selected.ReadOnly = true;
			this.dg_Selected.RowHeaderWidth = 25;
			this.dg_Selected.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			this.dg_Selected.Size = new System.Drawing.Size(248, 128);
			this.dg_Selected.TabIndex = 25;
			// 
			// bt_Del_All
			// 
			this.bt_Del_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Del_All.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.bt_Del_All.Location = new System.Drawing.Point(192, 160);
			this.bt_Del_All.Name = "bt_Del_All";
			this.bt_Del_All.Size = new System.Drawing.Size(28, 20);
			this.bt_Del_All.TabIndex = 24;
			this.bt_Del_All.Text = "<<";
			this.bt_Del_All.Click += new System.EventHandler(this.bt_Del_All_Click);
			// 
			// bt_Del_One
			// 
			this.bt_Del_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Del_One.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Del_One.Location = new System.Drawing.Point(192, 128);
			this.bt_Del_One.Name = "bt_Del_One";
			this.bt_Del_One.Size = new System.Drawing.Size(28, 20);
			this.bt_Del_One.TabIndex = 23;
			this.bt_Del_One.Text = "<";
			this.bt_Del_One.Click += new System.EventHandler(this.bt_Del_One_Click);
			// 
			// bt_Sel_All
			// 
			this.bt_Sel_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Sel_All.Font = new System.Drawing.Font("Verdana", 6F);
			this.bt_Sel_All.Location = new System.Drawing.Point(192, 96);
			this.bt_Sel_All.Name = "bt_Sel_All";
			this.bt_Sel_All.Size = new System.Drawing.Size(28, 20);
			this.bt_Sel_All.TabIndex = 21;
			this.bt_Sel_All.Text = ">>";
			this.bt_Sel_All.Click += new System.EventHandler(this.bt_Sel_All_Click);
			// 
			// bt_Sel_One
			// 
			this.bt_Sel_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Sel_One.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Sel_One.Location = new System.Drawing.Point(192, 64);
			this.bt_Sel_One.Name = "bt_Sel_One";
			this.bt_Sel_One.Size = new System.Drawing.Size(28, 20);
			this.bt_Sel_One.TabIndex = 20;
			this.bt_Sel_One.Text = ">";
			this.bt_Sel_One.Click += new System.EventHandler(this.bt_Sel_One_Click);
			// 
			// tv_Optional
			// 
			this.tv_Optional.CheckBoxes = true;
			this.tv_Optional.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tv_Optional.HideSelection = false;
			this.tv_Optional.ImageList = this.il_Import_Export;
			this.tv_Optional.Location = new System.Drawing.Point(8, 56);
			this.tv_Optional.Name = "tv_Optional";
			this.tv_Optional.Size = new System.Drawing.Size(176, 128);
			this.tv_Optional.TabIndex = 22;
			this.tv_Optional.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_Optional_AfterCheck);
			// 
			// il_Import_Export
			// 
			this.il_Import_Export.ImageSize = new System.Drawing.Size(16, 16);
			this.il_Import_Export.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Import_Export.ImageStream")));
			this.il_Import_Export.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// groupBox7
			// 
			this.groupBox7.Location = new System.Drawing.Point(8, 48);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(464, 2);
			this.groupBox7.TabIndex = 19;
			this.groupBox7.TabStop = false;
			// 
			// lb_Sql_Create
			// 
			this.lb_Sql_Create.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Sql_Create.Location = new System.Drawing.Point(40, 16);
			this.lb_Sql_Create.Name = "lb_Sql_Create";
			this.lb_Sql_Create.Size = new System.Drawing.Size(248, 16);
			this.lb_Sql_Create.TabIndex = 18;
			this.lb_Sql_Create.Text = "生成 SQL：指定要复制的列和需要满足的条件";
			// 
			// tp_Type
			// 
			this.tp_Type.Controls.Add(this.pl_Type);
			this.tp_Type.Location = new System.Drawing.Point(4, 21);
			this.tp_Type.Name = "tp_Type";
			this.tp_Type.Size = new System.Drawing.Size(480, 311);
			this.tp_Type.TabIndex = 2;
			this.tp_Type.Text = "导出类型";
			// 
			// pl_Type
			// 
			this.pl_Type.Controls.Add(this.groupBox2);
			this.pl_Type.Controls.Add(this.pictureBox3);
			this.pl_Type.Controls.Add(this.pictureBox2);
			this.pl_Type.Controls.Add(this.pictureBox1);
			this.pl_Type.Controls.Add(this.lb_Type);
			this.pl_Type.Controls.Add(this.rb_Type_Object);
			this.pl_Type.Controls.Add(this.rb_Type_Sql);
			this.pl_Type.Controls.Add(this.rb_Type_Table);
			this.pl_Type.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Type.Location = new System.Drawing.Point(0, 0);
			this.pl_Type.Name = "pl_Type";
			this.pl_Type.Size = new System.Drawing.Size(480, 311);
			this.pl_Type.TabIndex = 13;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(8, 48);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(464, 2);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
			this.pictureBox3.Location = new System.Drawing.Point(216, 72);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 32);
			this.pictureBox3.TabIndex = 15;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(304, 72);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.TabIndex = 14;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Location = new System.Drawing.Point(128, 72);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 32);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			// 
			// lb_Type
			// 
			this.lb_Type.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Type.Location = new System.Drawing.Point(40, 16);
			this.lb_Type.Name = "lb_Type";
			this.lb_Type.Size = new System.Drawing.Size(392, 16);
			this.lb_Type.TabIndex = 12;
			this.lb_Type.Text = "导出类型：选择是从数据源复制表或者视图，还是查询数据以及其它对象";
			// 
			// rb_Type_Object
			// 
			this.rb_Type_Object.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Type_Object.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Type_Object.Location = new System.Drawing.Point(136, 248);
			this.rb_Type_Object.Name = "rb_Type_Object";
			this.rb_Type_Object.Size = new System.Drawing.Size(256, 24);
			this.rb_Type_Object.TabIndex = 2;
			this.rb_Type_Object.Text = "在 SQL Server 数据库之间复制对象和数据";
			// 
			// rb_Type_Sql
			// 
			this.rb_Type_Sql.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Type_Sql.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Type_Sql.Location = new System.Drawing.Point(136, 200);
			this.rb_Type_Sql.Name = "rb_Type_Sql";
			this.rb_Type_Sql.Size = new System.Drawing.Size(184, 24);
			this.rb_Type_Sql.TabIndex = 1;
			this.rb_Type_Sql.Text = "用一条查询指定要复制的数据";
			// 
			// rb_Type_Table
			// 
			this.rb_Type_Table.Checked = true;
			this.rb_Type_Table.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Type_Table.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Type_Table.Location = new System.Drawing.Point(136, 152);
			this.rb_Type_Table.Name = "rb_Type_Table";
			this.rb_Type_Table.Size = new System.Drawing.Size(160, 24);
			this.rb_Type_Table.TabIndex = 0;
			this.rb_Type_Table.TabStop = true;
			this.rb_Type_Table.Text = "从源数据库复制表和视图";
			// 
			// tp_To
			// 
			this.tp_To.Controls.Add(this.pl_To);
			this.tp_To.Location = new System.Drawing.Point(4, 21);
			this.tp_To.Name = "tp_To";
			this.tp_To.Size = new System.Drawing.Size(480, 311);
			this.tp_To.TabIndex = 1;
			this.tp_To.Text = "数据目的";
			// 
			// pl_To
			// 
			this.pl_To.Controls.Add(this.groupBox3);
			this.pl_To.Controls.Add(this.gb_To);
			this.pl_To.Controls.Add(this.cbb_To_DataSource);
			this.pl_To.Controls.Add(this.label7);
			this.pl_To.Controls.Add(this.lb_To);
			this.pl_To.Controls.Add(this.pl_To_OleDb);
			this.pl_To.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_To.Location = new System.Drawing.Point(0, 0);
			this.pl_To.Name = "pl_To";
			this.pl_To.Size = new System.Drawing.Size(480, 311);
			this.pl_To.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(8, 48);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(464, 2);
			this.groupBox3.TabIndex = 16;
			this.groupBox3.TabStop = false;
			// 
			// gb_To
			// 
			this.gb_To.Controls.Add(this.rb_To_File);
			this.gb_To.Controls.Add(this.rb_To_Sys);
			this.gb_To.Controls.Add(this.bt_To_DSN_File);
			this.gb_To.Controls.Add(this.tb_To_Pwd);
			this.gb_To.Controls.Add(this.tb_To_User);
			this.gb_To.Controls.Add(this.tb_To_DataBase);
			this.gb_To.Controls.Add(this.tb_To_Server);
			this.gb_To.Controls.Add(this.lb_To_Pwd);
			this.gb_To.Controls.Add(this.lb_To_User);
			this.gb_To.Controls.Add(this.lb_To_Database);
			this.gb_To.Controls.Add(this.lb_To_Server);
			this.gb_To.Controls.Add(this.lb_To_Explain);
			this.gb_To.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb_To.Font = new System.Drawing.Font("Verdana", 8F);
			this.gb_To.Location = new System.Drawing.Point(24, 112);
			this.gb_To.Name = "gb_To";
			this.gb_To.Size = new System.Drawing.Size(432, 184);
			this.gb_To.TabIndex = 14;
			this.gb_To.TabStop = false;
			// 
			// rb_To_File
			// 
			this.rb_To_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_To_File.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_To_File.Location = new System.Drawing.Point(280, 16);
			this.rb_To_File.Name = "rb_To_File";
			this.rb_To_File.TabIndex = 12;
			this.rb_To_File.Text = "文件DSN";
			// 
			// rb_To_Sys
			// 
			this.rb_To_Sys.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_To_Sys.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_To_Sys.Location = new System.Drawing.Point(144, 16);
			this.rb_To_Sys.Name = "rb_To_Sys";
			this.rb_To_Sys.Size = new System.Drawing.Size(112, 24);
			this.rb_To_Sys.TabIndex = 11;
			this.rb_To_Sys.Text = "系统/用户DSN";
			this.rb_To_Sys.CheckedChanged += new System.EventHandler(this.rb_Sys_CheckedChanged);
			// 
			// bt_To_DSN_File
			// 
			this.bt_To_DSN_File.Image = ((System.Drawing.Image)(resources.GetObject("bt_To_DSN_File.Image")));
			this.bt_To_DSN_File.Location = new System.Drawing.Point(392, 80);
			this.bt_To_DSN_File.Name = "bt_To_DSN_File";
			this.bt_To_DSN_File.Size = new System.Drawing.Size(24, 23);
			this.bt_To_DSN_File.TabIndex = 10;
			this.bt_To_DSN_File.Click += new System.EventHandler(this.bt_DSN_File_Click);
			// 
			// tb_To_Pwd
			// 
			this.tb_To_Pwd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_To_Pwd.Location = new System.Drawing.Point(144, 144);
			this.tb_To_Pwd.Name = "tb_To_Pwd";
			this.tb_To_Pwd.PasswordChar = '*';
			this.tb_To_Pwd.Size = new System.Drawing.Size(240, 22);
			this.tb_To_Pwd.TabIndex = 8;
			this.tb_To_Pwd.Text = "";
			// 
			// tb_To_User
			// 
			this.tb_To_User.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_To_User.Location = new System.Drawing.Point(144, 112);
			this.tb_To_User.Name = "tb_To_User";
			this.tb_To_User.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tb_To_User.Size = new System.Drawing.Size(240, 22);
			this.tb_To_User.TabIndex = 7;
			this.tb_To_User.Text = "";
			// 
			// tb_To_DataBase
			// 
			this.tb_To_DataBase.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_To_DataBase.Location = new System.Drawing.Point(144, 80);
			this.tb_To_DataBase.Name = "tb_To_DataBase";
			this.tb_To_DataBase.Size = new System.Drawing.Size(240, 22);
			this.tb_To_DataBase.TabIndex = 6;
			this.tb_To_DataBase.Text = "";
			// 
			// tb_To_Server
			// 
			this.tb_To_Server.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_To_Server.Location = new System.Drawing.Point(144, 48);
			this.tb_To_Server.Name = "tb_To_Server";
			this.tb_To_Server.Size = new System.Drawing.Size(240, 22);
			this.tb_To_Server.TabIndex = 5;
			this.tb_To_Server.Text = "";
			// 
			// lb_To_Pwd
			// 
			this.lb_To_Pwd.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_To_Pwd.Location = new System.Drawing.Point(40, 152);
			this.lb_To_Pwd.Name = "lb_To_Pwd";
			this.lb_To_Pwd.Size = new System.Drawing.Size(64, 16);
			this.lb_To_Pwd.TabIndex = 4;
			this.lb_To_Pwd.Text = "密   码：";
			// 
			// lb_To_User
			// 
			this.lb_To_User.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_To_User.Location = new System.Drawing.Point(40, 120);
			this.lb_To_User.Name = "lb_To_User";
			this.lb_To_User.Size = new System.Drawing.Size(64, 16);
			this.lb_To_User.TabIndex = 3;
			this.lb_To_User.Text = "用户名：";
			// 
			// lb_To_Database
			// 
			this.lb_To_Database.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_To_Database.Location = new System.Drawing.Point(40, 84);
			this.lb_To_Database.Name = "lb_To_Database";
			this.lb_To_Database.Size = new System.Drawing.Size(88, 16);
			this.lb_To_Database.TabIndex = 2;
			this.lb_To_Database.Text = "数据库：";
			// 
			// lb_To_Server
			// 
			this.lb_To_Server.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_To_Server.Location = new System.Drawing.Point(40, 50);
			this.lb_To_Server.Name = "lb_To_Server";
			this.lb_To_Server.Size = new System.Drawing.Size(96, 16);
			this.lb_To_Server.TabIndex = 1;
			this.lb_To_Server.Text = "服务名：";
			// 
			// lb_To_Explain
			// 
			this.lb_To_Explain.AutoSize = true;
			this.lb_To_Explain.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_To_Explain.ForeColor = System.Drawing.Color.DarkOrchid;
			this.lb_To_Explain.Location = new System.Drawing.Point(48, 0);
			this.lb_To_Explain.Name = "lb_To_Explain";
			this.lb_To_Explain.Size = new System.Drawing.Size(328, 16);
			this.lb_To_Explain.TabIndex = 0;
			this.lb_To_Explain.Text = "为数据源指定连接参数(服务名、数据库名、用户名、密码等)";
			// 
			// cbb_To_DataSource
			// 
			this.cbb_To_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_To_DataSource.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbb_To_DataSource.Location = new System.Drawing.Point(120, 72);
			this.cbb_To_DataSource.Name = "cbb_To_DataSource";
			this.cbb_To_DataSource.Size = new System.Drawing.Size(312, 20);
			this.cbb_To_DataSource.TabIndex = 13;
			this.cbb_To_DataSource.SelectedIndexChanged += new System.EventHandler(this.cbb_From_DataSource_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(40, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 12;
			this.label7.Text = "数据目的";
			// 
			// lb_To
			// 
			this.lb_To.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_To.Location = new System.Drawing.Point(40, 16);
			this.lb_To.Name = "lb_To";
			this.lb_To.Size = new System.Drawing.Size(296, 16);
			this.lb_To.TabIndex = 11;
			this.lb_To.Text = "数据目的：选择数据目的，请选择将数据复制到哪儿";
			// 
			// pl_To_OleDb
			// 
			this.pl_To_OleDb.Location = new System.Drawing.Point(16, 104);
			this.pl_To_OleDb.Name = "pl_To_OleDb";
			this.pl_To_OleDb.Size = new System.Drawing.Size(448, 200);
			this.pl_To_OleDb.TabIndex = 15;
			// 
			// tp_Object
			// 
			this.tp_Object.Controls.Add(this.pl_Object);
			this.tp_Object.Location = new System.Drawing.Point(4, 21);
			this.tp_Object.Name = "tp_Object";
			this.tp_Object.Size = new System.Drawing.Size(480, 311);
			this.tp_Object.TabIndex = 5;
			this.tp_Object.Text = "导出对象";
			// 
			// pl_Object
			// 
			this.pl_Object.Controls.Add(this.bt_Script);
			this.pl_Object.Controls.Add(this.tb_Script);
			this.pl_Object.Controls.Add(this.bt_Option);
			this.pl_Object.Controls.Add(this.bt_Select_Object);
			this.pl_Object.Controls.Add(this.label4);
			this.pl_Object.Controls.Add(this.groupBox5);
			this.pl_Object.Controls.Add(this.cb_Default);
			this.pl_Object.Controls.Add(this.cb_Copy_All);
			this.pl_Object.Controls.Add(this.cb_Sort_Rull);
			this.pl_Object.Controls.Add(this.rb_Append);
			this.pl_Object.Controls.Add(this.rb_Replace);
			this.pl_Object.Controls.Add(this.cb_Copy_Data);
			this.pl_Object.Controls.Add(this.cb_Include_Extend);
			this.pl_Object.Controls.Add(this.cb_Include_All);
			this.pl_Object.Controls.Add(this.cb_Drop_Object);
			this.pl_Object.Controls.Add(this.cb_Create_Object);
			this.pl_Object.Controls.Add(this.lb_Object);
			this.pl_Object.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Object.Location = new System.Drawing.Point(0, 0);
			this.pl_Object.Name = "pl_Object";
			this.pl_Object.Size = new System.Drawing.Size(480, 311);
			this.pl_Object.TabIndex = 0;
			// 
			// bt_Script
			// 
			this.bt_Script.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Script.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Script.Location = new System.Drawing.Point(416, 276);
			this.bt_Script.Name = "bt_Script";
			this.bt_Script.Size = new System.Drawing.Size(24, 22);
			this.bt_Script.TabIndex = 23;
			this.bt_Script.Text = "...";
			this.bt_Script.Click += new System.EventHandler(this.bt_Script_Click);
			// 
			// tb_Script
			// 
			this.tb_Script.Location = new System.Drawing.Point(144, 276);
			this.tb_Script.Name = "tb_Script";
			this.tb_Script.Size = new System.Drawing.Size(264, 22);
			this.tb_Script.TabIndex = 22;
			this.tb_Script.Text = "";
			// 
			// bt_Option
			// 
			this.bt_Option.Enabled = false;
			this.bt_Option.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Option.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Option.Location = new System.Drawing.Point(304, 248);
			this.bt_Option.Name = "bt_Option";
			this.bt_Option.Size = new System.Drawing.Size(104, 20);
			this.bt_Option.TabIndex = 21;
			this.bt_Option.Text = "选 项";
			this.bt_Option.Click += new System.EventHandler(this.bt_Option_Click);
			// 
			// bt_Select_Object
			// 
			this.bt_Select_Object.Enabled = false;
			this.bt_Select_Object.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Select_Object.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Select_Object.Location = new System.Drawing.Point(304, 224);
			this.bt_Select_Object.Name = "bt_Select_Object";
			this.bt_Select_Object.Size = new System.Drawing.Size(104, 20);
			this.bt_Select_Object.TabIndex = 20;
			this.bt_Select_Object.Text = "选择对象";
			this.bt_Select_Object.Click += new System.EventHandler(this.bt_Select_Object_Click);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Verdana", 8F);
			this.label4.Location = new System.Drawing.Point(38, 280);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 19;
			this.label4.Text = "脚本文件目录";
			// 
			// groupBox5
			// 
			this.groupBox5.Location = new System.Drawing.Point(8, 48);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(464, 2);
			this.groupBox5.TabIndex = 18;
			this.groupBox5.TabStop = false;
			// 
			// cb_Default
			// 
			this.cb_Default.Checked = true;
			this.cb_Default.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Default.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Default.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Default.Location = new System.Drawing.Point(40, 248);
			this.cb_Default.Name = "cb_Default";
			this.cb_Default.Size = new System.Drawing.Size(96, 16);
			this.cb_Default.TabIndex = 10;
			this.cb_Default.Text = "使用默认选项";
			this.cb_Default.CheckedChanged += new System.EventHandler(this.cb_Default_CheckedChanged);
			// 
			// cb_Copy_All
			// 
			this.cb_Copy_All.Checked = true;
			this.cb_Copy_All.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Copy_All.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Copy_All.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Copy_All.Location = new System.Drawing.Point(40, 224);
			this.cb_Copy_All.Name = "cb_Copy_All";
			this.cb_Copy_All.Size = new System.Drawing.Size(96, 16);
			this.cb_Copy_All.TabIndex = 9;
			this.cb_Copy_All.Text = "复制所有对象";
			this.cb_Copy_All.CheckedChanged += new System.EventHandler(this.cb_Copy_All_CheckedChanged);
			// 
			// cb_Sort_Rull
			// 
			this.cb_Sort_Rull.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Sort_Rull.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Sort_Rull.Location = new System.Drawing.Point(40, 200);
			this.cb_Sort_Rull.Name = "cb_Sort_Rull";
			this.cb_Sort_Rull.Size = new System.Drawing.Size(96, 16);
			this.cb_Sort_Rull.TabIndex = 8;
			this.cb_Sort_Rull.Text = "使用排序规则";
			// 
			// rb_Append
			// 
			this.rb_Append.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Append.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Append.Location = new System.Drawing.Point(80, 176);
			this.rb_Append.Name = "rb_Append";
			this.rb_Append.Size = new System.Drawing.Size(104, 16);
			this.rb_Append.TabIndex = 7;
			this.rb_Append.Text = "追加数据";
			// 
			// rb_Replace
			// 
			this.rb_Replace.Checked = true;
			this.rb_Replace.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Replace.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Replace.Location = new System.Drawing.Point(80, 152);
			this.rb_Replace.Name = "rb_Replace";
			this.rb_Replace.Size = new System.Drawing.Size(104, 16);
			this.rb_Replace.TabIndex = 6;
			this.rb_Replace.TabStop = true;
			this.rb_Replace.Text = "替换现有数据";
			// 
			// cb_Copy_Data
			// 
			this.cb_Copy_Data.Checked = true;
			this.cb_Copy_Data.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Copy_Data.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Copy_Data.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Copy_Data.Location = new System.Drawing.Point(40, 136);
			this.cb_Copy_Data.Name = "cb_Copy_Data";
			this.cb_Copy_Data.Size = new System.Drawing.Size(72, 16);
			this.cb_Copy_Data.TabIndex = 5;
			this.cb_Copy_Data.Text = "复制数据";
			this.cb_Copy_Data.CheckedChanged += new System.EventHandler(this.cb_Copy_Data_CheckedChanged);
			// 
			// cb_Include_Extend
			// 
			this.cb_Include_Extend.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Include_Extend.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Include_Extend.Location = new System.Drawing.Point(80, 120);
			this.cb_Include_Extend.Name = "cb_Include_Extend";
			this.cb_Include_Extend.Size = new System.Drawing.Size(96, 17);
			this.cb_Include_Extend.TabIndex = 4;
			this.cb_Include_Extend.Text = "包括扩展属性";
			// 
			// cb_Include_All
			// 
			this.cb_Include_All.Checked = true;
			this.cb_Include_All.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Include_All.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Include_All.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Include_All.Location = new System.Drawing.Point(80, 96);
			this.cb_Include_All.Name = "cb_Include_All";
			this.cb_Include_All.Size = new System.Drawing.Size(120, 16);
			this.cb_Include_All.TabIndex = 3;
			this.cb_Include_All.Text = "包括所有相关对象";
			// 
			// cb_Drop_Object
			// 
			this.cb_Drop_Object.Checked = true;
			this.cb_Drop_Object.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Drop_Object.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Drop_Object.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Drop_Object.Location = new System.Drawing.Point(80, 72);
			this.cb_Drop_Object.Name = "cb_Drop_Object";
			this.cb_Drop_Object.Size = new System.Drawing.Size(120, 16);
			this.cb_Drop_Object.TabIndex = 2;
			this.cb_Drop_Object.Text = "首先除去目的对象";
			// 
			// cb_Create_Object
			// 
			this.cb_Create_Object.Checked = true;
			this.cb_Create_Object.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Create_Object.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Create_Object.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Create_Object.Location = new System.Drawing.Point(40, 56);
			this.cb_Create_Object.Name = "cb_Create_Object";
			this.cb_Create_Object.Size = new System.Drawing.Size(296, 16);
			this.cb_Create_Object.TabIndex = 1;
			this.cb_Create_Object.Text = "创建目的对象（如表、视图、存储过程、约束等）";
			this.cb_Create_Object.CheckedChanged += new System.EventHandler(this.cb_Create_Object_CheckedChanged);
			// 
			// lb_Object
			// 
			this.lb_Object.Font = new System.Drawing.Font("Verdana", 8F);
			this.lb_Object.Location = new System.Drawing.Point(40, 16);
			this.lb_Object.Name = "lb_Object";
			this.lb_Object.Size = new System.Drawing.Size(392, 32);
			this.lb_Object.TabIndex = 0;
			this.lb_Object.Text = "导出对象：可以复制表、数据、存储过程、用户定义函数、引用完整性、安全性和索引。选择要复制的对象。";
			// 
			// tp_Obj_Select
			// 
			this.tp_Obj_Select.Controls.Add(this.pl_Obj_Select);
			this.tp_Obj_Select.Location = new System.Drawing.Point(4, 21);
			this.tp_Obj_Select.Name = "tp_Obj_Select";
			this.tp_Obj_Select.Size = new System.Drawing.Size(480, 311);
			this.tp_Obj_Select.TabIndex = 8;
			this.tp_Obj_Select.Text = "选择对象";
			// 
			// pl_Obj_Select
			// 
			this.pl_Obj_Select.Controls.Add(this.lv_Selected);
			this.pl_Obj_Select.Controls.Add(this.bt_Obj_Del_All);
			this.pl_Obj_Select.Controls.Add(this.bt_Obj_Del_One);
			this.pl_Obj_Select.Controls.Add(this.bt_Obj_Sel_All);
			this.pl_Obj_Select.Controls.Add(this.bt_Obj_Sel_One);
			this.pl_Obj_Select.Controls.Add(this.lv_Optional);
			this.pl_Obj_Select.Controls.Add(this.label6);
			this.pl_Obj_Select.Controls.Add(this.label8);
			this.pl_Obj_Select.Controls.Add(this.groupBox12);
			this.pl_Obj_Select.Controls.Add(this.groupBox10);
			this.pl_Obj_Select.Controls.Add(this.lb_Obj_Select);
			this.pl_Obj_Select.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Obj_Select.Location = new System.Drawing.Point(0, 0);
			this.pl_Obj_Select.Name = "pl_Obj_Select";
			this.pl_Obj_Select.Size = new System.Drawing.Size(480, 311);
			this.pl_Obj_Select.TabIndex = 0;
			// 
			// lv_Selected
			// 
			this.lv_Selected.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.lv_Selected.AllowColumnReorder = true;
			this.lv_Selected.BackColor = System.Drawing.SystemColors.Window;
			this.lv_Selected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2});
			this.lv_Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lv_Selected.FullRowSelect = true;
			this.lv_Selected.GridLines = true;
			this.lv_Selected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv_Selected.Location = new System.Drawing.Point(264, 208);
			this.lv_Selected.Name = "lv_Selected";
			this.lv_Selected.Size = new System.Drawing.Size(208, 96);
			this.lv_Selected.SmallImageList = this.il_Import_Export;
			this.lv_Selected.TabIndex = 31;
			this.lv_Selected.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "对象名";
			this.columnHeader1.Width = 158;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "所有者";
			this.columnHeader2.Width = 86;
			// 
			// bt_Obj_Del_All
			// 
			this.bt_Obj_Del_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Obj_Del_All.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.bt_Obj_Del_All.Location = new System.Drawing.Point(224, 280);
			this.bt_Obj_Del_All.Name = "bt_Obj_Del_All";
			this.bt_Obj_Del_All.Size = new System.Drawing.Size(28, 18);
			this.bt_Obj_Del_All.TabIndex = 30;
			this.bt_Obj_Del_All.Text = "<<";
			this.bt_Obj_Del_All.Click += new System.EventHandler(this.bt_Obj_Del_All_Click);
			// 
			// bt_Obj_Del_One
			// 
			this.bt_Obj_Del_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Obj_Del_One.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Obj_Del_One.Location = new System.Drawing.Point(224, 256);
			this.bt_Obj_Del_One.Name = "bt_Obj_Del_One";
			this.bt_Obj_Del_One.Size = new System.Drawing.Size(28, 18);
			this.bt_Obj_Del_One.TabIndex = 29;
			this.bt_Obj_Del_One.Text = "<";
			this.bt_Obj_Del_One.Click += new System.EventHandler(this.bt_Obj_Del_One_Click);
			// 
			// bt_Obj_Sel_All
			// 
			this.bt_Obj_Sel_All.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Obj_Sel_All.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.bt_Obj_Sel_All.Location = new System.Drawing.Point(224, 232);
			this.bt_Obj_Sel_All.Name = "bt_Obj_Sel_All";
			this.bt_Obj_Sel_All.Size = new System.Drawing.Size(28, 18);
			this.bt_Obj_Sel_All.TabIndex = 28;
			this.bt_Obj_Sel_All.Text = ">>";
			this.bt_Obj_Sel_All.Click += new System.EventHandler(this.bt_Obj_Sel_All_Click);
			// 
			// bt_Obj_Sel_One
			// 
			this.bt_Obj_Sel_One.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Obj_Sel_One.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Obj_Sel_One.Location = new System.Drawing.Point(224, 208);
			this.bt_Obj_Sel_One.Name = "bt_Obj_Sel_One";
			this.bt_Obj_Sel_One.Size = new System.Drawing.Size(28, 18);
			this.bt_Obj_Sel_One.TabIndex = 27;
			this.bt_Obj_Sel_One.Text = ">";
			this.bt_Obj_Sel_One.Click += new System.EventHandler(this.bt_Obj_Sel_One_Click);
			// 
			// lv_Optional
			// 
			this.lv_Optional.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.lv_Optional.AllowColumnReorder = true;
			this.lv_Optional.BackColor = System.Drawing.SystemColors.Window;
			this.lv_Optional.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.lvch_Name,
																						  this.lvch_Owner});
			this.lv_Optional.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lv_Optional.FullRowSelect = true;
			this.lv_Optional.GridLines = true;
			this.lv_Optional.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv_Optional.Location = new System.Drawing.Point(8, 208);
			this.lv_Optional.Name = "lv_Optional";
			this.lv_Optional.Size = new System.Drawing.Size(208, 96);
			this.lv_Optional.SmallImageList = this.il_Import_Export;
			this.lv_Optional.TabIndex = 26;
			this.lv_Optional.View = System.Windows.Forms.View.Details;
			// 
			// lvch_Name
			// 
			this.lvch_Name.Text = "对象名";
			this.lvch_Name.Width = 160;
			// 
			// lvch_Owner
			// 
			this.lvch_Owner.Text = "所有者";
			this.lvch_Owner.Width = 80;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(272, 184);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 16);
			this.label6.TabIndex = 25;
			this.label6.Text = "已选择的对象：";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label8.Location = new System.Drawing.Point(16, 184);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 16);
			this.label8.TabIndex = 24;
			this.label8.Text = "可以选择的对象：";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.pb_Default);
			this.groupBox12.Controls.Add(this.pb_Rull);
			this.groupBox12.Controls.Add(this.pb_Type);
			this.groupBox12.Controls.Add(this.pb_Trigger);
			this.groupBox12.Controls.Add(this.pb_Func);
			this.groupBox12.Controls.Add(this.pb_Proc);
			this.groupBox12.Controls.Add(this.pb_View);
			this.groupBox12.Controls.Add(this.pb_Table);
			this.groupBox12.Controls.Add(this.cb_Trigger);
			this.groupBox12.Controls.Add(this.cb_Func);
			this.groupBox12.Controls.Add(this.cb_Def);
			this.groupBox12.Controls.Add(this.cb_Rull);
			this.groupBox12.Controls.Add(this.cb_Type);
			this.groupBox12.Controls.Add(this.cb_Proc);
			this.groupBox12.Controls.Add(this.cb_Table);
			this.groupBox12.Controls.Add(this.cb_View);
			this.groupBox12.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox12.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox12.Location = new System.Drawing.Point(8, 56);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(464, 120);
			this.groupBox12.TabIndex = 23;
			this.groupBox12.TabStop = false;
			// 
			// pb_Default
			// 
			this.pb_Default.Image = ((System.Drawing.Image)(resources.GetObject("pb_Default.Image")));
			this.pb_Default.Location = new System.Drawing.Point(232, 92);
			this.pb_Default.Name = "pb_Default";
			this.pb_Default.Size = new System.Drawing.Size(16, 16);
			this.pb_Default.TabIndex = 17;
			this.pb_Default.TabStop = false;
			// 
			// pb_Rull
			// 
			this.pb_Rull.Image = ((System.Drawing.Image)(resources.GetObject("pb_Rull.Image")));
			this.pb_Rull.Location = new System.Drawing.Point(232, 68);
			this.pb_Rull.Name = "pb_Rull";
			this.pb_Rull.Size = new System.Drawing.Size(16, 16);
			this.pb_Rull.TabIndex = 16;
			this.pb_Rull.TabStop = false;
			// 
			// pb_Type
			// 
			this.pb_Type.Image = ((System.Drawing.Image)(resources.GetObject("pb_Type.Image")));
			this.pb_Type.Location = new System.Drawing.Point(232, 44);
			this.pb_Type.Name = "pb_Type";
			this.pb_Type.Size = new System.Drawing.Size(16, 16);
			this.pb_Type.TabIndex = 15;
			this.pb_Type.TabStop = false;
			// 
			// pb_Trigger
			// 
			this.pb_Trigger.Image = ((System.Drawing.Image)(resources.GetObject("pb_Trigger.Image")));
			this.pb_Trigger.Location = new System.Drawing.Point(232, 20);
			this.pb_Trigger.Name = "pb_Trigger";
			this.pb_Trigger.Size = new System.Drawing.Size(16, 16);
			this.pb_Trigger.TabIndex = 14;
			this.pb_Trigger.TabStop = false;
			// 
			// pb_Func
			// 
			this.pb_Func.Image = ((System.Drawing.Image)(resources.GetObject("pb_Func.Image")));
			this.pb_Func.Location = new System.Drawing.Point(32, 92);
			this.pb_Func.Name = "pb_Func";
			this.pb_Func.Size = new System.Drawing.Size(16, 16);
			this.pb_Func.TabIndex = 13;
			this.pb_Func.TabStop = false;
			// 
			// pb_Proc
			// 
			this.pb_Proc.Image = ((System.Drawing.Image)(resources.GetObject("pb_Proc.Image")));
			this.pb_Proc.Location = new System.Drawing.Point(32, 68);
			this.pb_Proc.Name = "pb_Proc";
			this.pb_Proc.Size = new System.Drawing.Size(16, 16);
			this.pb_Proc.TabIndex = 12;
			this.pb_Proc.TabStop = false;
			// 
			// pb_View
			// 
			this.pb_View.Image = ((System.Drawing.Image)(resources.GetObject("pb_View.Image")));
			this.pb_View.Location = new System.Drawing.Point(32, 44);
			this.pb_View.Name = "pb_View";
			this.pb_View.Size = new System.Drawing.Size(16, 16);
			this.pb_View.TabIndex = 11;
			this.pb_View.TabStop = false;
			// 
			// pb_Table
			// 
			this.pb_Table.BackColor = System.Drawing.SystemColors.Control;
			this.pb_Table.Image = ((System.Drawing.Image)(resources.GetObject("pb_Table.Image")));
			this.pb_Table.Location = new System.Drawing.Point(32, 20);
			this.pb_Table.Name = "pb_Table";
			this.pb_Table.Size = new System.Drawing.Size(16, 16);
			this.pb_Table.TabIndex = 10;
			this.pb_Table.TabStop = false;
			// 
			// cb_Trigger
			// 
			this.cb_Trigger.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Trigger.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Trigger.Location = new System.Drawing.Point(272, 16);
			this.cb_Trigger.Name = "cb_Trigger";
			this.cb_Trigger.Size = new System.Drawing.Size(112, 24);
			this.cb_Trigger.TabIndex = 9;
			this.cb_Trigger.Text = "选择全部触发器";
			this.cb_Trigger.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// cb_Func
			// 
			this.cb_Func.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Func.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Func.Location = new System.Drawing.Point(72, 88);
			this.cb_Func.Name = "cb_Func";
			this.cb_Func.Size = new System.Drawing.Size(136, 24);
			this.cb_Func.TabIndex = 8;
			this.cb_Func.Text = "选择全部自定义函数";
			this.cb_Func.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// cb_Def
			// 
			this.cb_Def.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Def.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Def.Location = new System.Drawing.Point(272, 88);
			this.cb_Def.Name = "cb_Def";
			this.cb_Def.Size = new System.Drawing.Size(112, 24);
			this.cb_Def.TabIndex = 7;
			this.cb_Def.Text = "选择全部默认值";
			this.cb_Def.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// cb_Rull
			// 
			this.cb_Rull.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Rull.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Rull.Location = new System.Drawing.Point(272, 64);
			this.cb_Rull.Name = "cb_Rull";
			this.cb_Rull.TabIndex = 6;
			this.cb_Rull.Text = "选择全部规则";
			this.cb_Rull.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// cb_Type
			// 
			this.cb_Type.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Type.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Type.Location = new System.Drawing.Point(272, 40);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.Size = new System.Drawing.Size(160, 24);
			this.cb_Type.TabIndex = 5;
			this.cb_Type.Text = "选择全部自定义数据类型";
			this.cb_Type.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// cb_Proc
			// 
			this.cb_Proc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Proc.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Proc.Location = new System.Drawing.Point(72, 64);
			this.cb_Proc.Name = "cb_Proc";
			this.cb_Proc.Size = new System.Drawing.Size(120, 24);
			this.cb_Proc.TabIndex = 4;
			this.cb_Proc.Text = "选择全部存储过程";
			this.cb_Proc.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// cb_Table
			// 
			this.cb_Table.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Table.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Table.Location = new System.Drawing.Point(72, 16);
			this.cb_Table.Name = "cb_Table";
			this.cb_Table.Size = new System.Drawing.Size(88, 24);
			this.cb_Table.TabIndex = 0;
			this.cb_Table.Text = "选择全部表";
			this.cb_Table.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// cb_View
			// 
			this.cb_View.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_View.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_View.Location = new System.Drawing.Point(72, 40);
			this.cb_View.Name = "cb_View";
			this.cb_View.TabIndex = 3;
			this.cb_View.Text = "选择全部视图";
			this.cb_View.CheckedChanged += new System.EventHandler(this.cb_Table_CheckedChanged);
			// 
			// groupBox10
			// 
			this.groupBox10.Location = new System.Drawing.Point(8, 48);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(464, 2);
			this.groupBox10.TabIndex = 22;
			this.groupBox10.TabStop = false;
			// 
			// lb_Obj_Select
			// 
			this.lb_Obj_Select.Font = new System.Drawing.Font("Verdana", 8F);
			this.lb_Obj_Select.Location = new System.Drawing.Point(40, 16);
			this.lb_Obj_Select.Name = "lb_Obj_Select";
			this.lb_Obj_Select.Size = new System.Drawing.Size(392, 16);
			this.lb_Obj_Select.TabIndex = 21;
			this.lb_Obj_Select.Text = "选择导出对象：选择要在 SQL Server 数据库之间复制的具体对象";
			// 
			// tp_Obj_Option
			// 
			this.tp_Obj_Option.Controls.Add(this.pl_Obj_Option);
			this.tp_Obj_Option.Location = new System.Drawing.Point(4, 21);
			this.tp_Obj_Option.Name = "tp_Obj_Option";
			this.tp_Obj_Option.Size = new System.Drawing.Size(480, 311);
			this.tp_Obj_Option.TabIndex = 9;
			this.tp_Obj_Option.Text = "对象复制选项";
			// 
			// pl_Obj_Option
			// 
			this.pl_Obj_Option.Controls.Add(this.groupBox15);
			this.pl_Obj_Option.Controls.Add(this.groupBox14);
			this.pl_Obj_Option.Controls.Add(this.groupBox13);
			this.pl_Obj_Option.Controls.Add(this.groupBox11);
			this.pl_Obj_Option.Controls.Add(this.lb_Obj_Option);
			this.pl_Obj_Option.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Obj_Option.Location = new System.Drawing.Point(0, 0);
			this.pl_Obj_Option.Name = "pl_Obj_Option";
			this.pl_Obj_Option.Size = new System.Drawing.Size(480, 311);
			this.pl_Obj_Option.TabIndex = 0;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.checkBox10);
			this.groupBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox15.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox15.Location = new System.Drawing.Point(16, 256);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(448, 40);
			this.groupBox15.TabIndex = 25;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "安全选项";
			// 
			// checkBox10
			// 
			this.checkBox10.Checked = true;
			this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox10.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox10.Location = new System.Drawing.Point(32, 16);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Size = new System.Drawing.Size(184, 16);
			this.checkBox10.TabIndex = 8;
			this.checkBox10.Text = "复制对象时使用引用的标志符";
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.checkBox8);
			this.groupBox14.Controls.Add(this.checkBox9);
			this.groupBox14.Controls.Add(this.checkBox5);
			this.groupBox14.Controls.Add(this.checkBox6);
			this.groupBox14.Controls.Add(this.checkBox7);
			this.groupBox14.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox14.Location = new System.Drawing.Point(16, 160);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(448, 88);
			this.groupBox14.TabIndex = 24;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "安全选项";
			// 
			// checkBox8
			// 
			this.checkBox8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox8.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox8.Location = new System.Drawing.Point(232, 40);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(160, 16);
			this.checkBox8.TabIndex = 9;
			this.checkBox8.Text = "生成 Unicode 形式的脚本";
			// 
			// checkBox9
			// 
			this.checkBox9.Checked = true;
			this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox9.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox9.Location = new System.Drawing.Point(232, 16);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(112, 16);
			this.checkBox9.TabIndex = 8;
			this.checkBox9.Text = "复制主键和外键";
			// 
			// checkBox5
			// 
			this.checkBox5.Checked = true;
			this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox5.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox5.Location = new System.Drawing.Point(32, 64);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(96, 16);
			this.checkBox5.TabIndex = 7;
			this.checkBox5.Text = "复制全文目录";
			// 
			// checkBox6
			// 
			this.checkBox6.Checked = true;
			this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox6.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox6.Location = new System.Drawing.Point(32, 40);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(88, 16);
			this.checkBox6.TabIndex = 6;
			this.checkBox6.Text = "复制触发器";
			// 
			// checkBox7
			// 
			this.checkBox7.Checked = true;
			this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox7.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox7.Location = new System.Drawing.Point(32, 16);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(72, 16);
			this.checkBox7.TabIndex = 5;
			this.checkBox7.Text = "复制索引";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.checkBox4);
			this.groupBox13.Controls.Add(this.checkBox3);
			this.groupBox13.Controls.Add(this.checkBox2);
			this.groupBox13.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox13.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox13.Location = new System.Drawing.Point(16, 64);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(448, 88);
			this.groupBox13.TabIndex = 23;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "安全选项";
			// 
			// checkBox4
			// 
			this.checkBox4.Checked = true;
			this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox4.Location = new System.Drawing.Point(32, 64);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(112, 16);
			this.checkBox4.TabIndex = 4;
			this.checkBox4.Text = "复制对象级权限";
			// 
			// checkBox3
			// 
			this.checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox3.Location = new System.Drawing.Point(32, 40);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(136, 16);
			this.checkBox3.TabIndex = 3;
			this.checkBox3.Text = "复制 SQL Server 登录";
			// 
			// checkBox2
			// 
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBox2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBox2.Location = new System.Drawing.Point(32, 16);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(176, 16);
			this.checkBox2.TabIndex = 2;
			this.checkBox2.Text = "复制数据库用户和数据库角色";
			// 
			// groupBox11
			// 
			this.groupBox11.Location = new System.Drawing.Point(8, 48);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(464, 2);
			this.groupBox11.TabIndex = 22;
			this.groupBox11.TabStop = false;
			// 
			// lb_Obj_Option
			// 
			this.lb_Obj_Option.Font = new System.Drawing.Font("Verdana", 8F);
			this.lb_Obj_Option.Location = new System.Drawing.Point(40, 16);
			this.lb_Obj_Option.Name = "lb_Obj_Option";
			this.lb_Obj_Option.Size = new System.Drawing.Size(328, 16);
			this.lb_Obj_Option.TabIndex = 21;
			this.lb_Obj_Option.Text = "复制选项：设置在 SQL Server 数据库之间复制对象时的选项";
			// 
			// tp_Sql
			// 
			this.tp_Sql.Controls.Add(this.pl_Sql);
			this.tp_Sql.Location = new System.Drawing.Point(4, 21);
			this.tp_Sql.Name = "tp_Sql";
			this.tp_Sql.Size = new System.Drawing.Size(480, 311);
			this.tp_Sql.TabIndex = 4;
			this.tp_Sql.Text = "查询语句";
			// 
			// pl_Sql
			// 
			this.pl_Sql.Controls.Add(this.bt_Sql_Preview);
			this.pl_Sql.Controls.Add(this.groupBox4);
			this.pl_Sql.Controls.Add(this.bt_Open);
			this.pl_Sql.Controls.Add(this.bt_Analyze);
			this.pl_Sql.Controls.Add(this.bt_Create_Sql);
			this.pl_Sql.Controls.Add(this.rtb_Sql);
			this.pl_Sql.Controls.Add(this.label3);
			this.pl_Sql.Controls.Add(this.lb_Sql);
			this.pl_Sql.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Sql.Location = new System.Drawing.Point(0, 0);
			this.pl_Sql.Name = "pl_Sql";
			this.pl_Sql.Size = new System.Drawing.Size(480, 311);
			this.pl_Sql.TabIndex = 0;
			// 
			// bt_Sql_Preview
			// 
			this.bt_Sql_Preview.Enabled = false;
			this.bt_Sql_Preview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Sql_Preview.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Sql_Preview.Location = new System.Drawing.Point(216, 280);
			this.bt_Sql_Preview.Name = "bt_Sql_Preview";
			this.bt_Sql_Preview.Size = new System.Drawing.Size(64, 22);
			this.bt_Sql_Preview.TabIndex = 18;
			this.bt_Sql_Preview.Text = "预 览";
			this.bt_Sql_Preview.Click += new System.EventHandler(this.bt_Preview_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(8, 48);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(464, 2);
			this.groupBox4.TabIndex = 17;
			this.groupBox4.TabStop = false;
			// 
			// bt_Open
			// 
			this.bt_Open.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Open.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Open.Location = new System.Drawing.Point(384, 280);
			this.bt_Open.Name = "bt_Open";
			this.bt_Open.Size = new System.Drawing.Size(64, 22);
			this.bt_Open.TabIndex = 7;
			this.bt_Open.Text = "打开...";
			this.bt_Open.Click += new System.EventHandler(this.bt_Open_Click);
			// 
			// bt_Analyze
			// 
			this.bt_Analyze.Enabled = false;
			this.bt_Analyze.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Analyze.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Analyze.Location = new System.Drawing.Point(144, 280);
			this.bt_Analyze.Name = "bt_Analyze";
			this.bt_Analyze.Size = new System.Drawing.Size(64, 22);
			this.bt_Analyze.TabIndex = 6;
			this.bt_Analyze.Text = "分 析";
			this.bt_Analyze.Click += new System.EventHandler(this.bt_Analyze_Click);
			// 
			// bt_Create_Sql
			// 
			this.bt_Create_Sql.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Create_Sql.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Create_Sql.Location = new System.Drawing.Point(40, 280);
			this.bt_Create_Sql.Name = "bt_Create_Sql";
			this.bt_Create_Sql.Size = new System.Drawing.Size(96, 22);
			this.bt_Create_Sql.TabIndex = 5;
			this.bt_Create_Sql.Text = "查询生成器";
			this.bt_Create_Sql.Click += new System.EventHandler(this.bt_Create_Sql_Click);
			// 
			// rtb_Sql
			// 
			this.rtb_Sql.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rtb_Sql.Location = new System.Drawing.Point(40, 88);
			this.rtb_Sql.Name = "rtb_Sql";
			this.rtb_Sql.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtb_Sql.Size = new System.Drawing.Size(408, 184);
			this.rtb_Sql.TabIndex = 4;
			this.rtb_Sql.Text = "";
			this.rtb_Sql.WordWrap = false;
			this.rtb_Sql.TextChanged += new System.EventHandler(this.rtb_Sql_TextChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(40, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "查询语句";
			// 
			// lb_Sql
			// 
			this.lb_Sql.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Sql.Location = new System.Drawing.Point(40, 16);
			this.lb_Sql.Name = "lb_Sql";
			this.lb_Sql.Size = new System.Drawing.Size(264, 16);
			this.lb_Sql.TabIndex = 2;
			this.lb_Sql.Text = "查询语句：可选择一个或多个表或视图进行复制";
			// 
			// tp_Complete
			// 
			this.tp_Complete.Controls.Add(this.pl_Complete);
			this.tp_Complete.Location = new System.Drawing.Point(4, 21);
			this.tp_Complete.Name = "tp_Complete";
			this.tp_Complete.Size = new System.Drawing.Size(480, 311);
			this.tp_Complete.TabIndex = 6;
			this.tp_Complete.Text = "完成";
			// 
			// pl_Complete
			// 
			this.pl_Complete.Controls.Add(this.label5);
			this.pl_Complete.Controls.Add(this.rtb_Desc);
			this.pl_Complete.Controls.Add(this.bt_Attemper_Update);
			this.pl_Complete.Controls.Add(this.rtb_Attemper);
			this.pl_Complete.Controls.Add(this.cb_Run_Later);
			this.pl_Complete.Controls.Add(this.cb_Run_Now);
			this.pl_Complete.Controls.Add(this.groupBox6);
			this.pl_Complete.Controls.Add(this.lb_Complete);
			this.pl_Complete.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Complete.Location = new System.Drawing.Point(0, 0);
			this.pl_Complete.Name = "pl_Complete";
			this.pl_Complete.Size = new System.Drawing.Size(480, 311);
			this.pl_Complete.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Verdana", 8F);
			this.label5.Location = new System.Drawing.Point(32, 168);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 16);
			this.label5.TabIndex = 26;
			this.label5.Text = "摘要";
			// 
			// rtb_Desc
			// 
			this.rtb_Desc.Font = new System.Drawing.Font("Verdana", 8F);
			this.rtb_Desc.Location = new System.Drawing.Point(32, 192);
			this.rtb_Desc.Name = "rtb_Desc";
			this.rtb_Desc.ReadOnly = true;
			this.rtb_Desc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtb_Desc.Size = new System.Drawing.Size(416, 104);
			this.rtb_Desc.TabIndex = 25;
			this.rtb_Desc.Text = "";
			this.rtb_Desc.WordWrap = false;
			// 
			// bt_Attemper_Update
			// 
			this.bt_Attemper_Update.Enabled = false;
			this.bt_Attemper_Update.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Attemper_Update.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Attemper_Update.Location = new System.Drawing.Point(376, 112);
			this.bt_Attemper_Update.Name = "bt_Attemper_Update";
			this.bt_Attemper_Update.Size = new System.Drawing.Size(72, 22);
			this.bt_Attemper_Update.TabIndex = 24;
			this.bt_Attemper_Update.Text = "更改设置";
			this.bt_Attemper_Update.Click += new System.EventHandler(this.bt_Attemper_Update_Click);
			// 
			// rtb_Attemper
			// 
			this.rtb_Attemper.Enabled = false;
			this.rtb_Attemper.Location = new System.Drawing.Point(36, 112);
			this.rtb_Attemper.Name = "rtb_Attemper";
			this.rtb_Attemper.Size = new System.Drawing.Size(332, 48);
			this.rtb_Attemper.TabIndex = 23;
			this.rtb_Attemper.Text = "";
			// 
			// cb_Run_Later
			// 
			this.cb_Run_Later.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Run_Later.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Run_Later.Location = new System.Drawing.Point(40, 88);
			this.cb_Run_Later.Name = "cb_Run_Later";
			this.cb_Run_Later.Size = new System.Drawing.Size(160, 16);
			this.cb_Run_Later.TabIndex = 22;
			this.cb_Run_Later.Text = "设置调度，以便以后运行";
			this.cb_Run_Later.CheckedChanged += new System.EventHandler(this.cb_Run_Later_CheckedChanged);
			// 
			// cb_Run_Now
			// 
			this.cb_Run_Now.Checked = true;
			this.cb_Run_Now.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Run_Now.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Run_Now.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Run_Now.Location = new System.Drawing.Point(40, 64);
			this.cb_Run_Now.Name = "cb_Run_Now";
			this.cb_Run_Now.Size = new System.Drawing.Size(72, 16);
			this.cb_Run_Now.TabIndex = 21;
			this.cb_Run_Now.Text = "立即运行";
			// 
			// groupBox6
			// 
			this.groupBox6.Location = new System.Drawing.Point(8, 48);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(464, 2);
			this.groupBox6.TabIndex = 20;
			this.groupBox6.TabStop = false;
			// 
			// lb_Complete
			// 
			this.lb_Complete.Font = new System.Drawing.Font("Verdana", 8F);
			this.lb_Complete.Location = new System.Drawing.Point(40, 16);
			this.lb_Complete.Name = "lb_Complete";
			this.lb_Complete.Size = new System.Drawing.Size(416, 16);
			this.lb_Complete.TabIndex = 19;
			this.lb_Complete.Text = "完成：已成功的完成对复制的设置，指定是立即进行复制还是设置调度时间。";
			// 
			// tp_Table
			// 
			this.tp_Table.Controls.Add(this.pl_Table);
			this.tp_Table.Location = new System.Drawing.Point(4, 21);
			this.tp_Table.Name = "tp_Table";
			this.tp_Table.Size = new System.Drawing.Size(480, 311);
			this.tp_Table.TabIndex = 3;
			this.tp_Table.Text = "表和视图";
			// 
			// pl_Table
			// 
			this.pl_Table.Controls.Add(this.groupBox9);
			this.pl_Table.Controls.Add(this.bt_Transit);
			this.pl_Table.Controls.Add(this.bt_Preview);
			this.pl_Table.Controls.Add(this.bt_Select_None);
			this.pl_Table.Controls.Add(this.bt_Select_All);
			this.pl_Table.Controls.Add(this.lv_Table);
			this.pl_Table.Controls.Add(this.label2);
			this.pl_Table.Controls.Add(this.lb_Table);
			this.pl_Table.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Table.Location = new System.Drawing.Point(0, 0);
			this.pl_Table.Name = "pl_Table";
			this.pl_Table.Size = new System.Drawing.Size(480, 311);
			this.pl_Table.TabIndex = 0;
			// 
			// groupBox9
			// 
			this.groupBox9.Location = new System.Drawing.Point(8, 48);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(464, 2);
			this.groupBox9.TabIndex = 18;
			this.groupBox9.TabStop = false;
			// 
			// bt_Transit
			// 
			this.bt_Transit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Transit.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Transit.Location = new System.Drawing.Point(384, 280);
			this.bt_Transit.Name = "bt_Transit";
			this.bt_Transit.Size = new System.Drawing.Size(64, 22);
			this.bt_Transit.TabIndex = 8;
			this.bt_Transit.Text = "转 换";
			this.bt_Transit.Click += new System.EventHandler(this.bt_Transit_Click);
			// 
			// bt_Preview
			// 
			this.bt_Preview.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Preview.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Preview.Location = new System.Drawing.Point(184, 280);
			this.bt_Preview.Name = "bt_Preview";
			this.bt_Preview.Size = new System.Drawing.Size(64, 22);
			this.bt_Preview.TabIndex = 7;
			this.bt_Preview.Text = "预 览";
			this.bt_Preview.Click += new System.EventHandler(this.bt_Preview_Click);
			// 
			// bt_Select_None
			// 
			this.bt_Select_None.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Select_None.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Select_None.Location = new System.Drawing.Point(112, 280);
			this.bt_Select_None.Name = "bt_Select_None";
			this.bt_Select_None.Size = new System.Drawing.Size(64, 22);
			this.bt_Select_None.TabIndex = 6;
			this.bt_Select_None.Text = "取消全选";
			this.bt_Select_None.Click += new System.EventHandler(this.bt_Select_None_Click);
			// 
			// bt_Select_All
			// 
			this.bt_Select_All.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Select_All.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Select_All.Location = new System.Drawing.Point(40, 280);
			this.bt_Select_All.Name = "bt_Select_All";
			this.bt_Select_All.Size = new System.Drawing.Size(64, 22);
			this.bt_Select_All.TabIndex = 5;
			this.bt_Select_All.Text = "全 选";
			this.bt_Select_All.Click += new System.EventHandler(this.bt_Select_All_Click);
			// 
			// lv_Table
			// 
			this.lv_Table.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.lv_Table.AllowColumnReorder = true;
			this.lv_Table.CheckBoxes = true;
			this.lv_Table.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.ch_From,
																					   this.ch_To});
			this.lv_Table.FullRowSelect = true;
			this.lv_Table.GridLines = true;
			this.lv_Table.Location = new System.Drawing.Point(40, 88);
			this.lv_Table.MultiSelect = false;
			this.lv_Table.Name = "lv_Table";
			this.lv_Table.Size = new System.Drawing.Size(408, 184);
			this.lv_Table.SmallImageList = this.il_Import_Export;
			this.lv_Table.TabIndex = 0;
			this.lv_Table.View = System.Windows.Forms.View.Details;
			// 
			// ch_From
			// 
			this.ch_From.Text = "源";
			this.ch_From.Width = 200;
			// 
			// ch_To
			// 
			this.ch_To.Text = "目的";
			this.ch_To.Width = 200;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(40, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "表和视图";
			// 
			// lb_Table
			// 
			this.lb_Table.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Table.Location = new System.Drawing.Point(40, 16);
			this.lb_Table.Name = "lb_Table";
			this.lb_Table.Size = new System.Drawing.Size(272, 16);
			this.lb_Table.TabIndex = 0;
			this.lb_Table.Text = "表和视图：可选择一个或多个表或视图进行复制";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Help.Location = new System.Drawing.Point(432, 352);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 1;
			this.bt_Help.Text = "帮 助";
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Cancel.Location = new System.Drawing.Point(360, 352);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_Next
			// 
			this.bt_Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Next.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Next.Location = new System.Drawing.Point(288, 352);
			this.bt_Next.Name = "bt_Next";
			this.bt_Next.Size = new System.Drawing.Size(64, 22);
			this.bt_Next.TabIndex = 3;
			this.bt_Next.Text = "下一步 >";
			this.bt_Next.Click += new System.EventHandler(this.bt_Next_Click);
			// 
			// bt_Pre
			// 
			this.bt_Pre.Enabled = false;
			this.bt_Pre.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Pre.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Pre.Location = new System.Drawing.Point(224, 352);
			this.bt_Pre.Name = "bt_Pre";
			this.bt_Pre.Size = new System.Drawing.Size(64, 22);
			this.bt_Pre.TabIndex = 4;
			this.bt_Pre.Text = "< 上一步";
			this.bt_Pre.Click += new System.EventHandler(this.bt_Pre_Click);
			// 
			// Form_Import_Export
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(506, 383);
			this.Controls.Add(this.bt_Pre);
			this.Controls.Add(this.bt_Next);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.tc_Import_Export);
			this.Controls.Add(this.bt_Help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Import_Export";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "导入/导出向导";
			this.Load += new System.EventHandler(this.Form_Import_Export_Load);
			this.tc_Import_Export.ResumeLayout(false);
			this.tp_From.ResumeLayout(false);
			this.pl_From.ResumeLayout(false);
			this.gb_From.ResumeLayout(false);
			this.tp_Sql_Create.ResumeLayout(false);
			this.pl_Sql_Create.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_Condition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dg_Selected)).EndInit();
			this.tp_Type.ResumeLayout(false);
			this.pl_Type.ResumeLayout(false);
			this.tp_To.ResumeLayout(false);
			this.pl_To.ResumeLayout(false);
			this.gb_To.ResumeLayout(false);
			this.tp_Object.ResumeLayout(false);
			this.pl_Object.ResumeLayout(false);
			this.tp_Obj_Select.ResumeLayout(false);
			this.pl_Obj_Select.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.tp_Obj_Option.ResumeLayout(false);
			this.pl_Obj_Option.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.tp_Sql.ResumeLayout(false);
			this.pl_Sql.ResumeLayout(false);
			this.tp_Complete.ResumeLayout(false);
			this.pl_Complete.ResumeLayout(false);
			this.tp_Table.ResumeLayout(false);
			this.pl_Table.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
