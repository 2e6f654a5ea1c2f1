/*
 * Template location: com.jalrolin.radgui/SystemFiles/templates/Entity/UserModules/Menus/UserModuleMenuProvider.cs.vm
 **/

using System;
using System.Resources;
using System.Windows.Forms;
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
using Com.JalroLin.Products.IssueTracker.User.Modules;

namespace Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus
{
	/// <summary>
	/// Menu provider for the TestersManagement user module: adds its menu items
	/// and the handlers that call the module's services.
	/// </summary>
	public class TestersManagementUserModuleMenuProvider
		: UserModuleMenuProviderBase
	{
		/// <summary>
		/// Held only for symmetry with other providers; all three Tester handlers call module
		/// services and never read it.
		/// </summary>
		private ApplicationDataHolder appDataHolder;
		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder;}
			// Throws InvalidCastException when given any holder other than ApplicationDataHolder.
			set { appDataHolder = (ApplicationDataHolder)value;}
		}

		/// <summary>
		/// The parent must be a TestersManagementUserModule; each handler casts to it and throws
		/// otherwise.
		/// </summary>
		public TestersManagementUserModuleMenuProvider(IUserModuleImplementation parent)
			: base(parent)
		{
		}

		/// <summary>
		/// This also has to add the appropriate handlers for the menu items
		/// </summary>
		public override void SetupMenus(IMenuManager menuManager)
		{
			//Add menu items from associated actions:

			//Action 'AddTester'
			ExtendedMenuItem extmenuitem0 = new ExtendedMenuItem("&Add");
			((Menu)menuManager.GetSubMenu("&Testers")).MenuItems.Add (extmenuitem0);
			// The "&Add", "&Remove" and "&Manage" labels are short because the "&Testers" submenu
			// already names the subject.
			extmenuitem0.Tooltip = "Add a new Tester";
			// Help text goes to the main window's status bar panel.
			extmenuitem0.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem0.Click += new EventHandler(ExtendedMenuItem1Handler);


			//Action 'RemoveTester'
			ExtendedMenuItem extmenuitem1 = new ExtendedMenuItem("&Remove");
			((Menu)menuManager.GetSubMenu("&Testers")).MenuItems.Add (extmenuitem1);
			extmenuitem1.Tooltip = "Remove a tester";
			extmenuitem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem1.Click += new EventHandler(ExtendedMenuItem2Handler);


			//Action 'ManageTesters'
			ExtendedMenuItem extmenuitem2 = new ExtendedMenuItem("&Manage");
			((Menu)menuManager.GetSubMenu("&Testers")).MenuItems.Add (extmenuitem2);
			extmenuitem2.Tooltip = "Manage Testers";
			extmenuitem2.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem2.Click += new EventHandler(ExtendedMenuItem3Handler);
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem1Handler(object sender, EventArgs e)
		{
			((TestersManagementUserModule)Parent).AddTesterService();
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem2Handler(object sender, EventArgs e)
		{
			((TestersManagementUserModule)Parent).RemoveTesterService();
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem3Handler(object sender, EventArgs e)
		{
			((TestersManagementUserModule)Parent).ManageTestersService();
		}
	}
}
