/*
 * Lets the user pick which database data files to back up. On load it queries the file list into a
 * check-box list view. On OK it writes the checked logical names back into a text box the caller
 * owns, then closes as OK. Cancel closes without touching that text box.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBAdmin_Oracle
{
	/// <summary>
	/// 文件和文件组备份: lists the data files of the database; OK writes the checked logical names,
	/// comma separated, into the backup dialog's text box.
	/// </summary>
	public class Form_Backup_DbFile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView lv_Db_File;
		private System.Windows.Forms.ColumnHeader ch_Name;
		private System.Windows.Forms.ColumnHeader ch_File;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Button bt_Cancel;
		private System.ComponentModel.Container components = null;

		private SQL_Form_Init forminit;
		private string driver;
		private IDbConnection connection;
		private string database;
		private string user;
		/// <summary>
		/// The caller's text box that receives the comma-separated selection; this form only
		/// overwrites its Text.
		/// </summary>
		private TextBox target;

		public Form_Backup_DbFile(string driver, IDbConnection connection, string database, string user, TextBox target)
		{
			InitializeComponent();

			this.forminit = new SQL_Form_Init();
			this.driver = driver;
			this.connection = connection;
			this.database = database;
			this.user = user;
			this.target = target;
		}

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
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lv_Db_File = new System.Windows.Forms.ListView();
			this.ch_Name = new System.Windows.Forms.ColumnHeader();
			this.ch_File = new System.Windows.Forms.ColumnHeader();
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 16);
			this.label1.Text = "选择要备份的数据库文件：";
			// 
			// lv_Db_File
			// 
			this.lv_Db_File.CheckBoxes = true;
			this.lv_Db_File.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.ch_Name,
																						 this.ch_File});
			this.lv_Db_File.FullRowSelect = true;
			this.lv_Db_File.GridLines = true;
			this.lv_Db_File.Location = new System.Drawing.Point(12, 32);
			this.lv_Db_File.Name = "lv_Db_File";
			this.lv_Db_File.Size = new System.Drawing.Size(392, 160);
			this.lv_Db_File.TabIndex = 0;
			this.lv_Db_File.View = System.Windows.Forms.View.Details;
			// 
			// ch_Name
			// 
			this.ch_Name.Text = "逻辑名";
			this.ch_Name.Width = 120;
			// 
			// ch_File
			// 
			this.ch_File.Text = "物理文件名";
			this.ch_File.Width = 260;
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Location = new System.Drawing.Point(268, 204);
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
			this.bt_Cancel.Location = new System.Drawing.Point(340, 204);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "取 消";
			// 
			// Form_Backup_DbFile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(416, 237);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lv_Db_File);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Backup_DbFile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "指定备份文件";
			this.Load += new System.EventHandler(this.Form_Backup_DbFile_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Data files of the database; groupid 0 is the log, which a file backup cannot take.
		/// </summary>
		private void Form_Backup_DbFile_Load(object sender, System.EventArgs e)
		{
			// Starts as an empty table so the loop below adds no rows when the query throws; the
			// user sees the error and an empty list.
			DataTable dt = new DataTable();
			try
			{
				dt = this.forminit.Sql_Select(driver, connection, database, user,
					"select name,filename from master.dbo.sysaltfiles where dbid = db_id(?) and groupid > 0 order by fileid", database);
			}
			catch(Exception eDt)
			{
				MessageBox.Show(eDt.Message.ToString());
			}
			foreach(DataRow dRow in dt.Rows)
			{
				// Column 0 is the logical name and column 1 the physical path, matching the select
				// order.
				ListViewItem item = new ListViewItem(dRow[0].ToString().Trim());
				item.SubItems.Add(dRow[1].ToString().Trim());
				lv_Db_File.Items.Add(item);
			}
		}

		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			string files = "";
			foreach(ListViewItem item in lv_Db_File.CheckedItems)
			{
				// Checking A then B yields "A, B"; with nothing checked an empty string is still
				// written.
				files = files + (files == "" ? "" : ", ") + item.Text;
			}
			target.Text = files;
			// Setting DialogResult closes the modal dialog and returns OK to the caller.
			this.DialogResult = DialogResult.OK;
		}
	}
}
