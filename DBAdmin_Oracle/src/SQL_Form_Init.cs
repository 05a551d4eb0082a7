using System;
using System.Data;
namespace DBAdmin_Oracle
{
	/// <summary>
	/// 数据操作: the shared core of CommonETL plus the SQL Server catalogue queries of the admin dialogs.
	/// </summary>
	public class SQL_Form_Init : CommonETL.ETL_Form_Init
	{
		public void Sql_Batch_Exec(string driver, IDbConnection connection, string database, string user, string sql, string mode) { Sql_Batch_Exec_Return(driver, connection, database, user, sql, mode); }

		/// <summary>
		/// Objects of the quoted sysobjects.xtype codes (e.g. 'P','RF','X'): name, owner, 系统/用户.
		/// </summary>
		public DataTable ShowObjList(string driver, IDbConnection connection, string objType, string user)
		{
			return Sql_Select(driver, connection, null, user, "select o.name as name,user_name(o.uid) as owner," +
				"(case when objectproperty(o.id,'IsMSShipped') = 1 then N'系统' else N'用户' end) as type " +
				" from sysobjects o where o.xtype in (" + objType + ") and objectproperty(o.id,'IsDefaultCnst') = 0 order by o.name");
		}

		/// <summary>
		/// User-defined data types in the shape of ShowObjList.
		/// </summary>
		public DataTable UserType(string driver, IDbConnection connection, string user, string tableName)
		{
			DataTable table = Sql_Select(driver, connection, null, user, "select name,user_name(uid) as owner,N'用户' as type from systypes where xusertype > 256 order by name");
			table.TableName = tableName;
			return table;
		}

		/// <summary>
		/// CREATE TABLE script of a table from syscolumns/systypes, ended by GO.
		/// </summary>
		public string TableScript(string driver, IDbConnection connection, string tableName, string user)
		{
			DataTable columns = Sql_Select(driver, connection, null, user, "select c.name,t.name as type,c.prec,c.scale,c.isnullable," +
				"columnproperty(c.id,c.name,'IsIdentity') as isidentity,ident_seed(?) as seed,ident_incr(?) as incr " +
				" from syscolumns c,systypes t where c.id = object_id(?) and c.xusertype = t.xusertype order by c.colid",
				tableName, tableName, tableName);
			string script = "";
			foreach (DataRow row in columns.Rows)
			{
				script = script + (script == "" ? "(" : ",\r") + row["name"] + "   " + TypeText(row["type"].ToString(), row["prec"], row["scale"]) +
					(row["isidentity"].ToString() == "1" ? " IDENTITY(" + row["seed"] + "," + row["incr"] + ")" : "") +
					(row["isnullable"].ToString() == "1" ? " NULL" : " NOT NULL");
			}
			return "CREATE   TABLE   " + tableName + "\r" + script + ")\rGO\r\r";
		}

		/// <summary>
		/// The creating text of an object: tables as TableScript, 'TYPE' as sp_addtype, the rest from syscomments.
		/// </summary>
		public string EditableObjScript(string driver, IDbConnection connection, string database, string user, string objType, string objName)
		{
			if (objType == "'U'")
				return TableScript(driver, connection, objName, user);
			string script = "";
			if (objType == "'TYPE'")
			{
				foreach (DataRow row in Sql_Select(driver, connection, database, user, "select t.name,b.name as type,t.prec,t.scale,t.allownulls from systypes t,systypes b " +
					" where t.name = ? and t.xusertype > 256 and b.xusertype = t.xtype", objName).Rows)
					script = "exec sp_addtype N'" + row["name"].ToString().Replace("'", "''") + "', N'" + TypeText(row["type"].ToString(), row["prec"], row["scale"]) +
						"', N'" + (Convert.ToBoolean(row["allownulls"]) ? "NULL" : "NOT NULL") + "'";
			}
			else
			{
				foreach (DataRow row in Sql_Select(driver, connection, database, user, "select c.text from syscomments c,sysobjects o where c.id = o.id and o.id = object_id(?) " +
					" and o.xtype in (" + objType + ") order by c.colid", objName).Rows)
					script = script + row[0];
			}
			return script == "" ? "" : script + "\rGO\r\r";
		}

		/// <summary>
		/// The database user that a login is mapped to, e.g. dbo for sa; "" when it has none.
		/// </summary>
		public string LoginToUser(string driver, IDbConnection connection, string login, string database)
		{
			DataTable users = Sql_Select(driver, connection, database, login, "select b.name from master.dbo.syslogins a,sysusers b where a.sid = b.sid and a.name = ?", login);
			return users.Rows.Count > 0 ? users.Rows[0][0].ToString() : "";
		}

		/// <summary>
		/// The local SQL Server's folder (HKLM\SOFTWARE\Microsoft\MSSQLServer\Setup, SQLPath); null where
		/// this machine has no server installed.
		/// </summary>
		public string SqlServerPath()
		{
			using (Microsoft.Win32.RegistryKey setup = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\MSSQLServer\\Setup"))
			{
				object path = setup == null ? null : setup.GetValue("SQLPath");
				return path == null ? null : path.ToString();
			}
		}

		private static string TypeText(string type, object prec, object scale)
		{
			switch (type.ToLower())
			{
				case "char": case "varchar": case "nchar": case "nvarchar": case "binary": case "varbinary":
					return type + "(" + (prec.ToString() == "-1" ? "max" : prec.ToString()) + ")";
				case "decimal": case "numeric":
					return type + "(" + prec + "," + scale + ")";
				default:
					return type;
			}
		}
	}
}
