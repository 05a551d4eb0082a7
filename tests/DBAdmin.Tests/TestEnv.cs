using System;
using System.Data;
using System.IO;
using CommonLib;
using Xunit;

// WinForms under Mono and the shared working directory: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBAdmin.Tests
{
	/// <summary>
	/// The local MariaDB that .ci/setup-local.sh starts (settings DBADMIN_TEST_SERVER and
	/// DBADMIN_TEST_DB override it), and a fresh copy of the shipped data files laid out as the
	/// program finds them: the working directory three levels below CommonETL and DBAdmin_Oracle.
	/// </summary>
	public static class TestEnv
	{
		public const string Driver = "ODBC_MYSQL";
		public static readonly string Server = Environment.GetEnvironmentVariable("DBADMIN_TEST_SERVER") ?? "127.0.0.1";
		public static readonly string Database = Environment.GetEnvironmentVariable("DBADMIN_TEST_DB") ?? "dbadmin_test";
		public const string User = "dbadmin";
		public const string Password = "dbadmin";

		/// <summary>An open-able connection made by the program's own CreateConn.</summary>
		public static IDbConnection Connect()
		{
			Utility utility = new Utility();
			Assert.True(utility.CreateConn(Driver, Server, Database, User, Password));
			return utility.Connection;
		}

		/// <summary>Runs SQL on a fresh connection (test setup and checks).</summary>
		public static DataTable Query(string sql)
		{
			using (IDbConnection connection = Connect())
			{
				connection.Open();
				IDbCommand command = connection.CreateCommand();
				command.CommandText = sql;
				DataTable table = new DataTable();
				using (IDataReader reader = command.ExecuteReader())
					table.Load(reader);
				return table;
			}
		}

		/// <summary>
		/// Copies the data files into a new temporary root, makes root/run/bin/Debug the working
		/// directory and returns root.
		/// </summary>
		public static string LayOut()
		{
			string root = Path.Combine(Path.GetTempPath(), "dbadmin-" + Guid.NewGuid().ToString("N"));
			CopyDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), root);
			string cwd = Path.Combine(root, "run", "bin", "Debug");
			Directory.CreateDirectory(cwd);
			Environment.CurrentDirectory = cwd;
			return root;
		}

		private static void CopyDirectory(string from, string to)
		{
			Directory.CreateDirectory(to);
			if (!Directory.Exists(from))
				return;
			foreach (string file in Directory.GetFiles(from))
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string dir in Directory.GetDirectories(from))
				CopyDirectory(dir, Path.Combine(to, Path.GetFileName(dir)));
		}
	}
}
