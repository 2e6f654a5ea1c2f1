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
	/// The base class for user code that overrides the Documentation module. Copy this class and put your
	/// custom code in the copied version.
	/// </summary>
	public abstract class DocumentationUserModuleBase
		: UserModuleImplementationBase
	{
		#region Constructor
		/// <summary>
		/// The provider gets this instance so that its handler can reach ShowAboutService.
		/// </summary>
		public DocumentationUserModuleBase()
		{
			dataHolder = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.DocumentationUserModuleDataHolder();
			// Made up front so that later setter calls can forward the holder without a null
			// check.
			menuProvider = new Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.DocumentationUserModuleMenuProvider(this);
		}
		#endregion

		#region Member variables

		private ApplicationDataHolder appDataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Data.DocumentationUserModuleDataHolder dataHolder;
		private Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus.DocumentationUserModuleMenuProvider menuProvider;

		#endregion
		#region IUserModuleImplementation implementation
		/// <summary>
		/// This property must return the same value as what is in the .rul
		/// for the corresponding user module definition.
		/// </summary>
		public override string ID
		{
			// Must stay equal to the module ID in the definition file.
			get { return "Documentation"; }
		}

		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			set
			{
				// A holder of the wrong type throws here, before the value reaches the menu
				// provider.
				appDataHolder = (ApplicationDataHolder) value;
				// Keeps the menu provider's copy of the holder the same as the module's.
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
			// All item creation is delegated; this override adds no items of its own.
			menuProvider.SetupMenus(menuManager);
		}

		#region Service implementations

		//Action 'ShowAbout'
		/// <summary>
		/// Service implementation for the Action 'ShowAbout'
		/// </summary>
		public abstract void ShowAboutService();

		#endregion
	}
}
