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
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.User.Modules;

namespace Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus
{
	/// <summary>
	/// Menu provider for the StatsManagement user module: adds its menu items
	/// and the handlers that call the module's services.
	/// </summary>
	public class StatsManagementUserModuleMenuProvider
		: UserModuleMenuProviderBase
	{
		/// <summary>
		/// Set only through the property below; no handler in this class reads it, since every
		/// Stats action goes through a module service.
		/// </summary>
		private ApplicationDataHolder appDataHolder;
		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder;}
			// Throws InvalidCastException when given any IDataHolder other than
			// ApplicationDataHolder.
			set { appDataHolder = (ApplicationDataHolder)value;}
		}

		/// <summary>
		/// The parent must be a StatsManagementUserModule, because every handler here casts it to
		/// that type.
		/// </summary>
		public StatsManagementUserModuleMenuProvider(IUserModuleImplementation parent)
			: base(parent)
		{
		}

		/// <summary>
		/// This also has to add the appropriate handlers for the menu items
		/// </summary>
		public override void SetupMenus(IMenuManager menuManager)
		{
			//Add menu items from associated actions:

			//Action 'ShowOpen'
			ExtendedMenuItem extmenuitem0 = new ExtendedMenuItem("&Open");
			((Menu)menuManager.GetSubMenu("&Stats")).MenuItems.Add (extmenuitem0);
			// Item order here (Open, Fixed, Closed, All) is the order shown in the "&Stats"
			// submenu.
			extmenuitem0.Tooltip = "Show open issues";
			// Help text for the item is shown in the main window's status bar panel.
			extmenuitem0.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem0.Click += new EventHandler(ExtendedMenuItem1Handler);

			//Action 'ShowFixed'
			ExtendedMenuItem extmenuitem1 = new ExtendedMenuItem("&Fixed");
			((Menu)menuManager.GetSubMenu("&Stats")).MenuItems.Add (extmenuitem1);
			// The tooltip marks Fixed as apart from Closed, so the two services are expected to
			// give sets that do not overlap.
			extmenuitem1.Tooltip = "Show fixed issues (not closed)";
			extmenuitem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem1.Click += new EventHandler(ExtendedMenuItem2Handler);

			//Action 'ShowClosed'
			ExtendedMenuItem extmenuitem2 = new ExtendedMenuItem("&Closed");
			((Menu)menuManager.GetSubMenu("&Stats")).MenuItems.Add (extmenuitem2);
			extmenuitem2.Tooltip = "Show closed issues";
			extmenuitem2.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem2.Click += new EventHandler(ExtendedMenuItem3Handler);

			//Action 'ShowAll'
			ExtendedMenuItem extmenuitem3 = new ExtendedMenuItem("&All");
			((Menu)menuManager.GetSubMenu("&Stats")).MenuItems.Add (extmenuitem3);
			extmenuitem3.Tooltip = "Show all issues";
			extmenuitem3.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem3.Click += new EventHandler(ExtendedMenuItem4Handler);
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem1Handler(object sender, EventArgs e)
		{
			((StatsManagementUserModule)Parent).ShowOpenService();
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem2Handler(object sender, EventArgs e)
		{
			((StatsManagementUserModule)Parent).ShowFixedService();
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem3Handler(object sender, EventArgs e)
		{
			((StatsManagementUserModule)Parent).ShowClosedService();
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem4Handler(object sender, EventArgs e)
		{
			((StatsManagementUserModule)Parent).ShowAllService();
		}
	}
}
