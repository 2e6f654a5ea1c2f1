/*
 * Lists the list-field records of a manager form as rows of caption and field name, and sets the
 * headings for that screen. Unlike the other managers here, its constructor turns on ManageOrder.
 * EntityManagerFormEntityEditorForm creates it for the ListFieldEntity type.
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
    public class EntityManagerFormListFieldEntityManagerForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityManagerForm
    {
        public EntityManagerFormListFieldEntityManagerForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer, System.Type type) : base(mdiContainer, type)
        {
            // Set in the constructor, so every instance has it on, including each one made by
            // Clone.
            ManageOrder = true;
	    }

        /// <summary>
        /// Adds two columns per row: the caption, then the chosen field's name, or "[None]" when no
        /// field is set. Any other entity type gives null and no row.
        /// </summary>
        protected override ListViewItem AddListItem(Com.JalroLin.Products.RADGui.RADGuiLib.Entities.Entity entity, Font fnt)
        {
            ListViewItem listViewItem = null;
	        Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity listFieldEntity = entity as Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity;
	        if (listFieldEntity != null)
	        {
	        	listViewItem = AddColumn(listFieldEntity.Attr_Caption, fnt);
		        if (listFieldEntity.Attr_Field != null){
                    AddColumn(listViewItem, listFieldEntity.Attr_Field.Attr_Name, fnt);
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
	        Title = "Manage Manager Form Fields";
	        SubTitle = "Manage the fields of this manager form";
	        HelpText = "Use this form to add, remove or modify fields for this manager form";
	        // Two headers for the two columns AddListItem adds.
	        HeaderDescription = new string[2]{"Caption", "Field"};
        }


        //-------------------------------------------------------------------
        //
        // ClonableInterface
        //
        public override object Clone()
        {
            // The copy gets the same container and record type, and is handed this form's
            // Collection.
            EntityManagerFormListFieldEntityManagerForm clonedObject = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormListFieldEntityManagerForm(this.Gui, this.Type);
            clonedObject.Collection = this.Collection;
	        return clonedObject;
        }
        //-------------------------------------------------------------------
    }
}
