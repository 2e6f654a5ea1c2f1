/*
 * Lists EntityEditorFormEntity items in a manager form with three columns: Name, Title and the
 * target entity's name, matching the headers that SetupFields sets. Clone builds a new manager for
 * the same Gui and entity type and gives it this form's Collection.
 */
namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
	using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class EntityEditorFormEntityManagerForm :
		EntityManagerForm
	{
		public		 EntityEditorFormEntityManagerForm	(
		                                             AppGui mdiContainer,
		                                             Type   type)
			: base(mdiContainer, type)
		{
		}
		
		protected override ListViewItem AddListItem		(
		                                             Entity entity,
		                                             Font   fnt)
		{
			// An entity of any other type produces no row, because result stays null and is
			// returned as it is.
			ListViewItem result = null;
	          EntityEditorFormEntity foo = entity as EntityEditorFormEntity;
	          if (foo != null) {
                result = AddColumn(	foo.Attr_Name, 	fnt);
          
            // The first AddColumn overload creates the row from the name, and this one appends a
            // column to it. The column order must therefore follow HeaderDescription.
            AddColumn(result,	foo.Attr_Title, fnt);
            // A definition with no target entity shows "[None]", as the manager forms' list does.
            AddColumn(result,	foo.Attr_Entity != null ? foo.Attr_Entity.Attr_Name : "[None]", fnt);
	          }
			return result;
		}
		
		protected override void SetupFields				()
		{
			Title = "Manage Editor Forms";
			SubTitle = "Manage your project's editor forms";
			HelpText = "Use this form to add, remove or modify editor forms for your project";
			HeaderDescription = new string[]{
				"Name",
				"Title",
				"Entity name"};
		}

		public override object Clone		()
		{
			EntityEditorFormEntityManagerForm result =
				new EntityEditorFormEntityManagerForm(Gui, Type);
			result.Collection = Collection;
			return result;
		}

	}
}
