/*
 * Lets the caller change SELECT and UPDATE rights on one column of an object for a user or a role.
 * The constructor copies the target names and current rights into fields and check boxes. Load
 * then disables Apply, and the first box change enables it again through the Tag flag. Apply turns
 * the two boxes into grant or revoke statements inside a PL/SQL block and runs them through
 * SQL_Form_Init.Sql_Exec on the caller's connection. OK runs Apply and then closes.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data ;

using CommonLib ;
 

namespace DBAdmin_Oracle
{
	public class Form_UserColPriv_Upd : System.Windows.Forms.Form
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
		private System.Windows.Forms.CheckBox cb_Select;
		private System.Windows.Forms.TextBox tb_User;
		private System.Windows.Forms.TextBox tb_Object;	
		private System.Windows.Forms.TextBox tb_Owner;
		private System.Windows.Forms.GroupBox groupBox1;
		private SQL_Form_Init forminit;
		private System.Windows.Forms.DataGrid privgrid;
		private IDbConnection connection ;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lb_Obj_Col;
		private System.Windows.Forms.TextBox tb_Obj_Col;
		private System.Windows.Forms.CheckBox cb_Update;

		/// <summary>
		/// These connection values go unchanged to Sql_Exec. The name fields below are put into the
		/// SQL text as they are, with no quoting.
		/// </summary>
		private string driver="" ;
		private string database="" ;
		private string loguser="" ;
		private string user="" ;
		private string role="" ;
		private string owner="" ;
		private string obj="" ;
		private string obj_col="" ;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Fills the read-only fields and sets the boxes from the current rights. Setting Checked
		/// here fires Priv_ChckedChanged, which Load later undoes.
		/// </summary>
		public Form_UserColPriv_Upd( DataGrid privgrid , string driver , IDbConnection connection, string database, string loguser, string user, string role, string obj_col, string obj, string owner, bool select, bool update)
		{
			InitializeComponent();
			
			forminit = new SQL_Form_Init() ;

			this.privgrid = privgrid;
			this.driver = driver;
			this.connection = connection ;
			this.database = database;
			this.loguser = loguser;
			this.user = user;
			this.role = role;
			this.owner = owner;
			this.obj = obj;
			this.obj_col = obj_col;
			// The owner gets both boxes ticked and locked, with the fields left blank. Disabled
			// boxes make Apply build no statement.
			if ( user == owner )
			{
				cb_Select.Checked = true;
				cb_Select.Enabled = false;

				cb_Update.Checked =true;
				cb_Update.Enabled = false;

				return ;
			}
			
			// The label shows either user or role. When both are empty, the label keeps its
			// designer text and the box stays blank.
			if (user!="")
			{
				lb_User.Text="用户名:";
				tb_User.Text=user;
			}
			else
			{
				if(role!="")
				{
					lb_User.Text="角色名:";
					tb_User.Text=role;
				}
			}

			tb_Object.Text=obj;
			tb_Obj_Col.Text=obj_col;
			tb_Owner.Text=owner;

			// Any grantee that is not the owner gets both boxes enabled, so Apply always writes
			// one line per box for them.
			cb_Select.Enabled=true;
			if(select)
			{
				cb_Select.Checked=true;
			};

			cb_Update.Enabled = true;
			if( update )
			{
				cb_Update.Checked = true;
			};
		}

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
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tp_UserPriv_Upd = new System.Windows.Forms.TabPage();
			this.tb_Owner = new System.Windows.Forms.TextBox();
			this.tb_User = new System.Windows.Forms.TextBox();
			this.cb_Update = new System.Windows.Forms.CheckBox();
			this.lb_Owner = new System.Windows.Forms.Label();
			this.lb_User = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cb_Select = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lb_Obj_Col = new System.Windows.Forms.Label();
			this.lb_Object = new System.Windows.Forms.Label();
			this.tb_Object = new System.Windows.Forms.TextBox();
			this.tb_Obj_Col = new System.Windows.Forms.TextBox();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Commit = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
			this.bt_OK = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tp_UserPriv_Upd.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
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
			this.tp_UserPriv_Upd.Controls.Add(this.tb_User);
			this.tp_UserPriv_Upd.Controls.Add(this.cb_Update);
			this.tp_UserPriv_Upd.Controls.Add(this.lb_Owner);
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
			// cb_Update
			// 
			this.cb_Update.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Update.Font = new System.Drawing.Font("Verdana", 8F);
			this.cb_Update.Location = new System.Drawing.Point(224, 152);
			this.cb_Update.Name = "cb_Update";
			this.cb_Update.Size = new System.Drawing.Size(80, 24);
			this.cb_Update.TabIndex = 6;
			this.cb_Update.Text = "UPDATE";
			this.cb_Update.CheckedChanged += new System.EventHandler(this.Priv_ChckedChanged);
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
			this.groupBox1.Controls.Add(this.cb_Select);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 8F);
			this.groupBox1.Location = new System.Drawing.Point(6, 128);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(388, 62);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			// 
			// cb_Select
			// 
			this.cb_Select.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cb_Select.Font = new System.Drawing.Font("Verdana", 8F);
			this.cb_Select.Location = new System.Drawing.Point(112, 24);
			this.cb_Select.Name = "cb_Select";
			this.cb_Select.Size = new System.Drawing.Size(72, 24);
			this.cb_Select.TabIndex = 4;
			this.cb_Select.Text = "SELECT";
			this.cb_Select.CheckedChanged += new System.EventHandler(this.Priv_ChckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lb_Obj_Col);
			this.groupBox2.Controls.Add(this.lb_Object);
			this.groupBox2.Controls.Add(this.tb_Object);
			this.groupBox2.Controls.Add(this.tb_Obj_Col);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Font = new System.Drawing.Font("Verdana", 8F);
			this.groupBox2.Location = new System.Drawing.Point(6, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(388, 120);
			this.groupBox2.TabIndex = 14;
			this.groupBox2.TabStop = false;
			// 
			// lb_Obj_Col
			// 
			this.lb_Obj_Col.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Obj_Col.Location = new System.Drawing.Point(26, 64);
			this.lb_Obj_Col.Name = "lb_Obj_Col";
			this.lb_Obj_Col.Size = new System.Drawing.Size(88, 16);
			this.lb_Obj_Col.TabIndex = 3;
			this.lb_Obj_Col.Text = "列名称:";
			// 
			// lb_Object
			// 
			this.lb_Object.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Object.Location = new System.Drawing.Point(26, 40);
			this.lb_Object.Name = "lb_Object";
			this.lb_Object.Size = new System.Drawing.Size(88, 16);
			this.lb_Object.TabIndex = 1;
			this.lb_Object.Text = "对象名:";
			// 
			// tb_Object
			// 
			this.tb_Object.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb_Object.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Object.Location = new System.Drawing.Point(136, 40);
			this.tb_Object.Name = "tb_Object";
			this.tb_Object.ReadOnly = true;
			this.tb_Object.Size = new System.Drawing.Size(144, 15);
			this.tb_Object.TabIndex = 11;
			this.tb_Object.Text = "";
			// 
			// tb_Obj_Col
			// 
			this.tb_Obj_Col.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb_Obj_Col.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Obj_Col.Location = new System.Drawing.Point(136, 64);
			this.tb_Obj_Col.Name = "tb_Obj_Col";
			this.tb_Obj_Col.ReadOnly = true;
			this.tb_Obj_Col.Size = new System.Drawing.Size(144, 15);
			this.tb_Obj_Col.TabIndex = 10;
			this.tb_Obj_Col.Text = "";
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Cancel.Location = new System.Drawing.Point(208, 238);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 1;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_Commit
			// 
			this.bt_Commit.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_Help.Location = new System.Drawing.Point(352, 238);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 3;
			this.bt_Help.Text = "帮 助";
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F);
			this.bt_OK.Location = new System.Drawing.Point(136, 238);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 4;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// Form_UserColPriv_Upd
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
			this.Name = "Form_UserColPriv_Upd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "修改用户/角色列权限";
			this.Load += new System.EventHandler(this.Form_UserPriv_Upd_Load);
			this.tabControl1.ResumeLayout(false);
			this.tp_UserPriv_Upd.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Form_UserPriv_Upd_Load(object sender, System.EventArgs e)
		{
			// Runs after the constructor, so Apply starts disabled even though ticking boxes there
			// already counted as a change.
			bt_Commit.Tag="0";
			bt_Commit.Enabled=false;
		}

		private void bt_Commit_Click(object sender, System.EventArgs e)
		{
			string sql = "";

			if(user != owner )  //开始
			{
				// The name stays empty when user and role are both set or both empty.
				string name ="";
				if(user!=""&&role=="")
				{
					name=user;
				}
				else
				{
					if(user==""&&role!="")
					{
						name=role;
					}
				}

				// A ticked, enabled box grants and an unticked, enabled box revokes, so each Apply
				// restates both rights, not just the changed one.
				if(cb_Select.Checked&&cb_Select.Enabled)
				{
					// With obj T, column C and name U, SELECT ticked and UPDATE unticked gives
					// begin, grant select on T(C) to U, revoke update on T(C) from U, end, each on
					// its own line.
					sql=sql+"\n  grant select on "+obj+"("+obj_col+") to "+name;
				}
				else
				{
					if(!cb_Select.Checked&&cb_Select.Enabled)
					{
						sql=sql+"\n  revoke select on "+obj+"("+obj_col+") from "+name;
					}
				}
				
				if(cb_Update.Checked && cb_Update.Enabled )
				{
					sql = sql + "\n  grant update on " + obj +"("+obj_col+")"+" to " +name;
				}
				else
				{
					if( !cb_Update.Checked && cb_Update.Enabled )
					{
						sql = sql + "\n  revoke update on " +obj +"("+obj_col+")" + " from " + name;
					}
				}
			}  //结束

			// This is empty only in the owner case, because otherwise each enabled box has added a
			// line.
			if(sql!="")
			{
				// Both statements go in one block so a single Sql_Exec call runs them.
				sql = "begin" + sql + "\nend";
				try
				{
					forminit.Sql_Exec(driver,connection, database,loguser,sql);
					// Stays enabled on failure so the user can retry.
					bt_Commit.Tag="0";
					bt_Commit.Enabled=false;
				}
				catch(Exception ex)
				{
					// Shows the exception text from Sql_Exec. The dialog stays open here unless
					// Apply was reached through OK.
					MessageBox.Show(ex.Message.ToString(),"权限修改失败",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// PerformClick does nothing while Apply is disabled, so OK with no change just closes.
			// The dialog also closes after a failed apply.
			this.bt_Commit.PerformClick();
			this.Close();
		}

		/// <summary>
		/// Both check boxes use this handler, so a change to either one counts.
		/// </summary>
		private void Priv_ChckedChanged(object sender, System.EventArgs e)
		{
			// Tag "1" means a change was seen, so only the first change after Load or Apply enables Apply.
			if(bt_Commit.Tag.ToString()=="0")
			{
				bt_Commit.Tag="1";
				bt_Commit.Enabled=true;
			}
		}
	}
}
