/*
 * Edits one global-variable record: its name, description, type, subtype and initial value. The
 * constructor creates the named fields. LoadData fills both combo boxes with fixed type names plus
 * the project's entity names before selecting the record's values. SaveData reads the text boxes
 * and the combo selections back into the record. The entity names are read through the typed
 * appDataHolder field, so the constructor must set that field before LoadData runs.
 */
using System;
using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events;


namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
	public class GlobalVariableEntityEditorForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm
	{
        /// <summary>
        /// Set in the constructor from the base class's holder; LoadData reads Attr_Entities
        /// through it.
        /// </summary>
        protected ApplicationDataHolder appDataHolder;

        public GlobalVariableEntityEditorForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer) : base(mdiContainer)
        {
            appDataHolder = (ApplicationDataHolder)this.ApplicationDataHolder;
            FormEventHandlers = new Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events.GlobalVariableEntityEditorFormEventHandlers(this);

            InitializeComponent();

			CreateFormContent();
		}

        protected override void CreateFormContent()
        {
            // Create the main group box, this is the outer most group box
            // holding all the other group boxes, text boxes, combo boxes, etc.
            CreateGroupBox("Detail");
            CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
            CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
            // Type and SubType are combo boxes whose items are filled in LoadData, not here.
            CreateComboBox("Type", "Type:", "Enter a value for \"Type\"");
            CreateComboBox("SubType", "SubType:", "Enter a value for \"SubType\"");
            CreateTextBox("InitValue", "InitValue:", "Enter a value for \"InitValue\"", false);
        }

		protected override void ValidateInternal()
		{
		}


        protected override void LoadData()
        {
	        // Throws InvalidCastException if the entity is not a GlobalVariableEntity.
	        Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity globalVariableEntity = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity)this.Entity;

            //-----------------------------------------------------------------
            TextBox tName = (TextBox)this.GetFieldByName("Name");
            tName.Text = globalVariableEntity.Attr_Name;

            //-----------------------------------------------------------------
            TextBox tDescription = (TextBox)this.GetFieldByName("Description");
            tDescription.Text = globalVariableEntity.Attr_Description;

            //-----------------------------------------------------------------
            ComboBox tType = (ComboBox)this.GetFieldByName("Type");
            // Clearing first keeps a second LoadData from listing every type twice.
            tType.Items.Clear();
            tType.Items.Add("int");
            tType.Items.Add("int64");
            tType.Items.Add("float");
            tType.Items.Add("double");
            tType.Items.Add("string");
            tType.Items.Add("boolean");
            tType.Items.Add("Date");
            tType.Items.Add("Time");
            tType.Items.Add("DateTime");
            // Ten fixed type names come first, then one entry for each project entity; with the
            // entities Customer and Order, the list has twelve items.
            tType.Items.Add("EntityCollection");
	        foreach(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityEntity item in appDataHolder.Attr_Entities){
	            tType.Items.Add(item.Attr_Name);
	        }
	        // "string" is passed as the fallback choice for the record's type.
	        SelectItem(tType, globalVariableEntity.Attr_Type, "string");

            //-----------------------------------------------------------------
            ComboBox tSubType = (ComboBox)this.GetFieldByName("SubType");
            tSubType.Items.Clear();
            // "[none]" is listed first and passed as the fallback below; with two entities, this
            // list has three items.
            tSubType.Items.Add("[none]");
	        foreach(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityEntity item in appDataHolder.Attr_Entities){
	            tSubType.Items.Add(item.Attr_Name);
	        }
	        SelectItem(tSubType, globalVariableEntity.Attr_SubType, "[none]");

            //-----------------------------------------------------------------
            TextBox tInitValue = (TextBox)this.GetFieldByName("InitValue");
            tInitValue.Text = globalVariableEntity.Attr_InitValue;

	    }


        protected override void SaveData()
        {
            Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity globalVariableEntity = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity)this.Entity;

            //-----------------------------------------------------------------
            TextBox tName = (TextBox)this.GetFieldByName("Name");
            globalVariableEntity.Attr_Name = tName.Text;

            //-----------------------------------------------------------------
            TextBox tDescription = (TextBox)this.GetFieldByName("Description");
            globalVariableEntity.Attr_Description = tDescription.Text;

            //-----------------------------------------------------------------
            ComboBox tType = (ComboBox)this.GetFieldByName("Type");
            // Every item added in LoadData is a string, so the cast succeeds; with nothing
            // selected, SelectedItem is null and null is stored.
            globalVariableEntity.Attr_Type = (string)tType.SelectedItem;

            //-----------------------------------------------------------------
            ComboBox tSubType = (ComboBox)this.GetFieldByName("SubType");
            // The placeholder "[none]" is stored as that text when chosen, not as null.
            globalVariableEntity.Attr_SubType = (string)tSubType.SelectedItem;

            //-----------------------------------------------------------------
            TextBox tInitValue = (TextBox)this.GetFieldByName("InitValue");
            globalVariableEntity.Attr_InitValue = tInitValue.Text;

        }
        protected override void Dispose( bool disposing )
        {
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            //-----------------------------------------------------------------
            this.Title = "Global variable details";
            this.SubTitle = "Edit global variable details";
            this.HelpText = "Use this form to edit the details of this global variable";
        }


        //-------------------------------------------------------------------
        //
        // ClonableInterface
        //
        public override object Clone()
        {
            // Copies only the texts and the parent entity; the copy fills its own combo boxes when
            // its own LoadData runs.
            Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm clonedObject = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.GlobalVariableEntityEditorForm(this.Gui);
            clonedObject.HelpText = this.HelpText;
            clonedObject.ParentEntity = this.ParentEntity;
            clonedObject.SubTitle = this.SubTitle;
            clonedObject.Title = this.Title;
            return clonedObject;
        }
        //-------------------------------------------------------------------

    }
}
