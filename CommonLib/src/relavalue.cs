using System.Windows.Forms;
using System.Data.Odbc;

namespace CommonLib
{
	public class relavalue
	{
		private string shapeid="";
		private string shapename="";

		/// <summary>
		/// Holds a shape id and name; both start as empty strings and are replaced by the
		/// constructor arguments, which may be null.
		/// </summary>
		public relavalue(string id,string name)
		{
		   shapeid = id;
		   shapename = name;
		}

		//object id(shapeid) of the shape
		public string Shapeid
		{
			get{return shapeid;}
		}
		//The shape's name
		public string Shapename
		{
			get{return shapename;}
		}
	}

}
