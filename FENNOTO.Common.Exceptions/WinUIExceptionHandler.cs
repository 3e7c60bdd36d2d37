/*
 * Bridges the Windows Forms thread-exception event to the configured handling policy, as
 * ThreadException has the event handler signature for Application.ThreadException. Each UI
 * exception goes to the policy named below, and if that policy asks for a rethrow, or running the
 * policy itself fails, the application exits rather than throwing.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Threading;

namespace FENNOTO.Common.Exceptions
{
    /// <summary>
    /// The WinUIExceptionHandler class can be used to attach to the user
    /// interface thread and handle unhandled exception in the UI layer.
    /// </summary>
    public class WinUIExceptionHandler
    {
        public void ThreadException(object source, ThreadExceptionEventArgs e)
        {
            try
            {
                // The policy name must match the configuration exactly.
                bool rethrow = ExceptionPolicy.HandleException(e.Exception, "Unhandled Exception Policy");

                if (rethrow)
                {
                    Application.Exit();
                }
            }
            catch
            {
                // Reached when the policy call itself throws, and since the bare catch takes every
                // exception type, any such failure ends in this fallback dialog and an exit.
                string errorMsg = "An unexpected exception occured while calling HandleException with policy 'Unhandled Exception Policy'. ";
                errorMsg += "Please check the event log for details about the exception." + Environment.NewLine + Environment.NewLine;

                MessageBox.Show(errorMsg, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Application.Exit();
            }
        }
    }
}
