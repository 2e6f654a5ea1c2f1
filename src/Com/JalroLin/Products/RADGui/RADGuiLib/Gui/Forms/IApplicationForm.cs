namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	/// <summary>
	/// A base interface for the application form
	/// </summary>
	public interface IApplicationForm
	{
		/// <summary>
		/// Gets or sets the title of the form
		/// </summary>
		string Text
		{
			// Implementations must expose the form's caption here, so the title can be changed
			// through this contract.
			get;
			set;
		}

		/// <summary>
		/// Closes the form
		/// </summary>
		void Close();
	}
}
