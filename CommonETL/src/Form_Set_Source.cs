/*
 * A dialog that ties a shape to one entry in the ETL source list. The shape constructor loads the
 * list document from the path that Utility.InitEtlObject returns. On Load, the tab control is
 * reduced to the source page, and each sourceItem becomes a child of a header node that carries
 * its id in Tag. Load also preselects the node whose id matches a rid in the shape's Xmldefine.
 * The test button reads the selected item's connection details and reports whether
 * Utility.CreateConn succeeds. The OK button checks the name and the selection, then writes both
 * back to the shape.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Resources;
using CommonLib;
namespace CommonETL
{
	/// <summary>
	/// Form_Set_Source 的摘要说明。
	/// </summary>
    public class Form_Set_Source : System.Windows.Forms.Form
    {
        protected System.Windows.Forms.TabControl tc_Import_Export;
        private System.Windows.Forms.TabPage tp_From;
        private Panel pl_From;
        private Label lb_From;
        private ImageList il_Import_Export;
        private Button bt_Help;
        private Button bt_Cancel;
        private IContainer components;
        private Button bt_Test;
        private TreeView tv_Source;
        private TextBox tb_Source_Name;
        private GroupBox groupBox1;
        protected Button bt_OK;
        ETL_Form_Init forminit;        
        /// <summary>
        /// Shape being edited: Load reads its Name and Xmldefine, and the OK click overwrites both.
        /// </summary>
        Shape shape;//声明节点对象
        /// <summary>
        /// Source list document, filled only by the shape constructor and then read by Load, the
        /// test button and the OK click.
        /// </summary>
        private XmlDocument xmldoc = new XmlDocument();
        /// <summary>
        /// The test button fills driver, server, database, user and password from the selected item
        /// before passing them to CreateConn; the second constructor sets driver, connection,
        /// database, user and type instead.
        /// </summary>
        string driver;
        string server;
        System.Data.IDbConnection connection;
        string database;
        string user;
        string password;
        string type;
        Utility utility = new Utility();
        /// <summary>
        /// Only this overload sets shape and loads the source list, which both Load and the OK
        /// click read. With XmlResolver null, external DTDs and entities are not fetched.
        /// </summary>
        public Form_Set_Source(Shape shape)
        {
            InitializeComponent();
            forminit = new ETL_Form_Init();
            this.shape = shape;

            // The returned string is used as the file path of the source list document loaded
            // below.
            string xmlfilepath = CommonLib.Utility.InitEtlObject();

            xmldoc.XmlResolver = null;
            // XmlDocument.Load throws if the file is missing or not well-formed, and the exception
            // leaves the constructor.
            xmldoc.Load(xmlfilepath) ;
        }

        /// <summary>
        /// Stores the given connection details in fields; it neither sets shape nor loads the
        /// source list.
        /// </summary>
        public Form_Set_Source(string driver, System.Data.IDbConnection connection, string database, string user, string type)
        {
            InitializeComponent();
            forminit = new ETL_Form_Init();
            this.driver = driver;
            this.connection = connection;
            this.database = database;
            this.user = user;
            this.type = type;
        }
        /// <summary>
        /// 清理所有正在使用的资源。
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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ResourceManager resources = new ResourceManager(typeof(Form_Set_Source));
            this.tc_Import_Export = new System.Windows.Forms.TabControl();
            this.tp_From = new System.Windows.Forms.TabPage();
            this.pl_From = new System.Windows.Forms.Panel();
            this.bt_Test = new System.Windows.Forms.Button();
            this.tv_Source = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_From = new System.Windows.Forms.Label();
            this.il_Import_Export = new System.Windows.Forms.ImageList(this.components);
            this.bt_Help = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.tb_Source_Name = new TextBox();
            this.tc_Import_Export.SuspendLayout();
            this.tp_From.SuspendLayout();
            this.pl_From.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_Import_Export
            // 
            this.tc_Import_Export.Controls.Add(this.tp_From);
            this.tc_Import_Export.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tc_Import_Export.Location = new System.Drawing.Point(8, 8);
            this.tc_Import_Export.Name = "tc_Import_Export";
            this.tc_Import_Export.SelectedIndex = 0;
            this.tc_Import_Export.Size = new System.Drawing.Size(488, 336);
            this.tc_Import_Export.TabIndex = 0;
            // 
            // tp_From
            // 
            this.tp_From.Controls.Add(this.pl_From);
            this.tp_From.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.tp_From.Location = new System.Drawing.Point(4, 21);
            this.tp_From.Name = "tp_From";
            this.tp_From.Size = new System.Drawing.Size(480, 311);
            this.tp_From.TabIndex = 0;
            this.tp_From.Text = "数据源";
            // 
            // tb_Source_Name
            // 
            this.tb_Source_Name.Location = new System.Drawing.Point(120, 12);
            this.tb_Source_Name.Name = "tb_Source_Name";
            this.tb_Source_Name.Size = new System.Drawing.Size(320, 22);
            this.tb_Source_Name.TabIndex = 14;
            this.tb_Source_Name.Text = "";
            // 
            // pl_From
            // 
            this.pl_From.Controls.Add(this.tb_Source_Name);
            this.pl_From.Controls.Add(this.bt_Test);
            this.pl_From.Controls.Add(this.tv_Source);
            this.pl_From.Controls.Add(this.groupBox1);
            this.pl_From.Controls.Add(this.lb_From);
            this.pl_From.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_From.Location = new System.Drawing.Point(0, 0);
            this.pl_From.Name = "pl_From";
            this.pl_From.Size = new System.Drawing.Size(480, 311);
            this.pl_From.TabIndex = 0;
            // 
            // bt_Test
            // 
            this.bt_Test.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Test.Font = new System.Drawing.Font("Verdana", 8F);
            this.bt_Test.Location = new System.Drawing.Point(48, 272);
            this.bt_Test.Name = "bt_Test";
            this.bt_Test.Size = new System.Drawing.Size(75, 22);
            this.bt_Test.TabIndex = 13;
            this.bt_Test.Text = "测试连接";
            this.bt_Test.Click += new System.EventHandler(this.bt_Test_Click);
            // 
            // tv_Source
            // 
            this.tv_Source.HideSelection = false;
            this.tv_Source.ImageIndex = -1;
            this.tv_Source.Location = new System.Drawing.Point(40, 72);
            this.tv_Source.Name = "tv_Source";
            this.tv_Source.SelectedImageIndex = -1;
            this.tv_Source.Size = new System.Drawing.Size(400, 192);
            this.tv_Source.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 2);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // lb_From
            // 
            this.lb_From.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_From.Location = new System.Drawing.Point(40, 16);
            this.lb_From.Name = "lb_From";
            this.lb_From.Size = new System.Drawing.Size(80, 16);
            this.lb_From.TabIndex = 0;
            this.lb_From.Text = "数据源名称：";
            // 
            // il_Import_Export
            // 
            this.il_Import_Export.ImageSize = new System.Drawing.Size(16, 16);
            this.il_Import_Export.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Import_Export.ImageStream")));
            this.il_Import_Export.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bt_Help
            // 
            this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Help.Location = new System.Drawing.Point(432, 352);
            this.bt_Help.Name = "bt_Help";
            this.bt_Help.Size = new System.Drawing.Size(64, 22);
            this.bt_Help.TabIndex = 1;
            this.bt_Help.Text = "帮 助";
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_Cancel.Location = new System.Drawing.Point(360, 352);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
            this.bt_Cancel.TabIndex = 2;
            this.bt_Cancel.Text = "取 消";
            // 
            // bt_OK
            // 
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.bt_OK.Location = new System.Drawing.Point(288, 352);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(64, 22);
            this.bt_OK.TabIndex = 5;
            this.bt_OK.Text = "确 定";
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // Form_Set_Source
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
            this.Name = "Form_Set_Source";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据源设置";
            this.Load+= new System.EventHandler(Form_Set_Source_Load);
             
            this.tc_Import_Export.ResumeLayout(false);
            this.tp_From.ResumeLayout(false);
            this.pl_From.ResumeLayout(false);
            this.ResumeLayout(false);
		} 
		#endregion

        private void Form_Set_Source_Load(object sender, System.EventArgs e)
        {
            //消除特殊的tabPage,但为以后的扩展留接口

            foreach (TabPage tb in tc_Import_Export.TabPages)
            {
                this.tc_Import_Export.TabPages.Remove(tb);
            }
            // This leaves tp_From as the only page.
            this.tc_Import_Export.TabPages.Add(tp_From);
            this.tc_Import_Export.Refresh();
            //填充数据和绑定事件
            {
                // This finds sourceItem at any depth, while the test button only searches
                // /root/source/sourceItem. Every item needs name and id attributes, or reading
                // Value throws.
                XmlNodeList elems = xmldoc.GetElementsByTagName("sourceItem");
                //创建一个节点并设置其属性。
                {
                    // Nodes[0] is a header only. Test and OK both reject it as a choice.
                    this.tv_Source.Nodes.Add(new TreeNode("数据源列表"));   //加载数据库根节点
                    //循环加载数据库子节点
                    foreach (XmlNode elem in elems)
                    {
                        // The display text is the item's name, and Tag holds its id, which Load
                        // compares with rid and OK copies into the new source element.
                        TreeNode nodeChild = new TreeNode(elem.Attributes["name"].Value.ToString());
                        nodeChild.Tag = elem.Attributes["id"].Value.ToString();
                        this.tv_Source.Nodes[0].Nodes.Add(nodeChild);
                    }
                    // Expanding puts every item in view under the header without a click.
                    this.tv_Source.ExpandAll();

                    //加载shape上的相关信息
                    tb_Source_Name.Text = shape.Name.ToString();
                    // Every Xmldefine entry needs a rid attribute. If several entries match nodes,
                    // the last match ends up selected.
                    for (int i = 0; i < shape.Xmldefine.Count; i++)
                    {
                        // Each Xmldefine entry is compared with every child node, so 2 entries and
                        // 5 items give 10 comparisons.
                        foreach (TreeNode tn in this.tv_Source.Nodes[0].Nodes)
                        {
                            XmlNode xnn = (XmlNode)shape.Xmldefine[i];
                            String a = xnn.Name;
                            String r = xnn.Attributes["rid"].Value;
                            //如果当前节点的ID==源的属性值
                            if (tn.Tag.ToString() == (shape.Xmldefine[i] as XmlNode).Attributes["rid"].Value.ToString())
                            {
                                this.tv_Source.SelectedNode = tn;
                            }

                        }
                    }
                    tv_Source.Select();//必须有，否则无法在已相应的节点上加载蓝色
                }
            }
        }

        private void bt_Test_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.tv_Source.SelectedNode == null || this.tv_Source.SelectedNode == this.tv_Source.Nodes[0])
                {
                    MessageBox.Show("请选择正确的数据源。");
                }
                else
                {
                    XmlNode xn = null;
                    // The lookup is by display name, not id, and the first match wins. If nothing
                    // matches, xn stays null and the next line throws; the catch below shows that
                    // as a message.
                    foreach (XmlNode item in xmldoc.SelectNodes("/root/source/sourceItem"))
                    {
                        // The null check skips items without a name attribute instead of throwing
                        // on them.
                        if (item.Attributes["name"] != null && item.Attributes["name"].Value == this.tv_Source.SelectedNode.Text.ToString())
                        {
                            xn = item;
                            break;
                        }
                    }
                    // The server, database, user and password child elements must all exist.
                    this.driver = xn.Attributes["sourcetype"].Value.ToString();
                    this.server = xn.SelectSingleNode("server").InnerText.ToString();
                    this.database = xn.SelectSingleNode("database").InnerText.ToString();
                    this.user = xn.SelectSingleNode("user").InnerText.ToString();
                    this.password = xn.SelectSingleNode("password").InnerText.ToString();
                    // CreateConn receives the five values, and its Boolean result only chooses
                    // which message is shown; the form keeps nothing else from the call.
                    Boolean connFlag = utility.CreateConn(this.driver, this.server, this.database,
                                                     this.user, this.password);
                    if (connFlag == false)
                    {
                        MessageBox.Show("测试连接失败。");
                    }
                    else
                    {

                        MessageBox.Show("测试连接成功。");

                    }
                }
            }
            catch (System.Exception es)
            {
                // A failure in the lookup, a missing attribute or child element, or an exception
                // from CreateConn is shown here as its message and does not escape the click
                // handler.
                MessageBox.Show(es.Message);

            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // The trim makes a name of only spaces count as empty, so "   " fails this check.
            if (this.tb_Source_Name.Text.Trim().ToString() == "")
            {
                MessageBox.Show("名称不能为空");
                // The designer sets DialogResult.Cancel on this button, so resetting it to None is
                // what keeps the dialog open after a failed check.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            // This is the same guard the test button uses, so the header node can never be saved
            // as the source.
            if (this.tv_Source.SelectedNode == null || this.tv_Source.SelectedNode == this.tv_Source.Nodes[0])
            {
                MessageBox.Show("请选择有效的数据源");
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            // The name is stored trimmed, so " src1 " becomes "src1".
            shape.Name = this.tb_Source_Name.Text.Trim().ToString(); 
            // The definition is replaced by exactly one source element. Its rid is the node's id,
            // and Load reads that rid back to preselect the node.
            shape.Xmldefine.Clear();
            // The element is created by the loaded document but never appended to it, so the file
            // is left unchanged.
            System.Xml.XmlElement selectItem = xmldoc.CreateElement("source");
            // Tag is the id that Load copied from the chosen sourceItem.
            selectItem.SetAttribute("rid", this.tv_Source.SelectedNode.Tag.ToString());
            // The display name is stored beside the id, but only rid is read back when the dialog
            // opens again.
            selectItem.SetAttribute("name", this.tv_Source.SelectedNode.Text.ToString());
            shape.Xmldefine.Add(selectItem);
            
        }
    }
}
