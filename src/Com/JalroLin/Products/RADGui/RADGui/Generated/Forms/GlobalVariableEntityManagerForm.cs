/*
 * Lists global-variable records in a five-column view and sets the list screen's headings and
 * texts. AddListItem shows each stored value as it is, and SetupFields gives one header per
 * column. Clone makes another manager for the same record type and hands it this form's
 * collection.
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
    public class GlobalVariableEntityManagerForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityManagerForm
    {
        public GlobalVariableEntityManagerForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer, System.Type type) : base(mdiContainer, type)
        {
	    }

        /// <summary>
        /// Values go straight into the columns, so a subtype saved as "[none]" is shown as that
        /// text. Any other entity type gives null and no row.
        /// </summary>
        protected override ListViewItem AddListItem(Com.JalroLin.Products.RADGui.RADGuiLib.Entities.Entity entity, Font fnt)
        {
            ListViewItem listViewItem = null;
	        Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity globalVariableEntity = entity as Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity;
	        if (globalVariableEntity != null)
	        {
	        	listViewItem = AddColumn(globalVariableEntity.Attr_Name, fnt);
	        	AddColumn(listViewItem, globalVariableEntity.Attr_Description, fnt);
	        	AddColumn(listViewItem, globalVariableEntity.Attr_Type, fnt);
	        	AddColumn(listViewItem, globalVariableEntity.Attr_SubType, fnt);
	        	AddColumn(listViewItem, globalVariableEntity.Attr_InitValue, fnt);
	        }

	        return listViewItem;
        }
        
        
        protected override void SetupFields()
        {
	        //-----------------------------------------------------------------
	        Title = "Manage Global Variables";
	        SubTitle = "Manage your project's global variables";
	        HelpText = "Use this form to add, remove or modify global variables for your project";
	        // Five headers in the same order as the columns AddListItem adds.
	        HeaderDescription = new string[5]{"Name", "Description", "Type", "SubType", "InitValue"};
        }


        //-------------------------------------------------------------------
        //
        // ClonableInterface
        //
        public override object Clone()
        {
            // The copy gets the same container and record type, and is handed this form's
            // Collection.
            GlobalVariableEntityManagerForm clonedObject = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.GlobalVariableEntityManagerForm(this.Gui, this.Type);
            clonedObject.Collection = this.Collection;
	        return clonedObject;
        }
        //-------------------------------------------------------------------
    }
}
