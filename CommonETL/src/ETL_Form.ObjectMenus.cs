/*
 * Handles the object tree's context menu and toolbars, the personal tree's menu, and job logs. For
 * object actions, the selected node's or parent's Tag picks the XML section: "3" sources, "4"
 * jobs, "5.1" Web Services, "5.2" DLLs. The entry is then found in xmldoc by name, changed, saved
 * to Utility.InitEtlObject() and mirrored in tv_Object. Personal actions load Personal.xml fresh
 * on each call, pass the node's Tag to etlinit.FoundNode and read the result from
 * etlinit.tempNode, then save the file. Log files are located by job name and log name through
 * Utility.InitLog.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Data.SqlClient;

using CommonLib;

namespace CommonETL
{
	public partial class ETL_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// 保存所有对象结点的鼠标右键响应。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Object_Right_Click(object sender, System.EventArgs e)
		{
			#region 刷新							
			// One handler serves every item of the object menu. Each block compares sender with
			// one item and either returns or falls through to the next test.
			if (sender == this.mi_Obj_Refresh)
			{
				this.mi_Refresh.PerformClick();		
				return;
			}
			#endregion

			#region 新建数据源、作业
			if (sender == this.mi_Create)		
			{
				// The group node's Tag picks the create command; these are the four tags for which
				// Menu_Change enables mi_Create.
				if (tv_Object.SelectedNode.Tag.ToString() == "3")
								
				{						
					this.mi_Create_Source.PerformClick();
					return;
				}
				if (tv_Object.SelectedNode.Tag.ToString() == "4")				
				{						
					this.mi_Create_Job.PerformClick();
					return;
				}
				if (tv_Object.SelectedNode.Tag.ToString() == "5.1")				
				{						
					this.mi_Create_Web.PerformClick();
					return;
				}
				if (tv_Object.SelectedNode.Tag.ToString() == "5.2")				
				{						
					this.mi_Create_Dll.PerformClick();
					return;
				}
			}
			#endregion

			#region 修改数据源、作业
			if (sender == this.mi_Obj_Update)		
			{
				#region 修改数据源

				// The parent's Tag names the XML section, and the node's Text is matched against
				// the entry's name attribute.
				if (tv_Object.SelectedNode.Parent.Tag.ToString() == "3") 					{
					System.Xml.XmlNode xmlNode = xmldoc.SelectSingleNode("root/source/sourceItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");
                    // The form opens only when Utility.IsUsed returns true for the entry's id and
                    // name. Otherwise a message is shown and nothing changes.
                    if (!Utility.IsUsed("SOURCE", xmlNode.Attributes["id"].Value, xmlNode.Attributes["name"].Value, xmldoc))
                    {
                        MessageBox.Show("此数据源正在被处于启用状态的作业使用，不能直接修改。");
                        return;
                    }
					// "U" opens the shared add form in update mode; the create handlers pass "C".
					Form_Add_Source f_Add_Source = new Form_Add_Source(this.tv_Object, this.xmldoc, "U");					f_Add_Source.ShowDialog(this);
					return;
				}

				#endregion

				#region 修改作业

				if (tv_Object.SelectedNode.Parent.Tag.ToString() == "4") 					{
					// Jobs are looked up under root/job, with the same Utility.IsUsed guard as
					// sources.
					System.Xml.XmlNode xmlNode = xmldoc.SelectSingleNode("root/job/jobItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");
                    if (!Utility.IsUsed("JOB", xmlNode.Attributes["id"].Value, xmlNode.Attributes["name"].Value, xmldoc))
                    {
                        MessageBox.Show("此作业处于启用状态，不能直接修改。");
                        return;
                    }
					Form_Add_Job f_Add_Job = new Form_Add_Job(this.tv_Object, this.xmldoc, "U");					f_Add_Job.ShowDialog(this);
					return;
				}

				#endregion

				#region 修改Web函数

				if (tv_Object.SelectedNode.Parent.Tag.ToString() == "5.1") 					{
					// Web Service entries live under root/func/webfunc.
					System.Xml.XmlNode xmlNode = xmldoc.SelectSingleNode("root/func/webfunc/webfuncItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");
                    if (!Utility.IsUsed("WEB", xmlNode.Attributes["id"].Value, xmlNode.Attributes["name"].Value, xmldoc))
                    {
                        MessageBox.Show("此Web Service正在被处于启用状态的作业使用，不能直接修改。");
                        return;
                    }
                    Form_Acount_Web f_Acount_web = new Form_Acount_Web(this.tv_Object, this.xmldoc, "U");                    f_Acount_web.ShowDialog(this);
					return;
				}

				#endregion

				#region 修改动态链接
				if (tv_Object.SelectedNode.Parent.Tag.ToString() == "5.2") 					{
					// DLL entries live under root/func/dllfunc.
					System.Xml.XmlNode xmlNode = xmldoc.SelectSingleNode("root/func/dllfunc/dllfuncItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");
                    if (!Utility.IsUsed("DLL", xmlNode.Attributes["id"].Value, xmlNode.Attributes["name"].Value, xmldoc))
                    {
                        MessageBox.Show("此动态链接库正在被处于启用状态的作业使用，不能直接修改。");
                        return;
                    }
                    Form_Acount_Dll f_Acount_dll = new Form_Acount_Dll(this.tv_Object, this.xmldoc, "U");                    f_Acount_dll.ShowDialog(this);
					return;
				}
				#endregion

			}
			#endregion

			#region 删除数据源、作业
			if (sender == this.mi_Obj_Delete)		
			{
				#region 删除数据源
				if (tv_Object.SelectedNode.Parent.Tag.ToString() == "3")
				{
					// Deleting a source has the same Utility.IsUsed guard as updating it.
					System.Xml.XmlNode childNode =xmldoc.SelectSingleNode("root/source/sourceItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");					
                    if (!Utility.IsUsed("SOURCE", childNode.Attributes["id"].Value, childNode.Attributes["name"].Value, xmldoc))
                    {
                        MessageBox.Show("此数据源正在被处于启用状态的作业使用，不能直接删除。");
                        return;
                    }

                    DialogResult result = MessageBox.Show("确定要删除此数据源吗？", "确认删除数据源", MessageBoxButtons.YesNo);
					if (result == DialogResult.Yes)
					{
						// The XML entry is removed and the file saved before the tree node goes,
						// so file and tree stay in step.
						System.Xml.XmlNode parentNode = childNode.ParentNode;
						parentNode.RemoveChild(childNode);				
						xmldoc.Save(Utility.InitEtlObject());
						tv_Object.SelectedNode.Remove();
						return;
					}
				}
				#endregion
				
				#region 删除作业
				if (tv_Object.SelectedNode.Parent.Tag.ToString() == "4")
				{
					// Job deletion depends on the status attribute, not on Utility.IsUsed; "启用"
					// blocks it.
					System.Xml.XmlNode childNode = xmldoc.SelectSingleNode("root/job/jobItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");					if (childNode.Attributes["status"].Value == "启用")
					{
						MessageBox.Show("此作业正处于启用状态，不能直接删除。");
						return;
					}
					// A stopped job ("停用") gets a warning that its history goes too. Any other
					// status, such as "新建", gets a plain confirmation.
					if (childNode.Attributes["status"].Value == "停用")
					{
						DialogResult result = MessageBox.Show("此作业曾经被启用过，如果要删除，与此作业\n相关的历史数据将会一并删除，确定要删除吗？", "确认删除作业", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							// 与作业相关的文件将会被删除
							System.IO.Directory.Delete(Utility.InitEtlDirectory() + "\\Job\\" + tv_Object.SelectedNode.Text, true);
							System.Xml.XmlNode parentNode = childNode.ParentNode;
							parentNode.RemoveChild(childNode);				
							xmldoc.Save(Utility.InitEtlObject());
							tv_Object.SelectedNode.Remove();
							return;
						}
					}
					else
					{						DialogResult result = MessageBox.Show("确定要删除此作业吗？", "确认删除作业", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							// The job's folder, named after the job under InitEtlDirectory\Job, is
							// deleted with all its contents first. If that throws, the XML entry
							// and the tree node stay.
							System.IO.Directory.Delete(Utility.InitEtlDirectory() + "\\Job\\" + tv_Object.SelectedNode.Text, true);
							System.Xml.XmlNode parentNode = childNode.ParentNode;
							parentNode.RemoveChild(childNode);				
							xmldoc.Save(Utility.InitEtlObject());
							tv_Object.SelectedNode.Remove();
							return;
						}
					}
				}
				#endregion

				#region  删除Web函数


				if (tv_Object.SelectedNode.Parent.Tag.ToString() == "5.1")
				{
					System.Xml.XmlNode childNode = xmldoc.SelectSingleNode("root/func/webfunc/webfuncItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");
                    if (!Utility.IsUsed("WEB", childNode.Attributes["id"].Value, childNode.Attributes["name"].Value, xmldoc))
                    {
                        MessageBox.Show("此Web Service正在被处于启用状态的作业使用，不能直接删除。");
                        return;
                    }
                    // A Web Service is removed only after a Yes.
                    DialogResult result = MessageBox.Show("确定要删除此Web Service吗？", "确认删除Web Service", MessageBoxButtons.YesNo);					if (result == DialogResult.Yes)
					{
						System.Xml.XmlNode parentNode = childNode.ParentNode;
						parentNode.RemoveChild(childNode);				
						xmldoc.Save(Utility.InitEtlObject());
						tv_Object.SelectedNode.Remove();
						return;
					}
				}



				#endregion
			
				#region 删除动态链接库
                if (tv_Object.SelectedNode.Parent.Tag.ToString() == "5.2")
				{
					System.Xml.XmlNode childNode = xmldoc.SelectSingleNode("root/func/dllfunc/dllfuncItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");
                    if (!Utility.IsUsed("DLL", childNode.Attributes["id"].Value, childNode.Attributes["name"].Value, xmldoc))
                    {
                        MessageBox.Show("此动态链接库正在被处于启用状态的作业使用，不能直接删除。");
                        return;
                    }
                    DialogResult result = MessageBox.Show("确定要删除此动态链接库吗？", "确认删除动态链接库", MessageBoxButtons.YesNo);
					if (result == DialogResult.Yes)
					{
						System.Xml.XmlNode parentNode = childNode.ParentNode;
						parentNode.RemoveChild(childNode);				
						xmldoc.Save(Utility.InitEtlObject());
						tv_Object.SelectedNode.Remove();
						return;
					}
				}						
				#endregion			
			}
			#endregion

			#region 启用作业
			if (sender == this.mi_Job_Start)
			{
				// Only an enabled job is refused; a new or stopped job can be started after
				// confirmation.
				System.Xml.XmlNode xmlNode = xmldoc.SelectSingleNode("root/job/jobItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");

				if (xmlNode.Attributes["status"].Value == "启用")
				{
					MessageBox.Show("此作业已经处于启用状态。");
					return;
				}
				if (DialogResult.Yes == MessageBox.Show(this, "确定要启用作业'" + xmlNode.Attributes["name"].Value + "'吗？", "", 
					MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					// Only the status attribute changes and is saved; the tree node is left as it
					// is.
					xmlNode.Attributes["status"].Value = "启用";
					xmldoc.Save(Utility.InitEtlObject());
				}
			}
			#endregion	

			#region 停用作业
			if (sender == this.mi_Job_Stop)
			{
				System.Xml.XmlNode xmlNode = xmldoc.SelectSingleNode("root/job/jobItem[@name='" + tv_Object.SelectedNode.Text.ToString() + "']");

				if (xmlNode.Attributes["status"].Value == "停用")
				{
					MessageBox.Show("此作业已经处于停用状态。");
					return;
				}
				// A new job cannot be stopped. Any status other than the three tested strings
				// passes every test and changes nothing.
				if (xmlNode.Attributes["status"].Value == "新建")
				{
					MessageBox.Show("此作业处于新建状态,不能直接停用。");
					return;
				}

				if (xmlNode.Attributes["status"].Value == "启用" && DialogResult.Yes ==
					MessageBox.Show(this, "确定要停用作业'" + xmlNode.Attributes["name"].Value + "'吗？", "", 
					MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					xmlNode.Attributes["status"].Value = "停用";
					xmldoc.Save(Utility.InitEtlObject());
				}
			}
			#endregion
		}

		/// <summary>
		/// 添加到临时文件夹内容的鼠标右键响应
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Temp_Right_Click(object sender, System.EventArgs e)
		{
			#region 添加新节点
			if (sender == this.mi_Xml_Add)
			{
				// i starts at -1, so the first child gets suffix 0. Example: parent "0.2" with
				// children "0.2.0" and "0.2.3" gives i = 3 and new tag "0.2.4". The suffix after
				// the last dot is compared as an integer, so "0.2.10" outranks "0.2.9".
				int i = -1;

				foreach (TreeNode tempnode in this.tv_Personal.SelectedNode.Nodes)
				{
					if (System.Convert.ToInt32(tempnode.Tag.ToString().Substring(tempnode.Tag.ToString().LastIndexOf('.') + 1)) > i)
					{
						i = System.Convert.ToInt32(tempnode.Tag.ToString().Substring(tempnode.Tag.ToString().LastIndexOf('.') + 1));
					}
				}
				
				TreeNode node = new TreeNode();
				node.Text = "新建收藏";
				// The new element's type attribute stores this same tag; FoundNode is called with
				// tags like it.
				node.Tag = tv_Personal.SelectedNode.Tag.ToString() + "." + System.Convert.ToString(i + 1);
				node.ImageIndex = 16;
				node.SelectedImageIndex = 16;
				tv_Personal.SelectedNode.Nodes.Add(node);
				
				// The relative path is resolved against the process working directory.
				string tempxmlpath = @"..\..\..\CommonETL\Personal.xml";
				XmlDocument tempxmldoc = new XmlDocument();
				tempxmldoc.Load(tempxmlpath);		
				// FoundNode fills etlinit.tempNode, so it must run right before that field is
				// read.
				this.etlinit.FoundNode(tv_Personal.SelectedNode.Tag.ToString(), tempxmldoc.DocumentElement);
				XmlNode node1 = this.etlinit.tempNode;
				XmlElement element = tempxmldoc.CreateElement("Node");
				element.SetAttribute("name","新建收藏");
				element.SetAttribute("type",node.Tag.ToString());
				element.SetAttribute("content","");
				node1.AppendChild(element);
				tempxmldoc.Save(@"..\..\..\CommonETL\Personal.xml");
				return;
			}
			#endregion

			#region 删除节点及其子节点
			if (sender == this.mi_Xml_Del)
			{
				if (DialogResult.Yes == 
					MessageBox.Show("您将会删除此节点及其所有子节点！确定要删除吗？", "", MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					// The tag is read before Remove takes the node out of the tree.
					string type = this.tv_Personal.SelectedNode.Tag.ToString();
					this.tv_Personal.SelectedNode.Remove();
					string tempxmlpath = @"..\..\..\CommonETL\Personal.xml";
					XmlDocument tempxmldoc = new XmlDocument();
					tempxmldoc.Load(tempxmlpath);		
					this.etlinit.FoundNode(type, tempxmldoc.DocumentElement);
					XmlNode node = this.etlinit.tempNode;
					node.ParentNode.RemoveChild(node);	
					tempxmldoc.Save(@"..\..\..\CommonETL\Personal.xml");
				}
			}
			#endregion

			#region 删除子节点
			if (sender == this.mi_Xml_Del_All)
			{
				if (DialogResult.Yes == 
					MessageBox.Show("您将会删除此节点的所有子节点！确定要删除吗？", "", MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					string type = this.tv_Personal.SelectedNode.Tag.ToString();
					// Only the children go; the selected node and its own XML element stay.
					this.tv_Personal.SelectedNode.Nodes.Clear();

					string tempxmlpath =@"..\..\..\CommonETL\Personal.xml";
					XmlDocument tempxmldoc = new XmlDocument();
					tempxmldoc.Load(tempxmlpath);		
					this.etlinit.FoundNode(type, tempxmldoc.DocumentElement);
					XmlNode node = this.etlinit.tempNode;
					// Children are copied out first, because ChildNodes is a live list that
					// shrinks as nodes are removed.
					ArrayList al = new ArrayList();
					foreach (XmlNode childnode in node.ChildNodes)
					{
						al.Add(childnode);
					}
					for (int i = 0; i < al.Count; i++)
					{
						node.RemoveChild((XmlNode)al[i]);
					}
					tempxmldoc.Save(@"..\..\..\CommonETL\Personal.xml");
				}
			}
			#endregion
			
			#region 重命名
			if (sender == this.mi_Xml_Rename)
			{
				// LabelEdit is switched on just for this edit; tv_Personal_AfterLabelEdit switches
				// it off again.
				this.tv_Personal.LabelEdit = true;
				// SourceControl is the tree the menu was opened on.
				if (!((TreeView)(((Menu)sender).GetContextMenu().SourceControl)).SelectedNode.IsEditing)
				{
					((TreeView)(((Menu)sender).GetContextMenu().SourceControl)).SelectedNode.BeginEdit();
				}
			}
			#endregion

			#region 刷新
			if (sender == this.mi_Xml_Refresh)
			{
				Cursor.Current = Cursors.WaitCursor;
				// The root is selected before its children are cleared, so the selection never
				// refers to a removed node.
				this.tv_Personal.SelectedNode = this.tv_Personal.Nodes[0];
				this.tv_Personal.Nodes[0].Nodes.Clear();
				this.InitPersonalTree();
				// After the reload, the root is expanded to show the first level.
				this.tv_Personal.Nodes[0].Expand();
				Cursor.Current = Cursors.Default;
			}
			#endregion
		}

        

		/// <summary>
		/// 对重命名的处理
		/// </summary>
		private void tv_Personal_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// The root (tag "0") is never renamed; only LabelEdit is reset.
			if (e.Node.Tag.ToString() != "0")
			{
				// e.Label is null when the edit ends without a change, so nothing is written then.
				if (e.Label != null)
				{
					if (e.Label.Length > 0)
					{
						// The XML entry is found by the selected node's tag.
						string type = tv_Personal.SelectedNode.Tag.ToString();

						string tempxmlpath = @"..\..\..\CommonETL\Personal.xml";
						XmlDocument tempxmldoc = new XmlDocument();
						tempxmldoc.Load(tempxmlpath);		
						this.etlinit.FoundNode(type, tempxmldoc.DocumentElement);
						XmlNode node = this.etlinit.tempNode;

				
						node.Attributes["name"].Value = e.Label.ToString();
						tempxmldoc.Save(@"..\..\..\CommonETL\Personal.xml");
						e.Node.EndEdit(true);
					}
					else
					{
						// An empty name is refused; CancelEdit keeps the old label.
						e.CancelEdit = true;
						MessageBox.Show(this, "名称不能为空！","",MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				// Reset after every edit, so the tree is not left in label-edit mode.
				this.tv_Personal.LabelEdit = false;
			}
			else
			{
				this.tv_Personal.LabelEdit = false;
			}
		}

		private void mi_Define_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// 保存临时文件夹中的内容。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bt_Save_Click(object sender, System.EventArgs e)
		{
			string tempxmlpath = @"..\..\..\CommonETL\Personal.xml";
			XmlDocument tempxmldoc = new XmlDocument();
			tempxmldoc.Load(tempxmlpath);		
			// The selected node's tag locates the entry whose content attribute gets the rich text
			// box's text.
			this.etlinit.FoundNode(tv_Personal.SelectedNode.Tag.ToString(),tempxmldoc.DocumentElement);
			XmlNode node = this.etlinit.tempNode;
			node.Attributes["content"].Value = this.rtb_Personal_Content.Text;
			tempxmldoc.Save(@"..\..\..\CommonETL\Personal.xml");
			MessageBox.Show("保存成功！");	
		}		

		private void tb_Main_Bar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			#region 对象区右方toolbar处理
			#region 新增
			// Here the Web Service and DLL groups are recognised by their Text, while mi_Create
			// uses their Tags "5.1" and "5.2".
			if (e.Button == this.tbb_Create_Obj)
			{
				if (tv_Object.SelectedNode.Tag.ToString() == "3")
				{						
					this.mi_Create_Source.PerformClick();
					return;
				}
				if (tv_Object.SelectedNode.Tag.ToString() == "4")
				{						
					this.mi_Create_Job.PerformClick();
					return;
				}
				if (tv_Object.SelectedNode.Text.ToString() == "Web Service")
				{						
					this.mi_Create_Web.PerformClick();
					return;
				}
				if (tv_Object.SelectedNode.Text.ToString() == "动态链接库")
				{						
					this.mi_Create_Dll.PerformClick();
					return;
				}
			}
			#endregion
	
			#region 删除
			if (e.Button == this.tbb_Obj_Delete)
			{
				// The root (tag "0") is excluded. The four cases all forward to mi_Obj_Delete,
				// which picks the section again from the parent's Tag.
				if (tv_Object.SelectedNode.Tag.ToString() !="0" && tv_Object.SelectedNode.Parent.Tag.ToString() == "3")
				{
					this.mi_Obj_Delete.PerformClick();
					return;
				}			
				if (tv_Object.SelectedNode.Tag.ToString() !="0" && tv_Object.SelectedNode.Parent.Tag.ToString() == "4")
				{
					this.mi_Obj_Delete.PerformClick();
					return;
				}
				if (tv_Object.SelectedNode.Tag.ToString() !="0" && tv_Object.SelectedNode.Parent.Text.ToString() == "Web Service")
				{
					this.mi_Obj_Delete.PerformClick();
					return;
				}			
				if (tv_Object.SelectedNode.Tag.ToString() !="0" && tv_Object.SelectedNode.Parent.Text.ToString() == "动态链接库")
				{
					this.mi_Obj_Delete.PerformClick();
					return;
				}
			}
			#endregion

			#region 刷新
			// The refresh button and mi_Obj_Refresh both run the mi_Refresh handler.
			if (e.Button == this.tbb_Obj_Refresh)
			{
				this.mi_Refresh.PerformClick();
			}
			#endregion

			#endregion



			#region 工具区顶方toolbar处理


			#region 新建数据源
			// Tool-area buttons forward to the menu items, so toolbar and menu run the same code.
			// Each test compares with a different button, so at most one fires.
			if (e.Button == this.tbb_Create_Source)
			{
				this.mi_Create_Source.PerformClick();
			}
			#endregion

			#region 新建作业
			if (e.Button == this.tbb_Create_Job)
			{
				this.mi_Create_Job.PerformClick();
			}
			#endregion
			#region 添加webservice函数
			if (e.Button == this.tbb_Create_Web)
			{
				this.mi_Create_Web.PerformClick();
			}
			#endregion

			#region 导入动态链接库
			if (e.Button == this.tbb_Create_Dll)
			{
				this.mi_Create_Dll.PerformClick();
			}
			#endregion

			#region 导出列表
			if (e.Button == this.tbb_Export_List)
			{
				this.mi_Export_List.PerformClick();
			}				
			#endregion

			#endregion

		}
		private void mi_Edit_Find_Click(object sender, System.EventArgs e)
		{
		
	}

		private void mi_Create_Web_Click(object sender, System.EventArgs e)
		{
            // "C" opens the Web Service form for creation.
            Form_Acount_Web f_Acount_web = new Form_Acount_Web(this.tv_Object, this.xmldoc, "C");
            f_Acount_web.ShowDialog(this);
		}

		private void mi_Create_Func_Click(object sender, System.EventArgs e)
		{
			// "C" opens the DLL form for creation.
			Form_Acount_Dll f_Acount_dll = new Form_Acount_Dll(this.tv_Object, this.xmldoc, "C");
			f_Acount_dll.ShowDialog(this);	
			
		}
	
		private void mi_Create_Job_Click(object sender, System.EventArgs e)
		{
			Form_Add_Job f_Add_Job = new Form_Add_Job(this.tv_Object, this.xmldoc,"C");
			f_Add_Job.ShowDialog(this);	
		}

		private void lv_Log_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			System.IO.StreamReader reader = null;
			try
			{
				if (this.lv_Log.SelectedIndices.Count > 0)
				{
					// The path combines the selected job's name with the selected log's name.
					string logpath = Utility.InitLog(tv_Object.SelectedNode.Text, lv_Log.SelectedItems[0].Text);
					if (!System.IO.File.Exists(logpath))
					{
						this.rtb_Log.Text = "\r" + "指定的日志文件内容为空或者已被移除。";
						return;
					}
					// Read as UTF-8; the reader is closed in finally on every path.
					reader = new StreamReader(logpath, System.Text.Encoding.UTF8);
					this.rtb_Log.Text = "\r" + reader.ReadToEnd();
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		private void mi_Create_Source_Click(object sender, System.EventArgs e)
		{
			Form_Add_Source f_Add_Source = new Form_Add_Source(this.tv_Object, this.xmldoc, "C");
			f_Add_Source.ShowDialog(this);
		}

		private void mi_Del_Log_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.OK == MessageBox.Show("确定要删除选中的日志吗？删除之后将会丢失作业执行的记录。", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Error))
			{
				// Checked items are collected first, because removing items from lv_Log.Items
				// inside the foreach would change the list being enumerated.
				ArrayList arrchecked = new ArrayList();
                foreach (ListViewItem item in this.lv_Log.Items)
				{
					if (item.Checked)
					{
						arrchecked.Add(item);
					}
				}
				
				// The logs belong to the job selected in tv_Object.
				XmlNode xmlnodejob = xmldoc.SelectSingleNode("root/job/jobItem[@name='" + this.tv_Object.SelectedNode.Text.ToString() + "']");
				XmlNode xmlnodelogs = xmlnodejob.SelectSingleNode("logs");
				for (int i = 0; i < arrchecked.Count; i++)
				{
					XmlNode xmlnodelog = xmlnodejob.SelectSingleNode("logs/log[@name='"
						+ ((ListViewItem)(arrchecked[i])).Text + "']");
					xmlnodelogs.RemoveChild(xmlnodelog);
					// The file is saved after each removal, so entries removed before a failure
					// stay removed.
					xmldoc.Save(Utility.InitEtlObject()); 
					string logpath = Utility.InitLog(this.tv_Object.SelectedNode.Text.ToString(),
						((ListViewItem)(arrchecked[i])).Text);
					// A log whose file is already gone is still removed from the XML and the list.
					if (System.IO.File.Exists(logpath))
					{
						System.IO.File.Delete(logpath);
					}
					this.lv_Log.Items.Remove((ListViewItem)arrchecked[i]);					this.rtb_Log.Text = "";				}
			}
			
			this.DialogResult = DialogResult.None;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
		}

	}
}
