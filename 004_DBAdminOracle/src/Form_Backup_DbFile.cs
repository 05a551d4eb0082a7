// TODO(skeleton, dialogs helper)
using System.Data;
using System.Windows.Forms;
namespace DBAdmin_Oracle
{
	public class Form_Backup_DbFile : Form
	{
		public Form_Backup_DbFile(string driver, IDbConnection connection, string database, string user, TextBox target) { }
	}
}
