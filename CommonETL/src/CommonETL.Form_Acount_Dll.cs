/*
 * Edits one dllfuncItem element of an XML catalogue that the caller owns, and can test-invoke one
 * method of the library it describes. The constructor loads the item, or starts empty, into text
 * boxes and two DataTables in ds1: methods, and parameters linked to methods by method name. The
 * grid buttons add and remove rows in those tables, and the method grid's MouseUp filters the
 * parameter grid. Apply copies the DLL into the Dll folder, writes the fields and both tables back
 * into the document and saves it; in create mode it also adds a tree node and switches to update
 * mode. OK reuses Apply through the saved flag. On the test tab each input tab's table becomes one
 * XML string argument, and the returned XML is checked against DataCheck.xsd before it is shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using CommonLib;



namespace CommonETL
{
	/// <summary>
	/// Dialog that creates ("C") or updates ("U") one dllfuncItem in the catalogue document, and
	/// can test-invoke one of the library's methods.
	/// </summary>
	public class Form_Acount_Dll : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Func_OK;
		private System.Windows.Forms.Button bt_Func_Apply;
		private System.Windows.Forms.Button bt_Func_Cancel;
		private System.Windows.Forms.TabControl tc_Func;
		private System.Windows.Forms.GroupBox gb_Web_Method;
		private System.Windows.Forms.GroupBox gb_Web_Para;
		private System.Windows.Forms.Button bt_Web_Add_Para;
		private System.Windows.Forms.Button bt_Web_Del_Para;
		private System.Windows.Forms.Button bt_Web_Add_Method;
		private System.Windows.Forms.Button bt_Web_Del_Method;
		/// <summary>
		/// Holds the method and parameter tables. Every handler reaches them by table name through
		/// this DataSet rather than through the two fields below.
		/// </summary>
		private System.Data.DataSet ds1;
		private System.Data.DataTable webmethod;
		private System.Data.DataTable webpara;
		/// <summary>
		/// Used only by the constructor to build the grid table styles for the method and parameter
		/// grids.
		/// </summary>
		private ETL_Form_Init etlinit;
		/// <summary>
		/// The catalogue document passed in by the caller. It is changed in place, and each
		/// successful Apply writes it to the path that Utility.InitEtlObject returns.
		/// </summary>
		private System.Xml.XmlDocument xmldoc;
        /// <summary>
        /// The caller's tree. Its selected node is the key for finding the item, and in create mode
        /// it is the parent that receives the new node. Apply moves the selection to the node it
        /// creates.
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
		private System.Windows.Forms.GroupBox gb_Dll;
		private System.Windows.Forms.TextBox tb_Dll_Namespace;
		private System.Windows.Forms.TextBox tb_Dll_Addr;
		private System.Windows.Forms.Label lb_Dll_Name;
		private System.Windows.Forms.Label lb_Dll_File;
		private System.Windows.Forms.Button bt_DllFile;
		private System.Windows.Forms.TextBox tb_Dll_Class;
		private System.Windows.Forms.Label lb_ClassName;
		private System.Windows.Forms.Label lb_Namespace;
		private System.Windows.Forms.RichTextBox rtb_Desc;
		private System.Windows.Forms.TabPage tp_Attr;
		private System.Windows.Forms.TabPage tp_Desc;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_Dll_Name;
		private System.Windows.Forms.TextBox tb_Name;
		private System.Windows.Forms.Label lb_Web_Language;
		private System.Windows.Forms.ComboBox cbb_Web_Language;
        private System.Windows.Forms.Button bt_In;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_Col_Name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// cb_IsNull, cb_Unique, cb_PK, tb_Default, cb_Type, nud_Leng and tb_Col_Name together
        /// describe one column that bt_In_Click adds to the current input table.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_IsNull;
        private System.Windows.Forms.ComboBox cb_Unique;
        private System.Windows.Forms.ComboBox cb_PK;
        private System.Windows.Forms.TextBox tb_Default;
        private System.Windows.Forms.ComboBox cb_Type;
        private System.Windows.Forms.NumericUpDown nud_Leng;
        private System.Windows.Forms.Button bt_In_Del;
        private System.Windows.Forms.Button bt_In_Add;
        /// <summary>
        /// Each tab holds one input table, and the tabs become the tested method's arguments in tab
        /// order.
        /// </summary>
        private System.Windows.Forms.TabControl tc_In;
        private System.Windows.Forms.TabPage tp_In0;
        private System.Windows.Forms.DataGrid dg_In;
        private System.Windows.Forms.Button bt_Test;
        /// <summary>
        /// Only the grid on the first tab of this control receives the test result.
        /// </summary>
        private System.Windows.Forms.TabControl tc_Out;
        private System.Windows.Forms.TabPage tp_Out;
        private System.Windows.Forms.DataGrid dg_Out;
        private System.Windows.Forms.TabPage tp_Test;
        private System.Windows.Forms.ComboBox cbb_Return_Type;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// 定义处理表对象的添加、修改、删除操作。
		/// </summary>
		private string operatetype = "C";
		/// <summary>
		/// True when the last apply saved the item.
		/// </summary>
		private bool saved = false;
			
		/// <summary>
		/// Builds the controls only. ds1, xmldoc, ETLObject and etlinit stay unset, so the grid,
		/// apply and load handling all rely on the other constructor.
		/// </summary>
		public Form_Acount_Dll()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// When creating, etlobj's selected node is the parent that receives the new tree node.
		/// When updating, it is the item itself. dom is changed in place and saved by Apply.
		/// </summary>
		public Form_Acount_Dll(TreeView etlobj,XmlDocument dom,string operate)
		{
            // Must run first, because every following line uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            etlinit = new ETL_Form_Init();
			xmldoc = dom;
            // Setting the index raises SelectedIndexChanged, which fills the return and parameter
            // type lists with the C# names before an existing item is loaded.
            cbb_Web_Language.SelectedIndex = 0;
			ETLObject = etlobj;
			operatetype = operate;

			//Web 方法

			ds1 = new System.Data.DataSet();

			// Parameters are tied to methods only by the 方法名 value, with no DataRelation. Two
			// methods with the same name therefore share one set of parameters when saved.
			webmethod = new System.Data.DataTable("方法");
			// With MaxLength 250 on these string columns, DataTable rejects a longer value with an
			// exception when a row is added or edited.
			DataColumn dcwm0 = new DataColumn("方法名");
			dcwm0.MaxLength = 250;
			webmethod.Columns.Add(dcwm0);
			DataColumn dcwm1 = new DataColumn("返回类型");
			dcwm1.MaxLength = 250;
			webmethod.Columns.Add(dcwm1);


			// Column positions are relied on elsewhere: 0 holds the owning method name, 1 the
			// parameter name and 2 its type. The load loop and Apply index rows by these numbers.
			webpara = new System.Data.DataTable("参数");
			DataColumn dcwp0 = new DataColumn("方法名");
			dcwp0.MaxLength = 250;
			webpara.Columns.Add(dcwp0);
			DataColumn dcwp1 = new DataColumn("参数名");
			dcwp1.MaxLength = 250;
			webpara.Columns.Add(dcwp1);
			DataColumn dcwp2 = new DataColumn("参数类型");
			dcwp2.MaxLength = 250;
			webpara.Columns.Add(dcwp2);

			// Both tables must be in ds1 before the lookups by name below, which would otherwise
			// return null.
			ds1.Tables.Add(webmethod);
			ds1.Tables.Add(webpara);

            // The styles are keyed by table name, so they take effect once each grid is bound to
            // the table with that name.
            etlinit.WebMethod_TableStyle(this.dg_Method, ds1.Tables["方法"].TableName.ToString());
            etlinit.WebPara_TableStyle(this.dg_Para, ds1.Tables["参数"].TableName.ToString());

			dg_Method.DataSource = ds1.Tables["方法"];
			dg_Para.DataSource = ds1.Tables["参数"];
			// Under Mono a read-only grid whose list allows new rows ends the program when it gets
			// the focus while empty.
			ds1.Tables["方法"].DefaultView.AllowNew = false;
			ds1.Tables["参数"].DefaultView.AllowNew = false;

			// In update mode the item is found by the text of the selected tree node, which must
			// equal its name attribute.
			if (operate.ToUpper().ToString() == "U")
			{
				// The text of the tree node is the only key for the lookup, so the node text and
				// the item's name attribute must match.
				System.Xml.XmlNode node = FindDllFuncItem(ETLObject.SelectedNode.Text);

				this.tb_Name.Text = node.Attributes["name"].Value;
				// Each of these child elements is read by name. They are the same elements that
				// Apply writes in create mode.
				this.tb_Dll_Addr.Text = node.SelectSingleNode("path").InnerText;
				this.tb_Dll_Name.Text = node.SelectSingleNode("dllname").InnerText;
				this.tb_Dll_Namespace.Text = node.SelectSingleNode("dllspace").InnerText;
				this.tb_Dll_Class.Text = node.SelectSingleNode("classname").InnerText;

				System.Xml.XmlNodeList methodnodelist = node.SelectNodes("methods/method");
				// The saved rows are added while the grids are unbound, as in bt_Web_Add_Method_Click.
				this.dg_Method.DataSource = null;
				this.dg_Para.DataSource = null;

				foreach(System.Xml.XmlNode methodnode in methodnodelist)
				{
					DataRow wmitem = this.ds1.Tables["方法"].NewRow();

					// Column 0 holds the method name, which is what links the parameter rows below
					// to this method.
					wmitem[0] = methodnode.Attributes["name"].Value;
					wmitem[1] = methodnode.Attributes["returntype"].Value;

					this.ds1.Tables["方法"].Rows.Add(wmitem);

					// Every child of a method element is read as a parameter and must carry name
					// and datatype attributes.
					foreach(System.Xml.XmlNode pnode in methodnode.ChildNodes)
					{
						DataRow wpitem = this.ds1.Tables["参数"].NewRow();

						// Each parameter row repeats its method's name in column 0, so the rows
						// can be filtered and saved per method later.
						wpitem[0] = methodnode.Attributes["name"].Value;
						wpitem[1] = pnode.Attributes["name"].Value;
						wpitem[2] = pnode.Attributes["datatype"].Value;

						this.ds1.Tables["参数"].Rows.Add(wpitem);
					}

				}
				// Rebinding after filling makes both grids show every loaded row. The parameter
				// grid shows all parameters until a method row is clicked.
				this.dg_Method.DataSource = this.ds1.Tables["方法"];
				this.dg_Para.DataSource = this.ds1.Tables["参数"];

				// Selecting the first method gives the grid a current row for adding parameters
				// and for testing.
				// Mono can select rows only once the grid has a handle; until then the current row is 0.
				if (((DataTable)this.dg_Method.DataSource).Rows.Count>0 && this.dg_Method.IsHandleCreated)
				{
					this.dg_Method.CurrentRowIndex = 0;
					this.dg_Method.Select(0);
				}

				// The description lives on the second tab and is saved back from the same text
				// box.
				this.rtb_Desc.Text = node.SelectSingleNode("desc").InnerText;
			}
		}

		/// <summary>
		/// Returns the first dllfuncItem under root/func/dllfunc whose name attribute equals name.
		/// Items without a name are skipped, and null is returned when nothing matches.
		/// </summary>
		private System.Xml.XmlNode FindDllFuncItem(string name)
		{
			// The path is evaluated from the document node, so the item is found only under a
			// document element named root.
			foreach(System.Xml.XmlNode item in xmldoc.SelectNodes("root/func/dllfunc/dllfuncItem"))
			{
				// Without the null check, an item that has no name attribute would throw instead
				// of being skipped.
				if (item.Attributes["name"] != null && item.Attributes["name"].Value == name)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is created only when the designer adds components that need it; controls
			// on the form are disposed by base.Dispose.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            this.bt_Func_OK = new System.Windows.Forms.Button();
            this.bt_Func_Apply = new System.Windows.Forms.Button();
            this.bt_Func_Cancel = new System.Windows.Forms.Button();
            this.bt_Help = new System.Windows.Forms.Button();
            this.tc_Func = new System.Windows.Forms.TabControl();
            this.tp_Attr = new System.Windows.Forms.TabPage();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_Dll = new System.Windows.Forms.GroupBox();
            this.lb_Web_Language = new System.Windows.Forms.Label();
            this.cbb_Web_Language = new System.Windows.Forms.ComboBox();
            this.tb_Dll_Namespace = new System.Windows.Forms.TextBox();
            this.tb_Dll_Addr = new System.Windows.Forms.TextBox();
            this.tb_Dll_Name = new System.Windows.Forms.TextBox();
            this.lb_Dll_Name = new System.Windows.Forms.Label();
            this.lb_Dll_File = new System.Windows.Forms.Label();
            this.bt_DllFile = new System.Windows.Forms.Button();
            this.tb_Dll_Class = new System.Windows.Forms.TextBox();
            this.lb_ClassName = new System.Windows.Forms.Label();
            this.lb_Namespace = new System.Windows.Forms.Label();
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
            this.tp_Desc = new System.Windows.Forms.TabPage();
            this.rtb_Desc = new System.Windows.Forms.RichTextBox();
            this.tp_Test = new System.Windows.Forms.TabPage();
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
            this.bt_In = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bt_In_Del = new System.Windows.Forms.Button();
            this.bt_In_Add = new System.Windows.Forms.Button();
            this.tc_In = new System.Windows.Forms.TabControl();
            this.tp_In0 = new System.Windows.Forms.TabPage();
            this.dg_In = new System.Windows.Forms.DataGrid();
            this.bt_Test = new System.Windows.Forms.Button();
            this.tc_Out = new System.Windows.Forms.TabControl();
            this.tp_Out = new System.Windows.Forms.TabPage();
            this.dg_Out = new System.Windows.Forms.DataGrid();
            this.tc_Func.SuspendLayout();
            this.tp_Attr.SuspendLayout();
            this.gb_Dll.SuspendLayout();
            this.gb_Web_Method.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Method)).BeginInit();
            this.gb_Web_Para.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Para)).BeginInit();
            this.tp_Desc.SuspendLayout();
            this.tp_Test.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Leng)).BeginInit();
            this.tc_In.SuspendLayout();
            this.tp_In0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_In)).BeginInit();
            this.tc_Out.SuspendLayout();
            this.tp_Out.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Out)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_Func_OK
            // 
            this.bt_Func_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Func_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bt_Func_OK.Location = new System.Drawing.Point(296, 440);
            this.bt_Func_OK.Name = "bt_Func_OK";
            this.bt_Func_OK.Size = new System.Drawing.Size(64, 22);
            this.bt_Func_OK.TabIndex = 9;
            this.bt_Func_OK.Text = "确 定";
            this.bt_Func_OK.Click += new System.EventHandler(this.bt_Func_OK_Click);
            // 
            // bt_Func_Apply
            // 
            this.bt_Func_Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Func_Apply.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bt_Func_Apply.Location = new System.Drawing.Point(440, 440);
            this.bt_Func_Apply.Name = "bt_Func_Apply";
            this.bt_Func_Apply.Size = new System.Drawing.Size(64, 22);
            this.bt_Func_Apply.TabIndex = 8;
            this.bt_Func_Apply.Text = "应 用";
            this.bt_Func_Apply.Click += new System.EventHandler(this.bt_Func_Apply_Click);
            // 
            // bt_Func_Cancel
            // 
            this.bt_Func_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Func_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Func_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bt_Func_Cancel.Location = new System.Drawing.Point(368, 440);
            this.bt_Func_Cancel.Name = "bt_Func_Cancel";
            this.bt_Func_Cancel.Size = new System.Drawing.Size(64, 22);
            this.bt_Func_Cancel.TabIndex = 7;
            this.bt_Func_Cancel.Text = "取 消";
            // 
            // bt_Help
            // 
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bt_Help.Location = new System.Drawing.Point(512, 440);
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
            this.tc_Func.Size = new System.Drawing.Size(568, 424);
            this.tc_Func.TabIndex = 10;
            // 
            // tp_Attr
            // 
            this.tp_Attr.Controls.Add(this.tb_Name);
            this.tp_Attr.Controls.Add(this.label1);
            this.tp_Attr.Controls.Add(this.gb_Dll);
            this.tp_Attr.Controls.Add(this.gb_Web_Method);
            this.tp_Attr.Controls.Add(this.gb_Web_Para);
            this.tp_Attr.Location = new System.Drawing.Point(4, 21);
            this.tp_Attr.Name = "tp_Attr";
            this.tp_Attr.Size = new System.Drawing.Size(560, 399);
            this.tp_Attr.TabIndex = 0;
            this.tp_Attr.Text = " 属性";
            // 
            // tb_Name
            // 
            this.tb_Name.Location = new System.Drawing.Point(120, 12);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(288, 21);
            this.tb_Name.TabIndex = 27;
            this.tb_Name.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(64, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 26;
            this.label1.Text = "名称：";
            // 
            // gb_Dll
            // 
            this.gb_Dll.Controls.Add(this.lb_Web_Language);
            this.gb_Dll.Controls.Add(this.cbb_Web_Language);
            this.gb_Dll.Controls.Add(this.tb_Dll_Namespace);
            this.gb_Dll.Controls.Add(this.tb_Dll_Addr);
            this.gb_Dll.Controls.Add(this.tb_Dll_Name);
            this.gb_Dll.Controls.Add(this.lb_Dll_Name);
            this.gb_Dll.Controls.Add(this.lb_Dll_File);
            this.gb_Dll.Controls.Add(this.bt_DllFile);
            this.gb_Dll.Controls.Add(this.tb_Dll_Class);
            this.gb_Dll.Controls.Add(this.lb_ClassName);
            this.gb_Dll.Controls.Add(this.lb_Namespace);
            this.gb_Dll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_Dll.Location = new System.Drawing.Point(8, 40);
            this.gb_Dll.Name = "gb_Dll";
            this.gb_Dll.Size = new System.Drawing.Size(544, 128);
            this.gb_Dll.TabIndex = 25;
            this.gb_Dll.TabStop = false;
            this.gb_Dll.Text = "动态链接库";
            // 
            // lb_Web_Language
            // 
            this.lb_Web_Language.Location = new System.Drawing.Point(288, 100);
            this.lb_Web_Language.Name = "lb_Web_Language";
            this.lb_Web_Language.Size = new System.Drawing.Size(72, 16);
            this.lb_Web_Language.TabIndex = 24;
            this.lb_Web_Language.Text = "开发语言：";
            // 
            // cbb_Web_Language
            // 
            this.cbb_Web_Language.DisplayMember = "0";
            this.cbb_Web_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Web_Language.Items.AddRange(new object[] {
                                                                  "C#",
                                                                  "Java"});
            this.cbb_Web_Language.Location = new System.Drawing.Point(368, 96);
            this.cbb_Web_Language.Name = "cbb_Web_Language";
            this.cbb_Web_Language.Size = new System.Drawing.Size(104, 20);
            this.cbb_Web_Language.TabIndex = 25;
            this.cbb_Web_Language.ValueMember = "0";
            this.cbb_Web_Language.SelectedIndexChanged += new System.EventHandler(this.cbb_Web_Language_SelectedIndexChanged);
            // 
            // tb_Dll_Namespace
            // 
            this.tb_Dll_Namespace.Location = new System.Drawing.Point(112, 72);
            this.tb_Dll_Namespace.Name = "tb_Dll_Namespace";
            this.tb_Dll_Namespace.Size = new System.Drawing.Size(360, 21);
            this.tb_Dll_Namespace.TabIndex = 15;
            this.tb_Dll_Namespace.Text = "";
            // 
            // tb_Dll_Addr
            // 
            this.tb_Dll_Addr.Location = new System.Drawing.Point(112, 24);
            this.tb_Dll_Addr.Name = "tb_Dll_Addr";
            this.tb_Dll_Addr.Size = new System.Drawing.Size(360, 21);
            this.tb_Dll_Addr.TabIndex = 14;
            this.tb_Dll_Addr.Text = "";
            // 
            // tb_Dll_Name
            // 
            this.tb_Dll_Name.Location = new System.Drawing.Point(112, 48);
            this.tb_Dll_Name.Name = "tb_Dll_Name";
            this.tb_Dll_Name.Size = new System.Drawing.Size(360, 21);
            this.tb_Dll_Name.TabIndex = 23;
            this.tb_Dll_Name.Text = "";
            // 
            // lb_Dll_Name
            // 
            this.lb_Dll_Name.Location = new System.Drawing.Point(32, 52);
            this.lb_Dll_Name.Name = "lb_Dll_Name";
            this.lb_Dll_Name.Size = new System.Drawing.Size(72, 16);
            this.lb_Dll_Name.TabIndex = 22;
            this.lb_Dll_Name.Text = "文件名  ：";
            // 
            // lb_Dll_File
            // 
            this.lb_Dll_File.Location = new System.Drawing.Point(32, 28);
            this.lb_Dll_File.Name = "lb_Dll_File";
            this.lb_Dll_File.Size = new System.Drawing.Size(72, 16);
            this.lb_Dll_File.TabIndex = 11;
            this.lb_Dll_File.Text = "文件地址：";
            // 
            // bt_DllFile
            // 
            this.bt_DllFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_DllFile.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(134)));
            this.bt_DllFile.Location = new System.Drawing.Point(480, 24);
            this.bt_DllFile.Name = "bt_DllFile";
            this.bt_DllFile.Size = new System.Drawing.Size(26, 22);
            this.bt_DllFile.TabIndex = 19;
            this.bt_DllFile.Text = "…";
            this.bt_DllFile.Click += new System.EventHandler(this.bt_DllFile_Click);
            // 
            // tb_Dll_Class
            // 
            this.tb_Dll_Class.Location = new System.Drawing.Point(112, 96);
            this.tb_Dll_Class.Name = "tb_Dll_Class";
            this.tb_Dll_Class.Size = new System.Drawing.Size(152, 21);
            this.tb_Dll_Class.TabIndex = 18;
            this.tb_Dll_Class.Text = "";
            // 
            // lb_ClassName
            // 
            this.lb_ClassName.Location = new System.Drawing.Point(32, 100);
            this.lb_ClassName.Name = "lb_ClassName";
            this.lb_ClassName.Size = new System.Drawing.Size(72, 16);
            this.lb_ClassName.TabIndex = 17;
            this.lb_ClassName.Text = "类名称  ：";
            // 
            // lb_Namespace
            // 
            this.lb_Namespace.Location = new System.Drawing.Point(32, 76);
            this.lb_Namespace.Name = "lb_Namespace";
            this.lb_Namespace.Size = new System.Drawing.Size(72, 16);
            this.lb_Namespace.TabIndex = 12;
            this.lb_Namespace.Text = "命名空间：";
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
            this.gb_Web_Method.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_Web_Method.Location = new System.Drawing.Point(8, 176);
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
            this.lb_Method_Name.Size = new System.Drawing.Size(72, 16);
            this.lb_Method_Name.TabIndex = 11;
            this.lb_Method_Name.Text = "方法名  ：";
            // 
            // bt_Web_Add_Method
            // 
            this.bt_Web_Add_Method.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Web_Add_Method.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bt_Web_Add_Method.Location = new System.Drawing.Point(8, 184);
            this.bt_Web_Add_Method.Name = "bt_Web_Add_Method";
            this.bt_Web_Add_Method.Size = new System.Drawing.Size(48, 22);
            this.bt_Web_Add_Method.TabIndex = 8;
            this.bt_Web_Add_Method.Text = "添 加";
            this.bt_Web_Add_Method.Click += new System.EventHandler(this.bt_Web_Add_Method_Click);
            // 
            // bt_Web_Del_Method
            // 
            this.bt_Web_Del_Method.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
            this.gb_Web_Para.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_Web_Para.Location = new System.Drawing.Point(280, 176);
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
            this.lb_Para_Name.Size = new System.Drawing.Size(72, 16);
            this.lb_Para_Name.TabIndex = 17;
            this.lb_Para_Name.Text = "参数名  ：";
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
            this.bt_Web_Add_Para.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Web_Add_Para.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.bt_Web_Add_Para.Location = new System.Drawing.Point(8, 184);
            this.bt_Web_Add_Para.Name = "bt_Web_Add_Para";
            this.bt_Web_Add_Para.Size = new System.Drawing.Size(48, 22);
            this.bt_Web_Add_Para.TabIndex = 8;
            this.bt_Web_Add_Para.Text = "添 加";
            this.bt_Web_Add_Para.Click += new System.EventHandler(this.bt_Web_Add_Para_Click);
            // 
            // bt_Web_Del_Para
            // 
            this.bt_Web_Del_Para.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Web_Del_Para.Location = new System.Drawing.Point(64, 184);
            this.bt_Web_Del_Para.Name = "bt_Web_Del_Para";
            this.bt_Web_Del_Para.Size = new System.Drawing.Size(48, 22);
            this.bt_Web_Del_Para.TabIndex = 9;
            this.bt_Web_Del_Para.Text = "删 除";
            this.bt_Web_Del_Para.Click += new System.EventHandler(this.bt_Web_Del_Para_Click);
            // 
            // tp_Desc
            // 
            this.tp_Desc.Controls.Add(this.rtb_Desc);
            this.tp_Desc.Location = new System.Drawing.Point(4, 21);
            this.tp_Desc.Name = "tp_Desc";
            this.tp_Desc.Size = new System.Drawing.Size(560, 399);
            this.tp_Desc.TabIndex = 1;
            this.tp_Desc.Text = " 描述";
            // 
            // rtb_Desc
            // 
            this.rtb_Desc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Desc.Location = new System.Drawing.Point(0, 0);
            this.rtb_Desc.Name = "rtb_Desc";
            this.rtb_Desc.Size = new System.Drawing.Size(560, 399);
            this.rtb_Desc.TabIndex = 0;
            this.rtb_Desc.Text = "";
            // 
            // tp_Test
            // 
            this.tp_Test.Controls.Add(this.bt_In_Del);
            this.tp_Test.Controls.Add(this.bt_In_Add);
            this.tp_Test.Controls.Add(this.tc_In);
            this.tp_Test.Controls.Add(this.bt_Test);
            this.tp_Test.Controls.Add(this.tc_Out);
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
            this.tp_Test.Controls.Add(this.bt_In);
            this.tp_Test.Controls.Add(this.label2);
            this.tp_Test.Controls.Add(this.label3);
            this.tp_Test.Location = new System.Drawing.Point(4, 21);
            this.tp_Test.Name = "tp_Test";
            this.tp_Test.Size = new System.Drawing.Size(560, 399);
            this.tp_Test.TabIndex = 2;
            this.tp_Test.Text = " 测试";
            // 
            // cb_Type
            // 
            this.cb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Type.Location = new System.Drawing.Point(192, 16);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.Size = new System.Drawing.Size(80, 20);
            this.cb_Type.TabIndex = 34;
            // 
            // tb_Default
            // 
            this.tb_Default.Location = new System.Drawing.Point(336, 48);
            this.tb_Default.Name = "tb_Default";
            this.tb_Default.Size = new System.Drawing.Size(72, 21);
            this.tb_Default.TabIndex = 33;
            this.tb_Default.Text = "";
            // 
            // cb_PK
            // 
            this.cb_PK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PK.Items.AddRange(new object[] {
                                                       "true",
                                                       "false"});
            this.cb_PK.Location = new System.Drawing.Point(456, 16);
            this.cb_PK.Name = "cb_PK";
            this.cb_PK.Size = new System.Drawing.Size(72, 20);
            this.cb_PK.TabIndex = 32;
            // 
            // cb_Unique
            // 
            this.cb_Unique.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Unique.Items.AddRange(new object[] {
                                                           "true",
                                                           "false"});
            this.cb_Unique.Location = new System.Drawing.Point(192, 48);
            this.cb_Unique.Name = "cb_Unique";
            this.cb_Unique.Size = new System.Drawing.Size(80, 20);
            this.cb_Unique.TabIndex = 31;
            // 
            // cb_IsNull
            // 
            this.cb_IsNull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_IsNull.Items.AddRange(new object[] {
                                                           "true",
                                                           "false"});
            this.cb_IsNull.Location = new System.Drawing.Point(72, 48);
            this.cb_IsNull.Name = "cb_IsNull";
            this.cb_IsNull.Size = new System.Drawing.Size(72, 20);
            this.cb_IsNull.TabIndex = 30;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(416, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 16);
            this.label8.TabIndex = 29;
            this.label8.Text = "主键：";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 28;
            this.label5.Text = "默认值：";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(152, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 24;
            this.label6.Text = "唯一：";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(32, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 16);
            this.label7.TabIndex = 23;
            this.label7.Text = "可空：";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(280, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "长度：";
            // 
            // tb_Col_Name
            // 
            this.tb_Col_Name.Location = new System.Drawing.Point(72, 16);
            this.tb_Col_Name.Name = "tb_Col_Name";
            this.tb_Col_Name.Size = new System.Drawing.Size(72, 21);
            this.tb_Col_Name.TabIndex = 20;
            this.tb_Col_Name.Text = "";
            // 
            // nud_Leng
            // 
            this.nud_Leng.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_Leng.Location = new System.Drawing.Point(336, 16);
            this.nud_Leng.Minimum = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     -2147483648});
            this.nud_Leng.Name = "nud_Leng";
            this.nud_Leng.Size = new System.Drawing.Size(72, 21);
            this.nud_Leng.TabIndex = 19;
            this.nud_Leng.Value = new System.Decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   -2147483648});
            // 
            // bt_In
            // 
            this.bt_In.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_In.Location = new System.Drawing.Point(432, 48);
            this.bt_In.Name = "bt_In";
            this.bt_In.Size = new System.Drawing.Size(96, 23);
            this.bt_In.TabIndex = 16;
            this.bt_In.Text = "生成测试数据";
            this.bt_In.Click += new System.EventHandler(this.bt_In_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(152, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "类型：";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(32, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "列名：";
            // 
            // bt_In_Del
            // 
            this.bt_In_Del.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_In_Del.Location = new System.Drawing.Point(504, 88);
            this.bt_In_Del.Name = "bt_In_Del";
            this.bt_In_Del.Size = new System.Drawing.Size(22, 20);
            this.bt_In_Del.TabIndex = 57;
            this.bt_In_Del.Text = "-";
            this.bt_In_Del.Click += new System.EventHandler(this.bt_In_Del_Click);
            // 
            // bt_In_Add
            // 
            this.bt_In_Add.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_In_Add.Location = new System.Drawing.Point(482, 88);
            this.bt_In_Add.Name = "bt_In_Add";
            this.bt_In_Add.Size = new System.Drawing.Size(22, 20);
            this.bt_In_Add.TabIndex = 56;
            this.bt_In_Add.Text = "+";
            this.bt_In_Add.Click += new System.EventHandler(this.bt_In_Add_Click);
            // 
            // tc_In
            // 
            this.tc_In.Controls.Add(this.tp_In0);
            this.tc_In.Location = new System.Drawing.Point(32, 88);
            this.tc_In.Name = "tc_In";
            this.tc_In.SelectedIndex = 0;
            this.tc_In.Size = new System.Drawing.Size(496, 136);
            this.tc_In.TabIndex = 55;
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
            // bt_Test
            // 
            this.bt_Test.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bt_Test.Location = new System.Drawing.Point(256, 232);
            this.bt_Test.Name = "bt_Test";
            this.bt_Test.Size = new System.Drawing.Size(80, 23);
            this.bt_Test.TabIndex = 54;
            this.bt_Test.Text = "测  试";
            this.bt_Test.Click += new System.EventHandler(this.bt_Test_Click);
            // 
            // tc_Out
            // 
            this.tc_Out.Controls.Add(this.tp_Out);
            this.tc_Out.Location = new System.Drawing.Point(32, 248);
            this.tc_Out.Name = "tc_Out";
            this.tc_Out.SelectedIndex = 0;
            this.tc_Out.Size = new System.Drawing.Size(496, 144);
            this.tc_Out.TabIndex = 58;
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
            // Form_Acount_Dll
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.bt_Func_Cancel;
            this.ClientSize = new System.Drawing.Size(584, 470);
            this.Controls.Add(this.tc_Func);
            this.Controls.Add(this.bt_Func_OK);
            this.Controls.Add(this.bt_Func_Apply);
            this.Controls.Add(this.bt_Func_Cancel);
            this.Controls.Add(this.bt_Help);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Acount_Dll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acount For DLL";
            this.Load += new System.EventHandler(this.Form_Acount_Dll_Load);
            this.tc_Func.ResumeLayout(false);
            this.tp_Attr.ResumeLayout(false);
            this.gb_Dll.ResumeLayout(false);
            this.gb_Web_Method.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Method)).EndInit();
            this.gb_Web_Para.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Para)).EndInit();
            this.tp_Desc.ResumeLayout(false);
            this.tp_Test.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Leng)).EndInit();
            this.tc_In.ResumeLayout(false);
            this.tp_In0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_In)).EndInit();
            this.tc_Out.ResumeLayout(false);
            this.tp_Out.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Out)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void bt_Web_Add_Method_Click(object sender, System.EventArgs e)
		{
			// Whitespace-only names count as empty. Duplicate method names are not checked here.
			if (this.tb_Method_Name.Text.Trim().ToString() =="")
			{
				MessageBox.Show("方法名称不能为空。");
				return;
			}
			DataRow item = this.ds1.Tables["方法"].NewRow();
			// The name is stored trimmed, and that trimmed value is what parameters and the filter
			// later match against.
			item[0]=this.tb_Method_Name.Text.Trim().ToString();
			// The return type combo has an editable drop-down style, so typed text that is not in
			// the list is stored as typed.
			item[1]=this.cbb_Return_Type.Text.ToString();
			// Under Mono a read-only grid does not show a first row added to its bound list and
			// no longer moves its current cell, so the row is added while the grid is unbound.
			this.dg_Method.DataSource = null;
			this.ds1.Tables["方法"].Rows.Add(item);
			this.dg_Method.DataSource = this.ds1.Tables["方法"];
			// Refresh repaints the rebound grid so the new row appears at once.
			this.dg_Method.Refresh();
		}

		private void bt_Web_Del_Method_Click(object sender, System.EventArgs e)
		{
			// CurrentRowIndex is -1 when the grid has no current row.
			if (this.dg_Method.CurrentRowIndex>=0)
			{
				//删除参数
				DataRow method = this.ds1.Tables["方法"].DefaultView[this.dg_Method.CurrentRowIndex].Row;
				// Every parameter row carrying this method name is removed together with the
				// method, including rows of any other method with the same name.
				string methodname = method["方法名"].ToString();
				DataRowCollection prows = this.ds1.Tables["参数"].Rows;
				// Rows are removed from the end backwards, so RemoveAt never shifts a row that has
				// not yet been checked.
				for (int i = prows.Count - 1; i >= 0; i--)
				{
					if (prows[i]["方法名"].ToString() == methodname)
					{
						prows.RemoveAt(i);
					}
				}
				//删除方法
				this.ds1.Tables["方法"].Rows.Remove(method);
			}
			else
			{
				MessageBox.Show("请选择要删除的方法。");
			}
		}

		private void bt_Web_Add_Para_Click(object sender, System.EventArgs e)
		{
			// A parameter can be added only while a method row is current, because the row takes
			// its owner's name from that row.
			if (this.dg_Method.CurrentRowIndex>=0)
			{

				if (this.tb_Para_Name.Text.Trim().ToString() =="")
				{
					MessageBox.Show("参数名称不能为空。");
					return;
				}
				DataRow item = this.ds1.Tables["参数"].NewRow();
				// The new parameter is tied to the current method by name. dg_Method shows the
				// table's default view, so its row index is a view index.
				item[0]=this.ds1.Tables["方法"].DefaultView[this.dg_Method.CurrentRowIndex]["方法名"].ToString();
				// The parameter name is trimmed and must not be empty. Its type is the combo text,
				// which may be typed freely.
				item[1]=this.tb_Para_Name.Text.Trim().ToString();
				item[2]=this.cbb_Para_Type.Text.ToString();
				// Added while the grid is unbound, as in bt_Web_Add_Method_Click.
				object paras = this.dg_Para.DataSource;
				this.dg_Para.DataSource = null;
				this.ds1.Tables["参数"].Rows.Add(item);
				// Restores whichever source was bound, either the whole table or a filtered view,
				// so the current method filter stays in place.
				this.dg_Para.DataSource = paras;
			}
			else
			{
				MessageBox.Show("请选择具体的方法。");
			}
		}

		private void bt_Web_Del_Para_Click(object sender, System.EventArgs e)
		{
			if (this.dg_Para.CurrentRowIndex>=0)
			{
				// After a method row is clicked, this grid is bound to a filtered DataView, so its
				// index counts visible rows only and must be mapped back to the table row. Before
				// any click it is bound to the table, and the index is a table index.
				DataView pview = this.dg_Para.DataSource as DataView;
				if (pview != null)
				{
					// Example: with the view filtered to method A, the second visible row may be
					// the fifth table row, and pview[1].Row resolves it.
					this.ds1.Tables["参数"].Rows.Remove(pview[this.dg_Para.CurrentRowIndex].Row);
				}
				else
				{
					this.ds1.Tables["参数"].Rows.RemoveAt(this.dg_Para.CurrentRowIndex);
				}
			}
			else
			{
				MessageBox.Show("请选择要删除的参数。");
			}
		}

		private void dg_Method_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			// A left click on a row header, or a click of any button on a cell, re-filters the
			// parameter grid to the current method.
			if ((e.Button==MouseButtons.Left && (this.dg_Method.HitTest(e.X,e.Y).Type == System.Windows.Forms.DataGrid.HitTestType.RowHeader))
				||(this.dg_Method.HitTest(e.X,e.Y).Type == System.Windows.Forms.DataGrid.HitTestType.Cell))
			{
				// Each qualifying click builds a fresh view over the whole parameter table, so no
				// earlier filter carries over.
				DataView dv = new DataView(this.ds1.Tables["参数"]);
				dv.AllowNew = false;
				// The method name goes inside a quoted filter literal, so each single quote is
				// doubled. A method named it's gives the filter 方法名 = 'it''s'.
				dv.RowFilter = "方法名 = '"+this.ds1.Tables["方法"].DefaultView[this.dg_Method.CurrentRowIndex]["方法名"].ToString().Replace("'","''")+"'";
				// Binding the filtered view also switches bt_Web_Del_Para_Click onto its
				// view-index path.
				this.dg_Para.DataSource =dv;
				this.dg_Para.Refresh();
			}
		}

		/// <summary>
		/// Runs once from the constructor when the language index is first set, and again each time
		/// the user picks a language.
		/// </summary>
		private void cbb_Web_Language_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing the language clears both type lists and selects the first entry. Return
			// types start with "void", which the parameter types leave out.
			if (((ComboBox)sender).SelectedItem.ToString().ToLower() == "c#")
			{
				this.cbb_Return_Type.Items.Clear();
				this.cbb_Para_Type.Items.Clear();
            
				this.cbb_Return_Type.Items.Add("void");
				this.cbb_Return_Type.Items.Add("Object");
				this.cbb_Return_Type.Items.Add("Byte");
				this.cbb_Return_Type.Items.Add("SByte");
				this.cbb_Return_Type.Items.Add("Int16");
				this.cbb_Return_Type.Items.Add("Int32");
				this.cbb_Return_Type.Items.Add("Int64");
				this.cbb_Return_Type.Items.Add("UInt16");
				this.cbb_Return_Type.Items.Add("UInt32");
				this.cbb_Return_Type.Items.Add("UInt64");
				this.cbb_Return_Type.Items.Add("Single");
				this.cbb_Return_Type.Items.Add("Double");
				this.cbb_Return_Type.Items.Add("Boolean");
				this.cbb_Return_Type.Items.Add("Char");
				this.cbb_Return_Type.Items.Add("Decimal");
				this.cbb_Return_Type.Items.Add("IntPtr");
				this.cbb_Return_Type.Items.Add("UIntPtr");
				this.cbb_Return_Type.Items.Add("String");

				// Index 0 selects "void" as the default return type.
				this.cbb_Return_Type.SelectedIndex = 0;

				this.cbb_Para_Type.Items.Add("Object");
				this.cbb_Para_Type.Items.Add("Byte");
				this.cbb_Para_Type.Items.Add("SByte");
				this.cbb_Para_Type.Items.Add("Int16");
				this.cbb_Para_Type.Items.Add("Int32");
				this.cbb_Para_Type.Items.Add("Int64");
				this.cbb_Para_Type.Items.Add("UInt16");
				this.cbb_Para_Type.Items.Add("UInt32");
				this.cbb_Para_Type.Items.Add("UInt64");
				this.cbb_Para_Type.Items.Add("Single");
				this.cbb_Para_Type.Items.Add("Double");
				this.cbb_Para_Type.Items.Add("Boolean");
				this.cbb_Para_Type.Items.Add("Char");
				this.cbb_Para_Type.Items.Add("Decimal");
				this.cbb_Para_Type.Items.Add("IntPtr");
				this.cbb_Para_Type.Items.Add("UIntPtr");
				this.cbb_Para_Type.Items.Add("String");

				// Index 0 selects "Object" as the default parameter type.
				this.cbb_Para_Type.SelectedIndex = 0;
			}
			else if(((ComboBox)sender).SelectedItem.ToString().ToLower() == "java")
			{
				this.cbb_Return_Type.Items.Clear();
				this.cbb_Para_Type.Items.Clear();



				this.cbb_Return_Type.Items.Add("void");
				this.cbb_Return_Type.Items.Add("class");
				this.cbb_Return_Type.Items.Add("boolean");
				this.cbb_Return_Type.Items.Add("char");
				this.cbb_Return_Type.Items.Add("byte");
				this.cbb_Return_Type.Items.Add("short");
				this.cbb_Return_Type.Items.Add("int");
				this.cbb_Return_Type.Items.Add("long");
				this.cbb_Return_Type.Items.Add("float");
				this.cbb_Return_Type.Items.Add("double");
				this.cbb_Return_Type.Items.Add("interface");

				// Index 0 selects "void" here as well. For parameters the first Java entry is
				// "class".
				this.cbb_Return_Type.SelectedIndex = 0;

				this.cbb_Para_Type.Items.Add("class");
				this.cbb_Para_Type.Items.Add("boolean");
				this.cbb_Para_Type.Items.Add("char");
				this.cbb_Para_Type.Items.Add("byte");
				this.cbb_Para_Type.Items.Add("short");
				this.cbb_Para_Type.Items.Add("int");
				this.cbb_Para_Type.Items.Add("long");
				this.cbb_Para_Type.Items.Add("float");
				this.cbb_Para_Type.Items.Add("double");
				this.cbb_Para_Type.Items.Add("interface");

				this.cbb_Para_Type.SelectedIndex = 0;
			}
		}

		private void bt_DllFile_Click(object sender, System.EventArgs e)
		{
			// Lets the user pick the DLL file. Only the path box is filled, and file name,
			// namespace and class are typed separately.
			OpenFileDialog file1 = new OpenFileDialog();
			file1.DefaultExt = "dll";
			file1.Filter = "dll files (*.dll)|*.dll|All files (*.*)|*.*" ;
			file1.FilterIndex = 1 ;
			// CheckFileExists makes the dialog itself refuse a name that does not exist.
			file1.CheckFileExists = true;
			file1.RestoreDirectory = true ;
			DialogResult dlgResult = file1.ShowDialog(this);
			if ( dlgResult == DialogResult.OK) 
			{
				// A second guard against an empty file name after OK.
				if (file1.FileName == null || file1.FileName.Length < 1)
				{
					MessageBox.Show(this, "请选择DLL文件！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				this.tb_Dll_Addr.Text = file1.FileName.ToString();
			}
		}

		private void bt_Func_Apply_Click(object sender, System.EventArgs e)
		{
			// Cleared first, so that OK sees only the outcome of this attempt.
			saved = false;
			// Any exception below, from the file copy, the id parsing or the save, is shown as a
			// message and leaves saved false.
			try
			{
				
				
				// Apply acts only on the exact uppercase values "C" and "U". Any other value
				// leaves the catalogue unchanged.
				if (this.operatetype=="C")
				{
					//验证名称是否重复
					System.Xml.XmlNodeList nodelist = xmldoc.GetElementsByTagName("dllfuncItem");
					// Every dllfuncItem anywhere in the document is compared, not only those under
					// the dllfunc element that receives the new item. A duplicate name stops the
					// create with a message.
					int icount = 0;
					foreach(System.Xml.XmlNode node in nodelist)
					{
						if (node.Attributes["name"].Value == this.tb_Name.Text.ToString())
						{
							icount += 1;
						}
					}
					if (icount>0)
					{
						MessageBox.Show("已存在名称为'"+this.tb_Name.Text.ToString()+"'的动态链接库");
					}
					else
					{
						//拷贝DLL文件到\Dll\目录下。

						File.Copy(this.tb_Dll_Addr.Text.ToString(),Utility.InitEtlDirectory()+"\\Dll\\"+this.tb_Dll_Addr.Text.Substring(this.tb_Dll_Addr.Text.LastIndexOfAny(new char[] {'\\', '/'})+1)
							,true);

						// New items are appended under the first dllfunc element in the document.
						System.Xml.XmlNode root = xmldoc.GetElementsByTagName("dllfunc").Item(0);

						// The copy above runs before any XML change, so if it throws nothing is
						// added. It keeps the text after the last slash or backslash, so
						// "C:\libs\a.dll" becomes Dll\a.dll, overwriting any file of that name.
						// With no separator LastIndexOfAny gives -1, +1 gives 0, and the whole
						// text is used.
						int imaxid = 0;
						// int.Parse throws on an id whose text after the first two characters is
						// not a number, and the catch below reports it.
						for (int i =0;i<root.SelectNodes("dllfuncItem").Count;i++)
						{
							// Item ids are "df" followed by a number, and Substring(2) drops the
							// prefix. A highest item "df7" gives 7, so the new item gets "df8". With
							// no items the loop does not run and the id is "df1".
							if (int.Parse(root.SelectNodes("dllfuncItem")[i].Attributes["id"].Value.Substring(2))>imaxid)
							{
                                imaxid = int.Parse(root.SelectNodes("dllfuncItem")[i].Attributes["id"].Value.Substring(2));
							}
						}


                        System.Xml.XmlElement newNode = xmldoc.CreateElement("dllfuncItem");
                        // The id is one more than the highest existing number, so gaps left by
                        // deleted items are not reused.
                        newNode.SetAttribute("id", "df" + Convert.ToString(imaxid + 1));
						newNode.SetAttribute("name",this.tb_Name.Text.Trim().ToString());
						newNode.SetAttribute("functype","动态链接库");
						// The creation date is written in the current culture's short date format.
						newNode.SetAttribute("createdate",DateTime.Now.ToShortDateString());
						// Constant type markers are written on the item and, as "0", on each child
						// element below.
						newNode.SetAttribute("type","1");
            
            
						// The children are appended in the order path, dllname, dllspace,
						// classname, methods, desc. The constructor and the update branch find
						// them by element name.
						System.Xml.XmlElement pathNode = xmldoc.CreateElement("path");
						String pathval = this.tb_Dll_Addr.Text.ToString();
						System.Xml.XmlText pathtxt = xmldoc.CreateTextNode(pathval);
						pathNode.SetAttribute("name","文件地址");
						pathNode.SetAttribute("type","0");
						pathNode.AppendChild(pathtxt);
						newNode.AppendChild(pathNode);
            
						System.Xml.XmlElement dllnameNode = xmldoc.CreateElement("dllname");
						System.Xml.XmlText dllnametxt = xmldoc.CreateTextNode(this.tb_Dll_Name.Text.Trim().ToString());
						dllnameNode.SetAttribute("name","文件名");
						dllnameNode.SetAttribute("type","0");
						dllnameNode.AppendChild(dllnametxt);
						newNode.AppendChild(dllnameNode);
            
						System.Xml.XmlElement dllnameSpace = xmldoc.CreateElement("dllspace");
						System.Xml.XmlText dllnameSpacetxt = xmldoc.CreateTextNode(this.tb_Dll_Namespace.Text.Trim().ToString());
						dllnameSpace.SetAttribute("name","命名空间");
						dllnameSpace.SetAttribute("type","0");
						dllnameSpace.AppendChild(dllnameSpacetxt);
						newNode.AppendChild(dllnameSpace);
            
						System.Xml.XmlElement classname = xmldoc.CreateElement("classname");
						System.Xml.XmlText classnametxt = xmldoc.CreateTextNode(this.tb_Dll_Class.Text.Trim().ToString());
						classname.SetAttribute("name","类名称");
						classname.SetAttribute("type","0");
						classname.AppendChild(classnametxt);
						newNode.AppendChild(classname);
            
						System.Xml.XmlElement methodinfo = xmldoc.CreateElement("methods");
						methodinfo.SetAttribute("name","方法");
						methodinfo.SetAttribute("type","0");
                         // For each method row, every parameter row with the same method name is
                         // copied in table order, which gives the parameter order in the
                         // catalogue.
                         foreach(DataRow wmitem in this.ds1.Tables["方法"].Rows)
						{
							System.Xml.XmlElement method = xmldoc.CreateElement("method");
							method.SetAttribute("name",wmitem[0].ToString());
							method.SetAttribute("returntype",wmitem[1].ToString());
							method.SetAttribute("type","0");
							foreach(DataRow pritem in this.ds1.Tables["参数"].Rows)
							{
								if (wmitem[0].ToString() == pritem[0].ToString())
								{
                                    System.Xml.XmlElement method_para = xmldoc.CreateElement("parameter");
									method_para.SetAttribute("name",pritem[1].ToString());
									method_para.SetAttribute("datatype",pritem[2].ToString());
									method_para.SetAttribute("type","0");
									method.AppendChild(method_para);
								}
							}
							methodinfo.AppendChild(method);
						}
						newNode.AppendChild(methodinfo);
            
						System.Xml.XmlElement desc = xmldoc.CreateElement("desc");
						System.Xml.XmlText desctxt = xmldoc.CreateTextNode(this.rtb_Desc.Text.ToString());
						desc.SetAttribute("name","描述");
						desc.SetAttribute("type","0");
						desc.AppendChild(desctxt);
						newNode.AppendChild(desc);
            
						// The new item is appended to the document before it is saved, so an
						// exception in Save leaves the document changed in memory but not on disk.
						root.AppendChild(newNode);
						xmldoc.Save(Utility.InitEtlObject());
						//在ETLOBJECT中添加节点
						System.Windows.Forms.TreeNode value = new TreeNode();
						value.Text =this.tb_Name.Text.Trim().ToString();
						// The new child's Tag is the parent's Tag with ".1" appended.
						value.Tag = this.ETLObject.SelectedNode.Tag.ToString()+".1";
						// The new node shows the same icons as its parent.
						value.ImageIndex = this.ETLObject.SelectedNode.ImageIndex;
						value.SelectedImageIndex = this.ETLObject.SelectedNode.SelectedImageIndex;
						this.ETLObject.SelectedNode.Nodes.Add(value);
						// Later saves from this form update the item just created.
						this.ETLObject.SelectedNode = value;
						this.operatetype = "U";
						saved = true;
					}
				}
				else if (this.operatetype=="U")
				{
					//拷贝DLL文件到\Dll\目录下。
					File.Copy(this.tb_Dll_Addr.Text.ToString(),Utility.InitEtlDirectory()+"\\Dll\\"+this.tb_Dll_Addr.Text.Substring(this.tb_Dll_Addr.Text.LastIndexOfAny(new char[] {'\\', '/'})+1)
						,true);
					// The copy runs first, as in create mode, so a failed copy stops the update
					// before the document is touched.
					System.Xml.XmlNode node = FindDllFuncItem(ETLObject.SelectedNode.Text);
                    
					// The name is written untrimmed here, while create mode trims it.
					node.Attributes["name"].Value=this.tb_Name.Text.ToString();

					node.SelectSingleNode("path").InnerText=this.tb_Dll_Addr.Text.ToString();
					node.SelectSingleNode("dllname").InnerText=this.tb_Dll_Name.Text.ToString();
					node.SelectSingleNode("dllspace").InnerText=this.tb_Dll_Namespace.Text.ToString();
					node.SelectSingleNode("classname").InnerText=this.tb_Dll_Class.Text.ToString();
					node.SelectSingleNode("desc").InnerText=this.rtb_Desc.Text.ToString();

					// The methods element is reused and only its method children are replaced, so
					// its own attributes are kept.
					System.Xml.XmlNode methodinfo = node.SelectSingleNode("methods");
					System.Xml.XmlNodeList methodnodelist = node.SelectNodes("methods/method");

					// All stored methods are dropped and rebuilt from the grids, so rows deleted
					// in the dialog also disappear from the catalogue.
					for (int i = methodnodelist.Count - 1; i >= 0; i--)
					{
                        // Removing from the last index backwards mirrors the parameter deletion.
                        // Each node is removed from its parent, the methods element.
                        methodinfo.RemoveChild(methodnodelist[i]);
					}

					// Rebuilt the same way as in create mode: one method element per row, with the
					// parameters matched by method name.
					foreach(DataRow wmitem in this.ds1.Tables["方法"].Rows)
					{
						System.Xml.XmlElement method = xmldoc.CreateElement("method");
						method.SetAttribute("name",wmitem[0].ToString());
						method.SetAttribute("returntype",wmitem[1].ToString());
						method.SetAttribute("type","0");
						foreach(DataRow pritem in this.ds1.Tables["参数"].Rows)
						{
							if (wmitem[0].ToString() == pritem[0].ToString())
							{
								System.Xml.XmlElement method_para = xmldoc.CreateElement("parameter");
								method_para.SetAttribute("name",pritem[1].ToString());
								method_para.SetAttribute("datatype",pritem[2].ToString());
								method_para.SetAttribute("type","0");
								method.AppendChild(method_para);
							}
						}
						methodinfo.AppendChild(method);
					}

					// The tree text follows the new name, because FindDllFuncItem looks the item
					// up by this text on the next edit.
					this.ETLObject.SelectedNode.Text = this.tb_Name.Text;
					// The document is saved after the tree text has changed. If Save throws, the
					// tree node already shows the new name.
					xmldoc.Save(Utility.InitEtlObject());
					saved = true;
				}
			}
			catch(System.Exception ea)
			{
				// Only the message is shown. The dialog stays open, and saved stays false, so OK
				// does not close it.
				MessageBox.Show(ea.Message.ToString());
			}
		}

		private void bt_Func_OK_Click(object sender, System.EventArgs e)
		{
			// PerformClick runs Apply synchronously. Apply catches its own exceptions and shows a
			// message; the dialog closes only when the save succeeded.
			this.bt_Func_Apply.PerformClick();
			if (saved)
			{
				// With saved false the form stays open, so the user can correct the input and try
				// again.
				this.Close();
			}
		}

		private void bt_In_Click(object sender, System.EventArgs e)
		{
			// The column name and type are both required. When either is missing the button does
			// nothing and shows no message.
			if (this.tb_Col_Name.Text =="")
			{
				return;
			}
			if (this.cb_Type.Text=="")
			{
				return;
			}

			// Each input tab holds its grid as its only control. Both the designer and
			// bt_In_Add_Click build tabs that way.
			DataGrid ingrid = (DataGrid)this.tc_In.SelectedTab.Controls[0];
			DataTable inDa;

			// The first column added on a tab creates that tab's table, and later columns extend
			// it.
			if( ingrid.DataSource != null)
			{
				// The grid source is always a DataTable, because only this handler assigns it.
				inDa= (DataTable)ingrid.DataSource;
			}
			else
			{
				inDa = new DataTable();
			}

			try
			{
				// Adding a column whose name already exists in the table throws, and the catch
				// shows the message.
				DataColumn wColumn = new DataColumn(this.tb_Col_Name.Text);
				// The type name is prefixed with "System.", so "Int32" becomes System.Int32. The
				// cb_Type items are all type names in that namespace.
				wColumn.DataType = System.Type.GetType("System."+this.cb_Type.Text);
				// The length is taken from the up-down box as an int.
				wColumn.MaxLength = (int)this.nud_Leng.Value;
				// The true/false combos hold the strings "true" and "false", which Convert.ToBoolean
				// parses.
				wColumn.AllowDBNull = Convert.ToBoolean(this.cb_IsNull.SelectedItem.ToString());
				// The PK combo is never read, so it does not influence the column.
				wColumn.Unique =  Convert.ToBoolean(this.cb_Unique.SelectedItem.ToString());
				if (this.tb_Default.Text!="")
				{
					// The default is given as text. DataColumn converts it to the column type and
					// throws if it cannot.
					wColumn.DefaultValue = this.tb_Default.Text;
				}
				
				// If the table already has rows, the new column's default value fills them.
				inDa.Columns.Add(wColumn);
				// Rebinding the same table makes the grid show the added column.
				ingrid.DataSource = inDa;
			}
			catch(System.Exception ea)
			{
				MessageBox.Show(ea.Message.ToString());
			}
		}

		private void bt_Test_Click(object sender, System.EventArgs e)
		{

			// These three fields must be filled before a test. The file name box is not needed,
			// because the path names the DLL.
			if (this.tb_Dll_Addr.Text == "" || this.tb_Dll_Class.Text == "" || this.tb_Dll_Namespace.Text == "")
			{
				MessageBox.Show("请正确填写Dll的相关信息");
				return;
			}
			// dg_Method is always bound to the method table itself, so this cast holds.
			if(((DataTable)this.dg_Method.DataSource).Rows.Count == 0 || this.dg_Method.CurrentRowIndex == -1)
			{
				MessageBox.Show("请选择要测试的方法。");
				return;
			}
			// Declared outside the try so that the finally block can close whichever readers were
			// opened.
			StringReader sr = null;
			XmlTextReader xtr = null;
			XmlValidatingReader xvr = null;
			
			try
			{
				// Shows the busy cursor while the DLL runs. The finally block restores the default
				// cursor.
				this.Cursor = Cursors.AppStarting;

				string dllfilename = this.tb_Dll_Addr.Text;
				string dllnamespace = this.tb_Dll_Namespace.Text;
				string dllclass = this.tb_Dll_Class.Text;

				string methodname=null;
				if (this.dg_Method.CurrentRowIndex==-1)
				{
					methodname = ((DataTable)this.dg_Method.DataSource).Rows[0][0].ToString();
				}
				else
				{
					// The grid index counts rows of the default view, so it is mapped through
					// DefaultView before column 0 is read.
					methodname = ((DataTable)this.dg_Method.DataSource).DefaultView[this.dg_Method.CurrentRowIndex][0].ToString();
				}


				// There is one argument per input tab, in tab order, each the XML string of that
				// tab's table.
				Object[] invalue = new Object[this.tc_In.TabPages.Count];

				for (int i=0;i<invalue.Length;i++)
				{
					// Each tab's first control is cast to a grid, and its source is turned into a
					// table XML string by Utility.TableToXml.
					string tablexml = Utility.TableToXml((DataTable)((DataGrid)this.tc_In.TabPages[i].Controls[0]).DataSource).OuterXml;
					invalue.SetValue(tablexml,i);
				}

				// The method's return value is turned into a string with ToString and then treated
				// as XML.
				string backstr = Utility.DllInvoke(dllfilename,dllnamespace,dllclass,methodname,invalue).ToString();


				// The string is read twice: once here for validation, and once below by LoadXml.
				sr = new StringReader(backstr);
				
				xtr = new XmlTextReader(sr);
				// With no resolver, external entities or DTDs referenced by the returned XML are
				// not fetched.
				xtr.XmlResolver = null;
				xvr = new XmlValidatingReader(xtr);
			
				// The empty namespace means the schema applies to elements that have no namespace.
				xvr.Schemas.Add("", Utility.InitEtlDirectory()+"\\DataCheck.xsd");
				xvr.XmlResolver = null;
				xvr.ValidationType = ValidationType.Schema;
				 
				// Reading to the end is what runs the schema validation. No validation handler is
				// attached, so the first violation throws and the output grid keeps its previous
				// contents.
				while (xvr.Read()){}

				// The result is parsed into a DOM only after validation has passed. External
				// resolution is turned off here as well.
				System.Xml.XmlDocument dom1 = new XmlDocument();
				dom1.XmlResolver = null;
				// The loaded document is converted by Utility.XmlToTable and shown in the first
				// output tab's grid.
				dom1.LoadXml(backstr);

				((DataGrid)this.tc_Out.TabPages[0].Controls[0]).DataSource = Utility.XmlToTable(dom1);

			}
			catch( System.Exception ea)
			{
				MessageBox.Show(ea.Message+",动态链接库测试失败。"+"\r"+"请检查动态链接库的输出XML格式是否正确,参照Schema文件DataCheck.xsd。");
			}
			finally
			{
				// The readers are closed whether or not validation succeeded.
				if (sr != null)
					sr.Close();
				if (xtr != null)
					xtr.Close();
				if (xvr != null)
					xvr.Close();

				// The cursor is restored on success and on failure alike.
				this.Cursor = Cursors.Default;
			}
		}

		private void Form_Acount_Dll_Load(object sender, System.EventArgs e)
		{
			// Index 0 is "true", so new columns default to nullable and unique.
			this.cb_IsNull.SelectedIndex = 0;
			this.cb_PK.SelectedIndex = 0;
			this.cb_Unique.SelectedIndex = 0;

			// String comes first and becomes the default type. Each entry is resolved as
			// System.<name> in bt_In_Click.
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

		private void bt_In_Add_Click(object sender, System.EventArgs e)
		{
			// Input tab names are "tp_In" followed by a digit, and the character at index 5 is
			// read. After "tp_In3" the new tab is named "tp_In4".
			int index = int.Parse(this.tc_In.TabPages[this.tc_In.TabPages.Count-1].Name.Substring(5,1));

			TabPage tp = new TabPage();
			tp.Name = "tp_In"+Convert.ToString(index+1);
			tp.Text = " 输入";


			// The new grid matches the designer's dg_In settings and is the tab's only control,
			// which bt_In_Click and bt_Test_Click expect at Controls[0].
			DataGrid dg = new DataGrid();
			dg.AlternatingBackColor = System.Drawing.Color.DarkOrange;
			dg.BackgroundColor = System.Drawing.Color.White;
			dg.CaptionVisible = false;
			dg.DataMember = "";
			dg.Dock = System.Windows.Forms.DockStyle.Fill;
			dg.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dg.Location = new System.Drawing.Point(0, 0);
			dg.Name = "dg_In"+Convert.ToString(index+1);
			dg.ParentRowsVisible = false;
			dg.RowHeaderWidth = 22;
			dg.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			tp.Controls.Add(dg);

			this.tc_In.TabPages.Add(tp);
			// Selecting the new tab makes the next generated column go into its table.
			this.tc_In.SelectedTab = tp;
		}

		/// <summary>
		/// Removes the selected input tab together with its table, so the next test passes one
		/// argument fewer.
		/// </summary>
		private void bt_In_Del_Click(object sender, System.EventArgs e)
		{
			// At least one input tab is always kept.
			if(this.tc_In.TabPages.Count>1)
				this.tc_In.TabPages.Remove(this.tc_In.SelectedTab);
		}
	}
}
