namespace Com.JalroLin.Products.RADGui.RADGuiLib.Reflection
{
	/// <summary>
	/// Marker interface, implemented by the ThisAssembly type of every assembly.
	/// </summary>
	public interface IThisAssembly
	{
	}
}
