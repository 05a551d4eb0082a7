/*
 * Dialog that defines a new MySQL table. Columns are collected as rows of newtable through
 * Form_New_Col and shown in dg_Table_Col. On 确定 the rows are turned, in grid order, into one
 * CREATE TABLE statement, which is run on the given connection. Success closes the dialog. On
 * failure the error is shown and the typed columns are kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DBAdmin_Oracle;

namespace DBAdmin_MySQL
{
	/// <summary>
	/// Form_Add_Table 新建表：字段由 Form_New_Col 加入 newtable，确定时建表
	/// </summary>
	public class Form_Add_Table : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lb_Table_Name;
		private System.Windows.Forms.TextBox tb_Table_Name;
		public System.Windows.Forms.DataGrid dg_Table_Col;
		private System.Windows.Forms.Button bt_Col_Add;
		private System.Windows.Forms.Button bt_Col_Upd;
		private System.Windows.Forms.Button bt_Table_OK;
		private System.Windows.Forms.Button bt_Table_Cancel;
		/// <summary>
		/// The login values are passed unchanged to every Form_New_Col and to Sql_Exec.
		/// </summary>
		private string driver;
		private string database;
		private string user;
		private IDbConnection connection = null;
		private SQL_Form_Init forminit;
		/// <summary>
		/// One row per column of the new table. bt_Table_OK_Click reads it in row order, so the
		/// grid order becomes the column order of the statement.
		/// </summary>
		public DataTable newtable;

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form_Add_Table(string driver, IDbConnection connection, string database, string user)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.driver = driver;
			this.database = database;
			this.user = user;
			this.connection = connection;
			forminit = new SQL_Form_Init();

			// The columns Form_New_Col fills by index: 0 name, 1 type, 2 length, 3 nullable,
			// 4 description, 5 default, 6 precision, 7 scale, 8 identity, 9 primary key.
			newtable = new DataTable("newtable");
			// With Unique set, a second column of the same name throws a ConstraintException when
			// it is added, so the table can never hold two columns with one name.
			newtable.Columns.Add("字段名").Unique = true;
			newtable.Columns.Add("数据类型");
			newtable.Columns.Add("长度");
			// The flag columns are tested against true.ToString(), which is "True", in
			// bt_Table_OK_Click. An unset (DBNull) flag gives "" and so counts as false.
			newtable.Columns.Add("允许空",typeof(bool));
			newtable.Columns.Add("描述");
			newtable.Columns.Add("默认值");
			newtable.Columns.Add("精度");
			newtable.Columns.Add("小数位");
			newtable.Columns.Add("标识",typeof(bool));
			newtable.Columns.Add("主键",typeof(bool));
			// Form_New_Col finds the rows by grid row index, so none is deleted in the grid.
			newtable.DefaultView.AllowDelete = false;
			dg_Table_Col.DataSource = newtable;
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
			this.lb_Table_Name = new System.Windows.Forms.Label();
			this.tb_Table_Name = new System.Windows.Forms.TextBox();
			this.dg_Table_Col = new System.Windows.Forms.DataGrid();
			this.bt_Col_Add = new System.Windows.Forms.Button();
			this.bt_Col_Upd = new System.Windows.Forms.Button();
			this.bt_Table_OK = new System.Windows.Forms.Button();
			this.bt_Table_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg_Table_Col)).BeginInit();
			this.SuspendLayout();
			// 
			// lb_Table_Name
			// 
			this.lb_Table_Name.Location = new System.Drawing.Point(16, 14);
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
			// dg_Table_Col
			// 
			this.dg_Table_Col.AllowSorting = false;
			this.dg_Table_Col.CaptionVisible = false;
			this.dg_Table_Col.DataMember = "";
			this.dg_Table_Col.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Table_Col.Location = new System.Drawing.Point(8, 40);
			this.dg_Table_Col.Name = "dg_Table_Col";
			this.dg_Table_Col.Size = new System.Drawing.Size(520, 200);
			this.dg_Table_Col.TabIndex = 2;
			// 
			// bt_Col_Add
			// 
			this.bt_Col_Add.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Add.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Add.Location = new System.Drawing.Point(8, 248);
			this.bt_Col_Add.Name = "bt_Col_Add";
			this.bt_Col_Add.Size = new System.Drawing.Size(72, 22);
			this.bt_Col_Add.TabIndex = 3;
			this.bt_Col_Add.Text = "添加字段";
			this.bt_Col_Add.Click += new System.EventHandler(this.bt_Col_Add_Click);
			// 
			// bt_Col_Upd
			// 
			this.bt_Col_Upd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Col_Upd.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Col_Upd.Location = new System.Drawing.Point(88, 248);
			this.bt_Col_Upd.Name = "bt_Col_Upd";
			this.bt_Col_Upd.Size = new System.Drawing.Size(72, 22);
			this.bt_Col_Upd.TabIndex = 4;
			this.bt_Col_Upd.Text = "修改字段";
			this.bt_Col_Upd.Click += new System.EventHandler(this.bt_Col_Upd_Click);
			// 
			// bt_Table_OK
			// 
			this.bt_Table_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Table_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Table_OK.Location = new System.Drawing.Point(392, 248);
			this.bt_Table_OK.Name = "bt_Table_OK";
			this.bt_Table_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_Table_OK.TabIndex = 5;
			this.bt_Table_OK.Text = "确 定";
			this.bt_Table_OK.Click += new System.EventHandler(this.bt_Table_OK_Click);
			// 
			// bt_Table_Cancel
			// 
			this.bt_Table_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Table_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Table_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Table_Cancel.Location = new System.Drawing.Point(464, 248);
			this.bt_Table_Cancel.Name = "bt_Table_Cancel";
			this.bt_Table_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Table_Cancel.TabIndex = 6;
			this.bt_Table_Cancel.Text = "取 消";
			// 
			// Form_Add_Table
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
			this.CancelButton = this.bt_Table_Cancel;
			this.ClientSize = new System.Drawing.Size(538, 279);
			this.Controls.Add(this.lb_Table_Name);
			this.Controls.Add(this.tb_Table_Name);
			this.Controls.Add(this.dg_Table_Col);
			this.Controls.Add(this.bt_Col_Add);
			this.Controls.Add(this.bt_Col_Upd);
			this.Controls.Add(this.bt_Table_OK);
			this.Controls.Add(this.bt_Table_Cancel);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Add_Table";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新建表";
			((System.ComponentModel.ISupportInitialize)(this.dg_Table_Col)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void bt_Col_Add_Click(object sender, System.EventArgs e)
		{
			// The empty name marks a new column, unlike bt_Col_Upd_Click, which passes the name of
			// an existing row.
			Form_New_Col newcol = new Form_New_Col(driver,connection,database,user,"");
			newcol.ShowDialog(this);
		}

		private void bt_Col_Upd_Click(object sender, System.EventArgs e)
		{
			// CurrentRowIndex is -1 when the grid is empty, and equals Rows.Count on the grid's
			// blank new-row line. That line has no DataRow, so both cases do nothing.
			if(dg_Table_Col.CurrentRowIndex<0||dg_Table_Col.CurrentRowIndex>=newtable.Rows.Count)
			{
				return;
			}
			Form_New_Col newcol = new Form_New_Col(driver,connection,database,user,newtable.Rows[dg_Table_Col.CurrentRowIndex][0].ToString());
			newcol.ShowDialog(this);
		}

		private void bt_Table_OK_Click(object sender, System.EventArgs e)
		{
			// MySQL wants an identity (auto_increment) column to be a key, so it joins the primary key.
			string cols = "";
			string keys = "";
			// Example: row (id, INT, "", False, "", "", "", "", True, False) then row (name,
			// VARCHAR, 20, True, …, False, False) for table t give "create table `t` (`id` INT not
			// null auto_increment,`name` VARCHAR(20) null,primary key (`id`))".
			foreach(DataRow colrow in newtable.Rows)
			{
				cols = cols+ColScript(colrow[0].ToString(),colrow[1].ToString(),colrow[2].ToString(),colrow[3].ToString()==true.ToString(),colrow[4].ToString(),colrow[5].ToString(),colrow[6].ToString(),colrow[7].ToString(),colrow[8].ToString()==true.ToString())+",";
				if(colrow[8].ToString()==true.ToString()||colrow[9].ToString()==true.ToString())
				{
					keys = keys+QuoteName(colrow[0].ToString())+",";
				}
			}
			// With no key column the statement has no primary key clause. The trailing comma of
			// cols is then removed by the TrimEnd below.
			if(keys!="")
			{
				cols = cols+"primary key ("+keys.TrimEnd(',')+")";
			}
			string sql = "create table "+QuoteName(tb_Table_Name.Text.Trim())+" ("+cols.TrimEnd(',')+")";

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// On success the dialog closes. On an error the catch leaves it open, so the
				// column definitions can be corrected and sent again.
				forminit.Sql_Exec(driver,connection,database,user,sql);
				Close();
			}
			catch(Exception Err)
			{
				MessageBox.Show(this,Err.Message.ToString(),"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// One column of create table / alter table ... add (also Form_Add_Col's). Only CHAR and
		/// VARCHAR take the length; a precision (DECIMAL, NUMERIC) comes with its scale.
		/// </summary>
		internal static string ColScript(string name,string type,string len,bool isnull,string desc,string def,string prec,string scale,bool identity)
		{
			// The clause order is name, type, size, null, default, auto_increment, comment.
			// Example: ("price", "DECIMAL", "", false, "", "0", "10", "2", false) gives "`price`
			// DECIMAL(10,2) not null default '0'".
			string script = QuoteName(name)+" "+type;
			if(prec!="")
			{
				// A precision overrides the length, so a length is used only when the precision is
				// empty.
				script = script+"("+prec+","+scale+")";
			}
			else if(type.ToUpper()=="CHAR"||type.ToUpper()=="VARCHAR")
			{
				script = script+"("+len+")";
			}
			script = script+(isnull ? " null" : " not null");
			if(def!="")
			{
				script = script+" default "+QuoteText(def);
			}
			if(identity)
			{
				script = script+" auto_increment";
			}
			if(desc!="")
			{
				script = script+" comment "+QuoteText(desc);
			}
			return script;
		}

		internal static string QuoteName(string name)
		{
			// Any backtick inside the name is doubled, so a`b becomes `a``b`.
			return "`"+name.Replace("`","``")+"`";
		}

		private static string QuoteText(string text)
		{
			// MySQL reads a backslash in a string literal as an escape, so backslashes are
			// doubled, and then single quotes are doubled. Example: O'Neil\x becomes 'O''Neil\\x'.
			return "'"+text.Replace("\\","\\\\").Replace("'","''")+"'";
		}
	}
}
