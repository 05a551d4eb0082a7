/*
 * Edits one Web Service function entry in the shared XML metadata and lets its methods be tried
 * out. The constructor builds a method table and a parameter table, linked only by the method name
 * that each parameter row carries, binds them to two grids and, in update mode, fills them from
 * the webfuncItem whose name matches the selected tree node. Apply turns the tables and text
 * fields back into XML, saves the document through InitEtlObject and keeps the tree node in step.
 * In create mode it then switches to update, so later applies edit the same entry. The test tab
 * builds one input table per tab, sends each as XML to the chosen method through WebServiceInvoke,
 * checks the reply against DataCheck.xsd and shows it as a table. OK runs Apply and closes only
 * when the saved flag shows that it succeeded.
 */
namespace CommonETL
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;
	using System.Xml;

	/// <summary>
	/// Dialog that creates or edits one webfuncItem under root/func/webfunc in xmldoc, keeps the
	/// function tree in step with it, and can call the service with test tables.
	/// </summary>
	public class Form_Acount_Web : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Func_OK;
		private System.Windows.Forms.Button bt_Func_Apply;
		private System.Windows.Forms.Button bt_Func_Cancel;
		private System.Windows.Forms.TabControl tc_Func;
		private System.Windows.Forms.Label lb_Web_Url;
		private System.Windows.Forms.Label lb_Web_Name;
		private System.Windows.Forms.Label lb_Web_Language;
		private System.Windows.Forms.TextBox tb_Url;
		private System.Windows.Forms.TextBox tb_Web_Name;
		private System.Windows.Forms.ComboBox cbb_Web_Language;
		private System.Windows.Forms.GroupBox gb_Web_Method;
		private System.Windows.Forms.GroupBox gb_Web_Para;
		private System.Windows.Forms.Button bt_Web_Add_Para;
		private System.Windows.Forms.Button bt_Web_Del_Para;
		private System.Windows.Forms.Button bt_Web_Add_Method;
		private System.Windows.Forms.Button bt_Web_Del_Method;
		/// <summary>
		/// Holds the method and parameter tables. Every lookup goes through the table names 方法 and
		/// 参数, so renaming a table means changing each ds1.Tables index in this form.
		/// </summary>
		private System.Data.DataSet ds1;
		private System.Data.DataTable webmethod;
		private System.Data.DataTable webpara;
		/// <summary>
		/// Used only by the constructor, to give the method and parameter grids their table styles.
		/// </summary>
		private ETL_Form_Init etlinit;
		/// <summary>
		/// This is the caller's document object itself, so every node this form adds or edits is
		/// already in the caller's document before Save writes it to disk.
		/// </summary>
		private XmlDocument xmldoc;
		/// <summary>
		/// This is the caller's tree. In update mode its selected node's text names the entry to
		/// edit; in create mode the selected node becomes the parent of the new entry's node.
		/// </summary>
		private System.Windows.Forms.TreeView ETLObject;
		private System.Windows.Forms.Label lb_Method_Name;
		private System.Windows.Forms.Label lb_Return_Type;
		private System.Windows.Forms.DataGrid dg_Method;
		private System.Windows.Forms.DataGrid dg_Para;
		private System.Windows.Forms.Label lb_Para_Type;
		private System.Windows.Forms.TextBox tb_Para_Name;
		private System.Windows.Forms.Label lb_Para_Name;
		private System.Windows.Forms.ComboBox cbb_Para_Type;
		private System.Windows.Forms.TextBox tb_Method_Name;
		private System.Windows.Forms.GroupBox gb_Web;
		private System.Windows.Forms.RichTextBox rtb_Desc;
		private System.Windows.Forms.TabPage tp_Attr;
		private System.Windows.Forms.TabPage tp_Desc;
		private System.Windows.Forms.TextBox tb_Name;
		private System.Windows.Forms.Label lb_Name;
		private System.Windows.Forms.TabPage tp_Test;
		private System.Windows.Forms.DataGrid dg_In;
		private System.Windows.Forms.DataGrid dg_Out;
		private System.Windows.Forms.Button bt_In;
		private System.Windows.Forms.Button bt_Test;
		private System.Windows.Forms.ComboBox cb_Type;
		private System.Windows.Forms.TextBox tb_Default;
		private System.Windows.Forms.ComboBox cb_PK;
		private System.Windows.Forms.ComboBox cb_Unique;
		private System.Windows.Forms.ComboBox cb_IsNull;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tb_Col_Name;
		private System.Windows.Forms.NumericUpDown nud_Leng;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabControl tc_In;
		private System.Windows.Forms.TabPage tp_In0;
		private System.Windows.Forms.Button bt_In_Add;
		private System.Windows.Forms.Button bt_In_Del;
		private System.Windows.Forms.TabControl tc_Out;
		private System.Windows.Forms.TabPage tp_Out;
		private System.Windows.Forms.ComboBox cbb_Return_Type;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// "C" creates a new item; "U" updates the item named by the selected tree node.
		/// </summary>
		private string operatetype="C";
		/// <summary>
		/// True when the last apply saved the item.
		/// </summary>
		private bool saved=false;

		/// <summary>
		/// Only builds the controls. ds1, xmldoc, etlinit and ETLObject stay null, so the editing
		/// and test handlers need the three-argument constructor.
		/// </summary>
		public Form_Acount_Web()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// etlobj and dom are kept by reference. Apply acts only when operatetype is exactly "C" or
		/// "U".
		/// </summary>
		public Form_Acount_Web(System.Windows.Forms.TreeView etlobj,XmlDocument dom,string operate)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			//初始化Web Service类函数窗体界面
			etlinit = new ETL_Form_Init();

			// Setting the language combo to index 0 just below raises SelectedIndexChanged, which
			// fills the return and parameter type lists with the C# names before any row is
			// loaded.
			xmldoc = dom;

			//设置Web Service默认开发语言
			cbb_Web_Language.SelectedIndex = 0;

			//得到传入的函数类属性
			ETLObject = etlobj;
			operatetype = operate;
			ds1 = new System.Data.DataSet();
			// The method table holds the method name, then the return type, both stored as text.
			webmethod = new System.Data.DataTable("方法");
			DataColumn dc_m = new DataColumn("方法名");
			// Each column holds at most 250 characters; DataTable rejects a longer value with an
			// exception when it is stored.
			dc_m.MaxLength = 250;
			webmethod.Columns.Add(dc_m);
			DataColumn dc_r = new DataColumn("返回类型");
			dc_r.MaxLength = 250;
			webmethod.Columns.Add(dc_r);

			// The parameter table holds the owning method name, the parameter name and the
			// parameter type. The first column must equal a 方法名 value in the method table for
			// Apply to write the parameter under that method.
			webpara = new System.Data.DataTable("参数");
			DataColumn dc_me = new DataColumn("方法名");
			dc_me.MaxLength = 250;
			webpara.Columns.Add(dc_me);
			DataColumn dc_pn = new DataColumn("参数名");
			dc_pn.MaxLength = 250;
			webpara.Columns.Add(dc_pn);
			DataColumn dc_pt = new DataColumn("参数类型");
			dc_pt.MaxLength = 250;
			webpara.Columns.Add(dc_pt);

			ds1.Tables.Add(webmethod);
			ds1.Tables.Add(webpara);

			etlinit.WebMethod_TableStyle(dg_Method,ds1.Tables["方法"].TableName.ToString());
			etlinit.WebPara_TableStyle(dg_Para,ds1.Tables["参数"].TableName.ToString());

			dg_Method.DataSource = ds1.Tables["方法"];
			dg_Para.DataSource = ds1.Tables["参数"];
			// Under Mono a read-only grid whose list allows new rows ends the program when it gets
			// the focus while empty.
			ds1.Tables["方法"].DefaultView.AllowNew = false;
			ds1.Tables["参数"].DefaultView.AllowNew = false;

			// In update mode the selected tree node's text must equal the item's name attribute.
			if(operate.ToUpper().ToString() == "U")
			{
				// When no entry has that name, SelectSingleNode returns null and the next line
				// throws out of the constructor, so the form is not built.
				XmlNode xndataConfig = xmldoc.SelectSingleNode("root/func/webfunc/webfuncItem[@name="+XPathLiteral(ETLObject.SelectedNode.Text)+"]");

				tb_Name.Text = xndataConfig.Attributes["name"].Value;//Web Service Name

				// The url, webname, language and desc children must all exist; a missing one gives
				// a null node and the same kind of exception.
				tb_Url.Text = xndataConfig.SelectSingleNode("url").InnerText;
				tb_Web_Name.Text = xndataConfig.SelectSingleNode("webname").InnerText;
				// Setting Text on this drop-down list selects the matching entry, which raises
				// SelectedIndexChanged again and rebuilds both type lists for the stored language.
				cbb_Web_Language.Text = xndataConfig.SelectSingleNode("language").InnerText;
			
				XmlNodeList xnlmethod = xndataConfig.SelectNodes("methods/method");
				// The saved rows are added while the grids are unbound, as in bt_Web_Add_Method_Click.
				dg_Method.DataSource = null;
				dg_Para.DataSource = null;

				// Rows are added in document order, so methods and their parameters appear in the
				// grids in the order they were saved.
				foreach (XmlNode xn in xnlmethod)
				{
					DataRow dr= ds1.Tables["方法"].NewRow();
					dr[0] = xn.Attributes["name"].Value;
					dr[1] = xn.Attributes["returntype"].Value;
					ds1.Tables["方法"].Rows.Add(dr);

					// Every child of a method node is read as a parameter and must carry name and
					// datatype attributes.
					foreach (XmlNode xnpara in xn.ChildNodes)
					{
						DataRow drpara= ds1.Tables["参数"].NewRow();
						// The parameter row takes its method's name, because that name is the only
						// link between the two tables.
						drpara[0] = xn.Attributes["name"].Value;
						drpara[1] = xnpara.Attributes["name"].Value;
						drpara[2] = xnpara.Attributes["datatype"].Value;
						ds1.Tables["参数"].Rows.Add(drpara);
					}
				}
				dg_Method.DataSource = ds1.Tables["方法"];
				dg_Para.DataSource = ds1.Tables["参数"];
				// Selecting the first method gives CurrentRowIndex a valid row, so a parameter can
				// be added or a test run without clicking first.
				// Mono can select rows only once the grid has a handle; until then the current row is 0.
				if(((DataTable)dg_Method.DataSource).Rows.Count >0 && dg_Method.IsHandleCreated)
				{
					dg_Method.CurrentRowIndex  = 0;
					dg_Method.Select(0); 
				}
				rtb_Desc.Text = xndataConfig.SelectSingleNode("desc").InnerText;
			}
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
			this.bt_Func_OK = new System.Windows.Forms.Button();
			this.bt_Func_Apply = new System.Windows.Forms.Button();
			this.bt_Func_Cancel = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
			this.tc_Func = new System.Windows.Forms.TabControl();
			this.tp_Attr = new System.Windows.Forms.TabPage();
			this.gb_Web = new System.Windows.Forms.GroupBox();
			this.tb_Web_Name = new System.Windows.Forms.TextBox();
			this.tb_Url = new System.Windows.Forms.TextBox();
			this.lb_Web_Language = new System.Windows.Forms.Label();
			this.lb_Web_Name = new System.Windows.Forms.Label();
			this.lb_Web_Url = new System.Windows.Forms.Label();
			this.cbb_Web_Language = new System.Windows.Forms.ComboBox();
			this.gb_Web_Method = new System.Windows.Forms.GroupBox();
			this.dg_Method = new System.Windows.Forms.DataGrid();
			this.cbb_Return_Type = new System.Windows.Forms.ComboBox();
			this.lb_Return_Type = new System.Windows.Forms.Label();
			this.tb_Method_Name = new System.Windows.Forms.TextBox();
			this.lb_Method_Name = new System.Windows.Forms.Label();
			this.bt_Web_Add_Method = new System.Windows.Forms.Button();
			this.bt_Web_Del_Method = new System.Windows.Forms.Button();
			this.gb_Web_Para = new System.Windows.Forms.GroupBox();
			this.cbb_Para_Type = new System.Windows.Forms.ComboBox();
			this.lb_Para_Type = new System.Windows.Forms.Label();
			this.tb_Para_Name = new System.Windows.Forms.TextBox();
			this.lb_Para_Name = new System.Windows.Forms.Label();
			this.dg_Para = new System.Windows.Forms.DataGrid();
			this.bt_Web_Add_Para = new System.Windows.Forms.Button();
			this.bt_Web_Del_Para = new System.Windows.Forms.Button();
			this.tb_Name = new System.Windows.Forms.TextBox();
			this.lb_Name = new System.Windows.Forms.Label();
			this.tp_Desc = new System.Windows.Forms.TabPage();
			this.rtb_Desc = new System.Windows.Forms.RichTextBox();
			this.tp_Test = new System.Windows.Forms.TabPage();
			this.tc_Out = new System.Windows.Forms.TabControl();
			this.tp_Out = new System.Windows.Forms.TabPage();
			this.dg_Out = new System.Windows.Forms.DataGrid();
			this.bt_In_Del = new System.Windows.Forms.Button();
			this.bt_In_Add = new System.Windows.Forms.Button();
			this.tc_In = new System.Windows.Forms.TabControl();
			this.tp_In0 = new System.Windows.Forms.TabPage();
			this.dg_In = new System.Windows.Forms.DataGrid();
			this.cb_Type = new System.Windows.Forms.ComboBox();
			this.tb_Default = new System.Windows.Forms.TextBox();
			this.cb_PK = new System.Windows.Forms.ComboBox();
			this.cb_Unique = new System.Windows.Forms.ComboBox();
			this.cb_IsNull = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_Col_Name = new System.Windows.Forms.TextBox();
			this.nud_Leng = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.bt_Test = new System.Windows.Forms.Button();
			this.bt_In = new System.Windows.Forms.Button();
			this.tc_Func.SuspendLayout();
			this.tp_Attr.SuspendLayout();
			this.gb_Web.SuspendLayout();
			this.gb_Web_Method.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_Method)).BeginInit();
			this.gb_Web_Para.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_Para)).BeginInit();
			this.tp_Desc.SuspendLayout();
			this.tp_Test.SuspendLayout();
			this.tc_Out.SuspendLayout();
			this.tp_Out.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_Out)).BeginInit();
			this.tc_In.SuspendLayout();
			this.tp_In0.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_In)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_Leng)).BeginInit();
			this.SuspendLayout();
			// 
			// bt_Func_OK
			// 
			this.bt_Func_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Func_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.bt_Func_OK.Location = new System.Drawing.Point(296, 416);
			this.bt_Func_OK.Name = "bt_Func_OK";
			this.bt_Func_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_Func_OK.TabIndex = 9;
			this.bt_Func_OK.Text = "确 定";
			this.bt_Func_OK.Click += new System.EventHandler(this.bt_Func_OK_Click);
			// 
			// bt_Func_Apply
			// 
			this.bt_Func_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Func_Apply.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.bt_Func_Apply.Location = new System.Drawing.Point(440, 416);
			this.bt_Func_Apply.Name = "bt_Func_Apply";
			this.bt_Func_Apply.Size = new System.Drawing.Size(64, 22);
			this.bt_Func_Apply.TabIndex = 8;
			this.bt_Func_Apply.Text = "应 用";
			this.bt_Func_Apply.Click += new System.EventHandler(this.bt_Func_Apply_Click);
			// 
			// bt_Func_Cancel
			// 
			this.bt_Func_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Func_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Func_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.bt_Func_Cancel.Location = new System.Drawing.Point(368, 416);
			this.bt_Func_Cancel.Name = "bt_Func_Cancel";
			this.bt_Func_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Func_Cancel.TabIndex = 7;
			this.bt_Func_Cancel.Text = "取 消";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(512, 416);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 6;
			this.bt_Help.Text = "帮 助";
			// 
			// tc_Func
			// 
			this.tc_Func.Controls.Add(this.tp_Attr);
			this.tc_Func.Controls.Add(this.tp_Desc);
			this.tc_Func.Controls.Add(this.tp_Test);
			this.tc_Func.Location = new System.Drawing.Point(8, 8);
			this.tc_Func.Name = "tc_Func";
			this.tc_Func.SelectedIndex = 0;
			this.tc_Func.Size = new System.Drawing.Size(568, 400);
			this.tc_Func.TabIndex = 10;
			// 
			// tp_Attr
			// 
			this.tp_Attr.Controls.Add(this.gb_Web);
			this.tp_Attr.Controls.Add(this.gb_Web_Method);
			this.tp_Attr.Controls.Add(this.gb_Web_Para);
			this.tp_Attr.Controls.Add(this.tb_Name);
			this.tp_Attr.Controls.Add(this.lb_Name);
			this.tp_Attr.Location = new System.Drawing.Point(4, 21);
			this.tp_Attr.Name = "tp_Attr";
			this.tp_Attr.Size = new System.Drawing.Size(560, 375);
			this.tp_Attr.TabIndex = 0;
			this.tp_Attr.Text = " 属性";
			// 
			// gb_Web
			// 
			this.gb_Web.Controls.Add(this.tb_Web_Name);
			this.gb_Web.Controls.Add(this.tb_Url);
			this.gb_Web.Controls.Add(this.lb_Web_Language);
			this.gb_Web.Controls.Add(this.lb_Web_Name);
			this.gb_Web.Controls.Add(this.lb_Web_Url);
			this.gb_Web.Controls.Add(this.cbb_Web_Language);
			this.gb_Web.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gb_Web.Location = new System.Drawing.Point(8, 40);
			this.gb_Web.Name = "gb_Web";
			this.gb_Web.Size = new System.Drawing.Size(544, 104);
			this.gb_Web.TabIndex = 11;
			this.gb_Web.TabStop = false;
			this.gb_Web.Text = "Web Service";
			// 
			// tb_Web_Name
			// 
			this.tb_Web_Name.Location = new System.Drawing.Point(112, 48);
			this.tb_Web_Name.Name = "tb_Web_Name";
			this.tb_Web_Name.Size = new System.Drawing.Size(392, 21);
			this.tb_Web_Name.TabIndex = 4;
			this.tb_Web_Name.Text = "";
			// 
			// tb_Url
			// 
			this.tb_Url.Location = new System.Drawing.Point(112, 24);
			this.tb_Url.Name = "tb_Url";
			this.tb_Url.Size = new System.Drawing.Size(392, 21);
			this.tb_Url.TabIndex = 3;
			this.tb_Url.Text = "";
			// 
			// lb_Web_Language
			// 
			this.lb_Web_Language.Location = new System.Drawing.Point(32, 76);
			this.lb_Web_Language.Name = "lb_Web_Language";
			this.lb_Web_Language.Size = new System.Drawing.Size(72, 16);
			this.lb_Web_Language.TabIndex = 2;
			this.lb_Web_Language.Text = "开发语言：";
			// 
			// lb_Web_Name
			// 
			this.lb_Web_Name.Location = new System.Drawing.Point(32, 54);
			this.lb_Web_Name.Name = "lb_Web_Name";
			this.lb_Web_Name.Size = new System.Drawing.Size(56, 16);
			this.lb_Web_Name.TabIndex = 1;
			this.lb_Web_Name.Text = "服务名：";
			// 
			// lb_Web_Url
			// 
			this.lb_Web_Url.Location = new System.Drawing.Point(32, 28);
			this.lb_Web_Url.Name = "lb_Web_Url";
			this.lb_Web_Url.Size = new System.Drawing.Size(56, 16);
			this.lb_Web_Url.TabIndex = 0;
			this.lb_Web_Url.Text = "URL：";
			// 
			// cbb_Web_Language
			// 
			this.cbb_Web_Language.DisplayMember = "0";
			this.cbb_Web_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_Web_Language.Items.AddRange(new object[] {
																  "C#",
																  "Java"});
			this.cbb_Web_Language.Location = new System.Drawing.Point(112, 72);
			this.cbb_Web_Language.Name = "cbb_Web_Language";
			this.cbb_Web_Language.Size = new System.Drawing.Size(104, 20);
			this.cbb_Web_Language.TabIndex = 5;
			this.cbb_Web_Language.ValueMember = "0";
			this.cbb_Web_Language.SelectedIndexChanged += new System.EventHandler(this.cbb_Web_Language_SelectedIndexChanged);
			// 
			// gb_Web_Method
			// 
			this.gb_Web_Method.Controls.Add(this.dg_Method);
			this.gb_Web_Method.Controls.Add(this.cbb_Return_Type);
			this.gb_Web_Method.Controls.Add(this.lb_Return_Type);
			this.gb_Web_Method.Controls.Add(this.tb_Method_Name);
			this.gb_Web_Method.Controls.Add(this.lb_Method_Name);
			this.gb_Web_Method.Controls.Add(this.bt_Web_Add_Method);
			this.gb_Web_Method.Controls.Add(this.bt_Web_Del_Method);
			this.gb_Web_Method.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gb_Web_Method.Location = new System.Drawing.Point(8, 152);
			this.gb_Web_Method.Name = "gb_Web_Method";
			this.gb_Web_Method.Size = new System.Drawing.Size(264, 216);
			this.gb_Web_Method.TabIndex = 6;
			this.gb_Web_Method.TabStop = false;
			this.gb_Web_Method.Text = "方法";
			// 
			// dg_Method
			// 
			this.dg_Method.AlternatingBackColor = System.Drawing.Color.Moccasin;
			this.dg_Method.BackgroundColor = System.Drawing.Color.White;
			this.dg_Method.CaptionVisible = false;
			this.dg_Method.DataMember = "";
			this.dg_Method.GridLineColor = System.Drawing.Color.White;
			this.dg_Method.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Method.Location = new System.Drawing.Point(8, 16);
			this.dg_Method.Name = "dg_Method";
			this.dg_Method.PreferredColumnWidth = 120;
			this.dg_Method.ReadOnly = true;
			this.dg_Method.RowHeaderWidth = 20;
			this.dg_Method.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			this.dg_Method.Size = new System.Drawing.Size(248, 104);
			this.dg_Method.TabIndex = 15;
			this.dg_Method.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dg_Method_MouseUp);
			// 
			// cbb_Return_Type
			// 
			this.cbb_Return_Type.DisplayMember = "0";
			this.cbb_Return_Type.Items.AddRange(new object[] {
																 "C#",
																 "Java"});
			this.cbb_Return_Type.Location = new System.Drawing.Point(80, 152);
			this.cbb_Return_Type.Name = "cbb_Return_Type";
			this.cbb_Return_Type.Size = new System.Drawing.Size(168, 20);
			this.cbb_Return_Type.TabIndex = 14;
			this.cbb_Return_Type.ValueMember = "0";
			// 
			// lb_Return_Type
			// 
			this.lb_Return_Type.Location = new System.Drawing.Point(8, 156);
			this.lb_Return_Type.Name = "lb_Return_Type";
			this.lb_Return_Type.Size = new System.Drawing.Size(72, 16);
			this.lb_Return_Type.TabIndex = 13;
			this.lb_Return_Type.Text = "返回类型：";
			// 
			// tb_Method_Name
			// 
			this.tb_Method_Name.Location = new System.Drawing.Point(80, 128);
			this.tb_Method_Name.Name = "tb_Method_Name";
			this.tb_Method_Name.Size = new System.Drawing.Size(168, 21);
			this.tb_Method_Name.TabIndex = 12;
			this.tb_Method_Name.Text = "";
			// 
			// lb_Method_Name
			// 
			this.lb_Method_Name.Location = new System.Drawing.Point(8, 132);
			this.lb_Method_Name.Name = "lb_Method_Name";
			this.lb_Method_Name.Size = new System.Drawing.Size(56, 16);
			this.lb_Method_Name.TabIndex = 11;
			this.lb_Method_Name.Text = "方法名：";
			// 
			// bt_Web_Add_Method
			// 
			this.bt_Web_Add_Method.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Web_Add_Method.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.bt_Web_Add_Method.Location = new System.Drawing.Point(8, 184);
			this.bt_Web_Add_Method.Name = "bt_Web_Add_Method";
			this.bt_Web_Add_Method.Size = new System.Drawing.Size(48, 22);
			this.bt_Web_Add_Method.TabIndex = 8;
			this.bt_Web_Add_Method.Text = "添 加";
			this.bt_Web_Add_Method.Click += new System.EventHandler(this.bt_Web_Add_Method_Click);
			// 
			// bt_Web_Del_Method
			// 
			this.bt_Web_Del_Method.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Web_Del_Method.Location = new System.Drawing.Point(64, 184);
			this.bt_Web_Del_Method.Name = "bt_Web_Del_Method";
			this.bt_Web_Del_Method.Size = new System.Drawing.Size(48, 22);
			this.bt_Web_Del_Method.TabIndex = 9;
			this.bt_Web_Del_Method.Text = "删 除";
			this.bt_Web_Del_Method.Click += new System.EventHandler(this.bt_Web_Del_Method_Click);
			// 
			// gb_Web_Para
			// 
			this.gb_Web_Para.Controls.Add(this.cbb_Para_Type);
			this.gb_Web_Para.Controls.Add(this.lb_Para_Type);
			this.gb_Web_Para.Controls.Add(this.tb_Para_Name);
			this.gb_Web_Para.Controls.Add(this.lb_Para_Name);
			this.gb_Web_Para.Controls.Add(this.dg_Para);
			this.gb_Web_Para.Controls.Add(this.bt_Web_Add_Para);
			this.gb_Web_Para.Controls.Add(this.bt_Web_Del_Para);
			this.gb_Web_Para.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gb_Web_Para.Location = new System.Drawing.Point(280, 152);
			this.gb_Web_Para.Name = "gb_Web_Para";
			this.gb_Web_Para.Size = new System.Drawing.Size(272, 216);
			this.gb_Web_Para.TabIndex = 7;
			this.gb_Web_Para.TabStop = false;
			this.gb_Web_Para.Text = "参数";
			// 
			// cbb_Para_Type
			// 
			this.cbb_Para_Type.DisplayMember = "0";
			this.cbb_Para_Type.Items.AddRange(new object[] {
															   "C#",
															   "Java"});
			this.cbb_Para_Type.Location = new System.Drawing.Point(80, 152);
			this.cbb_Para_Type.Name = "cbb_Para_Type";
			this.cbb_Para_Type.Size = new System.Drawing.Size(176, 20);
			this.cbb_Para_Type.TabIndex = 20;
			this.cbb_Para_Type.ValueMember = "0";
			// 
			// lb_Para_Type
			// 
			this.lb_Para_Type.Location = new System.Drawing.Point(8, 156);
			this.lb_Para_Type.Name = "lb_Para_Type";
			this.lb_Para_Type.Size = new System.Drawing.Size(72, 16);
			this.lb_Para_Type.TabIndex = 19;
			this.lb_Para_Type.Text = "参数类型：";
			// 
			// tb_Para_Name
			// 
			this.tb_Para_Name.Location = new System.Drawing.Point(80, 128);
			this.tb_Para_Name.Name = "tb_Para_Name";
			this.tb_Para_Name.Size = new System.Drawing.Size(176, 21);
			this.tb_Para_Name.TabIndex = 18;
			this.tb_Para_Name.Text = "";
			// 
			// lb_Para_Name
			// 
			this.lb_Para_Name.Location = new System.Drawing.Point(8, 132);
			this.lb_Para_Name.Name = "lb_Para_Name";
			this.lb_Para_Name.Size = new System.Drawing.Size(56, 16);
			this.lb_Para_Name.TabIndex = 17;
			this.lb_Para_Name.Text = "参数名：";
			// 
			// dg_Para
			// 
			this.dg_Para.AlternatingBackColor = System.Drawing.Color.Moccasin;
			this.dg_Para.BackgroundColor = System.Drawing.Color.White;
			this.dg_Para.CaptionVisible = false;
			this.dg_Para.DataMember = "";
			this.dg_Para.GridLineColor = System.Drawing.Color.White;
			this.dg_Para.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Para.Location = new System.Drawing.Point(8, 16);
			this.dg_Para.Name = "dg_Para";
			this.dg_Para.PreferredColumnWidth = 120;
			this.dg_Para.ReadOnly = true;
			this.dg_Para.RowHeaderWidth = 20;
			this.dg_Para.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			this.dg_Para.Size = new System.Drawing.Size(256, 104);
			this.dg_Para.TabIndex = 16;
			// 
			// bt_Web_Add_Para
			// 
			this.bt_Web_Add_Para.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Web_Add_Para.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.bt_Web_Add_Para.Location = new System.Drawing.Point(8, 184);
			this.bt_Web_Add_Para.Name = "bt_Web_Add_Para";
			this.bt_Web_Add_Para.Size = new System.Drawing.Size(48, 22);
			this.bt_Web_Add_Para.TabIndex = 8;
			this.bt_Web_Add_Para.Text = "添 加";
			this.bt_Web_Add_Para.Click += new System.EventHandler(this.bt_Web_Add_Para_Click);
			// 
			// bt_Web_Del_Para
			// 
			this.bt_Web_Del_Para.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Web_Del_Para.Location = new System.Drawing.Point(64, 184);
			this.bt_Web_Del_Para.Name = "bt_Web_Del_Para";
			this.bt_Web_Del_Para.Size = new System.Drawing.Size(48, 22);
			this.bt_Web_Del_Para.TabIndex = 9;
			this.bt_Web_Del_Para.Text = "删 除";
			this.bt_Web_Del_Para.Click += new System.EventHandler(this.bt_Web_Del_Para_Click);
			// 
			// tb_Name
			// 
			this.tb_Name.Location = new System.Drawing.Point(120, 12);
			this.tb_Name.Name = "tb_Name";
			this.tb_Name.Size = new System.Drawing.Size(264, 21);
			this.tb_Name.TabIndex = 9;
			this.tb_Name.Text = "";
			// 
			// lb_Name
			// 
			this.lb_Name.Location = new System.Drawing.Point(56, 16);
			this.lb_Name.Name = "lb_Name";
			this.lb_Name.Size = new System.Drawing.Size(56, 16);
			this.lb_Name.TabIndex = 8;
			this.lb_Name.Text = "名称：";
			// 
			// tp_Desc
			// 
			this.tp_Desc.Controls.Add(this.rtb_Desc);
			this.tp_Desc.Location = new System.Drawing.Point(4, 21);
			this.tp_Desc.Name = "tp_Desc";
			this.tp_Desc.Size = new System.Drawing.Size(560, 375);
			this.tp_Desc.TabIndex = 1;
			this.tp_Desc.Text = " 描述";
			// 
			// rtb_Desc
			// 
			this.rtb_Desc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb_Desc.Location = new System.Drawing.Point(0, 0);
			this.rtb_Desc.Name = "rtb_Desc";
			this.rtb_Desc.Size = new System.Drawing.Size(560, 375);
			this.rtb_Desc.TabIndex = 0;
			this.rtb_Desc.Text = "";
			// 
			// tp_Test
			// 
			this.tp_Test.Controls.Add(this.bt_In_Del);
			this.tp_Test.Controls.Add(this.bt_In_Add);
			this.tp_Test.Controls.Add(this.tc_In);
			this.tp_Test.Controls.Add(this.cb_Type);
			this.tp_Test.Controls.Add(this.tb_Default);
			this.tp_Test.Controls.Add(this.cb_PK);
			this.tp_Test.Controls.Add(this.cb_Unique);
			this.tp_Test.Controls.Add(this.cb_IsNull);
			this.tp_Test.Controls.Add(this.label8);
			this.tp_Test.Controls.Add(this.label5);
			this.tp_Test.Controls.Add(this.label6);
			this.tp_Test.Controls.Add(this.label7);
			this.tp_Test.Controls.Add(this.label4);
			this.tp_Test.Controls.Add(this.tb_Col_Name);
			this.tp_Test.Controls.Add(this.nud_Leng);
			this.tp_Test.Controls.Add(this.label2);
			this.tp_Test.Controls.Add(this.label3);
			this.tp_Test.Controls.Add(this.bt_Test);
			this.tp_Test.Controls.Add(this.bt_In);
			this.tp_Test.Controls.Add(this.tc_Out);
			this.tp_Test.Font = new System.Drawing.Font("宋体", 9F);
			this.tp_Test.Location = new System.Drawing.Point(4, 21);
			this.tp_Test.Name = "tp_Test";
			this.tp_Test.Size = new System.Drawing.Size(560, 375);
			this.tp_Test.TabIndex = 2;
			this.tp_Test.Text = " 测试";
			// 
			// tc_Out
			// 
			this.tc_Out.Controls.Add(this.tp_Out);
			this.tc_Out.Location = new System.Drawing.Point(32, 224);
			this.tc_Out.Name = "tc_Out";
			this.tc_Out.SelectedIndex = 0;
			this.tc_Out.Size = new System.Drawing.Size(496, 144);
			this.tc_Out.TabIndex = 53;
			// 
			// tp_Out
			// 
			this.tp_Out.Controls.Add(this.dg_Out);
			this.tp_Out.Location = new System.Drawing.Point(4, 21);
			this.tp_Out.Name = "tp_Out";
			this.tp_Out.Size = new System.Drawing.Size(488, 119);
			this.tp_Out.TabIndex = 0;
			this.tp_Out.Text = " 输出";
			// 
			// dg_Out
			// 
			this.dg_Out.AlternatingBackColor = System.Drawing.Color.DarkOrange;
			this.dg_Out.BackgroundColor = System.Drawing.Color.White;
			this.dg_Out.CaptionVisible = false;
			this.dg_Out.DataMember = "";
			this.dg_Out.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dg_Out.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Out.Location = new System.Drawing.Point(0, 0);
			this.dg_Out.Name = "dg_Out";
			this.dg_Out.ParentRowsVisible = false;
			this.dg_Out.RowHeaderWidth = 22;
			this.dg_Out.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			this.dg_Out.Size = new System.Drawing.Size(488, 119);
			this.dg_Out.TabIndex = 5;
			// 
			// bt_In_Del
			// 
			this.bt_In_Del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_In_Del.Location = new System.Drawing.Point(504, 62);
			this.bt_In_Del.Name = "bt_In_Del";
			this.bt_In_Del.Size = new System.Drawing.Size(22, 20);
			this.bt_In_Del.TabIndex = 52;
			this.bt_In_Del.Text = "-";
			this.bt_In_Del.Click += new System.EventHandler(this.bt_In_Del_Click);
			// 
			// bt_In_Add
			// 
			this.bt_In_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_In_Add.Location = new System.Drawing.Point(482, 62);
			this.bt_In_Add.Name = "bt_In_Add";
			this.bt_In_Add.Size = new System.Drawing.Size(22, 20);
			this.bt_In_Add.TabIndex = 51;
			this.bt_In_Add.Text = "+";
			this.bt_In_Add.Click += new System.EventHandler(this.bt_In_Add_Click);
			// 
			// tc_In
			// 
			this.tc_In.Controls.Add(this.tp_In0);
			this.tc_In.Location = new System.Drawing.Point(32, 64);
			this.tc_In.Name = "tc_In";
			this.tc_In.SelectedIndex = 0;
			this.tc_In.Size = new System.Drawing.Size(496, 136);
			this.tc_In.TabIndex = 50;
			// 
			// tp_In0
			// 
			this.tp_In0.Controls.Add(this.dg_In);
			this.tp_In0.Location = new System.Drawing.Point(4, 21);
			this.tp_In0.Name = "tp_In0";
			this.tp_In0.Size = new System.Drawing.Size(488, 111);
			this.tp_In0.TabIndex = 0;
			this.tp_In0.Text = " 输入";
			// 
			// dg_In
			// 
			this.dg_In.AlternatingBackColor = System.Drawing.Color.DarkOrange;
			this.dg_In.BackgroundColor = System.Drawing.Color.White;
			this.dg_In.CaptionVisible = false;
			this.dg_In.DataMember = "";
			this.dg_In.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dg_In.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_In.Location = new System.Drawing.Point(0, 0);
			this.dg_In.Name = "dg_In";
			this.dg_In.ParentRowsVisible = false;
			this.dg_In.RowHeaderWidth = 22;
			this.dg_In.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			this.dg_In.Size = new System.Drawing.Size(488, 111);
			this.dg_In.TabIndex = 4;
			// 
			// cb_Type
			// 
			this.cb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_Type.Location = new System.Drawing.Point(192, 8);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.Size = new System.Drawing.Size(80, 20);
			this.cb_Type.TabIndex = 48;
			// 
			// tb_Default
			// 
			this.tb_Default.Location = new System.Drawing.Point(336, 32);
			this.tb_Default.Name = "tb_Default";
			this.tb_Default.Size = new System.Drawing.Size(72, 21);
			this.tb_Default.TabIndex = 47;
			this.tb_Default.Text = "";
			// 
			// cb_PK
			// 
			this.cb_PK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_PK.Items.AddRange(new object[] {
													   "true",
													   "false"});
			this.cb_PK.Location = new System.Drawing.Point(456, 8);
			this.cb_PK.Name = "cb_PK";
			this.cb_PK.Size = new System.Drawing.Size(72, 20);
			this.cb_PK.TabIndex = 46;
			// 
			// cb_Unique
			// 
			this.cb_Unique.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_Unique.Items.AddRange(new object[] {
														   "true",
														   "false"});
			this.cb_Unique.Location = new System.Drawing.Point(192, 32);
			this.cb_Unique.Name = "cb_Unique";
			this.cb_Unique.Size = new System.Drawing.Size(80, 20);
			this.cb_Unique.TabIndex = 45;
			// 
			// cb_IsNull
			// 
			this.cb_IsNull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_IsNull.Items.AddRange(new object[] {
														   "true",
														   "false"});
			this.cb_IsNull.Location = new System.Drawing.Point(72, 32);
			this.cb_IsNull.Name = "cb_IsNull";
			this.cb_IsNull.Size = new System.Drawing.Size(72, 20);
			this.cb_IsNull.TabIndex = 44;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(416, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 16);
			this.label8.TabIndex = 43;
			this.label8.Text = "主键：";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(280, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 16);
			this.label5.TabIndex = 42;
			this.label5.Text = "默认值：";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(152, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 41;
			this.label6.Text = "唯一：";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(32, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 16);
			this.label7.TabIndex = 40;
			this.label7.Text = "可空：";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(280, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.TabIndex = 39;
			this.label4.Text = "长度：";
			// 
			// tb_Col_Name
			// 
			this.tb_Col_Name.Location = new System.Drawing.Point(72, 8);
			this.tb_Col_Name.Name = "tb_Col_Name";
			this.tb_Col_Name.Size = new System.Drawing.Size(72, 21);
			this.tb_Col_Name.TabIndex = 38;
			this.tb_Col_Name.Text = "";
			// 
			// nud_Leng
			// 
			this.nud_Leng.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nud_Leng.Location = new System.Drawing.Point(336, 8);
			this.nud_Leng.Minimum = new System.Decimal(new int[] {
																	 1,
																	 0,
																	 0,
																	 -2147483648});
			this.nud_Leng.Name = "nud_Leng";
			this.nud_Leng.Size = new System.Drawing.Size(72, 21);
			this.nud_Leng.TabIndex = 37;
			this.nud_Leng.Value = new System.Decimal(new int[] {
																   1,
																   0,
																   0,
																   -2147483648});
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(152, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 36;
			this.label2.Text = "类型：";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(32, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 35;
			this.label3.Text = "列名：";
			// 
			// bt_Test
			// 
			this.bt_Test.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_Test.Location = new System.Drawing.Point(256, 208);
			this.bt_Test.Name = "bt_Test";
			this.bt_Test.Size = new System.Drawing.Size(80, 23);
			this.bt_Test.TabIndex = 8;
			this.bt_Test.Text = "测  试";
			this.bt_Test.Click += new System.EventHandler(this.bt_Test_Click);
			// 
			// bt_In
			// 
			this.bt_In.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_In.Location = new System.Drawing.Point(416, 32);
			this.bt_In.Name = "bt_In";
			this.bt_In.Size = new System.Drawing.Size(112, 23);
			this.bt_In.TabIndex = 7;
			this.bt_In.Text = "生成测试数据";
			this.bt_In.Click += new System.EventHandler(this.bt_In_Click);
			// 
			// Form_Acount_Web
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Func_Cancel;
			this.ClientSize = new System.Drawing.Size(584, 446);
			this.Controls.Add(this.tc_Func);
			this.Controls.Add(this.bt_Func_OK);
			this.Controls.Add(this.bt_Func_Apply);
			this.Controls.Add(this.bt_Func_Cancel);
			this.Controls.Add(this.bt_Help);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Acount_Web";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Acount For Web Service";
			this.Load += new System.EventHandler(this.Form_Acount_Web_Load);
			this.tc_Func.ResumeLayout(false);
			this.tp_Attr.ResumeLayout(false);
			this.gb_Web.ResumeLayout(false);
			this.gb_Web_Method.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_Method)).EndInit();
			this.gb_Web_Para.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_Para)).EndInit();
			this.tp_Desc.ResumeLayout(false);
			this.tp_Test.ResumeLayout(false);
			this.tc_Out.ResumeLayout(false);
			this.tp_Out.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_Out)).EndInit();
			this.tc_In.ResumeLayout(false);
			this.tp_In0.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_In)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nud_Leng)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wraps a value as an XPath string literal. XPath 1.0 has no escape inside a literal, so
		/// the value is quoted with whichever quote it does not contain; O'Neil becomes "O'Neil".
		/// </summary>
		private static string XPathLiteral(string value)
		{
			if(value.IndexOf('\'') < 0)
			{
				// With no apostrophe, abc becomes 'abc'; this is the common case.
				return "'"+value+"'";
			}
			if(value.IndexOf('"') < 0)
			{
				return "\""+value+"\"";
			}
			// The text holds both quote kinds, so it is split at each apostrophe and rejoined with
			// concat; a'b"c becomes concat('a',"'",'b"c').
			return "concat('"+value.Replace("'","',\"'\",'")+"')";
		}

		/// <summary>
		/// Appends a method row from the name box and the return type box. The parameter grid and
		/// the XML are not touched until Apply.
		/// </summary>
		private void bt_Web_Add_Method_Click(object sender, System.EventArgs e)
		{
			if(this.tb_Method_Name.Text.Trim().ToString()=="")
			{
				MessageBox.Show("方法名称不能为空。");
				return;
			}
			// Method names are not checked for duplicates; the same name can be added twice.
			DataRow dr = ds1.Tables["方法"].NewRow();
			dr[0] = this.tb_Method_Name.Text.Trim().ToString();
			// The return type box is not a drop-down list, so typed text is stored as it is,
			// including an empty string.
			dr[1] = this.cbb_Return_Type.Text.ToString();
			// Under Mono a read-only grid does not show a first row added to its bound list and
			// no longer moves its current cell, so the row is added while the grid is unbound.
			dg_Method.DataSource = null;
			ds1.Tables["方法"].Rows.Add(dr);
			dg_Method.DataSource = ds1.Tables["方法"];
			dg_Method.Refresh();
		}

		/// <summary>
		/// Deletes the method under the grid's current row together with its parameters, in the
		/// tables only; the XML changes on Apply.
		/// </summary>
		private void bt_Web_Del_Method_Click(object sender, System.EventArgs e)
		{
			// CurrentRowIndex is -1 when the grid has no current row, for example when its table
			// is empty.
			if(dg_Method.CurrentRowIndex >= 0)
			{
				// dg_Method shows the table's default view, so its row index is a view index.
				DataRow method = ds1.Tables["方法"].DefaultView[dg_Method.CurrentRowIndex].Row;
				// Select() returns an array copy, so rows can be removed while looping.
				foreach(DataRow dr in ds1.Tables["参数"].Select())
				{
					// Matching is by name, so if two methods share a name, say Get twice, deleting
					// either one removes the parameters of both.
					if(dr["方法名"].ToString()==method["方法名"].ToString())
					{
						ds1.Tables["参数"].Rows.Remove(dr);
					}
				}
				// The method row is removed last, after its name has been read for every parameter
				// comparison.
				ds1.Tables["方法"].Rows.Remove(method);
			}
			else
			{
				MessageBox.Show("请选择要删除的方法。");
			}
		}

		/// <summary>
		/// Adds a parameter to the method under the method grid's current row.
		/// </summary>
		private void bt_Web_Add_Para_Click(object sender, System.EventArgs e)
		{
			if(dg_Method.CurrentRowIndex >= 0)
			{
				if(this.tb_Para_Name.Text.Trim().ToString()=="")
				{
					MessageBox.Show("参数名称不能为空。");
					return;
				}
				// The new parameter takes the selected method's name, which is its only link to
				// that method.
				DataRow dr = ds1.Tables["参数"].NewRow();
				dr[0] = ds1.Tables["方法"].DefaultView[dg_Method.CurrentRowIndex]["方法名"].ToString();
				dr[1] = this.tb_Para_Name.Text.Trim().ToString();
				dr[2] = this.cbb_Para_Type.Text.ToString();
				// Added while the grid is unbound, as in bt_Web_Add_Method_Click.
				object paras = dg_Para.DataSource;
				// paras may be the whole table or the filtered view from the last method click.
				// Restoring it keeps that filter, and the view shows the new row only when its
				// method name passes the filter.
				dg_Para.DataSource = null;
				ds1.Tables["参数"].Rows.Add(dr);
				dg_Para.DataSource = paras;
			}
			else
			{
				MessageBox.Show("请选择具体的方法。");
			}
		}

		private void bt_Web_Del_Para_Click(object sender, System.EventArgs e)
		{
			if(dg_Para.CurrentRowIndex >= 0)
			{
				// dg_Para may be bound to a filtered DataView after a method click, so
				// CurrentRowIndex is a position in that view, not in the table. The
				// CurrencyManager gives the row actually shown.
				CurrencyManager cm = (CurrencyManager)this.BindingContext[dg_Para.DataSource, dg_Para.DataMember];
				// Position is -1 when the bound list is empty, and then nothing is removed.
				if(cm.Position >= 0)
				{
					ds1.Tables["参数"].Rows.Remove(((DataRowView)cm.Current).Row);
				}
			}
			else
			{
				MessageBox.Show("请选择要删除的参数。");
			}
		}

		/// <summary>
		/// Replaces the parameter grid's source with a new view that holds only the clicked
		/// method's parameters.
		/// </summary>
		private void dg_Method_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Refilters the parameter grid after a left click in a cell, or a click of any button
			// on a row header.
			if((e.Button==MouseButtons.Left && dg_Method.HitTest(e.X,e.Y).Type==DataGrid.HitTestType.Cell) || dg_Method.HitTest(e.X,e.Y).Type==DataGrid.HitTestType.RowHeader)
			{
				// A new view is made on each click, so the previous filter goes with the old view.
				DataView dv1 = new DataView(ds1.Tables["参数"]);
				dv1.AllowNew = false;
				// Apostrophes are doubled because DataView filter expressions delimit strings with
				// single quotes.
				dv1.RowFilter = "方法名 = '"+ds1.Tables["方法"].DefaultView[dg_Method.CurrentRowIndex]["方法名"].ToString().Replace("'","''")+"'";
				dg_Para.DataSource = dv1;
				dg_Para.Refresh();
			}
		}

		/// <summary>
		/// Rows already in the method and parameter tables keep the type text they were added with;
		/// only rows added later use the rebuilt lists.
		/// </summary>
		private void cbb_Web_Language_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing a language rebuilds both type lists and selects the first entry, so an
			// earlier type choice is replaced. Only return types offer void.
			if(((ComboBox)sender).SelectedItem.ToString().ToLower() == "c#")
			{
				cbb_Return_Type.Items.Clear();
				cbb_Para_Type.Items.Clear();
				cbb_Return_Type.Items.Add("void");
				cbb_Return_Type.Items.Add("Object");
				cbb_Return_Type.Items.Add("Byte");
				cbb_Return_Type.Items.Add("SByte");
				cbb_Return_Type.Items.Add("Int16");
				cbb_Return_Type.Items.Add("Int32");
				cbb_Return_Type.Items.Add("Int64");
				cbb_Return_Type.Items.Add("UInt16");
				cbb_Return_Type.Items.Add("UInt32");
				cbb_Return_Type.Items.Add("UInt64");
				cbb_Return_Type.Items.Add("Single");
				cbb_Return_Type.Items.Add("Double");
				cbb_Return_Type.Items.Add("Boolean");
				cbb_Return_Type.Items.Add("Char");
				cbb_Return_Type.Items.Add("Decimal");
				cbb_Return_Type.Items.Add("IntPtr");
				cbb_Return_Type.Items.Add("UIntPtr");
				cbb_Return_Type.Items.Add("String");
				cbb_Return_Type.SelectedIndex = 0;

				cbb_Para_Type.Items.Add("Object");
				cbb_Para_Type.Items.Add("Byte");
				cbb_Para_Type.Items.Add("SByte");
				cbb_Para_Type.Items.Add("Int16");
				cbb_Para_Type.Items.Add("Int32");
				cbb_Para_Type.Items.Add("Int64");
				cbb_Para_Type.Items.Add("UInt16");
				cbb_Para_Type.Items.Add("UInt32");
				cbb_Para_Type.Items.Add("UInt64");
				cbb_Para_Type.Items.Add("Single");
				cbb_Para_Type.Items.Add("Double");
				cbb_Para_Type.Items.Add("Boolean");
				cbb_Para_Type.Items.Add("Char");
				cbb_Para_Type.Items.Add("Decimal");
				cbb_Para_Type.Items.Add("IntPtr");
				cbb_Para_Type.Items.Add("UIntPtr");
				cbb_Para_Type.Items.Add("String");
				cbb_Para_Type.SelectedIndex = 0;
			}
			else if(((ComboBox)sender).SelectedItem.ToString().ToLower() == "java")
			{
				cbb_Return_Type.Items.Clear();
				cbb_Para_Type.Items.Clear();
				cbb_Return_Type.Items.Add("void");
				cbb_Return_Type.Items.Add("class");
				cbb_Return_Type.Items.Add("boolean");
				cbb_Return_Type.Items.Add("char");
				cbb_Return_Type.Items.Add("byte");
				cbb_Return_Type.Items.Add("short");
				cbb_Return_Type.Items.Add("int");
				cbb_Return_Type.Items.Add("long");
				cbb_Return_Type.Items.Add("float");
				cbb_Return_Type.Items.Add("double");
				cbb_Return_Type.Items.Add("interface");
				cbb_Return_Type.SelectedIndex = 0;

				cbb_Para_Type.Items.Add("class");
				cbb_Para_Type.Items.Add("boolean");
				cbb_Para_Type.Items.Add("char");
				cbb_Para_Type.Items.Add("byte");
				cbb_Para_Type.Items.Add("short");
				cbb_Para_Type.Items.Add("int");
				cbb_Para_Type.Items.Add("long");
				cbb_Para_Type.Items.Add("float");
				cbb_Para_Type.Items.Add("double");
				cbb_Para_Type.Items.Add("interface");
				cbb_Para_Type.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Writes the form's fields into xmldoc and saves it. saved is set only when a save has
		/// finished, and OK checks that flag.
		/// </summary>
		private void bt_Func_Apply_Click(object sender, System.EventArgs e)
		{
			// Any exception while saving is shown in a message box, and the form stays open.
			saved=false;
			try
			{
				//新建
				if(operatetype=="C")
				{
					//判断函数名称是否重复
					XmlNodeList xnlwebfunc = xmldoc.GetElementsByTagName("webfuncItem");
					// Names are compared across every webfuncItem in the whole document, wherever
					// it sits. The comparison is exact and case-sensitive.
					int exist=0;
					foreach(XmlNode xn in xnlwebfunc)
					{
						// An entry without a name attribute makes this throw, and the catch shows
						// the message.
						if(xn.Attributes["name"].Value ==tb_Name.Text.ToString())
						{
							exist=exist + 1;
						}
					}
					if(exist>0)
					{
						MessageBox.Show("已存在名称为'"+tb_Name.Text.ToString()+"'的Web Service");
					}
					else
					{
						// The new entry goes under the first webfunc element in the document. If
						// there is none, xnroot is null and the catch reports the exception.
						XmlNode xnroot=xmldoc.GetElementsByTagName("webfunc").Item(0);

						// 获得最大ID号
						int maxid=0;
						// With no entries maxid stays 0 and the first id is wf1. Each pass runs
						// the same XPath query again.
						for(int i=0;i<xnroot.SelectNodes("webfuncItem").Count;i++)
						{
							// Ids are "wf" followed by a number, and Substring(2) drops the
							// prefix, so a highest id of wf7 gives wf8 for the new item. A suffix
							// that is not a number makes int.Parse throw, and the catch below
							// reports it.
							if(int.Parse(xnroot.SelectNodes("webfuncItem")[i].Attributes["id"].Value.Substring(2))>maxid)
								maxid=int.Parse(xnroot.SelectNodes("webfuncItem")[i].Attributes["id"].Value.Substring(2));
						}
				
						// 一级节点
						XmlElement xe1 =xmldoc.CreateElement("webfuncItem");
						// Gaps left by removed entries are not reused: ids wf1 and wf3 give wf4.
						xe1.SetAttribute("id","wf"+Convert.ToString(maxid +1));
						xe1.SetAttribute("name",this.tb_Name.Text.Trim().ToString());	
						xe1.SetAttribute("functype","Web Service");
						// This is a short date in the current culture, so the stored format
						// depends on the machine's settings.
						xe1.SetAttribute("createdate",DateTime.Now.ToShortDateString());
						xe1.SetAttribute("type","1");
						//url
						XmlElement xe_url =xmldoc.CreateElement("url");
						XmlText xt_url = xmldoc.CreateTextNode(this.tb_Url.Text.Trim().ToString());
						xe_url.SetAttribute("name","URL");
						xe_url.SetAttribute("type","0");
						xe_url.AppendChild(xt_url);
						xe1.AppendChild(xe_url);
						//webname
						XmlElement xe_webname =xmldoc.CreateElement("webname");
						XmlText xt_webname = xmldoc.CreateTextNode(this.tb_Web_Name.Text.Trim().ToString());
						xe_webname.SetAttribute("name","服务名");
						xe_webname.SetAttribute("type","0");
						xe_webname.AppendChild(xt_webname);
						xe1.AppendChild(xe_webname);
						//wsdl
						XmlElement xe_wsdl =xmldoc.CreateElement("wsdl");
						// The wsdl element is always written here with empty text.
						XmlText xt_wsdl = xmldoc.CreateTextNode("");
						xe_wsdl.SetAttribute("name","WSDL");
						xe_wsdl.SetAttribute("type","0");
						xe_wsdl.AppendChild(xt_wsdl);
						xe1.AppendChild(xe_wsdl);
						//language
						XmlElement xe_language =xmldoc.CreateElement("language");
						XmlText xt_language = xmldoc.CreateTextNode(this.cbb_Web_Language.Text.Trim().ToString());
						xe_language.SetAttribute("name","开发语言");
						xe_language.SetAttribute("type","0");
						xe_language.AppendChild(xt_language);
						xe1.AppendChild(xe_language);
						//methods
						XmlElement xe_methods =xmldoc.CreateElement("methods");
						xe_methods.SetAttribute("name","方法");
						xe_methods.SetAttribute("type","0");
						// Method nodes are written in the table's row order.
						foreach(DataRow dr in ds1.Tables["方法"].Rows)
						{
							XmlElement xe_method =xmldoc.CreateElement("method");
							xe_method.SetAttribute("name",dr[0].ToString());
							xe_method.SetAttribute("returntype",dr[1].ToString());
							xe_method.SetAttribute("type","0");
							// Parameters are linked to methods by name only, so methods that share
							// a name each receive every parameter with that name.
							foreach(DataRow dr2 in ds1.Tables["参数"].Rows)
							{
								if(dr[0].ToString()==dr2[0].ToString())
								{
									XmlElement xe_para =xmldoc.CreateElement("parameter");
									xe_para.SetAttribute("name",dr2[1].ToString());
									xe_para.SetAttribute("datatype",dr2[2].ToString());
									xe_para.SetAttribute("type","0");
									xe_method.AppendChild(xe_para);
								}
							}
							xe_methods.AppendChild(xe_method);
						}
						xe1.AppendChild(xe_methods);

						//desc
						XmlElement xe_desc =xmldoc.CreateElement("desc");
						// The description is stored untrimmed, unlike the name and URL fields.
						XmlText xt_desc = xmldoc.CreateTextNode(this.rtb_Desc.Text.ToString());
						xe_desc.SetAttribute("name","描述");
						xe_desc.SetAttribute("type","0");
						xe_desc.AppendChild(xt_desc);
						xe1.AppendChild(xe_desc);
						//end

						xnroot.AppendChild(xe1);  // 添加到<webfunc>节点中

						// The metadata file is written at once, to the path given by
						// InitEtlObject.
						xmldoc.Save(CommonLib.Utility.InitEtlObject());

						// 将结点加入到函数树
						TreeNode node = new TreeNode();
						// The node text is the trimmed name, which equals the saved name
						// attribute, so the update lookup by node text finds this entry.
						node.Text =this.tb_Name.Text.Trim().ToString();
						// The new node's tag is the parent's tag with ".1" appended, and it reuses
						// the parent's icons.
						node.Tag =ETLObject.SelectedNode.Tag.ToString()+".1";
						node.ImageIndex =ETLObject.SelectedNode.ImageIndex;
						node.SelectedImageIndex =ETLObject.SelectedNode.SelectedImageIndex;
						// Every entry created under the same parent gets the same tag, since the
						// suffix is always ".1".
						ETLObject.SelectedNode.Nodes.Add(node);
						// Later saves from this form update the item just created.
						ETLObject.SelectedNode = node;
						// operatetype changes only after the save and the tree update have
						// succeeded; a failure before this point leaves the form in create mode.
						operatetype="U";
						saved=true;
					}
				}

				//修改
				else if(operatetype=="U")
				{
					//1 修改Web Service 配置属性
					XmlNode xndataConfig = xmldoc.SelectSingleNode("root/func/webfunc/webfuncItem[@name="+XPathLiteral(ETLObject.SelectedNode.Text)+"]");
			
					// The name is saved untrimmed here, and the node text is set from the same
					// text below, so the two stay equal for the next lookup.
					xndataConfig.Attributes["name"].Value = this.tb_Name.Text;//Web Service Name
					// Each child must exist. A missing one throws, and the catch shows it before
					// anything is written to disk, but the edits made above stay in the in-memory
					// document.
					xndataConfig.SelectSingleNode("url").InnerText = this.tb_Url.Text;
					xndataConfig.SelectSingleNode("webname").InnerText = this.tb_Web_Name.Text;
					xndataConfig.SelectSingleNode("language").InnerText = this.cbb_Web_Language.Text;
					xndataConfig.SelectSingleNode("desc").InnerText = this.rtb_Desc.Text;

					//2 修改Web Service 的方法及参数

					//获得方法结点
					XmlNode xnmethods=xndataConfig.SelectSingleNode("methods");
					//获得所有的方法及参数
					XmlNodeList xnlmethods =xndataConfig.SelectNodes("methods/method");
					//先删除
					for(int i=xnlmethods.Count-1;i>=0;i--)
					{
						// All existing method nodes are removed and then rebuilt from the tables,
						// so the saved order follows row order.
						xnmethods.RemoveChild(xnlmethods[i]);
					}

					//重新建立
					foreach(DataRow dr in ds1.Tables["方法"].Rows)
					{
						// This is the same build as in create mode: each method row gets every
						// parameter row whose first column equals its name.
						XmlElement xe_method =xmldoc.CreateElement("method");
						xe_method.SetAttribute("name",dr[0].ToString());
						xe_method.SetAttribute("returntype",dr[1].ToString());
						xe_method.SetAttribute("type","0");
						foreach(DataRow dr2 in ds1.Tables["参数"].Rows)
						{
							if(dr[0].ToString()==dr2[0].ToString())
							{
								XmlElement xe_para =xmldoc.CreateElement("parameter");
								xe_para.SetAttribute("name",dr2[1].ToString());
								xe_para.SetAttribute("datatype",dr2[2].ToString());
								xe_para.SetAttribute("type","0");
								xe_method.AppendChild(xe_para);
							}
						}
						xnmethods.AppendChild(xe_method);
					}

					// 保存元数据
					ETLObject.SelectedNode.Text = this.tb_Name.Text;
					// The save comes after the node text is updated, so if the save fails the tree
					// already shows the new name.
					xmldoc.Save(CommonLib.Utility.InitEtlObject());
					saved=true;
				}
			
			}
			catch(Exception x)
			{
				// The message is shown and saved stays false, so OK keeps the form open.
				MessageBox.Show(x.Message.ToString());
			}
		}

		/// <summary>
		/// OK reuses Apply through PerformClick, which raises Click at once, so saved holds this
		/// run's result when it is checked.
		/// </summary>
		private void bt_Func_OK_Click(object sender, System.EventArgs e)
		{
			bt_Func_Apply.PerformClick();
			if(saved)
				this.Close();
		}

		/// <summary>
		/// Sets the test tab's defaults. This runs when the form first loads, after the
		/// constructor.
		/// </summary>
		private void Form_Acount_Web_Load(object sender, System.EventArgs e)
		{
			// Index 0 selects "true" for nullable, primary key and unique.
			this.cb_IsNull.SelectedIndex = 0;
			this.cb_PK.SelectedIndex = 0;
			this.cb_Unique.SelectedIndex = 0;

			// These are the same names as the C# parameter types, with String moved to the top so
			// that it is the default column type.
			this.cb_Type.Items.Add("String");
			this.cb_Type.Items.Add("Object");
			this.cb_Type.Items.Add("Byte");
			this.cb_Type.Items.Add("SByte");
			this.cb_Type.Items.Add("Int16");
			this.cb_Type.Items.Add("Int32");
			this.cb_Type.Items.Add("Int64");
			this.cb_Type.Items.Add("UInt16");
			this.cb_Type.Items.Add("UInt32");
			this.cb_Type.Items.Add("UInt64");
			this.cb_Type.Items.Add("Single");
			this.cb_Type.Items.Add("Double");
			this.cb_Type.Items.Add("Boolean");
			this.cb_Type.Items.Add("Char");
			this.cb_Type.Items.Add("Decimal");
			this.cb_Type.Items.Add("IntPtr");
			this.cb_Type.Items.Add("UIntPtr");
			this.cb_Type.SelectedIndex = 0;
		}

		/// <summary>
		/// Adds one column, built from the test tab's fields, to the table of the selected input
		/// tab.
		/// </summary>
		private void bt_In_Click(object sender, System.EventArgs e)
		{
			// An empty column name or type does nothing and shows no message.
			if(this.tb_Col_Name.Text!="" && cb_Type.Text!="")
			{
				DataTable dt;
				// The first column on a tab creates a new table; later columns are added to the
				// table the grid is already bound to.
				if(((DataGrid)tc_In.SelectedTab.Controls[0]).DataSource!=null)
				{
					// The tab's first control is taken as its grid; bt_In_Add_Click adds the grid
					// as each new tab's only control.
					dt = (DataTable)((DataGrid)tc_In.SelectedTab.Controls[0]).DataSource;
				}
				else
				{
					dt = new DataTable();
				}
				try
				{
					DataColumn col = new DataColumn(this.tb_Col_Name.Text);
					// Every cb_Type item names a type in the System namespace, so "Int32" resolves to
					// System.Int32.
					col.DataType = System.Type.GetType("System."+this.cb_Type.Text);;
					// nud_Leng starts at -1, which is also its minimum. DataColumn reads -1 as no
					// length limit.
					col.MaxLength = (int)nud_Leng.Value;
					// These combos hold "true" or "false", which Convert.ToBoolean reads directly.
					col.AllowDBNull = Convert.ToBoolean(cb_IsNull.SelectedItem.ToString());
					col.Unique = Convert.ToBoolean(cb_Unique.SelectedItem.ToString());
					if(tb_Default.Text!="")
					{
						// The text is converted to the column's type when assigned, so text such
						// as abc for an Int32 column throws and the catch reports it.
						col.DefaultValue = this.tb_Default.Text;
					}
					// A column name already in the table makes Columns.Add throw, and the catch
					// shows the message.
					dt.Columns.Add(col);
					((DataGrid)tc_In.SelectedTab.Controls[0]).DataSource=dt;
				}
				catch(Exception x)
				{
					MessageBox.Show(x.Message.ToString());
				}
			}
		}

		/// <summary>
		/// Runs the method under the method grid's current row with the input tables and shows the
		/// reply.
		/// </summary>
		private void bt_Test_Click(object sender, System.EventArgs e)
		{
			if(this.tb_Url.Text=="" || this.tb_Web_Name.Text=="")
			{
				MessageBox.Show("请正确填写Web Service的相关信息。");
			}
			else if(((DataTable)dg_Method.DataSource).Rows.Count==0 || dg_Method.CurrentRowIndex==-1)
			{
				MessageBox.Show("请选择要测试的方法。");
			}
			else
			{
				System.IO.StringReader stringReader =null;
				XmlTextReader xmlr = null;
				XmlValidatingReader xmlvr = null;
				try
				{				
					// AppStarting is set before the call and restored in finally, also after a
					// failure.
					this.Cursor = Cursors.AppStarting;
					// The URL and service name are read from the text boxes, so unsaved edits are
					// tested as typed.
					string url = this.tb_Url.Text;
					string webname = this.tb_Web_Name.Text;
					string methodname = null;
					if(dg_Method.CurrentRowIndex==-1)
					{
						methodname=((DataTable)dg_Method.DataSource).Rows[0][0].ToString();
					}
					else
					{
						// The grid shows the table's default view, so the view row at
						// CurrentRowIndex gives the method name.
						methodname=((DataTable)dg_Method.DataSource).DefaultView[dg_Method.CurrentRowIndex][0].ToString();
					}
			
					// One argument per input tab, in tab order. Each argument is that tab's table
					// serialized to XML text.
					object[] Paras = new object[tc_In.TabPages.Count];

					//Web Service的输入为多张表或简单的输入
					for(int i=0;i<Paras.Length;i++)
					{
						//Web Service的表输入为Xml
						string olddata = CommonLib.Utility.TableToXml((DataTable)((DataGrid)tc_In.TabPages[i].Controls[0]).DataSource).OuterXml.ToString();
						Paras.SetValue(olddata,i);
					}

					// If the call returns null, ToString throws, and the catch reports it as a
					// failed test.
					string ret = CommonLib.Utility.WebServiceInvoke(url,webname,methodname,Paras).ToString();

					stringReader = new System.IO.StringReader(ret);
					xmlr = new XmlTextReader(stringReader);
					xmlvr = new XmlValidatingReader(xmlr);
					// The schema is read from DataCheck.xsd in the directory that InitEtlDirectory
					// returns, joined with a backslash.
					xmlvr.Schemas.Add("",CommonLib.Utility.InitEtlDirectory()+"\\DataCheck.xsd");		//设置验证文件
					// With a null resolver, the reader does not fetch external resources that the
					// response refers to.
					xmlvr.XmlResolver = null;
					// Reading to the end drives schema validation, so a response that does not
					// match DataCheck.xsd throws here before the output grid is touched.
					xmlvr.ValidationType=ValidationType.Schema;
					while (xmlvr.Read() );
					XmlDocument doc = new XmlDocument();					//元数据对象
					// As with the validating reader, external references in the response are not
					// resolved.
					doc.XmlResolver = null;
					// The reply is parsed a second time, into a document, only after validation
					// has passed.
					doc.LoadXml(ret);
					((DataGrid)tc_Out.TabPages[0].Controls[0]).DataSource=CommonLib.Utility.XmlToTable(doc);		//测试输出结果
				}
				catch(Exception ex)
				{				
					MessageBox.Show(ex.Message + ",Web Service测试失败。\r请检查Web Service的输出XML格式是否正确,参照Schema文件DataCheck.xsd。");
				}
				finally
				{
					// Each reader is closed only if it was created, so a failure part way through
					// leaves nothing open.
					if(stringReader != null)
					{
						stringReader.Close();
					}
					if(xmlr != null)
					{
						xmlr.Close();
					}
					if(xmlvr != null)
					{
						xmlvr.Close();
					}
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Adds a new input tab with its own empty grid, styled like dg_In.
		/// </summary>
		private void bt_In_Add_Click(object sender, System.EventArgs e)
		{
			// Only the one character after "tp_In" is read as the tab number; tp_In3 gives a new
			// tab named tp_In4.
			int i = int.Parse(tc_In.TabPages[tc_In.TabPages.Count-1].Name.Substring(5,1));
			TabPage tp = new TabPage();
			tp.Name = "tp_In"+Convert.ToString(i+1);
			tp.Text = " 输入";
			DataGrid dg = new DataGrid();
			dg.AlternatingBackColor = System.Drawing.Color.DarkOrange;
			dg.BackgroundColor = System.Drawing.Color.White;
			dg.CaptionVisible = false;
			dg.DataMember = "";
			dg.Dock = System.Windows.Forms.DockStyle.Fill;
			dg.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dg.Location = new System.Drawing.Point(0, 0);
			dg.Name = "dg_In"+Convert.ToString(i+1);
			dg.ParentRowsVisible = false;
			dg.RowHeaderWidth = 22;
			dg.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			tp.Controls.Add(dg);
			tc_In.TabPages.Add(tp);
			// The new tab is selected so that the next generated column goes into its table.
			tc_In.SelectedTab = tp;
		}

		private void bt_In_Del_Click(object sender, System.EventArgs e)
		{
			// At least one input tab is always kept. The test run and bt_In_Add both read the
			// existing tabs.
			if(tc_In.TabPages.Count > 1)
			{
				// Removes the selected tab and its table, so the test then sends one argument
				// fewer.
				tc_In.TabPages.Remove(tc_In.SelectedTab);
			}
		}

	}
}
