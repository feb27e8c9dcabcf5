// Stand-in for the AdvancedInputFieldPlugin and Stores namespaces, which the scripts import and use nothing from.
namespace AdvancedInputFieldPlugin
{
	/// Placeholder, so that the namespace exists.
	public static class AdvancedInputFieldStandIn
	{
	}
}

namespace Stores
{
	/// Placeholder, so that the namespace exists.
	public static class StoresStandIn
	{
	}
}
