/*
 * Policy exception handler that shows a modal error dialog containing the exception's own message,
 * then passes the exception on unchanged to the rest of the handling chain.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The WinExceptionDisplayHandler class can be used to present a Windows 
	/// dialog box to displays the underlying error message and return the unhandled
	/// exception to the caller.
	/// </summary>
	public class WinExceptionDisplayHandler : ExceptionHandler
	{
		public WinExceptionDisplayHandler()
		{
		}

		public override void Initialize(ConfigurationView configurationView)
		{
		}
 
		public override Exception HandleException(Exception exception, string policyName, Guid correlationID)
		{
			// The text is a fixed lead-in, a blank line, then exception.Message, so a null
			// exception would throw here before any dialog appears.
			string message =
				"The application was unable to complete the requested operation. See details below." +
				Environment.NewLine + Environment.NewLine +
				exception.Message +
				Environment.NewLine; 
			
			MessageBox.Show(message, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return exception;
		}
	}
}
