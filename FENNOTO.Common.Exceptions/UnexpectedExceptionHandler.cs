/*
 * Policy exception handler that shows an OK/Cancel error dialog and shuts down the Windows Forms
 * message loops when the user picks Cancel. HandleException makes that choice and returns the
 * exception unchanged either way, so later handlers in the chain still run.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace FENNOTO.Common.Exceptions
{
	/// <summary>
	/// The UnexpectedExceptionHandler class can be used to present a Windows 
	/// dialog box to mention that an unexpected error has occurred and provides
	/// the option to cancel the application. If cancel is selected, the UI runtime
	/// is shutdown. Otherwise execution continues.
	/// </summary>
	public class UnexpectedExceptionHandler : ExceptionHandler
	{
		public UnexpectedExceptionHandler()
		{
		}

		public override void Initialize(ConfigurationView configurationView)
		{
		}

		public override Exception HandleException(Exception exception, string policyName, Guid correlationID)
		{
		    DialogResult result = ShowThreadExceptionDialog(exception, correlationID);
			
			if (result == DialogResult.Cancel)
			{
				// Application.Exit only asks the message loops to close once current work
				// finishes, so execution carries on here and the exception is still returned.
				Application.Exit();
			}

			return exception;
		}

        private DialogResult ShowThreadExceptionDialog(Exception e, Guid correlationID)
        {
            string errorMsg =
                "The application encountered an unexpected error and troubleshooting information has been logged." +
                Environment.NewLine +
                "Please contact Brightline Software technical support for assistance if the problem persists.";
            
            errorMsg += Environment.NewLine +
                    Environment.NewLine +
                    "Click OK to continue or Cancel to exit the application." +
                    Environment.NewLine;
            
            // Closing the dialog with Esc or the title-bar close button also yields Cancel, so
            // that exits too.
            return MessageBox.Show(errorMsg, "Application Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
        }
	}
}
