/*
 * Turns left-button presses, drags and double-clicks on the design surface into edits of the job
 * diagram. The action is chosen by the Tag of the pushed toolbar button. MouseDown sets
 * mouseStatus, which holds an enum name as a string, and also sets the start points. MouseMove
 * reads them to move shapes, draw a dashed selection box or stretch a new connecting line. Each
 * change is drawn into jobDesign and then shown through Invalidate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonETL
{
	public partial class DesignPanel
	{
		//鼠标在panel上按下时按选中的工具开始作图操作
		private void DesignPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ToolBarButton tbb=GetTbb();
			// Reset first, so a press that returns early leaves MouseMove with nothing to do.
			this.mouseStatus=MouseStatus.None.ToString();
			if(tbb==null||e.Button!=MouseButtons.Left)
				return;
			string tag=tbb.Tag.ToString();
			if(tag=="tbb_Select")
			{
				//单击选中图元,点在空白处则开始框选
				this.actived=this.GetActiveShape(e.X,e.Y);
				for(int i=0;i<elementArray.Count;i++)
					((Shape)elementArray[i]).IsHighLight=(elementArray[i]==this.actived);
				this.ReDrawAll(this.jobDesign);
				this.sstartpoint=e.Location;
				// A hit on a shape readies it for dragging; a miss starts a selection box from
				// sstartpoint.
				this.mouseStatus=(this.actived==null?MouseStatus.Select:MouseStatus.LeftDown).ToString();
			}
			else if(tag=="tbb_Move")
			{
				this.mstartpoint=e.Location;
				this.mouseStatus=MouseStatus.Move.ToString();
			}
			else if(tag=="tbb_Zoom_Out"||tag=="tbb_Zoom_In")
			{
				//放大或缩小所有元素,bakscale为保存的累计比率
				this.scale=(tag=="tbb_Zoom_Out"?1.25f:0.8f);
				this.bakscale=this.bakscale*this.scale;
				for(int i=0;i<elementArray.Count;i++)
					this.ShapeScale((Shape)elementArray[i],this.scale);
				this.ReDrawAll(this.jobDesign);
			}
			else if(tag=="tbb_Line_Task")
			{
				//从作业单元(不是其他连接线的端点)上拉出连接线,在MouseUp中完成
				Shape s=null;
				// Type "5" marks connecting lines, so only job units can start one. If units
				// overlap at the point, the last match in elementArray is taken.
				for(int i=0;i<elementArray.Count;i++)
					if(((Shape)elementArray[i]).Type!="5"&&((Shape)elementArray[i]).IsInside(e.X,e.Y))
						s=(Shape)elementArray[i];
				this.LineShape=null;
				if(s!=null)
				{
					// The line gets id 0 and does not advance maxId.
					this.LineShape=new Shape(0,tbb.ToolTipText,e.X,e.Y);
					this.LineShape.Type="5";
					this.LineShape.Linewidth=(int)(this.LineShape.Linewidth*this.bakscale);
					this.LineShape.StartShape=s;
					this.LineShape.LineStartPoint=e.Location;
					this.LineShape.LineEndPoint=e.Location;
				}
				this.mouseStatus=MouseStatus.DrawNewLine.ToString();
			}
			else
			{
				//放置新的作业单元,类型与图标序号同InitJobDesign
				string[] tags={"tbb_Db_Source","tbb_Text_Source","tbb_Sql_Task","tbb_Web_Task","tbb_Dll_Task","tbb_Db_Target"};
				// The index found in tags picks both the type and the image in il_Job_Design. For
				// example, "tbb_Dll_Task" is index 4, giving type "4" and image 4, while
				// "tbb_Db_Target" is index 5, giving type "6" and image 5. Type "5" is left out
				// because lines use it.
				string[] types={"0","1","2","3","4","6"};
				int n=Array.IndexOf(tags,tag);
				if(n<0)
					return;
				Shape shape=new Shape(maxId++,tbb.ToolTipText,e.X,e.Y);
				shape.Type=types[n];
				shape.Img=this.il_Job_Design.Images[n];
				shape.Width=(int)(shape.Width*this.bakscale);
				shape.Height=(int)(shape.Height*this.bakscale);
				elementArray.Add(shape);
				shape.DrawBasic(jobDesign,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
				this.sstartpoint=e.Location;
				this.mouseStatus=MouseStatus.DrawNewShape.ToString();
				// After one unit is placed, the toolbar falls back to Select.
				tbb.Pushed=false;
				this.GetTbb("tbb_Select").Pushed=true;
			}
			this.Invalidate();
		}

		//双击打开作业单元的设置窗体(在鼠标弹起时触发:在MouseDown中打开模式窗体时Mono的Clicks会停在2)
		private void DesignPanel_DoubleClick(object sender, System.EventArgs e)
		{
			ToolBarButton tbb=GetTbb();
			if(tbb==null||tbb.Tag.ToString()!="tbb_Select")
				return;
			// EventArgs carries no position, so the cursor position is converted to panel
			// coordinates.
			Point p=this.PointToClient(Control.MousePosition);
			this.OpenShapeForm(p.X,p.Y);
			this.ReDrawAll(this.jobDesign);
			this.Invalidate();
		}

		//按下左键移动鼠标:移动元素、框选或拉连接线
		private void DesignPanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button!=MouseButtons.Left)
				return;
			if(this.mouseStatus==MouseStatus.Move.ToString())
			{
				bool selected=false;
				for(int i=0;i<elementArray.Count;i++)
					if(((Shape)elementArray[i]).IsHighLight)
						selected=true;
				// The surface is cleared here; drawing the shapes again is left to the move
				// methods.
				this.jobDesign.Clear(this.BackColor);
				// If any shape is highlighted, only the highlighted shapes move; otherwise the
				// whole diagram pans.
				if(selected)
					this.MoveSelectedShapes(this.jobDesign,e.X,e.Y);
				else
					this.MoveAllShapes(this.jobDesign,e.X,e.Y);
				// The current point becomes the start of the next move step.
				this.mstartpoint=e.Location;
			}
			else if(this.mouseStatus==MouseStatus.Select.ToString())
			{
				// Redrawing first erases the box drawn on the previous move.
				this.ReDrawAll(this.jobDesign);
				Pen pen=new Pen(Color.Black);
				pen.DashStyle=DashStyle.Dash;
				// Min and Abs let the box be dragged in any direction. Dragging from (50,40) to
				// (20,70) gives a 30 by 30 box at (20,40).
				this.jobDesign.DrawRectangle(pen,Math.Min(sstartpoint.X,e.X),Math.Min(sstartpoint.Y,e.Y),Math.Abs(e.X-sstartpoint.X),Math.Abs(e.Y-sstartpoint.Y));
				pen.Dispose();
			}
			else if(this.mouseStatus==MouseStatus.DrawNewLine.ToString()&&this.LineShape!=null)
			{
				this.ReDrawAll(this.jobDesign);
				this.LineShape.LineEndPoint=e.Location;
				this.LineShape.DrawBasic(this.jobDesign,this.LineShape.LineStartPoint.X,this.LineShape.LineStartPoint.Y,0,0);
			}
			else
				return;
			this.Invalidate();
		}
	}
}
