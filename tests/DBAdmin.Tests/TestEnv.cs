using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

	/// <summary>The forms' private members by reflection, and the modal forms a handler opens answered.</summary>
	public static class Ui
	{
		private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		/// <summary>A field of target's class or of a base class.</summary>
		public static T Field<T>(object target, string name)
		{
			Type type = target.GetType();
			while (type.GetField(name, Members) == null)
				type = type.BaseType;
			return (T)type.GetField(name, Members).GetValue(target);
		}

		/// <summary>Invokes target's handler with sender and e (EventArgs.Empty if not given).</summary>
		public static void Call(object target, string handler, object sender = null, EventArgs e = null)
		{
			target.GetType().GetMethod(handler, Members).Invoke(target, new object[] { sender, e ?? EventArgs.Empty });
		}

		/// <summary>
		/// Runs handler; each modal form it opens, message boxes included, goes once to answer and is
		/// closed if still open afterwards (or if there is no answer). Returns the message boxes' texts;
		/// an exception of an answer is thrown again.
		/// </summary>
		public static List<string> Modal(Action handler, Action<Form> answer = null)
		{
			List<string> messages = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			HashSet<Form> done = new HashSet<Form>();
			Exception error = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						if (!form.Modal || !form.Visible)
							continue;
						if (seen.Add(form))
						{
							FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
							if (text != null)
								messages.Add((string)text.GetValue(form));
							if (answer != null)
								// Posted, so that the timer goes on ticking under a form the answer opens.
								form.BeginInvoke((MethodInvoker)delegate
								{
									try
									{
										answer(form);
									}
									catch (Exception e)
									{
										error = e;
									}
									done.Add(form);
								});
						}
						if (answer == null || done.Contains(form))
							form.Close();
					}
				};
				timer.Start();
				handler();
			}
			if (error != null)
				throw error;
			return messages;
		}
	}
}
