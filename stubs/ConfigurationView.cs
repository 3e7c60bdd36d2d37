/*
 * Stand-in for the Enterprise Library 1.x Exception Handling Application Block, which no registry
 * serves: the view of configuration that ExceptionPolicy hands to each handler's Initialize.
 */
namespace Microsoft.Practices.EnterpriseLibrary.Configuration
{
	public class ConfigurationView
	{
	}
}
