/*
 * Shows an ETL job as a diagram of unit and line shapes kept in elementArray, draws them onto the
 * off-screen bitmap map through jobDesign, and has Paint copy that bitmap to the panel.
 * StartJobDesign creates the bitmap, binds the toolbar and loads the job file through
 * InitJobDesign, and the mouse handlers, scrolling and deletion then change the shapes and redraw
 * the bitmap. SaveJobDesign writes the shapes back to the job file, and AnalyzeJobDesign checks
 * each unit's settings and that each unit is linked. ExecuteJob runs the extraction units first,
 * then picks further units with NextExecShape and runs them through ExecuteJobUnit until no load
 * unit is left unrun. It logs each run to a file and to the shared xmldoc.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;

namespace CommonETL
{
	public partial class DesignPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// Each value is turned into text with ToString and stored in mouseStatus, so checks
		/// compare strings such as "Select" rather than enum values.
		/// </summary>
		private enum MouseStatus{DrawNewShape,DrawNewLine,LeftDown,RightDown,Select,Move,None}
		/// <summary>
		/// Mouse handlers choose their action from the pushed button, and buttons are told apart
		/// only by their Tag text, such as "tbb_Select" or "tbb_Line_Task".
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar;
		/// <summary>
		/// Graphics bound to map; each draw, clear and highlight goes through it, and it is
		/// replaced together with map in StartJobDesign and ScrollShape.
		/// </summary>
		private Graphics jobDesign;
		/// <summary>
		/// Off-screen picture of the whole diagram; a shape change becomes visible only after it is
		/// drawn here and the panel is invalidated.
		/// </summary>
		private Bitmap map;
		/// <summary>
		/// Next free Id for new lines; MouseUp uses it and then increments it, and StartJobDesign
		/// resets it from the highest loaded Id.
		/// </summary>
		private int maxId=0;
		/// <summary>
		/// Read from the root's scale attribute by InitJobDesign and multiplied into each loaded
		/// shape's width, height and line width in StartJobDesign.
		/// </summary>
		private float scale=1.0f;
		/// <summary>
		/// The value SaveJobDesign writes to the root's scale attribute.
		/// </summary>
		private float bakscale=1.0f;
		/// <summary>
		/// Start corner of a selection drag; MouseUp tests shapes against the rectangle between it
		/// and the release point.
		/// </summary>
		private Point sstartpoint;
		/// <summary>
		/// Previous mouse position for moves; MoveSelectedShapes and MoveAllShapes shift by the
		/// current point minus this one.
		/// </summary>
		private Point mstartpoint;
		private Point lstartpoint;
		/// <summary>
		/// Line being drawn; IsRightLine reads its StartShape, so that must be set before MouseUp
		/// completes the line.
		/// </summary>
		private Shape LineShape;
		private Shape actived;
		/// <summary>
		/// Holds a MouseStatus name as text, which MouseUp compares against.
		/// </summary>
		private string mouseStatus;
		/// <summary>
		/// One list of units and lines. List order is drawing order, and hit tests such as
		/// GetActiveShape keep the last match, so later shapes win over earlier ones. Lines hold
		/// their end units as objects, but GetStartLines and GetEndLines match them by Id.
		/// </summary>
		private ArrayList elementArray=new ArrayList();
		/// <summary>
		/// Shared configuration document passed in by StartJobDesign. ExecuteJobUnit looks up data
		/// sources, web functions and DLL functions in it, ExecuteJob appends run logs to it and
		/// saves it, and MouseUp creates new source elements in it.
		/// </summary>
		private XmlDocument xmldoc=new XmlDocument();
		/// <summary>
		/// Unit pictures indexed by type: InitJobDesign gives types 0 to 4 images 0 to 4 and gives
		/// type 6 image 5.
		/// </summary>
		private System.Windows.Forms.ImageList il_Job_Design;
		/// <summary>
		/// Used by ExecuteJobUnit to run SQL scripts and to build SQL text from result documents;
		/// one instance serves every run.
		/// </summary>
		private ETL_Form_Init etlinit;
		/// <summary>
		/// The job's tree node; its Text is the job name used for the job file path, the log file
		/// name and the jobItem lookup in xmldoc.
		/// </summary>
		private System.Windows.Forms.TreeNode jobnode;
		private System.ComponentModel.IContainer components;

		public DesignPanel()
		{
			// Painting happens only in WM_PAINT through a back buffer, which, together with Paint
			// copying a finished bitmap, keeps redraws from flickering.
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			SetStyle(ControlStyles.UserPaint,true);
			SetStyle(ControlStyles.DoubleBuffer,true);
			UpdateStyles();
			InitializeComponent();
			// blank placeholder images: the art is missing
			for(int i=0;i<6;i++)
				this.il_Job_Design.Images.Add(new Bitmap(60,60));
			this.etlinit=new ETL_Form_Init();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DesignPanel));
			this.il_Job_Design = new System.Windows.Forms.ImageList(this.components);
			// 
			// il_Job_Design
			// 
			this.il_Job_Design.ImageSize = new System.Drawing.Size(60, 60);
			this.il_Job_Design.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Job_Design.ImageStream")));
			this.il_Job_Design.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// DesignPanel
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Size = new System.Drawing.Size(456, 424);
			this.Tag = "0";
			this.SizeChanged += new System.EventHandler(this.DesignPanel_SizeChanged);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DesignPanel_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DesignPanel_Paint);
			this.MouseEnter += new System.EventHandler(this.DesignPanel_MouseEnter);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DesignPanel_MouseMove);
			this.MouseLeave += new System.EventHandler(this.DesignPanel_MouseLeave);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DesignPanel_MouseDown);
			this.DoubleClick += new System.EventHandler(this.DesignPanel_DoubleClick);

		}
		#endregion

		
		#region 起始节点树选择
		//双击作业树起始节点绘制该节点的作业流程图
		public void StartJobDesign(XmlDocument doc,System.Windows.Forms.ToolBar tb,System.Windows.Forms.TreeNode node,int width,int height)
		{
			// The field is replaced, so later source lookups, log writes and the save in
			// ExecuteJob all use this document.
			xmldoc=doc;
			// Clearing first makes a second call show only the newly loaded job instead of adding
			// to the old shapes.
			elementArray.Clear();
			// The bitmap takes the given size, not the panel's; a later resize rebuilds it at the
			// panel size through ScrollShape.
			map=new Bitmap(width,height);
			jobDesign=Graphics.FromImage(map);
			toolBar=tb;
			jobnode=node;
			// Resets the toolbar to select mode. Each button needs a Tag, since its ToString is
			// called.
			foreach(ToolBarButton t in toolBar.Buttons)
				if(t.Tag.ToString()=="tbb_Select")
					t.Pushed=true;
				else
					t.Pushed=false;
			jobDesign.SmoothingMode=SmoothingMode.HighQuality;
			XmlDocument xmljob=new XmlDocument();
			// InitJobObject turns the job name into the path of the job's XML file, which is
			// loaded below.
			string xmlfile=CommonLib.Utility.InitJobObject(node.Text.ToString());
			// Any failure while loading, parsing or drawing lands in the catch, and shapes added
			// before the failure stay in elementArray.
			try
			{
				xmljob.Load(xmlfile);
				this.InitJobDesign(xmljob);
				int id=0;
				// Applies the loaded scale to size and line width only; centre points are used
				// exactly as saved.
				for(int i=0;i<elementArray.Count;i++)
				{
					Shape sp=(Shape)elementArray[i];
					sp.Width=(int)(sp.Width*scale);
					sp.Height=(int)(sp.Height*scale);
					sp.Linewidth=(int)(sp.Linewidth*scale);
					sp.DrawBasic(jobDesign,sp.CenterPoint.X,sp.CenterPoint.Y,sp.Width,sp.Height);
					// Only an Id above the running maximum updates maxId, so maxId ends as the
					// largest Id loaded.
					if(sp.Id>id)
					{
						id=sp.Id;
						maxId=id;
					}
				}
				// maxId becomes one above the highest Id loaded, so new units and lines do not
				// reuse an Id. With shapes 1, 4 and 2 loaded, maxId ends at 5. If none has an Id
				// above 0, maxId keeps its earlier value and is still incremented.
				maxId++;
			}
			catch
			{
				MessageBox.Show("指定的XML文件不存在或者文件内容存在错误\n而导致作业流程图无法正确加载。");
			}
		}
		//清除当前所有元素
		public void ClearJobDesign()
		{
			// Only the picture and the shape list are cleared; maxId keeps counting, and the job
			// file is untouched until SaveJobDesign runs.
			jobDesign.Clear(this.BackColor);
			this.elementArray.Clear();
			this.Invalidate();
		}
		//删除当前选定的元素
		public void DeleteJobDesign()
		{
			// Selected shapes are counted first so that confirmation is asked only when something
			// would be removed.
			int number=0;
			for(int i=0;i<elementArray.Count;i++)
				if(((Shape)elementArray[i]).IsHighLight)
					number++;
			if(number>0)
			{
				// Answering No returns with no shape removed and no redraw.
				if(DialogResult.No==MessageBox.Show(this,"确定要删除吗?","",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					return;
				// Removal goes through a separate list, because removing from elementArray while
				// its indexes are walked would skip entries.
				ArrayList delShape=new ArrayList();
				for(int i=0;i<elementArray.Count;i++)
				{
					if(((Shape)elementArray[i]).IsHighLight)
					{
						delShape.Add(elementArray[i]);
						// Every line that touches a deleted unit is queued as well, so no line is
						// left with a removed end. A line can be queued twice; removing it a
						// second time does nothing.
						for(int j=0;j<this.elementArray.Count;j++)
						{
							if(((Shape)elementArray[j]).Type=="5")
							{
								if(((Shape)elementArray[j]).StartShape.Id==((Shape)elementArray[i]).Id||((Shape)elementArray[j]).EndShape.Id==((Shape)elementArray[i]).Id)
								{
									delShape.Add(elementArray[j]);
								}
							}
						}
					}
				}
				//从elementArray中除去
				for(int i=0;i<delShape.Count;i++)
				{
					elementArray.Remove(delShape[i]);
				}
				//重新绘制图形
				jobDesign.Clear(this.BackColor);
				for(int i=0;i<elementArray.Count;i++)
				{
					Shape shape=(Shape)elementArray[i];
					shape.DrawBasic(jobDesign,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
				}
				this.Invalidate();
			}
		}
		//等比例缩放
		public void ShapeScale(Shape shape,float scale)
		{
			// Scales one shape about the origin (0,0): size, line width, centre and both line
			// points all use the same factor, so the distances between shapes scale too.
			shape.Width=(int)(shape.Width*scale);
			shape.Height=(int)(shape.Height*scale);
			shape.Linewidth=(int)(shape.Linewidth*scale);
			// Coordinates are rounded up while sizes are truncated. At a scale of 1.5, a centre of
			// (11,7) becomes (17,11) and a width of 11 becomes 16.
			shape.CenterPoint=new Point((int)Math.Ceiling((double)(shape.CenterPoint.X*scale)),(int)Math.Ceiling((double)(shape.CenterPoint.Y*scale)));
			shape.LineStartPoint=new Point((int)Math.Ceiling((double)(shape.LineStartPoint.X*scale)),(int)Math.Ceiling((double)(shape.LineStartPoint.Y*scale)));
			shape.LineEndPoint=new Point((int)Math.Ceiling((double)(shape.LineEndPoint.X*scale)),(int)Math.Ceiling((double)(shape.LineEndPoint.Y*scale)));
		}
		//返回当前选中的toolbar按钮
		public ToolBarButton GetTbb()
		{
			// Returns the last pushed button in toolbar order, or null when none is pushed;
			// StartJobDesign leaves only tbb_Select pushed.
			ToolBarButton tbb=null;
			foreach(ToolBarButton t in toolBar.Buttons)
				if(t.Pushed)
					tbb=t;
			return tbb;
		}
		//返回tag的toolbar按钮
		public ToolBarButton GetTbb(string tag)
		{
			// Returns the last button whose Tag matches, or null; each button's Tag must be
			// non-null.
			ToolBarButton tbb=null;
			foreach(ToolBarButton t in toolBar.Buttons)
				if(t.Tag.ToString()==tag)
					tbb=t;
			return tbb;
		}
		#endregion

		#region 作图事件
		//重画图像
		private void DesignPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws the bitmap at the top-left corner. map is created only by StartJobDesign or
			// ScrollShape, and one of them must have run before the first paint.
			e.Graphics.DrawImage(this.map,0,0);
		}

		//移到panel上的游标设置
		private void DesignPanel_MouseEnter(object sender, System.EventArgs e)
		{
			// The cursor follows the pushed tool: an arrow for select or when nothing is pushed, a
			// hand for move, four-way arrows for both zoom tools and a crosshair for any other
			// tool.
			ToolBarButton tbb=GetTbb();
			if(tbb!=null&&tbb.Tag.ToString()=="tbb_Select")
				this.Cursor=Cursors.Default;
			else if(tbb!=null&&tbb.Tag.ToString()=="tbb_Move")
				this.Cursor=Cursors.Hand;
			else if(tbb!=null&&tbb.Tag.ToString()=="tbb_Zoom_Out")
				this.Cursor=Cursors.SizeAll;
			else if(tbb!=null&&tbb.Tag.ToString()=="tbb_Zoom_In")
				this.Cursor=Cursors.SizeAll;
			else if(tbb==null)
				this.Cursor=Cursors.Default;
			else
				this.Cursor=Cursors.Cross;
		}
		//对象离开panel游标设置为默认
		private void DesignPanel_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.Default;
		}
		//鼠标在panel上弹起时画图操作
		private void DesignPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only two cases act here, finishing a selection drag and finishing a line; with any
			// other tool or status the handler just invalidates.
			ToolBarButton tbb=GetTbb();
			// A new unit dropped while Select is active is treated as a plain selection from then
			// on.
			if(tbb!=null&&tbb.Tag.ToString()=="tbb_Select"&&this.mouseStatus==MouseStatus.DrawNewShape.ToString())
				this.mouseStatus=MouseStatus.Select.ToString();
			if(tbb!=null&&tbb.Tag.ToString()=="tbb_Select"&&this.mouseStatus==MouseStatus.Select.ToString())
			{
				// Clears to white and redraws every shape, so old highlights vanish before the new
				// selection is marked.
				this.jobDesign.Clear(Color.White);
				for(int i=0;i<elementArray.Count;i++)
				{
					Shape shape=(Shape)elementArray[i];
					// Each shape is redrawn before the test, and the four alternatives cover the
					// four directions a drag can take. Example: dragging from (10,10) to (200,150)
					// selects a 60 by 60 unit centred at (100,80), since its edges 70, 50, 130 and
					// 110 lie strictly inside. When the release point equals sstartpoint, no shape
					// passes, so every highlight is cleared.
					shape.DrawBasic(jobDesign,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
					//单个选择图元,判断选中区域是否在图元区域中
					if((shape.CenterPoint.X-shape.Width/2>sstartpoint.X&&
						shape.CenterPoint.Y-shape.Height/2>sstartpoint.Y&&
						shape.CenterPoint.X+shape.Width/2<e.X&&
						shape.CenterPoint.Y+shape.Width/2<e.Y)||
						(shape.CenterPoint.X+shape.Width/2<sstartpoint.X&&
						shape.CenterPoint.Y+shape.Height/2<sstartpoint.Y&&
						shape.CenterPoint.X-shape.Width/2>e.X&&
						shape.CenterPoint.Y-shape.Width/2>e.Y)||
						(shape.CenterPoint.X-shape.Width/2>sstartpoint.X&&
						shape.CenterPoint.Y-shape.Height/2>e.Y&&
						shape.CenterPoint.X+shape.Width/2<e.X&&
						shape.CenterPoint.Y+shape.Width/2<sstartpoint.Y)||
						(shape.CenterPoint.X-shape.Width/2>e.X&&
						shape.CenterPoint.Y-shape.Height/2>sstartpoint.Y&&
						shape.CenterPoint.X+shape.Width/2<sstartpoint.X&&
						shape.CenterPoint.Y+shape.Width/2<e.Y))
					{
						shape.HighLight(jobDesign);
						// DeleteJobDesign, ScrollShape, ReDrawAll and the move methods read
						// IsHighLight as the current selection.
						shape.IsHighLight=true;
					}
					else
					{
						shape.IsHighLight=false;
					}
					this.Invalidate();
				}
			}
			else if(tbb!=null&&tbb.Tag.ToString()=="tbb_Line_Task"&&this.mouseStatus==MouseStatus.DrawNewLine.ToString())	//鼠标右击后弹起
			{
				// With no line in progress, the redraw wipes any preview drawn on the bitmap.
				if(LineShape!=null)
				{
					// The last unit in list order that contains the point wins, matching the
					// top-most drawn shape.
					Shape s=null;
					for(int i=0;i<elementArray.Count;i++)
					{
						Shape shape=(Shape)elementArray[i];
						if(shape.IsInside(e.X,e.Y))
							s=shape;
					}
					// IsRightLine returns 0 when the line may be added, 1 for a cycle, 2 for a
					// duplicate, 3 when the end unit is type 0 or 1, and 4 when the start unit is
					// type 6. It checks 3, then 4, then 2, then the cycle, so the first rule
					// broken decides the code.
					if(s!=null)
					{
						// IsRightLine is called again in each branch below, and each call repeats
						// the full check, including the cycle walk.
						if(IsRightLine(jobDesign,LineShape,s)==0)
						{
							// The end point is exactly the release point, not the edge or centre
							// of the target unit.
							this.LineShape.LineEndPoint=new Point(e.X,e.Y);
							this.LineShape.EndShape=s;
							this.LineShape.Id=maxId;
							maxId++;
							// Only now does the line join elementArray, so the duplicate and cycle
							// checks above did not see it.
							elementArray.Add(this.LineShape);
							//数据提取连接到SQL任务时，自动将数据提取的数据源设置为SQL任务的数据源
							if(this.LineShape.EndShape.Type=="2"&&this.LineShape.StartShape.Type=="0")
							{
								// num counts the source entries already on the SQL unit; one is
								// created below if there are none, and otherwise the last one
								// found is rewritten.
								int num=0;
								XmlElement t_target=null;
								for(int i=0;i<this.LineShape.EndShape.Xmldefine.Count;i++)
								{
									XmlNode node=(XmlNode)this.LineShape.EndShape.Xmldefine[i];
									if(node.LocalName=="source")
									{
										num++;
										t_target=(XmlElement)node;
									}
								}
								if(num==0)
								{
									// The new element belongs to xmldoc, while loaded source nodes
									// belong to the job file's document; SaveJobDesign copies only
									// attribute values, so both kinds save the same way.
									XmlElement target_datasource=this.xmldoc.CreateElement("source");
									// With one source on the extraction unit, the SQL unit gains a
									// source carrying its rid and name; with none, the SQL unit
									// stays without a source.
									for(int i=0;i<this.LineShape.StartShape.Xmldefine.Count;i++)
									{
										XmlNode node=(XmlNode)this.LineShape.StartShape.Xmldefine[i];
										if(node.LocalName=="source")
										{
											target_datasource.SetAttribute("rid",node.Attributes["rid"].Value);
											target_datasource.SetAttribute("name",node.Attributes["name"].Value);
											this.LineShape.EndShape.Xmldefine.Add(target_datasource);
										}
									}
								}
								else
								{
									// If the extraction unit has no source, the SQL unit's
									// existing source keeps its values.
									for(int i=0;i<this.LineShape.StartShape.Xmldefine.Count;i++)
									{
										XmlNode node=(XmlNode)this.LineShape.StartShape.Xmldefine[i];
										if(node.LocalName=="source")
										{
											t_target.SetAttribute("rid",node.Attributes["rid"].Value);
											t_target.SetAttribute("name",node.Attributes["name"].Value);
										}
									}
								}
							}
						}
						else if(IsRightLine(jobDesign,LineShape,s)==1)
						{
							// Codes 1 to 4 reject the line: a message is shown and ReDrawAll
							// repaints from elementArray, which drops the preview because the line
							// was never added.
							MessageBox.Show("不能循环连接。");
							this.ReDrawAll(this.jobDesign);
						}
						else if(IsRightLine(jobDesign,LineShape,s)==2)
						{
							MessageBox.Show("不能重复连接。");
							this.ReDrawAll(this.jobDesign);
						}
						else if(IsRightLine(jobDesign,LineShape,s)==3)
						{
							MessageBox.Show("提取数据源不能作为连接线的终点。");
							this.ReDrawAll(this.jobDesign);
						}
						else if(IsRightLine(jobDesign,LineShape,s)==4)
						{
							MessageBox.Show("加载目标不能作为连接线的起点。");
							this.ReDrawAll(this.jobDesign);
						}
					}
					else
					{
						// A release over empty space drops the line the same way.
						this.ReDrawAll(this.jobDesign);
					}
					this.Invalidate();
				}
				else
				{
					this.ReDrawAll(this.jobDesign);
				}
			}
			this.Invalidate();
		}
		//制定控件背景图显示位置
		public void ScrollShape(int left,int top)
		{
			// The bitmap is rebuilt at the panel's current size and every shape is shifted by
			// (left, top) before redrawing. SizeChanged passes (0,0) only to rebuild the bitmap.
			map=new Bitmap(this.Width,this.Height);
			jobDesign=Graphics.FromImage(map);
			Shape shape=null;
			for(int i=0;i<elementArray.Count;i++)
			{
				shape=(Shape)elementArray[i];
				// Coordinates change in the shapes themselves, so the offset is kept in what
				// SaveJobDesign writes. Example: left 20 and top 0 move a centre at (100,50) to
				// (80,50), and a later save stores (80,50).
				shape.CenterPoint=new Point(shape.CenterPoint.X-left,shape.CenterPoint.Y-top);
				shape.LineStartPoint=new Point(shape.LineStartPoint.X-left,shape.LineStartPoint.Y-top);
				shape.LineEndPoint=new Point(shape.LineEndPoint.X-left,shape.LineEndPoint.Y-top);
				shape.DrawBasic(jobDesign,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
				// Highlights are redrawn so the selection survives scrolling and resizing.
				if(shape.IsHighLight)
					shape.HighLight(jobDesign);
			}
			this.Invalidate();
		}
		private void DesignPanel_SizeChanged(object sender, System.EventArgs e)
		{
			// A zero offset leaves positions as they are and only rebuilds map at the new size, so
			// shapes beyond the old bitmap edge become visible.
			ScrollShape(0,0);
		}
		#endregion

		#region 作图过程方法
		//重新绘制所有元素
		public void ReDrawAll(Graphics g)
		{
			// Units are drawn from centre and size, lines from their start point and the offset to
			// their end.
			g.Clear(this.BackColor);
			Shape shape=null;		
			for(int i=0;i<elementArray.Count;i++)
			{
				shape=(Shape)elementArray[i];
				// Example: a line from (10,20) to (110,70) is drawn with 10, 20, 100 and 50.
				if(shape.Type=="5")
					shape.DrawBasic(g,shape.LineStartPoint.X,shape.LineStartPoint.Y,shape.LineEndPoint.X-shape.LineStartPoint.X,shape.LineEndPoint.Y-shape.LineStartPoint.Y);
				else
					shape.DrawBasic(g,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
				// Each highlight comes right after its shape, so selection marks are drawn on top
				// of that shape.
				if(shape.IsHighLight)
					shape.HighLight(g);
			}
		}
		//获取指定位置所在的活跃元素
		public Shape GetActiveShape(int x,int y)
		{
			// The whole list is walked, so the last shape containing the point is returned; null
			// when no shape contains it.
			Shape shape=null;
			for(int i=0;i<elementArray.Count;i++)
			{
				if(((Shape)elementArray[i]).IsInside(x,y))
					shape=(Shape)elementArray[i];
			}
			return shape;
		}
		//获取当前元素起始线
		public ArrayList GetStartLines(Shape shape)
		{
			ArrayList startLine=new ArrayList();
			for(int i=0;i<elementArray.Count;i++)
			{
				Shape st=(Shape)elementArray[i];
				// Lines are matched by Id, not by reference; each line in elementArray needs a
				// StartShape, or reading its Id throws.
				if(st.Type=="5"&&st.StartShape.Id==shape.Id)
					startLine.Add(st);
			}
			return startLine;
		}
		//获取当前元素结束线
		public ArrayList GetEndLines(Shape shape)
		{
			ArrayList endLine=new ArrayList();
			for(int i=0;i<elementArray.Count;i++)
			{
				Shape st=(Shape)elementArray[i];
				// Same rule for EndShape: a line without one makes this read throw.
				if(st.Type=="5"&&st.EndShape.Id==shape.Id)
					endLine.Add(st);
			}
			return endLine;
		}
		//移动选定的元素
		public void MoveSelectedShapes(Graphics g,int x,int y)
		{
			// Nothing is cleared here; the caller has to clear g first, or old positions stay
			// visible.
			for(int i=0;i<elementArray.Count;i++)
			{
				// Unselected shapes are drawn in place; only selected units and the line ends
				// attached to them are shifted.
				Shape shape=(Shape)elementArray[i];
				if(!shape.IsHighLight)
					shape.DrawBasic(g,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
				else
				{
					// Moving a selected unit drags the attached ends of its lines by the same
					// offset. mstartpoint must hold the previous mouse position, or the shift
					// builds up.
					for(int n=0;n<GetStartLines(shape).Count;n++)
					{
						// GetStartLines runs again for the count and for each index. The shift
						// does not change which lines start at this unit, so the list and its
						// indexes stay the same.
						Shape sl=(Shape)GetStartLines(shape)[n];
						sl.LineStartPoint=new Point(sl.LineStartPoint.X+(x-mstartpoint.X),sl.LineStartPoint.Y+(y-mstartpoint.Y));
						sl.DrawBasic(g,sl.LineStartPoint.X,sl.LineStartPoint.Y,sl.LineEndPoint.X,sl.LineEndPoint.Y);
						if(sl.IsHighLight)
							sl.HighLight(jobDesign);
					}
					for(int n=0;n<GetEndLines(shape).Count;n++)
					{
						Shape el=(Shape)GetEndLines(shape)[n];
						// When both ends of a line belong to selected units, its start moves with
						// one and its end with the other, so the whole line moves by the offset.
						el.LineEndPoint=new Point(el.LineEndPoint.X+(x-mstartpoint.X),el.LineEndPoint.Y+(y-mstartpoint.Y));
						el.DrawBasic(g,el.LineStartPoint.X,el.LineStartPoint.Y,el.LineEndPoint.X,el.LineEndPoint.Y);
						if(el.IsHighLight)
							el.HighLight(g);
					}
					// The unit's centre moves after its lines, by the same offset.
					shape.CenterPoint=new Point(shape.CenterPoint.X+(x-mstartpoint.X),shape.CenterPoint.Y+(y-mstartpoint.Y));
					shape.DrawBasic(g,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
					shape.HighLight(g);
				}
			}
		}
		//移动全部元素
		public void MoveAllShapes(Graphics g,int x,int y)
		{
			// Pans the whole diagram: each unit centre and both ends of each line move by the
			// mouse offset. Example: with mstartpoint at (50,50) and the mouse at (60,45), every
			// point shifts by (10,-5). g is not cleared first.
			for(int i=0;i<elementArray.Count;i++)
			{
				Shape shape=(Shape)elementArray[i];
				if(shape.Type=="5")
				{
					shape.LineStartPoint=new Point(shape.LineStartPoint.X+(x-mstartpoint.X),shape.LineStartPoint.Y+(y-mstartpoint.Y));
					shape.LineEndPoint=new Point(shape.LineEndPoint.X+(x-mstartpoint.X),shape.LineEndPoint.Y+(y-mstartpoint.Y));
					shape.DrawBasic(g,shape.LineStartPoint.X,shape.LineStartPoint.Y,shape.LineEndPoint.X,shape.LineEndPoint.Y);
				}
				else
				{
					shape.CenterPoint=new Point(shape.CenterPoint.X+(x-mstartpoint.X),shape.CenterPoint.Y+(y-mstartpoint.Y));
					shape.DrawBasic(g,shape.CenterPoint.X,shape.CenterPoint.Y,shape.Width,shape.Height);
				}
				if(shape.IsHighLight)
					shape.HighLight(jobDesign);			
			}
		}
		//获取选中连接线的起始线
		public Shape InStartLineHighLight(int x,int y)
		{
			Shape shape=null;
			for(int i=0;i<elementArray.Count;i++)
			{
				Shape tshp=(Shape)elementArray[i];
				if(tshp.Type=="5")
				{
					// The hit box is a square of side HighLightWidth centred on the line's start.
					// With HighLightWidth 8 and a start at (100,100), the square is (96,96,8,8),
					// which holds x and y from 96 to 103. The last line in list order wins.
					Rectangle r=new Rectangle(tshp.LineStartPoint.X-tshp.HighLightWidth/2,tshp.LineStartPoint.Y-tshp.HighLightWidth/2,tshp.HighLightWidth,tshp.HighLightWidth);
					if(r.Contains(x,y))
						shape=tshp;
				}
			}
			return shape;
		}
		//获取选中连接线的截至线
		public Shape InEndLineHighLight(int x,int y)
		{
			Shape shape=null;
			for(int i=0;i<elementArray.Count;i++)
			{
				Shape tshp=(Shape)elementArray[i];
				if(tshp.Type=="5")
				{
					// Same square test as InStartLineHighLight, applied to each line's end point.
					Rectangle r=new Rectangle(tshp.LineEndPoint.X-tshp.HighLightWidth/2,tshp.LineEndPoint.Y-tshp.HighLightWidth/2,tshp.HighLightWidth,tshp.HighLightWidth);
					if(r.Contains(x,y))
						shape=tshp;
				}
			}
			return shape;
		}
		//判断拉出来的线是否合法
		public int IsRightLine(Graphics g,Shape lineshape,Shape endshape)
		{
			//数据提取对象不能作为连接线的终点
			if(endshape.Type=="0"||endshape.Type=="1")
				return 3;		
			//加载目标不能作为连接线的起点
			if(lineshape.StartShape.Type=="6")
				return 4;
			
			//已经连接过则返回
			for(int i=0;i<elementArray.Count;i++)
			{
				Shape shape=(Shape)elementArray[i];
				// Duplicate means the same pair of start and end objects by reference, not by Id.
				if(shape!=null&&shape.Type=="5"&&shape.StartShape==lineshape.StartShape&&shape.EndShape==endshape)
					return 2;
			}
			// Lines into a load unit or out of an extraction unit cannot close a loop under the
			// rules above, so the cycle search is skipped.
			if(endshape.Type=="6"||lineshape.StartShape.Type=="0"||lineshape.StartShape.Type=="1")
				return 0;
			//判断是否存在循环
			ArrayList newarr=new ArrayList();
			// Working copy of elementArray, so backtracking can remove entries without touching
			// the diagram.
			for(int i=0;i<this.elementArray.Count;i++)
				newarr.Add(this.elementArray[i]);
			Shape shape2=null;
			ArrayList linearr=new ArrayList();
			// The path starts as start unit, new line, end unit, and grows by a line and its end
			// unit with each forward step.
			linearr.Add(lineshape.StartShape);
			linearr.Add(lineshape);
			linearr.Add(endshape);
			shape2=endshape;
			Shape t_linshp=null;
			Shape t_shape=null;
			// Trace: with a line A to B in place and a new line from B to A, the path starts B,
			// new, A. From A the line to B is followed, giving B, new, A, A to B, B. B now appears
			// twice, so 1 is returned.
			while(shape2!=null)
			{
				// A cycle exists when the new line's start unit appears twice in the walked path,
				// meaning the walk got back to where the new line begins.
				if(linearr.IndexOf(lineshape.StartShape)!=linearr.LastIndexOf(lineshape.StartShape))
					return 1;
				int number=0;
				for(int i=0;i<newarr.Count;i++)
				{
					Shape shape=(Shape)newarr[i];
					// Depth-first: follows only the first remaining outgoing line of the current
					// unit, then breaks to go deeper.
					if(shape!=null&&shape.Type=="5"&&shape.StartShape.Id==shape2.Id)
					{
						linearr.Add(shape);
						linearr.Add(shape.EndShape);
						shape2=shape.EndShape;
						t_linshp=shape;
						t_shape=shape.StartShape;
						number++;
						break;
					}
				}
				// Dead end: if back at the new line's end unit, every branch has been tried
				// without a cycle. Otherwise the unit and its last line are dropped from the
				// working copy so the walk can backtrack to the previous unit and try another
				// branch.
				if(number==0)
				{
					if(shape2.Id==endshape.Id)
						return 0;
					// The line walked into this unit is the entry before its last place in the path.
					t_linshp=(Shape)linearr[linearr.LastIndexOf(shape2)-1];
					// t_shape becomes the unit the walk came from, which is where it resumes.
					t_shape=t_linshp.StartShape;
					// Removing the dead-end unit and the line into it means the previous unit's
					// search no longer finds this branch, so it tries its next outgoing line or
					// backtracks further.
					newarr.Remove(shape2);
					newarr.Remove(t_linshp);
					shape2=t_shape;
				}
			}
			return 0;
		}
		#endregion

		#region 元素设置窗体
		public void OpenShapeForm(int x,int y)
		{
			// Each unit containing the point opens its dialog in turn, so overlapping units open
			// several modal dialogs; types 1 and 5 open none. The Web and DLL forms also receive
			// elementArray.
			for(int i=0;i<this.elementArray.Count;i++)
			{
				Shape shp=(Shape)elementArray[i];
				//点击数据提取对象，显示数据源配置窗口
				if(shp.IsInside(x,y)&&shp.Type=="0")
				{
					Form_Set_Source fset=new Form_Set_Source(shp);
					fset.ShowDialog(this);
				}
				else if(shp.IsInside(x,y)&&shp.Type=="2")
				{
					Form_Sql_Task fsql=new Form_Sql_Task(shp);
					fsql.ShowDialog(this);
				}
				else if(shp.IsInside(x,y)&&shp.Type=="3")
				{
					Form_Web_Task fWeb=new Form_Web_Task(shp,this.elementArray);
					fWeb.ShowDialog(this);
				}
				else if(shp.IsInside(x,y)&&shp.Type=="4")
				{
					Form_Dll_Task fdll=new Form_Dll_Task(shp,this.elementArray);
					fdll.ShowDialog(this);
				}
				else if(shp.IsInside(x,y)&&shp.Type=="6")
				{
					Form_Set_Target frst=new Form_Set_Target(shp);
					frst.ShowDialog(this);
				}
					
			}
		}
		#endregion


		#region 作业流程图初始化
		//从XML文件中初始化作业流程图
		public void InitJobDesign(XmlDocument xmldoc)
		{
			// The file's scale attribute is applied to shape sizes in StartJobDesign and is kept
			// in bakscale so a save writes the same value back.
			this.scale=(float)Convert.ToDouble(xmldoc.DocumentElement.Attributes["scale"].Value);
			this.bakscale=scale;
			// GetElementsByTagName finds shape elements at any depth, in document order, which
			// becomes their order in elementArray.
			XmlNodeList shapeNode=xmldoc.GetElementsByTagName("shape");
			// Each unit type has its own branch. A type outside 0 to 4 and 6 is skipped here, and
			// type 5 is handled only by the second pass.
			foreach(XmlNode node in shapeNode)
			{
				if(node.Attributes["type"].Value.ToString()=="0")
				{
					// The unit branches differ only in the image index and in which child nodes
					// they keep; a missing id, name or centerpoint throws and fails the whole
					// load.
					int t_id=int.Parse(node.Attributes["id"].Value.ToString());
					string t_name=node.Attributes["name"].Value.ToString();
					int x=int.Parse(node.SelectSingleNode("centerpoint").Attributes["x"].Value);
					int y=int.Parse(node.SelectSingleNode("centerpoint").Attributes["y"].Value);
					Shape t_shape=new Shape(t_id,t_name,x,y);
					t_shape.Type=node.Attributes["type"].Value;
					t_shape.Img=this.il_Job_Design.Images[0];
					// The node itself is added, not a copy, so Xmldefine entries stay part of the
					// loaded job document.
					XmlNode source=node.SelectSingleNode("source");
					if(source!=null)
						t_shape.Xmldefine.Add(source);
					elementArray.Add(t_shape);
				}
				else if(node.Attributes["type"].Value.ToString()=="1")
				{
					int t_id=int.Parse(node.Attributes["id"].Value.ToString());
					string t_name=node.Attributes["name"].Value.ToString();
					int x=int.Parse(node.SelectSingleNode("centerpoint").Attributes["x"].Value);
					int y=int.Parse(node.SelectSingleNode("centerpoint").Attributes["y"].Value);
					Shape t_shape=new Shape(t_id,t_name,x,y);
					t_shape.Type=node.Attributes["type"].Value;
					t_shape.Img=this.il_Job_Design.Images[1];
					XmlNode source=node.SelectSingleNode("source");
					if(source!=null)
						t_shape.Xmldefine.Add(source);
					elementArray.Add(t_shape);
				}
				else if(node.Attributes["type"].Value.ToString()=="2")
				{
					int t_id=int.Parse(node.Attributes["id"].Value.ToString());
					string t_name=node.Attributes["name"].Value.ToString();
					int x=int.Parse(node.SelectSingleNode("centerpoint").Attributes["x"].Value);
					int y=int.Parse(node.SelectSingleNode("centerpoint").Attributes["y"].Value);
					Shape t_shape=new Shape(t_id,t_name,x,y);
					t_shape.Type=node.Attributes["type"].Value;
					t_shape.Img=this.il_Job_Design.Images[2];
					XmlNode source=node.SelectSingleNode("source");
					XmlNode sql=node.SelectSingleNode("sql");
					if(source!=null)
						t_shape.Xmldefine.Add(source);
					if(sql!=null)
						t_shape.Xmldefine.Add(sql);
					elementArray.Add(t_shape);
				}
				else if(node.Attributes["type"].Value.ToString()=="3")
				{
					int t_id=int.Parse(node.Attributes["id"].Value.ToString());
					string t_name=node.Attributes["name"].Value.ToString();
					int x=int.Parse(node.SelectSingleNode("centerpoint").Attributes["x"].Value);
					int y=int.Parse(node.SelectSingleNode("centerpoint").Attributes["y"].Value);
					Shape t_shape=new Shape(t_id,t_name,x,y);
					t_shape.Type=node.Attributes["type"].Value;
					t_shape.Img=this.il_Job_Design.Images[3];
					// Web Service and DLL units each keep a single method node.
					XmlNode t_node=node.SelectSingleNode("method");
					if(t_node!=null)
						t_shape.Xmldefine.Add(t_node);
					elementArray.Add(t_shape);
				}
				else if(node.Attributes["type"].Value.ToString()=="4")
				{
					int t_id=int.Parse(node.Attributes["id"].Value.ToString());
					string t_name=node.Attributes["name"].Value.ToString();
					int x=int.Parse(node.SelectSingleNode("centerpoint").Attributes["x"].Value);
					int y=int.Parse(node.SelectSingleNode("centerpoint").Attributes["y"].Value);
					Shape t_shape=new Shape(t_id,t_name,x,y);
					t_shape.Type=node.Attributes["type"].Value;
					t_shape.Img=this.il_Job_Design.Images[4];
					XmlNode t_node=node.SelectSingleNode("method");
					if(t_node!=null)
						t_shape.Xmldefine.Add(t_node);
					elementArray.Add(t_shape);
				}
				else if(node.Attributes["type"].Value.ToString()=="6")
				{
					int t_id=int.Parse(node.Attributes["id"].Value.ToString());
					string t_name=node.Attributes["name"].Value.ToString();
					int x=int.Parse(node.SelectSingleNode("centerpoint").Attributes["x"].Value);
					int y=int.Parse(node.SelectSingleNode("centerpoint").Attributes["y"].Value);
					Shape t_shape=new Shape(t_id,t_name,x,y);
					t_shape.Type=node.Attributes["type"].Value;
					t_shape.Img=this.il_Job_Design.Images[5];
					XmlNode source=node.SelectSingleNode("source");
					if(source!=null)
						t_shape.Xmldefine.Add(source);
					// Load units keep source, then target, in that order.
					XmlNode table=node.SelectSingleNode("target");
					if(table!=null)
						t_shape.Xmldefine.Add(table);	
					elementArray.Add(t_shape);
				}
			}
			// Lines are built in a second pass because their start and end Ids must resolve
			// against units that are already in elementArray.
			foreach(XmlNode node in shapeNode)
			{
				if(node.Attributes["type"].Value.ToString()=="5")
				{
					int id=int.Parse(node.Attributes["id"].Value.ToString());
					string name=node.Attributes["name"].Value.ToString();
					int ls_x=int.Parse(node.SelectSingleNode("lineStartPoint").Attributes["x"].Value);
					int ls_y=int.Parse(node.SelectSingleNode("lineStartPoint").Attributes["y"].Value);
					int le_x=int.Parse(node.SelectSingleNode("lineEndPoint").Attributes["x"].Value);
					int le_y=int.Parse(node.SelectSingleNode("lineEndPoint").Attributes["y"].Value);
					// A line's centre point is set to its end coordinates; only LineStartPoint and
					// LineEndPoint are used for drawing it.
					Shape t_shape=new Shape(id,name,le_x,le_y);
					t_shape.Type=node.Attributes["type"].Value;
					t_shape.LineStartPoint=new Point(ls_x,ls_y);
					t_shape.LineEndPoint=new Point(le_x,le_y);
					// rid is matched against the units already loaded; with duplicate Ids the last
					// unit in list order is used.
					int ss_id=int.Parse(node.SelectSingleNode("startshape").Attributes["rid"].Value);
					for(int i=0;i<elementArray.Count;i++)
					{
						// If no unit has the saved rid, StartShape or EndShape stays null, and
						// later code that reads their Id will throw.
						if(((Shape)elementArray[i]).Id==ss_id)
							t_shape.StartShape=(Shape)elementArray[i];
					}
					int se_id=int.Parse(node.SelectSingleNode("endshape").Attributes["rid"].Value);
					for(int i=0;i<elementArray.Count;i++)
					{
						if(((Shape)elementArray[i]).Id==se_id)
							t_shape.EndShape=(Shape)elementArray[i];
					}
					// Lines are appended after all units, so right after loading every line
					// follows the units in elementArray and is drawn over them.
					elementArray.Add(t_shape);
				}
			}
		}

		//保存作业流程图
		public bool SaveJobDesign(string jobname)
		{
			// Any exception, from creating the path to the final save, shows the failure message
			// and returns false; the empty file may already exist by then.
			try
			{
				// An empty design is never saved; an existing file is then left unchanged.
				if(this.elementArray.Count==0)
					return false;			
				// Same path StartJobDesign loads from, so StartJobDesign after a save reads this
				// file back.
				string path=CommonLib.Utility.InitJobObject(jobname);
				// This local document hides the field; saving the job never changes the shared
				// configuration document.
				XmlDocument xmldoc=new XmlDocument();
				XmlElement jobElement;
				// For a new job, a directory under InitEtlDirectory and an empty file are created
				// and the document starts from a fresh root; the Save below replaces the empty
				// file.
				if(!System.IO.File.Exists(path))
				{
					if(!Directory.Exists(CommonLib.Utility.InitEtlDirectory()+"\\Job\\"+jobname))
						Directory.CreateDirectory(CommonLib.Utility.InitEtlDirectory()+"\\Job\\"+jobname);
					if(!File.Exists(path))
					{
						FileStream fs=File.Create(path);
						fs.Close();
					}
					// The declaration is created but never appended, so the saved file has none.
					xmldoc.CreateXmlDeclaration("1.0","gb2312","yes");
					jobElement=xmldoc.CreateElement("root");
					jobElement.SetAttribute("name",jobname);
					jobElement.SetAttribute("scale",this.bakscale.ToString());
					xmldoc.AppendChild(jobElement);
				}
				else
				{
					xmldoc.Load(path);
					// For an existing file, the root is emptied and refilled, so shapes removed
					// from the diagram disappear from the file.
					jobElement=xmldoc.DocumentElement;
					// RemoveAll also drops the root's attributes, so name and scale are set again.
					jobElement.RemoveAll();
					jobElement.SetAttribute("name",jobname);
					jobElement.SetAttribute("scale",this.bakscale.ToString());
				}
				// Shapes are written in elementArray order; lines may come before or after units,
				// because InitJobDesign reads units and lines in separate passes. Ids are written
				// as they are, and maxId itself is not stored.
				for(int i=0;i<this.elementArray.Count;i++)
				{
					Shape shp=(Shape)elementArray[i];
					if(shp.Type=="0")					//数据提取对象
					{
						XmlElement shape=xmldoc.CreateElement("shape");
						shape.SetAttribute("id",shp.Id.ToString());
						shape.SetAttribute("name",shp.Name.ToString());
						shape.SetAttribute("type",shp.Type.ToString());
						XmlElement centerpoint=xmldoc.CreateElement("centerpoint");
						centerpoint.SetAttribute("x",shp.CenterPoint.X.ToString());
						centerpoint.SetAttribute("y",shp.CenterPoint.Y.ToString());
						shape.AppendChild(centerpoint);
						XmlElement source=xmldoc.CreateElement("source");
						// Appending the same element again only moves it, so a unit with several
						// source entries saves one element carrying the last entry's values, and a
						// unit with none saves no source.
						for(int j=0;j<shp.Xmldefine.Count;j++)
							if(((XmlNode)shp.Xmldefine[j]).LocalName=="source")
							{
								source.SetAttribute("rid",((XmlNode)shp.Xmldefine[j]).Attributes["rid"].Value);
								source.SetAttribute("name",((XmlNode)shp.Xmldefine[j]).Attributes["name"].Value);
								shape.AppendChild(source);
							}
						jobElement.AppendChild(shape);
					}
					else if(shp.Type=="1")					//自定义SQL任务
					{
						XmlElement shape=xmldoc.CreateElement("shape");
						shape.SetAttribute("id",shp.Id.ToString());
						shape.SetAttribute("name",shp.Name.ToString());
						shape.SetAttribute("type",shp.Type.ToString());
						XmlElement centerpoint=xmldoc.CreateElement("centerpoint");
						centerpoint.SetAttribute("x",shp.CenterPoint.X.ToString());
						centerpoint.SetAttribute("y",shp.CenterPoint.Y.ToString());
						shape.AppendChild(centerpoint);
						XmlElement source=xmldoc.CreateElement("source");
						for(int j=0;j<shp.Xmldefine.Count;j++)
							if(((XmlNode)shp.Xmldefine[j]).LocalName=="source")
							{
								source.SetAttribute("rid",((XmlNode)shp.Xmldefine[j]).Attributes["rid"].Value);
								source.SetAttribute("name",((XmlNode)shp.Xmldefine[j]).Attributes["name"].Value);
								shape.AppendChild(source);
							}
						jobElement.AppendChild(shape);
					}
					else if(shp.Type=="2")					//SQL任务
					{
						XmlElement shape=xmldoc.CreateElement("shape");
						shape.SetAttribute("id",shp.Id.ToString());
						shape.SetAttribute("name",shp.Name.ToString());
						shape.SetAttribute("type",shp.Type.ToString());
						XmlElement centerpoint=xmldoc.CreateElement("centerpoint");
						centerpoint.SetAttribute("x",shp.CenterPoint.X.ToString());
						centerpoint.SetAttribute("y",shp.CenterPoint.Y.ToString());
						shape.AppendChild(centerpoint);
						XmlElement source=xmldoc.CreateElement("source");
						XmlElement sql=xmldoc.CreateElement("sql");
						for(int j=0;j<shp.Xmldefine.Count;j++)
						{
							if(((XmlNode)shp.Xmldefine[j]).LocalName=="source")
							{
								source.SetAttribute("rid",((XmlNode)shp.Xmldefine[j]).Attributes["rid"].Value);
								source.SetAttribute("name",((XmlNode)shp.Xmldefine[j]).Attributes["name"].Value);
								shape.AppendChild(source);
							}
							else if(((XmlNode)shp.Xmldefine[j]).LocalName=="sql")
							{
								// The script attribute is copied as is; AnalyzeJobDesign rejects
								// it when empty.
								sql.SetAttribute("script",((XmlNode)shp.Xmldefine[j]).Attributes["script"].Value);
								shape.AppendChild(sql);
							}
						}
						jobElement.AppendChild(shape);
					}
					else if(shp.Type=="3")					//WebService任务
					{
						XmlElement shape=xmldoc.CreateElement("shape");
						shape.SetAttribute("id",shp.Id.ToString());
						shape.SetAttribute("name",shp.Name.ToString());
						shape.SetAttribute("type",shp.Type.ToString());
						XmlElement centerpoint=xmldoc.CreateElement("centerpoint");
						centerpoint.SetAttribute("x",shp.CenterPoint.X.ToString());
						centerpoint.SetAttribute("y",shp.CenterPoint.Y.ToString());
						shape.AppendChild(centerpoint);
						XmlElement method=xmldoc.CreateElement("method");
						for(int j=0;j<shp.Xmldefine.Count;j++)
						{
							if(((XmlNode)shp.Xmldefine[j]).LocalName=="method")
							{
								method.SetAttribute("webrid",((XmlNode)shp.Xmldefine[j]).Attributes["webrid"].Value);
								method.SetAttribute("name",((XmlNode)shp.Xmldefine[j]).Attributes["name"].Value);
								method.SetAttribute("returntype",((XmlNode)shp.Xmldefine[j]).Attributes["returntype"].Value);
								foreach(XmlNode pterm in ((XmlNode)shp.Xmldefine[j]).SelectNodes("parameter"))
								{
									XmlElement paramter=xmldoc.CreateElement("parameter");
									paramter.SetAttribute("name",pterm.Attributes["name"].Value);
									paramter.SetAttribute("datatype",pterm.Attributes["datatype"].Value);
									paramter.SetAttribute("value",pterm.Attributes["value"].Value);
									paramter.SetAttribute("valuetype",pterm.Attributes["valuetype"].Value);
									method.AppendChild(paramter);
									shape.AppendChild(method);
								}
							}
						}
						jobElement.AppendChild(shape);
					}
					else if(shp.Type=="4")					//DLL任务
					{
						XmlElement shape=xmldoc.CreateElement("shape");
						shape.SetAttribute("id",shp.Id.ToString());
						shape.SetAttribute("name",shp.Name.ToString());
						shape.SetAttribute("type",shp.Type.ToString());
						XmlElement centerpoint=xmldoc.CreateElement("centerpoint");
						centerpoint.SetAttribute("x",shp.CenterPoint.X.ToString());
						centerpoint.SetAttribute("y",shp.CenterPoint.Y.ToString());
						shape.AppendChild(centerpoint);
						XmlElement method=xmldoc.CreateElement("method");
						for(int j=0;j<shp.Xmldefine.Count;j++)
						{
							if(((XmlNode)shp.Xmldefine[j]).LocalName=="method")
							{
								// DLL units reuse the webrid attribute for their function id, and
								// ExecuteJobUnit looks up the dllfuncItem under the same attribute
								// name.
								method.SetAttribute("webrid",((XmlNode)shp.Xmldefine[j]).Attributes["webrid"].Value);
								method.SetAttribute("name",((XmlNode)shp.Xmldefine[j]).Attributes["name"].Value);
								method.SetAttribute("returntype",((XmlNode)shp.Xmldefine[j]).Attributes["returntype"].Value);
								foreach(XmlNode pterm in ((XmlNode)shp.Xmldefine[j]).SelectNodes("parameter"))
								{
									XmlElement paramter=xmldoc.CreateElement("parameter");
									paramter.SetAttribute("name",pterm.Attributes["name"].Value);
									paramter.SetAttribute("datatype",pterm.Attributes["datatype"].Value);
									paramter.SetAttribute("value",pterm.Attributes["value"].Value);
									paramter.SetAttribute("valuetype",pterm.Attributes["valuetype"].Value);
									method.AppendChild(paramter);
									shape.AppendChild(method);
								}
							}
						}
						jobElement.AppendChild(shape);
					}
					else if(shp.Type=="5")		//线
					{
						XmlElement shape=xmldoc.CreateElement("shape");
						shape.SetAttribute("id",shp.Id.ToString());
						shape.SetAttribute("name",shp.Name.ToString());
						shape.SetAttribute("type",shp.Type.ToString());
						XmlElement startponit=xmldoc.CreateElement("lineStartPoint");
						startponit.SetAttribute("x",shp.LineStartPoint.X.ToString());
						startponit.SetAttribute("y",shp.LineStartPoint.Y.ToString());
						shape.AppendChild(startponit);
						XmlElement endponit=xmldoc.CreateElement("lineEndPoint");
						endponit.SetAttribute("x",shp.LineEndPoint.X.ToString());
						endponit.SetAttribute("y",shp.LineEndPoint.Y.ToString());
						shape.AppendChild(endponit);
						XmlElement startshape=xmldoc.CreateElement("startshape");
						// Both ends are written as Ids, which InitJobDesign resolves back to unit
						// objects.
						startshape.SetAttribute("rid",shp.StartShape.Id.ToString());
						shape.AppendChild(startshape);
						XmlElement endshape=xmldoc.CreateElement("endshape");
						endshape.SetAttribute("rid",shp.EndShape.Id.ToString());
						shape.AppendChild(endshape);
						jobElement.AppendChild(shape);
					}
					else if(shp.Type=="6")			//目标加载
					{
						XmlElement shape=xmldoc.CreateElement("shape");
						shape.SetAttribute("id",shp.Id.ToString());
						shape.SetAttribute("name",shp.Name.ToString());
						shape.SetAttribute("type",shp.Type.ToString());
						XmlElement centerpoint=xmldoc.CreateElement("centerpoint");
						centerpoint.SetAttribute("x",shp.CenterPoint.X.ToString());
						centerpoint.SetAttribute("y",shp.CenterPoint.Y.ToString());
						shape.AppendChild(centerpoint);
						XmlElement source=xmldoc.CreateElement("source");
						XmlElement target=xmldoc.CreateElement("target");
						for(int j=0;j<shp.Xmldefine.Count;j++)
						{
							if(((XmlNode)shp.Xmldefine[j]).LocalName=="source")
							{
								source.SetAttribute("rid",((XmlNode)shp.Xmldefine[j]).Attributes["rid"].Value);
								source.SetAttribute("name",((XmlNode)shp.Xmldefine[j]).Attributes["name"].Value);
								shape.AppendChild(source);
							}
							else if(((XmlNode)shp.Xmldefine[j]).LocalName=="target")
							{
								// The target keeps tabletype, tablename and adddatatype, plus one
								// relation per stored relation with targettable and targetcolumn;
								// AnalyzeJobDesign and ExecuteJobUnit read these same attributes.
								target.SetAttribute("tabletype",((XmlNode)shp.Xmldefine[j]).Attributes["tabletype"].Value);
								target.SetAttribute("tablename",((XmlNode)shp.Xmldefine[j]).Attributes["tablename"].Value);
								target.SetAttribute("adddatatype",((XmlNode)shp.Xmldefine[j]).Attributes["adddatatype"].Value);
								foreach(XmlNode relation in ((XmlNode)shp.Xmldefine[j]).SelectNodes("relation"))
								{
									XmlElement re=xmldoc.CreateElement("relation");
									re.SetAttribute("targettable",relation.Attributes["targettable"].Value);
									re.SetAttribute("targetcolumn",relation.Attributes["targetcolumn"].Value);
									target.AppendChild(re);
								}
								shape.AppendChild(target);
							}
						}
						jobElement.AppendChild(shape);
					}
				}
				xmldoc.Save(path);
				// Sets the panel's Tag back to "0", the value it received in InitializeComponent.
				this.Tag="0";
				MessageBox.Show("成功保存作业流程。");
				return true;
			}
			catch
			{
				MessageBox.Show("保存作业流程失败。");
				return false;
			}			
		}
		#endregion
	
	
		#region 执行作业
		//验证作业单元属性设置是否正确
		public string AnalyzeJobDesign()
		{
			#region 验证作业单元属性
			// Checks run in list order and stop at the first problem, whose message is returned;
			// "" means every check passed. Unit settings are checked for all shapes before any
			// link check.
			Shape shape=null;
			for(int i=0;i<elementArray.Count;i++)
			{
				shape=(Shape)elementArray[i];
				//如果是选取数据源，则需要判断是否指定数据源
				if(shape.Type=="0")
				{
					for(int n=0;n<shape.Xmldefine.Count;n++)
					{
						// Every item in Xmldefine is cast to XmlElement, so each must be an
						// element.
						XmlElement element=(XmlElement)shape.Xmldefine[n];
						// Only a source with an empty rid fails here, and the unit's name starts
						// the message.
						if(element.LocalName=="source"&&element.Attributes["rid"].Value=="")
							return shape.Name+": "+"需要指定有效的数据源";
					}
				}
				//如果是SQL任务，则需要判断是否指定数据源
				else if(shape.Type=="2")
				{
					for(int n=0;n<shape.Xmldefine.Count;n++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[n];
						if(element.LocalName=="source")
						{
							if(element.Attributes["rid"].Value=="")
								return shape.Name+": "+"需要指定有效的数据源";
						}
						else if(element.LocalName=="sql")
						{
							// An empty script fails with a message that does not name the unit.
							if(element.Attributes["script"].Value=="")
								return "sql语句不能为空";
						}
					}
				}
				//如果是Web服务任务，则需要判断是否指定Web Service
				else if(shape.Type=="3")
				{
					// count records whether any method exists, and a unit with none fails after
					// the loop.
					int count=0;
					for(int n=0;n<shape.Xmldefine.Count;n++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[n];
						if(element.LocalName=="method")
						{
							count++;
							if(element.Attributes["webrid"].Value=="")
								return shape.Name+": "+"需要指定有效的Web Service";
						}
					}
					if(count==0)
						return "需要指定有效的Web Service";
				}
				//如果是DLL任务，则需要判断是否指定动态链接库
				else if(shape.Type=="4")
				{
					int count=0;
					for(int n=0;n<shape.Xmldefine.Count;n++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[n];
						if(element.LocalName=="method")
						{
							count++;
							if(element.Attributes["webrid"].Value=="")
								return shape.Name+": "+"需要指定有效的动态链接库";
						}
					}
					if(count==0)
						return shape.Name+": "+"需要指定有效的动态链接库";
				}
				//如果是数据加载，验证1、验证数据源是否正确，2、验证加载目的表
				else if(shape.Type=="6")
				{
					int count=0;
					for(int n=0;n<shape.Xmldefine.Count;n++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[n];
						if(element.LocalName=="source")
						{
							if(element.Attributes["rid"].Value=="")
								return shape.Name+": "+"需要指定有效的数据源";
						}
						else if(element.LocalName=="target")
						{	
							// For an existing table at least one relation is required. A new table
							// sets count to -1 so it always passes; a target with neither
							// tabletype, or no target at all, fails.
							if(element.Attributes["tabletype"].Value=="old")
							{
								// tabletype "old" sets count to the number of relation children.
								count=element.SelectNodes("relation").Count;
							}
							else if(element.Attributes["tabletype"].Value=="new")
							{
								count=-1;
							}
						}
					}
					if(count==0)
						return shape.Name+": "+"需要指定加载数据的表以及对应字段";
				}
			}
			#endregion

			#region 断流验证
			// Every non-line unit must touch at least one line; an empty design passes and returns
			// "".
			for(int i=0;i<elementArray.Count;i++)
			{
				if(((Shape)elementArray[i]).Type!="5")
				{
					int count=0;
					shape=(Shape)elementArray[i];
					for(int n=0;n<elementArray.Count;n++)
					{
						if(((Shape) elementArray[n]).Type=="5")
						{
							// Example: a load unit with only an incoming line passes, while a unit
							// that was placed but never linked fails with its name.
							if(((Shape) elementArray[n]).StartShape.Id==shape.Id||((Shape)elementArray[n]).EndShape.Id==shape.Id)
								count++;
						}
					}
					if(count==0)
						return shape.Name+": "+"没有和任何其他作业单元相连";
				}
			}
			#endregion

			return "";
		}
		//执行指定的作业单元
		public string ExecuteJobUnit(Shape shape,ArrayList preshapes)
		{
			// Returns "" on success and a fixed message when the branch throws; the exception text
			// is not returned. Success shows as Status becoming GainData, with Result holding
			// XmlDocument items. Types 1 and 5 match no branch and return "" with nothing changed.
			if(shape.Type=="0")													//数据提取作业单元
			{
				try
				{
					for(int i=0;i<shape.Xmldefine.Count;i++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[i];
						if(element.LocalName=="source")
						{
							// rid names a sourceItem under /root/source in xmldoc. If none
							// matches, SelectSingleNode returns null, the next line throws and the
							// fixed failure message is returned.
							string t_id=element.Attributes["rid"].Value;
							// The rid is put into the XPath expression unescaped; a quote in the
							// value breaks the query.
							XmlNode n_source=xmldoc.SelectSingleNode("/root/source/sourceItem[@id='"+t_id+"']");
							string t_type=n_source.Attributes["sourcetype"].Value.ToString();
							string s_server=n_source.SelectSingleNode("server").InnerText.ToString();
							string s_database=n_source.SelectSingleNode("database").InnerText.ToString();
							string s_user=n_source.SelectSingleNode("user").InnerText.ToString();
							string s_password=n_source.SelectSingleNode("password").InnerText.ToString();
							CommonLib.Utility c=new CommonLib.Utility();
							bool con=c.CreateConn(t_type,s_server,s_database,s_user,s_password);
							// The connection is stored even when CreateConn reports failure; only
							// the SQL task checks the result.
							shape.Connection=c.Connection;
							// Extraction yields an empty result list, so units fed by it get no
							// documents from it.
							shape.Result=new ArrayList();
							shape.Status=Shape.ExecStatus.GainData;
						}
					}
				}
				catch
				{
					return "数据源作业单元执行失败";
				}
			}
			else if(shape.Type=="2")								//SQL作业单元
			{
				try
				{
					// These end up holding the last source's sourcetype, server, database, user
					// and password, and the SQL call below reuses them.
					string msql="";
					string m_s_server="";
					string m_s_database="";
					string m_s_user="";
					string m_s_password="";
					for(int i=0;i<shape.Xmldefine.Count;i++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[i];
						if(element.LocalName=="source")
						{
							string t_id=element.Attributes["rid"].Value;
							XmlNode n_source=xmldoc.SelectSingleNode("/root/source/sourceItem[@id='"+t_id+"']");
							msql=n_source.Attributes["sourcetype"].Value.ToString();
							m_s_server=n_source.SelectSingleNode("server").InnerText.ToString();
							m_s_database=n_source.SelectSingleNode("database").InnerText.ToString();
							m_s_user=n_source.SelectSingleNode("user").InnerText.ToString();
							m_s_password=n_source.SelectSingleNode("password").InnerText.ToString();
							CommonLib.Utility c=new CommonLib.Utility();
							bool con=c.CreateConn(msql,m_s_server,m_s_database,m_s_user,m_s_password);
							// When CreateConn reports failure, Connection is left as it was.
							if(con)
								shape.Connection=c.Connection;
						}
					}
					for(int i=0;i<shape.Xmldefine.Count;i++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[i];
						if(element.LocalName=="sql")
						{
							string sql=element.Attributes["script"].Value;
							if(shape.Connection!=null)
							{
								// The last source's type, database and user are used; the SQL is
								// skipped if no connection was made.
								DataSet dset=this.etlinit.Sql_Batch_Exec_Return(msql,shape.Connection,m_s_database,m_s_user,sql,"COMMIT");
								// Later units cast each item of Result to XmlDocument.
								shape.Result=CommonLib.Utility.TableSetToXmlArrayList(dset);
								// With no connection the script is skipped and Status stays
								// Origin; ExecuteJob counts that as a failure even though "" is
								// returned.
								shape.Status=Shape.ExecStatus.GainData;
							}
						}
					}
				}
				catch
				{
					return "SQL作业单元执行失败";
				}
			}
			else if(shape.Type=="3")
			{
				try
				{
					for(int m=0;m<shape.Xmldefine.Count;m++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[m];
						if(element.LocalName=="method")
						{
							ArrayList parameterarr=new ArrayList();
							foreach(XmlElement ptm in element.SelectNodes("parameter"))
							{
								// For a reference parameter, value holds a preceding unit's Id,
								// matched against preshapes as text, and only that unit's first
								// result document is used. Example: a reference to extraction unit
								// 3, whose result list is empty, gives an entry of only name and
								// data type, so the call receives null there.
								if(ptm.Attributes["valuetype"].Value=="引用")
								{
									for(int n=0;n<preshapes.Count;n++)
									{
										if(((Shape)preshapes[n]).Id.ToString()==ptm.Attributes["value"].Value)
										{
											ArrayList arr=new ArrayList();
											arr.Add(ptm.Attributes["name"].Value);
											arr.Add(ptm.Attributes["datatype"].Value);
											if(((ArrayList)((Shape)preshapes[n]).Result).Count>0)
												arr.Add((XmlDocument)((ArrayList)((Shape)preshapes[n]).Result)[0]);
											parameterarr.Add(arr);
										}
									}
								}
								else if(ptm.Attributes["valuetype"].Value=="直接")
								{
									// A direct parameter carries its value text straight from the
									// XML.
									ArrayList arr=new ArrayList();
									arr.Add(ptm.Attributes["name"].Value);
									arr.Add(ptm.Attributes["datatype"].Value);
									arr.Add(ptm.Attributes["value"].Value);
									parameterarr.Add(arr);
								}
							}
							// The function entry is found in xmldoc by webrid; the text of url's
							// first child node is the endpoint, and webname is the service name.
							XmlNode webfuncitemNode=xmldoc.SelectSingleNode("root/func/webfunc/webfuncItem[@id='"+element.Attributes["webrid"].Value+"']");
							string t_WebName=webfuncitemNode.SelectSingleNode("webname").InnerText.ToString();
							string t_WebServiceUrl=webfuncitemNode.SelectSingleNode("url").ChildNodes[0].Value;
							string t_WebMethodName=element.Attributes["name"].Value;
							XmlNodeList t_node=element.SelectNodes("parameter");
							//将前续的运行结果转化成标准的WebService输入格式'XmlDocument'
							object[] t_paraobj= new object[t_node.Count];
							// t_paraobj follows the order of the parameter elements. Example:
							// parameter a, direct "5", and parameter b, referencing a unit with
							// one result document, give "5" and that document's OuterXml.
							for(int y=0;y<t_node.Count;y++)
							{
								for(int n=0;n<parameterarr.Count;n++)
								{
									if(t_node[y].Attributes["name"].Value==((ArrayList)parameterarr[n])[0].ToString())
									{
										// Parameters are matched by name: a reference is passed as
										// XML text, a direct value as written, and one without a
										// match or a result as null.
										ArrayList para=(ArrayList)parameterarr[n];
										t_paraobj.SetValue(para.Count<3?null:para[2] is XmlDocument?((XmlDocument)para[2]).OuterXml:para[2],y);
									}
								}
							}
							ArrayList resultarr=new ArrayList();
							// The return value is turned into text and parsed as XML; a result
							// that is not XML throws, and the unit fails.
							string result=CommonLib.Utility.WebServiceInvoke(t_WebServiceUrl,t_WebName,t_WebMethodName,t_paraobj).ToString();
							XmlDocument resultdoc=new XmlDocument();
							resultdoc.LoadXml(result);
							resultarr.Add(resultdoc);
							// With several method elements, each call replaces Result, so only the
							// last call's document is kept.
							shape.Result=resultarr;
							shape.Status=Shape.ExecStatus.GainData;
						}
					}
				}
				catch(Exception e)
				{
					string t=e.Message;
					return "Web Service作业单元执行失败";
				}
			}
			else if(shape.Type=="4")
			{
				try
				{
					for(int m=0;m<shape.Xmldefine.Count;m++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[m];
						if(element.LocalName=="method")
						{
							ArrayList parameterarr=new ArrayList();
							foreach(XmlElement ptm in element.SelectNodes("parameter"))
							{
								if(ptm.Attributes["valuetype"].Value=="引用")
								{
									for(int n=0;n<preshapes.Count;n++)
									{
										if(((Shape)preshapes[n]).Id.ToString()==ptm.Attributes["value"].Value)
										{
											ArrayList arr=new ArrayList();
											arr.Add(ptm.Attributes["name"].Value);
											arr.Add(ptm.Attributes["datatype"].Value);
											if(((ArrayList)((Shape)preshapes[n]).Result).Count>0)
												arr.Add((XmlDocument)((ArrayList)((Shape)preshapes[n]).Result)[0]);
											parameterarr.Add(arr);
										}
									}
								}
								else if(ptm.Attributes["valuetype"].Value=="直接")
								{
									ArrayList arr=new ArrayList();
									arr.Add(ptm.Attributes["name"].Value);
									arr.Add(ptm.Attributes["datatype"].Value);
									arr.Add(ptm.Attributes["value"].Value);
									parameterarr.Add(arr);
								}
							}
							// Parameters are built as in the Web Service branch; the entry comes
							// from root/func/dllfunc by webrid and gives the DLL's path, file
							// name, namespace and class.
							XmlNode dllfuncitemNode=xmldoc.SelectSingleNode("root/func/dllfunc/dllfuncItem[@id='"+element.Attributes["webrid"].Value+"']");
							string t_path=dllfuncitemNode.SelectSingleNode("path").InnerText.ToString();
							string t_dllname=dllfuncitemNode.SelectSingleNode("dllname").InnerText.ToString();
							string t_dllspace=dllfuncitemNode.SelectSingleNode("dllspace").InnerText.ToString();
							string t_class=dllfuncitemNode.SelectSingleNode("classname").InnerText.ToString();
							string t_WebMethodName=element.Attributes["name"].Value;
							XmlNodeList t_node=element.SelectNodes("parameter");
							//将前续的运行结果转化成标准的WebService输入格式'XmlDocument'
							object[] t_paraobj= new object[t_node.Count];
							for(int y=0;y<t_node.Count;y++)
							{
								for(int n=0;n<parameterarr.Count;n++)
								{
									if(t_node[y].Attributes["name"].Value==((ArrayList)parameterarr[n])[0].ToString())
									{
										ArrayList para=(ArrayList)parameterarr[n];
										t_paraobj.SetValue(para.Count<3?null:para[2] is XmlDocument?((XmlDocument)para[2]).OuterXml:para[2],y);
									}
								}
							}
							// When no file exists at InitDll's path, the DLL is copied from its
							// configured path into the Dll folder under InitEtlDirectory, then
							// invoked through InitDll's path.
							ArrayList resultarr=new ArrayList();
							//拷贝动态链接库到默认路径
							if(!File.Exists(CommonLib.Utility.InitDll(t_dllname)))
								File.Copy(t_path,CommonLib.Utility.InitEtlDirectory()+"\\Dll\\"+t_dllname,true);
							//执行动态命令
							string result=CommonLib.Utility.DllInvoke(CommonLib.Utility.InitDll(t_dllname),t_dllspace,t_class,t_WebMethodName,t_paraobj).ToString();
							// As with Web Service units, the return value must be XML text.
							XmlDocument resultdoc=new XmlDocument();
							resultdoc.LoadXml(result);
							resultarr.Add(resultdoc);
							shape.Result=resultarr;
							//设置返回状态
							shape.Status=Shape.ExecStatus.GainData;
						}
					}
				}
				catch(Exception e)
				{
					string t=e.Message;
					return "动态链接库作业单元执行失败";
				}
			}
			else if(shape.Type=="6")
			{
				try
				{
					//获取数据加载的数据连接
					string m_databasetype="";
					string m_s_server="";
					string m_s_database="";
					string m_s_user="";
					string m_s_password="";
					string m_adddatatype="";
			
					// A connection is made for each source; the last source's values are kept for
					// the second connection and for Sql_Exec.
					for(int i=0;i<shape.Xmldefine.Count;i++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[i];
						if(element.LocalName=="source")
						{
							string t_id=element.Attributes["rid"].Value;
							XmlNode n_source=xmldoc.SelectSingleNode("/root/source/sourceItem[@id='"+t_id+"']");
							m_databasetype=n_source.Attributes["sourcetype"].Value.ToString();
							m_s_server=n_source.SelectSingleNode("server").InnerText.ToString();
							m_s_database=n_source.SelectSingleNode("database").InnerText.ToString();
							m_s_user=n_source.SelectSingleNode("user").InnerText.ToString();
							m_s_password=n_source.SelectSingleNode("password").InnerText.ToString();
							CommonLib.Utility c=new CommonLib.Utility();
							bool con=c.CreateConn(m_databasetype,m_s_server,m_s_database,m_s_user,m_s_password);
							shape.Connection=c.Connection;
						}
					}
					// Statements are appended to one script. In replace mode the table is emptied
					// once, before the inserts of every document.
					string sql=m_adddatatype;
					for(int i=0;i<shape.Xmldefine.Count;i++)
					{
						XmlElement element=(XmlElement)shape.Xmldefine[i];
						if(element.LocalName=="target")
						{
							//是直接生成一个表还是像已经存在的表中插入数据
							if(element.Attributes["tabletype"].Value=="new")
							{
								// For a new table, each document of each preceding unit has its
								// table element renamed to tablename and becomes a create script;
								// the documents are changed in place.
								for(int d=0;d<preshapes.Count;d++)
								{
									ArrayList doclist=(ArrayList)((Shape)preshapes[d]).Result;
									for(int y=0;y<doclist.Count;y++)
									{
										XmlDocument script=(XmlDocument)doclist[y];
										script.SelectSingleNode("table").Attributes["name"].Value=element.Attributes["tablename"].Value;
										//将文档转化成sql建表语句
										sql=sql+this.etlinit.XmlScript(script,m_databasetype)+"\r";
									}
								}
							}
							else if(element.Attributes["tabletype"].Value=="old")
							{
								//是向表中添加数据还是更新数据
								if(element.Attributes["adddatatype"].Value=="append")
								{
									// Append mode inserts into the first relation's targettable,
									// one script per document, each followed by a tab.
									for(int d=0;d<preshapes.Count;d++)
									{
										ArrayList doclist=(ArrayList)((Shape)preshapes[d]).Result;
										for(int y=0;y<doclist.Count;y++)
										{
											XmlDocument script=(XmlDocument)doclist[y];							
											// In append and replace modes the table name is taken
											// from the first relation only.
											script.SelectSingleNode("table").Attributes["name"].Value=element.SelectSingleNode("relation").Attributes["targettable"].Value;
											//将文档转化成sql数据插入语句
											sql=sql+this.etlinit.XmlDataScript(script,m_databasetype)+"\t";
										}
									}
								}
								else if(element.Attributes["adddatatype"].Value=="replace")
								{
									//删除表中数据,然后重新插入数据
									//先删除表中数据
									sql=sql+"delete from "+element.SelectSingleNode("relation").Attributes["targettable"].Value+"\r ; \r";
									for(int d=0;d<preshapes.Count;d++)
									{
										ArrayList doclist=(ArrayList)((Shape)preshapes[d]).Result;
										for(int y=0;y<doclist.Count;y++)
										{
											XmlDocument script=(XmlDocument)doclist[y];							
											script.SelectSingleNode("table").Attributes["name"].Value=element.SelectSingleNode("relation").Attributes["targettable"].Value;
											//将文档转化成sql数据插入语句
											sql=sql+this.etlinit.XmlDataScript(script,m_databasetype)+" \r";
										}
									}
								}
							}
							// The connection is made again once the script is built, with the same
							// settings as in the source loop, and it replaces the earlier one.
							CommonLib.Utility c=new CommonLib.Utility();
							bool con=c.CreateConn(m_databasetype,m_s_server,m_s_database,m_s_user,m_s_password);
							shape.Connection=c.Connection;
						}
					}
					// The whole script runs in one Sql_Exec call, and any exception from it fails
					// the unit.
					this.etlinit.Sql_Exec(m_databasetype,shape.Connection,m_s_database,m_s_user,sql);
					shape.Status=Shape.ExecStatus.GainData;
				}
				catch(Exception e)
				{
					string t=e.Message+e.InnerException;
					return "数据加载作业单元执行失败";
				}
			}
			return "";
		}
		//获取当前元素的下一个元素
		public Shape NextExecShape(Shape currshape)
		{
			// Picks the next unit to run after currshape, or returns null when currshape has no
			// line to a unit still Origin. Example: with E (type 0) to S (type 2) to L (type 6)
			// and E done, the call for E finds S, and the walk returns S because its feeder is an
			// extraction unit. After S runs, the call for S finds L, whose only feeder is no
			// longer Origin, so L is returned.
			Shape resultshape=null;
			for(int i=0;i<elementArray.Count;i++)
			{
				Shape shape=(Shape)elementArray[i];
				// Only the first outgoing line whose end unit is still Origin is followed; later
				// lines from the same unit are picked up on later calls as statuses change.
				if(shape.Type=="5"&&shape.StartShape.Id==currshape.Id&&shape.EndShape.Status==Shape.ExecStatus.Origin)
				{
					resultshape=shape.EndShape;
					break;
				}
			}
			// Walks backwards from the candidate: while some not-yet-run, non-extraction unit
			// feeds it, switch to that feeder, so upstream tasks run before the unit they feed.
			// Extraction units (types 0 and 1) end the walk because they were already run in the
			// first pass.
			while(resultshape!=null&&resultshape.Type!="0"&&resultshape.Type!="1")
			{
				int returnNumber=0;
				for(int i=0;i<elementArray.Count;i++)
				{
					Shape shape=(Shape)elementArray[i];
					if(shape.Type=="5")
					{
						//如果是数据提取或者sql提取对象指向了别的作业对象，则切换
						if(shape.StartShape.Type!="0"&&shape.StartShape.Type!="1")
						{
							// A switch changes resultshape partway through a pass, so later lines
							// in the same pass are compared with the new unit.
							if(shape.EndShape.Id==resultshape.Id&&shape.StartShape.Status==Shape.ExecStatus.Origin)
							{
								resultshape=shape.StartShape;
								// returnNumber counts switches in this pass, and the while repeats
								// until a pass makes none.
								returnNumber++;
							}
						}
							//如果是数据提取或者sql提取
						else if(shape.StartShape.Type=="0"||shape.StartShape.Type=="1")
						{
							// A feeder of type 0 or 1 stops the walk at once and returns the
							// current unit, even if other feeders are still unrun.
							if(shape.EndShape.Id==resultshape.Id)
								return resultshape;
						}
					}
				}
				// No unrun upstream feeder was found in this pass, so the current unit is ready to
				// run.
				if(returnNumber==0)
					return resultshape;
			}
			return resultshape;
		}
		//执行作业
		public void ExecuteJob()
		{
			// One timestamp feeds both the log file name and the logdate attribute.
			DateTime time=DateTime.Now;
			// Parts are joined without padding, so 2024-1-12 3:04:05 and 2024-11-2 3:04:05 can
			// give the same stamp and the same log file name.
			string timeStr=time.Year.ToString()+time.Month.ToString()+time.Day.ToString()+time.Hour.ToString()+time.Minute.ToString()+time.Second.ToString();
			// InitLog builds the log path from the job name and the log file name.
			string logpath=CommonLib.Utility.InitLog(this.jobnode.Text,this.jobnode.Text+timeStr+".log");
			FileInfo logfileinfo=new FileInfo(logpath);
			XmlElement executeLog=this.xmldoc.CreateElement("log");
			// This local jobnode is the job's XmlNode in xmldoc and hides the TreeNode field,
			// which is reached as this.jobnode; the finally block appends the run log under its
			// logs child.
			XmlNode jobnode=this.xmldoc.SelectSingleNode("root/job/jobItem[@name='"+this.jobnode.Text+"']");
			executeLog.SetAttribute("name",logfileinfo.Name);
			executeLog.SetAttribute("logdate",time.ToLocalTime().ToString());
			// CreateText overwrites an existing file of the same name; AutoFlush keeps the log
			// complete if the run throws.
			StreamWriter loginfo=logfileinfo.CreateText();
			loginfo.AutoFlush=true;
			try
			{
				//执行鼠标控制
				this.Cursor=Cursors.WaitCursor;
				//定义执行状态信息
				string m_result="";
				//定义最后执行的作业单元
				Shape lastshape=null;
				//定义一个所有提取数据源的数组,用于搜索提取数据的多个作业
				ArrayList bshape=new ArrayList();
				//定义数据加载的数组
				ArrayList aShape=new ArrayList();
				// Only type 0 units are gathered for the first pass; all other units run in the
				// loop below.
				for(int i=0;i<elementArray.Count;i++)
				{
					Shape shape=(Shape)elementArray[i];
					if(shape.Type=="0")
					{
						bshape.Add(shape);
					}
				}
				//扫描所有数据提取对象
				for(int i=0;i<bshape.Count;i++)
				{
					Shape shape=(Shape)bshape[i];
					if(shape.Status==Shape.ExecStatus.Origin)
					{
						loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"开始执行作业'"+this.jobnode.Text+"'");
						loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"开始从数据源'"+shape.Name+"'中提取数据...");
						// Extraction units get null for preshapes, which their branch never reads.
						m_result=this.ExecuteJobUnit(shape,null);
						if(m_result=="")
						{
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"数据提取成功!");
							lastshape=shape;
						}
						else
						{
							loginfo.WriteLine(m_result);
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"数据提取失败，请检查数据源连接是否正常。");
							// A failed extraction is logged but does not stop the job.
							loginfo.WriteLine();
						}
					}
					// lastshape is set even when extraction fails or the unit was already run, so
					// the later walk always starts from the last extraction unit in list order.
					lastshape=shape;
				}
				//搜寻所有注入数据对象
				for(int i=0;i<this.elementArray.Count;i++)
				{
					Shape shape=(Shape)elementArray[i];
					// Load units are gathered to decide when to stop: the loop ends once none is
					// left with Status Origin.
					if(shape.Type=="6")
						aShape.Add(shape);
				}
				//若仍有数据加载对象
				while(aShape.Count>0)
				{
					// Each round runs one unit, the one NextExecShape returns, with preshapes set
					// to the start units of every line into it.
					ArrayList preshapes=new ArrayList();
					//获取下一个待执行的作业单元
					Shape nextshape=this.NextExecShape(lastshape);
					// A load unit has no outgoing line: the next unit is then searched from the units already run.
					for(int i=0;nextshape==null&&i<this.elementArray.Count;i++)
						if(((Shape)elementArray[i]).Status!=Shape.ExecStatus.Origin)
							nextshape=this.NextExecShape((Shape)elementArray[i]);
					//获取所有和nextshape相连接的作业，包括数据提取作业和其他类型的作业
					for(int i=0;i<this.elementArray.Count;i++)
					{
						Shape shape=(Shape)elementArray[i];
						// nextshape can be null here when no unit already run has a line to an
						// unrun unit; the resulting exception is what ends the run as a failure.
						if(shape.Type=="5"&&shape.EndShape.Id==nextshape.Id)
						{
							// preshapes follows list order and includes extraction units, so a
							// load unit fed by an extraction unit and a SQL unit receives both.
							preshapes.Add(shape.StartShape);
						}
					}
					if(nextshape.Type!="6")
						loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"开始执行'"+nextshape.Name+"'作业单元...");
					else if(nextshape.Type=="6")
						loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"开始向'"+nextshape.Name+"'加载数据...");
					//执行指定的作业单元
					m_result=this.ExecuteJobUnit(nextshape,preshapes);
					//判断是否执行作业单元(未取得数据也算失败,否则会反复执行同一单元)
					if(m_result==""&&nextshape.Status==Shape.ExecStatus.GainData)
					{
						if(nextshape.Type!="6")
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"作业单元执行成功!");
						else if(nextshape.Type=="6")
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"数据加载成功!");
						// Only a unit that succeeds becomes lastshape, so the next round searches
						// onward from it.
						lastshape=nextshape;
					}
					else
					{
						loginfo.WriteLine(m_result);
						// The log message depends on the failing unit's type; the returned text is
						// logged first in every case.
						if(nextshape.Type=="2")
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"作业单元执行失败，请检查数据源连接是否正常、查询语句是否正确。");
						else if(nextshape.Type=="3")
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"作业单元执行失败，请检查Web Service："+"'"+nextshape.Name+"'"+"是否能正常调用。");
						else if(nextshape.Type=="4")
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"作业单元执行失败，请检查动态链接库："+"'"+nextshape.Name+"'"+"是否能正常调用。");
						else if(nextshape.Type=="6")
							loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"作业单元执行失败，请检查数据加载目标链接是否正常。");
						loginfo.WriteLine();
						//作业单元失败则结束作业
						throw new Exception(m_result);
					}
					// The pending list is rebuilt from scratch each round; it holds only load
					// units whose Status is still Origin.
					aShape.Clear();
					for(int i=0;i<this.elementArray.Count;i++)
					{
						Shape shape=(Shape)elementArray[i];
						// Example: with load units L1 and L2, after L1 succeeds the list holds
						// only L2, and the job ends once L2 succeeds.
						if(shape.Type=="6"&&shape.Status==Shape.ExecStatus.Origin)
							aShape.Add(shape);
					}
				}
				loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"作业执行成功。");
				// The status and type attributes on the log element record the outcome in xmldoc.
				executeLog.SetAttribute("status","成功");
				executeLog.SetAttribute("type","0");
				MessageBox.Show("作业执行成功。");
			}
			catch
			{
				// Any exception in the try ends here, including the one thrown for a failed unit,
				// so one failed unit fails the whole run.
				executeLog.SetAttribute("status","失败");
				executeLog.SetAttribute("type","0");
				loginfo.WriteLine(System.DateTime.Now.ToString()+"  "+"作业执行失败。");
				MessageBox.Show("作业执行失败。");
			}
			finally
			{
				//保存作业执行日志
				jobnode.SelectSingleNode("logs").AppendChild(executeLog);
				// The log element is added and xmldoc is saved to InitEtlObject's path whether the
				// run succeeded or not.
				this.xmldoc.Save(CommonLib.Utility.InitEtlObject());
				//重置所有作业单元执行状态及执行结果
				for(int i=0;i<elementArray.Count;i++)
				{
					Shape shape=(Shape)elementArray[i];
					// Reset so that the next run starts with every unit at Origin and no results
					// left over.
					shape.Status=Shape.ExecStatus.Origin;
					shape.Result=null;
				}
				//关闭日志文件
				loginfo.Close();
			}
		}
		#endregion
	}
}
