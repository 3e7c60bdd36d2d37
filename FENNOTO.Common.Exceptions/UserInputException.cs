/*
 * Carries a validation message meant for the user, optionally paired with the name of the field
 * that failed, while the overloads taking an inner exception keep the underlying cause attached.
 */
using System;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The UserInputException class can be used to present a user friendly
	/// validation message within an application. A field name can be stored
	/// with the message to identify the offending control.
	/// </summary>
	public class UserInputException : ApplicationException
	{
		//Fields
		private string _fieldName;


		public string FieldName
		{
			get { return _fieldName; }
		}


		//Constructors
		public UserInputException()
		{
		}

		public UserInputException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Overloads without a field name leave the private field null.
		/// </summary>
		public UserInputException(string message, string fieldName)
			: base(message)
		{
			_fieldName = fieldName;
		}

        public UserInputException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public UserInputException(string message, string fieldName, Exception inner)
            : base(message, inner)
        {
            _fieldName = fieldName;
        }
	}
}
