/*
 * Lists manager-form records in a three-column view of name, title and linked entity name, and
 * sets the headings and texts of that list screen. AddListItem turns one record into a row, and
 * SetupFields supplies the matching column headers. Clone makes another manager for the same
 * record type and hands it this form's collection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;


namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
    public class EntityManagerFormEntityManagerForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityManagerForm
    {
        public EntityManagerFormEntityManagerForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer, System.Type type) : base(mdiContainer, type)
        {
	    }

        /// <summary>
        /// Builds one row per record; an entity of another type gets no row and null is returned.
        /// For example, a record named "Orders" with the title "Order list" and no linked entity
        /// gives the row Orders | Order list | [None].
        /// </summary>
        protected override ListViewItem AddListItem(Com.JalroLin.Products.RADGui.RADGuiLib.Entities.Entity entity, Font fnt)
        {
            ListViewItem listViewItem = null;
	        Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityManagerFormEntity entityManagerFormEntity = entity as Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityManagerFormEntity;
	        if (entityManagerFormEntity != null)
	        {
	        	listViewItem = AddColumn(entityManagerFormEntity.Attr_Name, fnt);
	        	AddColumn(listViewItem, entityManagerFormEntity.Attr_Title, fnt);
		        if (entityManagerFormEntity.Attr_Entity != null){
	        	    AddColumn(listViewItem, entityManagerFormEntity.Attr_Entity.Attr_Name, fnt);
		        }
		        else{
                    AddColumn(listViewItem, "[None]", fnt);
		        }
	        }

	        return listViewItem;
        }
        
        
        protected override void SetupFields()
        {
	        //-----------------------------------------------------------------
	        Title = "Manage Manager Forms";
	        SubTitle = "Manage your project's manager forms";
	        HelpText = "Use this form to add, remove or modify manager forms for your project";
	        // Three headers, one per column added in AddListItem; adding a column there needs a
	        // header here as well.
	        HeaderDescription = new string[3]{"Name", "Title", "Entity"};
        }


        //-------------------------------------------------------------------
        //
        // ClonableInterface
        //
        public override object Clone()
        {
            // The copy gets the same container and record type, and is handed this form's
            // Collection.
            EntityManagerFormEntityManagerForm clonedObject = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormEntityManagerForm(this.Gui, this.Type);
            clonedObject.Collection = this.Collection;
	        return clonedObject;
        }
        //-------------------------------------------------------------------
    }
}
