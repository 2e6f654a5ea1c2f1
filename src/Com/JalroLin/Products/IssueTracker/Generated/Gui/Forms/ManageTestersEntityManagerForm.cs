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
	///	act upon a collection of "Tester" objects.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>	
	public class ManageTestersEntityManagerForm : EntityManagerForm
	{
		public ManageTestersEntityManagerForm(AppGui mdiContainer , Type type) : base (mdiContainer , type)
		{
		}
		
		// Create an entry for each attribute to be displayed
		protected override ListViewItem AddListItem(Entity entity , Font fnt)
		{
			// Returns null for entities that are not TesterEntity.
			ListViewItem item = null;
			TesterEntity e = entity as TesterEntity;
			if(e != null)
			{
				// Phone is the first column and name is the second, matching the header order in
				// SetupFields.
				item = AddColumn(e.AttrPhone , fnt);
				AddColumn(item , e.AttrName , fnt);
			}
			return item;
		}
		
		protected override void SetupFields()
		{
			Title = "t";
			SubTitle = "t";
			HelpText = "t";
			string[] headerDesc = {"Phone", "Name"};
			HeaderDescription = headerDesc;
			ManageOrder = false;			
		}

		public override Object Clone()
		{
			// The clone shares this form's collection instead of copying it.
			ManageTestersEntityManagerForm managerForm = new ManageTestersEntityManagerForm(Gui , Type);
			managerForm.Collection = this.Collection;
			return managerForm;
		}
	}
}
