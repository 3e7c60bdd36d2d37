/*
 * Signals that a value was invalid, carrying only a message and, optionally, the exception that
 * caused it, and adds no data beyond ApplicationException.
 */
using System;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The UnexpectedValueException class can be used to present a 
	/// validation message and indicate that a value is invalid.
	/// </summary>
	public class UnexpectedValueException : ApplicationException  
	{
		//Constructors
		public UnexpectedValueException()
		{
		}

		public UnexpectedValueException(string message) : base(message)
		{
		}

        public UnexpectedValueException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
