/*
 * Sets up a test form that pairs a text box with a read-only line-number gutter and shows a
 * one-row grid styled with three rich-text columns. The constructor adds a vertical scroll bar to
 * each text box and wires their Scroll events so each bar copies its value to the other and
 * forwards the event to the opposite box. When the text changes, the gutter is rebuilt from
 * NumberLines whenever the line count moves, with textlines holding the last count seen. On load,
 * a one-row table is bound to the grid after ObjList_TableStyle applies a style that matches it by
 * table name.
 */
namespace DBAdmin_Oracle
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using CommonLib;


	/// <summary>
	/// Summary description for Form_Test.
	/// </summary>
	public class Form_Test : System.Windows.Forms.Form
	{
		private DataTable obj = new DataTable("obj1");
		private System.Windows.Forms.ImageList imageList1;
		private CommonLib.newRichTextBox rtb_Text;
		private System.Data.DataSet objset = new DataSet();
		private System.Windows.Forms.Panel panel1;
		private CommonLib.newRichTextBox rtb_Number;
		private System.Windows.Forms.VScrollBar vsb_Number;
		private System.Windows.Forms.VScrollBar vsb_Text;
		/// <summary>
		/// Line count of rtb_Text at the last gutter rebuild; the TextChanged handler compares
		/// against it to decide whether to renumber.
		/// </summary>
		private int textlines = 0;
		private string driver;
		private string database;
		private string user;
		private System.Data.IDbConnection connection;
		private SQL_Form_Init forminit;
		private System.ComponentModel.IContainer components;
		private CommonLib.newDataGrid dataGrid1;

		public Form_Test(string driver, System.Data.IDbConnection connection, string database, string user)
		{
			InitializeComponent();

			this.driver = driver;
			this.database = database;
			this.user = user;
			this.connection = connection;

			forminit = new SQL_Form_Init();
			rtb_Text.SelectionIndent = 42;

			rtb_Number.Cursor = Cursors.Default;
			rtb_Number.SelectionColor = System.Drawing.Color.MediumTurquoise;
			rtb_Number.ForeColor = System.Drawing.Color.MediumTurquoise;

			vsb_Number = new VScrollBar();
			rtb_Number.Controls.Add(vsb_Number);
			vsb_Number.Dock = DockStyle.Left;
			vsb_Number.TabIndex = 6;

			vsb_Text = new VScrollBar();
			rtb_Text.Controls.Add(vsb_Text);
			vsb_Text.Dock = DockStyle.Right;
			vsb_Text.TabIndex = 5;

			foreach(Control item in rtb_Text.Controls)
			{
				if(item.GetType().Name == "VScrollBar")
				{
					vsb_Text = (VScrollBar)item;
					break;
				}
			}
			foreach(Control item in rtb_Number.Controls)
			{
				if(item.GetType().Name == "VScrollBar")
				{
					vsb_Number = (VScrollBar)item;
					break;
				}
			}
			// Each bar's Scroll handler writes into the other bar's Value, so both fields must be
			// assigned before these subscriptions.
			vsb_Number.Scroll +=new ScrollEventHandler(vsb_Number_Scroll);
			vsb_Text.Scroll +=new ScrollEventHandler(vsb_Text_Scroll);

		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form_Test));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.dataGrid1 = new CommonLib.newDataGrid();
			this.rtb_Text = new CommonLib.newRichTextBox();
			this.rtb_Number = new CommonLib.newRichTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(20, 20);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.Size = new System.Drawing.Size(364, 252);
			this.dataGrid1.TabIndex = 1;
			this.dataGrid1.Click += new System.EventHandler(this.dataGrid1_Click);
			this.dataGrid1.Scroll += new System.EventHandler(this.dataGrid1_Scroll);
			// 
			// rtb_Text
			// 
			this.rtb_Text.Location = new System.Drawing.Point(488, 8);
			this.rtb_Text.Name = "rtb_Text";
			this.rtb_Text.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
			this.rtb_Text.Size = new System.Drawing.Size(216, 104);
			this.rtb_Text.TabIndex = 1;
			this.rtb_Text.Text = "";
			this.rtb_Text.WordWrap = false;
			this.rtb_Text.VScroll += new System.EventHandler(this.rtb_Text_VScroll);
			this.rtb_Text.TextChanged += new System.EventHandler(this.rtb_Text_TextChanged);
			// 
			// rtb_Number
			// 
			this.rtb_Number.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtb_Number.ForeColor = System.Drawing.Color.MediumTurquoise;
			this.rtb_Number.Location = new System.Drawing.Point(0, 8);
			this.rtb_Number.Name = "rtb_Number";
			this.rtb_Number.ReadOnly = true;
			this.rtb_Number.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.rtb_Number.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.rtb_Number.Size = new System.Drawing.Size(39, 64);
			this.rtb_Number.TabIndex = 3;
			this.rtb_Number.Text = "";
			this.rtb_Number.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtb_Number_MouseDown);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.PaleTurquoise;
			this.panel1.Controls.Add(this.rtb_Number);
			this.panel1.ForeColor = System.Drawing.Color.Red;
			this.panel1.Location = new System.Drawing.Point(496, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(40, 85);
			this.panel1.TabIndex = 4;
			// 
			// Form_Test
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(712, 405);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.rtb_Text);
			this.Controls.Add(this.dataGrid1);
			this.Name = "Form_Test";
			this.Text = "Form_Test";
			this.Load += new System.EventHandler(this.Form_Test_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The table name and the column names Debug, Number and Text must equal the MappingNames
		/// used in ObjList_TableStyle, and the style is added before DataSource is set so the grid
		/// uses it when binding.
		/// </summary>
		private void Form_Test_Load(object sender, System.EventArgs e)
		{
			DataTable table = new DataTable("TextTable");
			DataColumn column1 = new DataColumn("Debug");
			DataColumn column2 = new DataColumn("Number");
			DataColumn column3 = new DataColumn("Text");
			
			table.Columns.Add(column1);
			table.Columns.Add(column2);
			table.Columns.Add(column3);
			DataRow row = table.NewRow();
			row[0] = "";
			row[1] = "1";
			row[2] = "";
			
			table.Rows.Add(row);
			ObjList_TableStyle(dataGrid1,"TextTable");
			dataGrid1.DataSource = table;
		}

		private void rtb_Text_TextChanged(object sender, System.EventArgs e)
		{

			// Emptying the box resets the gutter to a lone "1" and the stored count to 0.
			if(rtb_Text.Text == "")
			{
				rtb_Number.Text = "1";
				textlines = 0;
			}
			else if(rtb_Text.Lines.Length > textlines)
			{
				// A single line does not rebuild the gutter, so typing the first characters leaves
				// textlines at 0; pressing Enter then gives 2 > 0, the gutter becomes "1\r2" and
				// textlines becomes 2.
				if(rtb_Text.Lines.Length != 1)
				{
					// The gutter is rebuilt with one number per text line, so a paste of several
					// lines numbers each of them.
					rtb_Number.Text = NumberLines(rtb_Text.Lines.Length);
           			textlines = rtb_Text.Lines.Length;
				}
			}
			else if(rtb_Text.Lines.Length < textlines)
			{
			  // Removing lines shrinks the gutter, e.g. going from 3 lines to 2 rebuilds it as
			  // "1\r2".
			  rtb_Number.Text = NumberLines(rtb_Text.Lines.Length);
			  textlines = rtb_Text.Lines.Length;
			}
		}

		/// <summary>
		/// Joins 1 to count with carriage returns, e.g. count 3 gives "1\r2\r3"; a count of 0 or 1
		/// still yields "1", so the gutter is never blank.
		/// </summary>
		private string NumberLines(int count)
		{
			string numbers = "1";
			for(int n = 2; n <= count; n++)
				numbers = numbers + "\r" + n.ToString();
			return numbers;
		}

		private void rtb_Number_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicks on the read-only gutter hand focus back to the text box.
			this.rtb_Text.Focus();
			this.rtb_Text.Select();
		}

		private void vsb_Text_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Copies the text bar's position to the gutter bar and passes the same event arguments
			// to the gutter box's newRichTextVScrolled; vsb_Number_Scroll does the reverse.
			vsb_Number.Value = vsb_Text.Value;
			rtb_Number.newRichTextVScrolled(e);
		}

		private void vsb_Number_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			vsb_Text.Value = vsb_Number.Value;
			rtb_Text.newRichTextVScrolled(e);
		}

		private void rtb_Text_VScroll(object sender, System.EventArgs e)
		{
			foreach(Control item in this.rtb_Number.Controls)
			{
				if(item.GetType().Name == "VScrollBar")
				{
					break;
				}
			}
		}

		public void ObjList_TableStyle(DataGrid datagrid, string tablename)
		{
	    
			DataGridTableStyle DataGridTableStyle1 = new DataGridTableStyle();
			DataGridTableStyle1.AlternatingBackColor = Color.Moccasin;
			DataGridTableStyle1.SelectionBackColor = Color.DodgerBlue;
			// Each row is as tall as the whole grid, so the single row created on load fills it.
			DataGridTableStyle1.PreferredRowHeight =  datagrid.Height;
			DataGridTableStyle1.ColumnHeadersVisible = false;
			DataGridTableStyle1.RowHeadersVisible = false; 
			// The style applies only to a bound table whose TableName equals tablename.
			DataGridTableStyle1.MappingName = tablename;	
			DataGridTableStyle1.GridLineColor = System.Drawing.Color.MediumTurquoise;

			DataGridRichTextBoxColumn  datagridtbcolumn = new DataGridRichTextBoxColumn();
			datagridtbcolumn.MappingName = "Debug";
			datagridtbcolumn.HeaderText = "Debug";
			datagridtbcolumn.Width = 20;
			datagridtbcolumn.Enabled = false;
			datagridtbcolumn.BorderStyle = System.Windows.Forms.BorderStyle.None;
			datagridtbcolumn.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));

			DataGridRichTextBoxColumn  datagridtbcolumn2 = new DataGridRichTextBoxColumn();
			datagridtbcolumn2.MappingName = "Number";
			datagridtbcolumn2.HeaderText = "Number";
			datagridtbcolumn2.Width = 20;
			datagridtbcolumn2.Enabled = false;
			datagridtbcolumn2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			datagridtbcolumn2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));

			DataGridRichTextBoxColumn  datagridtbcolumn3 = new DataGridRichTextBoxColumn();
			datagridtbcolumn3.MappingName = "Text";
			datagridtbcolumn3.HeaderText = "Text";
			datagridtbcolumn3.Width = 300;
			datagridtbcolumn3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			datagridtbcolumn3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));


			DataGridTableStyle1.GridColumnStyles.Add(datagridtbcolumn);
			DataGridTableStyle1.GridColumnStyles.Add(datagridtbcolumn2);
			DataGridTableStyle1.GridColumnStyles.Add(datagridtbcolumn3);
			// Clearing first leaves exactly one style on the grid, so calling this again replaces
			// the old style instead of adding a second one for the same table name.
			datagrid.TableStyles.Clear();
			datagrid.TableStyles.Add(DataGridTableStyle1);

		}

		private void dataGrid1_Scroll(object sender, System.EventArgs e)
		{
		}

		private void dataGrid1_Click(object sender, System.EventArgs e)
		{
		}

	}
}
