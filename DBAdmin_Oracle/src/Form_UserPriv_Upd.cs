/*
 * Lets an operator change one grantee's select, insert, update, delete and exec rights on one
 * object and apply them to the database. The constructor fills the read-only fields and sets up
 * the five boxes from the caller's current flags and the object type, and Load then disables
 * Apply. Any box change enables Apply through the Tag flag on the Apply button. Apply builds grant
 * and revoke statements from the enabled boxes, runs them through SQL_Form_Init.Sql_Exec on the
 * caller's connection, and writes the boxes back into the current row of the caller's DataGrid. OK
 * runs Apply and then closes the dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBAdmin_Oracle
{
	/// <summary>
	/// Dialog for one user's or role's rights on one object. Rights are applied through Sql_Exec,
	/// and the caller's grid row is then updated to match.
	/// </summary>
	public class Form_UserPriv_Upd : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tp_UserPriv_Upd;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_Commit;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Label lb_User;
		private System.Windows.Forms.Label lb_Object;
		private System.Windows.Forms.Label lb_Owner;
		private System.Windows.Forms.Label lb_Obj_Type;
		private System.Windows.Forms.CheckBox cb_Select;
		private System.Windows.Forms.CheckBox cb_Insert;
		private System.Windows.Forms.CheckBox cb_Update;
		private System.Windows.Forms.CheckBox cb_Delete;
		private System.Windows.Forms.CheckBox cb_Exec;
		private System.Windows.Forms.TextBox tb_User;
		private System.Windows.Forms.TextBox tb_Obj_Type;
		private System.Windows.Forms.TextBox tb_Object;
		private System.Windows.Forms.TextBox tb_Owner;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Runs the statement block that Apply builds; one instance is created for each dialog.
		/// </summary>
		private SQL_Form_Init forminit;
		/// <summary>
		/// The caller's grid. Its DataSource must be a DataTable, and its current view row must be
		/// the row this dialog edits.
		/// </summary>
		private System.Windows.Forms.DataGrid privgrid;
		private System.Data.IDbConnection connection;
		
		/// <summary>
		/// driver, database and loguser, together with connection, are only passed on to Sql_Exec.
		/// </summary>
		private string driver="";
		private string database="";
		private string loguser="";
		/// <summary>
		/// user and role name the grantee; owner is compared with user to detect the owner case,
		/// and owner and obj together form the owner.obj name used in every statement.
		/// </summary>
		private string user="";
        private string role = "";
        private string owner = "";
        private string obj = "";
		private System.Windows.Forms.GroupBox groupBox2;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The five flags are the grantee's current rights. They tick boxes only in the non-owner
		/// branch, and boxes start unticked from the designer.
		/// </summary>
		public Form_UserPriv_Upd(System.Windows.Forms.DataGrid privgrid,string driver,System.Data.IDbConnection connection,string database,string loguser,string user,string role,string obj_type,string obj,string owner, bool select,bool insert,bool update,bool delete,bool exec)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			forminit = new SQL_Form_Init();
			this.privgrid=privgrid;
			this.driver=driver;
			this.connection=connection;
			this.database=database;
			this.loguser=loguser;
			this.user=user;
            this.role = role;
            this.owner = owner;
            this.obj = obj;
			// When the grantee is the owner, every box is disabled and only shows the owner's
			// implied rights. Commit builds no SQL in that case.
			if (user==owner)
			{
                // If user and role are both empty, the label keeps its designer text and the user
                // box stays blank.
                if (user != "")
                {
                    lb_User.Text = "用户名:";
                    tb_User.Text = user;
                }
                else if (role != "")
                {
                    lb_User.Text = "角色名:";
                    tb_User.Text = role;
                }
                tb_Obj_Type.Text = obj_type;
                tb_Object.Text = obj;
                tb_Owner.Text = owner;
                // Only these three object types take select, insert, update and delete. Every
                // other type takes only exec.
                if (obj_type == "用户表" || obj_type == "系统表" || obj_type == "视图")
				{
					cb_Select.Checked=true;
					cb_Select.Enabled=false;
					cb_Insert.Checked=true;
					cb_Insert.Enabled=false;
					cb_Update.Checked=true;
					cb_Update.Enabled=false;
					cb_Delete.Checked=true;
					cb_Delete.Enabled=false;
					cb_Exec.Checked=false;
					cb_Exec.Enabled=false;
				}
				else
				{
					cb_Select.Checked=false;
					cb_Select.Enabled=false;
					cb_Insert.Checked=false;
					cb_Insert.Enabled=false;
					cb_Update.Checked=false;
					cb_Update.Enabled=false;
					cb_Delete.Checked=false;
					cb_Delete.Enabled=false;
					cb_Exec.Checked=true;
					cb_Exec.Enabled=false;
				}
			}
			else
			{
                if (user != "")
                {
                    lb_User.Text = "用户名:";
                    tb_User.Text = user;
                }
                else if (role != "")
                {
                    lb_User.Text = "角色名:";
                    tb_User.Text = role;
                }
                tb_Obj_Type.Text = obj_type;
                tb_Object.Text = obj;
                tb_Owner.Text = owner;
                // Here the boxes start from the caller's flags, so the first Apply re-sends the
                // current rights together with the operator's edits.
                if (obj_type == "用户表" || obj_type == "系统表" || obj_type == "视图")
				{
					cb_Select.Enabled=true;
					if (select)
						cb_Select.Checked=true;
					cb_Insert.Enabled=true;
					if (insert)
						cb_Insert.Checked=true;
					cb_Update.Enabled=true;
					if (update)
						cb_Update.Checked=true;
					cb_Delete.Enabled=true;
					if (delete)
						cb_Delete.Checked=true;
					// Exec stays disabled and unticked for these types, so Apply sends nothing for
					// exec on them.
					cb_Exec.Enabled=false;
				}
				else
				{
					// For every other type only exec is editable; the four table rights stay
					// disabled and produce no statement.
					cb_Select.Enabled=false;
					cb_Insert.Enabled=false;
					cb_Update.Enabled=false;
					cb_Delete.Enabled=false;
					cb_Exec.Enabled=true;
					if (exec)
						cb_Exec.Checked=true;
				}
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in this class, so in practice only base.Dispose does
			// any work here.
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp_UserPriv_Upd = new System.Windows.Forms.TabPage();
            this.tb_Owner = new System.Windows.Forms.TextBox();
            this.tb_Object = new System.Windows.Forms.TextBox();
            this.tb_Obj_Type = new System.Windows.Forms.TextBox();
            this.tb_User = new System.Windows.Forms.TextBox();
            this.cb_Exec = new System.Windows.Forms.CheckBox();
            this.cb_Delete = new System.Windows.Forms.CheckBox();
            this.cb_Update = new System.Windows.Forms.CheckBox();
            this.cb_Insert = new System.Windows.Forms.CheckBox();
            this.cb_Select = new System.Windows.Forms.CheckBox();
            this.lb_Obj_Type = new System.Windows.Forms.Label();
            this.lb_Owner = new System.Windows.Forms.Label();
            this.lb_Object = new System.Windows.Forms.Label();
            this.lb_User = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Commit = new System.Windows.Forms.Button();
            this.bt_Help = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tp_UserPriv_Upd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp_UserPriv_Upd);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(408, 222);
            this.tabControl1.TabIndex = 0;
            // 
            // tp_UserPriv_Upd
            // 
            this.tp_UserPriv_Upd.Controls.Add(this.tb_Owner);
            this.tp_UserPriv_Upd.Controls.Add(this.tb_Object);
            this.tp_UserPriv_Upd.Controls.Add(this.tb_Obj_Type);
            this.tp_UserPriv_Upd.Controls.Add(this.tb_User);
            this.tp_UserPriv_Upd.Controls.Add(this.cb_Exec);
            this.tp_UserPriv_Upd.Controls.Add(this.cb_Delete);
            this.tp_UserPriv_Upd.Controls.Add(this.cb_Update);
            this.tp_UserPriv_Upd.Controls.Add(this.cb_Insert);
            this.tp_UserPriv_Upd.Controls.Add(this.cb_Select);
            this.tp_UserPriv_Upd.Controls.Add(this.lb_Obj_Type);
            this.tp_UserPriv_Upd.Controls.Add(this.lb_Owner);
            this.tp_UserPriv_Upd.Controls.Add(this.lb_Object);
            this.tp_UserPriv_Upd.Controls.Add(this.lb_User);
            this.tp_UserPriv_Upd.Controls.Add(this.groupBox1);
            this.tp_UserPriv_Upd.Controls.Add(this.groupBox2);
            this.tp_UserPriv_Upd.Location = new System.Drawing.Point(4, 21);
            this.tp_UserPriv_Upd.Name = "tp_UserPriv_Upd";
            this.tp_UserPriv_Upd.Size = new System.Drawing.Size(400, 197);
            this.tp_UserPriv_Upd.TabIndex = 0;
            this.tp_UserPriv_Upd.Text = "权限";
            // 
            // tb_Owner
            // 
            this.tb_Owner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Owner.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tb_Owner.Location = new System.Drawing.Point(136, 88);
            this.tb_Owner.Name = "tb_Owner";
            this.tb_Owner.ReadOnly = true;
            this.tb_Owner.Size = new System.Drawing.Size(144, 15);
            this.tb_Owner.TabIndex = 12;
            this.tb_Owner.Text = "";
            // 
            // tb_Object
            // 
            this.tb_Object.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Object.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tb_Object.Location = new System.Drawing.Point(136, 64);
            this.tb_Object.Name = "tb_Object";
            this.tb_Object.ReadOnly = true;
            this.tb_Object.Size = new System.Drawing.Size(144, 15);
            this.tb_Object.TabIndex = 11;
            this.tb_Object.Text = "";
            // 
            // tb_Obj_Type
            // 
            this.tb_Obj_Type.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Obj_Type.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tb_Obj_Type.Location = new System.Drawing.Point(136, 40);
            this.tb_Obj_Type.Name = "tb_Obj_Type";
            this.tb_Obj_Type.ReadOnly = true;
            this.tb_Obj_Type.Size = new System.Drawing.Size(144, 15);
            this.tb_Obj_Type.TabIndex = 10;
            this.tb_Obj_Type.Text = "";
            // 
            // tb_User
            // 
            this.tb_User.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_User.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tb_User.Location = new System.Drawing.Point(136, 16);
            this.tb_User.Name = "tb_User";
            this.tb_User.ReadOnly = true;
            this.tb_User.Size = new System.Drawing.Size(144, 15);
            this.tb_User.TabIndex = 9;
            this.tb_User.Text = "";
            // 
            // cb_Exec
            // 
            this.cb_Exec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_Exec.Font = new System.Drawing.Font("Verdana", 8F);
            this.cb_Exec.Location = new System.Drawing.Point(320, 152);
            this.cb_Exec.Name = "cb_Exec";
            this.cb_Exec.Size = new System.Drawing.Size(56, 24);
            this.cb_Exec.TabIndex = 8;
            this.cb_Exec.Text = "EXEC";
            this.cb_Exec.CheckedChanged += new System.EventHandler(this.Priv_ChckedChanged);
            // 
            // cb_Delete
            // 
            this.cb_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_Delete.Font = new System.Drawing.Font("Verdana", 8F);
            this.cb_Delete.Location = new System.Drawing.Point(248, 152);
            this.cb_Delete.Name = "cb_Delete";
            this.cb_Delete.Size = new System.Drawing.Size(80, 24);
            this.cb_Delete.TabIndex = 7;
            this.cb_Delete.Text = "DELETE";
            this.cb_Delete.CheckedChanged += new System.EventHandler(this.Priv_ChckedChanged);
            // 
            // cb_Update
            // 
            this.cb_Update.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_Update.Font = new System.Drawing.Font("Verdana", 8F);
            this.cb_Update.Location = new System.Drawing.Point(176, 152);
            this.cb_Update.Name = "cb_Update";
            this.cb_Update.Size = new System.Drawing.Size(80, 24);
            this.cb_Update.TabIndex = 6;
            this.cb_Update.Text = "UPDATE";
            this.cb_Update.CheckedChanged += new System.EventHandler(this.Priv_ChckedChanged);
            // 
            // cb_Insert
            // 
            this.cb_Insert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_Insert.Font = new System.Drawing.Font("Verdana", 8F);
            this.cb_Insert.Location = new System.Drawing.Point(104, 152);
            this.cb_Insert.Name = "cb_Insert";
            this.cb_Insert.Size = new System.Drawing.Size(72, 24);
            this.cb_Insert.TabIndex = 5;
            this.cb_Insert.Text = "INSERT";
            this.cb_Insert.CheckedChanged += new System.EventHandler(this.Priv_ChckedChanged);
            // 
            // cb_Select
            // 
            this.cb_Select.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb_Select.Font = new System.Drawing.Font("Verdana", 8F);
            this.cb_Select.Location = new System.Drawing.Point(32, 152);
            this.cb_Select.Name = "cb_Select";
            this.cb_Select.Size = new System.Drawing.Size(72, 24);
            this.cb_Select.TabIndex = 4;
            this.cb_Select.Text = "SELECT";
            this.cb_Select.CheckedChanged += new System.EventHandler(this.Priv_ChckedChanged);
            // 
            // lb_Obj_Type
            // 
            this.lb_Obj_Type.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_Obj_Type.Location = new System.Drawing.Point(32, 40);
            this.lb_Obj_Type.Name = "lb_Obj_Type";
            this.lb_Obj_Type.Size = new System.Drawing.Size(80, 16);
            this.lb_Obj_Type.TabIndex = 3;
            this.lb_Obj_Type.Text = "对象类型:";
            // 
            // lb_Owner
            // 
            this.lb_Owner.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_Owner.Location = new System.Drawing.Point(32, 88);
            this.lb_Owner.Name = "lb_Owner";
            this.lb_Owner.Size = new System.Drawing.Size(80, 16);
            this.lb_Owner.TabIndex = 2;
            this.lb_Owner.Text = "所有者:";
            // 
            // lb_Object
            // 
            this.lb_Object.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_Object.Location = new System.Drawing.Point(32, 64);
            this.lb_Object.Name = "lb_Object";
            this.lb_Object.Size = new System.Drawing.Size(80, 16);
            this.lb_Object.TabIndex = 1;
            this.lb_Object.Text = "对象名:";
            // 
            // lb_User
            // 
            this.lb_User.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_User.Location = new System.Drawing.Point(32, 16);
            this.lb_User.Name = "lb_User";
            this.lb_User.Size = new System.Drawing.Size(80, 16);
            this.lb_User.TabIndex = 0;
            this.lb_User.Text = "用户名:";
            // 
            // groupBox1
            // 
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8F);
            this.groupBox1.Location = new System.Drawing.Point(6, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 62);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 8F);
            this.groupBox2.Location = new System.Drawing.Point(6, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(388, 120);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_Cancel.Location = new System.Drawing.Point(208, 238);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
            this.bt_Cancel.TabIndex = 1;
            this.bt_Cancel.Text = "取 消";
            // 
            // bt_Commit
            // 
            this.bt_Commit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Commit.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_Commit.Location = new System.Drawing.Point(280, 238);
            this.bt_Commit.Name = "bt_Commit";
            this.bt_Commit.Size = new System.Drawing.Size(64, 22);
            this.bt_Commit.TabIndex = 2;
            this.bt_Commit.Tag = "0";
            this.bt_Commit.Text = "应 用";
            this.bt_Commit.Click += new System.EventHandler(this.bt_Commit_Click);
            // 
            // bt_Help
            // 
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_Help.Location = new System.Drawing.Point(352, 238);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new System.Drawing.Size(64, 22);
            this.bt_Help.TabIndex = 3;
            this.bt_Help.Text = "帮 助";
            // 
            // bt_OK
            // 
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_OK.Location = new System.Drawing.Point(136, 238);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(64, 22);
            this.bt_OK.TabIndex = 4;
            this.bt_OK.Text = "确 定";
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // Form_UserPriv_Upd
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(426, 267);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Help);
            this.Controls.Add(this.bt_Commit);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_UserPriv_Upd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改用户/角色权限";
            this.Load += new System.EventHandler(this.Form_UserPriv_Upd_Load);
            this.tabControl1.ResumeLayout(false);
            this.tp_UserPriv_Upd.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Setting Checked in the constructor fires Priv_ChckedChanged before the form loads, which
		/// enables Apply. This resets that state so Apply starts disabled.
		/// </summary>
		private void Form_UserPriv_Upd_Load(object sender, System.EventArgs e)
		{
			bt_Commit.Tag="0";
			bt_Commit.Enabled=false;
		}

		private void bt_Commit_Click(object sender, System.EventArgs e)
		{
			string sql="";
			if (user!=owner)
			{
                // usrole is user when only user is set and role when only role is set. Every
                // statement below names this single grantee.
                string usrole = "";
                if (user != "" && role == "")
                    usrole = user;
                else if (user == "" && role != "")
                    usrole = role;
			
                // Only enabled boxes produce a statement, and each one produces exactly one grant
                // or revoke. A box the operator left unchanged is still re-sent.
                if (cb_Select.Checked==true && cb_Select.Enabled==true)
					sql=sql+"\n  grant select on "+owner+"."+obj+" to "+usrole;
				else if (cb_Select.Checked==false && cb_Select.Enabled==true)
					sql=sql+"\n  revoke select on "+owner+"."+obj+" from "+usrole;
				if (cb_Insert.Checked==true && cb_Insert.Enabled==true)
					sql=sql+"\n  grant insert on "+owner+"."+obj+" to "+usrole;
				else if (cb_Insert.Checked==false && cb_Insert.Enabled==true)
					sql=sql+"\n  revoke insert on "+owner+"."+obj+" from "+usrole;
				if (cb_Update.Checked==true && cb_Update.Enabled==true)
					sql=sql+"\n  grant update on "+owner+"."+obj+" to "+usrole;
				else if (cb_Update.Checked==false && cb_Update.Enabled==true)
					sql=sql+"\n  revoke update on "+owner+"."+obj+" from "+usrole;
				if (cb_Delete.Checked==true && cb_Delete.Enabled==true)
					sql=sql+"\n  grant delete on "+owner+"."+obj+" to "+usrole;
				else if (cb_Delete.Checked==false && cb_Delete.Enabled==true)
					sql=sql+"\n  revoke delete on "+owner+"."+obj+" from "+usrole;
				// Exec is enabled only outside the three table and view types, so for those other
				// types this is the only statement. For example, unticking exec on procedure O.P
				// for U gives just "revoke exec on O.P from U".
				if (cb_Exec.Checked==true && cb_Exec.Enabled==true)
					sql=sql+"\n  grant exec on "+owner+"."+obj+" to "+usrole;
				else if (cb_Exec.Checked==false && cb_Exec.Enabled==true)
					sql=sql+"\n  revoke exec on "+owner+"."+obj+" from "+usrole;
			}

			if (sql!="")
			{
				// The statements are sent as one begin/end block in a single call. For example,
				// with only select ticked on table O.T for U, this becomes "begin grant select on
				// O.T to U; revoke insert ...; revoke update ...; revoke delete ... end", with
				// each statement on its own line.
				sql="begin"+sql+"\nend";
				try
				{
					forminit.Sql_Exec(driver,connection,database,loguser,sql);
					// The grid row changes only after Sql_Exec returns without throwing. Columns 3
					// to 7 hold select, insert, update, delete and exec, in that order. The grid's
					// cursor is an index into its view, which a sort reorders as the row changes,
					// so the row is taken once.
					bt_Commit.Tag="0";
					bt_Commit.Enabled=false;
					DataRow row=((DataTable)privgrid.DataSource).DefaultView[privgrid.CurrentRowIndex].Row;
					row[3]=cb_Select.Checked;
					row[4]=cb_Insert.Checked;
					row[5]=cb_Update.Checked;
					row[6]=cb_Delete.Checked;
					row[7]=cb_Exec.Checked;
					((DataTable)privgrid.DataSource).AcceptChanges();
				}
				catch (Exception ex)
				{
					// On failure Apply stays enabled and the grid keeps its old values.
					MessageBox.Show(ex.Message.ToString(),"权限修改失败",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// PerformClick raises Click only while Apply is enabled, so pressing OK with no edits
		/// closes the dialog without running any SQL.
		/// </summary>
		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// Errors are caught inside Apply, so the dialog closes even when applying fails.
			bt_Commit.PerformClick();
			this.Close();
		}

		private void Priv_ChckedChanged(object sender, System.EventArgs e)
		{
			// Tag makes only the first change after loading or after an Apply enable Apply.
			if (bt_Commit.Tag.ToString()=="0")
			{
				// The handler never compares values, so ticking a box and then unticking it back
				// to its starting state still leaves Apply enabled.
				bt_Commit.Tag="1";
				bt_Commit.Enabled=true;
			}
		}
	}
}
