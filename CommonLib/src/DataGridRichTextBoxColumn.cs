/*
 * Edits a DataGrid column through a hidden multiline RichTextBox that Edit places over the active
 * cell, inset by one pixel, and gives keyboard focus. A TextChanged event marks the edit, Commit
 * writes the box's plain Text to the row, and Abort drops the edit. Cells that are not being
 * edited are painted as plain text. Font, BorderStyle, Tag and Enabled pass straight through to
 * the rich text box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

	
namespace CommonLib
{
	/// <summary>
	/// Summary description for DataGridRichTextBoxColumn.
	/// </summary>
	public class DataGridRichTextBoxColumn : DataGridColumnStyle
	{
		private bool isEditing;
		private RichTextBox myTextBox = new RichTextBox();

		public DataGridRichTextBoxColumn()
		{
			// With word wrap off, each line of a cell value stays on one row of the box and long
			// lines run sideways instead of wrapping.
			myTextBox.Multiline = true;
			myTextBox.WordWrap=false;
			myTextBox.Visible=false;
		}

		protected override void Abort(int rowNum)
		{
			isEditing=false;
			myTextBox.TextChanged-=new EventHandler(TextBoxValueChanged);
			Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			myTextBox.Bounds=Rectangle.Empty;
			myTextBox.TextChanged-=new EventHandler(TextBoxValueChanged);
			if (!isEditing)
			{
				return true;
			}
			isEditing=false;

			try
			{
				// Only the plain Text is stored, so any formatting applied in the box is not kept
				// in the row.
				string val = myTextBox.Text.ToString ();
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
				myTextBox.Bounds=new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2);
				myTextBox.Text=val;
				myTextBox.Visible=true;
				myTextBox.TextChanged+=new EventHandler(TextBoxValueChanged);
				// Focus and Select let typing go straight into the box once it is shown.
				myTextBox.Focus();
				myTextBox.Select();
			}
			else
			{
				myTextBox.Text=val;
				myTextBox.Visible=false;
			}
			if(myTextBox.Visible)
			{
				DataGridTableStyle.DataGrid.Invalidate(bounds);
			}
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			// The two extra pixels cover the one-pixel inset at the top and bottom that Edit
			// applies.
			return new Size (100, myTextBox.PreferredHeight + 2);
		}

		protected override int GetMinimumHeight()
		{
			return myTextBox.PreferredHeight + 2;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return myTextBox.PreferredHeight + 2;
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
			txt = GetColumnValueAtRow (source, rowNum).ToString();
			Rectangle rect = bounds;
			g.FillRectangle(backBrush, rect);
			rect.Offset(0, 1);
			rect.Height -= 1;
			g.DrawString(txt, DataGridTableStyle.DataGrid.Font, foreBrush, rect);
		}


		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			Control p = myTextBox.Parent;
			if(value != null)
			{
				// The box becomes a child of the grid, so the bounds that Edit sets are in the
				// grid's coordinates.
				value.Controls.Add(myTextBox);
			}
		}

		private void TextBoxValueChanged(object sender, EventArgs e)
		{
			isEditing=true;
			base.ColumnStartedEditing(myTextBox);
		}

		public BorderStyle BorderStyle
		{
			get{return myTextBox.BorderStyle;}
			set
			{
				myTextBox.BorderStyle=value;
				myTextBox.Refresh();
			}
		}

		public object Tag
		{
			get{return myTextBox.Tag;}
			set{myTextBox.Tag=value;}
		}

		public System.Drawing.Font Font
		{
			get{return myTextBox.Font;}
			set{myTextBox.Font=value;}
		}

		public bool Enabled
		{
			get{return myTextBox.Enabled;}
			set{myTextBox.Enabled=value;}
		}
	}
}
