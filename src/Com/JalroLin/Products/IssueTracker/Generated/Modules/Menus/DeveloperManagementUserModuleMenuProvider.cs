/*
 * Adds Add, Remove and Manage items to the Developers submenu and routes their clicks. Add and
 * Remove call services on the parent module, which must be a DeveloperManagementUserModule. Manage
 * opens a manager form over the developer collection of the application data holder, using a
 * detail form as its editor. The ApplicationDataHolder property must hold an ApplicationDataHolder
 * before Manage is clicked.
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
	public class DeveloperManagementUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		/// <summary>
		/// Only the setter below fills this field. If it is still null when Manage is clicked,
		/// reading AttrDevelopers throws.
		/// </summary>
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

		public DeveloperManagementUserModuleMenuProvider(IUserModuleImplementation parent) : base (parent)
		{
		}

		public override void SetupMenus(IMenuManager menuManager)
		{
			// The three items are added in the order Add, Remove, Manage. Each one looks up
			// "&Developers" again, and the result must be a WinForms Menu for the cast to succeed.
			ExtendedMenuItem ExtendedMenuItem1 = new ExtendedMenuItem("&Add");
			((Menu) menuManager.GetSubMenu("&Developers")).MenuItems.Add(ExtendedMenuItem1);
			ExtendedMenuItem1.Tooltip = "Add a new developer";
			// All three items share the main GUI's status bar message panel.
			ExtendedMenuItem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			ExtendedMenuItem1.Click += new EventHandler(ExtendedMenuItem1Handler);

            ExtendedMenuItem ExtendedMenuItem2 = new ExtendedMenuItem("&Remove");
            ((Menu)menuManager.GetSubMenu("&Developers")).MenuItems.Add(ExtendedMenuItem2);
            ExtendedMenuItem2.Tooltip = "Remove an existing developer";
            ExtendedMenuItem2.StatusBarPanel = Gui.StatusBarMessagePanel;
            ExtendedMenuItem2.Click += new EventHandler(ExtendedMenuItem2Handler);

            ExtendedMenuItem ExtendedMenuItem3 = new ExtendedMenuItem("&Manage");
            ((Menu)menuManager.GetSubMenu("&Developers")).MenuItems.Add(ExtendedMenuItem3);
            ExtendedMenuItem3.Tooltip = "Manage developers";
            ExtendedMenuItem3.StatusBarPanel = Gui.StatusBarMessagePanel;
            ExtendedMenuItem3.Click += new EventHandler(ExtendedMenuItem3Handler);

		}
		
		/// <summary>
		/// The cast throws InvalidCastException if Parent is not a DeveloperManagementUserModule.
		/// </summary>
		private void ExtendedMenuItem1Handler(object sender, EventArgs e)
		{
			((User.Modules.DeveloperManagementUserModule)Parent).AddDeveloperService();
		}
	
		private void ExtendedMenuItem2Handler(object sender, EventArgs e)
		{
			((User.Modules.DeveloperManagementUserModule)Parent).RemoveDeveloperService();
		}
	
		private void ExtendedMenuItem3Handler(object sender, EventArgs e)
		{
			// Each click builds a new manager form and a new editor form.
			ManageDevelopersEntityManagerForm theForm = new ManageDevelopersEntityManagerForm(Parent.Gui, typeof(DeveloperEntity));
			// ParentEntity is cleared, so the form is bound only to the application-wide developer
			// collection.
			theForm.ParentEntity = null;
			theForm.Collection = appDataHolder.AttrDevelopers;
			theForm.EditorForm = new DeveloperDetailsEntityEditorForm(Parent.Gui);
			theForm.Execute(false);
		}
	
	}
}
