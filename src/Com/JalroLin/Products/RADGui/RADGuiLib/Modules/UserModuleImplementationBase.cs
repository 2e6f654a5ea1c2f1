/*
 * Gives user modules a GUI and a resource loader, both set from outside, and leaves their ID, data
 * holders, menu provider and setup to subclasses.
 */
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Modules
{
	/// <summary>
	/// Base class for user module implementations.
	/// </summary>
	public abstract class UserModuleImplementationBase : IUserModuleImplementation
	{
		private AppGui gui;
		private ResourceLoader resourceLoader;

		/// <summary>
		/// Set this before constructing a UserModuleMenuProviderBase with this module as parent,
		/// because that constructor copies Gui once and keeps the value it finds then.
		/// </summary>
		public AppGui Gui
		{
			set { gui = value; }
			get { return gui; }
		}

		public ResourceLoader ResourceLoader
		{
			set { resourceLoader = value; }
			get { return resourceLoader; }
		}

		#region Abstract Methods
		public abstract string ID { get; }
		public abstract IDataHolder ApplicationDataHolder { get; set; }
		public abstract IUserModuleMenuProvider MenuProvider { get; }
		public abstract IUserModuleDataHolder DataHolder { get; }
		public abstract void SetupMenus(IMenuManager menuManager);
		public abstract void Setup();
		#endregion
	}
}
