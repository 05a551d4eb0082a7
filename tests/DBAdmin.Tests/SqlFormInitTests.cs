using System;
using System.Data;
using System.Xml;
using DBAdmin_Oracle;
using Xunit;

namespace DBAdmin.Tests
{
	/// <summary>
	/// SQL_Form_Init, the data core of the admin dialogs, through ODBC on the local MariaDB and on
	/// a Personal.xml-shaped document. Its catalogue queries (ShowObjList, UserType, TableScript,
	/// EditableObjScript, LoginToUser) are T-SQL and need SQL Server, which is not here.
	/// </summary>
	public class SqlFormInitTests
	{
		private readonly SQL_Form_Init init = new SQL_Form_Init();

		public SqlFormInitTests()
		{
			TestEnv.Query("drop table if exists a_items");
			TestEnv.Query("create table a_items (id int, name varchar(20))");
		}

		[Fact]
		public void ExecAndSelect_OpenTheClosedConnectionAndReturnTheRowsUnderTheirAliases()
		{
			using (IDbConnection connection = TestEnv.Connect())
			{
				init.Sql_Exec(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User, "insert into a_items values (1, 'one')");
				DataTable rows = init.Sql_Select(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User, "select name as label, id from a_items");
				Assert.Equal("one", ((DataRow)Assert.Single(rows.Rows))["label"]);
			}
		}

		[Fact]
		public void BatchExec_RunsEachBatchOfAKillStyleScript()
		{
			// Form_Detach_Db's shape: every statement followed by "\rGO\r".
			using (IDbConnection connection = TestEnv.Connect())
				init.Sql_Batch_Exec(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User,
					"insert into a_items values (1, 'a')\rGO\rinsert into a_items values (2, 'b')\rGO\r", "COMMIT");
			Assert.Equal(2, TestEnv.Query("select * from a_items").Rows.Count);
		}

		[Fact]
		public void ParaStatements_CarryQuotesAsValues()
		{
			using (IDbConnection connection = TestEnv.Connect())
			{
				init.Sql_Exec(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User, "insert into a_items values (?, ?)", 7, "O'Brien");
				DataTable rows = init.Sql_Select(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User, "select id from a_items where name = ?", "O'Brien");
				Assert.Equal(7, Convert.ToInt32(((DataRow)Assert.Single(rows.Rows))[0]));
			}
		}

		[Fact]
		public void WrongStatements_ThrowTheServersError()
		{
			using (IDbConnection connection = TestEnv.Connect())
			{
				Assert.Contains("a_missing", Assert.ThrowsAny<Exception>(() => init.Sql_Select(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User, "select * from a_missing")).Message);
				Assert.Contains("a_missing", Assert.ThrowsAny<Exception>(() => init.Sql_Exec(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User, "delete from a_missing")).Message);
				// A failing batch stops the script: the batch after it does not run.
				Assert.ThrowsAny<Exception>(() => init.Sql_Batch_Exec(TestEnv.Driver, connection, TestEnv.Database, TestEnv.User,
					"delete from a_missing\rGO\rinsert into a_items values (3, 'c')\rGO\r", "COMMIT"));
				// T-SQL catalogue queries fail the same way on a server that is not SQL Server.
				Assert.ThrowsAny<Exception>(() => init.ShowObjList(TestEnv.Driver, connection, "'U'", TestEnv.User));
			}
			Assert.Empty(TestEnv.Query("select * from a_items").Rows);
		}

		[Fact]
		public void FoundNode_FindsTheRootForTagZeroAndNestedNodesByType()
		{
			XmlDocument personal = new XmlDocument();
			personal.LoadXml("<root type='0'><Node name='a' type='0.1'><Node name='b' type='0.1.2' content='x'/></Node></root>");
			init.FoundNode("0", personal.DocumentElement);
			Assert.Same(personal.DocumentElement, init.tempNode);
			init.FoundNode("0.1.2", personal.DocumentElement);
			Assert.Equal("b", init.tempNode.Attributes["name"].Value);
			init.FoundNode("0.9", personal.DocumentElement);
			Assert.Null(init.tempNode);
		}
	}
}
