/*
 * List form for UserModuleEntity items, showing name and description columns in the order set in
 * SetupFields. ManageOrder is not enabled here.
 */
namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
	using Com.JalroLin.Products.RADGui.RADGuiLib;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
	using System;
	using System.Drawing;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
	using System.Windows.Forms;
	
	public class UserModuleEntityManagerForm : EntityManagerForm {
		
		public UserModuleEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type) {
		}
		
		/// <summary>
		/// Returns null for any entity that is not a UserModuleEntity. Otherwise the name starts
		/// the row and the description fills the second column, matching HeaderDescription.
		/// </summary>
		protected override ListViewItem AddListItem(Entity entity, Font fnt) {
			ListViewItem lvItem = null;
			UserModuleEntity p = entity as UserModuleEntity;
			if(p != null) {
				lvItem = base.AddColumn(p.Attr_Name, fnt);
				base.AddColumn(lvItem, p.Attr_Description, fnt);
			}
			return lvItem;
		}
		
		protected override void SetupFields () {
			Title = "Manage User Modules";
			SubTitle = "Manage your project's user modules";
			HelpText = "Use this form to add, remove or modify user modules for your project";
			HeaderDescription = new string[] {
				"Name",
				"Description"
			};
		}

		/// <summary>
		/// The clone receives the same Type and the same Collection object. Its texts come from
		/// SetupFields.
		/// </summary>
		public override object Clone() {
			UserModuleEntityManagerForm f = new UserModuleEntityManagerForm(Gui, Type);
			f.Collection = Collection;
			return f;
		}
	}
}
