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
	/// The base class for user code that overrides the DeveloperManagement module. Copy this class and put your
	/// custom code in the copied version.
	/// </summary>
	public abstract class DeveloperManagementUserModuleBase
		: UserModuleImplementationBase
	{
		#region Constructor
		/// <summary>
		/// The menu provider is given this instance so that its click handlers can call back into
		/// the abstract services.
		/// </summary>
		public DeveloperManagementUserModuleBase()
		{
			dataHolder = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.DeveloperManagementUserModuleDataHolder();
			// Made in the constructor so that the ApplicationDataHolder setter can forward to it
			// without a null check.
			menuProvider = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.DeveloperManagementUserModuleMenuProvider(this);
		}
		#endregion

		#region Member variables

		private ApplicationDataHolder appDataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.DeveloperManagementUserModuleDataHolder dataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.DeveloperManagementUserModuleMenuProvider menuProvider;

		#endregion
		#region IUserModuleImplementation implementation
		/// <summary>
		/// This property must return the same value as what is in the .rul
		/// for the corresponding user module definition.
		/// </summary>
		public override string ID
		{
			// Changing this string breaks the match with the module definition, as the summary
			// above says.
			get { return "DeveloperManagement"; }
		}

		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			set
			{
				// Cast first, so a holder of the wrong type throws before the menu provider sees
				// it.
				appDataHolder = (ApplicationDataHolder) value;
				// The same holder is forwarded so that the menu handlers work on the data the
				// module sees.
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
			// Menus are only built when this is called; the constructor creates the provider but
			// adds no items.
			menuProvider.SetupMenus(menuManager);
		}

		#region Service implementations

		//Action 'AddDeveloper'
		/// <summary>
		/// Service implementation for the Action 'AddDeveloper'
		/// </summary>
		public abstract void AddDeveloperService();

		//Action 'RemoveDeveloper'
		/// <summary>
		/// Service implementation for the Action 'RemoveDeveloper'
		/// </summary>
		public abstract void RemoveDeveloperService();

		#endregion
	}
}
