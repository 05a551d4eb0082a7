/*
 * Holds a fixed pair of strings, a type and a driver, set only by the constructor and read through
 * Type and Driver; a default State leaves both null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace CommonLib
{
	//State(object)
	public struct State
	{
		string type;
		string driver;
		/// <summary>
		/// init
		/// </summary>
		//type:object c#: Connection;Adapter;DataSet;DataRow(),
		//driver:string c#:MySql.Data.MySqlClient;System.Data.SqRClient;System.Data.OleDb;System.Data.Odbc;System.Data.Dsn;System.Data.FileType;		
		public State(string type, string driver)
		{
			this.type = type;
			this.driver = driver;
		}
		public string Type
		{
			get{return type;}
		}
		public string Driver
		{
			get{return driver;}
		}
	}
}
