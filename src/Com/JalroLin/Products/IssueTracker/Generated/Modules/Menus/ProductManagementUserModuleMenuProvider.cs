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
	/// Menu provider for the ProductManagement user module: adds its menu items
	/// and the handlers that call the module's services.
	/// </summary>
	public class ProductManagementUserModuleMenuProvider
		: UserModuleMenuProviderBase
	{
		/// <summary>
		/// Holds the application data holder as its concrete type. The module base's
		/// ApplicationDataHolder setter assigns it. The Manage Products and Manage Versions
		/// handlers read from it, so it must be set before those items are clicked.
		/// </summary>
		private ApplicationDataHolder appDataHolder;
		public override IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder;}
			// Any other IDataHolder type throws InvalidCastException here, while null passes
			// through and stays null.
			set { appDataHolder = (ApplicationDataHolder)value;}
		}

		/// <summary>
		/// The handlers cast Parent to ProductManagementUserModule, so the parent passed here must
		/// be of that type or a subclass of it, or a click fails with InvalidCastException.
		/// </summary>
		public ProductManagementUserModuleMenuProvider(IUserModuleImplementation parent)
			: base(parent)
		{
		}

		/// <summary>
		/// This also has to add the appropriate handlers for the menu items
		/// </summary>
		public override void SetupMenus(IMenuManager menuManager)
		{
			//Add menu items from associated actions:

			//Action 'AddProduct'
			ExtendedMenuItem extmenuitem0 = new ExtendedMenuItem("&Add Product");
			((Menu)menuManager.GetSubMenu("&Products")).MenuItems.Add (extmenuitem0);
			extmenuitem0.Tooltip = "Add";
			extmenuitem0.StatusBarPanel = Gui.StatusBarMessagePanel;
			// Handler numbers run one ahead of item indexes, so extmenuitem0 is wired to
			// ExtendedMenuItem1Handler and extmenuitem3 to ExtendedMenuItem4Handler.
			extmenuitem0.Click += new EventHandler(ExtendedMenuItem1Handler);


			//Action 'RemoveProduct'
			ExtendedMenuItem extmenuitem1 = new ExtendedMenuItem("&Remove Product");
			((Menu)menuManager.GetSubMenu("&Products")).MenuItems.Add (extmenuitem1);
			extmenuitem1.Tooltip = "";
			extmenuitem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			extmenuitem1.Click += new EventHandler(ExtendedMenuItem2Handler);


			//Action 'ManageProducts'
			ExtendedMenuItem extmenuitem2 = new ExtendedMenuItem("Manage &Products");
			((Menu)menuManager.GetSubMenu("&Products")).MenuItems.Add (extmenuitem2);
			extmenuitem2.Tooltip = "";
			extmenuitem2.StatusBarPanel = Gui.StatusBarMessagePanel;
			// Unlike the first two items, this item and the next do not call a module service;
			// their handlers open entity manager forms directly.
			extmenuitem2.Click += new EventHandler(ExtendedMenuItem3Handler);


			//Action 'ManageVersions'
			ExtendedMenuItem extmenuitem3 = new ExtendedMenuItem("Manage &Versions");
			((Menu)menuManager.GetSubMenu("&Products")).MenuItems.Add (extmenuitem3);
			extmenuitem3.Tooltip = "";
			extmenuitem3.StatusBarPanel = Gui.StatusBarMessagePanel;
			// Each item is appended to the same "&Products" submenu, in this order: Add Product,
			// Remove Product, Manage Products, Manage Versions.
			extmenuitem3.Click += new EventHandler(ExtendedMenuItem4Handler);
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem1Handler(object sender, EventArgs e)
		{
			((ProductManagementUserModule)Parent).AddProductService();
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem2Handler(object sender, EventArgs e)
		{
			((ProductManagementUserModule)Parent).RemoveProductService();
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem3Handler(object sender, EventArgs e)
		{
			// The manager form is built on the parent module's Gui and told that its rows are
			// ProductEntity objects.
			ManageProductsEntityManagerForm form = new ManageProductsEntityManagerForm(Parent.Gui,typeof(ProductEntity));
			form.ParentEntity = null;
			// If ApplicationDataHolder has not been set, appDataHolder is null and this line
			// throws NullReferenceException.
			form.Collection = appDataHolder.AttrProducts;
			// Each click creates a new details editor form and gives it to the manager form for
			// editing single products.
			form.EditorForm = new ProductDetailsEntityEditorForm(Parent.Gui);
			form.Execute(false);
		}

		/// <summary>
		/// Handler for menu item
		/// </summary>
		private void ExtendedMenuItem4Handler(object sender, EventArgs e)
		{
			// This handler follows the same steps as the products handler, using
			// ProductVersionEntity, AttrProductVersions and the version details editor.
			ManageProductVersionsEntityManagerForm form = new ManageProductVersionsEntityManagerForm(Parent.Gui,typeof(ProductVersionEntity));
			form.ParentEntity = null;
			form.Collection = appDataHolder.AttrProductVersions;
			form.EditorForm = new ProductVersionDetailsEntityEditorForm(Parent.Gui);
			form.Execute(false);
		}
	}
}
