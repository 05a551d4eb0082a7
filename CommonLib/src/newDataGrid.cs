/*
 * Subclasses DataGrid to make its protected vertical and horizontal scroll bars publicly readable.
 */
using System.Windows.Forms;


namespace CommonLib
{
	public class newDataGrid: DataGrid
	{
		public newDataGrid()
		{

		}
		public ScrollBar newDataGridVScrolled
		{
			get {return this.VertScrollBar;}
		}
		public ScrollBar newDataGridHScrolled
		{
			get {return this.HorizScrollBar;}
		}

	}
}
