/*
 * List form for MenuEntity items, in which each entity becomes one row whose four columns follow
 * the header names set in SetupFields. The constructor turns on ManageOrder. Both the menu editor
 * and the user module editor use this form for their menu lists.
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
	
	public class MenuEntityManagerForm : EntityManagerForm {
		
		public MenuEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type) {
			this.ManageOrder = true;
		}
		
		/// <summary>
		/// Returns null for any entity that is not a MenuEntity. Otherwise the caption starts the
		/// row, and the other three values are appended in the same order as HeaderDescription.
		/// </summary>
		protected override ListViewItem AddListItem(Entity entity, Font fnt) {
			ListViewItem lvItem = null;
			MenuEntity p = entity as MenuEntity;
			if(p != null) {
				lvItem = base.AddColumn(p.Attr_Caption, fnt);
				base.AddColumn(lvItem, p.Attr_Description, fnt);
				base.AddColumn(lvItem, p.Attr_ToolTip, fnt);
				base.AddColumn(lvItem, p.Attr_TopMenu, fnt);
			}
			return lvItem;
		}
		
		protected override void SetupFields () {
			Title = "Manage User Module Menus";
			SubTitle = "Manage the menus of this user module";
			HelpText = "Use this form to add, remove or modify menus for this user module";
			HeaderDescription = new string[] {
				"Caption",
				"Description",
				"ToolTip",
				"TopMenu"
			};
		}

		/// <summary>
		/// The clone receives the same Type and the same Collection object. Its texts come from
		/// SetupFields and are not copied.
		/// </summary>
		public override object Clone() {
			MenuEntityManagerForm f = new MenuEntityManagerForm(Gui, Type);
			f.Collection = Collection;
			return f;
		}
	}
}
