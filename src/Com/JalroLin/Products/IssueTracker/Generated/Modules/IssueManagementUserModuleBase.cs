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
	/// The base class for user code that overrides the IssueManagement module. Copy this class and put your
	/// custom code in the copied version.
	/// </summary>
	public abstract class IssueManagementUserModuleBase
		: UserModuleImplementationBase
	{
		#region Constructor
		/// <summary>
		/// This instance is passed to the provider so its handlers can call the three abstract
		/// services.
		/// </summary>
		public IssueManagementUserModuleBase()
		{
			dataHolder = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.IssueManagementUserModuleDataHolder();
			// Created here so the holder setter can always forward to it.
			menuProvider = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.IssueManagementUserModuleMenuProvider(this);
		}
		#endregion

		#region Member variables

		private ApplicationDataHolder appDataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.IssueManagementUserModuleDataHolder dataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.IssueManagementUserModuleMenuProvider menuProvider;

		#endregion
		#region IUserModuleImplementation implementation
		/// <summary>
		/// This property must return the same value as what is in the .rul
		/// for the corresponding user module definition.
		/// </summary>
		public override string ID
		{
			// Must match the module ID in the definition file.
			get { return "IssueManagement"; }
		}

		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			set
			{
				// Fails with InvalidCastException for any other holder type, before the provider
				// is updated.
				appDataHolder = (ApplicationDataHolder) value;
				// Forwarded so the provider and the module share one application data holder.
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
			// Items appear only when the framework calls this method.
			menuProvider.SetupMenus(menuManager);
		}

		#region Service implementations

		//Action 'AddIssue'
		/// <summary>
		/// Service implementation for the Action 'AddIssue'
		/// </summary>
		public abstract void AddIssueService();

		//Action 'RemoveIssue'
		/// <summary>
		/// Service implementation for the Action 'RemoveIssue'
		/// </summary>
		public abstract void RemoveIssueService();

		//Action 'ManageIssues'
		/// <summary>
		/// Service implementation for the Action 'ManageIssues'
		/// </summary>
		public abstract void ManageIssuesService();

		#endregion
	}
}
