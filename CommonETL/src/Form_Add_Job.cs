/*
 * Creates a new job or edits an existing job's description in an XML document and tree view passed
 * in by the caller, and changes both of them in place. The third constructor argument picks the
 * mode: "C" creates, and "U" loads the selected node's jobItem into the form with the name locked.
 * In "C" mode Apply rejects an empty or taken name, makes a job folder, appends a jobItem with a
 * logs child under the first job element, saves the file, then adds a child tree node. In "U" mode
 * Apply writes only the description and saves. OK runs Apply and closes only when the saved flag
 * is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Xml;
using CommonLib;

namespace CommonETL
{
	public class Form_Add_Job : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_Help;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Apply compares this value exactly against "C" and "U", but the constructor upper-cases
		/// it, so a lowercase "u" fills the form yet makes Apply do nothing.
		/// </summary>
		private string operatetype = "C";
		/// <summary>
		/// True once an apply has saved the job; OK closes only then.
		/// </summary>
		private bool saved = false;
		/// <summary>
		/// The caller's document, edited in place and written to the path returned by
		/// Utility.InitEtlObject on each successful apply.
		/// </summary>
		private XmlDocument xmldoc;
		/// <summary>
		/// The caller's tree. Its selected node is the parent of a new job in "C" mode and the
		/// edited job in "U" mode, and it must be non-null when Apply runs.
		/// </summary>
		private TreeView ETLObject;
		private RichTextBox rtb_Desc;
		private TabPage tp_Attr;
		private TextBox tb_Job_Name;
		private Label lb_Job_Name;
		private TabControl tc_Job;
		private Button bt_OK;
		private Button bt_Apply;
		private Button bt_Cancel;
		private TabPage tp_Desc;

		/// <summary>
		/// With this constructor the document and tree stay null and the mode stays "C".
		/// </summary>
		public Form_Add_Job()
		{
			InitializeComponent();
		}
		public Form_Add_Job(TreeView etlobj,XmlDocument dom,string operate)
		{
			InitializeComponent();
			this.ETLObject = etlobj;
			this.xmldoc = dom;

			this.operatetype =   operate ;
			if(operate.ToUpper().ToString()  == "U")
			{
				// Update mode needs the selected tree node to name an existing job.
				XmlNode jobItem = FindJobItem(this.ETLObject.SelectedNode.Text);
				// The matched jobItem must carry both name and desc attributes.
				this.tb_Job_Name.Text = jobItem.Attributes["name"].Value ;
				this.tb_Job_Name.ReadOnly = true;
				// A read-only TextBox turns grey by default, so the white back colour is set again
				// here.
				this.tb_Job_Name.BackColor = Color.White;
				this.rtb_Desc.Text = jobItem.Attributes["desc"].Value;
			}
		}

		/// <summary>
		/// Returns the first jobItem under root/job with that name, or null if none matches.
		/// </summary>
		private XmlNode FindJobItem(string name)
		{
			// Only jobItem children of root/job are searched, and items with no name attribute are
			// skipped, unlike the tag-wide scan in Apply.
			foreach (XmlNode item in xmldoc.SelectNodes("root/job/jobItem"))
			{
				XmlAttribute nameAttr = item.Attributes["name"];
				if (nameAttr != null && nameAttr.Value == name)
				{
					return item;
				}
			}
			return null;
		}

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

		private void InitializeComponent()
		{
			this.bt_OK = new System.Windows.Forms.Button();
			this.bt_Apply = new System.Windows.Forms.Button();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Help = new System.Windows.Forms.Button();
			this.tc_Job = new System.Windows.Forms.TabControl();
			this.tp_Attr = new System.Windows.Forms.TabPage();
			this.tb_Job_Name = new System.Windows.Forms.TextBox();
			this.lb_Job_Name = new System.Windows.Forms.Label();
			this.tp_Desc = new System.Windows.Forms.TabPage();
			this.rtb_Desc = new System.Windows.Forms.RichTextBox();
			this.tc_Job.SuspendLayout();
			this.tp_Attr.SuspendLayout();
			this.tp_Desc.SuspendLayout();
			this.SuspendLayout();
			// 
			// bt_OK
			// 
			this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_OK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.bt_OK.Location = new System.Drawing.Point(152, 376);
			this.bt_OK.Name = "bt_OK";
			this.bt_OK.Size = new System.Drawing.Size(64, 22);
			this.bt_OK.TabIndex = 9;
			this.bt_OK.Text = "确 定";
			this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
			// 
			// bt_Apply
			// 
			this.bt_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Apply.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.bt_Apply.Location = new System.Drawing.Point(296, 376);
			this.bt_Apply.Name = "bt_Apply";
			this.bt_Apply.Size = new System.Drawing.Size(64, 22);
			this.bt_Apply.TabIndex = 8;
			this.bt_Apply.Text = "应 用";
			this.bt_Apply.Click += new System.EventHandler(this.bt_Apply_Click);
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Cancel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.bt_Cancel.Location = new System.Drawing.Point(224, 376);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(64, 22);
			this.bt_Cancel.TabIndex = 7;
			this.bt_Cancel.Text = "取 消";
			// 
			// bt_Help
			// 
			this.bt_Help.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_Help.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.bt_Help.Location = new System.Drawing.Point(368, 376);
			this.bt_Help.Name = "bt_Help";
			this.bt_Help.Size = new System.Drawing.Size(64, 22);
			this.bt_Help.TabIndex = 6;
			this.bt_Help.Text = "帮 助";
			// 
			// tc_Job
			// 
			this.tc_Job.Controls.Add(this.tp_Attr);
			this.tc_Job.Controls.Add(this.tp_Desc);
			this.tc_Job.Location = new System.Drawing.Point(8, 8);
			this.tc_Job.Name = "tc_Job";
			this.tc_Job.SelectedIndex = 0;
			this.tc_Job.Size = new System.Drawing.Size(424, 360);
			this.tc_Job.TabIndex = 10;
			// 
			// tp_Attr
			// 
			this.tp_Attr.Controls.Add(this.tb_Job_Name);
			this.tp_Attr.Controls.Add(this.lb_Job_Name);
			this.tp_Attr.Location = new System.Drawing.Point(4, 21);
			this.tp_Attr.Name = "tp_Attr";
			this.tp_Attr.Size = new System.Drawing.Size(416, 335);
			this.tp_Attr.TabIndex = 0;
			this.tp_Attr.Text = " 属性";
			// 
			// tb_Job_Name
			// 
			this.tb_Job_Name.Location = new System.Drawing.Point(72, 8);
			this.tb_Job_Name.Name = "tb_Job_Name";
			this.tb_Job_Name.Size = new System.Drawing.Size(312, 21);
			this.tb_Job_Name.TabIndex = 3;
			this.tb_Job_Name.Text = "";
			// 
			// lb_Job_Name
			// 
			this.lb_Job_Name.Location = new System.Drawing.Point(24, 16);
			this.lb_Job_Name.Name = "lb_Job_Name";
			this.lb_Job_Name.Size = new System.Drawing.Size(40, 16);
			this.lb_Job_Name.TabIndex = 0;
			this.lb_Job_Name.Text = "名称：";
			// 
			// tp_Desc
			// 
			this.tp_Desc.Controls.Add(this.rtb_Desc);
			this.tp_Desc.Location = new System.Drawing.Point(4, 21);
			this.tp_Desc.Name = "tp_Desc";
			this.tp_Desc.Size = new System.Drawing.Size(416, 335);
			this.tp_Desc.TabIndex = 1;
			this.tp_Desc.Text = " 描述";
			// 
			// rtb_Desc
			// 
			this.rtb_Desc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb_Desc.Location = new System.Drawing.Point(0, 0);
			this.rtb_Desc.Name = "rtb_Desc";
			this.rtb_Desc.Size = new System.Drawing.Size(416, 335);
			this.rtb_Desc.TabIndex = 0;
			this.rtb_Desc.Text = "";
			// 
			// Acount_Func
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.bt_Cancel;
			this.ClientSize = new System.Drawing.Size(440, 405);
			this.Controls.Add(this.tc_Job);
			this.Controls.Add(this.bt_OK);
			this.Controls.Add(this.bt_Apply);
			this.Controls.Add(this.bt_Cancel);
			this.Controls.Add(this.bt_Help);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Acount_Func";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Acount For Function";
			this.tc_Job.ResumeLayout(false);
			this.tp_Attr.ResumeLayout(false);
			this.tp_Desc.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void Form_Add_Job_Load(object sender, System.EventArgs e)
		{
		
		}

		private void bt_Apply_Click(object sender, System.EventArgs e)
		{
			
            // A name made only of spaces counts as empty.
            if (this.tb_Job_Name.Text.Trim().ToString() == "")
            {
                MessageBox.Show("作业名称不能为空。");
                return;

            }

            try
            {
                // Create mode: reject a taken name, then update the folder, the document and the
                // tree in that order.
                if (operatetype == "C")
                {
                    XmlNodeList xmlAllJob = xmldoc.GetElementsByTagName("jobItem");
                    int iJobcount = 0;
                    foreach (XmlNode job in xmlAllJob)
                    {
                        // The name match is exact and case-sensitive on the trimmed text, and it
                        // counts jobItem elements anywhere in the document.
                        if (job.Attributes["name"].Value == this.tb_Job_Name.Text.Trim().ToString())
                        {
                            iJobcount++;
                        }
                    }
                    if (iJobcount > 0)
                    {
                        // The message shows the name as typed, without trimming.
                        MessageBox.Show("已存在名称为'" + this.tb_Job_Name.Text.ToString() + "'的作业");
                        return;
                    }

                    else
                    {
                        //首先在Job目录下创建该目录；
                        Directory.CreateDirectory(Utility.InitEtlDirectory() + "\\Job\\" + tb_Job_Name.Text.Trim().ToString());

                        //获取Job列表，以供枚举Job获取最大Id；

                        XmlElement xmldoc_Root = xmldoc.GetElementsByTagName("job").Item(0) as XmlElement;
                        int i_maxId = 0;
                        // The new id is one more than the highest number after the leading letter
                        // of the existing ids, so "j7" gives "j8"; with no jobItem under the job
                        // node the loop never runs and the first job gets "j1".
                        for (int i = 0; i < xmldoc_Root.SelectNodes("jobItem").Count; i++)
                        {
                            // Substring(1) drops the leading letter, so "j12" parses to 12. A tail
                            // that isn't a number throws FormatException, which the catch below
                            // shows and nothing is saved.
                            if (int.Parse(xmldoc_Root.SelectNodes("jobItem")[i].Attributes["id"].Value.Substring(1)) > i_maxId)
                            {
                                i_maxId = int.Parse(xmldoc_Root.SelectNodes("jobItem")[i].Attributes["id"].Value.Substring(1));
                            }
                        }

                        //添加一个Node节点
                        XmlElement xmldoc_Node = xmldoc.CreateElement("jobItem");
                        // With a highest id of 12, the new id is "j13".
                        xmldoc_Node.SetAttribute("id", "j" + Convert.ToString(i_maxId + 1));
                        xmldoc_Node.SetAttribute("name", tb_Job_Name.Text.Trim().ToString());
                        xmldoc_Node.SetAttribute("jobtype", "作业");
                        xmldoc_Node.SetAttribute("status", "新建");
                        // The date is formatted with the current culture's short date pattern.
                        xmldoc_Node.SetAttribute("createdate", DateTime.Now.ToShortDateString());
                        xmldoc_Node.SetAttribute("type", "1");
                        xmldoc_Node.SetAttribute("desc", this.rtb_Desc.Text.ToString());

                        // Every new job gets its own log node.
                        XmlElement xmldoc_Logs = xmldoc.CreateElement("logs");
                        xmldoc_Logs.SetAttribute("name", "日志");
                        xmldoc_Logs.SetAttribute("type", "0");
                        xmldoc_Node.AppendChild(xmldoc_Logs);

                        // The job is appended under the first job element only, so the document
                        // must contain one.
                        xmldoc_Root.AppendChild(xmldoc_Node);
                        // The document is saved before the tree node is added, so if saving
                        // throws, the tree does not show the new job.
                        xmldoc.Save(Utility.InitEtlObject());
                        //添加一个树节点；

                        TreeNode tnode = new TreeNode();
                        tnode.Text = tb_Job_Name.Text.Trim().ToString();
                        // The child's tag is the parent's tag with ".1" appended.
                        tnode.Tag = ETLObject.SelectedNode.Tag.ToString() + ".1";
                        // The new node reuses the parent's icons.
                        tnode.ImageIndex = ETLObject.SelectedNode.ImageIndex;
                        tnode.SelectedImageIndex = ETLObject.SelectedNode.SelectedImageIndex;
                        ETLObject.SelectedNode.Nodes.Add(tnode);
                        // This is reached only after both the save and the tree update succeed, so
                        // OK can close.
                        saved = true;
                    }
                }

                else if (operatetype == "U")
                {
                    // In update mode the job is found by the selected tree node's text, so that
                    // node must still be the job being edited.
                    XmlNode jobItem = FindJobItem(this.ETLObject.SelectedNode.Text);

                    // Only the description is written back, because the name box is read-only in
                    // update mode.
                    jobItem.Attributes["desc"].Value = this.rtb_Desc.Text;
                    // The name box is read-only in this mode, so this normally rewrites the same
                    // text.
                    ETLObject.SelectedNode.Text = this.tb_Job_Name.Text;

                    xmldoc.Save(Utility.InitEtlObject());
                    saved = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure in either mode shows its message, leaves the saved flag as it was,
                // and keeps the dialog open.
                MessageBox.Show(ex.Message.ToString());
            }
		}

		private void bt_OK_Click(object sender, System.EventArgs e)
		{
			// OK runs the same save path as Apply, then closes once the job is saved: an empty or
			// taken name, or a failed save, keeps the dialog open.
			this.bt_Apply.PerformClick();
			if (saved)
			{
				this.Close();
			}
		}
	}
}
