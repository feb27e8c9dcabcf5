// Stand-in for the GoogleARCore namespace, which the scripts import and use nothing from.
namespace GoogleARCore
{
	/// Placeholder, so that the namespace exists.
	public static class ARCoreStandIn
	{
	}
}
