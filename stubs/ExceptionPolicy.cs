/*
 * Stand-in for the Enterprise Library 1.x Exception Handling Application Block, which no registry
 * serves. A program's .config declares the section "exceptionHandling" with the type
 * ExceptionHandlingSectionHandler below and holds its policies there:
 *   <policy name="..."><exception type="System.Exception" postHandlingAction="None">
 *     <handler type="Namespace.Handler, Assembly" /></exception></policy>
 * postHandlingAction is None, NotifyRethrow or ThrowNewException.
 */
using System;
using System.Configuration;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
	public static class ExceptionPolicy
	{
		/// <summary>
		/// Runs the handlers of the entry for the exception's type, or else its nearest base type,
		/// and returns whether the caller should rethrow. An unmatched type is not handled: true.
		/// </summary>
		public static bool HandleException(Exception exceptionToHandle, string policyName)
		{
			XmlNode section = (XmlNode)ConfigurationManager.GetSection("exceptionHandling");
			XmlNode policy = section == null ? null : section.SelectSingleNode("policy[@name='" + policyName + "']");
			if (policy == null)
				throw new ConfigurationErrorsException("The policy '" + policyName + "' is not configured.");

			XmlElement entry = null;
			for (Type type = exceptionToHandle.GetType(); entry == null && type != null; type = type.BaseType)
				entry = (XmlElement)policy.SelectSingleNode("exception[@type='" + type.FullName + "']");
			if (entry == null)
				return true;

			Guid correlationID = Guid.NewGuid();
			Exception exception = exceptionToHandle;
			foreach (XmlElement handlerElement in entry.SelectNodes("handler"))
			{
				ExceptionHandler handler = (ExceptionHandler)Activator.CreateInstance(Type.GetType(handlerElement.GetAttribute("type"), true));
				handler.Initialize(new ConfigurationView());
				exception = handler.HandleException(exception, policyName, correlationID);
			}

			switch (entry.GetAttribute("postHandlingAction"))
			{
				case "None": return false;
				case "NotifyRethrow": return true;
				case "ThrowNewException": throw exception;
				default: throw new ConfigurationErrorsException("Unknown postHandlingAction in policy '" + policyName + "'.");
			}
		}
	}

	/// <summary>
	/// Hands the section's XML to ExceptionPolicy as it stands.
	/// </summary>
	public class ExceptionHandlingSectionHandler : IConfigurationSectionHandler
	{
		public object Create(object parent, object configContext, XmlNode section)
		{
			return section;
		}
	}
}
