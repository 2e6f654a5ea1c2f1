/*
 * Builds the Help menu entries for the about-software module and sends each click to a service
 * method on the parent module. SetupMenus creates six ExtendedMenuItems and gives each the Gui's
 * status bar message panel. It adds them to the "&Help" submenu with three separators between
 * groups, and only then attaches a click handler to each. Every handler casts Parent to
 * AboutSoftwareUserModule and calls one method on it. The ApplicationDataHolder property is kept
 * in the appDataHolder field, but no handler here reads it.
 */
namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Menus
{
	using System;
	using System.Windows.Forms;
	
	using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
	
	using Com.JalroLin.Products.RADGui.RADGui.User.Modules;
	
	public class AboutSoftwareUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		protected ApplicationDataHolder appDataHolder;
		/// <summary>
		/// The setter casts to the concrete ApplicationDataHolder, so assigning any other
		/// IDataHolder implementation throws InvalidCastException, while null is stored as is.
		/// </summary>
		public override IDataHolder ApplicationDataHolder
		{
			get
			{
				return(this.appDataHolder);
			}
			set
			{
				this.appDataHolder = (ApplicationDataHolder)value;
			}
		}
		
		/// <summary>
		/// The parent goes to the base class and is read back through Parent. It must be an
		/// AboutSoftwareUserModule, or each handler's cast throws InvalidCastException when its
		/// item is clicked.
		/// </summary>
		public AboutSoftwareUserModuleMenuProvider(IUserModuleImplementation parent)
			: base(parent)
		{
		}
		
		public override void SetupMenus(IMenuManager menuManager)
		{
				ExtendedMenuItem FormsBrowseMenuItem1 = 
					new ExtendedMenuItem("&About RADGui");
				FormsBrowseMenuItem1.Tooltip = "About this program";
				FormsBrowseMenuItem1.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				ExtendedMenuItem BuyRADGui2 = 
					new ExtendedMenuItem("&Buy RADGui");
				BuyRADGui2.Tooltip = "Buy this program and help the development effort!";
				BuyRADGui2.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				ExtendedMenuItem Web3 = 
					new ExtendedMenuItem("&JalroLin.com");
				Web3.Tooltip = "Visit www.JalroLin.com";
				Web3.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				ExtendedMenuItem Email4 = 
					new ExtendedMenuItem("&Contact support");
				Email4.Tooltip = "Contact support via email";
				Email4.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				ExtendedMenuItem RADGuiLibDocs5 = 
					new ExtendedMenuItem("&RADGuiLib Documentation");
				RADGuiLibDocs5.Tooltip = "Help on RADGuiLib";
				RADGuiLibDocs5.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				ExtendedMenuItem CheckForUpdates6 = 
					new ExtendedMenuItem("Check for &update");
				// Application.ProductVersion is read once, while the menus are built, and fixed
				// into the tooltip string.
				CheckForUpdates6.Tooltip = "Check if this is the last version of RADGui (This is " + Application.ProductVersion + ").";
				// Below, items are appended to "&Help" in this order: documentation, separator,
				// buy, web, support, separator, update check, separator, about. Windows Forms
				// shows a caption of "-" as a separator line.
				CheckForUpdates6.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(RADGuiLibDocs5);
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(new ExtendedMenuItem("-"));
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(BuyRADGui2);
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(Web3);
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(Email4);
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(new ExtendedMenuItem("-"));
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(CheckForUpdates6);
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(new ExtendedMenuItem("-"));
				((Menu)menuManager.GetSubMenu("&Help")).MenuItems.Add(FormsBrowseMenuItem1);
				// From Email4 on, handler numbers differ from item numbers: Email4 uses
				// MenuItem5Handler, RADGuiLibDocs5 uses MenuItem6Handler and CheckForUpdates6 uses
				// MenuItem7Handler.
				FormsBrowseMenuItem1.Click += 
					new EventHandler(this.MenuItem1Handler);
				BuyRADGui2.Click += 
					new EventHandler(this.MenuItem2Handler);
				Web3.Click += 
					new EventHandler(this.MenuItem3Handler);
				Email4.Click += 
					new EventHandler(this.MenuItem5Handler);
				RADGuiLibDocs5.Click += 
					new EventHandler(this.MenuItem6Handler);
				CheckForUpdates6.Click += 
					new EventHandler(this.MenuItem7Handler);
			}
		
		//Menu item callbacks
		protected void MenuItem1Handler(object sender, System.EventArgs e)
		{
			//&About RADGui
			((AboutSoftwareUserModule)this.Parent).AboutSofwareService();
		}
		
		protected void MenuItem2Handler(object sender, System.EventArgs e)
		{
			//&Buy RADGui
			((AboutSoftwareUserModule)this.Parent).BuySofwareService();
		}
		
		protected void MenuItem3Handler(object sender, System.EventArgs e)
		{
			//&JalroLin.com
			((AboutSoftwareUserModule)this.Parent).VisitDotInsiredService();
		}
		
		protected void MenuItem5Handler(object sender, System.EventArgs e)
		{
			//&Contact support
			((AboutSoftwareUserModule)this.Parent).ContactSupportService();
		}
		
		protected void MenuItem6Handler(object sender, System.EventArgs e)
		{
			//&RADGuiLib Documentation
			((AboutSoftwareUserModule)this.Parent).ShowRADGuiLibHelpService();
		}
		
		protected void MenuItem7Handler(object sender, System.EventArgs e)
		{
			//Check for &update
			((AboutSoftwareUserModule)this.Parent).CheckForUpdatesService();
		}
		
	
	}
}
