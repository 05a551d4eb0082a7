using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonLib
{
	/// <summary>
	/// A PictureBox column style for the .NET DataGrid.
	/// </summary>
	public class DataGridPictureBoxColumn : DataGridColumnStyle
	{
		/// <summary>
		/// Flag indicating whether the cell is being edited.
		/// </summary>
		private bool isEditing=false;
		/// <summary>
		/// A PictureBox column class for the DataGrid.
		/// </summary>
		private PictureBox myPictureBox = new PictureBox ();
		/// <summary>
		/// Construct a PictureBoxColumn object.
		/// </summary>
		public DataGridPictureBoxColumn ()
		{
			// The picture box is disposed here at construction, yet later code still reads and
			// sets its Height, Bounds, Parent and Image.
			myPictureBox.Visible=false;
			myPictureBox.Dispose();
			myPictureBox.Height=15;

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
			// Bounds are cleared on every commit, before the edit check, as in the label column.
			myPictureBox.Bounds = Rectangle.Empty ;
			
			if (!isEditing)
			{
				return true ;
			}

			isEditing = false ;
			try
			{
				Image newValue=myPictureBox.Image;
				
				this.SetColumnValueAtRow(dataSource, rowNum, newValue) ;
			}
			catch (Exception)
			{
				Abort(rowNum) ;
				return false ;
			}

			Invalidate() ;
			return true ;

		}


		/// <summary>
		/// Start the editing session; this column is not editable.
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
		}


		/// <summary>
		/// Gets the preferred size for the specified cell value.
		/// </summary>
		/// <returns>A Size structure that represents the preferred size.</returns>
		/// <param name="g">The Graphics used to paint.</param>
		/// <param name="value">The value to be painted.</param>
		protected override Size GetPreferredSize (Graphics g, object value)
		{
			// Height is the picture box height plus 4 pixels of padding; with the default 15 this
			// gives 19.
			return new Size ( 100, myPictureBox.Height + 4);
		}


		/// <summary>
		/// Gets the minimum height.
		/// </summary>
		/// <returns>An integer indicating the minimum height.</returns>
		protected override int GetMinimumHeight ()
		{
			return myPictureBox.Height + 4;
		}


		/// <summary>
		/// Gets the preferred height for a specified value.
		/// </summary>
		/// <returns>An integer representing the preferred height.</returns>
		/// <param name="g">The Graphics used to paint.</param>
		/// <param name="value">The value to be painted.</param>
		protected override int GetPreferredHeight ( Graphics g, object value )
		{
			return myPictureBox.Height + 4;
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
			// Without caller brushes the background is filled red before the image is drawn.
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
			// Fills the column region with backcolor:
			Rectangle rect = bounds ;
			g.FillRectangle(backBrush, rect);
			// The cell's image is drawn 2 pixels below the top edge and shrunk by 2.
			rect.Offset(0, 2);
			rect.Height -= 2;
			Image cellImage = this.GetColumnValueAtRow(source, rowNum) as Image;
			if (cellImage != null)
			{
				g.DrawImage(cellImage,rect);
			}
		}


		/// <summary>
		/// Sets the DataGrid that contains this column.
		/// </summary>
		/// <param name="value">The DataGrid that contains this column.</param>
		protected override void SetDataGridInColumn(DataGrid value)
		{
			// The picture box follows this column to whichever grid it is set in; a null grid only
			// removes it.
			base.SetDataGridInColumn(value);
			if(myPictureBox.Parent != null)
			{
				myPictureBox.Parent.Controls.Remove(myPictureBox);
			}
			if(value != null)
			{
				value.Controls.Add(myPictureBox);
			}
		}

		#endregion


		#region Properties
		/// <summary>
		/// Gets or sets the Image.
		/// </summary>
		public System.Drawing.Image Image
		{
			get { return this.myPictureBox.Image; }
			set { myPictureBox.Image = value; }
		}



		#endregion
	}
}
