/*
 * Stand-in for the Enterprise Library 1.x Exception Handling Application Block, which no registry
 * serves: the base of every handler that a policy names in configuration.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
	public abstract class ExceptionHandler
	{
		public abstract void Initialize(ConfigurationView configurationView);

		public abstract Exception HandleException(Exception exception, string policyName, Guid correlationID);
	}
}
