using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;

using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules
{
	/// <summary>Base class for GlobalVariableManagementUserModule.</summary>
	public abstract class GlobalVariableManagementUserModuleBase : UserModuleImplementationBase
	{
		/// <summary>appDataHolder for the GlobalVariableManagementUserModule.</summary>
		protected ApplicationDataHolder appDataHolder;

		/// <summary>dataHolder for this user module</summary>
		protected GlobalVariableManagementUserModuleDataHolder dataHolder;

		/// <summary>menuProvider for this user module</summary>
		protected GlobalVariableManagementUserModuleMenuProvider menuProvider;

		/// <summary>Gets the module type name.</summary>
		/// <value></value>
		public override string ID
		{
			// Every module returns a distinct constant ID; two modules sharing one would be
			// indistinguishable by ID.
			get { return "GlobalVariableManagement"; }
		}

		/// <summary>Gets or sets the ApplicationDataHolder.</summary>
		/// <value>ApplicationDataHolder.</value>
		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			// Stores the holder and passes it on to the menu provider, which keeps its own copy of
			// the reference; a non-ApplicationDataHolder value throws InvalidCastException.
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

		/// <summary>Initializes a new instance of the GlobalVariableManagementUserModulegeneratedBase class.</summary>
		public GlobalVariableManagementUserModuleBase()
		{
			// Created in the constructor so it is ready before any use.
			this.dataHolder = new GlobalVariableManagementUserModuleDataHolder();
			// Created after the data holder, with this module passed as its parent.
			this.menuProvider = new GlobalVariableManagementUserModuleMenuProvider(this);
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
