/*
 * Wraps an IDbConnection with guarded Open and Close calls and an integer state, next to small
 * holder classes that each keep one string for a driver, server, database, DSN, file DSN, user or
 * password. A connection must be assigned through setConnection before Open or Close, or they
 * throw NullReferenceException.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;


namespace CommonLib
{
	public class Connection
	{
		private IDbConnection connection;
		/// <summary>
		/// Only read and written through setState; nothing here ties it to the connection's own
		/// State.
		/// </summary>
		private int state;

		public IDbConnection setConnection
		{
			set {this.connection = value;}
			get {return this.connection;}
		}
	
		public int setState
		{
			set{this.state = value;}
			get{return this.state;}
		}
		
		public void Open()
		{
			// Open runs only from Closed, so an already open or Broken connection is left as is.
			if(this.connection.State == ConnectionState.Closed )
				this.connection.Open();
		}
		
		public void Close()
		{
			// Close runs only when State is exactly Open.
			if(this.connection.State == ConnectionState.Open)
				this.connection.Close();
		}
	}

	public class Driver
	{
		private string driver;
		public string setDriver
		{
			set {this.driver = value;}
			get {return this.driver;}
		}
	}
	public class Server
	{
		private string server;
		public string setServer
		{
			set {this.server = value;}
			get {return this.server;}
		}
	}
	public class Database
	{
		private string database;
		public string setDatabase
		{
			set {this.database = value;}
			get {return this.database;}
		}
	}
	public class Dsn
	{
		private string dsn;
		public string setDsn
		{
			set {this.dsn = value;}
			get {return this.dsn;}
		}
	}
	public class FileDsn
	{
		private string filedsn;
		public string setFileDsn
		{
			set {this.filedsn = value;}
			get {return this.filedsn;}
		}
	}
	public class User
	{
		private string user;
		public string setUser
		{
			set {this.user = value;}
			get {return this.user;}
		}
	}
	public class Password
	{
		private string password;
		public string setPassword
		{
			set {this.password = value;}
			get {return this.password;}
		}
	}
}
