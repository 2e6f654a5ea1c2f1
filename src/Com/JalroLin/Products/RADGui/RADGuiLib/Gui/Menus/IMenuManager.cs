using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus
{
	/// <summary>
	/// Provides a mechanism to add menus into the application menu
	/// </summary>
	public interface IMenuManager
	{
		/// <summary>
		/// Gets a reference to the main menu owned by the GUI
		/// </summary>
		MainMenu RootMenu
		{
			// Read-only: callers add items to this menu but can never replace the instance owned
			// by the GUI. CreateMenu returns the existing root menu for a caption instead of
			// adding a duplicate, and GetSubMenu looks only one level below the given parent.
			get;
		}

		/// <summary>
		/// Creates a menu at the root with the specified caption. If the menu exists, it returns it.
		/// </summary>
		/// <param name="caption">Name to give the menu being created</param>
		/// <returns>Reference to the extended menu</returns>
		ExtendedMenuItem CreateMenu( string caption );

		/// <summary>
		/// Gets a sub menu from the root by its caption
		/// </summary>
		/// <param name="caption">Name of the sub menu we're looking for</param>
		/// <returns>Reference to the extended menu</returns>
		ExtendedMenuItem GetSubMenu( string caption );

		/// <summary>
		/// Gets a sub menu within the specified menu. If found, returns the specified menu item.
		/// </summary>
		/// <param name="parent">Reference to the parent menu where we search for the child</param>
		/// <param name="caption">Name of the sub menu we're looking for</param>
		ExtendedMenuItem GetSubMenu( ExtendedMenuItem parent, string caption );
	}
}
