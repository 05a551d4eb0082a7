using System;
using System.Data;
using CommonLib;
using Xunit;

namespace DBAdmin.Tests
{
	public class CommonLibTests
	{
		[Fact]
		public void CreateConn_OdbcMysql_OpensTheLocalDatabase()
		{
			Utility utility = new Utility();
			Assert.True(utility.CreateConn(TestEnv.Driver, TestEnv.Server, TestEnv.Database, TestEnv.User, TestEnv.Password));
			Assert.Equal(ConnectionState.Closed, utility.Connection.State);
		}
	}
}
