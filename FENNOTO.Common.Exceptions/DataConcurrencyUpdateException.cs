/*
 * Builds a fixed user-facing message for an update that failed because the target row was changed
 * or removed by someone else.
 */
using System;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The DataConcurrencyUpdateException class can be used to present a 
	/// user-friendly message that mentions that there is a concurrency error
	/// in the data when they attempted to modifying the row.
	/// </summary>
	public class DataConcurrencyUpdateException : ApplicationException 
	{
		//Fields
		private string _message;


		/// <summary>
		/// Overridden because the constructor never passes text to the base class, which would
		/// otherwise report its generic default message.
		/// </summary>
		public override string Message
		{
			get { return _message; }
		}


		public DataConcurrencyUpdateException(string tableName)
		{
			_message = string.Format("Unable to update the requested information in the \"{0}\" table. " + 
				"Another user may have deleted or updated the record while you were working on it. If " + 
				"the record still exists, you can try entering your changes again.", tableName);
		}
	}
}
