// TODO(skeleton, MySQL dialogs helper)
using System.Data;
using System.Windows.Forms;
namespace DBAdmin_MySQL
{
	public class Form_Add_Table : Form
	{
		public DataTable newtable;
		public DataGrid dg_Table_Col;
		public Form_Add_Table(string driver, IDbConnection connection, string database, string user) { }
	}
}
