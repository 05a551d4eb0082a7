/*
 * Shows a small dialog that moves a Windows Forms DataGrid to a row the user types. The
 * constructor shows the current row and the row count. OK unselects the grid's current row, moves
 * to the typed row, selects it and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonETL
{
	/// <summary>
	/// Form_GridEdit_ToRow 的摘要说明。
	/// </summary>
	public class Form_GridEdit_ToRow : System.Windows.Forms.Form
	{
        private Label lb_ToRow;
        private TextBox tb_GridEdit_ToRow;
        private Label lb_Of;
        private Label lb_RowCount;
        private Button bt_Cancel;
        private Button bt_OK;
        /// <summary>
        /// The grid being moved, kept as object and cast to DataGrid on OK, so any other type fails
        /// there.
        /// </summary>
        private object obj;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
        private System.ComponentModel.Container components = null;

		public Form_GridEdit_ToRow( object obj, int currentRow, int rowCount)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            this.obj = obj;
            this.tb_GridEdit_ToRow.Text = currentRow.ToString();
            this.lb_RowCount.Text   = rowCount.ToString();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.lb_ToRow = new System.Windows.Forms.Label();
            this.tb_GridEdit_ToRow = new System.Windows.Forms.TextBox();
            this.lb_Of = new System.Windows.Forms.Label();
            this.lb_RowCount = new System.Windows.Forms.Label();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_ToRow
            // 
            this.lb_ToRow.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_ToRow.Location = new System.Drawing.Point(16, 20);
            this.lb_ToRow.Name = "lb_ToRow";
            this.lb_ToRow.Size = new System.Drawing.Size(56, 16);
            this.lb_ToRow.TabIndex = 0;
            this.lb_ToRow.Text = "跳到行：";
            // 
            // tb_GridEdit_ToRow
            // 
            this.tb_GridEdit_ToRow.Location = new System.Drawing.Point(72, 16);
            this.tb_GridEdit_ToRow.Name = "tb_GridEdit_ToRow";
            this.tb_GridEdit_ToRow.Size = new System.Drawing.Size(104, 21);
            this.tb_GridEdit_ToRow.TabIndex = 1;
            this.tb_GridEdit_ToRow.Text = "";
            // 
            // lb_Of
            // 
            this.lb_Of.Location = new System.Drawing.Point(184, 20);
            this.lb_Of.Name = "lb_Of";
            this.lb_Of.Size = new System.Drawing.Size(24, 16);
            this.lb_Of.TabIndex = 2;
            this.lb_Of.Text = "OF";
            // 
            // lb_RowCount
            // 
            this.lb_RowCount.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_RowCount.Location = new System.Drawing.Point(208, 20);
            this.lb_RowCount.Name = "lb_RowCount";
            this.lb_RowCount.Size = new System.Drawing.Size(64, 16);
            this.lb_RowCount.TabIndex = 3;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Cancel.Location = new System.Drawing.Point(168, 56);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(64, 20);
            this.bt_Cancel.TabIndex = 4;
            this.bt_Cancel.Text = "取 消";
            // 
            // bt_OK
            // 
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_OK.Location = new System.Drawing.Point(88, 56);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(64, 20);
            this.bt_OK.TabIndex = 5;
            this.bt_OK.Text = "确 定";
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // Form_GridEdit_ToRow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(298, 87);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.lb_RowCount);
            this.Controls.Add(this.lb_Of);
            this.Controls.Add(this.tb_GridEdit_ToRow);
            this.Controls.Add(this.lb_ToRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_GridEdit_ToRow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "跳到行...";
            this.ResumeLayout(false);
        }
		#endregion

        private void bt_OK_Click(object sender, System.EventArgs e)
        {
            try
            {
                ((System.Windows.Forms.DataGrid)this.obj).UnSelect(((System.Windows.Forms.DataGrid)this.obj).CurrentRowIndex);
                ((System.Windows.Forms.DataGrid)this.obj).CurrentRowIndex = (System.Convert.ToInt32(this.tb_GridEdit_ToRow.Text) - 1);
                ((System.Windows.Forms.DataGrid)this.obj).Select(System.Convert.ToInt32(this.tb_GridEdit_ToRow.Text) - 1);
                // Runs only if all three grid calls succeed.
                this.Close();
            }
            catch (System.Exception)
            {
                // Any exception, from bad text, an out-of-range row or the cast, ends here and
                // leaves the dialog open.
                System.Windows.Forms.MessageBox.Show("输入格式不正确或者超出最大行数！", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
		}
}
