/*
 * Groups helpers for an ETL tool: fixed relative paths into the CommonETL and DBCommon folders, a
 * connection test that turns a source type code and its settings into an OLE DB or ODBC connection
 * string, runtime calls to web service or assembly methods through reflection, and conversion
 * between a DataTable and a table/columns/rows XML layout. TableToXml and XmlToTable are paired,
 * so the element and attribute names one writes are the ones the other reads. IsUsed reads the job
 * list and each enabled job's own XML file, located through InitJobObject, to find references to
 * an item. The CommonLib.DataBridge interface declares the factory methods a database provider
 * would supply.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Net;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Collections;
using System.Web.Services.Description;
using Microsoft.CSharp;

namespace CommonLib.DataBridge
{
	/// <summary>
	/// 创建一个抽象工厂接口
	/// </summary>
	public interface AbstractDataFactory
	{
		/// <summary>
		/// Each member returns a System.Data interface, so callers written against this factory
		/// stay independent of the concrete provider an implementation supplies.
		/// </summary>
		IDbConnection CreateConnection();
		IDbConnection CreateConnection(string strConn);
		IDbCommand CreateCommand();	
		IDbDataAdapter CreateDataAdapter();	
		IDbTransaction CreateTransaction(IDbConnection myDbConnection); 
		IDataReader CreateDataReader(IDbCommand myDbCommand);	
		/// <summary>
		/// Name, DbType, direction, size and value are passed together, so one call yields a fully
		/// configured parameter.
		/// </summary>
		IDbDataParameter CreateParameter(
				string paramName, 
				DbType dbType, 
				ParameterDirection direction, 
				int size, 
				object paramValue);
	}
}

namespace CommonLib
{
	/// <summary>
	/// Instance members hold connection settings and the last connection built by CreateConn; the
	/// path, invoke, conversion and IsUsed helpers are static and need no instance.
	/// </summary>
	public class Utility
	{

		private string xmlfile;
		public string Xmlfile
		{
			get { return xmlfile;}
			set { xmlfile = value;}
		}

		private State driver;
		public State Driver 
		{
			get { return driver;}
			set { driver = value;}
		}

		private string server;
		public string Server 
		{
			get { return server;}
			set { server = value;}
		}

		private string database;
		public string Database 
		{
			get { return database;}
			set { database = value;}
		}

		private string user;
		public string User 
		{
			get { return user;}
			set { user = value;}
		}

		private string password;
		public string Password 
		{
			get { return password;}
			set { password = value;}
		}

		/// <summary>
		/// CreateConn replaces this on each call for a database type, and the connection is already
		/// closed when that call returns.
		/// </summary>
		private IDbConnection connection;
		public IDbConnection Connection
		{
			get { return connection;}
			set { connection = value;}
		}

        /// <summary>
        /// Each Init* path is relative and resolves against the process's current directory, three
        /// levels up, so CommonETL and DBCommon must sit in the folder at that depth above where
        /// the program runs.
        /// </summary>
        public static string InitEtlDirectory()
        {
            string etldirectory = "..\\..\\..\\CommonETL";  //此路径与编辑器的相对路径要一致
            return etldirectory;
        }
        public static string InitDBCommonDirectory()
        {
            string dbcommondirectory = "..\\..\\..\\DBCommon"; //此路径与编辑器的相对路径要一致
            return dbcommondirectory;
        }
		public static string InitEtlObject()
		{
			string etlObJect = "..\\..\\..\\CommonETL\\ETLObject.xml";     //此路径与编辑器的相对路径要一致
			return etlObJect;
		}
		/// <summary>
		/// For jobname J1 this gives ..\..\..\CommonETL\Job\J1\J1.xml: each job has its own folder
		/// holding an XML file of the same name, which IsUsed loads.
		/// </summary>
		public static string InitJobObject(string jobname)
		{
			string jobObJect = "..\\..\\..\\CommonETL\\Job\\"+jobname+"\\"+jobname+".xml";    //此路径与编辑器的相对路径要一致
			return jobObJect;
		}
		/// <summary>
		/// Log files go in the job's folder beside its XML; for J1 and run.log the path is
		/// ..\..\..\CommonETL\Job\J1\run.log.
		/// </summary>
		public static string InitLog(string jobname,string logname)
		{
			string log ="..\\..\\..\\CommonETL\\Job\\" +jobname+"\\"+logname;   //此路径与编辑器的相对路径要一致
			return log;
		}

        /// <summary>
        /// dllname is appended as given; no extension or folder is added.
        /// </summary>
        public static string InitDll(string dllname)
        {
            return "..\\..\\..\\CommonETL\\Dll\\" + dllname;
        }
		#region   检验是否可以建立连接
		/// <summary>
		/// Tests a source by opening and then closing a connection: the DbType code, compared
		/// case-insensitively, picks one branch that builds a connection string. The Server,
		/// Database, User and Password parameters hide the properties of the same names, so those
		/// properties are not read here. A null DbType throws at the first ToUpper, and a failing
		/// Open throws out of the method to the caller.
		/// </summary>
		public bool CreateConn(string DbType, string Server, string Database, string User, string Password)
		{
			#region OLEDB_SQL

			if (DbType.ToUpper()=="OLEDB_SQL") //Microsoft OLE DB Provider for SQL Server
			{
				try
				{
					
					string sql = null;
					// Server is the SQL Server host or instance; Database becomes the Initial
					// Catalog.
					sql = "Provider=sqloledb;Data Source="+Server+";Initial Catalog="+Database+";User Id="+User+";Password="+Password+";";
					IDbConnection conn = new System.Data.OleDb.OleDbConnection(sql);
					this.Connection=conn;
					// Open throws when the server rejects the login or cannot be reached, so the
					// false branch below is reached only if Open returns without opening; the same
					// holds in every branch.
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					// This close runs after the return value is fixed, so true means the
					// connection opened, not that it is still open.
					this.Connection.Close();
				}
			}

			#endregion

			#region ODBC_SQL

			if (DbType.ToUpper()=="ODBC_SQL") //Microsoft ODBC for SQL Server
			{
				try
				{
					string sql = null;
					// Same settings as the OLE DB branch, expressed with the SQL Server ODBC
					// driver's Server, Database, Uid and Pwd keywords.
					sql = "Driver={SQL Server};Server="+Server+";Database="+Database+";Uid="+User+";Pwd="+Password+";";
					IDbConnection conn = new System.Data.Odbc.OdbcConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
	
				}
			}

			#endregion

			#region OLEDB_MYSQL

			if (DbType.ToUpper()=="OLEDB_MYSQL") //Microsoft OLE DB Provider for MySql
			{
				try
				{
					string sql = null;
					// The MySQL OLE DB provider takes Database as its Data Source; Server is not
					// used in this branch.
					sql = "Provider=MySQLProv;Data Source="+Database+";User Id="+User+";Password="+Password+";";
					IDbConnection conn = new System.Data.OleDb.OleDbConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
				}
			}

			#endregion

			#region ODBC_MYSQL

			if (DbType.ToUpper()=="ODBC_MYSQL") //Microsoft ODBC for MYSQL
			{
				try
				{
					string sql = null;
					// The port is fixed at 3306; Server supplies only the host. Option 131072 (safe) + 67108864 lets a command run several statements (ETL load scripts).
					sql = @"Driver={mysql odbc 3.51 driver};Server="+Server+";Port=3306;Option=67239936;Database="+Database+";Uid="+User+";Pwd="+Password+";";
					IDbConnection conn = new System.Data.Odbc.OdbcConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
                        System.Windows.Forms.MessageBox.Show("数据源连接失败。");
						return false;
					}
				}
                catch (System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
	
				}
			}

			#endregion

			#region OLEDB_ORACLE

			if (DbType.ToUpper()=="OLEDB_ORACLE") //Microsoft OLE DB Provider for ORACLE
			{
				try
				{
					string sql = null;
					// Database holds the Oracle data source name; Server is not used.
					sql = "Provider=OraOLEDB.Oracle;Data Source="+Database+";User Id="+User+";Password="+Password+";"; //标准
					IDbConnection conn = new System.Data.OleDb.OleDbConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
				}
			}

			#endregion

			#region ODBC_ORACLE

			if (DbType.ToUpper()=="ODBC_ORACLE") //Microsoft ODBC for ORACLE
			{
				try
				{
					string sql = null;
					// The ODBC Oracle driver's Server keyword receives Database, as the OLE DB
					// branch does, so the same settings serve both.
					sql = @"Driver={Microsoft ODBC for Oracle};Server="+Database+";Uid="+User+";Pwd="+Password+";";
					IDbConnection conn = new System.Data.Odbc.OdbcConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
	
				}
			}

			#endregion

			#region OLEDB_ACCESS

			if (DbType.ToUpper()=="OLEDB_ACCESS")//Microsoft OLE DB Provider for Access
			{
				try
				{
					string sql = null;
					// Database is the path of the Access file.
					sql = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Database+";User Id="+User+";Password="+Password+";";
					IDbConnection conn = new System.Data.OleDb.OleDbConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{	
					this.Connection.Close();
				}
			}

			#endregion

			#region ODBC_ACCESS

			if (DbType.ToUpper()=="ODBC_ACCESS")//Microsoft Access ODBC
			{
				try
				{
					string sql = null;
					// Dbq takes the Access file path in ODBC form.
					sql = @"Driver={Microsoft Access Driver (*.mdb)};Dbq="+Database+";Uid="+User+";Pwd="+Password+";";
					IDbConnection conn = new System.Data.Odbc.OdbcConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
	
				}
			}

			#endregion

			#region OLEDB_EXCEL

			if (DbType.ToUpper()=="OLEDB_EXCEL")//Microsoft Excel OLEDB
			{
				try
				{
					string sql = null;
					// Database is the workbook path; HDR=Yes reads the first row as column names
					// and IMEX=1 reads mixed-type columns as text. No user or password is passed.
					sql = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+Database+";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1';";
					IDbConnection conn = new System.Data.OleDb.OleDbConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
				}
			}

			#endregion

			#region ODBC_EXCEL   
			//连接方式不可完全对应
			if (DbType.ToUpper()=="ODBC_EXCEL")//Microsoft Excel ODBC
			{
				
				try
				{
					string sql = null; 
					// Only the workbook path is passed; User and Password are ignored in this
					// branch.
					sql = "Driver={Microsoft Excel Driver (*.xls)};DriverId=790;Dbq="+Database+";";
					IDbConnection conn = new System.Data.Odbc.OdbcConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
				}
				
			}

			#endregion
			
			#region 通用UDL文件

			if (DbType.ToUpper()=="UDL")//General UDL
			{
				try
				{
					string sql = null; 
					// Database is the path of a .udl file; File Name makes the OLE DB layer read
					// the full connection settings from that file.
					sql = "File Name="+Database+";";
					IDbConnection conn = new System.Data.OleDb.OleDbConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
				}
			}

			#endregion

			#region 只检查文件的存在与否
			// File sources are not opened: the result is only whether the path in Database exists,
			// so a malformed file still gives true.
			if (DbType.ToUpper()=="TXT" || DbType.ToUpper()=="XML"    || DbType.ToUpper()=="CSV")
			{
				
				try
				{
					string sql = null;
					sql = Database;
					if(File.Exists(sql))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.Odbc.OdbcException)
				{
					throw;
				}
				finally
				{
					// No connection is made for file types, so this only closes one left by an
					// earlier call, if any.
					if (this.Connection != null)
					{
						this.Connection.Close();
					}
				}
				
			}
			#endregion			

			#region //SYSDSN-字串模式
			if (DbType.ToUpper()=="SYSDSN")
			{
				try
				{
					string sql = null;
					// Server carries the name of a system DSN; driver and database come from that
					// DSN's ODBC configuration.
					sql = "DSN="+Server+";Uid="+User+";Pwd="+Password+";"; 
					IDbConnection conn = new System.Data.Odbc.OdbcConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
				}
			
			}

			#endregion

			#region //FILEDSN-字串模式
			if (DbType.ToUpper()=="FILEDSN")
			{
				try
				{
					string sql = null; 
					// Database carries the path of a .dsn file.
					sql = "FILEDSN="+Database+";Uid="+User+";Pwd="+Password+";";
					IDbConnection conn = new System.Data.Odbc.OdbcConnection(sql);
					this.Connection=conn;
					this.Connection.Open();
					if(this.Connection.State == ConnectionState.Open)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				catch(System.Data.OleDb.OleDbException)
				{
					throw;
				}
				finally
				{
					this.Connection.Close();
				}
			
			}

			#endregion
			// Codes with no branch land here, among them StatesFrom entries such as OLEDB_OLAP,
			// OLEDB_DB2, ODBC_SYBASE, ODBC_IMFORMIX, OLEDB_FOXPRO, ODBC_FOXPRO and ODBC_PERVASIVE.
			return false;
		}
		#endregion

        #region   Web/Dll动态调用
        /// <summary>
        /// Builds a SOAP client proxy at runtime: it downloads the WSDL, generates proxy code with
        /// ServiceDescriptionImporter, compiles it in memory, creates an instance of the class
        /// named webname and invokes methodname with parasobj. Each call repeats the download and
        /// the compilation.
        /// </summary>
        public static object WebServiceInvoke(string url, string webname, string methodname, object[] parasobj)
        {
            try
            {

                WebClient wc = new WebClient();
                // ?WSDL is appended directly, so url must be the service address without a query
                // string.
                Stream stream = wc.OpenRead(url + "?WSDL");
                ServiceDescription description = System.Web.Services.Description.ServiceDescription.Read(stream);
                ServiceDescriptionImporter importer = new System.Web.Services.Description.ServiceDescriptionImporter();
                importer.ProtocolName = "Soap";
                importer.Style = System.Web.Services.Description.ServiceDescriptionImportStyle.Client;

                importer.AddServiceDescription(description, null, null);

                // The CodeNamespace has no name, so the generated classes land in the global
                // namespace and webname is the bare class name with no namespace prefix.
                CodeNamespace cn = new CodeNamespace();
                CodeCompileUnit cu = new CodeCompileUnit();
                cu.Namespaces.Add(cn);
                importer.Import(cn, cu);
                Microsoft.CSharp.CSharpCodeProvider csc = new CSharpCodeProvider();
                ICodeCompiler icc = csc.CreateCompiler();
                //设定编译参数
                System.CodeDom.Compiler.CompilerParameters cplist = new System.CodeDom.Compiler.CompilerParameters();
                cplist.GenerateExecutable = false;
                // In-memory output writes no assembly file; the referenced assemblies are the ones
                // the generated proxy code depends on.
                cplist.GenerateInMemory = true;
                cplist.ReferencedAssemblies.Add("System.dll");
                cplist.ReferencedAssemblies.Add("System.Xml.dll");
                cplist.ReferencedAssemblies.Add("System.Web.Services.dll");
                cplist.ReferencedAssemblies.Add("System.Data.dll");
                //编译代理类
                System.CodeDom.Compiler.CompilerResults cr = icc.CompileAssemblyFromDom(cplist, cu);
                // When compilation fails the errors in cr are not reported, and the method falls
                // through to return null.
                if (!cr.Errors.HasErrors)
                {
                    System.Reflection.Assembly assembly = cr.CompiledAssembly;
                    Type obj = assembly.GetType(webname);
                    object obj1 = Activator.CreateInstance(obj);

                    // GetMethod needs the exact name and finds only public methods; an overloaded
                    // name throws AmbiguousMatchException. parasobj must match the method's
                    // parameters in count, order and type.
                    System.Reflection.MethodInfo mi = obj.GetMethod(methodname);

                    //invoke
                    return mi.Invoke(obj1, parasobj);
                }
            }
            catch(Exception)
            {
                throw;
            }
            return null;
        }

        /// <summary>
        /// Loads the assembly at lpFileName and scans its types for one whose namespace and simple
        /// name equal Namespace and ClassName; for a match that has a public method lpProcName, a
        /// new instance is built with the parameterless constructor and the method is invoked with
        /// ObjArray_Parameter. No instance is kept between calls.
        /// </summary>
        public static object DllInvoke(string lpFileName, string Namespace, string ClassName, string lpProcName, object[] ObjArray_Parameter)
        {
            try
            {
                Assembly dllassembly = Assembly.LoadFrom(lpFileName);
                System.Type[] types = dllassembly.GetTypes();
                
                foreach (Type t in types)
                {
                    // A matching type without the method shows a message and the scan continues;
                    // when nothing is invoked the result is null, so null may also be a genuine
                    // return value.
                    if (t.Namespace == Namespace && t.Name == ClassName)
                    {
                        MethodInfo mi = t.GetMethod(lpProcName);
                        if (mi != null)
                        {
                            object obj1 = Activator.CreateInstance(t);
                            return mi.Invoke(obj1, ObjArray_Parameter);

                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(" 动态链接库装载出错 !");
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return null;

        }
        #endregion

		#region  数据集与XML相互转换

        /// <summary>
        /// 将一个Table以XML形式返回
        /// </summary>
        /// <param name="dt">源DataTable</param>
        /// <returns>Table的XML</returns>
		public static XmlDocument TableToXml(DataTable dt)
		{
			try  
			{
                //begin xml
                XmlDocument doc = new XmlDocument();
                // The declaration names gb2312; it is the encoding XmlDocument.Save uses when
                // writing out, and it does not change the in-memory text.
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "gb2312", "yes"));

                //begin table
                XmlElement tableElem = doc.CreateElement("table");
                // For a table T with one column id and one row the result is table name=T, then
                // columns holding col name=id with its settings, then rows rowid=0 holding col
                // name=id value=1.
                tableElem.SetAttribute("name", dt.TableName);
                doc.AppendChild(tableElem);

                XmlElement col;
                XmlElement cols = doc.CreateElement("columns");
                foreach (DataColumn dc in dt.Columns)
                {
                    //begin one column
                    col = doc.CreateElement("col");
                    col.SetAttribute("name", dc.ColumnName.ToString());
                    // DataType is written as its full name, such as System.Int32, for Type.GetType
                    // in XmlToTable; MaxLength is -1 for a column without a limit.
                    col.SetAttribute("datatype", dc.DataType.ToString());
                    col.SetAttribute("leng", dc.MaxLength.ToString());
                    col.SetAttribute("isnull", dc.AllowDBNull.ToString().ToLower());
                    // DefaultValue is DBNull unless set, and DBNull writes as an empty string,
                    // which XmlToTable reads back as no default.
                    col.SetAttribute("default", dc.DefaultValue.ToString());
                    col.SetAttribute("unique", dc.Unique.ToString().ToLower());
                    col.SetAttribute("primarykey", "false");  //暂时设为false,再判断是否是主键
                    // Every column starts at false and is switched to true when its name appears
                    // in the table's primary key.
                    foreach (DataColumn keycol in dt.PrimaryKey)
                    {
                        if (keycol.ColumnName == dc.ColumnName)
                            col.Attributes["primarykey"].Value = "true";
                    }

                    cols.AppendChild(col);   //加入进单个的列之中
                    //end one column
                }
                tableElem.AppendChild(cols); //加入进XML文件中

                //begin Row
                XmlElement rows;
                XmlElement row;
                // rowid counts rows from 0 in table order; XmlToTable restores rows by their
                // position in the document.
                int rowid = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    rows = doc.CreateElement("rows");
                    rows.SetAttribute("rowid", rowid.ToString());
                    tableElem.AppendChild(rows);

                    rowid++;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        row = doc.CreateElement("col");
                        row.SetAttribute("name", dc.ColumnName.ToString());
                        // Every value goes through ToString, so DBNull becomes an empty string and
                        // a DateTime takes the current culture's format.
                        row.SetAttribute("value", dr[dc].ToString());
                        rows.AppendChild(row);
                    }
                    tableElem.AppendChild(rows); //一行完后加入      
                }
                //end Row

                return doc;
			}
			catch
			{
				throw;
			}


		}

        /// <summary>
        /// 数据集转换成XML,再以数组形式返回
        /// </summary>
        /// <param name="ds"></param>
        /// <returns>返回与table顺序一致的数组</returns>
		public static ArrayList TableSetToXmlArrayList(DataSet ds)
		{
			try
			{
				ArrayList xmlarraylist = new ArrayList();
				foreach (DataTable dt in ds.Tables)
				{
					// Tables are converted one by one in DataSet order, so index n of the list is
					// the XML of ds.Tables[n]; relations between tables are not written.
					xmlarraylist.Add(TableToXml(dt));
				}
				return xmlarraylist;
			}
			catch
			{
				throw;
			}
			finally
			{
				
			}
		}


        /// <summary>
        /// 将XML转换成DataTable
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static DataTable XmlToTable(XmlDocument doc)
        {
            try
            {
                DataTable dtArticle = new DataTable();
                // The root must be a table element with a name attribute, as TableToXml writes;
                // otherwise SelectSingleNode returns null and the attribute access throws.
                dtArticle.TableName = doc.SelectSingleNode("table").Attributes["name"].Value;
                DataColumn dc;
                
                //表格数据列
                foreach (XmlNode xn in doc.SelectNodes("table/columns/col")) 
                {
                    dc = new DataColumn();
                    dc.ColumnName = xn.Attributes["name"].Value;
                    // Type.GetType resolves the full name written by TableToXml, such as
                    // System.Int32.
                    dc.DataType = Type.GetType(xn.Attributes["datatype"].Value);
                    dc.MaxLength = int.Parse(xn.Attributes["leng"].Value);
                    dc.AllowDBNull = Convert.ToBoolean(xn.Attributes["isnull"].Value);
                    // An empty default attribute means none was set; a non-empty one is assigned
                    // as a string and the column converts it to its DataType.
                    if (xn.Attributes["default"].Value != "")
                    {
                        dc.DefaultValue = xn.Attributes["default"].Value;
                    }
                    dc.Unique = Convert.ToBoolean(xn.Attributes["unique"].Value);
                    dtArticle.Columns.Add(dc);
                }

                //添加表格数据行-一共response=doc.SelectNodes("table/rows").Count行，每行一共response=doc.SelectNodes("table/rows")[0].SelectNodes("col").Count个元素
                int i;
                int j;
                DataRow dr;
                // Values are matched to columns by position, not by the "name" attribute, so the
                // "col" children of each "rows" element must follow the order of the
                // "table/columns/col" list. Each value is assigned as a string and the DataTable
                // converts it to the column's DataType; an empty value of a column that is not a
                // string is null, as TableToXml writes a null.
                for (i=0;i< doc.SelectNodes("table/rows").Count;i++) 
                {
                    dr = dtArticle.NewRow();
                    // The col count is taken per row, so a row with fewer values than columns
                    // keeps the defaults NewRow put in the rest, and a row with more throws on the
                    // extra index.
                    for(j=0;j< doc.SelectNodes("table/rows")[i].SelectNodes("col").Count;j++){
                        string value = doc.SelectNodes("table/rows")[i].SelectNodes("col")[j].Attributes["value"].Value;
                        dr[j] = value == "" && dtArticle.Columns[j].DataType != typeof(string) ? (object)DBNull.Value : value;
                    }
                    dtArticle.Rows.Add(dr);
                }
                
                return dtArticle;
            }
            catch
            {
                throw;
            }
            finally
            { }
        }

		#endregion

		#region 检验对象是否被引用

		/// <summary>
		/// Returns false as soon as the item is found in use and true when no use is found. For
		/// JOB, the item is the jobItem named name in xmldoc, and false means its status is 启用. For
		/// SOURCE, WEB and DLL, every enabled job's XML file is loaded and its shapes are searched
		/// for id; any other type goes through the same loop, matches nothing and returns true.
		/// </summary>
		public static bool IsUsed(string type, string id, string name, XmlDocument xmldoc) 
		{
			if(type.ToUpper().ToString()=="JOB")
			{
				// The name must match a jobItem under root/job; a jobItem whose status is anything
				// other than 启用 falls through to true.
				XmlNode jobitem = xmldoc.SelectSingleNode("root/job/jobItem[@name='"+name+"']");
				if(jobitem.Attributes["status"].Value=="启用")
				{
					return false;
				}			
			}
			else
			{
				XmlNodeList xnl = xmldoc.SelectNodes("root/job/jobItem[@status='启用']");
				foreach(XmlNode xn in xnl)
				{
					string name1 = xn.Attributes["name"].Value;
                    XmlDocument newxmldoc = new XmlDocument();
					// A job listed as enabled whose file is missing is skipped, since
					// InitJobObject only builds the path.
					if(System.IO.File.Exists(Utility.InitJobObject(name1)))
					{
						newxmldoc.Load(Utility.InitJobObject(name1));
						// GetElementsByTagName finds shape elements at any depth in the job file.
						XmlNodeList shapexnl = newxmldoc.GetElementsByTagName("shape");
						foreach(XmlNode jobxn in shapexnl)
						{
							if(type.ToUpper().ToString()=="SOURCE")
							{
								// For SOURCE, only shapes of type 0 or 6 are compared, through the
								// rid attribute of their source child.
								if(jobxn.Attributes["type"].Value=="0"||jobxn.Attributes["type"].Value=="6")
								{
									if(jobxn.SelectSingleNode("source").Attributes["rid"].Value==id)
									{
										return false;
									}
								}
							}
							else if(type.ToUpper().ToString()=="WEB")
							{
								// For WEB, shapes of type 3 are compared through the webrid
								// attribute of their method child.
								if(jobxn.Attributes["type"].Value=="3")
								{
									if(jobxn.SelectSingleNode("method").Attributes["webrid"].Value==id)
									{
										return false;
									}
								}
							}
							else if(type.ToUpper().ToString()=="DLL")
							{
								// For DLL, shapes of type 4 are compared through the same
								// method/webrid attribute used for WEB.
								if(jobxn.Attributes["type"].Value=="4")
								{
									if(jobxn.SelectSingleNode("method").Attributes["webrid"].Value==id)
									{
										return false;
									}						
								}
							}
						}
					}
				}
			}
			return true;
		}
		#endregion
		
		//枚举状态变量 
		public State[] StatesFrom  =  new State[] { 
		new State("OLEDB_SQL", " Microsoft OLE DB Provider for SQL Server"), 
		new State("ODBC_SQL", " Microsoft ODBC for SQL Server"), 
		new State("OLEDB_OLAP", " Microsoft OLE DB Provider for OLAP Services"), 
		new State("OLEDB_ORACLE", " Microsoft OLE DB Provider for Oracle"), 
		new State("ODBC_ORACLE", " Microsoft ODBC for Oracle"), 
		new State("OLEDB_DB2", " Microsoft OLE DB Provider for DB2"), 
		new State("OLEDB_ACCESS", " Microsoft OLE DB Provider for Access"), 
		new State("ODBC_ACCESS", " Microsoft ODBC for Access"), 
		new State("OLEDB_EXCEL", " Microsoft OLE DB Provider for Excel"), 
		new State("ODBC_EXCEL", " Microsoft ODBC for Excel"), 
		new State("ODBC_SYBASE", " Microsoft ODBC for Sybase"), 
		new State("ODBC_IMFORMIX", " Microsoft ODBC for Informix"), 
		new State("OLEDB_FOXPRO", " Microsoft OLE DB Provider for Foxpro"), 
		new State("ODBC_FOXPRO", " Microsoft ODBC for Foxpro"), 
		new State("OLEDB_MYSQL", " Microsoft OLE DB Provider for Mysql"), 
		new State("ODBC_MYSQL", " Microsoft ODBC for Mysql"), 
		new State("ODBC_PERVASIVE", " Microsoft ODBC for Pervasive"), 
		new State("UDL", " 通用数据链接文件(*.udl)"), 
		new State("XML", " XML数据文件(*.xml)"), 
		new State("TXT", " TXT数据文件(*.txt)"), 
		new State("CSV", " CSV数据文件(*.csv)"), 
		new State("SYSDSN", " 其它(ODBC系统数据源)"), 
		new State("FILEDSN", " 其它(ODBC文件数据源)")
		};
	}
}
