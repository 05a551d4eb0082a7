/*
 * Lets the user pick one web-service method for a workflow shape and set where each parameter's
 * value comes from. The first constructor loads an XML definition file into xmldoc. On load the
 * form builds a tree of services and their methods from that file and pre-selects the method
 * already saved in the shape. Selecting a method fills the grid with its parameters, restoring any
 * saved values. OK then replaces the shape's saved definition with one new method element built
 * from the grid rows.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLib;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.Common;


namespace CommonETL
{
	public class Form_Web_Task : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tc_Import_Export;
		private System.Windows.Forms.TabPage tp_Web;
		private System.Windows.Forms.Button bt_Help;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_OK;
		private System.Windows.Forms.Panel pl_Sql_Create;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label lb_Web;
		private System.Windows.Forms.DataGrid dg_Selected;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TreeView tv_Web;
		private System.Windows.Forms.TextBox tb_Web_Name;

		private ETL_Form_Init forminit;
		/// <summary>
		/// The shape being edited; its Xmldefine list is read on load and on selection, and
		/// replaced on OK.
		/// </summary>
		private Shape shape=null;
		private System.Data.IDbConnection connection = null;
		private string database = null;
	    private string user = null;
		private string type = null;
		/// <summary>
		/// Every shape in the workflow, offered as choices in the parameter value column.
		/// </summary>
		private ArrayList shapes = new ArrayList();
		private string driver = null;
		/// <summary>
		/// Source of the webfuncItem, method and parameter definitions; also used to create the
		/// elements saved on OK.
		/// </summary>
		XmlDocument xmldoc=new XmlDocument();
		private System.ComponentModel.IContainer components = null;
		Utility utility = new Utility();
		public Form_Web_Task(Shape shape,ArrayList shapearray)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.shape = shape;
			shapes = shapearray;
			this.forminit = new ETL_Form_Init();
			// The definition file's path comes from Utility.InitEtlObject, and xmldoc is loaded
			// from it before the form is shown.
			string path = Utility.InitEtlObject();
			xmldoc.Load(path);
		}
		/// <summary>
		/// Stores only the connection details; shape, shapes and xmldoc keep their field initial
		/// values.
		/// </summary>
		public Form_Web_Task(string driver,System.Data.IDbConnection connection,string database,string user,string type)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.forminit = new ETL_Form_Init();
			this.driver = driver;
			this.connection = connection;
			this.database = database;
		    this.user = user;
			this.type = type;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tc_Import_Export = new System.Windows.Forms.TabControl();
			this.tp_Web = new System.Windows.Forms.TabPage();
			this.pl_Sql_Create = new System.Windows.Forms.Panel();
			this.tb_Web_Name = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dg_Selected = new System.Windows.Forms.DataGrid();
			this.tv_Web = new System.Windows.Forms.TreeView();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.lb_Web = new System.Windows.Forms.Label();
			this.bt_Help = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_OK = new System.Windows.Forms.Button();
			this.tc_Import_Export.SuspendLayout();
			this.tp_Web.SuspendLayout();
			this.pl_Sql_Create.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg_Selected)).BeginInit();
			this.SuspendLayout();
			// 
			// tc_Import_Export
			// 
			this.tc_Import_Export.Controls.Add(this.tp_Web);
			this.tc_Import_Export.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.tc_Import_Export.Location = new System.Drawing.Point(8, 8);
			this.tc_Import_Export.Name = "tc_Import_Export";
			this.tc_Import_Export.SelectedIndex = 0;
			this.tc_Import_Export.Size = new System.Drawing.Size(488, 336);
			this.tc_Import_Export.TabIndex = 0;
			// 
			// tp_Web
			// 
			this.tp_Web.Controls.Add(this.pl_Sql_Create);
			this.tp_Web.Location = new System.Drawing.Point(4, 21);
			this.tp_Web.Name = "tp_Web";
			this.tp_Web.Size = new System.Drawing.Size(480, 311);
			this.tp_Web.TabIndex = 7;
			this.tp_Web.Text = "Web Service";
			// 
			// pl_Sql_Create
			// 
			this.pl_Sql_Create.Controls.Add(this.tb_Web_Name);
			this.pl_Sql_Create.Controls.Add(this.label2);
			this.pl_Sql_Create.Controls.Add(this.label1);
			this.pl_Sql_Create.Controls.Add(this.dg_Selected);
			this.pl_Sql_Create.Controls.Add(this.tv_Web);
			this.pl_Sql_Create.Controls.Add(this.groupBox7);
			this.pl_Sql_Create.Controls.Add(this.lb_Web);
			this.pl_Sql_Create.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_Sql_Create.Location = new System.Drawing.Point(0, 0);
			this.pl_Sql_Create.Name = "pl_Sql_Create";
			this.pl_Sql_Create.Size = new System.Drawing.Size(480, 311);
			this.pl_Sql_Create.TabIndex = 0;
			// 
			// tb_Web_Name
			// 
			this.tb_Web_Name.Location = new System.Drawing.Point(104, 12);
			this.tb_Web_Name.Name = "tb_Web_Name";
			this.tb_Web_Name.Size = new System.Drawing.Size(328, 22);
			this.tb_Web_Name.TabIndex = 28;
			this.tb_Web_Name.Text = "";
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
			this.dg_Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dg_Selected.GridLineColor = System.Drawing.Color.LightGray;
			this.dg_Selected.HeaderFont = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.dg_Selected.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dg_Selected.Location = new System.Drawing.Point(192, 88);
			this.dg_Selected.Name = "dg_Selected";
			this.dg_Selected.ReadOnly = false;
			this.dg_Selected.RowHeaderWidth = 25;
			this.dg_Selected.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			this.dg_Selected.Size = new System.Drawing.Size(280, 216);
			this.dg_Selected.TabIndex = 25;
			// 
			// tv_Web
			// 
			this.tv_Web.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.tv_Web.HideSelection = false;
			this.tv_Web.ImageIndex = -1;
			this.tv_Web.Location = new System.Drawing.Point(8, 88);
			this.tv_Web.Name = "tv_Web";
			this.tv_Web.SelectedImageIndex = -1;
			this.tv_Web.Size = new System.Drawing.Size(176, 216);
			this.tv_Web.TabIndex = 22;
			this.tv_Web.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Web_AfterSelect);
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
			this.lb_Web.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.lb_Web.Location = new System.Drawing.Point(40, 16);
			this.lb_Web.Name = "lb_Web";
			this.lb_Web.Size = new System.Drawing.Size(56, 16);
			this.lb_Web.TabIndex = 18;
			this.lb_Web.Text = "名称：";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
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
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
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
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.bt_OK.Location = new System.Drawing.Point(288, 352);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 5;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// Form_Web_Task
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(506, 383);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.tc_Import_Export);
			this.Controls.Add(this.bt_Help);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Web_Task";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Web Service作业单元";
			this.Load += new System.EventHandler(this.Form_Web_Task_Load);
			this.tc_Import_Export.ResumeLayout(false);
			this.tp_Web.ResumeLayout(false);
			this.pl_Sql_Create.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg_Selected)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Builds the grid's table and the service tree, then restores the shape's saved selection
		/// and name.
		/// </summary>
		private void Form_Web_Task_Load(object sender, System.EventArgs e)
		{
			foreach(TabPage page in this.tc_Import_Export.TabPages)
			{
				this.tc_Import_Export.TabPages.Remove(page);
			}

			// Re-adding tp_Web after the removal loop leaves it as the page shown.
			tc_Import_Export.TabPages.Add(tp_Web);

			this.tc_Import_Export.Refresh();
			// The table is named "Selected" to match the MappingName given to Selected_TableStyle,
			// so the grid applies that style to it.
			DataTable table =new DataTable("Selected");
			DataColumn column=new DataColumn("参数名");
			DataColumn column1= new DataColumn("类型");

			DataColumn column3= new DataColumn("传入值");
			DataColumn column5= new DataColumn("传值方式");
			table.Columns.Add(column);
			table.Columns.Add(column1);
			table.Columns.Add(column3);
			table.Columns.Add(column5);
			Selected_TableStyle(this.dg_Selected,"Selected");
			this.dg_Selected.DataSource=table;
			// GetElementsByTagName finds webfuncItem elements at any depth in the file.
			XmlNodeList xmlnods=xmldoc.GetElementsByTagName("webfuncItem");
			TreeNode node;
			this.tv_Web.Nodes.Add(new TreeNode("Web Service"));
			int i;
			foreach(XmlNode xmlnod in xmlnods)
			{
				node=new TreeNode(xmlnod.Attributes["name"].Value.ToString());
				// The service id is kept in the node's Tag; the selection and OK handlers read it
				// back through the method node's Parent.
				node.Tag=xmlnod.Attributes["id"].Value.ToString();
				this.tv_Web.Nodes[0].Nodes.Add(node);
				XmlNodeList xmlnodes=xmlnod.SelectNodes("methods/method");
				foreach(XmlNode xmindes in xmlnodes)
				{
					TreeNode childnode=new TreeNode(xmindes.Attributes["name"].Value.ToString());
					// A method node's Tag holds its return type, which is later matched against
					// the saved definition and written out on OK.
					childnode.Tag=xmindes.Attributes["returntype"].Value.ToString();
					node.Nodes.Add(childnode);
					
					// A saved method element matches when its name equals the method name and its
					// webrid equals the service id. Setting SelectedNode raises AfterSelect, which
					// fills the grid; if several nodes match, the last one stays selected.
					for( i=0;i<shape.Xmldefine.Count;i++)
					{
						if(((XmlNode)shape.Xmldefine[i]).LocalName=="method")
						{
							if(((XmlNode)shape.Xmldefine[i]).Attributes["name"].Value==xmindes.Attributes["name"].Value)
							{
								if(((XmlNode)shape.Xmldefine[i]).Attributes["webrid"].Value==xmlnod.Attributes["id"].Value)
								{
									this.tv_Web.SelectedNode=childnode;
									tv_Web.Select();
								}
							}

						}
					
					}

				}
			
			}
			this.tv_Web.Nodes[0].Expand();
			this.tb_Web_Name.Text=shape.Name.ToString();
		}
		/// <summary>
		/// Builds a table style with two read-only text columns and two combo-box columns, and
		/// installs it as the grid's only style.
		/// </summary>
		public void Selected_TableStyle(System.Windows.Forms.DataGrid datagrid,string tablename)
		{
			DataGridTableStyle style= new System.Windows.Forms.DataGridTableStyle();
			style.SelectionBackColor = System.Drawing.Color.DodgerBlue;
			style.GridLineColor = System.Drawing.Color.LightGray;
			style.PreferredRowHeight = 15;
			style.RowHeaderWidth=25;
			// Must equal the bound DataTable's TableName, or the grid ignores this style.
			style.MappingName=tablename;
			style.HeaderFont= new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));

			CommonLib.DataGridNewTextBoxColumn TB_ColumnName = new CommonLib.DataGridNewTextBoxColumn();
			TB_ColumnName.MappingName="参数名";
			TB_ColumnName.HeaderText="参数名";
			TB_ColumnName.NullText="";
			TB_ColumnName.Width=100;
			TB_ColumnName.Tag="参数名";
			TB_ColumnName.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			TB_ColumnName.ReadOnly=true;
			TB_ColumnName.Font= new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));


			CommonLib.DataGridNewTextBoxColumn TB_ColumnType = new CommonLib.DataGridNewTextBoxColumn();
			TB_ColumnType.MappingName="类型";
			TB_ColumnType.HeaderText="类型";
			TB_ColumnType.NullText="";
			TB_ColumnType.Width=100;
			TB_ColumnType.Tag="类型";
			TB_ColumnType.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			TB_ColumnType.ReadOnly=true;
			TB_ColumnType.Font= new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));


			// The blank first entry gives an empty choice. After it comes every shape except the
			// one being edited and those whose Type is "5".
			ArrayList shapealis=new ArrayList();
			shapealis.Add(new CommonLib.relavalue("",""));
			int i;
			for(i=0;i<shapes.Count;i++)
			{
				if(((Shape)shapes[i]).Type!="5")
				{
					if(((Shape)shapes[i]).Id!=shape.Id)
					shapealis.Add(new CommonLib.relavalue(((Shape)shapes[i]).Id.ToString(),((Shape)shapes[i]).Name));
				}
			}
			CommonLib.DataGridComboBoxColumn TB_ColumnValue= new CommonLib.DataGridComboBoxColumn();
			TB_ColumnValue.MappingName="传入值";
			TB_ColumnValue.HeaderText="传入值";
			TB_ColumnValue.NullText="";
			TB_ColumnValue.Width=100;
			TB_ColumnValue.Tag="传入值";
			// The cell value comes from Shapeid and the text shown comes from Shapename.
			TB_ColumnValue.DisplayMember="Shapename";
			TB_ColumnValue.ValueMember="Shapeid";
			TB_ColumnValue.DropDownStyle=ComboBoxStyle.DropDown;
			TB_ColumnValue.Font= new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));

			// The two ways a parameter value can be passed; new rows default to the first one.
			ArrayList sources=new ArrayList();
			sources.Add("直接");
			sources.Add("引用");
			CommonLib.DataGridComboBoxColumn TB_ColumnDesc = new CommonLib.DataGridComboBoxColumn();
			TB_ColumnDesc.MappingName="传值方式";
			TB_ColumnDesc.HeaderText="传值方式";
			TB_ColumnDesc.NullText="";
			TB_ColumnDesc.Width=60;
			TB_ColumnDesc.Tag="传值方式";
			TB_ColumnDesc.DropDownStyle=ComboBoxStyle.DropDownList;
			TB_ColumnDesc.Font= new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			style.GridColumnStyles.Add(TB_ColumnName);
			style.GridColumnStyles.Add(TB_ColumnType);
			style.GridColumnStyles.Add(TB_ColumnValue);
			style.GridColumnStyles.Add(TB_ColumnDesc);
			datagrid.TableStyles.Clear();
			datagrid.TableStyles.Add(style);
			// Under Mono the combo boxes keep empty lists if their sources are set before the style
			// is on the grid.
			TB_ColumnValue.DataSource=shapealis;
			TB_ColumnDesc.DataSource=sources;
		}

		/// <summary>
		/// Reacts only to method nodes, which are two levels below the root. It reloads the grid
		/// with that method's parameters.
		/// </summary>
		private void tv_Web_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(tv_Web.SelectedNode!=null)
			{
				if(tv_Web.SelectedNode!=tv_Web.Nodes[0])
				{
					if(tv_Web.SelectedNode.Parent!=tv_Web.Nodes[0])
					{

				string funcname=tv_Web.SelectedNode.Text.ToString();
				// The parent service node's Tag holds the service id, which is used below to find
				// its definition.
				string rid=tv_Web.SelectedNode.Parent.Tag.ToString();
						string returntype=tv_Web.SelectedNode.Tag.ToString();
				
					
				// The service is found by id under /root/func/webfunc, and the method under it by
				// name.
				XmlNode node=xmldoc.SelectSingleNode("/root/func/webfunc/webfuncItem[@id='"+rid+"']");
						XmlNode child=node.SelectSingleNode("methods/method[@name='"+funcname+"']");
						XmlNodeList paras=child.SelectNodes("parameter");
						((DataTable)(dg_Selected.DataSource)).Rows.Clear();
						foreach(XmlNode para in paras)
						{
								DataRow rownew=((DataTable)(dg_Selected.DataSource)).NewRow();
						rownew[0]=para.Attributes["name"].Value.ToString();
						rownew[1]=para.Attributes["datatype"].Value.ToString();
						// Defaults when nothing is saved: an empty value passed "直接".
						rownew[2]="";
						rownew[3]="直接";
								int i;
						// Saved values are restored only when a saved method element matches the
						// name, webrid and returntype; parameters are then matched by name. For
						// example, a saved method with webrid "3" holding parameter "a" with value
						// "7" and valuetype "引用" fills row "a" with "7" and "引用".
						for( i=0;i<shape.Xmldefine.Count;i++)
						{
	
							if(((XmlNode)shape.Xmldefine[i]).Attributes["name"].Value==funcname)
							{
								if(((XmlNode)shape.Xmldefine[i]).Attributes["webrid"].Value==rid)
								{
									if(((XmlNode)shape.Xmldefine[i]).Attributes["returntype"].Value==returntype)
									{
									
										XmlNode savedpara=((XmlNode)shape.Xmldefine[i]).SelectSingleNode("parameter[@name='"+rownew[0].ToString()+"']");
										if(savedpara!=null)
										{
											rownew[2]=savedpara.Attributes["value"].Value;
											rownew[3]=savedpara.Attributes["valuetype"].Value;
										}
									}
								}
							}

						}
						((DataTable)(dg_Selected.DataSource)).Rows.Add(rownew);
								}

					}
				}
			}
		}

		/// <summary>
		/// Checks the name and the selection, then writes the chosen method and its parameter rows
		/// into the shape.
		/// </summary>
		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;
			if(this.tb_Web_Name.Text.Trim().ToString()=="")
			{
				System.Windows.Forms.MessageBox.Show("名称不能为空");
				// Setting DialogResult to None keeps the dialog open; otherwise the button's own
				// DialogResult closes it.
				DialogResult=DialogResult.None;
			}
			else if(tv_Web.SelectedNode==null||tv_Web.SelectedNode==tv_Web.Nodes[0]||tv_Web.SelectedNode.Parent==tv_Web.Nodes[0])
			{
				// Reached when nothing, the root, or a service node is selected instead of a
				// method.
				if(System.Windows.Forms.MessageBox.Show(this, "请选择需要的方法。", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand) == DialogResult.OK) 
				{
					DialogResult=DialogResult.None;
				}
				
			}
			else
			{
				shape.Name=this.tb_Web_Name.Text.Trim().ToString();
				// After this step Xmldefine holds exactly one element, the method built below.
				this.shape.Xmldefine.Clear();
				
				// The element is owned by xmldoc but is not inserted into it; it lives only in the
				// shape's list.
				XmlElement func=xmldoc.CreateElement("method");
				func.SetAttribute("webrid",tv_Web.SelectedNode.Parent.Tag.ToString());
				func.SetAttribute("name",tv_Web.SelectedNode.Text.ToString());
				func.SetAttribute("returntype",tv_Web.SelectedNode.Tag.ToString());
				DataTable dt=((DataTable)dg_Selected.DataSource);
				
				// Each grid row becomes one parameter element. Empty cells hold DBNull, whose
				// ToString gives "".
				foreach(DataRow dr in dt.Rows)
				{
					XmlElement xmdes =xmldoc.CreateElement("parameter");						
					xmdes.SetAttribute("name",dr[0].ToString());
					xmdes.SetAttribute("datatype",dr[1].ToString());
					xmdes.SetAttribute("value",dr[2].ToString());
					xmdes.SetAttribute("valuetype",dr[3].ToString());
					func.AppendChild(xmdes);
				}
				shape.Xmldefine.Add(func);
			
			}
			
			// Restores the cursor set at the start of the handler on every path.
			System.Windows.Forms.Cursor.Current=Cursors.Default;
		}

	}
}
