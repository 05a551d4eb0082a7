/*
 * Handles the job-design toolbar, builds XPath string literals and keeps the design panel in step
 * with its scroll bars. Save and Start first look up the selected tree node's job in the shared
 * XML document and check its status: saving is refused for enabled jobs, and running is allowed
 * only for them. The drawing and shape buttons act as one exclusive toggle group. The scroll
 * handlers keep the last bar values in voldvalue and holdvalue so each change scrolls the panel by
 * a difference.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using CommonLib;

namespace CommonETL
{
	public partial class ETL_Form : System.Windows.Forms.Form
	{
		#region 事件处理
		// 处理工具栏事件
		private void tb_Job_Design_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The job is found by matching the selected tree node's text against the jobItem name
			// attribute, quoted through XPathLiteral.
			if (e.Button==this.tbb_Save)
			{
				// 1. 检查有没有启用 (启用的任务不能保存)。
				XmlNode xn=this.xmldoc.SelectSingleNode("root/job/jobItem[@name="+XPathLiteral(this.tv_Object.SelectedNode.Text)+"]");
				// An enabled job has its flow locked, so the method returns before SaveJobDesign
				// is called.
				if (xn.Attributes["status"].Value=="启用")
				{
					MessageBox.Show("此作业处于启用状态，不能直接更改流程。");
					return;
				}
				// 2. 得到命名参数并进行保存元件的操作。
				this.pl_Job_Design.SaveJobDesign(this.tv_Object.SelectedNode.Text);
			}
			else if (e.Button==this.tbb_Delete)
			{
				// 删除选中的流程图元件
				this.pl_Job_Design.DeleteJobDesign();
			}
			else if (e.Button==this.tbb_Analyze)
			{
				// 分析流程
				string flag=this.pl_Job_Design.AnalyzeJobDesign();
				// AnalyzeJobDesign signals success with an empty string; any other value is the
				// message shown to the user.
				if (flag=="")
				{
					MessageBox.Show("作业流程分析成功");
				}
				else
				{
					MessageBox.Show(flag);
				}
			}
			else if (e.Button==this.tbb_Start)
			{
				// 先查节点状态
				XmlNode xn=this.xmldoc.SelectSingleNode("root/job/jobItem[@name="+XPathLiteral(this.tv_Object.SelectedNode.Text)+"]");
				if (xn.Attributes["status"].Value=="启用")
				{
					// ExecuteJob runs on the UI thread, so the busy cursor shows until it returns.
					this.Cursor=Cursors.AppStarting;
					// 执行作业
					this.pl_Job_Design.ExecuteJob();
					this.Cursor=Cursors.Default;

				}
				else
				{
					MessageBox.Show("只有处于启用状态的作业才能执行。");
				}
			}
			else if (e.Button==this.tbb_Select)
			{
				// The clicked button stays pushed and every other toolbar button is released, so
				// only one design mode is active at a time.
				this.tbb_Select.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Move)
			{
				this.tbb_Move.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Zoom_Out)
			{
				this.tbb_Zoom_Out.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Zoom_In)
			{
				this.tbb_Zoom_In.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Db_Source)
			{
				this.tbb_Db_Source.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Text_Source)
			{
				this.tbb_Text_Source.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Sql_Task)
			{
				this.tbb_Sql_Task.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Web_Task)
			{
				this.tbb_Web_Task.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Dll_Task)
			{
				this.tbb_Dll_Task.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Line_Task)
			{
				this.tbb_Line_Task.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
			else if (e.Button==this.tbb_Db_Target)
			{
				this.tbb_Db_Target.Pushed=true;
				foreach(ToolBarButton tbb in this.tb_Job_Design.Buttons)
				{
					if (tbb != e.Button)
						tbb.Pushed=false;
				}
			}
		}

		// 生成 XPath 字符串字面量
		private static string XPathLiteral(string value)
		{
			// A null value becomes the empty literal.
			if (value==null)
				return "''";
			// With no single quote, single quotes can wrap the value directly.
			if (value.IndexOf('\'')<0)
				return "'"+value+"'";
			// With a single quote but no double quote, double quotes wrap it.
			if (value.IndexOf('"')<0)
				return "\""+value+"\"";
			// When both quote kinds occur, the value is split at each single quote and rebuilt
			// with concat; for example, a'b"c becomes concat('a',"'",'b"c').
			return "concat('"+value.Replace("'","',\"'\",'")+"')";
		}

		// 大小改变
		private void pl_Job_Design_Resize(object sender, System.EventArgs e)
		{
		}

		private void vsb_Job_Design_ValueChanged(object sender, System.EventArgs e)
		{
			// Only the change since the last value is scrolled, scaled by 5; moving from 3 to 7
			// scrolls by 20.
			this.pl_Job_Design.ScrollShape(0,(this.vsb_Job_Design.Value-this.voldvalue)*5);
			// Storing the new value makes the next change relative to this position.
			this.voldvalue=this.vsb_Job_Design.Value;
		}

		private void hsb_Job_Design_ValueChanged(object sender, System.EventArgs e)
		{
			// The horizontal bar works like the vertical one, with the offset on the X axis.
			this.pl_Job_Design.ScrollShape((this.hsb_Job_Design.Value-this.holdvalue)*5,0);
			this.holdvalue=this.hsb_Job_Design.Value;
		}
		#endregion
	}
}
