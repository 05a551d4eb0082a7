/*
 * Hosts a hidden ListBox in a DataGrid column. Edit moves it over the active cell, and the public
 * Text property reads and writes its one item. A TextChanged event marks the cell as edited;
 * Commit then stores the list box text in the row, and Abort drops the edit. Other cells are
 * painted as plain text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CommonLib
{
	/// <summary>
	/// Summary description for DataGridNewListBoxColumn.
	/// </summary>
	public class DataGridNewListBoxColumn : DataGridColumnStyle
	{
		private bool isEditing;
		private ListBox myListBox = new ListBox();

		public DataGridNewListBoxColumn()
		{
			myListBox.Visible=false;
			myListBox.Height=15;
			// The Text property works on this single empty item through index 0, so Text throws if
			// the item is removed.
			myListBox.Items.Add("");
		}

		protected override void Abort(int rowNum)
		{
			isEditing=false;
			myListBox.TextChanged-=new EventHandler(ListBoxValueChanged);
			Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			myListBox.Bounds=Rectangle.Empty;
			myListBox.TextChanged-=new EventHandler(ListBoxValueChanged);
			// If no TextChanged event has fired since Edit, nothing is written and the commit
			// still succeeds.
			if (!isEditing)
			{
				return true;
			}
			isEditing=false;

			try
			{
				string val = myListBox.Text.ToString();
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
				// The control is inset by one pixel on each side; bounds (10, 20, 100, 19) become
				// (11, 21, 98, 17), which leaves the cell border visible.
				myListBox.Bounds=new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2);
				myListBox.Text=val;
				myListBox.Visible=true;
				myListBox.TextChanged+=new EventHandler(ListBoxValueChanged);
			}
			else
			{
				myListBox.Text=val;
				myListBox.Visible=false;
			}
			if(myListBox.Visible)
			{
				DataGridTableStyle.DataGrid.Invalidate(bounds);
			}
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			// The extra 2 pixels make up for the one-pixel inset at the top and bottom that Edit
			// applies.
			return new Size (100, myListBox.PreferredHeight+2);
		}

		protected override int GetMinimumHeight()
		{
			return myListBox.PreferredHeight+2;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return myListBox.PreferredHeight+2;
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
			// The list box is removed from a previous grid before it is added to the new one.
			if(myListBox.Parent != null)
			{
				myListBox.Parent.Controls.Remove (myListBox);
			}
			if(value != null)
			{
				value.Controls.Add(myListBox);
			}
		}

		private void ListBoxValueChanged(object sender, EventArgs e)
		{
			isEditing=true;
			// Marks the cell as changed so the grid calls Commit, which is the only method that
			// writes to the row.
			base.ColumnStartedEditing(myListBox);
		}

		public BorderStyle BorderStyle
		{
			get{return myListBox.BorderStyle;}
			set
			{
				myListBox.BorderStyle=value;
				myListBox.Refresh();
			}
		}

		public string Text
		{
			get{return myListBox.Items[0].ToString();}
			set{myListBox.Items[0]=value;}
			}
		}

		
}
