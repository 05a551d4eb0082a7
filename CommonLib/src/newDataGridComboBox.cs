/*
 * Defines a combo box and a data grid, each with an enable property that passes straight through
 * to Enabled. The combo box keeps an ArrayList behind an object-typed property. The grid builds
 * one table style holding a combo-box column and a text-box column.
 */
using System.Collections;
using System.Windows;
using System.Windows.Forms;

namespace CommonLib
{
	public class UserComboBox:ComboBox
	{
		public ArrayList datasource = new ArrayList();

		public UserComboBox()
		{
			this.datasource = this.datasource;
		}
		public object setDataSource
		{
			get
			{
				return datasource;
			}
			set
			{
				// The cast throws InvalidCastException for any non-null value that is not an
				// ArrayList.
				datasource  = (ArrayList)value;
			}
		}
		public bool  enable
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}
	}

	public class RaltenorDataGrid : DataGrid
	{
		public ArrayList datasource = new ArrayList();
		private DataGridTableStyle dgts = null;
		private DataGridComboBoxColumn dgcbc = new DataGridComboBoxColumn();
		private DataGridTextBoxColumn dgtbc = new DataGridTextBoxColumn();
		public RaltenorDataGrid()
		{
			dgts = new DataGridTableStyle();
			// The order of this array sets the order of the columns in the style.
			DataGridColumnStyle[] cols = {dgcbc,dgtbc};
			dgts.GridColumnStyles.AddRange(cols);
			this.TableStyles.Add ( dgts );

		}
		public bool  enable
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

	}
}
