/*
 * Builds a fixed user-facing message naming the table and key of a row that could not be deleted
 * because it no longer exists.
 */
using System;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The DataConcurrencyDeleteException class can be used to present a 
	/// user-friendly message that mentions that there is a concurrency error
	/// in the data when they attempted to delete the row. 
	/// </summary>
	public class DataConcurrencyDeleteException : ApplicationException
	{
		//Fields
		private string _message;


		public override string Message
		{
			get { return _message; }
		}


		public DataConcurrencyDeleteException(string tableName, string primaryKeyValue)
		{
			// Note the argument order, key into {0} and table into {1}, so table "Orders" with key
			// "42" reads: row "42" from the "Orders" table.
			_message = string.Format( "Unable to delete row \"{0}\" from the \"{1}\" table " +
				"because the row does not exists.\nAnother user may have already deleted the " +
				"requested row.", primaryKeyValue, tableName);
		}
	}
}
