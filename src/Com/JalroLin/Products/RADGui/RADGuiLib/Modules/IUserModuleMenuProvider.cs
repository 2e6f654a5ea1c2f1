using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Modules
{
	/// <summary>
	/// Provides a blueprint for modules to create menus
	/// </summary>
	public interface IUserModuleMenuProvider
	{
		/// <summary>
		/// Sets or gets a reference to the application GUI object
		/// </summary>
		AppGui Gui
		{
			// Settable so the host can hand over the GUI after creating the provider. It is meant
			// to be in place before SetupMenus runs and its menus are attached on load.
			get;
			set;
		}

		/// <summary>
		/// Invoked to create menus that is auto-attached to the application when the module is loaded.
		/// </summary>
		/// <param name="menuManager">Reference to the object providing an accessor to the root menu</param>
		void SetupMenus( IMenuManager menuManager );
	}
}
