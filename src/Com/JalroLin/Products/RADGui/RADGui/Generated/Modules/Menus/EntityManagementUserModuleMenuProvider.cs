/*
 * Adds three items to the "&Entities" submenu. Add and remove call services on the parent
 * EntityManagementUserModule, while manage opens a generated manager form directly. Each item is
 * created, given a tooltip and the Gui's status bar message panel, added to the menu and wired to
 * its handler before the next one is made. The manage handler reads the entity collection from
 * appDataHolder, so ApplicationDataHolder must be assigned before that item is used.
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
	
	public class EntityManagementUserModuleMenuProvider : UserModuleMenuProviderBase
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
				this.appDataHolder = (ApplicationDataHolder)value;
			}
		}
		
		public EntityManagementUserModuleMenuProvider(IUserModuleImplementation parent)
			: base(parent)
		{
		}
		
		public override void SetupMenus(IMenuManager menuManager)
		{
				ExtendedMenuItem NewEntity1 = 
					new ExtendedMenuItem("&Add Entity");
				NewEntity1.Tooltip = "Add a new entity";
				NewEntity1.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)menuManager.GetSubMenu("&Entities")).MenuItems.Add(NewEntity1);
				NewEntity1.Click += 
					new EventHandler(this.MenuItem1Handler);
				ExtendedMenuItem RemoveEntity2 = 
					new ExtendedMenuItem("&Remove Entity");
				RemoveEntity2.Tooltip = "Remove an existing entity";
				RemoveEntity2.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)menuManager.GetSubMenu("&Entities")).MenuItems.Add(RemoveEntity2);
				RemoveEntity2.Click += 
					new EventHandler(this.MenuItem2Handler);
				ExtendedMenuItem ManageEntity3 = 
					new ExtendedMenuItem("&Manage Entities");
				ManageEntity3.Tooltip = "Add, remove or modify project entities";
				ManageEntity3.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				// Ctrl+Shift+E triggers the manage item from the keyboard as well as by click.
				ManageEntity3.Shortcut = Shortcut.CtrlShiftE;
				((Menu)menuManager.GetSubMenu("&Entities")).MenuItems.Add(ManageEntity3);
				ManageEntity3.Click += 
					new EventHandler(this.MenuItem3Handler);
			}
		
		//Menu item callbacks
		protected void MenuItem1Handler(object sender, System.EventArgs e)
		{
			//&Add Entity
			((EntityManagementUserModule)this.Parent).NewEntityService();
		}
		
		protected void MenuItem2Handler(object sender, System.EventArgs e)
		{
			//&Remove Entity
			((EntityManagementUserModule)this.Parent).RemoveEntityService();
		}
		
		/// <summary>
		/// When ProjectStateManager reports no project, shows an information box and returns.
		/// Otherwise it builds a new manager form for EntityEntity over the entity collection.
		/// </summary>
		protected void MenuItem3Handler(object sender, System.EventArgs e)
		{
			//&Manage Entities
			if(!ProjectStateManager.HasProject)
				{
				MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
				}
			
			Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityEntityManagerForm f = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityEntityManagerForm(this.Parent.Gui, typeof(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityEntity));
			// ParentEntity is left null, and the form works on Attr_Entities taken from the
			// application data holder.
			f.ParentEntity = null;
			f.Collection = this.appDataHolder.Attr_Entities;
			// A fresh editor form is created on each click and handed to the manager before
			// Execute, so no form instance is reused between clicks.
			f.EditorForm = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityEntityEditorForm(this.Parent.Gui);
			f.Execute(false);
			}
		
	
	}
}
