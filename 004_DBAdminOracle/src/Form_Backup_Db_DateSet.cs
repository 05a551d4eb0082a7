// TODO(skeleton, dialogs helper)
using System.Windows.Forms;
namespace DBAdmin_Oracle
{
	public class Form_Backup_Db_DateSet : Form
	{
	}
}
