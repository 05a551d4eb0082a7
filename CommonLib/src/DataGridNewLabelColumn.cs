using System;
using System.Drawing;
using System.Windows.Forms;

//添加非文本数据类型到 DataGrid...
namespace CommonLib
{
	/// <summary>
	/// A NEW Label column style for the .NET DataGrid.
	/// </summary>
	public class DataGridNewLabelColumn : DataGridColumnStyle
	{
		/// <summary>
		/// Flag indicating whether the cell is being edited.
		/// </summary>
		private bool isEditing=false;
		/// <summary>
		/// A Label column class for the DataGrid.
		/// </summary>
		private Label myLabel = new Label ();
		/// <summary>
		/// Construct a LabelColumn object.
		/// </summary>
		public DataGridNewLabelColumn ()
		{
			// The label stays hidden until Edit shows it over a visible cell; painting never uses
			// it, so cells are drawn directly by Paint.
			myLabel.Visible=false;
			myLabel.Text="";			
			myLabel.Height=15;
		}


		#region DataGridColumnStyle Functions


		/// <summary>
		/// Abort this edit without updating the value.
		/// </summary>
		/// <param name="rowNum">The row being edited.</param>
		protected override void Abort(int rowNum)
		{
			isEditing = false ;
			Invalidate() ;
		}


		/// <summary>
		/// Commit the new value back to the data source.
		/// </summary>
		/// <returns>True if the new value is committed, otherwise false.</returns>
		/// <param name="dataSource">The CurrencyManager managing the data for the bound column.</param>
		/// <param name="rowNum">The row being edited.</param>
		protected override bool Commit (CurrencyManager dataSource, int rowNum)
		{
			// Bounds are cleared before the isEditing check so the label is moved out of the way
			// on every commit, even when no edit was in progress.
			myLabel.Bounds = Rectangle.Empty ;

			// Nothing in this class sets isEditing to true, so as written this early return is the
			// path every commit takes.
			if (!isEditing)
			{
				return true ;
			}

			isEditing = false ;
			try
			{
				// The value written back is the label's text, so a non-string column receives a
				// string here.
				String newValue=myLabel.Text.ToString();

				this.SetColumnValueAtRow(dataSource, rowNum, newValue) ;
			}
			catch (Exception)
			{
				// Any failure in SetColumnValueAtRow is reported as a false return instead of
				// being thrown; Abort resets the flag and repaints.
				Abort(rowNum) ;
				return false ;
			}

			Invalidate() ;
			return true ;

		}


		/// <summary>
		/// Start the editing session and attach the control to the DataGrid's control collection.
		/// </summary>
		/// <param name="source">The CurrencyManager managing the data for the bound column.</param>
		/// <param name="rowNum">The row being edited.</param>
		/// <param name="bounds">A rectangle that specify the size, in pixel coordinate, where the control should be placed.</param>
		/// <param name="readOnly">Indicats whether the column is read only.</param>
		/// <param name="instantText"></param>
		/// <param name="cellIsVisible">Indicates whether the part of the cell is visible.</param>
		protected override void Edit(
			CurrencyManager source,
			int rowNum,
			Rectangle bounds,
			bool readOnly,
			string instantText, bool cellIsVisible)
		{
			// Get the column's current value:
			String stringValue = this.GetColumnValueAtRow(source, rowNum).ToString() ;

			if (cellIsVisible)
			{
				// The label is placed exactly over the cell so it covers the painted text while it
				// is shown.
				myLabel.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height) ;
				myLabel.Text=stringValue;
				myLabel.Visible=true;
			}
			else
			{
				// The label's text is still refreshed for a hidden cell, so Text reflects the last
				// row edited even when nothing was shown.
				myLabel.Text=stringValue;
				myLabel.Visible=false;
			}

			// Only a shown label triggers a repaint of the cell area.
			if ( myLabel.Visible )
				this.DataGridTableStyle.DataGrid.Invalidate(bounds);
		}


		/// <summary>
		/// Gets the preferred size for the specified cell value.
		/// </summary>
		/// <returns>A Size structure that represents the preferred size.</returns>
		/// <param name="g">The Graphics used to paint.</param>
		/// <param name="value">The value to be painted.</param>
		protected override Size GetPreferredSize (Graphics g, object value)
		{
			// The width is fixed at 100 pixels whatever the value; the height follows the label's
			// font.
			return new Size ( 100, myLabel.PreferredHeight );
		}


		/// <summary>
		/// Gets the minimum height.
		/// </summary>
		/// <returns>An integer indicating the minimum height.</returns>
		protected override int GetMinimumHeight ()
		{
			return myLabel.PreferredHeight ;
		}


		/// <summary>
		/// Gets the preferred height for a specified value.
		/// </summary>
		/// <returns>An integer representing the preferred height.</returns>
		/// <param name="g">The Graphics used to paint.</param>
		/// <param name="value">The value to be painted.</param>
		protected override int GetPreferredHeight ( Graphics g, object value )
		{
			return myLabel.PreferredHeight ;
		}


		/// <summary>
		/// Paint the column without selection.
		/// </summary>
		/// <param name="g">The Graphics used to paint.</param>
		/// <param name="bounds">A System.Drawing.Rectangle that specifies the area to paint.</param>
		/// <param name="source">The CurrencyManager that specify the data source for this column.</param>
		/// <param name="rowNum">The row number to be painted.</param>
		protected override void Paint(Graphics g,
			Rectangle bounds,
			CurrencyManager source,
			int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}


		/// <summary>
		/// Paint the column without selection.
		/// </summary>
		/// <param name="g">The Graphics used to paint.</param>
		/// <param name="bounds">A System.Drawing.Rectangle that specifies the area to paint.</param>
		/// <param name="source">The CurrencyManager that specify the data source for this column.</param>
		/// <param name="rowNum">The row number to be painted.</param>
		/// <param name="alignToRight">Specify whether the text should be right-aligned.</param>
		protected override void Paint(
			Graphics g,
			Rectangle bounds,
			CurrencyManager source,
			int rowNum,
			bool alignToRight)
		{
			// Without caller brushes the cell is painted on red with blue text.
			Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}


		/// <summary>
		/// Paint the column with selection.
		/// </summary>
		/// <param name="g">The Graphics used to paint.</param>
		/// <param name="bounds">A System.Drawing.Rectangle that specifies the area to paint.</param>
		/// <param name="source">The CurrencyManager that specify the data source for this column.</param>
		/// <param name="rowNum">The row number to be painted.</param>
		/// <param name="backBrush">A Brush used to paint the background color.</param>
		/// <param name="foreBrush">A Brush used to paint the text color.</param>
		/// <param name="alignToRight">Specify whether the text should be right-aligned.</param>
		protected override void Paint(
			Graphics g,
			Rectangle bounds,
			CurrencyManager source,
			int rowNum,
			Brush backBrush,
			Brush foreBrush,
			bool alignToRight)
		{
			// Get the string for the cell's value:
			string texttoGetHeight = this.GetColumnValueAtRow(source, rowNum).ToString();

			// Fills the column region with backcolor:
			Rectangle rect = bounds ;
			g.FillRectangle(backBrush, rect);
			// The text is drawn one pixel below the top edge and the height is reduced to match,
			// so it stays inside the cell; with a 20 pixel high cell the text box spans 19 pixels
			// starting at y + 1.
			rect.Offset(0, 1);
			rect.Height -= 1;
			g.DrawString(texttoGetHeight, this.DataGridTableStyle.DataGrid.Font,
				foreBrush, rect);
		}


		/// <summary>
		/// Sets the DataGrid that contains this column.
		/// </summary>
		/// <param name="value">The DataGrid that contains this column.</param>
		protected override void SetDataGridInColumn(DataGrid value)
		{
			// The label is moved from any previous grid to the new one, so it is owned by one grid
			// at a time; a null grid only detaches it.
			base.SetDataGridInColumn(value);
			if(myLabel.Parent != null)
			{
				myLabel.Parent.Controls.Remove(myLabel);
			}
			if(value != null)
			{
				value.Controls.Add(myLabel);
			}
		}

		#endregion


		#region Properties


		/// <summary>
		/// Gets or sets the background color.
		/// </summary>
		public Color BackColor
		{
			get { return myLabel.BackColor ; }
			set { myLabel.BackColor = value ; }
		}


		/// <summary>
		/// Gets or sets the forground color.
		/// </summary>
		public Color ForeColor
		{
			get { return myLabel.ForeColor ; }
			set { myLabel.ForeColor = value ; }
		}


		/// <summary>
		/// Gets or sets the font type.
		/// </summary>
		public Font Font
		{
			get  { return myLabel.Font ; }
			set { myLabel.Font = value ; }
		}


		/// <summary>
		/// Gets or sets the border style.
		/// </summary>
		public BorderStyle BorderStyle
		{
			get  { return myLabel.BorderStyle ; }
			set {
				myLabel.BorderStyle = value;
				// Refresh repaints the label at once so a new border shows without waiting for the
				// next edit.
				myLabel.Refresh();
			}
		}


		/// <summary>
		/// Gets or sets the width of the label column.
		/// </summary>
		public int LableWidth
		{
			// Only the label control is resized; the painted column width is set by the grid.
			get  { return myLabel.Width ; }
			set { myLabel.Width = value ; }
		}


		/// <summary>
		/// Gets or sets the text on the label.
		/// </summary>
		public string Text
		{
			get  { return myLabel.Text ; }
			set { myLabel.Text = value ; }
		}


		#endregion
	}
}
