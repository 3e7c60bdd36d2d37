/*
 * Checks the Message, InnerException and FieldName that the library's exception constructors
 * produce, and the values of the StampActions flags. The message tests match substrings, not whole
 * messages.
 */
using System;
using FENNOTO.Common.Exceptions;
using FENNOTO.Common.WinForms.Controls;
using Xunit;

namespace FENNOTO.Common.Tests
{
	public class ExceptionMessageTests
	{
		[Fact]
		public void DeleteMessageNamesTheKeyThenTheTable()
		{
			// The key "42" must come before the table "Orders" in the message.
			Assert.Contains("row \"42\" from the \"Orders\" table", new DataConcurrencyDeleteException("Orders", "42").Message);
		}

		[Fact]
		public void SelectMessageNamesTheTableAndAsksForARefresh()
		{
			string message = new DataConcurrencySelectException("Customers").Message;
			Assert.Contains("from the \"Customers\" table", message);
			// A select conflict's message also tells the user to refresh.
			Assert.Contains("Refresh the data", message);
		}

		[Fact]
		public void UpdateMessageNamesTheTable()
		{
			Assert.Contains("in the \"Orders\" table", new DataConcurrencyUpdateException("Orders").Message);
		}

		[Fact]
		public void ValueAndInputExceptionsCarryMessageInnerAndFieldName()
		{
			Exception inner = new FormatException();
			UnexpectedValueException value = new UnexpectedValueException("bad value", inner);
			UserInputException input = new UserInputException("Enter a name.", "nameTextBox", inner);
			Assert.Equal("bad value", value.Message);
			Assert.Same(inner, value.InnerException);
			Assert.Equal("Enter a name.", input.Message);
			Assert.Same(inner, input.InnerException);
			Assert.Equal("nameTextBox", input.FieldName);
		}

		[Fact]
		public void StampActionsStandOnTheirOwnBits()
		{
			// Each flag takes its own single bit, 1, 2 and 4, so they can be combined with | and
			// tested one by one.
			Assert.Equal(new[] { 1, 2, 4 }, new[] { (int)StampActions.EditedBy, (int)StampActions.DateTime, (int)StampActions.Custom });
		}
	}
}
