/*
 * An empty IThisAssembly type that Entry uses to find this assembly.
 */
using Com.JalroLin.Products.RADGui.RADGuiLib.Reflection;

namespace Com.JalroLin.Products.IssueTracker.Generated.Reflection
{
	public class ThisAssembly : IThisAssembly
	{
		public ThisAssembly()
		{
		}
	}
}
