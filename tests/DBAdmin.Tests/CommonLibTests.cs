/*
 * Tests CommonLib's Utility against a live database and a scratch repository folder. It checks
 * connecting with the TestEnv settings, a DataTable round trip through XML, what IsUsed answers
 * for repository objects, and where InitLog points. The file-based tests build their files under
 * the root that TestEnv.LayOut returns.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using CommonLib;
using Xunit;

namespace DBAdmin.Tests
{
	public class CommonLibTests
	{
		[Fact]
		public void CreateConn_OdbcMysql_OpensTheLocalDatabaseAndLeavesItClosed()
		{
			Utility utility = new Utility();
			Assert.True(utility.CreateConn(TestEnv.Driver, TestEnv.Server, TestEnv.Database, TestEnv.User, TestEnv.Password));
			// CreateConn is expected to answer true and leave the connection closed again after
			// its check.
			Assert.Equal(ConnectionState.Closed, utility.Connection.State);
		}

		[Fact]
		public void CreateConn_WrongPassword_ThrowsTheDriversError()
		{
			Utility utility = new Utility();
			// Any exception type passes here; only its message must carry the server's
			// access-denied text.
			Exception error = Assert.ThrowsAny<Exception>(() => utility.CreateConn(TestEnv.Driver, TestEnv.Server, TestEnv.Database, TestEnv.User, "wrong"));
			Assert.Contains("Access denied", error.Message);
		}

		[Fact]
		public void TableToXml_ReadsBackThroughXmlToTable()
		{
			DataTable table = new DataTable("items");
			table.Columns.Add("id", typeof(int));
			table.Columns.Add("name", typeof(string));
			table.Rows.Add(1, "一");
			table.Rows.Add(2, "two");
			// The null int must come back as DBNull and the non-ASCII name unchanged.
			table.Rows.Add(null, "none");

			XmlDocument xml = Utility.TableToXml(table);
			DataTable back = Utility.XmlToTable(xml);

			Assert.Equal("items", back.TableName);
			Assert.Equal(typeof(int), back.Columns["id"].DataType);
			Assert.Equal(3, back.Rows.Count);
			Assert.Equal(2, back.Rows[1]["id"]);
			Assert.Equal(DBNull.Value, back.Rows[2]["id"]);
			Assert.Equal("一", back.Rows[0]["name"]);
		}

		[Fact]
		public void IsUsed_AnswersFalseForAnEnabledJobAndForWhatItsShapesUse()
		{
			string root = TestEnv.LayOut();
			XmlDocument etl = new XmlDocument();
			etl.LoadXml("<root><job><jobItem name='j1' status='启用'/><jobItem name='j2' status='停用'/></job></root>");
			Directory.CreateDirectory(Path.Combine(root, "CommonETL", "Job", "j1"));
			File.WriteAllText(Path.Combine(root, "CommonETL", "Job", "j1", "j1.xml"),
				"<root><shape type='0'><source rid='7'/></shape><shape type='3'><method webrid='8'/></shape></root>");

			Assert.False(Utility.IsUsed("JOB", "", "j1", etl));
			// The lowercase "job" shows that the kind is matched without regard to case.
			Assert.True(Utility.IsUsed("job", "", "j2", etl));
			Assert.False(Utility.IsUsed("SOURCE", "7", "", etl));
			Assert.False(Utility.IsUsed("WEB", "8", "", etl));
			// Rids are matched per kind: 7 is a source rid and 8 only a webrid, so SOURCE 9 and
			// DLL 8 find no use and answer true.
			Assert.True(Utility.IsUsed("SOURCE", "9", "", etl));
			Assert.True(Utility.IsUsed("DLL", "8", "", etl));
		}

		[Fact]
		public void InitLog_PointsIntoTheJobsFolderOfTheRepository()
		{
			string root = TestEnv.LayOut();
			Directory.CreateDirectory(Path.Combine(root, "CommonETL", "Job", "daily"));
			// The job folder is made beforehand, since the write to the returned path depends on
			// it.
			File.WriteAllText(Utility.InitLog("daily", "run1.log"), "ok");
			Assert.True(File.Exists(Path.Combine(root, "CommonETL", "Job", "daily", "run1.log")));
		}
	}
}
