/*
 * Builds a two-level "&Forms" menu with an "&Editor Forms" and a "&Manager Forms" submenu, each
 * holding new, remove and manage items. New and remove items call services on the parent
 * FormManagementUserModule. The two manage items open generated manager forms directly, over
 * collections taken from appDataHolder. Both manage handlers follow one sequence: check for an
 * open project, build the manager form for an entity type, attach the collection and a fresh
 * editor form, then Execute. ApplicationDataHolder must therefore be set before either manage item
 * is clicked.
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
	
	public class FormManagementUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		protected ApplicationDataHolder appDataHolder;
		/// <summary>
		/// The setter casts to the concrete ApplicationDataHolder, so another IDataHolder
		/// implementation throws InvalidCastException.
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
		
		public FormManagementUserModuleMenuProvider(IUserModuleImplementation parent)
			: base(parent)
		{
		}
		
		public override void SetupMenus(IMenuManager menuManager)
		{
				// The two group items get no tooltip, status panel or click handler. They serve
				// only as parents: the leaf items below are added to their MenuItems collections,
				// not to the top menu.
				ExtendedMenuItem EditorFormsMenu1 = 
					new ExtendedMenuItem("&Editor Forms");
				((Menu)menuManager.GetSubMenu("&Forms")).MenuItems.Add(EditorFormsMenu1);
				ExtendedMenuItem NewEditorForm4 = 
					new ExtendedMenuItem("&New Editor Form");
				NewEditorForm4.Tooltip = "Add a new editor form";
				NewEditorForm4.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)EditorFormsMenu1).MenuItems.Add(NewEditorForm4);
				// No handler is numbered 1 or 5. The six leaf items map in order to MenuItem2, 3,
				// 4, 6, 7 and 8.
				NewEditorForm4.Click += 
					new EventHandler(this.MenuItem2Handler);
				ExtendedMenuItem RemoveEditorForm5 = 
					new ExtendedMenuItem("&Remove Editor Form");
				RemoveEditorForm5.Tooltip = "Remove an existing editor form";
				RemoveEditorForm5.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)EditorFormsMenu1).MenuItems.Add(RemoveEditorForm5);
				RemoveEditorForm5.Click += 
					new EventHandler(this.MenuItem3Handler);
				ExtendedMenuItem ManageEditorForms6 = 
					new ExtendedMenuItem("&Manage Editor Forms");
				ManageEditorForms6.Tooltip = "Add, remove or modify editor forms";
				ManageEditorForms6.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				// Ctrl+Shift+D here and Ctrl+Shift+M below open the two managers from the
				// keyboard. The other providers use Ctrl+Shift+E and Ctrl+Shift+V.
				ManageEditorForms6.Shortcut = Shortcut.CtrlShiftD;
				((Menu)EditorFormsMenu1).MenuItems.Add(ManageEditorForms6);
				ManageEditorForms6.Click += 
					new EventHandler(this.MenuItem4Handler);
				ExtendedMenuItem ManagerFormsMenu2 = 
					new ExtendedMenuItem("&Manager Forms");
				((Menu)menuManager.GetSubMenu("&Forms")).MenuItems.Add(ManagerFormsMenu2);
				ExtendedMenuItem NewManagerForm7 = 
					new ExtendedMenuItem("&New Manager form");
				NewManagerForm7.Tooltip = "Add a new manager form";
				NewManagerForm7.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)ManagerFormsMenu2).MenuItems.Add(NewManagerForm7);
				NewManagerForm7.Click += 
					new EventHandler(this.MenuItem6Handler);
				ExtendedMenuItem RemoveManagerForm8 = 
					new ExtendedMenuItem("&Remove Manager Form");
				RemoveManagerForm8.Tooltip = "Remove an existing manager form";
				RemoveManagerForm8.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				((Menu)ManagerFormsMenu2).MenuItems.Add(RemoveManagerForm8);
				RemoveManagerForm8.Click += 
					new EventHandler(this.MenuItem7Handler);
				ExtendedMenuItem ManageManagerForms9 = 
					new ExtendedMenuItem("&Manage Manager Forms");
				ManageManagerForms9.Tooltip = "Add, remove or modify manager forms";
				ManageManagerForms9.StatusBarPanel = this.Gui.StatusBarMessagePanel;
				ManageManagerForms9.Shortcut = Shortcut.CtrlShiftM;
				((Menu)ManagerFormsMenu2).MenuItems.Add(ManageManagerForms9);
				ManageManagerForms9.Click += 
					new EventHandler(this.MenuItem8Handler);
			}
		
		//Menu item callbacks
		protected void MenuItem2Handler(object sender, System.EventArgs e)
		{
			//&New Editor Form
			((FormManagementUserModule)this.Parent).NewEditorFormService();
		}
		
		protected void MenuItem3Handler(object sender, System.EventArgs e)
		{
			//&Remove Editor Form
			((FormManagementUserModule)this.Parent).RemoveEditorFormService();
		}
		
		/// <summary>
		/// Returns after an information box when no project is loaded. Otherwise it opens a manager
		/// for EntityEditorFormEntity over Attr_EditorForms, with a newly built editor form.
		/// </summary>
		protected void MenuItem4Handler(object sender, System.EventArgs e)
		{
			//&Manage Editor Forms
			if(!ProjectStateManager.HasProject)
				{
				MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
				}
			
			Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityEditorFormEntityManagerForm f = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityEditorFormEntityManagerForm(this.Parent.Gui, typeof(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityEditorFormEntity));
			// ParentEntity stays null, and the collection comes straight from the application data
			// holder.
			f.ParentEntity = null;
			f.Collection = this.appDataHolder.Attr_EditorForms;
			f.EditorForm = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityEditorFormEntityEditorForm(this.Parent.Gui);
			f.Execute(false);
			}
		
		protected void MenuItem6Handler(object sender, System.EventArgs e)
		{
			//&New Manager form
			((FormManagementUserModule)this.Parent).NewManagerFormService();
		}
		
		protected void MenuItem7Handler(object sender, System.EventArgs e)
		{
			//&Remove Manager Form
			((FormManagementUserModule)this.Parent).RemoveManagerFormService();
		}
		
		/// <summary>
		/// Runs the same sequence as MenuItem4Handler, but for EntityManagerFormEntity and the
		/// Attr_ManagerForms collection. Each click creates new manager and editor form instances.
		/// </summary>
		protected void MenuItem8Handler(object sender, System.EventArgs e)
		{
			//&Manage Manager Forms
			if(!ProjectStateManager.HasProject)
				{
				MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
				}
			
			Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormEntityManagerForm f = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormEntityManagerForm(this.Parent.Gui, typeof(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityManagerFormEntity));
			f.ParentEntity = null;
			f.Collection = this.appDataHolder.Attr_ManagerForms;
			f.EditorForm = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormEntityEditorForm(this.Parent.Gui);
			// Execute is called only after ParentEntity, Collection and EditorForm have all been
			// assigned.
			f.Execute(false);
			}
		
	
	}
}
