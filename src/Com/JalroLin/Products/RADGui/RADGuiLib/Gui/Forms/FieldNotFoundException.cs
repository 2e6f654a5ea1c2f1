namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	/// <summary>
	/// Thrown when an editor form has no field with the name asked for.
	/// </summary>
	public class FieldNotFoundException : System.ApplicationException
	{
		public FieldNotFoundException(string message) : base(message)
		{
		}
	}
}
