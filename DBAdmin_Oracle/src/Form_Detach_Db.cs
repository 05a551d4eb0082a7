/*
 * Presents a dialog that lists the user databases on the connected server, shows how many sessions
 * are using the chosen one, can end those sessions, and detaches the database with sp_detach_db.
 * Every query and command goes through the SQL_Form_Init helper, with the driver, connection,
 * database and user given to the constructor. On load the list is filled and a status query runs,
 * and the same query runs again whenever the selection changes. Its result is kept in process,
 * which the clear-connections button later turns into KILL commands. OK is enabled only when the
 * last status query found no sessions, so the sessions must be cleared, or an idle database
 * picked, before a detach.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DBAdmin_Oracle
{
    /// <summary>
    /// Form_Detach_Db 的摘要说明。
    /// </summary>
    public class Form_Detach_Db : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbb_Detach_Db;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lb_Db_Status;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lb_Db_Conn;
        private System.Windows.Forms.Button bt_Clear_Conn;
        private System.Windows.Forms.CheckBox cb_Stastic;
        private System.Windows.Forms.TabControl tc_Detach_Db;
        private System.Windows.Forms.TabPage tp_Detach_Db;
        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Button bt_Help;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Created once in the constructor; Load and every handler send their SQL through it.
        /// </summary>
        private SQL_Form_Init forminit;
        private string driver;
        private IDbConnection connection;
        private string database;
        private string user;
        /// <summary>
        /// Holds the spid rows from the latest successful status query, one row per session whose
        /// dbid matches the selected database. bt_Clear_Conn_Click builds its KILL commands from
        /// these rows.
        /// </summary>
        System.Data.DataTable process;
        
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// driver, connection, database and user are passed unchanged to every SQL_Form_Init call.
        /// </summary>
        public Form_Detach_Db(string driver,IDbConnection connection,string database,string user)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            forminit = new SQL_Form_Init();
            this.driver = driver;
            this.connection = connection;
            this.database = database;
            this.user = user;
            // Starts as an empty table so that process.Rows.Clear in the handlers has a table to
            // act on before the first query returns.
            process = new DataTable();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer components are disposed. The connection passed in is left to the
            // caller.
            if( disposing )
            {
                if(components != null)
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbb_Detach_Db = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_Db_Status = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lb_Db_Conn = new System.Windows.Forms.Label();
            this.bt_Clear_Conn = new System.Windows.Forms.Button();
            this.cb_Stastic = new System.Windows.Forms.CheckBox();
            this.tc_Detach_Db = new System.Windows.Forms.TabControl();
            this.tp_Detach_Db = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Help = new System.Windows.Forms.Button();
            this.tc_Detach_Db.SuspendLayout();
            this.tp_Detach_Db.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(40, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "将数据库与服务器分离以便于复制数据库或者移动数据库，数据库分离之后将无法使用，除" +
                "非再次将其附加到指定的服务器上。";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label2.Location = new System.Drawing.Point(40, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "选择要分离的数据库：";
            // 
            // cbb_Detach_Db
            // 
            this.cbb_Detach_Db.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Detach_Db.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cbb_Detach_Db.Location = new System.Drawing.Point(40, 104);
            this.cbb_Detach_Db.Name = "cbb_Detach_Db";
            this.cbb_Detach_Db.Size = new System.Drawing.Size(216, 20);
            this.cbb_Detach_Db.TabIndex = 2;
            this.cbb_Detach_Db.SelectedIndexChanged += new System.EventHandler(this.cbb_Detach_Db_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label3.Location = new System.Drawing.Point(40, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "数据库当前状态：";
            // 
            // lb_Db_Status
            // 
            this.lb_Db_Status.ForeColor = System.Drawing.Color.Red;
            this.lb_Db_Status.Location = new System.Drawing.Point(160, 136);
            this.lb_Db_Status.Name = "lb_Db_Status";
            this.lb_Db_Status.Size = new System.Drawing.Size(192, 16);
            this.lb_Db_Status.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label4.Location = new System.Drawing.Point(40, 168);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "数据库当前连接：";
            // 
            // lb_Db_Conn
            // 
            this.lb_Db_Conn.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_Db_Conn.Location = new System.Drawing.Point(160, 168);
            this.lb_Db_Conn.Name = "lb_Db_Conn";
            this.lb_Db_Conn.Size = new System.Drawing.Size(64, 16);
            this.lb_Db_Conn.TabIndex = 6;
            // 
            // bt_Clear_Conn
            // 
            this.bt_Clear_Conn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Clear_Conn.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Clear_Conn.Location = new System.Drawing.Point(280, 160);
            this.bt_Clear_Conn.Name = "bt_Clear_Conn";
            this.bt_Clear_Conn.Size = new System.Drawing.Size(72, 22);
            this.bt_Clear_Conn.TabIndex = 7;
            this.bt_Clear_Conn.Text = "清除连接";
            this.bt_Clear_Conn.Click += new System.EventHandler(this.bt_Clear_Conn_Click);
            // 
            // cb_Stastic
            // 
            this.cb_Stastic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_Stastic.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cb_Stastic.Location = new System.Drawing.Point(40, 192);
            this.cb_Stastic.Name = "cb_Stastic";
            this.cb_Stastic.Size = new System.Drawing.Size(168, 24);
            this.cb_Stastic.TabIndex = 8;
            this.cb_Stastic.Text = "数据库分离前更新统计信息";
            // 
            // tc_Detach_Db
            // 
            this.tc_Detach_Db.Controls.Add(this.tp_Detach_Db);
            this.tc_Detach_Db.Location = new System.Drawing.Point(8, 8);
            this.tc_Detach_Db.Name = "tc_Detach_Db";
            this.tc_Detach_Db.SelectedIndex = 0;
            this.tc_Detach_Db.Size = new System.Drawing.Size(400, 256);
            this.tc_Detach_Db.TabIndex = 9;
            // 
            // tp_Detach_Db
            // 
            this.tp_Detach_Db.Controls.Add(this.groupBox1);
            this.tp_Detach_Db.Controls.Add(this.label1);
            this.tp_Detach_Db.Controls.Add(this.label2);
            this.tp_Detach_Db.Controls.Add(this.cbb_Detach_Db);
            this.tp_Detach_Db.Controls.Add(this.label3);
            this.tp_Detach_Db.Controls.Add(this.lb_Db_Status);
            this.tp_Detach_Db.Controls.Add(this.label4);
            this.tp_Detach_Db.Controls.Add(this.lb_Db_Conn);
            this.tp_Detach_Db.Controls.Add(this.bt_Clear_Conn);
            this.tp_Detach_Db.Controls.Add(this.cb_Stastic);
            this.tp_Detach_Db.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_Detach_Db.Location = new System.Drawing.Point(4, 21);
            this.tp_Detach_Db.Name = "tp_Detach_Db";
            this.tp_Detach_Db.Size = new System.Drawing.Size(392, 231);
            this.tp_Detach_Db.TabIndex = 0;
            this.tp_Detach_Db.Text = " 常规";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(16, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 3);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // bt_OK
            // 
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_OK.Location = new System.Drawing.Point(200, 272);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(64, 22);
            this.bt_OK.TabIndex = 10;
            this.bt_OK.Text = "确 定";
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Cancel.Location = new System.Drawing.Point(272, 272);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
            this.bt_Cancel.TabIndex = 11;
            this.bt_Cancel.Text = "取 消 ";
            // 
            // bt_Help
            // 
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Help.Location = new System.Drawing.Point(344, 272);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new System.Drawing.Size(64, 22);
            this.bt_Help.TabIndex = 12;
            this.bt_Help.Text = "帮 助";
            // 
            // Form_Detach_Db
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(418, 303);
            this.Controls.Add(this.bt_Help);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.tc_Detach_Db);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Detach_Db";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分离数据库";
            this.Load += new System.EventHandler(this.Form_Detach_Db_Load);
            this.tc_Detach_Db.ResumeLayout(false);
            this.tp_Detach_Db.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void Form_Detach_Db_Load(object sender, System.EventArgs e)
        {
            // If Sql_Select throws, dT keeps this empty table, so the loop below adds nothing and
            // the list stays empty.
            System.Data.DataTable dT = new DataTable();
            // Leaves out the four system databases, so only user databases are offered.
            string Wg_Query_Db = "select name from master.dbo.sysdatabases where name " +
                "not in ('master','model','msdb','tempdb') " +
                "order by name";
            try
            {
                dT = this.forminit.Sql_Select(this.driver,this.connection,this.database,this.user,Wg_Query_Db);
            }
            catch(Exception eDt)
            {
                System.Windows.Forms.MessageBox.Show(eDt.Message.ToString());
            }
            
            foreach(DataRow dRow in dT.Rows)
            {
                // Column 0 is the name column of the query, so databases are added in the order
                // the query sorts them.
                cbb_Detach_Db.Items.Add(dRow[0].ToString());
            }
            // With no user databases nothing is selected, and the selection handler is not raised
            // from here.
            if(cbb_Detach_Db.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which already fills the status
                // labels. The block below sets them again for the same database.
                cbb_Detach_Db.SelectedIndex = 0;
            }

            // Doubling single quotes keeps the name inside the T-SQL literal. Example: O'Brien is
            // sent as 'O''Brien'.
            string Wg_Query_Status = "select b.spid from master.dbo.sysdatabases a,master.dbo.sysprocesses b  where a.dbid = b.dbid and a.name = '" +
                cbb_Detach_Db.Text.Replace("'", "''") + "'";
            process.Rows.Clear();
            try
            {
                // As in the selection handler, process is replaced only when the query succeeds.
                // If it fails, the Clear above leaves process empty.
                process = this.forminit.Sql_Select(this.driver,this.connection,this.database,this.user,Wg_Query_Status);
                // The count is the number of sysprocesses rows whose dbid matches the chosen
                // database. Example: three sessions show 3, turn both labels red and enable Clear
                // Conn.
                this.lb_Db_Conn.Text = process.Rows.Count.ToString();
                // OK is enabled only when no session is using the database, and Clear Conn only
                // when some are.
                if(process.Rows.Count == 0)
                {
                    this.lb_Db_Status.Text = "可以分离该数据库。";
                    this.lb_Db_Status.ForeColor = Color.Black;
                    this.lb_Db_Conn.ForeColor = Color.Black;
                    this.bt_Clear_Conn.Enabled = false;
                    this.bt_OK.Enabled = true;
                }
                else
                {
                    this.lb_Db_Status.Text = "该数据库中有连接没有断开。";
                    this.lb_Db_Status.ForeColor = Color.Red;
                    this.lb_Db_Conn.ForeColor = Color.Red;
                    this.bt_Clear_Conn.Enabled = true;
                    this.bt_OK.Enabled = false;
                }
            }
            catch(Exception eStatus)
            {
                System.Windows.Forms.MessageBox.Show(eStatus.Message.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then ends every session listed in process.
        /// </summary>
        private void bt_Clear_Conn_Click(object sender, System.EventArgs e)
        {
            string Wg_Kill = "";
            // Nothing is built or executed unless the user answers Yes.
            if(System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                @"此操作将会结束数据库 " + cbb_Detach_Db.Text + @" 中的所有处于活动的事务，确定要执行分离吗？",
                "",System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question))
            {
                // process is the snapshot from the last status query. Sessions opened after it are
                // not killed.
                foreach(DataRow dRow in process.Rows)
                {
                    // Adds one KILL per spid in process, in row order, each its own batch ended by a GO line.
                    Wg_Kill = Wg_Kill + "KILL " + dRow[0] + "\rGO\r";
                }
                try
                {
                    // Example: spids 53 and 61 give KILL 53, GO, KILL 61, GO, separated by
                    // carriage returns. The labels and buttons below change only if this call
                    // returns without throwing.
                    this.forminit.Sql_Batch_Exec(this.driver,this.connection,this.database,this.user,Wg_Kill,"COMMIT");
                    this.lb_Db_Status.Text = "可以分离该数据库。";
                    this.lb_Db_Status.ForeColor = Color.Black;
                    // The count is set to 0 here rather than queried again.
                    this.lb_Db_Conn.Text = "0";
                    this.lb_Db_Conn.ForeColor = Color.Black;
                    this.bt_Clear_Conn.Enabled = false;
                    this.bt_OK.Enabled = true;
                }
                catch(Exception eKill)
                {
                    System.Windows.Forms.MessageBox.Show(eKill.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Raised for every selection change, including the one Load makes by setting
        /// SelectedIndex. It refreshes process so that the kill list matches the database now
        /// shown.
        /// </summary>
        private void cbb_Detach_Db_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string Wg_Query_Status = "select b.spid from master.dbo.sysdatabases a,master.dbo.sysprocesses b  where a.dbid = b.dbid and a.name = '" +
                cbb_Detach_Db.Text.Replace("'", "''") + "'";
            // If Sql_Select throws, process stays this emptied table, and the labels and buttons
            // keep their previous state.
            process.Rows.Clear();
            try
            {
                process = this.forminit.Sql_Select(this.driver,this.connection,this.database,this.user,Wg_Query_Status);
                this.lb_Db_Conn.Text = process.Rows.Count.ToString();
                // Same rule as in Load: zero sessions enable OK and disable Clear Conn, and any
                // session reverses both.
                if(process.Rows.Count == 0)
                {
                    this.lb_Db_Status.Text = "可以分离该数据库。";
                    this.lb_Db_Status.ForeColor = Color.Black;
                    this.lb_Db_Conn.ForeColor = Color.Black;
                    this.bt_Clear_Conn.Enabled = false;
                    this.bt_OK.Enabled = true;
                }
                else
                {
                    this.lb_Db_Status.Text = "该数据库中有连接没有断开。";
                    this.lb_Db_Status.ForeColor = Color.Red;
                    this.lb_Db_Conn.ForeColor = Color.Red;
                    this.bt_Clear_Conn.Enabled = true;
                    this.bt_OK.Enabled = false;
                }
            }
            catch(Exception eStatus)
            {
                System.Windows.Forms.MessageBox.Show(eStatus.Message.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then detaches the chosen database with sp_detach_db.
        /// </summary>
        private void bt_OK_Click(object sender, System.EventArgs e)
        {
            // The detach command is built and sent only after a Yes answer.
            if(System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                @"确定要分离数据库 " + cbb_Detach_Db.Text + @" 吗？",
                "",System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question))
            {
                // sp_detach_db's second argument skips the statistics update when it is 'True', so
                // the checkbox is negated. Example: ticked gives 'False' and statistics are
                // updated first.
                string sql = "sp_detach_db '" + cbb_Detach_Db.Text.Replace("'", "''") + "','" +
                    (!cb_Stastic.Checked).ToString() + "'";
                
                try
                {
                    // If this throws, the success message and Close are skipped and the catch
                    // below shows the error text.
                    this.forminit.Sql_Exec(this.driver,this.connection,this.database,this.user,sql);
                    System.Windows.Forms.MessageBox.Show(
                        @"数据库 " + cbb_Detach_Db.Text + " 分离成功！",
                        "",System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    // Closes only after a successful detach. On an error the dialog stays open so
                    // it can be retried.
                    this.Close();
                }
                catch(Exception eDetach)
                {
                    System.Windows.Forms.MessageBox.Show(eDetach.Message.ToString());
                }
            }
        }
    }
}
