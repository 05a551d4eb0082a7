// TODO(skeleton, dialogs helper): real bodies
using System;
using System.Data;
namespace DBAdmin_Oracle
{
	public class SQL_Form_Init : CommonETL.ETL_Form_Init
	{
		public void Sql_Batch_Exec(string driver, IDbConnection connection, string database, string user, string sql, string mode) { Sql_Batch_Exec_Return(driver, connection, database, user, sql, mode); }
		public DataTable ShowObjList(string driver, IDbConnection connection, string objType, string user) { throw new NotImplementedException(); }
		public DataTable UserType(string driver, IDbConnection connection, string user, string tableName) { throw new NotImplementedException(); }
		public string TableScript(string driver, IDbConnection connection, string tableName, string user) { throw new NotImplementedException(); }
		public string EditableObjScript(string driver, IDbConnection connection, string database, string user, string objType, string objName) { throw new NotImplementedException(); }
		public string LoginToUser(string driver, IDbConnection connection, string login, string database) { throw new NotImplementedException(); }
	}
}
