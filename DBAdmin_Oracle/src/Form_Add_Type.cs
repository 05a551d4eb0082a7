namespace DBAdmin_Oracle
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form_Add_Type : Form
    {
        private Label label1;
        private TextBox tb_Type_Name;
        private TabControl tc_Type;
        private TabPage tp_Normal;
        private Label label2;
        private ComboBox cbb_Base_Type;
        private Label label3;
        private TextBox tb_Len;
        private Label label4;
        private CheckBox cb_IsNull;
        private Label label5;
        private Label label6;
        private ComboBox cbb_Rule;
        private ComboBox cbb_Default;
        private Button bt_Help;
        private Button bt_Cancel;
        private Button bt_OK;
        private IDbConnection connection = null;
        private string driver;
        private string database;
        private string user;
        private SQL_Form_Init forminit;
        private DataTable datatype;
        private MenuItem menu;
        private Container components = null;

        public Form_Add_Type(string driver, IDbConnection connection, string database, string user, MenuItem menu)
        {
            this.InitializeComponent();
            this.driver = driver;
            this.database = database;
            this.user = user;
            this.connection = connection;
            this.forminit = new SQL_Form_Init();
            this.menu = menu;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a single-quoted T-SQL literal, e.g.
        /// O'Brien becomes O''Brien. Null becomes an empty string.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tb_Type_Name = new TextBox();
            this.tc_Type = new TabControl();
            this.tp_Normal = new TabPage();
            this.cbb_Default = new ComboBox();
            this.cbb_Rule = new ComboBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.cb_IsNull = new CheckBox();
            this.label4 = new Label();
            this.tb_Len = new TextBox();
            this.label3 = new Label();
            this.cbb_Base_Type = new ComboBox();
            this.label2 = new Label();
            this.bt_Help = new Button();
            this.bt_Cancel = new Button();
            this.bt_OK = new Button();
            this.tc_Type.SuspendLayout();
            this.tp_Normal.SuspendLayout();
            base.SuspendLayout();
            this.label1.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(0x10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x30, 0x10);
            this.label1.TabIndex = 0;
            this.label1.Text = "名称：";
            this.tb_Type_Name.Location = new Point(0x70, 8);
            this.tb_Type_Name.Name = "tb_Type_Name";
            this.tb_Type_Name.Size = new Size(0xd0, 0x16);
            this.tb_Type_Name.TabIndex = 1;
            this.tb_Type_Name.Text = "";
            this.tc_Type.Controls.Add(this.tp_Normal);
            this.tc_Type.Location = new Point(8, 8);
            this.tc_Type.Name = "tc_Type";
            this.tc_Type.SelectedIndex = 0;
            this.tc_Type.Size = new Size(0x158, 0xe0);
            this.tc_Type.TabIndex = 2;
            this.tp_Normal.Controls.Add(this.cbb_Default);
            this.tp_Normal.Controls.Add(this.cbb_Rule);
            this.tp_Normal.Controls.Add(this.label6);
            this.tp_Normal.Controls.Add(this.label5);
            this.tp_Normal.Controls.Add(this.cb_IsNull);
            this.tp_Normal.Controls.Add(this.label4);
            this.tp_Normal.Controls.Add(this.tb_Len);
            this.tp_Normal.Controls.Add(this.label3);
            this.tp_Normal.Controls.Add(this.cbb_Base_Type);
            this.tp_Normal.Controls.Add(this.label2);
            this.tp_Normal.Controls.Add(this.label1);
            this.tp_Normal.Controls.Add(this.tb_Type_Name);
            this.tp_Normal.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tp_Normal.Location = new Point(4, 0x15);
            this.tp_Normal.Name = "tp_Normal";
            this.tp_Normal.Size = new Size(0x150, 0xc7);
            this.tp_Normal.TabIndex = 0;
            this.tp_Normal.Text = " 常规";
            this.cbb_Default.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_Default.Location = new Point(0x70, 160);
            this.cbb_Default.Name = "cbb_Default";
            this.cbb_Default.Size = new Size(0xd0, 20);
            this.cbb_Default.TabIndex = 11;
            this.cbb_Rule.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_Rule.Location = new Point(0x70, 0x80);
            this.cbb_Rule.Name = "cbb_Rule";
            this.cbb_Rule.Size = new Size(0xd0, 20);
            this.cbb_Rule.TabIndex = 10;
            this.label6.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label6.Location = new Point(0x10, 0xa2);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x40, 0x10);
            this.label6.TabIndex = 9;
            this.label6.Text = "默认值：";
            this.label5.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.Location = new Point(0x10, 0x84);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x40, 0x10);
            this.label5.TabIndex = 8;
            this.label5.Text = "规则：";
            this.cb_IsNull.Location = new Point(0x70, 0x68);
            this.cb_IsNull.Name = "cb_IsNull";
            this.cb_IsNull.Size = new Size(0x18, 0x10);
            this.cb_IsNull.TabIndex = 7;
            this.label4.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.Location = new Point(0x10, 0x68);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x60, 0x10);
            this.label4.TabIndex = 6;
            this.label4.Text = "允许 NULL 值：";
            this.tb_Len.Location = new Point(0x70, 0x48);
            this.tb_Len.Name = "tb_Len";
            this.tb_Len.Size = new Size(80, 0x16);
            this.tb_Len.TabIndex = 5;
            this.tb_Len.Text = "";
            this.label3.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label3.Location = new Point(0x10, 0x4a);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x40, 0x10);
            this.label3.TabIndex = 4;
            this.label3.Text = "长度：";
            this.cbb_Base_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_Base_Type.Location = new Point(0x70, 40);
            this.cbb_Base_Type.Name = "cbb_Base_Type";
            this.cbb_Base_Type.Size = new Size(0xd0, 20);
            this.cbb_Base_Type.TabIndex = 3;
            this.cbb_Base_Type.SelectedIndexChanged += new EventHandler(this.cbb_Base_Type_SelectedIndexChanged);
            this.label2.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label2.Location = new Point(0x10, 0x2c);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x40, 0x10);
            this.label2.TabIndex = 2;
            this.label2.Text = "基本类型：";
            this.bt_Help.FlatStyle = FlatStyle.System;
            this.bt_Help.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_Help.Location = new Point(0x120, 240);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new Size(0x40, 0x16);
            this.bt_Help.TabIndex = 3;
            this.bt_Help.Text = "帮 助";
            this.bt_Cancel.DialogResult = DialogResult.Cancel;
            this.bt_Cancel.FlatStyle = FlatStyle.System;
            this.bt_Cancel.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_Cancel.Location = new Point(0xd8, 240);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(0x40, 0x16);
            this.bt_Cancel.TabIndex = 5;
            this.bt_Cancel.Text = "取 消";
            this.bt_OK.FlatStyle = FlatStyle.System;
            this.bt_OK.Font = new Font("Verdana", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.bt_OK.Location = new Point(0x90, 240);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new Size(0x40, 0x16);
            this.bt_OK.TabIndex = 6;
            this.bt_OK.Text = "确 定";
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            base.AutoScaleBaseSize = new Size(7, 15);
            base.CancelButton = this.bt_Cancel;
            base.ClientSize = new Size(0x16a, 0x10f);
            base.Controls.Add(this.bt_OK);
            base.Controls.Add(this.bt_Cancel);
            base.Controls.Add(this.bt_Help);
            base.Controls.Add(this.tc_Type);
            this.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_Add_Type";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建自定义类型";
            base.Load += new EventHandler(this.Form_Add_Type_Load);
            this.tc_Type.ResumeLayout(false);
            this.tp_Normal.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            if (this.tb_Type_Name.Text.Trim() == "")
            {
                MessageBox.Show("自定义类型名称不能为空!", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.tb_Type_Name.Focus();
                this.tb_Type_Name.Select();
            }
            else
            {
                string str;
                if (this.cb_IsNull.Checked)
                {
                    str = "'NULL'";
                }
                else
                {
                    str = "'NOT NULL'";
                }
                try
                {
                    string str3;
                    string str5;
                    string str6;
                    string str2 = "";
                    // Only these base types take a size, so the length box is appended, e.g.
                    // varchar with 20 gives "varchar(20)". The test trims and lowercases, but the
                    // appended text is used as typed.
                    if (((((((((this.cbb_Base_Type.Text.Trim().ToLower() == "decimal") || (this.cbb_Base_Type.Text.Trim().ToLower() == "numeric")) || (this.cbb_Base_Type.Text.Trim().ToLower() == "binary")) || (this.cbb_Base_Type.Text.Trim().ToLower() == "char")) || (this.cbb_Base_Type.Text.Trim().ToLower() == "nchar")) || (this.cbb_Base_Type.Text.Trim().ToLower() == "float")) || (this.cbb_Base_Type.Text.Trim().ToLower() == "nvarchar")) || (this.cbb_Base_Type.Text.Trim().ToLower() == "varchar")) || (this.cbb_Base_Type.Text.Trim().ToLower() == "varbinary"))
                    {
                        str2 = (this.cbb_Base_Type.Text + "(") + this.tb_Len.Text + ")";
                    }
                    else
                    {
                        str2 = this.cbb_Base_Type.Text;
                    }
                    // The type is created first because the rule and default bindings below refer
                    // to it by name. If a later call throws, the steps already run are not undone
                    // here, and the dialog stays open.
                    str3 = "exec sp_addtype '" + QuoteSql(this.tb_Type_Name.Text.ToString()) + "','" + QuoteSql(str2) + "'," + str;
                    this.forminit.Sql_Exec(this.driver, this.connection, this.database, this.user, str3);
                    // The blank first entry in the list means no rule is bound.
                    if (this.cbb_Rule.Text.Trim() != "")
                    {
                        // futureonly limits the binding to columns created after this call.
                        str5 = "exec sp_bindrule '" + QuoteSql(this.cbb_Rule.Text) + "','" + QuoteSql(this.tb_Type_Name.Text) + "','futureonly'";
                        this.forminit.Sql_Exec(this.driver, this.connection, this.database, this.user, str5);
                    }
                    if (this.cbb_Default.Text.Trim() != "")
                    {
                        str6 = "exec sp_bindefault '" + QuoteSql(this.cbb_Default.Text) + "','" + QuoteSql(this.tb_Type_Name.Text) + "','futureonly'";
                        this.forminit.Sql_Exec(this.driver, this.connection, this.database, this.user, str6);
                    }
                    // Clicking the menu item refreshes the object list after the dialog closes.
                    base.Close();
                    this.menu.PerformClick();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message.ToString());
                }
            }
        }

        private void cbb_Base_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (DataRow row in this.datatype.Rows)
            {
                row[0].ToString();
                row[1].ToString();
                if (row[0].ToString() == this.cbb_Base_Type.Text.ToString())
                {
                    this.tb_Len.Text = row[1].ToString();
                    // A status of "0" disables the length box. Decimal and numeric are always
                    // editable, because precision is entered there.
                    if (row[2].ToString() == "0")
                    {
                        this.tb_Len.Enabled = false;
                    }
                    else
                    {
                        this.tb_Len.Enabled = true;
                    }
                    if ((row[0].ToString() == "decimal") || (row[0].ToString() == "numeric"))
                    {
                        this.tb_Len.Enabled = true;
                    }
                }
            }
        }

        private void Form_Add_Type_Load(object sender, EventArgs e)
        {
            this.tb_Type_Name.Focus();
            this.tb_Type_Name.Select();
            // The length column holds the precision when xprec is above zero, otherwise the byte
            // length. xusertype below 256 keeps only system types.
            string sql = "select name,(case when xprec > 0 then xprec else length end) as length,status " + "  from systypes where xusertype < 256 and status != '1' order by name";
            this.datatype = new DataTable();
            this.datatype = this.forminit.Sql_Select(this.driver, this.connection, this.database, this.user, sql);
            // Binding can raise SelectedIndexChanged, whose handler reads this.datatype, so the
            // table must be assigned before DataSource is set.
            this.cbb_Base_Type.DataSource = this.datatype;
            this.cbb_Base_Type.DisplayMember = "name";
            this.cbb_Base_Type.ValueMember = "length";
            // Expects at least one base type row. The box shows the length of the first type.
            this.tb_Len.Text = this.cbb_Base_Type.SelectedValue.ToString();
            // The union adds a blank first choice. Only rules owned by the database user mapped to
            // this login are listed.
            sql = "(select '' as name) union " + "(select c.name as name  from master.dbo.syslogins a,sysusers b,sysobjects c " + " where a.sid = b.sid and b.uid = c.uid and a.name = '" + QuoteSql(this.user) + "' " + "  and objectproperty(c.id,'IsRule') = 1) " + " order by name";
            DataTable dataSource = new DataTable();
            dataSource = this.forminit.Sql_Select(this.driver, this.connection, this.database, this.user, sql);
            this.cbb_Rule.DataSource = dataSource;
            this.cbb_Rule.DisplayMember = "name";
            // Same shape as the rule query, filtered on defaults.
            sql = "(select '' as name) union " + "(select c.name as name  from master.dbo.syslogins a,sysusers b,sysobjects c " + " where a.sid = b.sid and b.uid = c.uid and a.name = '" + QuoteSql(this.user) + "' " + "  and objectproperty(c.id,'IsDefault') = 1) " + " order by name";
            DataTable table2 = new DataTable();
            table2 = this.forminit.Sql_Select(this.driver, this.connection, this.database, this.user, sql);
            this.cbb_Default.DataSource = table2;
            this.cbb_Default.DisplayMember = "name";
        }
    }
}
