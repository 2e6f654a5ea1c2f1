/*
 * List form for UserModuleServiceEntity items, showing name and description columns in the order
 * set in SetupFields. The user module editor uses it for its Services field.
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
	
	public class UserModuleServiceEntityManagerForm : EntityManagerForm {
		
		public UserModuleServiceEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type) {
		}
		
		/// <summary>
		/// Returns null for any entity that is not a UserModuleServiceEntity. Otherwise the name
		/// starts the row and the description fills the second column.
		/// </summary>
		protected override ListViewItem AddListItem(Entity entity, Font fnt) {
			ListViewItem lvItem = null;
			UserModuleServiceEntity p = entity as UserModuleServiceEntity;
			if(p != null) {
				lvItem = base.AddColumn(p.Attr_Name, fnt);
				base.AddColumn(lvItem, p.Attr_Description, fnt);
			}
			return lvItem;
		}
		
		protected override void SetupFields () {
			Title = "Manage User Module Services";
			SubTitle = "Manage the services of this user module";
			HelpText = "Use this form to add, remove or modify services for this user module";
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
			UserModuleServiceEntityManagerForm f = new UserModuleServiceEntityManagerForm(Gui, Type);
			f.Collection = Collection;
			return f;
		}
	}
}
