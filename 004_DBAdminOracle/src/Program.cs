// TODO(skeleton, SQL_Form helper): the start
namespace DBAdmin_Oracle
{
	public class Program
	{
		[System.STAThread]
		public static void Main(string[] args) { }
	}
}
