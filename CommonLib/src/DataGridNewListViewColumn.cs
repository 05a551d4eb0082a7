/*
 * Puts a single-item ListView in a DataGrid column so a cell shows an optional small icon beside
 * text that the user can edit in place as a label. Edit copies the cell value into the item's text
 * and shows the control over the cell. AfterLabelEdit marks the edit, and Commit writes the item
 * text back to the row. The SmallImageList and ImageIndex properties choose the icon, and the Text
 * property reads and writes the same item text that Commit stores.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CommonLib
{
	/// <summary>
	/// Summary description for DataGridNewListViewColumn.
	/// </summary>
	public class DataGridNewListViewColumn : DataGridColumnStyle
	{
		private bool isEditing;

		private ListView myListView = new ListView();
		public DataGridNewListViewColumn()
		{
			myListView.Visible=false;
			myListView.Height=18;

			// Every member below reaches this one item through Items[0], so it must exist before
			// Edit, Commit or Text is used.
			myListView.Items.Add("");
			myListView.HeaderStyle=ColumnHeaderStyle.None;
			myListView.Scrollable=false;
			myListView.View=System.Windows.Forms.View.SmallIcon;
			// Label editing is what lets the user change the item text, and AfterLabelEdit is the
			// only event this column listens to.
			myListView.LabelEdit=true;
			myListView.Font=new Font("Verdana", 10, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(134))); 
		}
		protected override void Abort(int rowNum)
		{
			isEditing=false;
			myListView.AfterLabelEdit-=new LabelEditEventHandler(ListViewValueChanged);
			Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			myListView.Bounds=Rectangle.Empty;
			myListView.AfterLabelEdit-=new LabelEditEventHandler(ListViewValueChanged);
			if (!isEditing)
			{
				return true;
			}
			isEditing=false;

			try
			{
				// The first subitem holds the same text as the item's label.
				string val = myListView.Items[0].SubItems[0].Text;
				SetColumnValueAtRow (dataSource,  rowNum,  val);
			}
			catch(Exception)
			{
				Abort(rowNum);
				return false;
			}
			Invalidate();
			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			string val=GetColumnValueAtRow(source, rowNum).ToString();
			if(cellIsVisible)
			{
				// Uses the same one-pixel inset on each side, so bounds (10, 20, 100, 19) become
				// (11, 21, 98, 17).
				myListView.Bounds=new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2);
				myListView.Items[0].SubItems[0].Text=val;
				myListView.Visible=true;
				myListView.AfterLabelEdit+=new LabelEditEventHandler(ListViewValueChanged);
			}
			else
			{
				myListView.Items[0].SubItems[0].Text=val;
				myListView.Visible=false;
			}
			if(myListView.Visible)
			{
				DataGridTableStyle.DataGrid.Invalidate(bounds);
			}
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			// The sizes come from the fixed Height of 18 set in the constructor, not from a
			// preferred size of the control.
			return new Size (100, myListView.Height);
		}

		protected override int GetMinimumHeight()
		{
			return myListView.Height;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return myListView.Height;
		}


		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint (g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint (g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			string txt;
			txt = GetColumnValueAtRow (source, rowNum).ToString ();
			Rectangle rect = bounds;
			g.FillRectangle(backBrush, rect);
			rect.Offset(0, 1);
			rect.Height -= 1;
			g.DrawString(txt, DataGridTableStyle.DataGrid.Font, foreBrush, rect);
		}


		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn (value);
			if(myListView.Parent != null)
			{
				myListView.Parent.Controls.Remove (myListView);
			}
			if(value != null)
			{
				value.Controls.Add(myListView);
			}
		}

		private void ListViewValueChanged(object sender, LabelEditEventArgs e)
		{
			isEditing=true;
			base.ColumnStartedEditing(myListView);
		}

		public BorderStyle BorderStyle
		{
			get{return myListView.BorderStyle;}
			set
			{
				myListView.BorderStyle=value;
				myListView.Refresh();
			}
		}		
		public string Text
		{
			get{return myListView.Items[0].SubItems[0].Text;}
			set{myListView.Items[0].SubItems[0].Text=value;}
		}		
		public ImageList SmallImageList
		{
			get{return myListView.SmallImageList;}
			set{myListView.SmallImageList=value;}
		}	
		public int ImageIndex
		{
			get{return myListView.Items[0].ImageIndex;}
			// The index points into SmallImageList, and the item shows that icon in the SmallIcon
			// view set in the constructor.
			set{myListView.Items[0].ImageIndex=value;}
		}
	
	}
}
