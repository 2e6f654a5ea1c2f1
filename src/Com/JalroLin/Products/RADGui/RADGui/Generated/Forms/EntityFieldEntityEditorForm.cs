using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
    /// <summary>
    /// EntityEditorForm form for EntityFieldEntity
    /// </summary>
    public class EntityFieldEntityEditorForm : EntityEditorForm
    {

     //{USER CODE] BEGIN
    //{USER CODE] END 

        protected ApplicationDataHolder appDataHolder;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="">The MDI container for this form</param>
        public EntityFieldEntityEditorForm(AppGui mdiContainer) : base (mdiContainer)
        {
            //Perform basic necissities for this EntityEditorForm
            appDataHolder = (ApplicationDataHolder) this.ApplicationDataHolder;

            // The event handlers are attached before the controls exist, so they must not rely on
            // controls being present when they are created.
            this.FormEventHandlers = new EntityFieldEntityEditorFormEventHandlers (this);

            InitializeComponent();

            CreateFormContent();

        }

        /// <summary>
        /// Creates the form by adding the controls that that are appropriate for the fields to be edited
        /// </summary>
        protected override void CreateFormContent()
        {
            // Create group box and controls
            CreateGroupBox ("Detail");

            //Name
            CreateTextBox( "Name", "Name:", "Enter a value for \"Name\"", false );

            //Description
            CreateTextBox( "Description", "Description:", "Enter a value for \"Description\"", true );

            //Type
            CreateComboBox( "Type", "Type:", "Enter a value for \"Type\"");

            //SubType
            CreateComboBox( "SubType", "SubType:", "Enter a value for \"SubType\"");
        }

        /// <summary>
        /// Validate the data on this form.
        /// </summary>
        protected override void ValidateInternal ()
        {
        }

        /// <summary>
        /// Load the current field data into this form.
        /// </summary>
        protected override void LoadData()
        {
            EntityFieldEntity entity = (EntityFieldEntity) this.Entity;

            //Name
            TextBox txbName = (TextBox) GetFieldByName( "Name");
            txbName.Text = entity.Attr_Name;

            //Description
            TextBox txbDescription = (TextBox) GetFieldByName( "Description");
            txbDescription.Text = entity.Attr_Description;

            //Type
            ComboBox cmbType = (ComboBox) GetFieldByName( "Type");
            // The list is rebuilt on every load, so entities added since the last load appear as
            // choices.
            cmbType.Items.Clear ();
            cmbType.Items.Add ("int");
            cmbType.Items.Add ("int64");
            cmbType.Items.Add ("float");
            cmbType.Items.Add ("double");
            cmbType.Items.Add ("string");
            cmbType.Items.Add ("boolean");
            cmbType.Items.Add ("Date");
            cmbType.Items.Add ("Time");
            cmbType.Items.Add ("DateTime");
            // After the built-in types, every project entity name is offered as a type, which lets
            // one entity reference another.
            cmbType.Items.Add ("EntityCollection");
            foreach (EntityEntity itm in appDataHolder.Attr_Entities)
            {
                cmbType.Items.Add (itm.Attr_Name);
            }
            // SelectItem gets "string" as a fallback for when the stored type is not in the list.
            SelectItem(cmbType, entity.Attr_Type, "string");

            //SubType
            ComboBox cmbSubType = (ComboBox) GetFieldByName( "SubType");
            cmbSubType.Items.Clear ();
            // "[none]" is a real list item and gets saved as the subtype text itself when it is
            // selected.
            cmbSubType.Items.Add ("[none]");
            foreach (EntityEntity itm in appDataHolder.Attr_Entities)
            {
                cmbSubType.Items.Add (itm.Attr_Name);
            }
            SelectItem(cmbSubType, entity.Attr_SubType, "[none]");
        }

        /// <summary>
        /// Save the current field data.
        /// </summary>
        protected override void SaveData()
        {
            EntityFieldEntity entity = (EntityFieldEntity) this.Entity;

            //Name
            TextBox txbName = (TextBox) GetFieldByName( "Name");
            entity.Attr_Name = txbName.Text;


            //Description
            TextBox txbDescription = (TextBox) GetFieldByName( "Description");
            entity.Attr_Description = txbDescription.Text;


            //Type
            ComboBox cmbType = (ComboBox) GetFieldByName( "Type" );
            // SelectedItem is null when nothing is selected, and the cast then stores null.
            entity.Attr_Type = (string) cmbType.SelectedItem;


            //SubType
            ComboBox cmbSubType = (ComboBox) GetFieldByName( "SubType" );
            entity.Attr_SubType = (string) cmbSubType.SelectedItem;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            base.Dispose (disposing);
     //{USER CODE] BEGIN
     //{USER CODE] END
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
     //{USER CODE] BEGIN
            this.Title = "Entity field details";
            this.SubTitle = "Edit the field's details";
            this.HelpText = "Use this form to edit the details of this field";
     //{USER CODE] END
        }
        #endregion
        #region clone methods implementing ICloneable interface

        /// <summary>
        /// Creates an exact copy or clone of this form.  The collection data, if specified remains as a shallow copy.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone ()
        {
            EntityEditorForm form = new EntityFieldEntityEditorForm(Gui);
            form.HelpText = this.HelpText;
            form.ParentEntity = this.ParentEntity;
            form.SubTitle = this.SubTitle;
            form.Title = this.Title;

            return form;
        }
        #endregion
    }
}
