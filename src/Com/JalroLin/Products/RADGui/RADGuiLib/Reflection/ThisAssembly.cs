namespace Com.JalroLin.Products.RADGui.RADGuiLib.Reflection
{
	/// <summary>
	/// Marker type identifying this library's assembly.
	/// </summary>
	public class ThisAssembly : IThisAssembly
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ThisAssembly()
		{
		}
	}
}
