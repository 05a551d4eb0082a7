/*
 * A modal dialog that collects options for backing up a database and runs them as one
 * parameterised BACKUP DATABASE or BACKUP LOG statement. On load it lists the server's databases,
 * selects the connection's database and enables only the backup types allowed for that name.
 * Change handlers then keep the dependent controls enabled or disabled in step with their parent
 * checkbox or radio button. The OK handler reads both tab pages in a fixed order, so that each
 * value lines up with its "?" marker, and hands the SQL and values to SQL_Form_Init. When
 * verification is ticked, a RESTORE VERIFYONLY over the same device list follows.
 */
namespace DBAdmin_Oracle 
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.Win32;

	public class Form_Backup_Db : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tc_Backup;
		private System.Windows.Forms.TabPage tp_Normal;
		private System.Windows.Forms.TabPage tp_Option;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbb_Db_Name;
		private System.Windows.Forms.TextBox tb_Backup_Name;
		private System.Windows.Forms.TextBox tb_Backup_Desc;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rb_Db_All;
		private System.Windows.Forms.TextBox tb_Backup_File;
		private System.Windows.Forms.Button bt_Open_File;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton rb_Tape;
		private System.Windows.Forms.RadioButton rb_Disk;
		private System.Windows.Forms.Button bt_File_Add;
		private System.Windows.Forms.Button bt_File_Delete;
		private System.Windows.Forms.Button bt_File_Content;
		private System.Windows.Forms.RadioButton rb_Cover;
		private System.Windows.Forms.RadioButton rb_Append;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox cb_Attemper;
		private System.Windows.Forms.Button bt_Attemper_Set;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox cb_Validate;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RadioButton rb_Days_Later;
		private System.Windows.Forms.RadioButton rb_Date_Later;
		private System.Windows.Forms.NumericUpDown nud_Days_Later;
		private System.Windows.Forms.DateTimePicker dtp_Date_Later;
		private System.Windows.Forms.RadioButton rb_Db_Difference;
		private System.Windows.Forms.RadioButton rb_Trans_Log;
		private System.Windows.Forms.RadioButton rb_File;
		private System.Windows.Forms.ListView lv_Backup_Aim;
		private System.Windows.Forms.TextBox tb_Attemper;
		private System.Windows.Forms.CheckBox cb_Tape_Quit;
		private System.Windows.Forms.CheckBox cb_Truncate_Log;
		private System.Windows.Forms.CheckBox cb_Check_Media;
		private System.Windows.Forms.TextBox tb_Media_Name1;
		private System.Windows.Forms.CheckBox cb_Laster;
		private System.Windows.Forms.CheckBox cb_Media_Initial;
		private System.Windows.Forms.TextBox tb_Media_Name2;
		private System.Windows.Forms.TextBox tb_Media_Desc;

		/// <summary>
		/// Created in the constructor and used for the database list, for the server folder lookup
		/// and for running both backup statements.
		/// </summary>
		private SQL_Form_Init forminit;
		/// <summary>
		/// driver, connection, database and user are stored as given and passed unchanged to every
		/// SQL_Form_Init call, so all statements run in the connection's own database, not the one
		/// chosen in the combo box.
		/// </summary>
		private string driver;
		private IDbConnection connection;
		private string database;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lb_Media_Desc;
		private System.Windows.Forms.Label lb_Media_Name2;
		private System.Windows.Forms.Label lb_Media_Name1;
		private System.Windows.Forms.ColumnHeader ch_File;
		private string user;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The Load handler reads these fields, and it runs only when the form is shown, so they
		/// are already set when it needs them.
		/// </summary>
		public Form_Backup_Db(string driver, IDbConnection connection, string database, string user)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.forminit = new SQL_Form_Init();
			this.driver = driver;
			this.connection = connection;
			this.database = database;
			this.user = user;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.tc_Backup = new System.Windows.Forms.TabControl();
			this.tp_Normal = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rb_Tape = new System.Windows.Forms.RadioButton();
			this.rb_Disk = new System.Windows.Forms.RadioButton();
			this.bt_Attemper_Set = new System.Windows.Forms.Button();
			this.cb_Attemper = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.rb_Cover = new System.Windows.Forms.RadioButton();
			this.rb_Append = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.bt_File_Content = new System.Windows.Forms.Button();
			this.bt_File_Delete = new System.Windows.Forms.Button();
			this.bt_File_Add = new System.Windows.Forms.Button();
			this.lv_Backup_Aim = new System.Windows.Forms.ListView();
			this.ch_File = new System.Windows.Forms.ColumnHeader();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bt_Open_File = new System.Windows.Forms.Button();
			this.tb_Backup_File = new System.Windows.Forms.TextBox();
			this.rb_File = new System.Windows.Forms.RadioButton();
			this.rb_Db_Difference = new System.Windows.Forms.RadioButton();
			this.rb_Db_All = new System.Windows.Forms.RadioButton();
			this.rb_Trans_Log = new System.Windows.Forms.RadioButton();
			this.tb_Backup_Desc = new System.Windows.Forms.TextBox();
			this.tb_Backup_Name = new System.Windows.Forms.TextBox();
			this.cbb_Db_Name = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_Attemper = new System.Windows.Forms.TextBox();
			this.tp_Option = new System.Windows.Forms.TabPage();
			this.tb_Media_Desc = new System.Windows.Forms.TextBox();
			this.tb_Media_Name2 = new System.Windows.Forms.TextBox();
			this.lb_Media_Desc = new System.Windows.Forms.Label();
			this.lb_Media_Name2 = new System.Windows.Forms.Label();
			this.cb_Media_Initial = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.dtp_Date_Later = new System.Windows.Forms.DateTimePicker();
			this.label11 = new System.Windows.Forms.Label();
			this.nud_Days_Later = new System.Windows.Forms.NumericUpDown();
			this.rb_Date_Later = new System.Windows.Forms.RadioButton();
			this.rb_Days_Later = new System.Windows.Forms.RadioButton();
			this.cb_Laster = new System.Windows.Forms.CheckBox();
			this.tb_Media_Name1 = new System.Windows.Forms.TextBox();
			this.lb_Media_Name1 = new System.Windows.Forms.Label();
			this.cb_Check_Media = new System.Windows.Forms.CheckBox();
			this.cb_Truncate_Log = new System.Windows.Forms.CheckBox();
			this.cb_Tape_Quit = new System.Windows.Forms.CheckBox();
			this.cb_Validate = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.bt_Help = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_OK = new System.Windows.Forms.Button();
			this.tc_Backup.SuspendLayout();
			this.tp_Normal.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tp_Option.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_Days_Later)).BeginInit();
			this.SuspendLayout();
			// 
			// tc_Backup
			// 
			this.tc_Backup.Controls.Add(this.tp_Normal);
			this.tc_Backup.Controls.Add(this.tp_Option);
			this.tc_Backup.Location = new System.Drawing.Point(8, 8);
			this.tc_Backup.Name = "tc_Backup";
			this.tc_Backup.SelectedIndex = 0;
			this.tc_Backup.Size = new System.Drawing.Size(408, 440);
			this.tc_Backup.TabIndex = 0;
			// 
			// tp_Normal
			// 
			this.tp_Normal.Controls.Add(this.panel1);
			this.tp_Normal.Controls.Add(this.bt_Attemper_Set);
			this.tp_Normal.Controls.Add(this.cb_Attemper);
			this.tp_Normal.Controls.Add(this.groupBox4);
			this.tp_Normal.Controls.Add(this.label6);
			this.tp_Normal.Controls.Add(this.rb_Cover);
			this.tp_Normal.Controls.Add(this.rb_Append);
			this.tp_Normal.Controls.Add(this.groupBox3);
			this.tp_Normal.Controls.Add(this.label7);
			this.tp_Normal.Controls.Add(this.bt_File_Content);
			this.tp_Normal.Controls.Add(this.bt_File_Delete);
			this.tp_Normal.Controls.Add(this.bt_File_Add);
			this.tp_Normal.Controls.Add(this.lv_Backup_Aim);
			this.tp_Normal.Controls.Add(this.label5);
			this.tp_Normal.Controls.Add(this.groupBox2);
			this.tp_Normal.Controls.Add(this.groupBox1);
			this.tp_Normal.Controls.Add(this.tb_Backup_Desc);
			this.tp_Normal.Controls.Add(this.tb_Backup_Name);
			this.tp_Normal.Controls.Add(this.cbb_Db_Name);
			this.tp_Normal.Controls.Add(this.label3);
			this.tp_Normal.Controls.Add(this.label2);
			this.tp_Normal.Controls.Add(this.label1);
			this.tp_Normal.Controls.Add(this.label4);
			this.tp_Normal.Controls.Add(this.tb_Attemper);
			this.tp_Normal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Normal.Location = new System.Drawing.Point(4, 21);
			this.tp_Normal.Name = "tp_Normal";
			this.tp_Normal.Size = new System.Drawing.Size(400, 415);
			this.tp_Normal.TabIndex = 0;
			this.tp_Normal.Text = " 常规";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rb_Tape);
			this.panel1.Controls.Add(this.rb_Disk);
			this.panel1.Location = new System.Drawing.Point(104, 212);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(184, 24);
			this.panel1.TabIndex = 25;
			// 
			// rb_Tape
			// 
			this.rb_Tape.Enabled = false;
			this.rb_Tape.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Tape.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_Tape.Location = new System.Drawing.Point(24, 4);
			this.rb_Tape.Name = "rb_Tape";
			this.rb_Tape.Size = new System.Drawing.Size(48, 16);
			this.rb_Tape.TabIndex = 10;
			this.rb_Tape.Text = "磁带";
			// 
			// rb_Disk
			// 
			this.rb_Disk.Checked = true;
			this.rb_Disk.Enabled = false;
			this.rb_Disk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Disk.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_Disk.Location = new System.Drawing.Point(104, 4);
			this.rb_Disk.Name = "rb_Disk";
			this.rb_Disk.Size = new System.Drawing.Size(48, 16);
			this.rb_Disk.TabIndex = 11;
			this.rb_Disk.TabStop = true;
			this.rb_Disk.Text = "磁盘";
			// 
			// bt_Attemper_Set
			// 
			this.bt_Attemper_Set.Enabled = false;
			this.bt_Attemper_Set.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Attemper_Set.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Attemper_Set.Location = new System.Drawing.Point(324, 384);
			this.bt_Attemper_Set.Name = "bt_Attemper_Set";
			this.bt_Attemper_Set.Size = new System.Drawing.Size(64, 22);
			this.bt_Attemper_Set.TabIndex = 24;
			this.bt_Attemper_Set.Text = "调度设置";
			this.bt_Attemper_Set.Click += new System.EventHandler(this.bt_Attemper_Set_Click);
			// 
			// cb_Attemper
			// 
			this.cb_Attemper.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Attemper.Font = new System.Drawing.Font("Verdana", 8F);
			this.cb_Attemper.Location = new System.Drawing.Point(40, 384);
			this.cb_Attemper.Name = "cb_Attemper";
			this.cb_Attemper.Size = new System.Drawing.Size(56, 24);
			this.cb_Attemper.TabIndex = 23;
			this.cb_Attemper.Text = "调度";
			this.cb_Attemper.CheckedChanged += new System.EventHandler(this.cb_Attemper_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(68, 368);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(320, 8);
			this.groupBox4.TabIndex = 21;
			this.groupBox4.TabStop = false;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label6.Location = new System.Drawing.Point(12, 368);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 22;
			this.label6.Text = "备份调度";
			// 
			// rb_Cover
			// 
			this.rb_Cover.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Cover.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_Cover.Location = new System.Drawing.Point(160, 344);
			this.rb_Cover.Name = "rb_Cover";
			this.rb_Cover.Size = new System.Drawing.Size(96, 16);
			this.rb_Cover.TabIndex = 20;
			this.rb_Cover.Text = "重写现有媒体";
			this.rb_Cover.CheckedChanged += new System.EventHandler(this.rb_Cover_CheckedChanged);
			// 
			// rb_Append
			// 
			this.rb_Append.Checked = true;
			this.rb_Append.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Append.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_Append.Location = new System.Drawing.Point(40, 344);
			this.rb_Append.Name = "rb_Append";
			this.rb_Append.Size = new System.Drawing.Size(88, 16);
			this.rb_Append.TabIndex = 19;
			this.rb_Append.TabStop = true;
			this.rb_Append.Text = "追加到媒体";
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(68, 328);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(320, 8);
			this.groupBox3.TabIndex = 16;
			this.groupBox3.TabStop = false;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(12, 328);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 17;
			this.label7.Text = "重写方式";
			// 
			// bt_File_Content
			// 
			this.bt_File_Content.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_File_Content.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_File_Content.Location = new System.Drawing.Point(304, 296);
			this.bt_File_Content.Name = "bt_File_Content";
			this.bt_File_Content.Size = new System.Drawing.Size(72, 22);
			this.bt_File_Content.TabIndex = 15;
			this.bt_File_Content.Text = "内 容";
			// 
			// bt_File_Delete
			// 
			this.bt_File_Delete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_File_Delete.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_File_Delete.Location = new System.Drawing.Point(304, 264);
			this.bt_File_Delete.Name = "bt_File_Delete";
			this.bt_File_Delete.Size = new System.Drawing.Size(72, 22);
			this.bt_File_Delete.TabIndex = 14;
			this.bt_File_Delete.Text = "删 除";
			this.bt_File_Delete.Click += new System.EventHandler(this.bt_File_Delete_Click);
			// 
			// bt_File_Add
			// 
			this.bt_File_Add.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_File_Add.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_File_Add.Location = new System.Drawing.Point(304, 240);
			this.bt_File_Add.Name = "bt_File_Add";
			this.bt_File_Add.Size = new System.Drawing.Size(72, 22);
			this.bt_File_Add.TabIndex = 13;
			this.bt_File_Add.Text = "添 加";
			this.bt_File_Add.Click += new System.EventHandler(this.bt_File_Add_Click);
			// 
			// lv_Backup_Aim
			// 
			this.lv_Backup_Aim.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.ch_File});
			this.lv_Backup_Aim.GridLines = true;
			this.lv_Backup_Aim.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lv_Backup_Aim.LabelEdit = true;
			this.lv_Backup_Aim.Location = new System.Drawing.Point(40, 240);
			this.lv_Backup_Aim.Name = "lv_Backup_Aim";
			this.lv_Backup_Aim.Size = new System.Drawing.Size(248, 80);
			this.lv_Backup_Aim.TabIndex = 12;
			this.lv_Backup_Aim.View = System.Windows.Forms.View.Details;
			// 
			// ch_File
			// 
			this.ch_File.Text = "";
			this.ch_File.Width = 250;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.Location = new System.Drawing.Point(40, 216);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "备份到：";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(72, 200);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(320, 8);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.bt_Open_File);
			this.groupBox1.Controls.Add(this.tb_Backup_File);
			this.groupBox1.Controls.Add(this.rb_File);
			this.groupBox1.Controls.Add(this.rb_Db_Difference);
			this.groupBox1.Controls.Add(this.rb_Db_All);
			this.groupBox1.Controls.Add(this.rb_Trans_Log);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 8F);
			this.groupBox1.Location = new System.Drawing.Point(8, 88);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(384, 104);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "备份类型";
			// 
			// bt_Open_File
			// 
			this.bt_Open_File.Enabled = false;
			this.bt_Open_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Open_File.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Open_File.Location = new System.Drawing.Point(352, 72);
			this.bt_Open_File.Name = "bt_Open_File";
			this.bt_Open_File.Size = new System.Drawing.Size(24, 22);
			this.bt_Open_File.TabIndex = 10;
			this.bt_Open_File.Text = "...";
			this.bt_Open_File.Click += new System.EventHandler(this.bt_Open_File_Click);
			// 
			// tb_Backup_File
			// 
			this.tb_Backup_File.Enabled = false;
			this.tb_Backup_File.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Backup_File.Location = new System.Drawing.Point(152, 74);
			this.tb_Backup_File.Name = "tb_Backup_File";
			this.tb_Backup_File.Size = new System.Drawing.Size(192, 22);
			this.tb_Backup_File.TabIndex = 9;
			this.tb_Backup_File.Text = "";
			// 
			// rb_File
			// 
			this.rb_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_File.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_File.Location = new System.Drawing.Point(32, 76);
			this.rb_File.Name = "rb_File";
			this.rb_File.Size = new System.Drawing.Size(120, 16);
			this.rb_File.TabIndex = 8;
			this.rb_File.Text = "文件和文件组备份";
			this.rb_File.CheckedChanged += new System.EventHandler(this.rb_Backup_Type_CheckedChanged);
			// 
			// rb_Db_Difference
			// 
			this.rb_Db_Difference.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Db_Difference.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_Db_Difference.Location = new System.Drawing.Point(32, 36);
			this.rb_Db_Difference.Name = "rb_Db_Difference";
			this.rb_Db_Difference.Size = new System.Drawing.Size(112, 16);
			this.rb_Db_Difference.TabIndex = 1;
			this.rb_Db_Difference.Text = "数据库差异备份";
			this.rb_Db_Difference.CheckedChanged += new System.EventHandler(this.rb_Backup_Type_CheckedChanged);
			// 
			// rb_Db_All
			// 
			this.rb_Db_All.Checked = true;
			this.rb_Db_All.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Db_All.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_Db_All.Location = new System.Drawing.Point(32, 16);
			this.rb_Db_All.Name = "rb_Db_All";
			this.rb_Db_All.Size = new System.Drawing.Size(112, 16);
			this.rb_Db_All.TabIndex = 0;
			this.rb_Db_All.TabStop = true;
			this.rb_Db_All.Text = "数据库完全备份";
			this.rb_Db_All.CheckedChanged += new System.EventHandler(this.rb_Backup_Type_CheckedChanged);
			// 
			// rb_Trans_Log
			// 
			this.rb_Trans_Log.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Trans_Log.Font = new System.Drawing.Font("Verdana", 8F);
			this.rb_Trans_Log.Location = new System.Drawing.Point(32, 56);
			this.rb_Trans_Log.Name = "rb_Trans_Log";
			this.rb_Trans_Log.Size = new System.Drawing.Size(96, 16);
			this.rb_Trans_Log.TabIndex = 7;
			this.rb_Trans_Log.Text = "事务日志备份";
			this.rb_Trans_Log.CheckedChanged += new System.EventHandler(this.rb_Backup_Type_CheckedChanged);
			// 
			// tb_Backup_Desc
			// 
			this.tb_Backup_Desc.Location = new System.Drawing.Point(144, 58);
			this.tb_Backup_Desc.Name = "tb_Backup_Desc";
			this.tb_Backup_Desc.Size = new System.Drawing.Size(232, 22);
			this.tb_Backup_Desc.TabIndex = 5;
			this.tb_Backup_Desc.Text = "";
			// 
			// tb_Backup_Name
			// 
			this.tb_Backup_Name.Location = new System.Drawing.Point(144, 32);
			this.tb_Backup_Name.Name = "tb_Backup_Name";
			this.tb_Backup_Name.Size = new System.Drawing.Size(232, 22);
			this.tb_Backup_Name.TabIndex = 4;
			this.tb_Backup_Name.Text = "";
			// 
			// cbb_Db_Name
			// 
			this.cbb_Db_Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_Db_Name.Location = new System.Drawing.Point(144, 8);
			this.cbb_Db_Name.Name = "cbb_Db_Name";
			this.cbb_Db_Name.Size = new System.Drawing.Size(232, 20);
			this.cbb_Db_Name.TabIndex = 3;
			this.cbb_Db_Name.SelectedIndexChanged += new System.EventHandler(this.cbb_Db_Name_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(24, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "备份描述：";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(24, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "备份名称：";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.Location = new System.Drawing.Point(24, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "数据库名：";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.Location = new System.Drawing.Point(16, 200);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "备份目的";
			// 
			// tb_Attemper
			// 
			this.tb_Attemper.Enabled = false;
			this.tb_Attemper.Location = new System.Drawing.Point(96, 384);
			this.tb_Attemper.Name = "tb_Attemper";
			this.tb_Attemper.Size = new System.Drawing.Size(216, 22);
			this.tb_Attemper.TabIndex = 11;
			this.tb_Attemper.Text = "";
			// 
			// tp_Option
			// 
			this.tp_Option.Controls.Add(this.tb_Media_Desc);
			this.tp_Option.Controls.Add(this.tb_Media_Name2);
			this.tp_Option.Controls.Add(this.lb_Media_Desc);
			this.tp_Option.Controls.Add(this.lb_Media_Name2);
			this.tp_Option.Controls.Add(this.cb_Media_Initial);
			this.tp_Option.Controls.Add(this.label13);
			this.tp_Option.Controls.Add(this.groupBox6);
			this.tp_Option.Controls.Add(this.label12);
			this.tp_Option.Controls.Add(this.dtp_Date_Later);
			this.tp_Option.Controls.Add(this.label11);
			this.tp_Option.Controls.Add(this.nud_Days_Later);
			this.tp_Option.Controls.Add(this.rb_Date_Later);
			this.tp_Option.Controls.Add(this.rb_Days_Later);
			this.tp_Option.Controls.Add(this.cb_Laster);
			this.tp_Option.Controls.Add(this.tb_Media_Name1);
			this.tp_Option.Controls.Add(this.lb_Media_Name1);
			this.tp_Option.Controls.Add(this.cb_Check_Media);
			this.tp_Option.Controls.Add(this.cb_Truncate_Log);
			this.tp_Option.Controls.Add(this.cb_Tape_Quit);
			this.tp_Option.Controls.Add(this.cb_Validate);
			this.tp_Option.Controls.Add(this.groupBox5);
			this.tp_Option.Controls.Add(this.label9);
			this.tp_Option.Controls.Add(this.label8);
			this.tp_Option.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Option.Location = new System.Drawing.Point(4, 21);
			this.tp_Option.Name = "tp_Option";
			this.tp_Option.Size = new System.Drawing.Size(400, 415);
			this.tp_Option.TabIndex = 1;
			this.tp_Option.Text = " 选项";
			// 
			// tb_Media_Desc
			// 
			this.tb_Media_Desc.Enabled = false;
			this.tb_Media_Desc.Location = new System.Drawing.Point(176, 380);
			this.tb_Media_Desc.Name = "tb_Media_Desc";
			this.tb_Media_Desc.Size = new System.Drawing.Size(192, 22);
			this.tb_Media_Desc.TabIndex = 30;
			this.tb_Media_Desc.Text = "";
			// 
			// tb_Media_Name2
			// 
			this.tb_Media_Name2.Enabled = false;
			this.tb_Media_Name2.Location = new System.Drawing.Point(176, 352);
			this.tb_Media_Name2.Name = "tb_Media_Name2";
			this.tb_Media_Name2.Size = new System.Drawing.Size(192, 22);
			this.tb_Media_Name2.TabIndex = 29;
			this.tb_Media_Name2.Text = "";
			// 
			// lb_Media_Desc
			// 
			this.lb_Media_Desc.Enabled = false;
			this.lb_Media_Desc.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Media_Desc.Location = new System.Drawing.Point(56, 382);
			this.lb_Media_Desc.Name = "lb_Media_Desc";
			this.lb_Media_Desc.Size = new System.Drawing.Size(88, 16);
			this.lb_Media_Desc.TabIndex = 28;
			this.lb_Media_Desc.Text = "媒体集描述：";
			// 
			// lb_Media_Name2
			// 
			this.lb_Media_Name2.Enabled = false;
			this.lb_Media_Name2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Media_Name2.Location = new System.Drawing.Point(56, 356);
			this.lb_Media_Name2.Name = "lb_Media_Name2";
			this.lb_Media_Name2.Size = new System.Drawing.Size(88, 16);
			this.lb_Media_Name2.TabIndex = 27;
			this.lb_Media_Name2.Text = "媒体集名称：";
			// 
			// cb_Media_Initial
			// 
			this.cb_Media_Initial.Enabled = false;
			this.cb_Media_Initial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Media_Initial.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Media_Initial.Location = new System.Drawing.Point(40, 328);
			this.cb_Media_Initial.Name = "cb_Media_Initial";
			this.cb_Media_Initial.Size = new System.Drawing.Size(120, 16);
			this.cb_Media_Initial.TabIndex = 26;
			this.cb_Media_Initial.Text = "初始化并标识媒体";
			this.cb_Media_Initial.CheckedChanged += new System.EventHandler(this.cb_Media_Initial_CheckedChanged);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label13.Location = new System.Drawing.Point(40, 288);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(328, 32);
			this.label13.TabIndex = 25;
			this.label13.Text = "初始化磁带媒体集或磁带媒体集将会清除该媒体集上以前的内容并，用一个名称和描述来标识该媒体。";
			// 
			// groupBox6
			// 
			this.groupBox6.Location = new System.Drawing.Point(88, 264);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(304, 8);
			this.groupBox6.TabIndex = 23;
			this.groupBox6.TabStop = false;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label12.Location = new System.Drawing.Point(16, 264);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(64, 16);
			this.label12.TabIndex = 24;
			this.label12.Text = "完整性验证";
			// 
			// dtp_Date_Later
			// 
			this.dtp_Date_Later.CalendarFont = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dtp_Date_Later.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
			this.dtp_Date_Later.Enabled = false;
			this.dtp_Date_Later.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dtp_Date_Later.Location = new System.Drawing.Point(176, 230);
			this.dtp_Date_Later.Name = "dtp_Date_Later";
			this.dtp_Date_Later.Size = new System.Drawing.Size(192, 22);
			this.dtp_Date_Later.TabIndex = 22;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label11.Location = new System.Drawing.Point(272, 208);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 16);
			this.label11.TabIndex = 21;
			this.label11.Text = "天之后";
			// 
			// nud_Days_Later
			// 
			this.nud_Days_Later.Enabled = false;
			this.nud_Days_Later.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.nud_Days_Later.Location = new System.Drawing.Point(176, 204);
			this.nud_Days_Later.Maximum = new System.Decimal(new int[] {
																		   999,
																		   0,
																		   0,
																		   0});
			this.nud_Days_Later.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.nud_Days_Later.Name = "nud_Days_Later";
			this.nud_Days_Later.Size = new System.Drawing.Size(88, 22);
			this.nud_Days_Later.TabIndex = 20;
			this.nud_Days_Later.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nud_Days_Later.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			// 
			// rb_Date_Later
			// 
			this.rb_Date_Later.Enabled = false;
			this.rb_Date_Later.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Date_Later.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Date_Later.Location = new System.Drawing.Point(56, 232);
			this.rb_Date_Later.Name = "rb_Date_Later";
			this.rb_Date_Later.Size = new System.Drawing.Size(64, 16);
			this.rb_Date_Later.TabIndex = 19;
			this.rb_Date_Later.Text = "于";
			// 
			// rb_Days_Later
			// 
			this.rb_Days_Later.Checked = true;
			this.rb_Days_Later.Enabled = false;
			this.rb_Days_Later.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rb_Days_Later.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rb_Days_Later.Location = new System.Drawing.Point(56, 208);
			this.rb_Days_Later.Name = "rb_Days_Later";
			this.rb_Days_Later.Size = new System.Drawing.Size(64, 16);
			this.rb_Days_Later.TabIndex = 18;
			this.rb_Days_Later.TabStop = true;
			this.rb_Days_Later.Text = "于";
			this.rb_Days_Later.CheckedChanged += new System.EventHandler(this.rb_Days_Later_CheckedChanged);
			// 
			// cb_Laster
			// 
			this.cb_Laster.Enabled = false;
			this.cb_Laster.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Laster.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Laster.Location = new System.Drawing.Point(40, 184);
			this.cb_Laster.Name = "cb_Laster";
			this.cb_Laster.Size = new System.Drawing.Size(112, 16);
			this.cb_Laster.TabIndex = 17;
			this.cb_Laster.Text = "备份集到期时间";
			this.cb_Laster.CheckedChanged += new System.EventHandler(this.cb_Laster_CheckedChanged);
			// 
			// tb_Media_Name1
			// 
			this.tb_Media_Name1.Location = new System.Drawing.Point(176, 156);
			this.tb_Media_Name1.Name = "tb_Media_Name1";
			this.tb_Media_Name1.Size = new System.Drawing.Size(192, 22);
			this.tb_Media_Name1.TabIndex = 16;
			this.tb_Media_Name1.Text = "";
			// 
			// lb_Media_Name1
			// 
			this.lb_Media_Name1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Media_Name1.Location = new System.Drawing.Point(56, 160);
			this.lb_Media_Name1.Name = "lb_Media_Name1";
			this.lb_Media_Name1.Size = new System.Drawing.Size(88, 16);
			this.lb_Media_Name1.TabIndex = 15;
			this.lb_Media_Name1.Text = "媒体集名称：";
			// 
			// cb_Check_Media
			// 
			this.cb_Check_Media.Checked = true;
			this.cb_Check_Media.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Check_Media.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Check_Media.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Check_Media.Location = new System.Drawing.Point(40, 136);
			this.cb_Check_Media.Name = "cb_Check_Media";
			this.cb_Check_Media.Size = new System.Drawing.Size(216, 16);
			this.cb_Check_Media.TabIndex = 14;
			this.cb_Check_Media.Text = "检查媒体集名称和备份集到期时间";
			this.cb_Check_Media.CheckedChanged += new System.EventHandler(this.cb_Check_Media_CheckedChanged);
			// 
			// cb_Truncate_Log
			// 
			this.cb_Truncate_Log.Checked = true;
			this.cb_Truncate_Log.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_Truncate_Log.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Truncate_Log.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Truncate_Log.Location = new System.Drawing.Point(40, 112);
			this.cb_Truncate_Log.Name = "cb_Truncate_Log";
			this.cb_Truncate_Log.Size = new System.Drawing.Size(184, 16);
			this.cb_Truncate_Log.TabIndex = 13;
			this.cb_Truncate_Log.Text = "删除事务日志中不活动的条目";
			// 
			// cb_Tape_Quit
			// 
			this.cb_Tape_Quit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Tape_Quit.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Tape_Quit.Location = new System.Drawing.Point(40, 88);
			this.cb_Tape_Quit.Name = "cb_Tape_Quit";
			this.cb_Tape_Quit.Size = new System.Drawing.Size(136, 16);
			this.cb_Tape_Quit.TabIndex = 12;
			this.cb_Tape_Quit.Text = "备份后弹出磁带";
			// 
			// cb_Validate
			// 
			this.cb_Validate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Validate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cb_Validate.Location = new System.Drawing.Point(40, 64);
			this.cb_Validate.Name = "cb_Validate";
			this.cb_Validate.Size = new System.Drawing.Size(136, 16);
			this.cb_Validate.TabIndex = 11;
			this.cb_Validate.Text = "完成后验证备份";
			// 
			// groupBox5
			// 
			this.groupBox5.Location = new System.Drawing.Point(88, 16);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(304, 8);
			this.groupBox5.TabIndex = 9;
			this.groupBox5.TabStop = false;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(16, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 16);
			this.label9.TabIndex = 10;
			this.label9.Text = "完整性验证";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label8.Location = new System.Drawing.Point(40, 40);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(320, 16);
			this.label8.TabIndex = 0;
			this.label8.Text = "验证备份时将读取整个备份并检查媒体的完整性。";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Help.Location = new System.Drawing.Point(352, 456);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 14;
			this.bt_Help.Text = "帮 助";
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Cancel.Location = new System.Drawing.Point(280, 456);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 15;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_OK.Location = new System.Drawing.Point(208, 456);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 16;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// Form_Backup_Db
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(424, 487);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.bt_Help);
			this.Controls.Add(this.tc_Backup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Backup_Db";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "备份数据库";
			this.Load += new System.EventHandler(this.Form_Backup_Db_Load);
			this.tc_Backup.ResumeLayout(false);
			this.tp_Normal.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tp_Option.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nud_Days_Later)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills the database list and sets which backup types are allowed. The rules must match
		/// cbb_Db_Name_SelectedIndexChanged.
		/// </summary>
		private void Form_Backup_Db_Load(object sender, System.EventArgs e)
		{
			DataTable dt = new DataTable();
			// Sorting by name makes the combo list alphabetical.
			string sql = @"select name from master.dbo.sysdatabases order by name";
			dt = this.forminit.Sql_Select(driver,connection,database,user,sql);
			// Binding the data source can raise SelectedIndexChanged before the current database
			// is selected. The checks below then set the state again from the connection's
			// database name.
			this.cbb_Db_Name.DataSource = dt;
			this.cbb_Db_Name.DisplayMember = "name";
			
			// Setting Text on the drop-down list selects the item with matching text, which makes
			// the connection's database the initial choice.
			this.cbb_Db_Name.Text = database;
			
			// master allows only a full backup. msdb, northwind, pubs and tempdb also allow
			// differential. All other databases allow all four types. Every branch resets the
			// choice to full backup.
			if(database.ToLower() == "master")
			{
				this.rb_Db_All.Enabled = true;
				this.rb_Db_All.Checked = true;

				this.rb_Db_Difference.Enabled = false;
				this.rb_Db_Difference.Checked = false;

				this.rb_Trans_Log.Enabled = false;
				this.rb_Trans_Log.Checked = false;

				this.rb_File.Enabled = false;
				this.rb_File.Checked = false;
			}
			else if(database.ToLower() == "msdb"||database.ToLower() == "northwind"||database.ToLower() == "pubs"||database.ToLower() == "tempdb")
			{
				this.rb_Db_All.Enabled = true;
				this.rb_Db_All.Checked = true;

				this.rb_Db_Difference.Enabled = true;
				this.rb_Db_Difference.Checked = false;

				this.rb_Trans_Log.Enabled = false;
				this.rb_Trans_Log.Checked = false;

				this.rb_File.Enabled = false;
				this.rb_File.Checked = false;
			}
			else
			{
				this.rb_Db_All.Enabled = true;
				this.rb_Db_All.Checked = true;

				this.rb_Db_Difference.Enabled = true;
				this.rb_Db_Difference.Checked = false;

				this.rb_Trans_Log.Enabled = true;
				this.rb_Trans_Log.Checked = false;

				this.rb_File.Enabled = true;
				this.rb_File.Checked = false;
			}

			// The default backup name is the selected database name followed by "备份".
			this.tb_Backup_Name.Text = this.cbb_Db_Name.Text+"备份";

			// rb_Tape starts disabled and unchecked, so the tape-eject option starts disabled as
			// well.
			if(this.rb_Tape.Checked == false)
			{
				this.cb_Tape_Quit.Enabled = false;
			}
			else
			{
				this.cb_Tape_Quit.Enabled = true;
			}
		}

		/// <summary>
		/// Uses the same per-database rules as the load handler. The comparison ignores case.
		/// </summary>
		private void cbb_Db_Name_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Text is the DisplayMember of the selected row. For example, choosing "Pubs" gives
			// "pubs", which keeps full and differential backups enabled and disables log and file
			// backups.
			string selected = this.cbb_Db_Name.Text.ToLower();
			if(selected == "master")
			{
				this.rb_Db_All.Enabled = true;
				this.rb_Db_All.Checked = true;

				this.rb_Db_Difference.Enabled = false;
				this.rb_Db_Difference.Checked = false;

				this.rb_Trans_Log.Enabled = false;
				this.rb_Trans_Log.Checked = false;

				this.rb_File.Enabled = false;
				this.rb_File.Checked = false;
			}
			else if(selected == "msdb"||selected == "northwind"||selected == "pubs"||selected == "tempdb")
			{
				this.rb_Db_All.Enabled = true;
				this.rb_Db_All.Checked = true;

				this.rb_Db_Difference.Enabled = true;
				this.rb_Db_Difference.Checked = false;

				this.rb_Trans_Log.Enabled = false;
				this.rb_Trans_Log.Checked = false;

				this.rb_File.Enabled = false;
				this.rb_File.Checked = false;
			}
			else
			{
				this.rb_Db_All.Enabled = true;
				this.rb_Db_All.Checked = true;

				this.rb_Db_Difference.Enabled = true;
				this.rb_Db_Difference.Checked = false;

				this.rb_Trans_Log.Enabled = true;
				this.rb_Trans_Log.Checked = false;

				this.rb_File.Enabled = true;
				this.rb_File.Checked = false;
			}

			// This overwrites any backup name the user typed whenever the database choice changes.
			this.tb_Backup_Name.Text = this.cbb_Db_Name.Text+"备份";
		}

		/// <summary>
		/// Every backup-type radio button shares this handler, and it runs for both the button
		/// being unchecked and the one being checked. Only a log backup enables log truncation and
		/// turns it on. A file backup leaves the truncation box as the previous type set it.
		/// </summary>
		private void rb_Backup_Type_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each check reads the current states instead of the sender. When it runs for the
			// button being unchecked and then for the one being checked, the second run therefore
			// decides the final state.
			if(this.rb_Db_All.Checked == true)
			{
				this.cb_Truncate_Log.Enabled = false;
				this.cb_Truncate_Log.Checked = false;
			}
			
			if(this.rb_Db_Difference.Checked == true)
			{
				this.cb_Truncate_Log.Enabled = false;
				this.cb_Truncate_Log.Checked = false;
			}
			
			if(this.rb_Trans_Log.Checked == true)
			{
				this.cb_Truncate_Log.Enabled = true;
				this.cb_Truncate_Log.Checked = true;
			}
			
			// Leaving file mode keeps the text in tb_Backup_File. The OK handler reads it only
			// while rb_File is checked.
			if(this.rb_File.Checked == true)
			{
				this.tb_Backup_File.Enabled = true;
				// The box is enabled but read-only, so it shows the path without allowing typing.
				// The path is written by Form_Backup_DbFile, which receives this text box.
				this.tb_Backup_File.BackColor = this.bt_Open_File.BackColor;
				this.tb_Backup_File.ReadOnly = true;
				this.bt_Open_File.Enabled = true;
			}
			else
			{
				this.tb_Backup_File.Enabled = false;
				this.bt_Open_File.Enabled = false;
			}
		}

		private void cb_Attemper_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking disables the schedule box and button but keeps the text it holds.
			if(this.cb_Attemper.Checked == true)
			{
				this.tb_Attemper.Enabled = true;
				// Same read-only pattern as tb_Backup_File. The schedule text is for display only.
				this.tb_Attemper.BackColor = this.bt_Attemper_Set.BackColor;
				this.tb_Attemper.ReadOnly = true;
				this.bt_Attemper_Set.Enabled = true;
			}
			else
			{
				this.tb_Attemper.Enabled = false;
				this.bt_Attemper_Set.Enabled = false;
			}
		}

		/// <summary>
		/// Expiry and media initialisation apply only when overwriting. When switching to
		/// overwrite, the nested controls are enabled again from the current check states. Keep
		/// this in step with cb_Laster_CheckedChanged and cb_Media_Initial_CheckedChanged.
		/// </summary>
		private void rb_Cover_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only rb_Cover has this handler. Choosing rb_Append unchecks rb_Cover, so the handler
			// also runs when leaving overwrite mode.
			if(this.rb_Cover.Checked == true)
			{
				this.cb_Laster.Enabled = true;
				// When expiry is unchecked, the radio buttons and inputs below it stay disabled,
				// as the else branch or cb_Laster_CheckedChanged left them.
				if(this.cb_Laster.Checked == true)
				{
					if(this.rb_Days_Later.Checked==true)
					{
						this.rb_Days_Later.Enabled = true;
						this.rb_Date_Later.Enabled = true;
						this.nud_Days_Later.Enabled = true;
						this.dtp_Date_Later.Enabled = false;
					}
					else
					{
						this.rb_Days_Later.Enabled = true;
						this.rb_Date_Later.Enabled = true;
						this.dtp_Date_Later.Enabled = true;
						this.nud_Days_Later.Enabled = false;
					}
				}

				// The media name and description fields follow cb_Media_Initial only while it is
				// checked. Otherwise they stay disabled.
				this.cb_Media_Initial.Enabled = true;
				if(this.cb_Media_Initial.Checked == true)
				{
					this.lb_Media_Name2.Enabled = true;
					this.tb_Media_Name2.Enabled = true;
					this.lb_Media_Desc.Enabled = true;
					this.tb_Media_Desc.Enabled = true;
				}
			}
			else
			{
				// Leaving overwrite mode disables every expiry and media-set control but keeps
				// their check states.
				this.cb_Laster.Enabled = false;

				this.rb_Days_Later.Enabled = false;
				this.rb_Date_Later.Enabled = false;
				this.dtp_Date_Later.Enabled = false;
				this.nud_Days_Later.Enabled = false;

				this.cb_Media_Initial.Enabled = false;
				this.lb_Media_Name2.Enabled = false;
				this.tb_Media_Name2.Enabled = false;
				this.lb_Media_Desc.Enabled = false;
				this.tb_Media_Desc.Enabled = false;
			}
		}

		private void cb_Check_Media_CheckedChanged(object sender, System.EventArgs e)
		{
			// cb_Check_Media starts checked in the designer, so the media name box starts enabled.
			// In the OK handler this option applies only when the media is not being initialised.
			if(this.cb_Check_Media.Checked == true)
			{
				this.lb_Media_Name1.Enabled = true;
				this.tb_Media_Name1.Enabled = true;
			}
			else
			{
				this.lb_Media_Name1.Enabled = false;
				this.tb_Media_Name1.Enabled = false;
			}
		}

		/// <summary>
		/// Of the two expiry inputs, only the one matching the selected radio button is enabled.
		/// </summary>
		private void cb_Laster_CheckedChanged(object sender, System.EventArgs e)
		{
			// cb_Laster is enabled only in overwrite mode, so this handler normally runs while the
			// expiry controls can be used.
			if(this.cb_Laster.Checked == true)
			{
				if(this.rb_Days_Later.Checked==true)
				{
					this.rb_Days_Later.Enabled = true;
					this.rb_Date_Later.Enabled = true;
					this.nud_Days_Later.Enabled = true;
					this.dtp_Date_Later.Enabled = false;
				}
				else
				{
					this.rb_Days_Later.Enabled = true;
					this.rb_Date_Later.Enabled = true;
					this.dtp_Date_Later.Enabled = true;
					this.nud_Days_Later.Enabled = false;
				}
			}
			else
			{
				this.rb_Days_Later.Enabled = false;
				this.rb_Date_Later.Enabled = false;
				this.nud_Days_Later.Enabled = false;
				this.dtp_Date_Later.Enabled = false;
			}
		}

		/// <summary>
		/// Only rb_Days_Later has this handler. Checking rb_Date_Later unchecks it, which also
		/// brings control here.
		/// </summary>
		private void rb_Days_Later_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unlike cb_Laster_CheckedChanged, this does not check cb_Laster. The radio buttons
			// can only be clicked while cb_Laster has enabled them.
			if(this.rb_Days_Later.Checked==true)
			{
				this.nud_Days_Later.Enabled = true;
				this.dtp_Date_Later.Enabled = false;
			}
			else
			{
				this.nud_Days_Later.Enabled = false;
				this.dtp_Date_Later.Enabled = true;
			}
		}

		private void cb_Media_Initial_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking the box enables the media set name and description used by the FORMAT
			// branch of the OK handler. Unchecking disables them and keeps their text.
			if(this.cb_Media_Initial.Checked == true)
			{
				this.lb_Media_Name2.Enabled = true;
				this.tb_Media_Name2.Enabled = true;
				this.lb_Media_Desc.Enabled = true;
				this.tb_Media_Desc.Enabled = true;
			}
			else
			{
				this.lb_Media_Name2.Enabled = false;
				this.tb_Media_Name2.Enabled = false;
				this.lb_Media_Desc.Enabled = false;
				this.tb_Media_Desc.Enabled = false;
			}
		}

		private void bt_Open_File_Click(object sender, System.EventArgs e)
		{
			// The child dialog uses the same connection details, lists the files of the chosen
			// database and writes its result into tb_Backup_File.
			Form_Backup_DbFile form_backup_db_file = new Form_Backup_DbFile(driver,connection,this.cbb_Db_Name.Text,user,tb_Backup_File);
			form_backup_db_file.ShowDialog(this);
		}

		private void bt_File_Add_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog file_dialog = new OpenFileDialog();
			// The dialog starts in the server's BACKUP folder where this machine has a server.
			string value = this.forminit.SqlServerPath();
			if(value != null)
			{
				// A returned folder P makes the dialog start in P\BACKUP.
				file_dialog.InitialDirectory = value + "\\BACKUP";
			}
			
			file_dialog.Multiselect = true;
			// Multiselect allows several files to be added at once. Each one is checked against
			// the items already in the list, including ones added earlier in this loop.
			if(file_dialog.ShowDialog(this) == DialogResult.OK)
			{
				// A picked file is added only if no item already has exactly the same text. The
				// comparison is case-sensitive, so paths that differ only in case are both kept.
				for(int i=0;i<file_dialog.FileNames.Length;i++)
				{
					// j counts existing items with the same text. Only zero or non-zero matters.
					int j = 0;
					foreach(ListViewItem item in this.lv_Backup_Aim.Items)
					{
						if(item.Text == file_dialog.FileNames.GetValue(i).ToString())
						{
							j++;
						}
					}

					if(j==0)
					{
						ListViewItem lv_item = new ListViewItem();
						lv_item.Text = file_dialog.FileNames.GetValue(i).ToString();
						// The column widens to about 8 pixels per character plus 30, so a
						// 30-character path needs 270. It is never narrowed here.
						if(this.lv_Backup_Aim.Columns[0].Width < lv_item.Text.Length*8+30)
						{
							this.lv_Backup_Aim.Columns[0].Width = lv_item.Text.Length*8+30;
						}
						this.lv_Backup_Aim.Items.Add(lv_item);
					}
				}
			}
		}
		
		/// <summary>
		/// Removes the selected files, then shrinks the column to fit the longest remaining path,
		/// using the same width rule as adding.
		/// </summary>
		private void bt_File_Delete_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in this.lv_Backup_Aim.SelectedItems)
			{
				this.lv_Backup_Aim.Items.Remove(item);
			}

			string name;
			if(this.lv_Backup_Aim.Items.Count > 0)
			{
				// name starts empty, so the first item wins on length. When paths tie, the earlier
				// one is kept.
				name = "";
				foreach(ListViewItem item in this.lv_Backup_Aim.Items)
				{
					if(item.Text.Length > name.Length)
					{
						name = item.Text;
					}
				}
				// This only narrows the column and never widens it. For example, if the longest
				// remaining path has 40 characters, the target is 40*8+30 = 350.
				if(name.Length*8+30<this.lv_Backup_Aim.Columns[0].Width)
				{
					this.lv_Backup_Aim.Columns[0].Width = name.Length*8+30;
				}
			}
			else
			{
				// With no files left, the column goes back to its designer width of 250.
				this.lv_Backup_Aim.Columns[0].Width = 250;
			}
		}

		/// <summary>
		/// Runs BACKUP DATABASE/LOG as the two pages describe, then RESTORE VERIFYONLY when
		/// verification is asked for; all values go as parameters.
		/// </summary>
		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// Values are added in the order their "?" markers appear: database name, file names,
			// device paths, backup name, description, media fields, expiry. For example, a log
			// backup to two disk files, appended, with media check name M gives "BACKUP LOG ? TO
			// DISK = ?, DISK = ? WITH NOINIT, NAME = ?, DESCRIPTION = ?, NOSKIP, MEDIANAME = ?".
			// The values for that statement are [db, path1, path2, name, desc, M].
			System.Collections.ArrayList values = new System.Collections.ArrayList();
			values.Add(this.cbb_Db_Name.Text);
			// Full and differential backups both start as BACKUP DATABASE. DIFFERENTIAL is
			// appended further down.
			string sql = this.rb_Trans_Log.Checked ? "BACKUP LOG ?" : "BACKUP DATABASE ?";
			if(this.rb_File.Checked)
			{
				// The file box is split on commas and each part is trimmed. An empty box still
				// gives one empty file name.
				foreach(string file in this.tb_Backup_File.Text.Split(','))
				{
					// A count of 1 means only the database name is in the list so far, so the
					// first file gets no leading comma.
					sql = sql + (values.Count == 1 ? " FILE = ?" : ", FILE = ?");
					values.Add(file.Trim());
				}
			}
			// devices is kept so that RESTORE VERIFYONLY names the same targets in the same order.
			string devices = "";
			System.Collections.ArrayList paths = new System.Collections.ArrayList();
			foreach(ListViewItem item in this.lv_Backup_Aim.Items)
			{
				// rb_Tape starts disabled and unchecked, so each target normally becomes DISK = ?.
				devices = devices + (devices == "" ? "" : ", ") + (this.rb_Tape.Checked ? "TAPE = ?" : "DISK = ?");
				paths.Add(item.Text);
			}
			sql = sql + " TO " + devices + " WITH " + (this.rb_Cover.Checked ? "INIT" : "NOINIT") + ", NAME = ?, DESCRIPTION = ?";
			// The paths go in after any file names and before the name and description, because TO
			// precedes WITH in the text.
			values.AddRange(paths);
			values.Add(this.tb_Backup_Name.Text);
			values.Add(this.tb_Backup_Desc.Text);
			if(this.rb_Db_Difference.Checked)
				sql = sql + ", DIFFERENTIAL";
			if(this.rb_Trans_Log.Checked && !this.cb_Truncate_Log.Checked)
				sql = sql + ", NO_TRUNCATE";
			// Initialising media takes precedence. The media check and tb_Media_Name1 are then
			// ignored.
			if(this.rb_Cover.Checked && this.cb_Media_Initial.Checked)
			{
				sql = sql + ", FORMAT, MEDIANAME = ?, MEDIADESCRIPTION = ?";
				values.Add(this.tb_Media_Name2.Text);
				values.Add(this.tb_Media_Desc.Text);
			}
			else if(this.cb_Check_Media.Checked)
			{
				sql = sql + ", NOSKIP";
				if(this.tb_Media_Name1.Text != "")
				{
					sql = sql + ", MEDIANAME = ?";
					values.Add(this.tb_Media_Name1.Text);
				}
			}
			else
				sql = sql + ", SKIP";
			// Expiry applies only when overwriting. The days value is cast from decimal to int
			// within the designer's range of 1 to 999, and for a date only the date part is sent.
			if(this.rb_Cover.Checked && this.cb_Laster.Checked)
			{
				sql = sql + (this.rb_Days_Later.Checked ? ", RETAINDAYS = ?" : ", EXPIREDATE = ?");
				values.Add(this.rb_Days_Later.Checked ? (object)(int)this.nud_Days_Later.Value : this.dtp_Date_Later.Value.Date);
			}
			// UNLOAD and NOUNLOAD are added only for tape targets.
			if(this.rb_Tape.Checked)
				sql = sql + (this.cb_Tape_Quit.Checked ? ", UNLOAD" : ", NOUNLOAD");
			try
			{
				this.forminit.Sql_Exec(driver,connection,database,user,sql,values.ToArray());
				if(this.cb_Validate.Checked)
					this.forminit.Sql_Exec(driver,connection,database,user,"RESTORE VERIFYONLY FROM " + devices,paths.ToArray());
				MessageBox.Show("数据库 " + this.cbb_Db_Name.Text + " 备份成功！","",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// The form closes only after both statements succeed.
				this.Close();
			}
			catch(Exception ex)
			{
				// On any failure the message is shown and the dialog stays open, so settings can
				// be changed and OK pressed again.
				MessageBox.Show(ex.Message.ToString());
			}
		}

		private void bt_Attemper_Set_Click(object sender, System.EventArgs e)
		{
			// The schedule text is copied only when the dialog returns OK. Cancelling keeps the
			// previous text.
			Form_Backup_Db_Attemper form_backup_db_attemper = new Form_Backup_Db_Attemper();
			if(form_backup_db_attemper.ShowDialog(this) == DialogResult.OK)
				this.tb_Attemper.Text = form_backup_db_attemper.AttemperText;
		}
	}
}
