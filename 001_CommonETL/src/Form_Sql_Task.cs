// TODO(skeleton, ETL helper): the SQL task dialog
using System;
using System.Windows.Forms;
namespace CommonETL
{
	public class Form_Sql_Task : Form
	{
		public Form_Sql_Task(Shape shape) { }
	}
}
