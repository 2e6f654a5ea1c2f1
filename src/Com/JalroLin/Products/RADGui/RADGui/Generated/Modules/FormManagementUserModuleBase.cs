using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;

using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules
{
	/// <summary>Base class for FormManagementUserModule.</summary>
	public abstract class FormManagementUserModuleBase : UserModuleImplementationBase
	{
		/// <summary>appDataHolder for the FormManagementUserModule.</summary>
		protected ApplicationDataHolder appDataHolder;

		/// <summary>dataHolder for this user module</summary>
		protected FormManagementUserModuleDataHolder dataHolder;

		/// <summary>menuProvider for this user module</summary>
		protected FormManagementUserModuleMenuProvider menuProvider;

		/// <summary>Gets the module type name.</summary>
		/// <value></value>
		public override string ID
		{
			// Every module returns a distinct constant ID; two modules sharing one would be
			// indistinguishable by ID.
			get { return "FormManagement"; }
		}

		/// <summary>Gets or sets the ApplicationDataHolder.</summary>
		/// <value>ApplicationDataHolder.</value>
		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			// The holder is forwarded to the menu provider as well; the cast throws
			// InvalidCastException for other IDataHolder types.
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

		/// <summary>Initializes a new instance of the FormManagementUserModulegeneratedBase class.</summary>
		public FormManagementUserModuleBase()
		{
			// Created in the constructor so that the properties and setters can rely on it being
			// non-null.
			this.dataHolder = new FormManagementUserModuleDataHolder();
			// The provider holds a reference back to this module as its parent.
			this.menuProvider = new FormManagementUserModuleMenuProvider(this);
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
