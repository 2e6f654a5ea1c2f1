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
	///	act upon a collection of "ProductVersion" objects.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>	
	public class ManageProductVersionsEntityManagerForm : EntityManagerForm
	{
		public ManageProductVersionsEntityManagerForm(AppGui mdiContainer , Type type) : base (mdiContainer , type)
		{
		}
		
		// Create an entry for each attribute to be displayed
		protected override ListViewItem AddListItem(Entity entity , Font fnt)
		{
			// Stays null unless the entity is a ProductVersionEntity.
			ListViewItem item = null;
			ProductVersionEntity e = entity as ProductVersionEntity;
			if(e != null)
			{
				// The release date goes in the first column, formatted with the current culture's
				// short date pattern, so how it displays depends on the machine.
				item = AddColumn(e.AttrReleaseDate.ToShortDateString() , fnt);
				AddColumn(item , e.AttrName , fnt);
			}
			return item;
		}
		
		protected override void SetupFields()
		{
			Title = "title";
			SubTitle = "s";
			HelpText = "h";
			// These headers follow the column order in AddListItem: release date, then version
			// name.
			string[] headerDesc = {"Release Date", "Version"};
			HeaderDescription = headerDesc;
			ManageOrder = false;			
		}

		public override Object Clone()
		{
			// The clone uses the same collection reference as this form.
			ManageProductVersionsEntityManagerForm managerForm = new ManageProductVersionsEntityManagerForm(Gui , Type);
			managerForm.Collection = this.Collection;
			return managerForm;
		}
	}
}
