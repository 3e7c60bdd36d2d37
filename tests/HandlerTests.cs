/*
 * Runs ExceptionPolicy with named policies from the test App.config and checks the message box
 * each handler shows and whether the Windows Forms message loop survives. Answer closes the next
 * message box from a timer and records its caption and text. LoopRunsOn runs a form whose Load
 * handler does the work and reports whether a later timer still fired.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENNOTO.Common.Exceptions;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace FENNOTO.Common.Tests
{
	/// <summary>
	/// Runs the handlers through ExceptionPolicy and the policies in this project's App.config.
	/// </summary>
	public class HandlerTests
	{
		[Theory]
		[InlineData("WinExceptionDisplayHandler", "The application was unable to complete the requested operation. See details below.", true)]
		[InlineData("WinFriendlyDisplayHandler", "The application was unable to complete the requested operation. If the problem persists", false)]
		public void DisplayHandlersShowTheirTextAndPassTheExceptionOn(string policyName, string leadIn, bool showsMessage)
		{
			Exception thrown = new Exception("Disk full.");
			string[] box = Answer(DialogResult.OK);
			// ExceptionPolicy throws only through ThrowNewException, and it throws what the last
			// handler returned, so the handlers must pass on the very instance they got.
			Assert.Same(thrown, Assert.Throws<Exception>(() => ExceptionPolicy.HandleException(thrown, policyName)));
			Assert.Equal("Application Error", box[0]);
			Assert.StartsWith(leadIn, box[1]);
			// Only the detailed handler puts the exception's message after a blank line.
			Assert.Equal(showsMessage, box[1].Contains(Environment.NewLine + Environment.NewLine + "Disk full."));
		}

		[Theory]
		[InlineData(DialogResult.OK, true)]
		[InlineData(DialogResult.Cancel, false)]
		public void UnexpectedHandlerEndsTheLoopOnCancelOnly(DialogResult answer, bool loopRunsOn)
		{
			Exception thrown = new Exception("Disk full."), returned = null;
			Answer(answer);
			Assert.Equal(loopRunsOn, LoopRunsOn(delegate
			{
				// The throw is caught here inside Load, so any end of the loop comes from the
				// handler's reaction to the dialog answer.
				returned = Record.Exception(() => ExceptionPolicy.HandleException(thrown, "UnexpectedExceptionHandler"));
			}));
			Assert.Same(thrown, returned);
		}

		/// <summary>
		/// Each row gives the type thrown from Load, a text the box must contain and whether the
		/// loop runs on. For InvalidOperationException the box reports a failure inside
		/// HandleException instead of "Disk full.".
		/// </summary>
		[Theory]
		[InlineData(typeof(ApplicationException), "Disk full.", false)]
		[InlineData(typeof(ArgumentException), "Disk full.", true)]
		[InlineData(typeof(InvalidOperationException), "An unexpected exception occured while calling HandleException", false)]
		public void ThreadExceptionRunsThePolicyOfTheUnhandledException(Type thrownType, string shown, bool loopRunsOn)
		{
			ThreadExceptionEventHandler handler = new WinUIExceptionHandler().ThreadException;
			Application.ThreadException += handler;
			string[] box = Answer(DialogResult.OK);
			try
			{
				// The exception escapes Load and reaches Application.ThreadException.
				Assert.Equal(loopRunsOn, LoopRunsOn(delegate { throw (Exception)Activator.CreateInstance(thrownType, "Disk full."); }));
			}
			finally
			{
				// Application.ThreadException is static, so removing the handler in finally keeps
				// it out of later tests.
				Application.ThreadException -= handler;
			}
			Assert.Contains(shown, box[1]);
		}

		/// <summary>
		/// Answers the next message box from a timer, as Mono shows it, and returns its caption and text.
		/// </summary>
		static string[] Answer(DialogResult result)
		{
			string[] box = new string[2];
			// The timer ticks on the UI thread within the modal box's own loop, so it can find the
			// box among the open forms.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
					{
						// Disposing stops further ticks, so only one box is answered.
						timer.Dispose();
						box[0] = form.Text;
						box[1] = (string)text.GetValue(form);
						// Setting DialogResult closes the modal box with that answer.
						form.DialogResult = result;
						return;
					}
				}
			};
			timer.Start();
			// The array is filled only when the timer finds a box, so callers read it after the
			// code that shows the box has run.
			return box;
		}

		/// <summary>
		/// Runs a form's message loop with load as its Load handler, and tells whether the loop
		/// still ran afterwards.
		/// </summary>
		static bool LoopRunsOn(EventHandler load)
		{
			bool ranOn = false;
			using (Form form = new Form())
			using (Timer later = new Timer { Interval = 300 })
			{
				// If the loop still runs 300 ms after Shown, this sets ranOn and closes the form
				// so Application.Run returns. If the loop ended earlier, it never fires.
				later.Tick += delegate { ranOn = true; form.Close(); };
				form.Shown += delegate { later.Start(); };
				form.Load += load;
				Application.Run(form);
			}
			return ranOn;
		}
	}
}
