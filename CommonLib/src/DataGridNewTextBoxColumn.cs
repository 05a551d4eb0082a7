/*
 * Edits a DataGrid column through a hidden single-line TextBox that Edit places over the active
 * cell. Edit also records the cell's current text in oldValue, and TextBoxValueChanged marks the
 * edit. Commit writes the typed text back, except that when IsNull is false an empty entry
 * restores oldValue instead. After each Commit, newValue holds the text that was committed, or the
 * text last loaded when nothing was edited. Callers can read both values through the public fields
 * or the properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLib
{
	/// <summary>
	/// Summary description for DataGridNewTextBoxColumn.
	/// </summary>
	public class DataGridNewTextBoxColumn : DataGridColumnStyle
	{
		private bool isEditing;
		/// <summary>
		/// True by default, which lets an empty entry be written; setting IsNull to false makes
		/// Commit put oldValue back when the box is cleared.
		/// </summary>
		private bool isnull =true;
		private TextBox myTextBox = new TextBox();

		/// <summary>
		/// Every Edit call sets this from the cell value, and Commit writes it back when an empty
		/// entry is not allowed.
		/// </summary>
		public String oldValue="";
		public String newValue="";
		
		public DataGridNewTextBoxColumn()
		{
			myTextBox.Visible=false;
			myTextBox.Text="";
			myTextBox.Height=17;
			myTextBox.Multiline=false;
			myTextBox.MaxLength=32767;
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
				// Even without an edit, newValue is refreshed, so it reflects the text that Edit
				// last loaded.
				newValue = myTextBox.Text.ToString();
				return true;
			}
			isEditing=false;

			try
			{
				if(!isnull)
				{
					// Example: with IsNull false and oldValue "abc", clearing the box commits
					// "abc" again and newValue becomes "abc".
					if(myTextBox.Text.ToString()=="")
					{
						SetColumnValueAtRow (dataSource,  rowNum,  oldValue);
						newValue = oldValue;
					}
					else
					{
						string oldVal = myTextBox.Text.ToString();
						newValue = myTextBox.Text.ToString();
						SetColumnValueAtRow (dataSource,  rowNum,  oldVal);
					}
				}
				else
				{
					string oldVal = myTextBox.Text.ToString();
					newValue = myTextBox.Text.ToString();
					SetColumnValueAtRow (dataSource,  rowNum,  oldVal);
				}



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
			oldValue =GetColumnValueAtRow(source, rowNum).ToString();
			if(cellIsVisible)
			{
				// The text box covers the cell exactly, with no inset.
				myTextBox.Bounds=new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
				myTextBox.Text=val;
				myTextBox.Visible=true;
				myTextBox.TextChanged+=new EventHandler(TextBoxValueChanged);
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
			return new Size (100, myTextBox.PreferredHeight);
		}

		protected override int GetMinimumHeight()
		{
			return myTextBox.PreferredHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return myTextBox.PreferredHeight;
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
			if(myTextBox.Parent != null)
			{
				myTextBox.Parent.Controls.Remove (myTextBox);
			}
			if(value != null)
			{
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

		public System.Drawing.Color BackColor
		{
			get{return myTextBox.BackColor;}
			set{myTextBox.BackColor=value;}
		}

		public bool Enable
		{
			get{return myTextBox.Enabled;}
			set{myTextBox.Enabled=value;}
		}

		public System.Windows.Forms.RightToLeft RightToLeft
		{
			get{return myTextBox.RightToLeft;}
			set{myTextBox.RightToLeft=value;}
		}

		public String OldValue
		{
			get{return oldValue;}
			set{oldValue = value;}
		}
		public String NewValue
		{
			get{return newValue;}
			set{newValue = value;}
		}
		public override bool ReadOnly
		{
			// Reads and writes the text box's own ReadOnly flag, not a value kept by the column
			// base class.
			get{return myTextBox.ReadOnly;}
			set{myTextBox.ReadOnly=value;}
		}
		public bool IsNull
		{
			get{return isnull;}
			set{isnull=value;}
		}
	}
}
