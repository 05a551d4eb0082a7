/*
 * Runs the mysqlimport command-line client against one database from a dialog. A checked list
 * holds option strings; selecting an item loads its value into a text box, and typing there writes
 * the value back into the item. The password is the exception: it lives only in newpwd and the
 * list shows a fixed mask. On import, the client folder comes from a registry service entry, and
 * the ticked options and chosen file are quoted and joined after the database name, while the
 * password travels in the MYSQL_PWD environment variable. Two threads read standard error and
 * output into shared string fields through the process field, and the handler waits for both
 * before it picks the tab and message to show.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;

namespace DBAdmin_MySQL
{
    /// <summary>
    /// 导入数据文件界面
    /// </summary>
    public class Form_Import : System.Windows.Forms.Form
    {
        #region 变量定义

        /// <summary>
        /// 常规Tab页
        /// </summary>
        private System.Windows.Forms.TabPage tp_Import_Normal;
        /// <summary>
        /// 帮助Tab页
        /// </summary>
        private System.Windows.Forms.TabPage tp_Import_Help;
        /// <summary>
        /// 取消按钮
        /// </summary>
        private System.Windows.Forms.Button bt_Canel;
        /// <summary>
        /// 帮助按钮
        /// </summary>
        private System.Windows.Forms.Button bt_Help;
        /// <summary>
        /// 帮助信息
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb_Help;
        /// <summary>
        /// 进度条
        /// </summary>
        private System.Windows.Forms.ProgressBar pb_Import;
        /// <summary>
        /// 常规选项列表
        /// </summary>
        private System.Windows.Forms.CheckedListBox clb_Import;
        /// <summary>
        /// 选项值
        /// </summary>
        private System.Windows.Forms.TextBox tb_Value;
        /// <summary>
        /// 选项值标签
        /// </summary>
        private System.Windows.Forms.Label lb_Value;
        /// <summary>
        /// 运行过程
        /// </summary>
        private System.Diagnostics.Process process;
        /// <summary>
        /// 错误信息
        /// </summary>
        private string errostr = "";
        /// <summary>
        /// 输出信息
        /// </summary>
        private string outputstr = "";
        /// <summary>
        /// 错误信息Tab
        /// </summary>
        private System.Windows.Forms.TabPage tp_Import_Erro;
        /// <summary>
        /// 错误信息文本域
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb_Import_Erro; 
        /// <summary>
        /// 输出信息Tab
        /// </summary>
        private System.Windows.Forms.TabPage tp_Import_Output;
        /// <summary>
        /// 输出信息文本域
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb_Import_Output;
        /// <summary>
        /// 导入文件文本框
        /// </summary>
        private System.Windows.Forms.TextBox tb_Import_File;
        /// <summary>
        /// 导入选项卡
        /// </summary>
        private System.Windows.Forms.TabControl tc_Import;
        /// <summary>
        /// Opens the file picker whose choice fills tb_Import_File.
        /// </summary>
        private System.Windows.Forms.Button bt_Import_File;
        /// <summary>
        /// Starts the mysqlimport run built from the ticked list items.
        /// </summary>
        private System.Windows.Forms.Button bt_Import;

        /// <summary>
        /// 服务器名
        /// </summary>
        private string server = "";
        /// <summary>
        /// 数据库名
        /// </summary>
        private string database = "";
        /// <summary>
        /// User name that Form_Import_Load writes into the --user item.
        /// </summary>
        private string user = "";
        /// <summary>
        /// Password as given to the constructor; Form_Import_Load copies it into newpwd, and later
        /// edits never write back here.
        /// </summary>
        private string pwd = "";

        /// <summary>
        /// 对话框活动期间有效的密码
        /// </summary>
        private string newpwd = "";
        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// The connection values are only stored here; Form_Import_Load later puts server and user
        /// into the option list.
        /// </summary>
        public Form_Import(string server, string database, string user, string pwd)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // A placeholder only; each import replaces it with a new process.
            process = new Process();
            this.server = server;
            this.database = database;
            this.user = user;
            this.pwd = pwd;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form releases its controls and window handle.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tc_Import = new System.Windows.Forms.TabControl();
            this.tp_Import_Normal = new System.Windows.Forms.TabPage();
            this.tb_Import_File = new System.Windows.Forms.TextBox();
            this.bt_Import_File = new System.Windows.Forms.Button();
            this.lb_Value = new System.Windows.Forms.Label();
            this.tb_Value = new System.Windows.Forms.TextBox();
            this.clb_Import = new System.Windows.Forms.CheckedListBox();
            this.pb_Import = new System.Windows.Forms.ProgressBar();
            this.bt_Import = new System.Windows.Forms.Button();
            this.tp_Import_Output = new System.Windows.Forms.TabPage();
            this.rtb_Import_Output = new System.Windows.Forms.RichTextBox();
            this.tp_Import_Erro = new System.Windows.Forms.TabPage();
            this.rtb_Import_Erro = new System.Windows.Forms.RichTextBox();
            this.tp_Import_Help = new System.Windows.Forms.TabPage();
            this.rtb_Help = new System.Windows.Forms.RichTextBox();
            this.bt_Canel = new System.Windows.Forms.Button();
            this.bt_Help = new System.Windows.Forms.Button();
            this.tc_Import.SuspendLayout();
            this.tp_Import_Normal.SuspendLayout();
            this.tp_Import_Output.SuspendLayout();
            this.tp_Import_Erro.SuspendLayout();
            this.tp_Import_Help.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_Import
            // 
            this.tc_Import.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.tc_Import.Controls.Add(this.tp_Import_Normal);
            this.tc_Import.Controls.Add(this.tp_Import_Output);
            this.tc_Import.Controls.Add(this.tp_Import_Erro);
            this.tc_Import.Controls.Add(this.tp_Import_Help);
            this.tc_Import.Location = new System.Drawing.Point(8, 8);
            this.tc_Import.Name = "tc_Import";
            this.tc_Import.SelectedIndex = 0;
            this.tc_Import.Size = new System.Drawing.Size(506, 448);
            this.tc_Import.TabIndex = 0;
            // 
            // tp_Import_Normal
            // 
            this.tp_Import_Normal.Controls.Add(this.tb_Import_File);
            this.tp_Import_Normal.Controls.Add(this.bt_Import_File);
            this.tp_Import_Normal.Controls.Add(this.lb_Value);
            this.tp_Import_Normal.Controls.Add(this.tb_Value);
            this.tp_Import_Normal.Controls.Add(this.clb_Import);
            this.tp_Import_Normal.Controls.Add(this.pb_Import);
            this.tp_Import_Normal.Controls.Add(this.bt_Import);
            this.tp_Import_Normal.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_Import_Normal.Location = new System.Drawing.Point(4, 21);
            this.tp_Import_Normal.Name = "tp_Import_Normal";
            this.tp_Import_Normal.Size = new System.Drawing.Size(498, 423);
            this.tp_Import_Normal.TabIndex = 0;
            this.tp_Import_Normal.Text = " 常规";
            // 
            // tb_Import_File
            // 
            this.tb_Import_File.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tb_Import_File.Location = new System.Drawing.Point(192, 402);
            this.tb_Import_File.Name = "tb_Import_File";
            this.tb_Import_File.Size = new System.Drawing.Size(302, 22);
            this.tb_Import_File.TabIndex = 9;
            this.tb_Import_File.Text = "";
            // 
            // bt_Import_File
            // 
            this.bt_Import_File.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Import_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Import_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Import_File.Location = new System.Drawing.Point(96, 392);
            this.bt_Import_File.Name = "bt_Import_File";
            this.bt_Import_File.Size = new System.Drawing.Size(72, 22);
            this.bt_Import_File.TabIndex = 8;
            this.bt_Import_File.Text = "导入文件";
            this.bt_Import_File.Click += new System.EventHandler(this.bt_Import_File_Click);
            // 
            // lb_Value
            // 
            this.lb_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            // clb_Import
            // 
            this.clb_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.clb_Import.CheckOnClick = true;
            this.clb_Import.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.clb_Import.HorizontalExtent = 50;
            this.clb_Import.HorizontalScrollbar = true;
            this.clb_Import.Items.AddRange(new object[] {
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
                                                            "--debug=",
                                                            "--default-character-set=",
                                                            "--character-sets-dir=",
                                                            "--columns=",
                                                            "--help",
                                                            "--compress",
                                                            "--delete",
                                                            "--force",
                                                            "--ignore",
                                                            "--local",
                                                            "--low-priority",
                                                            "--pipe",
                                                            "--replace",
                                                            "--silent",
                                                            "--verbose",
                                                            "--version"});
            this.clb_Import.Location = new System.Drawing.Point(4, 6);
            this.clb_Import.Name = "clb_Import";
            this.clb_Import.Size = new System.Drawing.Size(490, 310);
            this.clb_Import.TabIndex = 4;
            this.clb_Import.SelectedIndexChanged += new System.EventHandler(this.clb_Import_SelectedIndexChanged);
            // 
            // pb_Import
            // 
            this.pb_Import.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Import.Location = new System.Drawing.Point(4, 358);
            this.pb_Import.Name = "pb_Import";
            this.pb_Import.Size = new System.Drawing.Size(490, 24);
            this.pb_Import.Step = 40;
            this.pb_Import.TabIndex = 3;
            // 
            // bt_Import
            // 
            this.bt_Import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_Import.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Import.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Import.Location = new System.Drawing.Point(16, 392);
            this.bt_Import.Name = "bt_Import";
            this.bt_Import.Size = new System.Drawing.Size(64, 22);
            this.bt_Import.TabIndex = 2;
            this.bt_Import.Text = "导 入";
            this.bt_Import.Click += new System.EventHandler(this.bt_Import_Click);
            // 
            // tp_Import_Output
            // 
            this.tp_Import_Output.Controls.Add(this.rtb_Import_Output);
            this.tp_Import_Output.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_Import_Output.Location = new System.Drawing.Point(4, 21);
            this.tp_Import_Output.Name = "tp_Import_Output";
            this.tp_Import_Output.Size = new System.Drawing.Size(498, 433);
            this.tp_Import_Output.TabIndex = 3;
            this.tp_Import_Output.Text = "输出";
            // 
            // rtb_Import_Output
            // 
            this.rtb_Import_Output.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_Import_Output.ForeColor = System.Drawing.Color.Blue;
            this.rtb_Import_Output.Location = new System.Drawing.Point(4, 6);
            this.rtb_Import_Output.Name = "rtb_Import_Output";
            this.rtb_Import_Output.ReadOnly = true;
            this.rtb_Import_Output.Size = new System.Drawing.Size(490, 422);
            this.rtb_Import_Output.TabIndex = 0;
            this.rtb_Import_Output.Text = "";
            this.rtb_Import_Output.WordWrap = false;
            // 
            // tp_Import_Erro
            // 
            this.tp_Import_Erro.Controls.Add(this.rtb_Import_Erro);
            this.tp_Import_Erro.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_Import_Erro.Location = new System.Drawing.Point(4, 21);
            this.tp_Import_Erro.Name = "tp_Import_Erro";
            this.tp_Import_Erro.Size = new System.Drawing.Size(498, 433);
            this.tp_Import_Erro.TabIndex = 2;
            this.tp_Import_Erro.Text = "错误";
            // 
            // rtb_Import_Erro
            // 
            this.rtb_Import_Erro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_Import_Erro.ForeColor = System.Drawing.Color.Red;
            this.rtb_Import_Erro.Location = new System.Drawing.Point(4, 6);
            this.rtb_Import_Erro.Name = "rtb_Import_Erro";
            this.rtb_Import_Erro.ReadOnly = true;
            this.rtb_Import_Erro.Size = new System.Drawing.Size(490, 422);
            this.rtb_Import_Erro.TabIndex = 0;
            this.rtb_Import_Erro.Text = "";
            // 
            // tp_Import_Help
            // 
            this.tp_Import_Help.Controls.Add(this.rtb_Help);
            this.tp_Import_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_Import_Help.Location = new System.Drawing.Point(4, 21);
            this.tp_Import_Help.Name = "tp_Import_Help";
            this.tp_Import_Help.Size = new System.Drawing.Size(498, 433);
            this.tp_Import_Help.TabIndex = 1;
            this.tp_Import_Help.Text = " 帮助";
            // 
            // rtb_Help
            // 
            this.rtb_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_Help.Font = new System.Drawing.Font("Verdana", 10F);
            this.rtb_Help.ForeColor = System.Drawing.Color.Blue;
            this.rtb_Help.Location = new System.Drawing.Point(4, 6);
            this.rtb_Help.Name = "rtb_Help";
            this.rtb_Help.ReadOnly = true;
            this.rtb_Help.Size = new System.Drawing.Size(490, 422);
            this.rtb_Help.TabIndex = 0;
            this.rtb_Help.Text = "mysqlimport提供一个到LOAD DATA INFILESQL语句的命令行接口。mysqlimport的大多数选项直接对应于LOAD DATA INFILE的相同选项。 \n\nmysqlimport象这样调用： \n\nshell> mysqlimport [options] filename ...\n\n对于在命令行上命名的每个文本文件，mysqlimport剥去文件名的扩展名并且使用它决定哪个表导入文件的内容。例如，名为“patient.txt”、“patient.text”和“patient”将全部被导入名为patient的一个表中。 \n\nmysqlimport支持下列选项： \n\n-C, --compress \n        如果客户和服务器均支持压缩，压缩两者之间的所有信息。 \n\n-#, --debug[=option_string] \n        跟踪程序的使用(为调试)。 \n\n-d, --delete \n        在导入文本文件前倒空表格。 \n\n--fields-terminated-by=... \n\u3000 \n--fields-enclosed-by=... \n\u3000 \n--fields-optionally-enclosed-by=... \n\u3000 \n--fields-escaped-by=... \n\u3000 \n--fields-terminated-by=... \n        这些选项与对应于LOAD DATA INFILE的子句相同的含义。\n\n-f, --force \n        忽略错误。例如，如果对于一个文本文件的一个表不存在，继续处理任何余下的文件。没有--force，如果表不存在，mysqlimport退出。 \n\n--help \n        显示一条帮助消息并且退出。 \n\n-h host_name, --host=host_name \n        导入数据到命名的主机上的MySQL服务器。缺省主机是localhost。 \n\n-i, --ignore \n        见为--replace选项的描述。 \n\n-l, --lock-tables \n        在处理任何文本文件前为写入所定所有的表。这保证所有的表在服务器上被同步。 \n\n-L, --local \n        从客户读取输入文件。缺省地，如果你连接localhost(它是缺省主机)，文本文件被假定在服务器上。 \n\n-pyour_pass, --password[=your_pass] \n        与服务器连接时使用的口令。如果你不指定“=your_pass”部分，mysqlimport要求来自终端的口令。 \n\n-P port_num, --port=port_num \n        与一台主机连接时使用的TCP/IP端口号。（这被用于连接到除localhost以外的主机，因为它使用Unix套接字。） \n\n-r, --replace \n        --replace和--ignore选项控制对输入在唯一键值上有重复的现有记录的输入处理。如果你指定--replace，新行将代替有相同唯一键的存在的行。如果你指定--ignore，跳过输入在唯一键值上有重复的现有记录。如果你不指定任何一个选项，当找到一个重复的键值，出现一个错误，并且文本文件余下部分被忽略。 \n\n-s, --silent \n        安静模式。只有在错误发生时，写出输出。 \n\n-S /path/to/socket, --socket=/path/to/socket \n        与localhost(它是缺省主机)连接时使用的套接字文件。 \n\n-u user_name, --user=user_name \n        MySQL使用的用户名字当与服务者联接时。缺省价值是你的 Unix 登录名字。 \n\n-v, --verbose \n        冗长模式。打印程序所做的更多信息。 \n\n-V, --version \n        打印版本信息并且退出。";
            // 
            // bt_Canel
            // 
            this.bt_Canel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.bt_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Help.Location = new System.Drawing.Point(440, 464);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new System.Drawing.Size(64, 22);
            this.bt_Help.TabIndex = 2;
            this.bt_Help.Text = "帮 助";
            // 
            // Form_Import
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.bt_Canel;
            this.ClientSize = new System.Drawing.Size(522, 496);
            this.Controls.Add(this.bt_Help);
            this.Controls.Add(this.bt_Canel);
            this.Controls.Add(this.tc_Import);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(528, 528);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(528, 528);
            this.Name = "Form_Import";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入数据";
            this.Load += new System.EventHandler(this.Form_Import_Load);
            this.tc_Import.ResumeLayout(false);
            this.tp_Import_Normal.ResumeLayout(false);
            this.tp_Import_Output.ResumeLayout(false);
            this.tp_Import_Erro.ResumeLayout(false);
            this.tp_Import_Help.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 方法
        /// <summary>
        /// Fills the connection options once the list exists, before the user can tick or edit
        /// anything.
        /// </summary>
        private void Form_Import_Load(object sender, System.EventArgs e)
        {
            // Edits in the dialog change only this copy, never the password passed to the
            // constructor.
            newpwd = pwd;
            // Matching is on the exact text, so an item that already carries a value is left as it
            // is.
            for (int i = 0; i < clb_Import.Items.Count; i++)
            {
                // Only the exact empty placeholders are filled in. The password item shows a fixed
                // mask, and its real value stays in newpwd.
                if (clb_Import.Items[i].ToString() == "--host=")
                {
                    clb_Import.Items[i] = "--host=" + server;
                    // Host and user are ticked by default, so an untouched import sends both.
                    clb_Import.SetItemChecked(i, true);
                }
                if (clb_Import.Items[i].ToString() == "--user=")
                {
                    clb_Import.Items[i] = "--user=" + user;
                    clb_Import.SetItemChecked(i, true);
                }
                // The password item is not ticked here; the import loop skips it whether ticked or
                // not.
                if (clb_Import.Items[i].ToString() == "--password=")
                    clb_Import.Items[i] = "--password=********";
            }
        }

        /// <summary>
        /// 导入按钮处理
        /// </summary>
        private void bt_Import_Click(object sender, System.EventArgs e)
        {
            // 鼠标等待效果
            Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                // Each run gets a fresh process, so output from an earlier run never mixes in.
                System.Diagnostics.Process proc00 = new Process();
                // The reader threads read from the process field, so it must point at this run's
                // process before they start.
                process = proc00;

                // 设置相关属性
                proc00.StartInfo.UseShellExecute = false;
                // Redirection needs UseShellExecute false, which is set just above; these pipes
                // are what WriteErro and WriteOutput read.
                proc00.StartInfo.RedirectStandardError = true;
                proc00.StartInfo.RedirectStandardOutput = true;

                // 从注册表中读取MySql位置
                string strInstallPath = "";
                // Any missing key on this registry path throws, and the catch below reports it as
                // a missing MySql client.
                strInstallPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM").OpenSubKey("CurrentControlSet").OpenSubKey("Services").OpenSubKey("MySql").GetValue("ImagePath").ToString();
                // Keeps everything up to and including the last '/'. For example
                // "C:/mysql/bin/mysqld" becomes "C:/mysql/bin/", then "C:\mysql\bin\" after the
                // replace. With no '/' at all the prefix is empty.
                strInstallPath = strInstallPath.Substring(0, strInstallPath.LastIndexOf('/') + 1);
                strInstallPath = strInstallPath.Replace('/', '\\');

                // The console client runs without a window of its own; its text reaches the dialog
                // only through the pipes.
                proc00.StartInfo.CreateNoWindow=true;
                // Every piece is added with a leading space, so the finished string starts with a
                // space.
                string selParam = "";
                // Options go out in list order, not the order they were ticked. For example,
                // ticking --user then --host still sends --host first.
                for (int i = 0; i < clb_Import.Items.Count; i++)
                {
                    // The password item is skipped because its text only holds the mask. The real
                    // password goes in through MYSQL_PWD from newpwd.
                    if (clb_Import.GetItemChecked(i) && clb_Import.Items[i].ToString().IndexOf("--password", 0, clb_Import.Items[i].ToString().Length) == -1)
                        selParam = selParam + " " + QuoteArg(clb_Import.Items[i].ToString());
                }
                // The file is always added last. An empty box still adds an empty quoted argument
                // "".
                selParam = selParam + " " + QuoteArg(tb_Import_File.Text);
                // Shows the assembled options and file before running. This text never contains
                // the password.
                MessageBox.Show(this, selParam, "");
                // The argument order is database, then the ticked options, then the file. The
                // tool reads a password from the MYSQL_PWD environment variable.
                proc00.StartInfo.Arguments = " " + database + " " + selParam;
                // With an empty newpwd the handler adds no MYSQL_PWD of its own.
                if (newpwd != "")
                    proc00.StartInfo.EnvironmentVariables["MYSQL_PWD"] = newpwd;
                // strInstallPath is either empty or ends in a backslash, so plain concatenation
                // gives a valid path such as C:\mysql\bin\mysqlimport.exe.
                proc00.StartInfo.FileName = strInstallPath + "mysqlimport.exe";
                // If the executable is not found, Start throws and the catch shows the install
                // hint.
                proc00.Start();

                // Standard error and standard output are drained on separate threads so both pipes
                // are read at the same time.
                Thread thdErr = new Thread(new ThreadStart(this.WriteErro));
                // The readers start only after Start, because the redirected streams exist only
                // from then on.
                thdErr.Start();
                Thread thdOut = new Thread(new ThreadStart(this.WriteOutput));
                thdOut.Start();
                // Blocks here until both readers have stopped, which happens once the process
                // closes both streams.
                while (true)
                {
                    if ((thdErr.ThreadState == System.Threading.ThreadState.Stopped) && (thdOut.ThreadState == System.Threading.ThreadState.Stopped))
                        break;
                }

                // Both streams are already read to the end, so waiting for exit here cannot stall
                // on a full pipe.
                proc00.WaitForExit();
                // Text on standard error from a failed run counts as failure, and the success
                // message is then never shown.
                if (errostr != "" && proc00.ExitCode != 0)
                {
                    // Only the error text is shown; any standard output from this run is not
                    // displayed.
                    rtb_Import_Erro.Text = errostr;
                    tc_Import.SelectedTab = tp_Import_Erro;
                }
                else
                {
                    // Reached when standard error is empty or the exit code is zero. For example,
                    // exit code 0 with warnings on standard error still counts as success.
                    if (outputstr != "")
                    {
                        // Clears error text left from an earlier failed run.
                        rtb_Import_Erro.Text = "";
                        rtb_Import_Output.Text = outputstr;
                        // Switches to the Output tab so the tool's report is visible with the
                        // success message.
                        tc_Import.SelectedTab = tp_Import_Output;
                    }
                    else
                    {
                        rtb_Import_Erro.Text = "";
                        // With no output at all, the dialog returns to the options tab.
                        tc_Import.SelectedTab = tp_Import_Normal;
                    }
                    // Shown on every run that reaches this branch, whether or not there was
                    // output.
                    MessageBox.Show(this, "    导入数据成功！    ", "");
                }
                // Releases the process handle once the exit code has been read.
                proc00.Close();
            }
            catch (Exception er)
            {
                // Catches every failure, including the registry lookup and a failed start.
                MessageBox.Show(this, er.Message.ToString() + "\r" + "\r" + "请确认是否已经安装MySql客户端！", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // 设置鼠标样式还原
            Cursor.Current=System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 为命令行参数加引号
        /// </summary>
        private static string QuoteArg(string arg)
        {
            // Builds one argument in the quoting that the Microsoft C runtime parser undoes. For
            // example, say "hi" becomes "say \"hi\"" and C:\dir\ becomes "C:\dir\\".
            System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
            int slashes = 0;
            foreach (char c in arg)
            {
                // Backslashes are held back until the next character shows whether they need
                // doubling.
                if (c == '\\') { slashes++; continue; }
                // Before a quote, each held backslash is doubled and one more escapes the quote,
                // so a\" becomes a\\\".
                if (c == '"') sb.Append('\\', slashes * 2 + 1);
                else sb.Append('\\', slashes);
                sb.Append(c);
                slashes = 0;
            }
            // A trailing run is doubled so the closing quote stays a delimiter instead of being
            // escaped.
            sb.Append('\\', slashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// 写错误信息
        /// </summary>
        public void WriteErro()
        {
            // ReadToEnd returns only when the process closes the stream. The result is read only
            // after this thread stops.
            errostr = process.StandardError.ReadToEnd();
        }

        /// <summary>
        /// 写输出信息
        /// </summary>
        public void WriteOutput()
        {
            // Runs beside WriteErro on its own thread; outputstr is read only after this thread
            // has stopped.
            outputstr = process.StandardOutput.ReadToEnd();
        }

        /// <summary>
        /// 选择导入文件处理
        /// </summary>
        private void bt_Import_File_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog file=new OpenFileDialog();
            // The default extension is added to a typed name that has none.
            file.DefaultExt="sql";
            file.Filter="sql files (*.sql)|*.sql|txt files (*.txt)|*.txt|All files (*.*)|*.*";
            file.FilterIndex=1;
            // The dialog will not return OK for a path that does not exist.
            file.CheckFileExists=true;
            FileSystemWatcher fswGetFile=new FileSystemWatcher();
            if(file.ShowDialog(this)==DialogResult.OK)
            {
                // Guards against an OK result with no name, leaving the previous file in the box.
                if(file.FileName==null || file.FileName.Length<1)
                {
                    MessageBox.Show(this,"请选择要打开的文件！","",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
                // The full path goes into the box, and the import quotes it as one argument.
                tb_Import_File.Text=file.FileName;
            }
        }

        /// <summary>
        /// 选择选项处理
        /// </summary>
        private void clb_Import_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is selected when SelectedIndex is -1, and then the box keeps its current
                // state.
                if (clb_Import.SelectedIndex != -1)
                {
                    string strValue = clb_Import.SelectedItem.ToString();
                    // Items without '=' are plain flags and take no value.
                    if (strValue.IndexOf("=", 0, strValue.Length) != -1)
                    {
                        tb_Value.Enabled = true;
                        if (strValue.IndexOf("--password", 0, strValue.Length) != -1)
                        {
                            // The box for the password item shows newpwd masked, not the item
                            // text.
                            tb_Value.PasswordChar = '*';
                            // Setting Text fires tb_Value_TextChanged, which writes the same value
                            // back to newpwd, so nothing changes.
                            tb_Value.Text = newpwd;
                        }
                        else
                        {
                            // Character 0 turns masking off again after the password item was
                            // shown.
                            tb_Value.PasswordChar = Convert.ToChar(0);
                            if(strValue.Trim().IndexOf("=", 0, strValue.Trim().Length) == strValue.Trim().Length)
                            {
                                tb_Value.Text = "";
                            }
                            else
                            {
                                // Takes the text after the first '='. For example "--port=3306"
                                // gives "3306".
                                tb_Value.Text = strValue.Substring(strValue.IndexOf("=", 0, strValue.Length) + 1, strValue.Length - strValue.IndexOf("=", 0, strValue.Length) - 1);
                            }
                        }
                    }
                    else
                    {
                        // Plain flags take no value; the resulting TextChanged returns early
                        // because the item has no '='.
                        tb_Value.Text = "";
                        tb_Value.Enabled = false;
                    }
                }
            }
            catch(Exception er)
            {
                // Any failure here is shown in a message box, and the selection stays in place.
                MessageBox.Show(er.Message.ToString());
            }
        }

        /// <summary>
        /// Writes the box text back into the selected list item, so the list text is exactly what
        /// the import sends.
        /// </summary>
        private void tb_Value_TextChanged(object sender, System.EventArgs e)
        {
            int idx = clb_Import.SelectedIndex;
            if (idx == -1)
                return;
            // Reading the item here also picks up the change made by the earlier write on each
            // keystroke.
            string strValue = clb_Import.SelectedItem.ToString();
            // Password edits go only to newpwd, so the list keeps showing the mask.
            if (strValue.IndexOf("--password") != -1)
            {
                // The box holds the real password, not the mask, because the selection handler
                // loaded it from newpwd.
                newpwd = tb_Value.Text;
                return;
            }
            if (strValue.IndexOf("=", 0, strValue.Length) == -1)
                return;
            // Keeps the option up to the first '=' and appends the box text. For example
            // "--host=db1" with "db2" typed becomes "--host=db2".
            strValue = strValue.Substring(0, strValue.IndexOf("=", 0, strValue.Length) + 1);
            // Replacing the item text keeps the option name fixed, so only the value part follows
            // the box.
            clb_Import.Items[idx] = strValue + tb_Value.Text.ToString();
        }
        #endregion
    }
}
