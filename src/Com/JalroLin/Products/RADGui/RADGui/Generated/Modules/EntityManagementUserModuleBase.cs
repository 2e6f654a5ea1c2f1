using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;

using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules
{
	/// <summary>Base class for EntityManagementUserModule.</summary>
	public abstract class EntityManagementUserModuleBase : UserModuleImplementationBase
	{
		/// <summary>appDataHolder for the EntityManagementUserModule.</summary>
		protected ApplicationDataHolder appDataHolder;

		/// <summary>dataHolder for this user module</summary>
		protected EntityManagementUserModuleDataHolder dataHolder;

		/// <summary>menuProvider for this user module</summary>
		protected EntityManagementUserModuleMenuProvider menuProvider;

		/// <summary>Gets the module type name.</summary>
		/// <value></value>
		public override string ID
		{
			// Every module returns a distinct constant ID; two modules sharing one would be
			// indistinguishable by ID.
			get { return "EntityManagement"; }
		}

		/// <summary>Gets or sets the ApplicationDataHolder.</summary>
		/// <value>ApplicationDataHolder.</value>
		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			// The holder is also passed to the menu provider so both share it; menuProvider must
			// already exist when this runs, which the constructor ensures.
			set { appDataHolder = (ApplicationDataHolder)value; menuProvider.ApplicationDataHolder = value; }
		}

		/// <summary>Gets the MenuProvider for this UserModuleImplementation.</summary>
		/// <value></value>
		public override IUserModuleMenuProvider MenuProvider
		{
			// Always returns the instance created in the constructor.
			get { return menuProvider; }
		}

		/// <summary>Gets the DataHolder for this UserModuleImplementation.</summary>
		/// <value></value>
		public override IUserModuleDataHolder DataHolder
		{
			// Always returns the instance created in the constructor.
			get { return dataHolder; }
		}

		/// <summary>Initializes a new instance of the EntityManagementUserModulegeneratedBase class.</summary>
		public EntityManagementUserModuleBase()
		{
			// Created first so that DataHolder is never null after construction.
			this.dataHolder = new EntityManagementUserModuleDataHolder();
			// The provider gets this module as its parent, and its handlers reach the module
			// through it.
			this.menuProvider = new EntityManagementUserModuleMenuProvider(this);
		}

		/// <summary>Invoked by the core so the module may add menus to the IMenuManager.</summary>
		/// <param name="menuManager">MenuManager for user modules to add menus to.</param>
		public override void SetupMenus(IMenuManager menuManager)
		{
			// Menu building is delegated entirely to the provider.
			menuProvider.SetupMenus(menuManager);
		}
	}
}
