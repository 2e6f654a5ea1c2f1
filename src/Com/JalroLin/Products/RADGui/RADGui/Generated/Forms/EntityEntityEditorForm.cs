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
    /// EntityEditorForm form for EntityEntity
    /// </summary>
    public class EntityEntityEditorForm : EntityEditorForm
    {

     //{USER CODE] BEGIN
    //{USER CODE] END 

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="">The MDI container for this form</param>
        public EntityEntityEditorForm(AppGui mdiContainer) : base (mdiContainer)
        {
            //Perform basic necissities for this EntityEditorForm
            InitializeComponent();

            // The order here differs from the field editor, which attaches its event handlers
            // before building the controls; the handlers here are attached only after the controls
            // exist.
            CreateFormContent();

     //{USER CODE] BEGIN
            this.FormEventHandlers = new EntityEntityEditorFormEventHandlers (this);

     //{USER CODE] END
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

            //Title
            CreateSingleItemSelection ("Title", "Title:", "value of \"Title\"");

            //Fields
            CreateMultipleItemCollection ("Fields", "Fields:", "value of \"Fields\"");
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
            EntityEntity entity = (EntityEntity) this.Entity;

            //Name
            TextBox txbName = (TextBox) GetFieldByName( "Name");
            txbName.Text = entity.Attr_Name;

            //Description
            TextBox txbDescription = (TextBox) GetFieldByName( "Description");
            txbDescription.Text = entity.Attr_Description;

            //Title
            SingleItemSelectionState ssTitle = (SingleItemSelectionState) GetFieldByName ("Title");
            ssTitle.Form = new EntitySelectForm (Gui);
            ssTitle.SelectedEntity = (Entity) entity.Attr_Title;

            ssTitle.Form.Title = "Select an item";
            ssTitle.Form.SubTitle = "Select an item from the item list below.";
            ssTitle.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            ssTitle.Form.HeaderDescription = "Items available";
            // The Title selection has no collection yet at this point; it gets one from the Fields
            // state below.
            UpdateSingleItemSelection( ssTitle);

            //Fields
            MultipleItemCollectionState ssFields = (MultipleItemCollectionState) GetFieldByName ("Fields");
            // The fields are edited in a copy of the entity's collection, and the entity's own
            // list is only changed by SaveData.
            ssFields.Collection = new EntityCollection(entity.Attr_Fields);
            // Title shares the Fields working collection, so fields added or removed in this
            // dialog show up as Title choices straight away.
            ssTitle.Collection = ssFields.Collection;
            ssFields.Form = new EntityFieldEntityManagerForm(Gui, typeof(RADGui.Generated.Entities.EntityFieldEntity));
            ssFields.Form.EditorForm = new EntityFieldEntityEditorForm(Gui);
            // The field editor gets this entity as its parent, so each field it edits knows which
            // entity owns it.
            ssFields.Form.EditorForm.ParentEntity = entity;
            UpdateMultipleItemCollection( ssFields);
        }

        /// <summary>
        /// Save the current field data.
        /// </summary>
        protected override void SaveData()
        {
            EntityEntity entity = (EntityEntity) this.Entity;

            //Name
            TextBox txbName = (TextBox) GetFieldByName( "Name");
            entity.Attr_Name = txbName.Text;


            //Description
            TextBox txbDescription = (TextBox) GetFieldByName( "Description");
            entity.Attr_Description = txbDescription.Text;

            //Title
            SingleItemSelectionState ssTitle = (SingleItemSelectionState) GetFieldByName ("Title");
            entity.Attr_Title = (EntityFieldEntity) ssTitle.SelectedEntity;

            //Fields
            MultipleItemCollectionState ssFields = (MultipleItemCollectionState) GetFieldByName ("Fields");
            // The entity's list is cleared and then refilled from the working copy, so it ends up
            // exactly equal to what is shown on screen, including removals.
            entity.Attr_Fields.Clear();
            entity.Attr_Fields.Add (ssFields.Collection);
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
            this.Title = "Entity details";
            this.SubTitle = "Edit entity details";
            this.HelpText = "Use this form to edit the details of this Entity.";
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
            EntityEditorForm form = new EntityEntityEditorForm(Gui);
            form.HelpText = this.HelpText;
            form.ParentEntity = this.ParentEntity;
            form.SubTitle = this.SubTitle;
            form.Title = this.Title;

            return form;
        }
        #endregion
    }
}
