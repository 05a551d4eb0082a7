/*
 * Collects a weekly repeat schedule (every 1 to 100 weeks, on one weekday, at one time of day).
 * Pressing 确定 turns it into a single description string, which callers read through AttemperText.
 * Cancelling leaves AttemperText as its initial empty string. The constructor preselects 星期日 and
 * today's midnight, so pressing OK without changes yields the one-week Sunday 0:00:00 text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBAdmin_Oracle
{
	/// <summary>
	/// 反复调度的设置: every n weeks on one weekday at one time; OK leaves the description in AttemperText.
	/// </summary>
	public class Form_Backup_Db_DateSet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lb_Every;
		private System.Windows.Forms.NumericUpDown nud_Week;
		private System.Windows.Forms.Label lb_Week;
		private System.Windows.Forms.ComboBox cbb_Week_Day;
		private System.Windows.Forms.Label lb_Time;
		private System.Windows.Forms.DateTimePicker dtp_Time;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Button bt_Cancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays empty unless bt_OK_Click runs, so callers should read it only after an OK result.
		/// </summary>
		private string attemperText = "";
		public string AttemperText
		{
			get { return attemperText; }
		}

		public Form_Backup_Db_DateSet()
		{
			InitializeComponent();
			// Without a selection the DropDownList has empty Text, and the description built on OK
			// would lose its weekday.
			this.cbb_Week_Day.SelectedIndex = 0;
			// Today's date carries a 00:00:00 time, and only the time part is used later.
			this.dtp_Time.Value = DateTime.Today;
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
			this.lb_Every = new System.Windows.Forms.Label();
			this.nud_Week = new System.Windows.Forms.NumericUpDown();
			this.lb_Week = new System.Windows.Forms.Label();
			this.cbb_Week_Day = new System.Windows.Forms.ComboBox();
			this.lb_Time = new System.Windows.Forms.Label();
			this.dtp_Time = new System.Windows.Forms.DateTimePicker();
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nud_Week)).BeginInit();
			this.SuspendLayout();
			// 
			// lb_Every
			// 
			this.lb_Every.Location = new System.Drawing.Point(16, 20);
			this.lb_Every.Name = "lb_Every";
			this.lb_Every.Size = new System.Drawing.Size(24, 16);
			this.lb_Every.Text = "每";
			// 
			// nud_Week
			// 
			this.nud_Week.Location = new System.Drawing.Point(40, 16);
			this.nud_Week.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.nud_Week.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nud_Week.Name = "nud_Week";
			this.nud_Week.Size = new System.Drawing.Size(56, 22);
			this.nud_Week.TabIndex = 0;
			this.nud_Week.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// lb_Week
			// 
			this.lb_Week.Location = new System.Drawing.Point(104, 20);
			this.lb_Week.Name = "lb_Week";
			this.lb_Week.Size = new System.Drawing.Size(32, 16);
			this.lb_Week.Text = "周在";
			// 
			// cbb_Week_Day
			// 
			this.cbb_Week_Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_Week_Day.Items.AddRange(new object[] {"星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六"});
			this.cbb_Week_Day.Location = new System.Drawing.Point(144, 16);
			this.cbb_Week_Day.Name = "cbb_Week_Day";
			this.cbb_Week_Day.Size = new System.Drawing.Size(96, 22);
			this.cbb_Week_Day.TabIndex = 1;
			// 
			// lb_Time
			// 
			this.lb_Time.Location = new System.Drawing.Point(16, 56);
			this.lb_Time.Name = "lb_Time";
			this.lb_Time.Size = new System.Drawing.Size(64, 16);
			this.lb_Time.Text = "发生时间";
			// 
			// dtp_Time
			// 
			this.dtp_Time.CustomFormat = "H:mm:ss";
			this.dtp_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtp_Time.Location = new System.Drawing.Point(88, 52);
			this.dtp_Time.Name = "dtp_Time";
			this.dtp_Time.ShowUpDown = true;
			this.dtp_Time.Size = new System.Drawing.Size(96, 22);
			this.dtp_Time.TabIndex = 2;
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_OK.Location = new System.Drawing.Point(104, 96);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 3;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_Cancel.Location = new System.Drawing.Point(176, 96);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 4;
			this.bt_Cancel.Text = "取 消";
			// 
			// Form_Backup_Db_DateSet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(256, 133);
			this.Controls.Add(this.lb_Every);
			this.Controls.Add(this.nud_Week);
			this.Controls.Add(this.lb_Week);
			this.Controls.Add(this.cbb_Week_Day);
			this.Controls.Add(this.lb_Time);
			this.Controls.Add(this.dtp_Time);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Backup_Db_DateSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "编辑反复调度";
			((System.ComponentModel.ISupportInitialize)(this.nud_Week)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 确定: the same wording as the schedule dialog's default, e.g. "每 1 周在 星期日 发生，时间为 0:00:00 ".
		/// </summary>
		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// With the defaults, this builds "每 1 周在 星期日 发生，时间为 0:00:00 ". The "H:mm:ss" pattern
			// matches the picker's custom format, so only the time of day appears.
			attemperText = "每 " + nud_Week.Value + " 周在 " + cbb_Week_Day.Text + " 发生，时间为 " + dtp_Time.Value.ToString("H:mm:ss") + " ";
			this.DialogResult = DialogResult.OK;
		}
	}
}
