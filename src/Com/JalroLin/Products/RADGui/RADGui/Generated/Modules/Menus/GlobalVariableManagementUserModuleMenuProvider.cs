/*
 * Adds three items to the "&Global Variables" submenu. Add and remove call services on the parent
 * GlobalVariableManagementUserModule, and manage opens a generated manager form over the global
 * variable collection. Items are created, given a tooltip and the Gui's status bar message panel,
 * then added and wired one after another. The manage handler reads appDataHolder, so
 * ApplicationDataHolder must be assigned before that item is clicked.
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
	
	public class GlobalVariableManagementUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		protected ApplicationDataHolder appDataHolder;
		public override IDataHolder ApplicationDataHolder
		{
			get
			{
				return(this.appDataHolder);
			}
			set
			{
				// Casting to the concrete ApplicationDataHolder means any other IDataHolder
				// implementation throws InvalidCastException here.
				this.appDataHolder = (ApplicationDataHolder)value;
			}
		}
		
		/// <summary>
		/// The parent passed in must be a GlobalVariableManagementUserModule, because the add and
		/// remove handlers cast Parent to that type.
		/// </summary>
		public GlobalVariableManagementUserModuleMenuProvider(IUserModuleImplementation parent)
			: base(parent)
		{
		}
		
		public override void SetupMenus(IMenuManager menuManager)
		{
				ExtendedMenuItem NewGlobalVariable1 = 
					new ExtendedMenuItem("&Add Global Variable");
				NewGlobalVariable1.Tooltip = "Add a new global variable";
				NewGlobalVariable1.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)menuManager.GetSubMenu("&Global Variables")).MenuItems.Add(NewGlobalVariable1);
				NewGlobalVariable1.Click += 
					new EventHandler(this.MenuItem1Handler);
				ExtendedMenuItem RemoveGlobalVariable2 = 
					new ExtendedMenuItem("&Remove Global Variable");
				RemoveGlobalVariable2.Tooltip = "Remove an existing global variable";
				RemoveGlobalVariable2.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)menuManager.GetSubMenu("&Global Variables")).MenuItems.Add(RemoveGlobalVariable2);
				RemoveGlobalVariable2.Click += 
					new EventHandler(this.MenuItem2Handler);
				ExtendedMenuItem ManageGlobalVariable3 = 
					new ExtendedMenuItem("&Manage Global Variables");
				ManageGlobalVariable3.Tooltip = "Add, remove or modify global variables";
				ManageGlobalVariable3.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				// Ctrl+Shift+V also opens the manager.
				ManageGlobalVariable3.Shortcut = Shortcut.CtrlShiftV;
				((Menu)menuManager.GetSubMenu("&Global Variables")).MenuItems.Add(ManageGlobalVariable3);
				ManageGlobalVariable3.Click += 
					new EventHandler(this.MenuItem3Handler);
			}
		
		//Menu item callbacks
		protected void MenuItem1Handler(object sender, System.EventArgs e)
		{
			//&Add Global Variable
			((GlobalVariableManagementUserModule)this.Parent).NewGlobalVariableService();
		}
		
		protected void MenuItem2Handler(object sender, System.EventArgs e)
		{
			//&Remove Global Variable
			((GlobalVariableManagementUserModule)this.Parent).RemoveGlobalVariableService();
		}
		
		/// <summary>
		/// Without a loaded project, shows an information box and returns before any form is built.
		/// </summary>
		protected void MenuItem3Handler(object sender, System.EventArgs e)
		{
			//&Manage Global Variables
			if(!ProjectStateManager.HasProject)
				{
				MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
				}
			
			// The manager is built with the parent module's Gui and the GlobalVariableEntity type.
			// It then gets a null ParentEntity, the Attr_GlobalVariables collection and a new
			// editor form before Execute(false).
			Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.GlobalVariableEntityManagerForm f = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.GlobalVariableEntityManagerForm(this.Parent.Gui, typeof(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity));
			f.ParentEntity = null;
			f.Collection = this.appDataHolder.Attr_GlobalVariables;
			f.EditorForm = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.GlobalVariableEntityEditorForm(this.Parent.Gui);
			f.Execute(false);
			}
		
	
	}
}
