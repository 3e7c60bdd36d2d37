/*
 * Example host of the exception library: it attaches WinUIExceptionHandler to
 * Application.ThreadException, and App.config routes "Unhandled Exception Policy" to the handlers.
 */
using System;
using System.Windows.Forms;
using FENNOTO.Common.Exceptions;

namespace FENNOTO.Common.Example
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// Subscribing before Application.Run lets exceptions thrown by the click handlers
			// below go to WinUIExceptionHandler.ThreadException rather than ending the program.
			Application.ThreadException += new WinUIExceptionHandler().ThreadException;

			TextBox tableName = new TextBox { Name = "tableName", Left = 10, Top = 10, Width = 260 };
			Button save = new Button { Text = "Save", Left = 10, Top = 40, Width = 120 };
			Button unexpected = new Button { Text = "Unexpected error", Left = 150, Top = 40, Width = 120 };
			// Save always throws: an empty box gives UserInputException carrying the box's Name,
			// and any other text gives DataConcurrencyUpdateException with that text as the table
			// name.
			save.Click += delegate
			{
				if (tableName.Text.Length == 0)
					throw new UserInputException("Enter the name of a table.", tableName.Name);
				throw new DataConcurrencyUpdateException(tableName.Text);
			};
			// This exception is of a type outside the library's own exceptions.
			unexpected.Click += delegate { throw new InvalidOperationException("Not one of the library's exceptions."); };

			Form form = new Form { Text = "Example", Width = 300, Height = 120 };
			form.Controls.AddRange(new Control[] { tableName, save, unexpected });
			Application.Run(form);
		}
	}
}
