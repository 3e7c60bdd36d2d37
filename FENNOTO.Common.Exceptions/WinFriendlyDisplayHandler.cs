/*
 * Exception handler for a configured handling policy that shows a fixed, generic error dialog,
 * never revealing the exception's own text, and then passes the exception on unchanged.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The WinFriendlyDisplayHandler class can be used to present a simple,
	/// user friendly message for a Windows interface. Note that the underlying
	/// exception is not displayed.
	/// </summary>
	public class WinFriendlyDisplayHandler : ExceptionHandler
	{
		public WinFriendlyDisplayHandler()
		{
		}

		/// <summary>
		/// Takes no settings from configuration.
		/// </summary>
		public override void Initialize(ConfigurationView configurationView)
		{
		}

		public override Exception HandleException(Exception exception, string policyName, Guid correlationID)
		{
			string message =
				"The application was unable to complete the requested operation. " +
				"If the problem persists, please contact Brightline Software for assistance." + 
				Environment.NewLine; 
			
			MessageBox.Show(message, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Returns the same instance so the next handler or the policy's post-handling action
			// still sees the original exception.
			return exception;
        }
	}
}
