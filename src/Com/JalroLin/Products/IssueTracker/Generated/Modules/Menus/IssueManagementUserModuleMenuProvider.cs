/*
 * Adds Add, Remove and Manage items to the Track Issues submenu and routes their clicks. Each
 * handler casts the parent module to IssueManagementUserModule and calls the matching service on
 * it. The menu item itself does no more than that, so all issue work happens in those services.
 * The ApplicationDataHolder property accepts only an ApplicationDataHolder.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;

namespace Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus
{
	/// <summary>
	/// Create, modify the behavior of a toolbar, menu bar or any user interface object.
	/// Add here the operations of this User Module.
	/// Place all custom code in this file. This file will never be regenerated.
	/// </summary>
	public class IssueManagementUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		private ApplicationDataHolder appDataHolder;

		public override IDataHolder ApplicationDataHolder
		{
			get
			{
				return this.appDataHolder;
			}
			set
			{
				// The cast throws InvalidCastException for any other IDataHolder type.
				this.appDataHolder = (ApplicationDataHolder)value;
			}
		}

		public IssueManagementUserModuleMenuProvider(IUserModuleImplementation parent) : base (parent)
		{
		}

		public override void SetupMenus(IMenuManager menuManager)
		{
			// The three items are added in the order Add, Remove, Manage. Each one looks up
			// "&Track Issues" again and casts the result to a WinForms Menu.
			ExtendedMenuItem ExtendedMenuItem1 = new ExtendedMenuItem("&Add");
			((Menu) menuManager.GetSubMenu("&Track Issues")).MenuItems.Add(ExtendedMenuItem1);
			ExtendedMenuItem1.Tooltip = "Add an issue";
			// All three items share the main GUI's status bar message panel.
			ExtendedMenuItem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			ExtendedMenuItem1.Click += new EventHandler(ExtendedMenuItem1Handler);

            ExtendedMenuItem ExtendedMenuItem2 = new ExtendedMenuItem("&Remove");
            ((Menu)menuManager.GetSubMenu("&Track Issues")).MenuItems.Add(ExtendedMenuItem2);
            ExtendedMenuItem2.Tooltip = "Remove an issue";
            ExtendedMenuItem2.StatusBarPanel = Gui.StatusBarMessagePanel;
            ExtendedMenuItem2.Click += new EventHandler(ExtendedMenuItem2Handler);

            ExtendedMenuItem ExtendedMenuItem3 = new ExtendedMenuItem("&Manage");
            ((Menu)menuManager.GetSubMenu("&Track Issues")).MenuItems.Add(ExtendedMenuItem3);
            ExtendedMenuItem3.Tooltip = "Manage issues";
            ExtendedMenuItem3.StatusBarPanel = Gui.StatusBarMessagePanel;
            ExtendedMenuItem3.Click += new EventHandler(ExtendedMenuItem3Handler);

		}
		
		/// <summary>
		/// The cast throws InvalidCastException if Parent is not an IssueManagementUserModule. The
		/// same holds for the two handlers below.
		/// </summary>
		private void ExtendedMenuItem1Handler(object sender, EventArgs e)
		{
			((User.Modules.IssueManagementUserModule)Parent).AddIssueService();
		}
	
		private void ExtendedMenuItem2Handler(object sender, EventArgs e)
		{
			((User.Modules.IssueManagementUserModule)Parent).RemoveIssueService();
		}
	
		/// <summary>
		/// Unlike the developer module, Manage here builds no form in this class and leaves that to
		/// ManageIssuesService.
		/// </summary>
		private void ExtendedMenuItem3Handler(object sender, EventArgs e)
		{
			((User.Modules.IssueManagementUserModule)Parent).ManageIssuesService();
		}
	
	}
}
