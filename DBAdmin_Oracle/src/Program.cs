using System;
using System.Windows.Forms;
using CommonLib;

namespace DBAdmin_Oracle
{
	public class Program
	{
		/// <summary>
		/// DBAdmin.exe 驱动代码 服务器 数据库 用户 密码 (e.g. ODBC_SQL myserver pubs sa secret)
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(CreateForm(args));
		}

		public static SQL_Form CreateForm(string[] args)
		{
			Utility utility = new Utility();
			utility.CreateConn(args[0], args[1], args[2], args[3], args[4]);
			return new SQL_Form(args[0], utility.Connection, args[1], args[2], args[3], args[4]);
		}
	}
}
