using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace CommonETL
{
	/// <summary>
	/// 数据与XML操作: runs SQL on a login's connection and reads the ETL repository XML
	/// for the trees, lists and attribute pages of the ETL window.
	/// </summary>
	public class ETL_Form_Init
	{
		/// <summary>
		/// The element found by the last FoundNode.
		/// </summary>
		public XmlNode tempNode;

		/// <summary>
		/// Depth-first search of root and its descendants for the element whose type attribute
		/// is the tree Tag; the document root answers to "0".
		/// </summary>
		public void FoundNode(string type, XmlNode root)
		{
			tempNode = null;
			if (type == "0" && root.ParentNode is XmlDocument)
			{
				tempNode = root;
				return;
			}
			Search(type, root);
		}

		private bool Search(string type, XmlNode node)
		{
			if (node.Attributes != null && node.Attributes["type"] != null && node.Attributes["type"].Value == type)
			{
				tempNode = node;
				return true;
			}
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.NodeType == XmlNodeType.Element && Search(type, child))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Opens a closed connection; the provider follows the connection (OleDb or Odbc).
		/// </summary>
		protected static IDbConnection Open(IDbConnection connection)
		{
			if (connection.State != ConnectionState.Open)
				connection.Open();
			return connection;
		}

		protected static IDbDataAdapter Adapter(IDbCommand command)
		{
			if (command is OleDbCommand)
				return new OleDbDataAdapter((OleDbCommand)command);
			return new OdbcDataAdapter((OdbcCommand)command);
		}

		/// <summary>
		/// Runs a query and returns its first result; errors are thrown to the caller.
		/// </summary>
		public DataTable Sql_Select(string driver, IDbConnection connection, string database, string user, string sql)
		{
			IDbCommand command = Open(connection).CreateCommand();
			command.CommandText = sql;
			DataSet ds = new DataSet();
			Adapter(command).Fill(ds);
			return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
		}

		/// <summary>
		/// Runs a non-query script; errors are thrown to the caller.
		/// </summary>
		public int Sql_Exec(string driver, IDbConnection connection, string database, string user, string sql)
		{
			IDbCommand command = Open(connection).CreateCommand();
			command.CommandText = sql;
			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// Runs a script batch by batch (batches split on GO lines, "\r" or "\n" ended) and returns
		/// every result set. Mode "COMMIT": each batch is committed as it runs, as SQL Server needs
		/// for KILL; a failing batch throws and stops the rest.
		/// </summary>
		public DataSet Sql_Batch_Exec_Return(string driver, IDbConnection connection, string database, string user, string sql, string mode)
		{
			Open(connection);
			DataSet ds = new DataSet();
			foreach (string batch in Regex.Split(sql, @"(?:^|[\r\n]+)[ \t]*GO[ \t]*(?=[\r\n]|$)", RegexOptions.IgnoreCase))
			{
				if (batch.Trim().Length == 0)
					continue;
				IDbCommand command = connection.CreateCommand();
				command.CommandText = batch;
				DataSet result = new DataSet();
				Adapter(command).Fill(result);
				foreach (DataTable table in result.Tables)
				{
					DataTable copy = table.Copy();
					copy.TableName = "Table" + ds.Tables.Count;
					ds.Tables.Add(copy);
				}
			}
			return ds;
		}
		// TODO(skeleton, ETL helper): real bodies
		public void FoundObjNodes(TreeNode parent, XmlElement root) { throw new NotImplementedException(); }
		public void FoundTempNodes(TreeNode parent, XmlElement root) { throw new NotImplementedException(); }
		public void FoundPersonalNodes(TreeNode parent, XmlElement root) { throw new NotImplementedException(); }
		public string ShowTempContent(string tag, string path) { throw new NotImplementedException(); }
		public void ObjList_TableStyle(DataGrid grid, string tableName) { throw new NotImplementedException(); }
		public DataTable ShowObjList(XmlDocument doc, string quotedCodes) { throw new NotImplementedException(); }
		public string ObjAttribute(XmlDocument doc, string quotedCode, string name) { throw new NotImplementedException(); }
		public DataTable LogList(XmlDocument doc, string jobName) { throw new NotImplementedException(); }
		public string XmlScript(XmlDocument tableXml, string dbType) { throw new NotImplementedException(); }
		public string XmlDataScript(XmlDocument tableXml, string dbType) { throw new NotImplementedException(); }
		public void WebMethod_TableStyle(DataGrid grid, string tableName) { throw new NotImplementedException(); }
		public void WebPara_TableStyle(DataGrid grid, string tableName) { throw new NotImplementedException(); }
	}
}
