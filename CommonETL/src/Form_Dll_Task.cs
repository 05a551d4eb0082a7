/*
 * Lets the user bind one step to a library method. It lists each library and its methods from an
 * XML configuration file in a tree, fills a grid with the chosen method's parameters, and writes
 * the choice back into the step. The first constructor loads the file. Load builds the grid style
 * and the tree, and preselects any method the step already holds, which triggers AfterSelect to
 * fill the parameter rows. bt_OK_Click checks the name and the selection, then replaces the step's
 * Xmldefine list with one new method element built from the tree node and the grid rows. The tree,
 * the grid's DataTable and the document are state shared by these three handlers.
 */
namespace CommonETL
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Xml;
	using Microsoft.Win32;
	using CommonLib;

	/// <summary>
	/// Dialog that binds one step (shape) to a library method. The Load handler and the grid style
	/// read shape, shapes and the loaded document, which only the first constructor sets.
	/// </summary>
	public class Form_Dll_Task : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tc_Import_Export;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Panel pl_Sql_Create;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.DataGrid dg_Selected;
		private ETL_Form_Init forminit;
		private Shape shape;
		private ArrayList shapes;
		private string driver;
		private IDbConnection connection;
		private string database;
		private string user;
		private string type;
		private System.Windows.Forms.Label lb_Web;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tp_Dll;
		private System.Windows.Forms.TreeView tv_Dll;
		private TextBox tb_Dll_Name;
		/// <summary>
		/// Starts empty and is filled only by Load in the first constructor. bt_OK_Click also uses
		/// it as the owner document for the elements it creates.
		/// </summary>
		private XmlDocument xmldoc = new XmlDocument();
		private Utility utility = new Utility();
		private System.Windows.Forms.Button bt_OK;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Keeps the step and the full step list; the grid style reads that list to build the
		/// input-value choices. The configuration file is then loaded, and any exception from
		/// xmldoc.Load propagates out of the constructor.
		/// </summary>
		public Form_Dll_Task(Shape shape, ArrayList shapearray)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.shape = shape;
			this.shapes = shapearray;
			this.forminit = new ETL_Form_Init();

			// The file read here supplies the dllfuncItem elements that Load turns into library
			// nodes.
			string filename = Utility.InitEtlObject();
			xmldoc.Load(filename);
		}

		public Form_Dll_Task(string driver, IDbConnection connection, string database, string user, string type)
		{
			InitializeComponent();
			this.forminit = new ETL_Form_Init();
			this.driver = driver;
			this.connection = connection;
			this.database = database;
			this.user = user;
			this.type = type;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components are released only on an explicit Dispose, not when called from
			// a finalizer.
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
			this.tc_Import_Export = new System.Windows.Forms.TabControl();
			this.tp_Dll = new System.Windows.Forms.TabPage();
			this.pl_Sql_Create = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dg_Selected = new System.Windows.Forms.DataGrid();
			this.tv_Dll = new System.Windows.Forms.TreeView();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.lb_Web = new System.Windows.Forms.Label();
			this.bt_Help = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_OK = new System.Windows.Forms.Button();
			this.tb_Dll_Name = new System.Windows.Forms.TextBox();
			this.tc_Import_Export.SuspendLayout();
			this.tp_Dll.SuspendLayout();
			this.pl_Sql_Create.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_Selected)).BeginInit();
			this.SuspendLayout();
			// 
			// tc_Import_Export
			// 
			this.tc_Import_Export.Controls.Add(this.tp_Dll);
			this.tc_Import_Export.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.tc_Import_Export.Location = new System.Drawing.Point(8, 8);
			this.tc_Import_Export.Name = "tc_Import_Export";
			this.tc_Import_Export.SelectedIndex = 0;
			this.tc_Import_Export.Size = new System.Drawing.Size(488, 336);
			this.tc_Import_Export.TabIndex = 0;
			// 
			// tp_Dll
			// 
			this.tp_Dll.Controls.Add(this.pl_Sql_Create);
			this.tp_Dll.Location = new System.Drawing.Point(4, 21);
			this.tp_Dll.Name = "tp_Dll";
			this.tp_Dll.Size = new System.Drawing.Size(480, 311);
			this.tp_Dll.TabIndex = 7;
			this.tp_Dll.Text = "动态链接库";
			// 
			// pl_Sql_Create
			// 
			this.pl_Sql_Create.Controls.Add(this.tb_Dll_Name);
			this.pl_Sql_Create.Controls.Add(this.label2);
			this.pl_Sql_Create.Controls.Add(this.label1);
			this.pl_Sql_Create.Controls.Add(this.dg_Selected);
			this.pl_Sql_Create.Controls.Add(this.tv_Dll);
			this.pl_Sql_Create.Controls.Add(this.groupBox7);
			this.pl_Sql_Create.Controls.Add(this.lb_Web);
			this.pl_Sql_Create.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Sql_Create.Location = new System.Drawing.Point(0, 0);
			this.pl_Sql_Create.Name = "pl_Sql_Create";
			this.pl_Sql_Create.Size = new System.Drawing.Size(480, 311);
			this.pl_Sql_Create.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(200, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 27;
			this.label2.Text = "参数列表：";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 26;
			this.label1.Text = "方法列表：";
			// 
			// dg_Selected
			// 
			this.dg_Selected.AlternatingBackColor = System.Drawing.Color.Moccasin;
			this.dg_Selected.BackgroundColor = System.Drawing.Color.White;
			this.dg_Selected.CaptionBackColor = System.Drawing.Color.DarkBlue;
			this.dg_Selected.CaptionVisible = false;
			this.dg_Selected.DataMember = "";
			this.dg_Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dg_Selected.GridLineColor = System.Drawing.Color.LightGray;
			this.dg_Selected.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dg_Selected.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Selected.Location = new System.Drawing.Point(192, 88);
			this.dg_Selected.Name = "dg_Selected";
			this.dg_Selected.ReadOnly = false;
			this.dg_Selected.RowHeaderWidth = 25;
			this.dg_Selected.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			this.dg_Selected.Size = new System.Drawing.Size(280, 216);
			this.dg_Selected.TabIndex = 25;
			// 
			// tv_Dll
			// 
			this.tv_Dll.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.tv_Dll.HideSelection = false;
			this.tv_Dll.ImageIndex = -1;
			this.tv_Dll.Location = new System.Drawing.Point(8, 88);
			this.tv_Dll.Name = "tv_Dll";
			this.tv_Dll.SelectedImageIndex = -1;
			this.tv_Dll.Size = new System.Drawing.Size(176, 216);
			this.tv_Dll.TabIndex = 22;
			this.tv_Dll.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Web_AfterSelect);
			// 
			// groupBox7
			// 
			this.groupBox7.Location = new System.Drawing.Point(8, 48);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(464, 2);
			this.groupBox7.TabIndex = 19;
			this.groupBox7.TabStop = false;
			// 
			// lb_Web
			// 
			this.lb_Web.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.lb_Web.Location = new System.Drawing.Point(40, 16);
			this.lb_Web.Name = "lb_Web";
			this.lb_Web.Size = new System.Drawing.Size(56, 16);
			this.lb_Web.TabIndex = 18;
			this.lb_Web.Text = "名称：";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(432, 352);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 1;
			this.bt_Help.Text = "帮 助";
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.bt_Cancel.Location = new System.Drawing.Point(360, 352);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 2;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_OK
			// 
			this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.bt_OK.Location = new System.Drawing.Point(288, 352);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 5;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// tb_Dll_Name
			// 
			this.tb_Dll_Name.Location = new System.Drawing.Point(104, 12);
			this.tb_Dll_Name.Name = "tb_Dll_Name";
			this.tb_Dll_Name.Size = new System.Drawing.Size(328, 22);
			this.tb_Dll_Name.TabIndex = 29;
			this.tb_Dll_Name.Text = "";
			// 
			// Form_Dll_Task
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(506, 383);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.tc_Import_Export);
			this.Controls.Add(this.bt_Help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Dll_Task";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "动态连接库作业单元";
			this.Load += new System.EventHandler(this.Form_Dll_Task_Load);
			this.tc_Import_Export.ResumeLayout(false);
			this.tp_Dll.ResumeLayout(false);
			this.pl_Sql_Create.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_Selected)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 页面加载
		/// </summary>
		private void Form_Dll_Task_Load(object sender, System.EventArgs e)
		{
			foreach(TabPage tp in this.tc_Import_Export.TabPages)
			{
				tc_Import_Export.TabPages.Remove(tp);
			}
			// Re-adds the designer's single page after the loop above has removed the pages.
			tc_Import_Export.TabPages.Add(tp_Dll);
			tc_Import_Export.Refresh();
			
			// The table name and these column names must match the MappingName values in
			// Selected_TableStyle. The column order is also the order of the 0..3 row indexes used
			// in AfterSelect and bt_OK_Click.
			DataTable table = new DataTable("Selected");
			DataColumn column = new DataColumn("参数名");
			DataColumn column1 = new DataColumn("类型");
			DataColumn column2 = new DataColumn("传入值");
			DataColumn column3 = new DataColumn("传值方式");
			
			table.Columns.Add(column);
			table.Columns.Add(column1);
			table.Columns.Add(column2);
			table.Columns.Add(column3);
			
			Selected_TableStyle(dg_Selected,"Selected");
			
			dg_Selected.DataSource = table;
			// Each dllfuncItem element anywhere in the document becomes one library node, in
			// document order. Every such element needs both name and id attributes.
			XmlNodeList xnl = xmldoc.GetElementsByTagName("dllfuncItem");
			// The single root node is Nodes[0]. The selection checks in AfterSelect and
			// bt_OK_Click depend on this three-level tree.
			this.tv_Dll.Nodes.Add(new TreeNode("动态连接库"));
			foreach(XmlNode node in xnl)
			{
				
				TreeNode tn = new TreeNode(node.Attributes["name"].Value.ToString());
				tn.Tag = node.Attributes["id"].Value.ToString();
				this.tv_Dll.Nodes[0].Nodes.Add(tn);
				// Method nodes are labelled by name and carry the return type as Tag. AfterSelect
				// later looks the library up by this id, but only at
				// /root/func/dllfunc/dllfuncItem, so libraries need to sit at that path.
				XmlNodeList nodelist = node.SelectNodes("methods/method");
				foreach(XmlNode xmlnode in nodelist)
				{
					
					TreeNode tempnode = new TreeNode(xmlnode.Attributes["name"].Value.ToString());
					tempnode.Tag = xmlnode.Attributes["returntype"].Value.ToString();
					tn.Nodes.Add(tempnode);
					// Because && short-circuits, a stored entry's name and webrid are read only
					// when its LocalName is "method".
					for(int i=0; i < shape.Xmldefine.Count; i++)
					{
						if((((XmlNode)shape.Xmldefine[i]).LocalName == "method") &&
							(((XmlNode)shape.Xmldefine[i]).Attributes["name"].Value ==
							xmlnode.Attributes["name"].Value) &&
							(((XmlNode)shape.Xmldefine[i]).Attributes["webrid"].Value ==
							node.Attributes["id"].Value))
						{
							// Preselects the method already stored in the step, matched by name
							// and by webrid against the library id. Selecting it fires
							// AfterSelect, which fills the grid with the saved values. If several
							// match, the last one wins.
							this.tv_Dll.SelectedNode = tempnode;
							this.tv_Dll.Select();
						}
					}
				}
			}
			// Expands only the root, so every library node is listed.
			this.tv_Dll.Nodes[0].Expand();
			// The name box starts with the step's current name, and bt_OK_Click writes the trimmed
			// text back.
			this.tb_Dll_Name.Text = shape.Name.ToString();
		}			

		/// <summary>
		/// dataGrid类型设置
		/// </summary>
		/// <param name="datagrid">DataGrid</param>
		/// <param name="tablename">表名</param>
		public void Selected_TableStyle(DataGrid datagrid, string tablename)
		{
			// Builds four column styles in the same order as the table's columns. The first two
			// are read-only text columns for name and type. The third is a combo column offering
			// the other steps, and the fourth is a combo column of the two pass modes.
			DataGridTableStyle tablestyles = new DataGridTableStyle();
			tablestyles.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			tablestyles.GridLineColor = System.Drawing.Color.LightGray;
			tablestyles.PreferredRowHeight = 15;
			tablestyles.RowHeaderWidth = 25;
			tablestyles.MappingName = tablename;
			tablestyles.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));

			DataGridNewTextBoxColumn colStyle1 = new DataGridNewTextBoxColumn();
			colStyle1.MappingName = "参数名";
			colStyle1.HeaderText = "参数名";
			colStyle1.NullText = "";
			colStyle1.Width = 100;
			colStyle1.Tag = "参数名";
			colStyle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			colStyle1.ReadOnly = true;
			colStyle1.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));

			DataGridNewTextBoxColumn colStyle2 = new DataGridNewTextBoxColumn();
			colStyle2.MappingName = "类型";
			colStyle2.HeaderText = "类型";
			colStyle2.NullText = "";
			colStyle2.Width = 100;
			colStyle2.Tag = "类型";
			colStyle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			colStyle2.ReadOnly = true;
			colStyle2.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));

			// Entries are built as (id, name). colStyle3 displays the name through Shapename and
			// stores the id through Shapeid.
			ArrayList shapenames = new ArrayList();
			// The leading empty entry lets a parameter stay unbound.
			shapenames.Add(new relavalue("",""));
			// Example: with steps A (Id 1, Type "1"), B (Id 2, Type "5") and this step (Id 3), the
			// list becomes the empty entry followed by A.
			for(int i= 0; i < shapes.Count; i ++)
			{
				// Steps of type "5" and this step itself are left out of the choices.
				if(((Shape)shapes[i]).Type != "5" && ((Shape)shapes[i]).Id != this.shape.Id)
				{
					shapenames.Add(new relavalue(((Shape)shapes[i]).Id.ToString(), ((Shape)shapes[i]).Name));
				}
			}

			DataGridComboBoxColumn colStyle3 = new DataGridComboBoxColumn();
			colStyle3.MappingName = "传入值";
			colStyle3.HeaderText = "传入值";
			colStyle3.NullText = "";
			colStyle3.Width = 100;
			colStyle3.Tag = "传入值";
			colStyle3.DisplayMember = "Shapename";
			// The cell stores the ValueMember, not the shown name, so that member is what gets
			// saved as "value".
			colStyle3.ValueMember = "Shapeid";
			// DropDown also accepts typed text. The pass mode below uses DropDownList, so it can
			// only be one of the listed items.
			colStyle3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			colStyle3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));

			// The pass-mode column is limited to these two strings, and whichever one a row holds
			// is saved verbatim as valuetype.
			ArrayList valuetypes = new ArrayList();
			valuetypes.Add("直接");
			valuetypes.Add("引用");
			DataGridComboBoxColumn colStyle4 = new DataGridComboBoxColumn();
			colStyle4.MappingName = "传值方式";
			colStyle4.HeaderText = "传值方式";
			colStyle4.NullText = "";
			colStyle4.Width = 60;
			colStyle4.Tag = "传值方式";
			colStyle4.DropDownStyle = ComboBoxStyle.DropDownList;
			colStyle4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));

			tablestyles.GridColumnStyles.Add(colStyle1);
			tablestyles.GridColumnStyles.Add(colStyle2);
			tablestyles.GridColumnStyles.Add(colStyle3);
			tablestyles.GridColumnStyles.Add(colStyle4);
			// Clearing first keeps repeated calls from stacking a second style for the same table.
			datagrid.TableStyles.Clear();
			datagrid.TableStyles.Add(tablestyles);
			// Under Mono the combo boxes keep empty lists if their sources are set before the style
			// is on the grid.
			colStyle3.DataSource = shapenames;
			colStyle4.DataSource = valuetypes;
		}

		/// <summary>
		/// 树选择
		/// </summary>
		private void tv_Web_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Only third-level nodes are methods: root, then library (Tag = id), then method (Tag
			// = return type). Root and library nodes are ignored.
			if((this.tv_Dll.SelectedNode != null) && (this.tv_Dll.SelectedNode!=this.tv_Dll.Nodes[0])
				&&(this.tv_Dll.SelectedNode.Parent!=this.tv_Dll.Nodes[0]))
			{
				// Three values identify the method: its label, the library id from the parent's
				// Tag, and the return type from its own Tag.
				string treenodename = this.tv_Dll.SelectedNode.Text.ToString();
				string portname = this.tv_Dll.SelectedNode.Parent.Tag.ToString();
				string returntype = this.tv_Dll.SelectedNode.Tag.ToString();
				// The XPath text is built from the stored id and name, so the lookups match those
				// exact strings.
				XmlNode node = xmldoc.SelectSingleNode("/root/func/dllfunc/dllfuncItem[@id='" + portname + "']");
				XmlNode nodes = node.SelectSingleNode("methods/method[@name='" + treenodename + "']");

				//读取参数值
				XmlNodeList parameternodelist = nodes.SelectNodes("parameter");
				((DataTable)this.dg_Selected.DataSource).Rows.Clear();
				// The rows were just cleared, so values typed for a previously selected method are
				// lost when another method is picked. Only values stored in the step are brought
				// back.
				foreach(XmlNode xmlnodes in parameternodelist)
				{
					DataRow fieldrow = ((DataTable)this.dg_Selected.DataSource).NewRow();
					fieldrow[0] = xmlnodes.Attributes["name"].Value.ToString();
					fieldrow[1] = xmlnodes.Attributes["datatype"].Value.ToString();
					fieldrow[2] = "";
					// The default must be one of the two entries offered in the pass-mode column.
					fieldrow[3] = "直接";
					// Saved values are restored only when the stored method matches both name and
					// return type. Otherwise the row keeps "" and "直接".
					for(int i=0; i < this.shape.Xmldefine.Count; i++)
					{
						if((((XmlNode)this.shape.Xmldefine[i]).Attributes["name"].Value == treenodename) && 
							(((XmlNode)this.shape.Xmldefine[i]).Attributes["returntype"].Value == returntype)) 
						{
							// Saved parameters are matched by name, not position. Example: if the
							// saved entry has parameter a with value 3 and mode 引用, and the method
							// has parameters a and b, row a gets 3 and 引用 while row b keeps "" and
							// 直接.
							XmlNode savedparam = ((XmlNode)this.shape.Xmldefine[i]).SelectSingleNode("parameter[@name='" + fieldrow[0].ToString() + "']");
							if(savedparam != null)
							{
								fieldrow[2] = savedparam.Attributes["value"].Value;
								fieldrow[3] = savedparam.Attributes["valuetype"].Value;
							}
						}
					}
					((DataTable)this.dg_Selected.DataSource).Rows.Add(fieldrow);
				}
			}
		}

		/// <summary>
		/// 确定
		/// </summary>
		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			
			// No branch returns early, so the cursor is reset at the end of every path that
			// completes.
			Cursor.Current = Cursors.WaitCursor;
			// A name made only of spaces counts as empty.
			if(this.tb_Dll_Name.Text.Trim().ToString() == "")
			{
				MessageBox.Show("名称不能为空");
				// bt_OK assigns its Cancel result before this handler runs. Setting None overrides
				// that and keeps the dialog open.
				this.DialogResult = DialogResult.None;
			}
			else if((this.tv_Dll.SelectedNode == null) ||
				(this.tv_Dll.SelectedNode == this.tv_Dll.Nodes[0]) ||	
				(this.tv_Dll.SelectedNode.Parent == this.tv_Dll.Nodes[0]))
			{
				MessageBox.Show(this, "请选择需要的方法。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
			}
			else
			{
				// The trimmed text is stored, so spaces around the typed name are dropped.
				this.shape.Name = this.tb_Dll_Name.Text.Trim().ToString();
				// The element is created by the configuration document but never added to it. Its
				// attribute names are the ones Load and AfterSelect read back.
				XmlElement root = xmldoc.CreateElement("method");
				//树父节id
				root.SetAttribute("webrid",this.tv_Dll.SelectedNode.Parent.Tag.ToString());
				root.SetAttribute("name",this.tv_Dll.SelectedNode.Text.ToString());
				root.SetAttribute("returntype",this.tv_Dll.SelectedNode.Tag.ToString());
				DataTable table = (DataTable)this.dg_Selected.DataSource;
				// Each grid row becomes one parameter element, in table order. An unbound input
				// value is saved as an empty string.
				foreach(System.Data.DataRow row in table.Rows)
				{
					XmlElement nd = xmldoc.CreateElement("parameter");
					nd.SetAttribute("name",row[0].ToString());
					nd.SetAttribute("datatype",row[1].ToString());
					nd.SetAttribute("value",row[2].ToString());
					nd.SetAttribute("valuetype",row[3].ToString());
					root.AppendChild(nd);

				}
				// A step holds exactly one method definition; any earlier one is replaced.
				this.shape.Xmldefine.Clear();
				this.shape.Xmldefine.Add(root);
			}
			Cursor.Current = Cursors.Default;
		}
	}
}
