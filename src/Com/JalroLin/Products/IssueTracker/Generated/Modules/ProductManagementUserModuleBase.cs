/*
 * Template location: com.jalrolin.radgui/SystemFiles/templates/Entity/UserModules/UserModuleBase.cs.vm
 **/

using System;
using System.Resources;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;

using Com.JalroLin.Products.IssueTracker.Generated.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus;

namespace Com.JalroLin.Products.IssueTracker.Generated.Modules
{
	/// <summary>
	/// The base class for user code that overrides the ProductManagement module. Copy this class and put your
	/// custom code in the copied version.
	/// </summary>
	public abstract class ProductManagementUserModuleBase
		: UserModuleImplementationBase
	{
		#region Constructor
		/// <summary>
		/// Passing this lets the provider cast back to ProductManagementUserModule for Add and
		/// Remove.
		/// </summary>
		public ProductManagementUserModuleBase()
		{
			dataHolder = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.ProductManagementUserModuleDataHolder();
			// The provider exists before any holder is set, so forwarding from the setter never
			// hits null.
			menuProvider = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.ProductManagementUserModuleMenuProvider(this);
		}
		#endregion

		#region Member variables

		private ApplicationDataHolder appDataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.ProductManagementUserModuleDataHolder dataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.ProductManagementUserModuleMenuProvider menuProvider;

		#endregion
		#region IUserModuleImplementation implementation
		/// <summary>
		/// This property must return the same value as what is in the .rul
		/// for the corresponding user module definition.
		/// </summary>
		public override string ID
		{
			// Must match the module ID in the definition file.
			get { return "ProductManagement"; }
		}

		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			set
			{
				// A wrong holder type throws here, so the provider never gets a mismatched holder.
				appDataHolder = (ApplicationDataHolder) value;
				// Required: the provider's Manage handlers read product collections from this
				// holder.
				menuProvider.ApplicationDataHolder = value;
			}
		}

		/// <summary>
		/// Return the menu provider. You normally override this to
		/// return a customized user subclass.
		/// </summary>
		public override IUserModuleMenuProvider MenuProvider
		{
			get { return menuProvider; }
		}

		public override IUserModuleDataHolder DataHolder
		{
			get { return dataHolder; }
		}
		#endregion

		public override void SetupMenus(IMenuManager menuManager)
		{
			// ManageProducts and ManageVersions have no abstract service because the provider
			// handles them itself.
			menuProvider.SetupMenus(menuManager);
		}

		#region Service implementations

		//Action 'AddProduct'
		/// <summary>
		/// Service implementation for the Action 'AddProduct'
		/// </summary>
		public abstract void AddProductService();

		//Action 'RemoveProduct'
		/// <summary>
		/// Service implementation for the Action 'RemoveProduct'
		/// </summary>
		public abstract void RemoveProductService();

		#endregion
	}
}
