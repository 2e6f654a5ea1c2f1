using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Modules
{
	/// <summary>
	/// Base class for the menu providers of user modules.
	/// </summary>
	public abstract class UserModuleMenuProviderBase : IUserModuleMenuProvider
	{
		/// <summary>
		/// Copied from the parent once at construction; a later change to the parent's Gui is not
		/// seen here.
		/// </summary>
		private AppGui gui;
		private IUserModuleImplementation parent;

		public AppGui Gui
		{
			set { gui = value; }
			get { return gui; }
		}

		public IUserModuleImplementation Parent
		{
			set { parent = value; }
			get { return parent; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">the module that owns this menu provider</param>
		public UserModuleMenuProviderBase(IUserModuleImplementation parent)
		{
			this.parent = parent;
			// Reads the parent right away, so parent must be non-null and should already have its
			// Gui assigned, otherwise this stays null.
			this.Gui = Parent.Gui;
		}

		#region Abstract Methods
		public abstract IDataHolder ApplicationDataHolder { get; set; }
		public abstract void SetupMenus(IMenuManager menuManager);
		#endregion
	}
}
