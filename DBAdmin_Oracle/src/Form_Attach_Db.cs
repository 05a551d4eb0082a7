/*
 * Collects a set of database file paths and a name, then attaches them on SQL Server with
 * sp_attach_db. bt_Add_File_Click and bt_Del_File_Click edit the file list, and bt_OK_Click
 * validates the input, builds the command and runs it through SQL_Form_Init.Sql_Exec using the
 * connection details passed to the constructor.
 */
using System;



using System.Drawing;


using System.Windows.Forms;

using System.Data;

namespace DBAdmin_Oracle
{
	public class Form_Attach_Db : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tc_Attach_Db;
		private System.Windows.Forms.TabPage tp_Normal;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tb_Db_Name;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.ListView lv_Db_File;
		private System.Windows.Forms.ColumnHeader ch_File_Path;
		/// <summary>
		/// Used both to find the default folder for the file picker and to run the attach command.
		/// </summary>
		private SQL_Form_Init forminit;
		private string driver;
		private IDbConnection connection;
		private string database;
		private System.Windows.Forms.Button bt_Add_File;
		private System.Windows.Forms.Button bt_Del_File;
		private System.Windows.Forms.ComboBox cbb_Db_Owner;
		private System.Windows.Forms.TextBox tb_Db_Owner;
		/// <summary>
		/// Shown as the database owner and passed through unchanged to Sql_Exec.
		/// </summary>
		private string user;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form_Attach_Db(string driver,IDbConnection connection,string database,string user) 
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
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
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
			this.tc_Attach_Db = new System.Windows.Forms.TabControl();
			this.tp_Normal = new System.Windows.Forms.TabPage();
			this.bt_Del_File = new System.Windows.Forms.Button();
			this.tb_Db_Owner = new System.Windows.Forms.TextBox();
			this.tb_Db_Name = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lv_Db_File = new System.Windows.Forms.ListView();
			this.ch_File_Path = new System.Windows.Forms.ColumnHeader();
			this.bt_Add_File = new System.Windows.Forms.Button();
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
			this.cbb_Db_Owner = new System.Windows.Forms.ComboBox();
			this.tc_Attach_Db.SuspendLayout();
			this.tp_Normal.SuspendLayout();
			this.SuspendLayout();
			// 
			// tc_Attach_Db
			// 
			this.tc_Attach_Db.Controls.Add(this.tp_Normal);
			this.tc_Attach_Db.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tc_Attach_Db.Location = new System.Drawing.Point(8, 8);
			this.tc_Attach_Db.Name = "tc_Attach_Db";
			this.tc_Attach_Db.SelectedIndex = 0;
			this.tc_Attach_Db.Size = new System.Drawing.Size(456, 296);
			this.tc_Attach_Db.TabIndex = 0;
			// 
			// tp_Normal
			// 
			this.tp_Normal.Controls.Add(this.bt_Del_File);
			this.tp_Normal.Controls.Add(this.tb_Db_Owner);
			this.tp_Normal.Controls.Add(this.tb_Db_Name);
			this.tp_Normal.Controls.Add(this.label4);
			this.tp_Normal.Controls.Add(this.label3);
			this.tp_Normal.Controls.Add(this.label2);
			this.tp_Normal.Controls.Add(this.lv_Db_File);
			this.tp_Normal.Controls.Add(this.bt_Add_File);
			this.tp_Normal.Location = new System.Drawing.Point(4, 21);
			this.tp_Normal.Name = "tp_Normal";
			this.tp_Normal.Size = new System.Drawing.Size(448, 271);
			this.tp_Normal.TabIndex = 0;
			this.tp_Normal.Text = " 常规";
			// 
			// bt_Del_File
			// 
			this.bt_Del_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Del_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Del_File.Location = new System.Drawing.Point(352, 8);
			this.bt_Del_File.Name = "bt_Del_File";
			this.bt_Del_File.Size = new System.Drawing.Size(64, 22);
			this.bt_Del_File.TabIndex = 9;
			this.bt_Del_File.Text = "删 除";
			this.bt_Del_File.Click += new System.EventHandler(this.bt_Del_File_Click);
			// 
			// tb_Db_Owner
			// 
			this.tb_Db_Owner.Enabled = false;
			this.tb_Db_Owner.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tb_Db_Owner.Location = new System.Drawing.Point(200, 240);
			this.tb_Db_Owner.Name = "tb_Db_Owner";
			this.tb_Db_Owner.Size = new System.Drawing.Size(232, 22);
			this.tb_Db_Owner.TabIndex = 8;
			this.tb_Db_Owner.Text = "";
			// 
			// tb_Db_Name
			// 
			this.tb_Db_Name.Location = new System.Drawing.Point(200, 208);
			this.tb_Db_Name.Name = "tb_Db_Name";
			this.tb_Db_Name.Size = new System.Drawing.Size(232, 22);
			this.tb_Db_Name.TabIndex = 7;
			this.tb_Db_Name.Text = "";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.Location = new System.Drawing.Point(16, 240);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "数据库所有者为：";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.Location = new System.Drawing.Point(16, 216);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "附加为：";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "要附加数据库的所有文件：";
			// 
			// lv_Db_File
			// 
			this.lv_Db_File.CheckBoxes = true;
			this.lv_Db_File.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.ch_File_Path});
			this.lv_Db_File.GridLines = true;
			this.lv_Db_File.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lv_Db_File.LabelEdit = true;
			this.lv_Db_File.Location = new System.Drawing.Point(16, 40);
			this.lv_Db_File.Name = "lv_Db_File";
			this.lv_Db_File.Size = new System.Drawing.Size(416, 160);
			this.lv_Db_File.TabIndex = 3;
			this.lv_Db_File.View = System.Windows.Forms.View.Details;
			// 
			// ch_File_Path
			// 
			this.ch_File_Path.Text = "文件位置";
			this.ch_File_Path.Width = 413;
			// 
			// bt_Add_File
			// 
			this.bt_Add_File.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Add_File.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Add_File.Location = new System.Drawing.Point(280, 8);
			this.bt_Add_File.Name = "bt_Add_File";
			this.bt_Add_File.Size = new System.Drawing.Size(64, 22);
			this.bt_Add_File.TabIndex = 2;
			this.bt_Add_File.Text = "添 加";
			this.bt_Add_File.Click += new System.EventHandler(this.bt_Add_File_Click);
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_OK.Location = new System.Drawing.Point(256, 312);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 1;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Cancel.Location = new System.Drawing.Point(328, 312);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(400, 312);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 3;
			this.bt_Help.Text = "帮 助";
			// 
			// cbb_Db_Owner
			// 
			this.cbb_Db_Owner.Location = new System.Drawing.Point(200, 240);
			this.cbb_Db_Owner.Name = "cbb_Db_Owner";
			this.cbb_Db_Owner.Size = new System.Drawing.Size(232, 20);
			this.cbb_Db_Owner.TabIndex = 10;
			this.cbb_Db_Owner.Text = "comboBox1";
			// 
			// Form_Attach_Db
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(474, 341);
			this.Controls.Add(this.bt_Help);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.tc_Attach_Db);
			this.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Attach_Db";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "附加数据库";
			this.Load += new System.EventHandler(this.Form_Attach_Db_Load);
			this.tc_Attach_Db.ResumeLayout(false);
			this.tp_Normal.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Form_Attach_Db_Load(object sender, System.EventArgs e)
		{
			tb_Db_Owner.BackColor = Color.White;
			tb_Db_Owner.ForeColor = Color.Black;
			// Fills the disabled owner box with the constructor's user, so the owner shown cannot
			// be edited here.
			tb_Db_Owner.Text = user;
			
		}
    

		private void bt_Add_File_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openfd = new OpenFileDialog();
			string sqlPath = forminit.SqlServerPath();
			// When no server path is found, the picker opens in its default folder.
			if(sqlPath != null)
			{
				openfd.InitialDirectory=sqlPath+"\\data";
			}
			openfd.Multiselect=true;
			if(openfd.ShowDialog(this)==DialogResult.OK)
			{
				for(int i=0;i<openfd.FileNames.Length;i++)
				{
					int tmpi=0;
					// Counts exact, case-sensitive matches, so a path already listed is not added
					// a second time.
					foreach(ListViewItem tmplv in lv_Db_File.Items)
					{
						if(tmplv.Text == openfd.FileNames.GetValue(i).ToString())
						{
							tmpi++;
						}
					}
					if(tmpi==0)
					{
						ListViewItem item = new ListViewItem();
						item.Text=openfd.FileNames.GetValue(i).ToString();
						// New files start checked because only checked rows are attached.
						item.Checked=true;
						lv_Db_File.Items.Add(item);
					}
				}
			}	
		}

		private void bt_Del_File_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lv_Db_File.SelectedItems)
			{
				lv_Db_File.Items.Remove(item);
			}
		}

		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// Unchecked rows stay in the list but are ignored, so at least one checked row is
			// required.
			if(lv_Db_File.Items.Count == 0 ||lv_Db_File.CheckedItems.Count==0)
			{
				MessageBox.Show("请选择要附加数据库的数据文件！","",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if(tb_Db_Name.Text.Trim() =="")
			{
				MessageBox.Show("您没有指定要附加数据库的名称！","",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// Quotes are doubled so names with apostrophes stay valid; name a'b and file C:\x.mdf
			// give sp_attach_db N'a''b',N'C:\x.mdf'.
			string tmpstr="sp_attach_db N'"+tb_Db_Name.Text.Replace("'","''")+"'";
			// Files are appended in CheckedItems order.
			foreach(ListViewItem tmplv in  lv_Db_File.CheckedItems)
			{
				tmpstr = tmpstr + ",N'"+tmplv.Text.ToString().Replace("'","''")+"'";
			}
			try
			{
				// On success the dialog closes; on any exception it shows the message and stays
				// open for correction.
				forminit.Sql_Exec(driver, connection,database,user,tmpstr);
				MessageBox.Show("附加数据库成功！","",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
		}
	}
}
