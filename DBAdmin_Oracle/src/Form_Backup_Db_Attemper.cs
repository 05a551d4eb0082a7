/*
 * Lets the user pick how a backup schedule starts and turns the choice into one display string.
 * Four radio buttons set the start type; the form opens with Repeat checked and the date and time
 * controls disabled, their pickers preset to the current time. The Repeat description sits in a
 * disabled rich text box: Load fills it, the change button replaces it from
 * Form_Backup_Db_DateSet, and attemper_set keeps it while another type is picked. OK reads the
 * checked button, stores the string for the AttemperText getter and closes with DialogResult.OK,
 * while Cancel closes without touching it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBAdmin_Oracle
{
	/// <summary>
	/// Dialog for choosing a backup schedule's name, on/off switch and start type; the Repeat
	/// option is checked at first.
	/// </summary>
	public class Form_Backup_Db_Attemper : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_Attemper_Name;
		private System.Windows.Forms.CheckBox cb_Start;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Disabled, so its text changes only through Load, rb_Repeat_CheckedChanged and the change
		/// button, never by typing.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtb_Attemper;
		private System.Windows.Forms.Button bt_Attemper_Update;
		private System.Windows.Forms.RadioButton rb_Agent;
		private System.Windows.Forms.RadioButton rb_CPU;
		private System.Windows.Forms.RadioButton rb_One;
		private System.Windows.Forms.RadioButton rb_Repeat;
		/// <summary>
		/// Its date and the three time pickers make up the one-time string built in bt_OK_Click.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtp_One;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.NumericUpDown nud_Hour;
		private System.Windows.Forms.NumericUpDown nud_Minute;
		private System.Windows.Forms.NumericUpDown nud_Second;
		private System.Windows.Forms.Label lb_Day;
		private System.Windows.Forms.Label lb_Time;
		private System.Windows.Forms.Label lb_Hour;
		private System.Windows.Forms.Label lb_Minute;
		private System.Windows.Forms.Label lb_Second;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the repeat description while another start type is selected, so it can be put back
        /// when Repeat is checked again.
        /// </summary>
        private string attemper_set = "";

        /// <summary>
        /// Stays empty until OK is clicked; closing with Cancel does not touch it.
        /// </summary>
        private string attemperText = "";
        /// <summary>
        /// The schedule chosen by OK, as the backup dialog shows it.
        /// </summary>
        public string AttemperText
        {
            get { return attemperText; }
        }

		public Form_Backup_Db_Attemper()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Attemper_Name = new System.Windows.Forms.TextBox();
            this.cb_Start = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_Second = new System.Windows.Forms.Label();
            this.nud_Second = new System.Windows.Forms.NumericUpDown();
            this.nud_Minute = new System.Windows.Forms.NumericUpDown();
            this.nud_Hour = new System.Windows.Forms.NumericUpDown();
            this.lb_Minute = new System.Windows.Forms.Label();
            this.lb_Hour = new System.Windows.Forms.Label();
            this.lb_Time = new System.Windows.Forms.Label();
            this.lb_Day = new System.Windows.Forms.Label();
            this.bt_Attemper_Update = new System.Windows.Forms.Button();
            this.rtb_Attemper = new System.Windows.Forms.RichTextBox();
            this.dtp_One = new System.Windows.Forms.DateTimePicker();
            this.rb_Repeat = new System.Windows.Forms.RadioButton();
            this.rb_One = new System.Windows.Forms.RadioButton();
            this.rb_CPU = new System.Windows.Forms.RadioButton();
            this.rb_Agent = new System.Windows.Forms.RadioButton();
            this.bt_Help = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Second)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Hour)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "调度名称：";
            // 
            // tb_Attemper_Name
            // 
            this.tb_Attemper_Name.Location = new System.Drawing.Point(96, 12);
            this.tb_Attemper_Name.Name = "tb_Attemper_Name";
            this.tb_Attemper_Name.Size = new System.Drawing.Size(248, 22);
            this.tb_Attemper_Name.TabIndex = 1;
            this.tb_Attemper_Name.Text = "";
            // 
            // cb_Start
            // 
            this.cb_Start.Checked = true;
            this.cb_Start.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_Start.Font = new System.Drawing.Font("Verdana", 8F);
            this.cb_Start.Location = new System.Drawing.Point(352, 16);
            this.cb_Start.Name = "cb_Start";
            this.cb_Start.Size = new System.Drawing.Size(48, 16);
            this.cb_Start.TabIndex = 2;
            this.cb_Start.Text = "启用";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lb_Second);
            this.groupBox1.Controls.Add(this.nud_Second);
            this.groupBox1.Controls.Add(this.nud_Minute);
            this.groupBox1.Controls.Add(this.nud_Hour);
            this.groupBox1.Controls.Add(this.lb_Minute);
            this.groupBox1.Controls.Add(this.lb_Hour);
            this.groupBox1.Controls.Add(this.lb_Time);
            this.groupBox1.Controls.Add(this.lb_Day);
            this.groupBox1.Controls.Add(this.bt_Attemper_Update);
            this.groupBox1.Controls.Add(this.rtb_Attemper);
            this.groupBox1.Controls.Add(this.dtp_One);
            this.groupBox1.Controls.Add(this.rb_Repeat);
            this.groupBox1.Controls.Add(this.rb_One);
            this.groupBox1.Controls.Add(this.rb_CPU);
            this.groupBox1.Controls.Add(this.rb_Agent);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8F);
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 216);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "调度类型";
            // 
            // lb_Second
            // 
            this.lb_Second.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Second.Location = new System.Drawing.Point(432, 90);
            this.lb_Second.Name = "lb_Second";
            this.lb_Second.Size = new System.Drawing.Size(16, 16);
            this.lb_Second.TabIndex = 16;
            this.lb_Second.Text = "秒";
            // 
            // nud_Second
            // 
            this.nud_Second.Location = new System.Drawing.Point(392, 88);
            this.nud_Second.Maximum = new decimal(new int[] {
																59,
																0,
																0,
																0});
            this.nud_Second.Name = "nud_Second";
            this.nud_Second.Size = new System.Drawing.Size(38, 20);
            this.nud_Second.TabIndex = 15;
            // 
            // nud_Minute
            // 
            this.nud_Minute.Location = new System.Drawing.Point(336, 88);
            this.nud_Minute.Maximum = new decimal(new int[] {
																59,
																0,
																0,
																0});
            this.nud_Minute.Name = "nud_Minute";
            this.nud_Minute.Size = new System.Drawing.Size(38, 20);
            this.nud_Minute.TabIndex = 14;
            // 
            // nud_Hour
            // 
            this.nud_Hour.Location = new System.Drawing.Point(280, 88);
            this.nud_Hour.Maximum = new decimal(new int[] {
															  23,
															  0,
															  0,
															  0});
            this.nud_Hour.Name = "nud_Hour";
            this.nud_Hour.Size = new System.Drawing.Size(38, 20);
            this.nud_Hour.TabIndex = 13;
            // 
            // lb_Minute
            // 
            this.lb_Minute.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Minute.Location = new System.Drawing.Point(376, 90);
            this.lb_Minute.Name = "lb_Minute";
            this.lb_Minute.Size = new System.Drawing.Size(16, 16);
            this.lb_Minute.TabIndex = 12;
            this.lb_Minute.Text = "分";
            // 
            // lb_Hour
            // 
            this.lb_Hour.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Hour.Location = new System.Drawing.Point(320, 90);
            this.lb_Hour.Name = "lb_Hour";
            this.lb_Hour.Size = new System.Drawing.Size(16, 16);
            this.lb_Hour.TabIndex = 10;
            this.lb_Hour.Text = "时";
            // 
            // lb_Time
            // 
            this.lb_Time.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Time.Location = new System.Drawing.Point(248, 92);
            this.lb_Time.Name = "lb_Time";
            this.lb_Time.Size = new System.Drawing.Size(28, 16);
            this.lb_Time.TabIndex = 9;
            this.lb_Time.Text = "时间";
            // 
            // lb_Day
            // 
            this.lb_Day.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Day.Location = new System.Drawing.Point(104, 92);
            this.lb_Day.Name = "lb_Day";
            this.lb_Day.Size = new System.Drawing.Size(28, 16);
            this.lb_Day.TabIndex = 8;
            this.lb_Day.Text = "日期";
            // 
            // bt_Attemper_Update
            // 
            this.bt_Attemper_Update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Attemper_Update.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_Attemper_Update.Location = new System.Drawing.Point(376, 152);
            this.bt_Attemper_Update.Name = "bt_Attemper_Update";
            this.bt_Attemper_Update.Size = new System.Drawing.Size(72, 22);
            this.bt_Attemper_Update.TabIndex = 6;
            this.bt_Attemper_Update.Text = "更改设置";
            this.bt_Attemper_Update.Click += new System.EventHandler(this.bt_Attemper_Update_Click);
            // 
            // rtb_Attemper
            // 
            this.rtb_Attemper.Enabled = false;
            this.rtb_Attemper.Location = new System.Drawing.Point(40, 152);
            this.rtb_Attemper.Name = "rtb_Attemper";
            this.rtb_Attemper.Size = new System.Drawing.Size(328, 48);
            this.rtb_Attemper.TabIndex = 5;
            this.rtb_Attemper.Text = "";
            // 
            // dtp_One
            // 
            this.dtp_One.Location = new System.Drawing.Point(136, 88);
            this.dtp_One.Name = "dtp_One";
            this.dtp_One.Size = new System.Drawing.Size(112, 20);
            this.dtp_One.TabIndex = 4;
            // 
            // rb_Repeat
            // 
            this.rb_Repeat.Checked = true;
            this.rb_Repeat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_Repeat.Font = new System.Drawing.Font("Verdana", 8F);
            this.rb_Repeat.Location = new System.Drawing.Point(24, 120);
            this.rb_Repeat.Name = "rb_Repeat";
            this.rb_Repeat.Size = new System.Drawing.Size(96, 24);
            this.rb_Repeat.TabIndex = 3;
            this.rb_Repeat.TabStop = true;
            this.rb_Repeat.Text = "定时反复启动";
            this.rb_Repeat.CheckedChanged += new System.EventHandler(this.rb_Repeat_CheckedChanged);
            // 
            // rb_One
            // 
            this.rb_One.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_One.Font = new System.Drawing.Font("Verdana", 8F);
            this.rb_One.Location = new System.Drawing.Point(24, 88);
            this.rb_One.Name = "rb_One";
            this.rb_One.Size = new System.Drawing.Size(48, 24);
            this.rb_One.TabIndex = 2;
            this.rb_One.Text = "一次";
            this.rb_One.CheckedChanged += new System.EventHandler(this.rb_One_CheckedChanged);
            // 
            // rb_CPU
            // 
            this.rb_CPU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_CPU.Font = new System.Drawing.Font("Verdana", 8F);
            this.rb_CPU.Location = new System.Drawing.Point(24, 56);
            this.rb_CPU.Name = "rb_CPU";
            this.rb_CPU.Size = new System.Drawing.Size(128, 24);
            this.rb_CPU.TabIndex = 1;
            this.rb_CPU.Text = "当 CPU 闲置时启动";
            // 
            // rb_Agent
            // 
            this.rb_Agent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_Agent.Font = new System.Drawing.Font("Verdana", 8F);
            this.rb_Agent.Location = new System.Drawing.Point(24, 24);
            this.rb_Agent.Name = "rb_Agent";
            this.rb_Agent.Size = new System.Drawing.Size(200, 24);
            this.rb_Agent.TabIndex = 0;
            this.rb_Agent.Text = "SQL Server 代理启动时自动启动";
            // 
            // bt_Help
            // 
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_Help.Location = new System.Drawing.Point(408, 264);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new System.Drawing.Size(64, 22);
            this.bt_Help.TabIndex = 4;
            this.bt_Help.Text = "帮 助";
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_Cancel.Location = new System.Drawing.Point(336, 264);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
            this.bt_Cancel.TabIndex = 5;
            this.bt_Cancel.Text = "取 消";
            // 
            // bt_OK
            // 
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_OK.Location = new System.Drawing.Point(264, 264);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(64, 22);
            this.bt_OK.TabIndex = 6;
            this.bt_OK.Text = "确 定";
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // Form_Backup_Db_Attemper
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 15);
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(482, 295);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Help);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cb_Start);
            this.Controls.Add(this.tb_Attemper_Name);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Backup_Db_Attemper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调度类型设置";
            this.Load += new System.EventHandler(this.Form_Backup_Db_Attemper_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Second)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Hour)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// 加载
        /// </summary>
        private void Form_Backup_Db_Attemper_Load(object sender, System.EventArgs e)
        {
            // Load runs after InitializeComponent, so these values replace the designer defaults;
            // the date and time controls start disabled because Repeat, not One, is checked.
            this.tb_Attemper_Name.Text = "第1调度";
            this.lb_Day.Enabled = false;
            this.dtp_One.Enabled = false;
            this.lb_Time.Enabled = false;
            this.nud_Hour.Enabled = false;
            this.lb_Hour.Enabled = false;
            this.nud_Minute.Enabled = false;
            this.lb_Minute.Enabled = false;
            this.nud_Second.Enabled = false;
            // Hours are 0 to 23 and minutes and seconds 0 to 59, so these values always fit the
            // pickers' Maximum settings; a value outside the range would throw.
            this.nud_Hour.Value = Convert.ToInt32(DateTime.Now.TimeOfDay.Hours);
            this.nud_Minute.Value = Convert.ToInt32(DateTime.Now.TimeOfDay.Minutes);
            this.nud_Second.Value = Convert.ToInt32(DateTime.Now.TimeOfDay.Seconds);

            this.rtb_Attemper.ForeColor = System.Drawing.Color.Black;
            // rb_Repeat is checked in InitializeComponent before its handler is attached, so the
            // starting repeat text has to be set here.
            this.rtb_Attemper.Text = "每 1 周在 星期日 发生，时间为 0:00:00 ";
        }

        /// <summary>
        /// 一次的复选框状态
        /// </summary>
        private void rb_One_CheckedChanged(object sender, System.EventArgs e)
        {
            // Radio buttons in one group raise CheckedChanged both when checked and when
            // unchecked, so this branch also disables the date and time controls when another type
            // is picked.
            if (this.rb_One.Checked)
            {
                this.lb_Day.Enabled = true;
                this.dtp_One.Enabled = true;
                this.lb_Time.Enabled = true;
                this.nud_Hour.Enabled = true;
                this.lb_Hour.Enabled = true;
                this.nud_Minute.Enabled = true;
                this.lb_Minute.Enabled = true;
                this.nud_Second.Enabled = true;
                this.lb_Second.Enabled = true;
            }
            else
            {
                this.lb_Day.Enabled = false;
                this.dtp_One.Enabled = false;
                this.lb_Time.Enabled = false;
                this.nud_Hour.Enabled = false;
                this.lb_Hour.Enabled = false;
                this.nud_Minute.Enabled = false;
                this.lb_Minute.Enabled = false;
                this.nud_Second.Enabled = false;
                this.lb_Second.Enabled = false;
            }
        }

        /// <summary>
        /// 反复的设置
        /// </summary>
        private void rb_Repeat_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rb_Repeat.Checked)
            {
                // attemper_set starts empty, but Repeat starts checked, so the first uncheck fills
                // it before anything is restored; picking CPU and then Repeat again brings back
                // the Load text.
                this.rtb_Attemper.Text = attemper_set;
                // The change button is enabled only while Repeat is on, so a DateSet result can
                // land in the box only then.
                this.bt_Attemper_Update.Enabled = true;
            }
            else
            {
                // Save the text before clearing it; this saved copy is the only one kept while
                // Repeat is off.
                attemper_set = this.rtb_Attemper.Text;
                this.rtb_Attemper.Text = "";
                this.bt_Attemper_Update.Enabled = false;
            }
        }

        /// <summary>
        /// 更改设置
        /// </summary>
        private void bt_Attemper_Update_Click(object sender, System.EventArgs e)
        {
            // A new dialog is made on each click; if it is canceled, the box keeps its previous
            // text.
            Form_Backup_Db_DateSet dateset = new Form_Backup_Db_DateSet();
            // Modal with this form as owner, so the schedule dialog stays blocked until it closes.
            if (dateset.ShowDialog(this) == DialogResult.OK)
                this.rtb_Attemper.Text = dateset.AttemperText;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void bt_OK_Click(object sender, System.EventArgs e)
        {
            // Buttons are tested in the order Repeat, One, CPU, with the final else covering
            // Agent. For One, the date uses yyyy-M-d with no zero padding, the hour is unpadded
            // and the minute and second get two digits, so the pickers at 9, 5 and 7 give 9:05:07.
            // For CPU and Agent the button's own label text becomes the result.
            if (this.rb_Repeat.Checked)
                attemperText = this.rtb_Attemper.Text;
            else if (this.rb_One.Checked)
                attemperText = "在 " + this.dtp_One.Value.ToString("yyyy-M-d") + " 的 " + this.nud_Hour.Value + ":" + this.nud_Minute.Value.ToString("00") + ":" + this.nud_Second.Value.ToString("00") + " 发生";
            else if (this.rb_CPU.Checked)
                attemperText = this.rb_CPU.Text;
            else
                attemperText = this.rb_Agent.Text;
            // bt_OK has no DialogResult set in the designer, so this assignment is what closes the
            // modal form and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
	}
}
