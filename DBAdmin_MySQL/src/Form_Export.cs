/*
 * Builds a mysqldump command line from a checklist of options, runs it as a hidden child process
 * for the database given to the constructor, and then either writes the dump to a .sql file or
 * shows it in the output tab. On load, the host and user items get the constructor's values and
 * the password item shows only a mask. Selecting an item copies its value into the edit box, and
 * typing there writes the value back into the item, except the password, which lives only in
 * newpwd. On export, mysqldump.exe is found through the registry and started, and two threads read
 * stderr and stdout into errostr and outputstr. After both threads stop and the process exits, the
 * code picks the error tab, a file or the output tab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;//访问注册表
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.IO;

namespace DBAdmin_MySQL
{
	/// <summary>
	/// 导出数据窗口
	/// </summary>
	public class Form_Export:Form
	{
		#region 成员
		private TabControl tc_Export;
		private TabPage tp_Export_Normal;
		private TabPage tp_Export_Help;
		private Button bt_Canel;
		private Button bt_Help;
		private RichTextBox rtb_Help;
		private Button bt_Export;
		private ProgressBar pb_Export;
		private CheckedListBox clb_Export;
		private TextBox tb_Value;
		private Label lb_Value;
		/// <summary>
		/// Replaced on each export click; WriteErro and WriteOutput read the streams of whatever
		/// process this field holds when they run.
		/// </summary>
		private Process process;	//新建外部程序变量
		private TabPage tp_Export_Erro;
		private RichTextBox rtb_Export_Erro;
		private TabPage tp_Export_Output;
		private RichTextBox rtb_Export_Output;
		/// <summary>
		/// Both strings are written by the reader threads and are read by the click handler only
		/// after those threads have stopped.
		/// </summary>
		private String errostr="";
		private String outputstr="";
		private Button bt_Export_File;
		private TextBox tb_Export_File;
		private String server="";
		private String database="";
		private String user="";
		private String pwd="";
		/// <summary>
		/// This is the password mysqldump actually receives, since the password item in the list
		/// never holds the real value.
		/// </summary>
		private String newpwd="";

		/// <summary>
		/// 设计器变量
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public Form_Export(String server,String database,String user,String pwd)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			process = new Process();
			this.server=server;
			this.database=database;
			this.user=user;
			this.pwd=pwd;
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		///  清理所有正在使用的资源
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			this.tc_Export = new System.Windows.Forms.TabControl();
			this.tp_Export_Normal = new System.Windows.Forms.TabPage();
			this.tb_Export_File = new System.Windows.Forms.TextBox();
			this.bt_Export_File = new System.Windows.Forms.Button();
			this.lb_Value = new System.Windows.Forms.Label();
			this.tb_Value = new System.Windows.Forms.TextBox();
			this.clb_Export = new System.Windows.Forms.CheckedListBox();
			this.pb_Export = new System.Windows.Forms.ProgressBar();
			this.bt_Export = new System.Windows.Forms.Button();
			this.tp_Export_Output = new System.Windows.Forms.TabPage();
			this.rtb_Export_Output = new System.Windows.Forms.RichTextBox();
			this.tp_Export_Erro = new System.Windows.Forms.TabPage();
			this.rtb_Export_Erro = new System.Windows.Forms.RichTextBox();
			this.tp_Export_Help = new System.Windows.Forms.TabPage();
			this.rtb_Help = new System.Windows.Forms.RichTextBox();
			this.bt_Canel = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
			this.tc_Export.SuspendLayout();
			this.tp_Export_Normal.SuspendLayout();
			this.tp_Export_Output.SuspendLayout();
			this.tp_Export_Erro.SuspendLayout();
			this.tp_Export_Help.SuspendLayout();
			this.SuspendLayout();
			// 
			// tc_Export
			// 
			this.tc_Export.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tc_Export.Controls.Add(this.tp_Export_Normal);
			this.tc_Export.Controls.Add(this.tp_Export_Output);
			this.tc_Export.Controls.Add(this.tp_Export_Erro);
			this.tc_Export.Controls.Add(this.tp_Export_Help);
			this.tc_Export.Location = new System.Drawing.Point(8, 8);
			this.tc_Export.Name = "tc_Export";
			this.tc_Export.SelectedIndex = 0;
			this.tc_Export.Size = new System.Drawing.Size(506, 448);
			this.tc_Export.TabIndex = 0;
			// 
			// tp_Export_Normal
			// 
			this.tp_Export_Normal.Controls.Add(this.tb_Export_File);
			this.tp_Export_Normal.Controls.Add(this.bt_Export_File);
			this.tp_Export_Normal.Controls.Add(this.lb_Value);
			this.tp_Export_Normal.Controls.Add(this.tb_Value);
			this.tp_Export_Normal.Controls.Add(this.clb_Export);
			this.tp_Export_Normal.Controls.Add(this.pb_Export);
			this.tp_Export_Normal.Controls.Add(this.bt_Export);
			this.tp_Export_Normal.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Export_Normal.Location = new System.Drawing.Point(4, 21);
			this.tp_Export_Normal.Name = "tp_Export_Normal";
			this.tp_Export_Normal.Size = new System.Drawing.Size(498, 423);
			this.tp_Export_Normal.TabIndex = 0;
			this.tp_Export_Normal.Text = " 常规";
			// 
			// tb_Export_File
			// 
			this.tb_Export_File.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Export_File.Location = new System.Drawing.Point(192, 402);
			this.tb_Export_File.Name = "tb_Export_File";
			this.tb_Export_File.Size = new System.Drawing.Size(302, 22);
			this.tb_Export_File.TabIndex = 9;
			this.tb_Export_File.Text = "";
			// 
			// bt_Export_File
			// 
			this.bt_Export_File.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.bt_Export_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Export_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Export_File.Location = new System.Drawing.Point(96, 392);
			this.bt_Export_File.Name = "bt_Export_File";
			this.bt_Export_File.Size = new System.Drawing.Size(72, 22);
			this.bt_Export_File.TabIndex = 8;
			this.bt_Export_File.Text = "导出文件";
			this.bt_Export_File.Click += new System.EventHandler(this.bt_Export_File_Click);
			// 
			// lb_Value
			// 
			this.lb_Value.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lb_Value.Location = new System.Drawing.Point(4, 332);
			this.lb_Value.Name = "lb_Value";
			this.lb_Value.Size = new System.Drawing.Size(40, 16);
			this.lb_Value.TabIndex = 7;
			this.lb_Value.Text = "选项值";
			// 
			// tb_Value
			// 
			this.tb_Value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tb_Value.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Value.Location = new System.Drawing.Point(48, 328);
			this.tb_Value.Name = "tb_Value";
			this.tb_Value.Size = new System.Drawing.Size(446, 22);
			this.tb_Value.TabIndex = 5;
			this.tb_Value.Text = "";
			this.tb_Value.TextChanged += new System.EventHandler(this.tb_Value_TextChanged);
			// 
			// clb_Export
			// 
			this.clb_Export.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.clb_Export.CheckOnClick = true;
			this.clb_Export.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.clb_Export.HorizontalExtent = 50;
			this.clb_Export.HorizontalScrollbar = true;
			this.clb_Export.Items.AddRange(new object[] {
															"--fields-terminated-by=",
															"--fields-enclosed-by=",
															"--fields-optionally-enclosed-by=",
															"--fields-escaped-by=",
															"--lines-terminated-by=",
															"--host=",
															"--user=",
															"--password=",
															"--port=",
															"--socket=",
															"--tab=",
															"--set-variable var=",
															"--where=",
															"--debug=",
															"--databases",
															"--add-locks ",
															"--add-drop-table",
															"--allow-keywords",
															"--complete-insert",
															"--compress",
															"--delayed",
															"--extended-insert",
															"--help",
															"--flush-logs",
															"--force",
															"--lock-tables",
															"--no-create-info",
															"--no-data",
															"--opt",
															"--quick",
															"--verbose",
															"--version"});
			this.clb_Export.Location = new System.Drawing.Point(4, 6);
			this.clb_Export.Name = "clb_Export";
			this.clb_Export.Size = new System.Drawing.Size(490, 310);
			this.clb_Export.TabIndex = 4;
			this.clb_Export.SelectedIndexChanged += new System.EventHandler(this.clb_Export_SelectedIndexChanged);
			// 
			// pb_Export
			// 
			this.pb_Export.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pb_Export.Location = new System.Drawing.Point(4, 358);
			this.pb_Export.Name = "pb_Export";
			this.pb_Export.Size = new System.Drawing.Size(490, 24);
			this.pb_Export.Step = 40;
			this.pb_Export.TabIndex = 3;
			// 
			// bt_Export
			// 
			this.bt_Export.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.bt_Export.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Export.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Export.Location = new System.Drawing.Point(16, 392);
			this.bt_Export.Name = "bt_Export";
			this.bt_Export.Size = new System.Drawing.Size(64, 22);
			this.bt_Export.TabIndex = 2;
			this.bt_Export.Text = "导 出";
			this.bt_Export.Click += new System.EventHandler(this.bt_Export_Click);
			// 
			// tp_Export_Output
			// 
			this.tp_Export_Output.Controls.Add(this.rtb_Export_Output);
			this.tp_Export_Output.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Export_Output.Location = new System.Drawing.Point(4, 21);
			this.tp_Export_Output.Name = "tp_Export_Output";
			this.tp_Export_Output.Size = new System.Drawing.Size(498, 423);
			this.tp_Export_Output.TabIndex = 3;
			this.tp_Export_Output.Text = "输出";
			// 
			// rtb_Export_Output
			// 
			this.rtb_Export_Output.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.rtb_Export_Output.ForeColor = System.Drawing.Color.Blue;
			this.rtb_Export_Output.Location = new System.Drawing.Point(4, 6);
			this.rtb_Export_Output.Name = "rtb_Export_Output";
			this.rtb_Export_Output.ReadOnly = true;
			this.rtb_Export_Output.Size = new System.Drawing.Size(490, 412);
			this.rtb_Export_Output.TabIndex = 0;
			this.rtb_Export_Output.Text = "";
			this.rtb_Export_Output.WordWrap = false;
			// 
			// tp_Export_Erro
			// 
			this.tp_Export_Erro.Controls.Add(this.rtb_Export_Erro);
			this.tp_Export_Erro.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Export_Erro.Location = new System.Drawing.Point(4, 21);
			this.tp_Export_Erro.Name = "tp_Export_Erro";
			this.tp_Export_Erro.Size = new System.Drawing.Size(498, 423);
			this.tp_Export_Erro.TabIndex = 2;
			this.tp_Export_Erro.Text = "错误";
			// 
			// rtb_Export_Erro
			// 
			this.rtb_Export_Erro.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.rtb_Export_Erro.ForeColor = System.Drawing.Color.Red;
			this.rtb_Export_Erro.Location = new System.Drawing.Point(4, 6);
			this.rtb_Export_Erro.Name = "rtb_Export_Erro";
			this.rtb_Export_Erro.ReadOnly = true;
			this.rtb_Export_Erro.Size = new System.Drawing.Size(490, 412);
			this.rtb_Export_Erro.TabIndex = 0;
			this.rtb_Export_Erro.Text = "";
			// 
			// tp_Export_Help
			// 
			this.tp_Export_Help.Controls.Add(this.rtb_Help);
			this.tp_Export_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Export_Help.Location = new System.Drawing.Point(4, 21);
			this.tp_Export_Help.Name = "tp_Export_Help";
			this.tp_Export_Help.Size = new System.Drawing.Size(498, 423);
			this.tp_Export_Help.TabIndex = 1;
			this.tp_Export_Help.Text = " 帮助";
			// 
			// rtb_Help
			// 
			this.rtb_Help.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.rtb_Help.Font = new System.Drawing.Font("Verdana", 10F);
			this.rtb_Help.ForeColor = System.Drawing.Color.Blue;
			this.rtb_Help.Location = new System.Drawing.Point(4, 6);
			this.rtb_Help.Name = "rtb_Help";
			this.rtb_Help.ReadOnly = true;
			this.rtb_Help.Size = new System.Drawing.Size(490, 412);
			this.rtb_Help.TabIndex = 0;
			this.rtb_Help.Text = "实用程序，为备份或为把数据转移到另外的SQL服务器上倾倒一个数据库或许多数据库。倾倒将包含 创建表或充实表的SQL语句。 \n\nshell> mysqldump [OPTIONS] database [tables]\n\n" +
				"如果你不给定任何表，整个数据库将被倾倒。 \n通过执行mysqldump --help，你能得到你mysqldump的版本支持的选项表。 \n注意，如果你运行mysqldump没有--quick或--opt选项，mysqldump将在倾倒结果前装载整个结果集到内存中，如果你正在倾倒一个大的数据库，这将可能是一个问题。 \n\nmysqldump支持下列选项： \n\n--add-locks \n        在每个表倾倒之前增加LOCK TABLES并且之后UNLOCK TABLE。(为了使得更快地插入到MySQL)。 \n\n--add-drop-table \n        在每个create语句之前增加一个drop table。 \n\n--allow-keywords \n        允许创建是关键词的列名字。这由表名前缀于每个列名做到。 \n\n-c, --complete-insert \n        使用完整的insert语句(用列名字)。 \n\n-C, --compress \n        如果客户和服务器均支持压缩，压缩两者间所有的信息。 \n\n--delayed \n        用INSERT DELAYED命令插入行。 \n\n-e, --extended-insert \n        使用全新多行INSERT语法。（给出更紧缩并且更快的插入语句） \n\n-#, --debug[=option_string] \n        跟踪程序的使用(为了调试)。 \n\n--help \n        显示一条帮助消息并且退出。 \n\n--fields-terminated-by=... \n\u3000 \n--fields-enclosed-by=... \n\u3000 \n--fields-optionally-enclosed-by=... \n\u3000 \n--fields-escaped-by=... \n\u3000 \n--fields-terminated-by=... \n        这些选择与-T选择一起使用，并且有相应的LOAD DATA INFILE子句相同的含义。 \n\n-F, --flush-logs \n        在开始倾倒前，洗掉在MySQL服务器中的日志文件。 \n\n-f, --force, \n        即使我们在一个表倾倒期间得到一个SQL错误，继续。 \n\n-h, --host=.. \n        从命名的主机上的MySQL服务器倾倒数据。缺省主机是localhost。 \n\n-l, --lock-tables. \n        为开始倾倒锁定所有表。 \n\n-t, --no-create-info \n        不写入表创建信息(CREATE TABLE语句） \n\n-d, --no-data \n        不写入表的任何行信息。如果你只想得到一个表的结构的倾倒，这是很有用的！ \n\n--opt \n        同--quick --add-drop-table --add-locks --extended-insert --lock-tables。应该给你为读入一个MySQL服务器的尽可能最快的倾倒。 \n\n-pyour_pass, --password[=your_pass] \n        与服务器连接时使用的口令。如果你不指定“=your_pass”部分，mysqldump需要来自终端的口令。 \n\n-P port_num, --port=port_num \n        与一台主机连接时使用的TCP/IP端口号。（这用于连接到localhost以外的主机，因为它使用 Unix套接字。） \n\n-q, --quick \n        不缓冲查询，直接倾倒至stdout；使用mysql_use_result()做它。 \n\n-S /path/to/socket, --socket=/path/to/socket \n        与localhost连接时（它是缺省主机)使用的套接字文件。 \n\n-T, --tab=path-to-some-directory \n        对于每个给定的表，创建一个table_name.sql文件，它包含SQL CREATE 命令，和一个table_name.txt文件，它包含数据。 注意：这只有在mysqldump运行在mysqld守护进程运行的同一台机器上的时候才工作。.txt文件的格式根据--fields-xxx和--lines--xxx选项来定。 \n\n-u user_name, --user=user_name \n        与服务器连接时，MySQL使用的用户名。缺省值是你的Unix登录名。 \n\n-O var=option, --set-variable var=option \n        设置一个变量的值。可能的变量被列在下面。 \n\n-v, --verbose \n        冗长模式。打印出程序所做的更多的信息。 \n\n-V, --version \n        打印版本信息并且退出。 \n\n-w, --where='where-condition' \n        只倾倒被选择了的记录；注意引号是强制的！ \n        \"--where=user='sampleuser'\" \"-wuserid>1\" \"-wuserid<1\"\n\n最常见" +
				"的mysqldump使用可能制作整个数据库的一个备份： \n\nmysqldump --opt database > backup-file.sql \n\n但是它对用来自于一个数据库的信息充实另外一个MySQL数据库也是有用的： \n\nmysqldump --opt database | mysql --host=remote-host -C database";
			// 
			// bt_Canel
			// 
			this.bt_Canel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bt_Canel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Canel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Canel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Canel.Location = new System.Drawing.Point(360, 464);
			this.bt_Canel.Name = "bt_Canel";
			this.bt_Canel.Size = new System.Drawing.Size(64, 22);
			this.bt_Canel.TabIndex = 1;
			this.bt_Canel.Text = "取 消";
			// 
			// bt_Help
			// 
			this.bt_Help.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(440, 464);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 2;
			this.bt_Help.Text = "帮 助";
			// 
			// Form_Export
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Canel;
			this.ClientSize = new System.Drawing.Size(522, 496);
			this.Controls.Add(this.bt_Help);
			this.Controls.Add(this.bt_Canel);
			this.Controls.Add(this.tc_Export);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(528, 528);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(528, 528);
			this.Name = "Form_Export";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "导出数据";
			this.Load += new System.EventHandler(this.Form_Export_Load);
			this.tc_Export.ResumeLayout(false);
			this.tp_Export_Normal.ResumeLayout(false);
			this.tp_Export_Output.ResumeLayout(false);
			this.tp_Export_Erro.ResumeLayout(false);
			this.tp_Export_Help.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 窗体启动时动作
		private void Form_Export_Load(object sender, System.EventArgs e)
		{
			// newpwd starts as the login password; editing the password item replaces it.
			newpwd=pwd;
			for(int i=0;i<clb_Export.Items.Count;i++)
			{
				// Exact matches only, so the fill-ins apply to the untouched designer text.
				if(clb_Export.Items[i].ToString()=="--host=")
				{
					clb_Export.Items[i]="--host="+server;
					clb_Export.SetItemChecked(i,true);
				}
				if(clb_Export.Items[i].ToString()=="--user=")
				{
					clb_Export.Items[i]="--user="+user;
					clb_Export.SetItemChecked(i,true);
				}
				if(clb_Export.Items[i].ToString()=="--password=")
				{
					clb_Export.Items[i]="--password="+"********";
				}
			}
		}
		#endregion
		#region 导出
		private void bt_Export_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			try
			{
				process=new Process();
				// Redirecting standard error and output requires UseShellExecute to be false.
				process.StartInfo.UseShellExecute=false;
				process.StartInfo.RedirectStandardError=true;  
				process.StartInfo.RedirectStandardOutput=true;
				String path="";
				// mysqldump.exe is looked for in the folder of the MySql service's ImagePath. A
				// missing key throws and ends in the catch below.
				path=Registry.LocalMachine.OpenSubKey("SYSTEM").OpenSubKey("CurrentControlSet").OpenSubKey("Services").OpenSubKey("MySql").GetValue("ImagePath").ToString();
				// Keeps the text up to the last '/', e.g. "C:/mysql/bin/mysqld" gives
				// "C:/mysql/bin/", then "C:\mysql\bin\". With no '/' the path is empty.
				path=path.Substring(0,path.LastIndexOf('/')+1);
				path=path.Replace('/','\\');
				process.StartInfo.CreateNoWindow=true;
				
				String local="";
				// The password item only shows a mask, so it is skipped here and the real value is
				// passed below.
				for(int i=0;i<clb_Export.Items.Count;i++)
				{
					//if为选中且不为password
					if((clb_Export.GetItemChecked(i)==true)&&(clb_Export.Items[i].ToString().IndexOf("--password",0,clb_Export.Items[i].ToString().Length)==-1))
					{
						// Each checked item adds a leading space, e.g. "--host=h" and "--opt" give
						// " --host=h --opt", and the database name follows at the end of the
						// arguments.
						local=local+" "+clb_Export.Items[i].ToString();
					}
				}
				
				//设置执行参数
				process.StartInfo.Arguments=" "+local+" "+database;
				// With an empty newpwd, MYSQL_PWD is not set for the child process.
				if(newpwd!="")
				{
					// mysqldump reads the password from the MYSQL_PWD environment variable.
					process.StartInfo.EnvironmentVariables["MYSQL_PWD"]=newpwd;
					//携带密码
				}
				
				//标明exe文件名
				process.StartInfo.FileName=path+"mysqldump.exe";
				//启动新进程
				process.Start();

				// Each stream is drained on its own thread so that a full stderr pipe cannot stall
				// mysqldump while stdout is being read, or the reverse.
				Thread t1;
				t1=new Thread(new ThreadStart(WriteErro));
				t1.Start();
				Thread t2;
				t2=new Thread(new ThreadStart(WriteOutput));
				t2.Start();

				//等待读取结束
				while(true)
				{
					// Spins on the UI thread until both readers have stopped; only then are
					// errostr and outputstr complete.
					if((t1.ThreadState==System.Threading.ThreadState.Stopped)&&(t2.ThreadState==System.Threading.ThreadState.Stopped))
					{
						break;
					}
				}
				//等待进程结束
				process.WaitForExit();
				//如果有错误内容
				if(errostr!=""&&process.ExitCode!=0)
				{
					// A failed run with text on stderr takes this branch and nothing is
					// shown or saved.
					rtb_Export_Erro.Text=errostr;
					tc_Export.SelectedTab=tp_Export_Erro;
				}
							//没有错误并且有输出结果则
				else if(outputstr!="")
				{
					// This branch is taken with stderr text when the exit code is 0, so warnings
					// do not stop a save. If stdout is empty and there is no error, nothing is
					// shown at all.
					if(tb_Export_File.Text!="")
					{
						//如果文件存在则先删除文件，因为使用相同的流写数据会发生覆盖的现象
						if(File.Exists(tb_Export_File.Text)==true)
						{
							File.Delete(tb_Export_File.Text);
						}	
						//创建文件并命名
						FileStream sqlFile=File.Create(tb_Export_File.Text);

						// GetBytes does not prepend a byte order mark, so the file holds only the
						// UTF-8 text.
						byte[] info=new UTF8Encoding(true).GetBytes(outputstr);
								
						//写入文件
						try
						{
							sqlFile.Write(info,0,info.Length);
							rtb_Export_Output.Text="";
							rtb_Export_Erro.Text="";
						}
						finally
						{
							if(sqlFile != null)
							{
								sqlFile.Flush();
								sqlFile.Close();
							}
						}
						MessageBox.Show(this,"    导出数据成功！    ","",MessageBoxButtons.OK);
					}
					else
					{
						rtb_Export_Erro.Text="";
						rtb_Export_Output.Text=outputstr;
						tc_Export.SelectedTab=tp_Export_Output;
						MessageBox.Show(this,"    导出数据成功！    ","",MessageBoxButtons.OK);
					}
				}
				
				// Not reached when an earlier step throws; the catch below skips it.
				process.Close();
			}
			catch(Exception ex)
			{
				// Any failure ends here, including a missing registry key, a failed process start
				// or a failed file write.
				MessageBox.Show(this,ex.Message.ToString()+"\r"+"\r"+"请确认是否已经安装MySql客户端！","",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			// Runs after both the normal path and the catch, so the cursor is always restored.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Runs on a worker thread; ReadToEnd blocks until mysqldump closes its stderr.
		/// </summary>
		public void WriteErro()
		{
			errostr=process.StandardError.ReadToEnd();
		}
		/// <summary>
		/// Runs on a worker thread; for a large dump the whole output is held in memory as one
		/// string.
		/// </summary>
		public void WriteOutput()
		{
			outputstr=process.StandardOutput.ReadToEnd();
		}
		#endregion
		#region 选择文件
		private void bt_Export_File_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fbd=new FolderBrowserDialog();
			fbd.Description="选择导出文件目录";
			if(fbd.ShowDialog(this)==DialogResult.OK)
			{
				// The export file is <database>.sql in the chosen folder; a drive root already ends
				// with a backslash.
				if(fbd.SelectedPath.Trim().Substring(fbd.SelectedPath.Trim().Length-1,1)=="\\")
				{
					// e.g. a selected path "D:\" with database "shop" gives "D:\shop.sql", while
					// "D:\dump" goes to the else branch and gives "D:\dump\shop.sql".
					tb_Export_File.Text=fbd.SelectedPath+database+".sql";
				}
				else
				{
					tb_Export_File.Text=fbd.SelectedPath+"\\"+database+".sql";
				}
			}
			
		}
		#endregion
		#region 选项改变时
		private void clb_Export_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// SelectedIndex is -1 when no item is selected, and then the edit box is left as
				// it is.
				if(clb_Export.SelectedIndex!=-1)
				{
					String str=clb_Export.SelectedItem.ToString();
					// Only options containing '=' take a value; plain flags disable the box.
					if(str.IndexOf("=",0,str.Length)!=-1)
					{
						//允许编辑值
						tb_Value.Enabled=true;
						if(str.IndexOf("--password",0,str.Length)!=-1)
						{
							tb_Value.PasswordChar='*';
							// Setting Text raises tb_Value_TextChanged; for the password item that
							// only stores the same value back into newpwd.
							tb_Value.Text=newpwd;
						}
						else
						{
							tb_Value.PasswordChar='\0';
							if((str.Trim()).IndexOf("=",0,(str.Trim()).Length)==(str.Trim()).Length)
							{
								tb_Value.Text="";
							}
							else
							{
								// The value is the text after the first '=', empty for an option
								// not yet given one.
								tb_Value.Text=str.Substring(str.IndexOf("=",0,str.Length)+1,str.Length-str.IndexOf("=",0,str.Length)-1);
							}
							
						}
					}
					else
					{
						//禁止编辑值
						tb_Value.Text="";
						// Disabling the box blocks typing, and a flag without '=' is also ignored
						// by tb_Value_TextChanged.
						tb_Value.Enabled=false;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("选中事件："+ex.ToString());
			}
			
		}

		private void tb_Value_TextChanged(object sender, System.EventArgs e)
		{
			// Also fires when the selection handler fills the box, which writes the item's own
			// value back unchanged.
			int index=clb_Export.SelectedIndex;
			if(index==-1)
			{
				return;
			}
			String str=clb_Export.SelectedItem.ToString();
			// Matches the selected item's text, which Load has already turned into the masked
			// "--password=********".
			if(str.IndexOf("--password")!=-1)
			{
				// The password goes only to newpwd, so the list item keeps its mask.
				newpwd=tb_Value.Text;
				return;
			}
			if(str.IndexOf("=",0,str.Length)==-1)
			{
				return;
			}
			// Keeps the option name through the first '=' and appends the typed value, e.g.
			// "--host=" plus "db1" gives "--host=db1".
			String temp= str.Substring(0,str.IndexOf("=",0,str.Length)+1);
			// The new text replaces the list item itself, so the next export reads the edited
			// value straight from clb_Export.
			clb_Export.Items[index]=temp+tb_Value.Text.ToString();
		}
		#endregion
	}
}
