using Com.JalroLin.Products.RADGui.RADGuiLib.Reflection;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Reflection
{
	/// <summary>Class that represents this user assembly, implements interface IThisAssembly</summary>
	public class ThisAssembly : IThisAssembly
	{
		/// <summary>Empty constructor.</summary>
		public ThisAssembly()
		{
		}

	}
}
