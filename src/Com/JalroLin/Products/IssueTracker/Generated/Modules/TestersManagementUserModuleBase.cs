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
	/// The base class for user code that overrides the TestersManagement module. Copy this class and put your
	/// custom code in the copied version.
	/// </summary>
	public abstract class TestersManagementUserModuleBase
		: UserModuleImplementationBase
	{
		#region Constructor
		/// <summary>
		/// The provider gets this instance so its handlers can call the three tester services.
		/// </summary>
		public TestersManagementUserModuleBase()
		{
			dataHolder = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.TestersManagementUserModuleDataHolder();
			// Created here so the setter below can always forward the holder.
			menuProvider = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.TestersManagementUserModuleMenuProvider(this);
		}
		#endregion

		#region Member variables

		private ApplicationDataHolder appDataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.TestersManagementUserModuleDataHolder dataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.TestersManagementUserModuleMenuProvider menuProvider;

		#endregion
		#region IUserModuleImplementation implementation
		/// <summary>
		/// This property must return the same value as what is in the .rul
		/// for the corresponding user module definition.
		/// </summary>
		public override string ID
		{
			// Must match the module ID in the definition file.
			get { return "TestersManagement"; }
		}

		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			set
			{
				// Throws InvalidCastException for any other holder type, before the provider is
				// updated.
				appDataHolder = (ApplicationDataHolder) value;
				// Forwarded so the module and the provider use one data holder.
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
			// Items are added to the "&Testers" submenu only when this runs.
			menuProvider.SetupMenus(menuManager);
		}

		#region Service implementations

		//Action 'AddTester'
		/// <summary>
		/// Service implementation for the Action 'AddTester'
		/// </summary>
		public abstract void AddTesterService();

		//Action 'RemoveTester'
		/// <summary>
		/// Service implementation for the Action 'RemoveTester'
		/// </summary>
		public abstract void RemoveTesterService();

		//Action 'ManageTesters'
		/// <summary>
		/// Service implementation for the Action 'ManageTesters'
		/// </summary>
		public abstract void ManageTestersService();

		#endregion
	}
}
