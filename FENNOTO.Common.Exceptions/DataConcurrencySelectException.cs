/*
 * Builds a fixed user-facing message for a read that found no matching row, naming the table and
 * telling the user to refresh.
 */
using System;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The DataConcurrencySelectException class can be used to present a 
	/// user-friendly message that mentions  that there is a concurrency 
	/// error in the date when they selected the row. 
	/// </summary>
	public class DataConcurrencySelectException : ApplicationException  
	{
		//Fields
		private string _message;


		public override string Message
		{
			get { return _message; }
		}


		public DataConcurrencySelectException(string tableName)
		{
			// With table "Customers" the text begins: Unable to retrieve the requested information
			// from the "Customers" table.
			_message = string.Format("Unable to retrieve the requested information from the \"{0}\" table. " + 
				"Another user may have deleted the record. Refresh the data before attempting the operation" + 
				" again.", tableName);
		}
	}
}
