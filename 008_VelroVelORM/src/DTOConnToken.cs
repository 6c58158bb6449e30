/*
 * Holds server, database and credential values and renders them into two connection strings: an
 * Entity Framework style SQL Server string and an OLE DB string for ADO.
 */
using System.Runtime.InteropServices;

namespace VelroVel.ORM
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DTOConnToken : IDTOConnToken
	{
		private string ConnstringTemplate = "data source={0};initial catalog={1};persist security info=True;user id={2};password={3};MultipleActiveResultSets=True;App=EntityFramework";
		private string AdoDbConnStringTemplate = "Provider=SQLOLEDB;Data Source = {0}; Initial Catalog = {1}; Uid={2};Pwd={3}; Persist Security Info=True";

		public string AdodbConnectionString
		{
			get { return string.Format(AdoDbConnStringTemplate, ServerName, DatabaseName, UserName, Password); }
		}

		public string ConnectionString
		{
			// Formatted fresh on every read, so changes to the four properties show up at once; a
			// null property becomes empty text in the result.
			get { return string.Format(ConnstringTemplate, ServerName, DatabaseName, UserName, Password); }
		}

		public string DatabaseName{get; set;}
		public string Password{get; set;}
		public string ServerName{get; set;}
		public string UserName{get; set;}
	}
}
