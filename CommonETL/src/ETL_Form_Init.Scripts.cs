using System;
using System.Xml;

namespace CommonETL
{
	public partial class ETL_Form_Init
	{
		/// <summary>
		/// 建表语句: CREATE TABLE for the table XML of Utility.TableToXml, with the .NET column
		/// types mapped to dbType's, followed by the INSERTs of its rows.
		/// </summary>
		public string XmlScript(XmlDocument tableXml, string dbType)
		{
			string columns="";
			string keys="";
			foreach(XmlElement col in tableXml.SelectNodes("table/columns/col"))
			{
				string type=col.GetAttribute("datatype");
				columns+=(columns==""?"":",")+"\r\n\t"+col.GetAttribute("name")+" "+ColumnType(type,int.Parse(col.GetAttribute("leng")),dbType)
					+(col.GetAttribute("default")==""?"":" default "+Literal(col.GetAttribute("default"),type,dbType))
					+(col.GetAttribute("isnull")=="false"?" not null":"")
					+(col.GetAttribute("unique")=="true"?" unique":"");
				if(col.GetAttribute("primarykey")=="true")
					keys+=(keys==""?"":",")+col.GetAttribute("name");
			}
			if(keys!="")
				columns+=",\r\n\tprimary key ("+keys+")";
			return "create table "+tableXml.SelectSingleNode("table").Attributes["name"].Value+" ("+columns+"\r\n);\r\n"+XmlDataScript(tableXml,dbType);
		}

		/// <summary>
		/// 数据插入语句: one INSERT per rows element into table@name.
		/// </summary>
		public string XmlDataScript(XmlDocument tableXml, string dbType)
		{
			string table=tableXml.SelectSingleNode("table").Attributes["name"].Value;
			XmlNodeList columns=tableXml.SelectNodes("table/columns/col");
			string script="";
			foreach(XmlNode row in tableXml.SelectNodes("table/rows"))
			{
				string names="";
				string values="";
				// Values follow the order of table/columns/col, as in Utility.XmlToTable.
				XmlNodeList cols=row.SelectNodes("col");
				for(int j=0;j<cols.Count;j++)
				{
					names+=(j==0?"":",")+cols[j].Attributes["name"].Value;
					values+=(j==0?"":",")+Literal(cols[j].Attributes["value"].Value,columns[j].Attributes["datatype"].Value,dbType);
				}
				script+="insert into "+table+" ("+names+") values ("+values+");\r\n";
			}
			return script;
		}

		/// <summary>
		/// Column type for a .NET type name; the families are SQL Server (default), MySQL, Oracle
		/// and Access/Excel.
		/// </summary>
		private static string ColumnType(string datatype, int leng, string dbType)
		{
			int db=Family(dbType);
			switch(datatype)
			{
				case "System.Boolean": return new string[]{"bit","tinyint(1)","number(1)","bit"}[db];
				case "System.Byte": return new string[]{"tinyint","tinyint unsigned","number(3)","byte"}[db];
				case "System.Int16": return new string[]{"smallint","smallint","number(5)","smallint"}[db];
				case "System.Int32": return new string[]{"int","int","number(10)","integer"}[db];
				case "System.Int64": return new string[]{"bigint","bigint","number(19)","decimal(19,0)"}[db];
				case "System.Single": return new string[]{"real","float","binary_float","real"}[db];
				case "System.Double": return new string[]{"float","double","binary_double","float"}[db];
				case "System.Decimal": return new string[]{"decimal(28,8)","decimal(28,8)","number","decimal(28,8)"}[db];
				case "System.DateTime": return new string[]{"datetime","datetime","date","datetime"}[db];
				case "System.Guid": return new string[]{"uniqueidentifier","char(36)","char(36)","guid"}[db];
			}
			// Strings and all other types are kept as text; without a known length as long text.
			if(leng>0)
				return new string[]{"varchar(","varchar(","varchar2(","text("}[db]+leng+")";
			return new string[]{"text","text","clob","memo"}[db];
		}

		/// <summary>
		/// SQL literal of a value written by TableToXml: an empty non-string value is null.
		/// </summary>
		private static string Literal(string value, string datatype, string dbType)
		{
			if(value==""&&datatype!="System.String")
				return "null";
			if(datatype=="System.Boolean")
				return value.ToLower()=="true"?"1":"0";
			if(datatype=="System.DateTime")
			{
				string date=DateTime.Parse(value).ToString("yyyy-MM-dd HH:mm:ss");
				return Family(dbType)==2?"to_date('"+date+"','yyyy-mm-dd hh24:mi:ss')":"'"+date+"'";
			}
			if(Family(dbType)==1)
				value=value.Replace("\\","\\\\");
			return "'"+value.Replace("'","''")+"'";
		}

		private static int Family(string dbType)
		{
			string type=dbType.ToUpper();
			if(type.EndsWith("MYSQL"))
				return 1;
			if(type.EndsWith("ORACLE"))
				return 2;
			if(type.EndsWith("ACCESS")||type.EndsWith("EXCEL"))
				return 3;
			return 0;
		}
	}
}
