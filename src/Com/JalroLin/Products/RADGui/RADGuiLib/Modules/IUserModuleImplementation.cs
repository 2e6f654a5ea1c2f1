using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Modules
{
	/// <summary>
	/// Blueprint interface for modules
	/// </summary>
	public interface IUserModuleImplementation
	{
		#region Properties
		/// <summary>
		/// Store a reference to the application's data holder
		/// </summary>
		IDataHolder ApplicationDataHolder
		{
			// The host assigns the shared data holder and GUI. A module should not rely on them
			// being set until Setup is called.
			get;
			set;
		}

		/// <summary>
		/// Store a reference to the application's GUI
		/// </summary>
		AppGui Gui
		{
			get;
			set;
		}

		/// <summary>
		/// Gets a reference to the menu provider
		/// </summary>
		IUserModuleMenuProvider MenuProvider
		{
			// Get-only: the module decides its own menu provider and data holder, and the ID is
			// meant to identify it among the loaded modules.
			get;
		}

		/// <summary>
		/// Gets a reference to the module's data holder
		/// </summary>
		IUserModuleDataHolder DataHolder
		{
			get;
		}

		/// <summary>
		/// Gets the ID to give this module
		/// </summary>
		string ID
		{
			get;
		}

		#endregion

		#region Methods
		/// <summary>
		/// Called to initialise the module
		/// </summary>
		void Setup();
		#endregion
	}
}
