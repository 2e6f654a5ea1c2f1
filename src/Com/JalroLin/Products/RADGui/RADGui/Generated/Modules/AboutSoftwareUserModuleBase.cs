using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;

using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Menus;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules
{
	/// <summary>Base class for AboutSoftwareUserModule.</summary>
	public abstract class AboutSoftwareUserModuleBase : UserModuleImplementationBase
	{
		/// <summary>appDataHolder for the AboutSoftwareUserModule.</summary>
		protected ApplicationDataHolder appDataHolder;

		/// <summary>dataHolder for this user module</summary>
		protected AboutSoftwareUserModuleDataHolder dataHolder;

		/// <summary>menuProvider for this user module</summary>
		protected AboutSoftwareUserModuleMenuProvider menuProvider;

		/// <summary>Gets the module type name.</summary>
		/// <value></value>
		public override string ID
		{
			// Every module returns a distinct constant ID; two modules sharing one would be
			// indistinguishable by ID.
			get { return "AboutSoftware"; }
		}

		/// <summary>Gets or sets the ApplicationDataHolder.</summary>
		/// <value>ApplicationDataHolder.</value>
		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			// Setting the holder also forwards it to the menu provider, so menu handlers see the
			// same data. This depends on the constructor having already created menuProvider.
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

		/// <summary>Initializes a new instance of the AboutSoftwareUserModulegeneratedBase class.</summary>
		public AboutSoftwareUserModuleBase()
		{
			// Both collaborators are created here, before any setter or SetupMenus call uses them.
			this.dataHolder = new AboutSoftwareUserModuleDataHolder();
			// Passing this lets the provider reach back to the module through Parent.
			this.menuProvider = new AboutSoftwareUserModuleMenuProvider(this);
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
