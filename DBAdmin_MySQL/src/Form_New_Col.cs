/*
 * A dialog collects one column definition (name, type, length, nullability, description, default,
 * precision, scale and identity flag) and writes it into the owning form's column table. On load
 * it fills the type list and, in edit mode, copies the grid's current row into the controls.
 * Choosing a type turns the identity choice and the precision and scale boxes on or off. OK
 * validates the input, then either appends a new row or overwrites the current one, and closes.
 * The same blank test on colname picks add or edit mode in both Load and OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DBAdmin_Oracle;

namespace DBAdmin_MySQL
{
	/// <summary>
	/// Dialog that adds or edits one column row in the owner's column table. The owner must be a
	/// Form_Add_Table, because both Load and OK cast to it.
	/// </summary>
	public class Form_New_Col : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox tb_Col_Name;
		private System.Windows.Forms.TextBox tb_Col_Len;
		private System.Windows.Forms.TextBox tb_Col_Desc;
		private System.Windows.Forms.ComboBox cbb_Col_Default;
		private System.Windows.Forms.ComboBox cbb_Col_Type;
		private System.Windows.Forms.TextBox tb_Prec;
		private System.Windows.Forms.TextBox tb_Scale;
		private System.Windows.Forms.Button bt_Col_OK;
		private System.Windows.Forms.Button bt_Col_Cancel;
		private System.Windows.Forms.Button bt_Col_Commit;
		private System.Windows.Forms.Button bt_Col_Help;
		private string driver;
		private string database;
		private string user;
		private string colname;
		private DataTable typeLen;
		private DataTable dataDefault;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton rb_Seed_Y;
		private System.Windows.Forms.RadioButton rb_Seed_N;
		private System.Windows.Forms.RadioButton rb_Null_Y;
		private System.Windows.Forms.RadioButton rb_Null_N;
		private System.Windows.Forms.Label lb_Col_Name;
		private System.Windows.Forms.Label lb_Null;
		private System.Windows.Forms.Label lb_Col_Type;
		private System.Windows.Forms.Label lb_Col_Len;
		private System.Windows.Forms.Label lb_Col_Desc;
		private System.Windows.Forms.Label lb_Col_Default;
		private System.Windows.Forms.Label lb_Col_Prec;
		private System.Windows.Forms.Label lb_Col_Scale;
		private System.Windows.Forms.Label lb_Seed;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tp_Col;
		private SQL_Form_Init forminit;

		private IDbConnection connection = null;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// colname must not be null, since it is dereferenced on load and on OK. Empty or blank
		/// means add mode; otherwise the grid's current row is edited.
		/// </summary>
		public Form_New_Col(string driver, IDbConnection connection, string database, string user, string colname)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.driver = driver;
			this.database = database;
			this.user = user;
			this.colname = colname;
			typeLen = new DataTable();
			dataDefault = new DataTable();
			this.connection = connection;
			forminit = new SQL_Form_Init();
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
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
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rb_Null_N = new System.Windows.Forms.RadioButton();
			this.rb_Null_Y = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rb_Seed_N = new System.Windows.Forms.RadioButton();
			this.rb_Seed_Y = new System.Windows.Forms.RadioButton();
			this.bt_Col_OK = new System.Windows.Forms.Button();
			this.bt_Col_Cancel = new System.Windows.Forms.Button();
			this.bt_Col_Commit = new System.Windows.Forms.Button();
			this.bt_Col_Help = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tp_Col = new System.Windows.Forms.TabPage();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tp_Col.SuspendLayout();
			this.SuspendLayout();
			// 
			// lb_Col_Name
			// 
			this.lb_Col_Name.Location = new System.Drawing.Point(16, 14);
			this.lb_Col_Name.Name = "lb_Col_Name";
			this.lb_Col_Name.Size = new System.Drawing.Size(64, 16);
			this.lb_Col_Name.TabIndex = 4;
			this.lb_Col_Name.Text = "字  段 名：";
			// 
			// tb_Col_Name
			// 
			this.tb_Col_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Col_Name.Location = new System.Drawing.Point(88, 10);
			this.tb_Col_Name.Name = "tb_Col_Name";
			this.tb_Col_Name.Size = new System.Drawing.Size(152, 22);
			this.tb_Col_Name.TabIndex = 5;
			this.tb_Col_Name.Text = "";
			// 
			// lb_Null
			// 
			this.lb_Null.Location = new System.Drawing.Point(264, 14);
			this.lb_Null.Name = "lb_Null";
			this.lb_Null.Size = new System.Drawing.Size(72, 16);
			this.lb_Null.TabIndex = 6;
			this.lb_Null.Text = "是否可空：";
			// 
			// lb_Col_Type
			// 
			this.lb_Col_Type.Location = new System.Drawing.Point(16, 44);
			this.lb_Col_Type.Name = "lb_Col_Type";
			this.lb_Col_Type.Size = new System.Drawing.Size(64, 16);
			this.lb_Col_Type.TabIndex = 9;
			this.lb_Col_Type.Text = "数据类型：";
			// 
			// cbb_Col_Type
			// 
			this.cbb_Col_Type.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbb_Col_Type.Location = new System.Drawing.Point(88, 40);
			this.cbb_Col_Type.Name = "cbb_Col_Type";
			this.cbb_Col_Type.Size = new System.Drawing.Size(152, 20);
			this.cbb_Col_Type.TabIndex = 10;
			this.cbb_Col_Type.SelectedIndexChanged += new System.EventHandler(this.cbb_Col_Type_SelectedIndexChanged);
			// 
			// lb_Col_Len
			// 
			this.lb_Col_Len.Location = new System.Drawing.Point(264, 44);
			this.lb_Col_Len.Name = "lb_Col_Len";
			this.lb_Col_Len.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Len.TabIndex = 11;
			this.lb_Col_Len.Text = "长      度：";
			// 
			// tb_Col_Len
			// 
			this.tb_Col_Len.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Col_Len.Location = new System.Drawing.Point(336, 40);
			this.tb_Col_Len.Name = "tb_Col_Len";
			this.tb_Col_Len.Size = new System.Drawing.Size(152, 22);
			this.tb_Col_Len.TabIndex = 12;
			this.tb_Col_Len.Text = "";
			// 
			// lb_Col_Desc
			// 
			this.lb_Col_Desc.Location = new System.Drawing.Point(16, 72);
			this.lb_Col_Desc.Name = "lb_Col_Desc";
			this.lb_Col_Desc.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Desc.TabIndex = 13;
			this.lb_Col_Desc.Text = "字段描述：";
			// 
			// tb_Col_Desc
			// 
			this.tb_Col_Desc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Col_Desc.Location = new System.Drawing.Point(88, 70);
			this.tb_Col_Desc.Name = "tb_Col_Desc";
			this.tb_Col_Desc.Size = new System.Drawing.Size(400, 22);
			this.tb_Col_Desc.TabIndex = 14;
			this.tb_Col_Desc.Text = "";
			// 
			// lb_Col_Default
			// 
			this.lb_Col_Default.Location = new System.Drawing.Point(16, 104);
			this.lb_Col_Default.Name = "lb_Col_Default";
			this.lb_Col_Default.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Default.TabIndex = 15;
			this.lb_Col_Default.Text = "默  认 值：";
			// 
			// cbb_Col_Default
			// 
			this.cbb_Col_Default.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cbb_Col_Default.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbb_Col_Default.Location = new System.Drawing.Point(88, 100);
			this.cbb_Col_Default.Name = "cbb_Col_Default";
			this.cbb_Col_Default.Size = new System.Drawing.Size(400, 20);
			this.cbb_Col_Default.TabIndex = 16;
			// 
			// lb_Col_Prec
			// 
			this.lb_Col_Prec.Location = new System.Drawing.Point(16, 134);
			this.lb_Col_Prec.Name = "lb_Col_Prec";
			this.lb_Col_Prec.Size = new System.Drawing.Size(72, 16);
			this.lb_Col_Prec.TabIndex = 17;
			this.lb_Col_Prec.Text = "精      度：";
			// 
			// tb_Prec
			// 
			this.tb_Prec.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Prec.Location = new System.Drawing.Point(88, 130);
			this.tb_Prec.Name = "tb_Prec";
			this.tb_Prec.Size = new System.Drawing.Size(152, 22);
			this.tb_Prec.TabIndex = 18;
			this.tb_Prec.Text = "";
			// 
			// lb_Col_Scale
			// 
			this.lb_Col_Scale.Location = new System.Drawing.Point(264, 134);
			this.lb_Col_Scale.Name = "lb_Col_Scale";
			this.lb_Col_Scale.Size = new System.Drawing.Size(64, 16);
			this.lb_Col_Scale.TabIndex = 19;
			this.lb_Col_Scale.Text = "小  数 位：";
			// 
			// tb_Scale
			// 
			this.tb_Scale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Scale.Location = new System.Drawing.Point(336, 128);
			this.tb_Scale.Name = "tb_Scale";
			this.tb_Scale.Size = new System.Drawing.Size(152, 22);
			this.tb_Scale.TabIndex = 20;
			this.tb_Scale.Text = "";
			// 
			// lb_Seed
			// 
			this.lb_Seed.Location = new System.Drawing.Point(16, 164);
			this.lb_Seed.Name = "lb_Seed";
			this.lb_Seed.Size = new System.Drawing.Size(72, 16);
			this.lb_Seed.TabIndex = 21;
			this.lb_Seed.Text = "是否标识：";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.rb_Null_N);
			this.groupBox4.Controls.Add(this.rb_Null_Y);
			this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(336, 2);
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
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rb_Seed_N);
			this.groupBox3.Controls.Add(this.rb_Seed_Y);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(88, 152);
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
			this.rb_Seed_Y.Location = new System.Drawing.Point(40, 12);
			this.rb_Seed_Y.Name = "rb_Seed_Y";
			this.rb_Seed_Y.Size = new System.Drawing.Size(32, 16);
			this.rb_Seed_Y.TabIndex = 4;
			this.rb_Seed_Y.Text = "是";
			this.rb_Seed_Y.CheckedChanged += new System.EventHandler(this.rb_Seed_Y_CheckedChanged);
			// 
			// bt_Col_OK
			// 
			this.bt_Col_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_OK.Location = new System.Drawing.Point(248, 248);
			this.bt_Col_OK.Name = "bt_Col_OK";
			this.bt_Col_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_Col_OK.TabIndex = 30;
			this.bt_Col_OK.Tag = "1";
			this.bt_Col_OK.Text = "确 定";
			this.bt_Col_OK.Click += new System.EventHandler(this.bt_Col_OK_Click);
			// 
			// bt_Col_Cancel
			// 
			this.bt_Col_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Cancel.Location = new System.Drawing.Point(320, 248);
			this.bt_Col_Cancel.Name = "bt_Col_Cancel";
			this.bt_Col_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Col_Cancel.TabIndex = 31;
			this.bt_Col_Cancel.Tag = "2";
			this.bt_Col_Cancel.Text = "取 消";
			this.bt_Col_Cancel.Click += new System.EventHandler(this.bt_Col_Cancel_Click);
			// 
			// bt_Col_Commit
			// 
			this.bt_Col_Commit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Commit.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Commit.Location = new System.Drawing.Point(392, 248);
			this.bt_Col_Commit.Name = "bt_Col_Commit";
			this.bt_Col_Commit.Size = new System.Drawing.Size(64, 22);
			this.bt_Col_Commit.TabIndex = 32;
			this.bt_Col_Commit.Tag = "3";
			this.bt_Col_Commit.Text = "应 用";
			// 
			// bt_Col_Help
			// 
			this.bt_Col_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Help.Location = new System.Drawing.Point(464, 248);
			this.bt_Col_Help.Name = "bt_Col_Help";
			this.bt_Col_Help.Size = new System.Drawing.Size(64, 22);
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
			this.tabControl1.Size = new System.Drawing.Size(520, 232);
			this.tabControl1.TabIndex = 34;
			// 
			// tp_Col
			// 
			this.tp_Col.Controls.Add(this.lb_Col_Type);
			this.tp_Col.Controls.Add(this.lb_Col_Name);
			this.tp_Col.Controls.Add(this.lb_Col_Desc);
			this.tp_Col.Controls.Add(this.lb_Col_Default);
			this.tp_Col.Controls.Add(this.lb_Col_Prec);
			this.tp_Col.Controls.Add(this.lb_Seed);
			this.tp_Col.Controls.Add(this.tb_Col_Name);
			this.tp_Col.Controls.Add(this.cbb_Col_Type);
			this.tp_Col.Controls.Add(this.tb_Col_Desc);
			this.tp_Col.Controls.Add(this.cbb_Col_Default);
			this.tp_Col.Controls.Add(this.tb_Prec);
			this.tp_Col.Controls.Add(this.groupBox3);
			this.tp_Col.Controls.Add(this.lb_Null);
			this.tp_Col.Controls.Add(this.lb_Col_Len);
			this.tp_Col.Controls.Add(this.groupBox4);
			this.tp_Col.Controls.Add(this.tb_Col_Len);
			this.tp_Col.Controls.Add(this.lb_Col_Scale);
			this.tp_Col.Controls.Add(this.tb_Scale);
			this.tp_Col.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tp_Col.Location = new System.Drawing.Point(4, 21);
			this.tp_Col.Name = "tp_Col";
			this.tp_Col.Size = new System.Drawing.Size(512, 207);
			this.tp_Col.TabIndex = 0;
			this.tp_Col.Text = "常规";
			// 
			// Form_New_Col
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			this.ClientSize = new System.Drawing.Size(538, 279);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.bt_Col_Help);
			this.Controls.Add(this.bt_Col_Commit);
			this.Controls.Add(this.bt_Col_Cancel);
			this.Controls.Add(this.bt_Col_OK);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_New_Col";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加字段";
			this.Load += new System.EventHandler(this.Form_New_Col_Load);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tp_Col.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Form_New_Col_Load(object sender, System.EventArgs e)
		{
			// Focus followed by Select puts the caret in the name box, so typing starts there when
			// the dialog opens.
			tb_Col_Name.Focus();

			tb_Col_Name.Select();

			ArrayList Types = new ArrayList();

			Types.Add("TINYINT");
			Types.Add("SMALLINT");
			Types.Add("MEDIUMINT");
			Types.Add("INT");
			Types.Add("INTEGER");
			Types.Add("BIGINT");
			Types.Add("REAL");
			Types.Add("DOUBLE");
			Types.Add("FLOAT");
			Types.Add("DECIMAL");
			Types.Add("NUMERIC");
			Types.Add("CHAR");
			Types.Add("VARCHAR");
			Types.Add("DATE");
			Types.Add("TIME");
			Types.Add("TIMESTAMP");
			Types.Add("DATETIME");
			Types.Add("TINYBLOB");
			Types.Add("BLOB");
			Types.Add("MEDIUMBLOB");
			Types.Add("LONGBLOB");
			Types.Add("TINYTEXT");
			Types.Add("TEXT");
			Types.Add("MEDIUMTEXT");
			Types.Add("LONGTEXT");
			Types.Add("ENUM");
			Types.Add("SET");
			
			// Binding the list as DataSource also selects its first entry, so the next line blanks
			// the visible text and add mode starts with no type shown.
			cbb_Col_Type.DataSource = Types;

			cbb_Col_Type.Text = "";

			tb_Col_Len.Text = "";
			
			// Identity is reset to "No" on every load, whatever the designer state or an earlier
			// selection event left behind.
			rb_Seed_Y.Checked = false;
			rb_Seed_N.Checked = true;

			cbb_Col_Default.Text = "";

			// Edit mode copies the owner's current row into the controls. The columns are 0 name,
			// 1 type, 2 length, 3 nullable, 4 description, 5 default, 6 precision, 7 scale and 8
			// identity.
			if(colname.ToString().Trim()!="")
			{
				Form_Add_Table myf = (Form_Add_Table)(this.Owner.FindForm());

				// The row is looked up in newtable by the grid's current index, so the grid's row
				// order must match the table's.
				DataRow colrow = myf.newtable.Rows[myf.dg_Table_Col.CurrentRowIndex];
					
				tb_Col_Name.Text = colname.ToString().Trim();
				// Matches the bool's string form, so any value that is not boolean true, including
				// DBNull, loads as "No".
				if(colrow[3].ToString()==true.ToString())
				{
					rb_Null_Y.Checked = true;
				}
				else
				{
					rb_Null_N.Checked = true;
				}
				// The type is set before precision, scale and identity. A type change can reset
				// those three fields, so this order lets the stored values win.
				cbb_Col_Type.Text = colrow[1].ToString();
				tb_Col_Len.Text = colrow[2].ToString();
				tb_Col_Desc.Text = colrow[4].ToString();
				cbb_Col_Default.Text = colrow[5].ToString();
				tb_Prec.Text = colrow[6].ToString();
				tb_Scale.Text = colrow[7].ToString();
				// Identity is read the same way as nullability: only a value whose string form
				// equals the bool's true string selects "Yes".
				if(colrow[8].ToString()==true.ToString())
				{
					rb_Seed_Y.Checked = true;
				}
				else
				{
					rb_Seed_N.Checked = true;
				}
			}
		}

		private void bt_Col_OK_Click(object sender, System.EventArgs e)
		{
			//检查输入是否正确
			if(tb_Col_Name.Text.ToString().Trim()=="")
			{
				MessageBox.Show(this,"字段名不能为空！","",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			if(cbb_Col_Type.Text.ToString().Trim()=="")
			{
				MessageBox.Show(this,"类型不能为空！","",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			// colLen is only checked, never stored. Column 2 gets the raw box text, so " 20 "
			// passes the trimmed parse and is saved with its spaces.
			int colLen;
			// Length must parse as an int from 1 to 2147483646. Overflowing or non-numeric text
			// fails TryParse. The check applies to every type, even those without a length.
			if(tb_Col_Len.Text.ToString().Trim()==""||!int.TryParse(tb_Col_Len.Text.ToString().Trim(),out colLen)||colLen<=0||colLen>=2147483647)
			{
				MessageBox.Show(this,"长度应为大于0的数字！","",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}


			// The wait cursor is set only after validation passes, and every path from here
			// reaches the reset to Default at the end.
			Cursor.Current = Cursors.WaitCursor;

			if(colname.ToString().Trim()=="")
			{
				//新增字段
				Form_Add_Table myf = (Form_Add_Table)(this.Owner.FindForm());

				// NewRow returns a row with newtable's schema that is not yet in the table.
				// Columns are addressed by position, so newtable needs at least ten columns in
				// this order.
				DataRow newrow = myf.newtable.NewRow();
						
				// Name and type are stored untrimmed even though the checks above trimmed them.
				// For example, "id " is saved with its trailing space.
				newrow[0] = tb_Col_Name.Text.ToString();
				newrow[1] = cbb_Col_Type.Text.ToString();
				newrow[2] = tb_Col_Len.Text.ToString();

				if(rb_Null_Y.Checked)
				{
					newrow[3] = true;
				}
				else
				{
					newrow[3] = false;
				}

				newrow[4] = tb_Col_Desc.Text.ToString();
				newrow[5] = cbb_Col_Default.Text.ToString();

				// A disabled precision or scale is stored as an empty string, not the "0" the box
				// shows.
				if(tb_Prec.Enabled)
					newrow[6] = tb_Prec.Text.ToString();
				else
					newrow[6]="";
				// As with precision, a disabled scale box is stored as an empty string rather than
				// its displayed "0".
				if(tb_Scale.Enabled)
					newrow[7] = tb_Scale.Text.ToString();
				else
					newrow[7]="";

				if(rb_Seed_Y.Checked)
				{
					newrow[8] = true;
				}
				else
				{
					newrow[8] = false;
				}
					
				// Column 9 is always false for a row added here.
				newrow[9] = false;

				// Whether Add succeeds or throws, execution continues after the catch and moves
				// the grid's current row to the table's last row. After a successful add, that row
				// is the new one.
				try
				{
					// If Add throws, the error is shown and the dialog stays open.
					myf.newtable.Rows.Add(newrow);

					Close();
				}
				catch(Exception Err)
				{
					MessageBox.Show(this,Err.Message.ToString(),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				//设为当前行
				myf.dg_Table_Col.CurrentRowIndex = myf.newtable.Rows.Count-1;
			}
			else
			{
				//修改字段
				Form_Add_Table myf = (Form_Add_Table)(this.Owner.FindForm());
				// Edit mode reaches the row through the grid's DataSource cast to DataTable, so
				// the grid must be bound directly to a DataTable.
				DataRow colrow = ((DataTable)myf.dg_Table_Col.DataSource).Rows[myf.dg_Table_Col.CurrentRowIndex];
						
				// The edit is written only if the current row still has the name the dialog was
				// opened with. Otherwise nothing is saved and the dialog stays open.
				if(colrow[0].ToString().Trim()==colname.ToString().Trim())
				{
					try
					{
						// The fields are assigned one by one. If a later assignment throws, the
						// earlier ones stay written while the error is shown and the dialog stays
						// open.
						colrow[0] = tb_Col_Name.Text.ToString();
						colrow[1] = cbb_Col_Type.Text.ToString();
						colrow[2] = tb_Col_Len.Text.ToString();

						if(rb_Null_Y.Checked)
						{
							colrow[3] = true;
						}
						else
						{
							colrow[3] = false;
						}

						colrow[4] = tb_Col_Desc.Text.ToString();
						colrow[5] = cbb_Col_Default.Text.ToString();

						if(tb_Prec.Enabled)
							colrow[6] = tb_Prec.Text.ToString();
						else
							colrow[6]="";

						if(tb_Scale.Enabled)
							colrow[7] = tb_Scale.Text.ToString();
						else
							colrow[7] = "";

						if(rb_Seed_Y.Checked)
						{
							colrow[8] = true;
						}
						else
						{
							colrow[8] = false;
						}
						// Accepts all pending changes in the table, so the edited row no longer
						// reads as modified.
						myf.newtable.AcceptChanges();

						Close();
					}
					catch(Exception Err)
					{
						MessageBox.Show(this,Err.Message.ToString(),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			Cursor.Current = Cursors.Default;
		}

		private void rb_Seed_Y_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// This handler also runs when Load binds the type list and when edit mode sets the type
		/// text, which is why Load writes precision, scale and identity afterwards. For example,
		/// choosing DECIMAL enables identity and sets precision 19 and scale 0. Choosing VARCHAR
		/// locks identity at "No" and shows 0 in both boxes.
		/// </summary>
		private void cbb_Col_Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Identity can be chosen only for these five types. Any type change resets it to "No",
			// so an earlier choice is cleared.
			if(cbb_Col_Type.Text.ToString().ToUpper()=="BIGINT"||
					cbb_Col_Type.Text.ToString().ToUpper()=="DECIMAL"||
					cbb_Col_Type.Text.ToString().ToUpper()=="NUMERIC"||
					cbb_Col_Type.Text.ToString().ToUpper()=="INT"||
					cbb_Col_Type.Text.ToString().ToUpper()=="SMALLINT")
			{
				rb_Seed_Y.Checked = false;
				rb_Seed_N.Checked = true;
				// The identity radios are re-enabled here because an earlier non-identity type may
				// have disabled them.
				rb_Seed_Y.Enabled = true;
				rb_Seed_N.Enabled = true;

			}
			else
			{
				rb_Seed_Y.Checked = false;
				rb_Seed_N.Checked = true;
				rb_Seed_Y.Enabled = false;
				rb_Seed_N.Enabled = false;
				
			}
			//由类型确认精度和小数位
			if(cbb_Col_Type.Text.ToString().ToUpper()=="DECIMAL"||
				cbb_Col_Type.Text.ToString().ToUpper()=="NUMERIC")
			{
				// DECIMAL and NUMERIC start at precision 19 and scale 0. Other types show 0 in
				// both boxes and lock them.
				tb_Prec.Enabled = true;
				tb_Prec.Text = "19";

				tb_Scale.Enabled = true;
				tb_Scale.Text = "0";

				// The labels are enabled or disabled together with their boxes, so the whole field
				// reads as active or inactive.
				lb_Col_Prec.Enabled = true;
				lb_Col_Scale.Enabled = true;
			}
			else
			{
				tb_Prec.Enabled = false;
				// The disabled boxes are given a white background, and their "0" text is ignored
				// by OK, which stores an empty string for a disabled box.
				tb_Prec.BackColor = Color.White;
				tb_Prec.Text = "0";
				
				tb_Scale.Enabled = false;
				tb_Scale.BackColor = Color.White;
				tb_Scale.Text = "0";

				lb_Col_Prec.Enabled = false;
				lb_Col_Scale.Enabled = false;
			}
		}

		/// <summary>
		/// Cancel only closes the dialog. All writes to the owner's table happen in OK, so nothing
		/// is added or changed here.
		/// </summary>
		private void bt_Col_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
