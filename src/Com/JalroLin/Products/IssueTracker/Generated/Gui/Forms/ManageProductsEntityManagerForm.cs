using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using System.Drawing;
using System;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;

namespace Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms
{
	/// <summary>
	///	Description: This class implements the user interface to
	///	act upon a collection of "Product" objects.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>	
	public class ManageProductsEntityManagerForm : EntityManagerForm
	{
		public ManageProductsEntityManagerForm(AppGui mdiContainer , Type type) : base (mdiContainer , type)
		{
		}
		
		// Create an entry for each attribute to be displayed
		protected override ListViewItem AddListItem(Entity entity , Font fnt)
		{
			// Returns null for any entity that is not a ProductEntity, so no row is built for it.
			ListViewItem item = null;
			ProductEntity e = entity as ProductEntity;
			if(e != null)
			{
				// The first column creates the row; each later AddColumn call appends a subitem,
				// so this order must match HeaderDescription.
				item = AddColumn(e.AttrName , fnt);
				AddColumn(item , e.AttrDescription , fnt);
			}
			return item;
		}
		
		protected override void SetupFields()
		{
			Title = "t";
			SubTitle = "tt";
			HelpText = "t";
			// The header order must match the column order in AddListItem: name first, then
			// description.
			string[] headerDesc = {"Name", "Description"};
			HeaderDescription = headerDesc;
			ManageOrder = false;			
		}

		public override Object Clone()
		{
			// The clone shares this form's collection instead of copying it, so edits made through
			// either form reach the same entities.
			ManageProductsEntityManagerForm managerForm = new ManageProductsEntityManagerForm(Gui , Type);
			managerForm.Collection = this.Collection;
			return managerForm;
		}
	}
}
