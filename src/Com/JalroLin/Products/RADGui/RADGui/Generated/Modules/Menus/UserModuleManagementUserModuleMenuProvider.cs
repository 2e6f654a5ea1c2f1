using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGui.User;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.User.Modules;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Menus
{
	/// <summary>Base class for UserModuleManagementUserModuleMenuProvider, provides code generated base class for menu providers</summary>
	public class UserModuleManagementUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		/// <summary>ApplicationDataHolder for the ApplicationDataHolder.</summary>
		protected ApplicationDataHolder appDataHolder;

		/// <summary>Gets or sets the ApplicationDataHolder.</summary>
		/// <value>ApplicationDataHolder.</value>
		public override IDataHolder ApplicationDataHolder
		{
			// Null until the owning module's ApplicationDataHolder setter forwards a holder;
			// MenuItem3Handler dereferences it.
			get { return appDataHolder; }
			// Throws InvalidCastException when given any IDataHolder other than an
			// ApplicationDataHolder.
			set { appDataHolder = (ApplicationDataHolder)value; }
		}

		/// <summary>Initializes a new instance of the UserModuleManagementUserModuleMenuProvider class.</summary>
		/// <param name="parent">The parent UserModuleImplementation.</param>
		public UserModuleManagementUserModuleMenuProvider(IUserModuleImplementation parent) : base (parent)
		{
		}

		/// <summary>Adds menus ot the IMenuManager for this menu provider</summary>
		/// <param name="menuManager">MenuManager to add menus to.</param>
		public override void SetupMenus(IMenuManager menuManager)
		{
			// All three items go into the "&User Modules" submenu, in the order added.
			ExtendedMenuItem menuItem1 = new ExtendedMenuItem("&Add User module");
			menuItem1.Tooltip = "Add a new user module";
			menuItem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&User Modules")).MenuItems.Add(menuItem1);
			menuItem1.Click += new EventHandler(MenuItem1Handler);
			ExtendedMenuItem menuItem2 = new ExtendedMenuItem("&Remove User module");
			menuItem2.Tooltip = "Remove an existing user module";
			menuItem2.StatusBarPanel = Gui.StatusBarMessagePanel;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&User Modules")).MenuItems.Add(menuItem2);
			menuItem2.Click += new EventHandler(MenuItem2Handler);
			ExtendedMenuItem menuItem3 = new ExtendedMenuItem("&Manage User modules");
			menuItem3.Tooltip = "Add, remove or modify user modules";
			menuItem3.StatusBarPanel = Gui.StatusBarMessagePanel;
			// Only the manage item has a shortcut; add and remove are reachable through the menu
			// alone.
			menuItem3.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftU;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&User Modules")).MenuItems.Add(menuItem3);
			menuItem3.Click += new EventHandler(MenuItem3Handler);
		}
		
		/// <summary>Handler for Menu item added in SetupMenus: '&Add User module'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem1Handler(object sender, EventArgs e)
		{
			((UserModuleManagementUserModule)Parent).NewUserModuleService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: '&Remove User module'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem2Handler(object sender, EventArgs e)
		{
			((UserModuleManagementUserModule)Parent).RemoveUserModuleService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: '&Manage User modules'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem3Handler(object sender, EventArgs e)
		{
			// Without an active project the manager form is not opened; the user gets an
			// information box and the handler returns.
			if (!ProjectStateManager.HasProject)
			{
				System.Windows.Forms.MessageBox.Show("You must have an active project", "No project loaded", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return;
			}
			// The manager edits UserModuleEntity items; the type passed here must match what the
			// collection holds.
			UserModuleEntityManagerForm form = new UserModuleEntityManagerForm(Parent.Gui, typeof(UserModuleEntity));
			// A null parent entity means the list is top level, taken straight from the
			// application data.
			form.ParentEntity = null;
			// The form is given the live collection from the application data holder, so this
			// needs appDataHolder to have been set first.
			form.Collection = appDataHolder.Attr_UserModules;
			form.EditorForm = new UserModuleEntityEditorForm(Parent.Gui);
			// Passing false to Execute selects one of its modes; its meaning is defined in the
			// form.
			form.Execute(false);
		}

	}
}
