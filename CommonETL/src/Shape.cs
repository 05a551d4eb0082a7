/*
 * Models one element of a drawing: either a node drawn as an image with its name beneath, or, when
 * Type is "5", an arrow between LineStartPoint and LineEndPoint that can record the shapes at its
 * two ends. Besides geometry it carries an XML definition list, an execution result and status,
 * and a database connection. HighLight marks a node with four small black squares just outside its
 * corners, or an arrow with one square on each endpoint. Erase repaints those same squares white,
 * and IsInside does hit testing with the same geometry. No method here changes IsHighLight;
 * HighLight draws whatever its value.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;


namespace CommonETL
{
	/// <summary>
	/// 功能图元类
	/// </summary>
	public class Shape
	{
		/// <summary>
		/// Only Id, Name and CenterPoint are set here, so a new shape keeps Type "0" (a node) and
		/// has no image until Img is assigned.
		/// </summary>
		public Shape(int id, string name, int x, int y)
		{
			this.Id = id;
			this.Name = name;
			this.CenterPoint = new Point(x, y);
		}
		private int id=0;
		public int Id
		{
			get{return id;}
			set{ id = value;}
		}
		
		private string name="name";
		public string Name
		{
			get{return name;}
			set{name = value;}
		}
		
		/// <summary>
		/// Type codes are compared as strings. DrawBasic draws "0" to "4" and "6" as images and "5"
		/// as an arrow, and draws nothing for any other value, while HighLight, Erase and IsInside
		/// treat every value except "5" as a box.
		/// </summary>
		private string type="0";
		public string Type
		{
			get{return type;}
			set{type = value;}
		}

		private Image img;
		public Image Img
		{
			get{return img;}
			set{img = value;}
		}
		//图元中心点
		private Point centerPoint;
		public Point CenterPoint
		{
			get{return centerPoint;}
			set{centerPoint = value;}
		}
		//线起点
		private Point lineStartPoint;
		public Point LineStartPoint
		{
			get{return lineStartPoint;}
			set{lineStartPoint = value;}
		}
		
		//线起点对应的形状
		private Shape startShape;
		public Shape StartShape
		{
			get{return startShape;}
			set{startShape = value;}
		}
		
		//线终点对应的形状
		private Shape endShape;
		public Shape EndShape
		{
			get{return endShape;}
			set{endShape = value;}
		}

		//线终点
		private Point lineEndPoint;
		public Point LineEndPoint
		{
			get{return lineEndPoint;}
			set{lineEndPoint = value;}
		}
		
		//是否高亮
		private bool isHighLight = false;
		public bool IsHighLight
		{
			get{return isHighLight;}
			set{isHighLight = value;}
		}
		
		//高亮块宽
		private int highLightWidth = 6;
		public int HighLightWidth
		{
			get{return highLightWidth;}
			set{highLightWidth = value;}
		}
		
		//图元宽
		private int width = 60;
		public int Width
		{
			get{return width;}
			set{width = value;}
		}
		
		//图元高
		private int height = 60;
		public int Height
		{
			get{return height;}
			set{height = value;}
		}
		
		//线宽
		private int linewidth = 8;
		public int Linewidth
		{
			get{return linewidth;}
			set{linewidth = value;}
		}

		/// <summary>
		/// 比率
		/// </summary>
		private float scale = 1;
		public float Scale
		{
			get{return scale;}
			set{scale = value;}
		}

		/// <summary>
		/// XML定义
		/// </summary>
		private ArrayList xmldefine = new ArrayList();
		public ArrayList Xmldefine
		{
			get{return xmldefine;}
			set{xmldefine = value;}
		}
		
		/// <summary>
		/// 执行结果
		/// </summary>
		private object result;
		public object Result
		{
			get{return result;}
			set{result = value;}
		}

		/// <summary>
		/// Values of Status: Origin (not run yet, a new shape's 0) and GainData (run, Result set).
		/// </summary>
		public class ExecStatus
		{
			public const int Origin = 0;
			public const int GainData = 1;
		}

		/// <summary>
		/// Holds one of the ExecStatus constants.
		/// </summary>
		private int status = 0;
		/// <summary>
        /// 执行状态
        /// </summary>
		public int Status
		{
			get{return status;}
			set{status = value;}
		}
		
		/// <summary>
		/// 数据库连接
		/// </summary>
		private System.Data.IDbConnection connection;
		public System.Data.IDbConnection Connection
		{
			get{return connection;}
			set{connection = value;}
		}

		/// <summary>
		/// 画框
		/// </summary>
		/// <param name="g"></param>
		/// <param name="sx"></param>
		/// <param name="sy"></param>
		protected  void DrawHighLight(Graphics g, int sx, int sy)
		{
			SolidBrush sBrush = null;

			try
            {
                sBrush = new SolidBrush(System.Drawing.Color.Black);
                // (sx, sy) is the square's top-left corner; it extends highLightWidth pixels right
                // and down.
                g.FillRectangle(sBrush, sx, sy, highLightWidth, highLightWidth);
            }
            finally
            {
                if (sBrush != null)
                {
                    sBrush.Dispose();
                }
            }
		}

		/// <summary>
		/// 擦除框
		/// </summary>
		/// <param name="g"></param>
		/// <param name="sx"></param>
		/// <param name="sy"></param>
		protected  void EraseHighLight(Graphics g,int sx,int sy)
		{
			SolidBrush sBrush = null;

			try
            {
                sBrush = new SolidBrush(System.Drawing.Color.White);
                // Painting white hides a highlight square only on a white background.
                g.FillRectangle(sBrush,sx,sy,highLightWidth,highLightWidth);
            }
            finally
            {
                if (sBrush != null)
                {
                    sBrush.Dispose();
                }
            }
		}

		/// <summary>
		/// 高亮
		/// </summary>
		/// <param name="g"></param>
		public void HighLight(Graphics g)
		{
			if(Type=="5")
			{
				// Centres a square on each endpoint. With highLightWidth 6 and an endpoint at
				// (100,50), the square covers 97 to 103 by 47 to 53.
				DrawHighLight(g, lineStartPoint.X-highLightWidth/2, lineStartPoint.Y-highLightWidth/2);
				DrawHighLight(g, lineEndPoint.X-highLightWidth/2, lineEndPoint.Y-highLightWidth/2);
			}
			else
			{
				// Each square sits diagonally outside one corner. For center (100,100), size 60x60
				// and highLightWidth 6, the top-left square starts at (64,64) and touches the box
				// corner (70,70) from outside. width/2 truncates for odd sizes.
				DrawHighLight(g, centerPoint.X - width/2-highLightWidth, centerPoint.Y-height/2-highLightWidth);
				DrawHighLight(g, centerPoint.X + width/2, centerPoint.Y-height/2-highLightWidth);
				DrawHighLight(g, centerPoint.X-width/2-highLightWidth, centerPoint.Y+height/2);
				DrawHighLight(g, centerPoint.X+width/2, centerPoint.Y + height/2);
			}
		}
		
		/// <summary>
		/// 绘图元
		/// </summary>
		/// <param name="g"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public bool DrawBasic(Graphics g, int x, int y, int width, int height)
		{
			// Drawing moves the shape: CenterPoint is replaced by (x, y), and Width and Height are
			// then read from the properties.
			this.CenterPoint = new Point(x, y);

			SolidBrush sBrush = new SolidBrush(System.Drawing.Color.Black);
			SolidBrush sBrush3 = new SolidBrush(System.Drawing.Color.Red);

			Font font = new Font("Verdana", 9);
			SolidBrush sBrush4 = null;
			Pen pen = null;
			try
			{ 
				FontFamily   family   =   new   FontFamily("宋体");
				// The label is centred under the box. Example: center (100,100), Height 60 and a
				// measured text width of 37.2 round up to 38, which halves to 19, so the label
				// starts at (81,138), 8 pixels below the bottom edge.
				Point pt = new Point(CenterPoint.X - (int)Math.Ceiling(g.MeasureString(Name.ToString(), font).Width)/ 2,CenterPoint.Y + Height / 2 + 8);

				if(type == "0" || type == "1" || type == "2" 
					|| type == "3" || type == "4" || type == "6")
				{
					g.DrawImage(Img, CenterPoint.X-Width/2,CenterPoint.Y-Height/2,Width,Height);
					// DrawName disposes the font and brush it receives, so they must not be used
					// after this call.
					DrawName(g, Name.ToString(),font, sBrush,pt);
				}

				else if(Type=="5")
				{

					sBrush4 = new SolidBrush(System.Drawing.Color.Blue);
					pen = new Pen(sBrush4, Linewidth);
					// The arrowhead goes on the end point, so the arrow points from LineStartPoint
					// to LineEndPoint.
					pen.EndCap = LineCap.ArrowAnchor;//箭头
					// This smoothing mode stays set on the caller's Graphics after the method
					// returns.
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.DrawLine(pen, LineStartPoint.X, LineStartPoint.Y, LineEndPoint.X, LineEndPoint.Y);
				}

			}
            finally
            {
                if (font != null)
                {
                    font.Dispose();
                }
				if (pen != null)
                {
                    pen.Dispose();
                }
                if (sBrush != null)
                {
                    sBrush.Dispose();
                }
                if (sBrush3 != null)
                {
                    sBrush3.Dispose();
                }
                if (sBrush4 != null)
                {
                    sBrush4.Dispose();
                }
            }

			// The result is always true; failures surface only as exceptions.
			return true;
            
		}


		/// <summary>
		/// 绘名称
		/// </summary>
		/// <param name="g"></param>
		/// <param name="str"></param>
		/// <param name="font"></param>
		/// <param name="sBrush"></param>
		/// <param name="point"></param>
		/// <returns></returns>
		public bool DrawName(Graphics g, String str, Font font, SolidBrush sBrush,Point point)
		{
			try
			{ 
				// DrawName takes ownership of font and sBrush: both are disposed after drawing,
				// even if DrawString throws.
				g.DrawString(str, font, sBrush, point);
			}	
            finally
			{
                if (font != null)
                {
                    font.Dispose();
                }
                if (sBrush != null)
                {
                    sBrush.Dispose();
                }
            }

			return true;
            
		}

		/// <summary>
		/// 擦除图元
		/// </summary>
		/// <param name="g"></param>
		public void Erase(Graphics g)
		{
			SolidBrush sBrush = null;

			try
            {
                sBrush = new SolidBrush(System.Drawing.Color.White);
                // Squares are repainted only while the flag is set. They are placed with the same
                // formulas as HighLight, so moving or resizing the shape between highlighting and
                // erasing leaves the old squares on screen.
                if(this.isHighLight)
                {
                    if(this.Type == "5")
                    {
                        EraseHighLight(g, this.LineStartPoint.X-this.highLightWidth/2, this.LineStartPoint.Y-this.highLightWidth/2);
                        EraseHighLight(g, this.lineEndPoint.X-this.highLightWidth/2, this.lineEndPoint.Y-this.highLightWidth/2);
                    }
                    else
                    {
                        EraseHighLight(g, this.centerPoint.X - this.width/2-this.highLightWidth, this.centerPoint.Y-this.height/2-this.highLightWidth);
                        EraseHighLight(g, this.centerPoint.X + this.width/2, this.centerPoint.Y-this.height/2-this.highLightWidth);
                        EraseHighLight(g, this.centerPoint.X-this.width/2-this.highLightWidth, this.centerPoint.Y+this.height/2);
                        EraseHighLight(g, this.centerPoint.X+this.width/2, this.centerPoint.Y + this.height/2);
                    }
                }
            }
            finally
            {
                if (sBrush != null)
                {
                    sBrush.Dispose();
                }
            }
		}
		
		public bool IsInside(int x,int y)
		{
			bool inside = false;
			// Arrows are hit-tested against the segment, and all other types against their box.
			if(this.type =="5")
			{
				double d1 = Math.Sqrt(Math.Pow(this.lineEndPoint.X-x,2)+Math.Pow(this.lineEndPoint.Y-y,2));
				double d2 = Math.Sqrt(Math.Pow(this.lineStartPoint.X-x,2)+Math.Pow(this.lineStartPoint.Y-y,2));
				double d3 = Math.Sqrt(Math.Pow(this.lineEndPoint.X-this.lineStartPoint.X,2)+Math.Pow(this.lineEndPoint.Y-this.lineStartPoint.Y,2));
				// A point counts as on the arrow when its two distances to the endpoints add up to
				// less than the segment length plus 0.5. For start (0,0) and end (100,0), point
				// (50,4) gives about 100.32 and is inside, while (50,6) gives about 100.72 and is
				// outside. The accepted band is widest mid-segment, narrows toward the ends and
				// grows with length; Linewidth plays no part.
				if((d1+d2)<(d3+0.5))
				{
					inside = true;
				}
			}
			else
			{
				// The box spans center minus half the size. Rectangle.Contains includes the left
				// and top edges but not the right and bottom, so for center (100,100) at 60x60, x
				// from 70 to 129 hits. Highlight squares lie outside this box and never count as a
				// hit.
				Rectangle r = new Rectangle(this.centerPoint.X-this.width/2, this.centerPoint.Y-this.height/2, this.width, this.height);
				Point p1 = new Point(x,y);
				inside = r.Contains(p1);
			}
			return inside;
		}


	}
}
