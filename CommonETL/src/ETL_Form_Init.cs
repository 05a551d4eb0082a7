using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace CommonETL
{
	/// <summary>
	/// 数据与XML操作: runs SQL on a login's connection and reads the ETL repository XML
	/// for the trees, lists and attribute pages of the ETL window.
	/// </summary>
	public partial class ETL_Form_Init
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
		/// A command on the opened connection, with values as its ? parameters in order.
		/// </summary>
		protected static IDbCommand Command(IDbConnection connection, string sql, object[] values)
		{
			IDbCommand command = Open(connection).CreateCommand();
			command.CommandText = sql;
			foreach (object value in values)
			{
				IDbDataParameter parameter = command.CreateParameter();
				parameter.Value = value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		/// <summary>
		/// Runs a query (values as ? parameters) and returns its first result; errors are thrown to the caller.
		/// </summary>
		public DataTable Sql_Select(string driver, IDbConnection connection, string database, string user, string sql, params object[] values)
		{
			DataSet ds = new DataSet();
			Adapter(Command(connection, sql, values)).Fill(ds);
			return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
		}

		/// <summary>
		/// Runs a non-query script (values as ? parameters); errors are thrown to the caller.
		/// </summary>
		public int Sql_Exec(string driver, IDbConnection connection, string database, string user, string sql, params object[] values)
		{
			return Command(connection, sql, values).ExecuteNonQuery();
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
		/// <summary>
		/// Builds the object tree from ETLObject.xml: a container element gives a node with its
		/// type as Tag and its image; an item (type "1") gets its parent's Tag + ".1" and image,
		/// as the create dialogs do; properties (type "0") give no node.
		/// </summary>
		public void FoundObjNodes(TreeNode parent, XmlElement root)
		{
			foreach (XmlNode child in root.ChildNodes)
			{
				XmlElement element = child as XmlElement;
				if (element == null || element.GetAttribute("type") == "0")
					continue;
				TreeNode node = new TreeNode(element.GetAttribute("name"));
				if (element.GetAttribute("type") == "1")
				{
					node.Tag = parent.Tag.ToString() + ".1";
					node.ImageIndex = parent.ImageIndex;
					node.SelectedImageIndex = parent.SelectedImageIndex;
				}
				else
				{
					node.Tag = element.GetAttribute("type");
					node.ImageIndex = int.Parse(element.GetAttribute("image"));
					node.SelectedImageIndex = node.ImageIndex;
				}
				parent.Nodes.Add(node);
				FoundObjNodes(node, element);
			}
		}

		/// <summary>
		/// Adds one tree node per Node element (Text = name, Tag = type), recursively.
		/// </summary>
		public void FoundTempNodes(TreeNode parent, XmlElement root)
		{
			FoundNodes(parent, root, -1);
		}

		/// <summary>
		/// As FoundTempNodes, with the favourites image.
		/// </summary>
		public void FoundPersonalNodes(TreeNode parent, XmlElement root)
		{
			FoundNodes(parent, root, 16);
		}

		private void FoundNodes(TreeNode parent, XmlElement root, int image)
		{
			foreach (XmlNode child in root.SelectNodes("Node"))
			{
				TreeNode node = new TreeNode(child.Attributes["name"].Value);
				node.Tag = child.Attributes["type"].Value;
				node.ImageIndex = image;
				node.SelectedImageIndex = image;
				parent.Nodes.Add(node);
				FoundNodes(node, (XmlElement)child, image);
			}
		}

		/// <summary>
		/// The content of the Node whose type is tag in the XML file at path; "" for the root.
		/// </summary>
		public string ShowTempContent(string tag, string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			FoundNode(tag, doc.DocumentElement);
			if (tempNode == null || tempNode.Attributes["content"] == null)
				return "";
			return tempNode.Attributes["content"].Value;
		}

		/// <summary>
		/// The repository items of a quoted list of codes: S data sources, J jobs, SF system,
		/// WF Web Service and DLL functions, F all functions.
		/// </summary>
		private static ArrayList ObjItems(XmlDocument doc, string quotedCodes)
		{
			ArrayList items = new ArrayList();
			foreach (string code in quotedCodes.Replace("'", "").Split(','))
			{
				string paths;
				switch (code.Trim().ToUpper())
				{
					case "S": paths = "root/source/sourceItem"; break;
					case "J": paths = "root/job/jobItem"; break;
					case "SF": paths = "root/func/sysfunc/sysfuncItem"; break;
					case "WF": paths = "root/func/webfunc/webfuncItem"; break;
					case "DF": paths = "root/func/dllfunc/dllfuncItem"; break;
					case "F": paths = "root/func/sysfunc/sysfuncItem|root/func/webfunc/webfuncItem|root/func/dllfunc/dllfuncItem"; break;
					default: continue;
				}
				foreach (XmlNode item in doc.SelectNodes(paths))
					items.Add(item);
			}
			return items;
		}

		private static string Attribute(XmlNode node, string name)
		{
			return node.Attributes[name] == null ? "" : node.Attributes[name].Value;
		}

		/// <summary>
		/// Puts a read-only text style with the given columns on the grid.
		/// </summary>
		private static void TableStyle(DataGrid grid, string tableName, params string[] columns)
		{
			DataGridTableStyle style = new DataGridTableStyle();
			style.AlternatingBackColor = Color.Moccasin;
			style.SelectionBackColor = Color.DodgerBlue;
			style.GridLineColor = Color.LightGray;
			style.MappingName = tableName;
			style.ReadOnly = true;
			foreach (string column in columns)
			{
				DataGridTextBoxColumn col = new DataGridTextBoxColumn();
				col.MappingName = column;
				col.HeaderText = column;
				col.NullText = "";
				col.Width = 100;
				col.ReadOnly = true;
				style.GridColumnStyles.Add(col);
			}
			grid.TableStyles.Clear();
			grid.TableStyles.Add(style);
		}

		public void ObjList_TableStyle(DataGrid grid, string tableName)
		{
			TableStyle(grid, tableName, "名称", "类型", "状态", "创建日期", "描述");
		}

		/// <summary>
		/// One row per item of the codes, in a table named "obj" (ObjList_TableStyle).
		/// </summary>
		public DataTable ShowObjList(XmlDocument doc, string quotedCodes)
		{
			DataTable table = new DataTable("obj");
			foreach (string column in new string[] { "名称", "类型", "状态", "创建日期", "描述" })
				table.Columns.Add(column);
			foreach (XmlNode item in ObjItems(doc, quotedCodes))
			{
				XmlNode desc = item.SelectSingleNode("desc");
				table.Rows.Add(new object[] { Attribute(item, "name"),
					Attribute(item, "sourcetype") + Attribute(item, "jobtype") + Attribute(item, "functype"),
					Attribute(item, "status"), Attribute(item, "createdate"),
					desc == null ? Attribute(item, "desc") : desc.InnerText });
			}
			// Under Mono the read-only list grid ends the program when it gets the focus while
			// empty and its list allows new rows.
			table.DefaultView.AllowNew = false;
			return table;
		}

		/// <summary>
		/// The attribute page of the named item: its attributes, then one "label: text" line per
		/// property and one line per method with its parameters.
		/// </summary>
		public string ObjAttribute(XmlDocument doc, string quotedCode, string name)
		{
			foreach (XmlNode item in ObjItems(doc, quotedCode))
			{
				if (Attribute(item, "name") != name)
					continue;
				StringBuilder text = new StringBuilder();
				text.Append("名称: " + name + "\n");
				text.Append("类型: " + Attribute(item, "sourcetype") + Attribute(item, "jobtype") + Attribute(item, "functype") + "\n");
				if (item.Attributes["status"] != null)
					text.Append("状态: " + Attribute(item, "status") + "\n");
				text.Append("创建日期: " + Attribute(item, "createdate") + "\n");
				if (item.Attributes["desc"] != null)
					text.Append("描述: " + Attribute(item, "desc") + "\n");
				foreach (XmlNode property in item.ChildNodes)
				{
					if (property.Name == "logs" || !(property is XmlElement))
						continue;
					if (property.Name != "methods")
					{
						text.Append(Attribute(property, "name") + ": " + property.InnerText + "\n");
						continue;
					}
					text.Append(Attribute(property, "name") + ":\n");
					foreach (XmlNode method in property.SelectNodes("method"))
					{
						ArrayList paras = new ArrayList();
						foreach (XmlNode para in method.SelectNodes("parameter"))
							paras.Add(Attribute(para, "datatype") + " " + Attribute(para, "name"));
						text.Append("    " + Attribute(method, "returntype") + " " + Attribute(method, "name") + "(" + String.Join(", ", (string[])paras.ToArray(typeof(string))) + ")\n");
					}
				}
				return text.ToString();
			}
			return "";
		}

		/// <summary>
		/// The logs of a job: log name, date and status.
		/// </summary>
		public DataTable LogList(XmlDocument doc, string jobName)
		{
			DataTable table = new DataTable("log");
			table.Columns.Add("日志名称");
			table.Columns.Add("生成时间");
			table.Columns.Add("状态");
			foreach (XmlNode job in ObjItems(doc, "'J'"))
			{
				if (Attribute(job, "name") != jobName)
					continue;
				foreach (XmlNode log in job.SelectNodes("logs/log"))
					table.Rows.Add(new object[] { Attribute(log, "name"), Attribute(log, "logdate"), Attribute(log, "status") });
			}
			return table;
		}

		public void WebMethod_TableStyle(DataGrid grid, string tableName)
		{
			TableStyle(grid, tableName, "方法名", "返回类型");
		}

		public void WebPara_TableStyle(DataGrid grid, string tableName)
		{
			TableStyle(grid, tableName, "方法名", "参数名", "参数类型");
		}
	}
}
