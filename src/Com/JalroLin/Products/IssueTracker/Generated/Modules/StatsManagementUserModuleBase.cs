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
	/// The base class for user code that overrides the StatsManagement module. Copy this class and put your
	/// custom code in the copied version.
	/// </summary>
	public abstract class StatsManagementUserModuleBase
		: UserModuleImplementationBase
	{
		#region Constructor
		/// <summary>
		/// This instance is passed to the provider so its four handlers can reach the abstract Show
		/// services.
		/// </summary>
		public StatsManagementUserModuleBase()
		{
			dataHolder = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.StatsManagementUserModuleDataHolder();
			// Made before any holder assignment so the setter can forward without a null check.
			menuProvider = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.StatsManagementUserModuleMenuProvider(this);
		}
		#endregion

		#region Member variables

		private ApplicationDataHolder appDataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.StatsManagementUserModuleDataHolder dataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.StatsManagementUserModuleMenuProvider menuProvider;

		#endregion
		#region IUserModuleImplementation implementation
		/// <summary>
		/// This property must return the same value as what is in the .rul
		/// for the corresponding user module definition.
		/// </summary>
		public override string ID
		{
			// Must match the module ID in the definition file.
			get { return "StatsManagement"; }
		}

		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			set
			{
				// The cast rejects any other holder type before the provider is updated.
				appDataHolder = (ApplicationDataHolder) value;
				// Keeps the provider's holder the same as the module's.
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
			// Builds the Open, Fixed, Closed and All items through the provider.
			menuProvider.SetupMenus(menuManager);
		}

		#region Service implementations

		//Action 'ShowOpen'
		/// <summary>
		/// Service implementation for the Action 'ShowOpen'
		/// </summary>
		public abstract void ShowOpenService();

		//Action 'ShowFixed'
		/// <summary>
		/// Service implementation for the Action 'ShowFixed'
		/// </summary>
		public abstract void ShowFixedService();

		//Action 'ShowClosed'
		/// <summary>
		/// Service implementation for the Action 'ShowClosed'
		/// </summary>
		public abstract void ShowClosedService();

		//Action 'ShowAll'
		/// <summary>
		/// Service implementation for the Action 'ShowAll'
		/// </summary>
		public abstract void ShowAllService();

		#endregion
	}
}
