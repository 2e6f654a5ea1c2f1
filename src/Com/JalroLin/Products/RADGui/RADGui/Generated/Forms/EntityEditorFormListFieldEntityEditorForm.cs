/*
 * Provides the editor form for one ListFieldEntity, where each control is created under a field
 * name and later found again by that name. The constructor casts the application data holder, sets
 * the form's texts in InitializeComponent, builds the controls in CreateFormContent and then
 * attaches the event handlers. LoadData copies the entity's attributes into those controls and
 * sets up four single-item pickers, each with its own choice list. SaveData writes the control
 * values back onto the same entity. Because controls are looked up by name, the names passed to
 * CreateFormContent must match those used in LoadData and SaveData.
 */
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
    /// EntityEditorForm form for ListFieldEntity
    /// </summary>
    public class EntityEditorFormListFieldEntityEditorForm : EntityEditorForm
    {

     //{USER CODE] BEGIN
    //{USER CODE] END 

        protected ApplicationDataHolder appDataHolder;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="">The MDI container for this form</param>
        public EntityEditorFormListFieldEntityEditorForm(AppGui mdiContainer) : base (mdiContainer)
        {
            //Perform basic necissities for this EntityEditorForm
            appDataHolder = (ApplicationDataHolder) this.ApplicationDataHolder;

            // Sets Title, SubTitle and HelpText on this form before any control exists.
            InitializeComponent();

            // Registers the controls under the names "Caption", "Group", "Multiline", "Field",
            // "ManagerForm", "EditorForm", "GlobalCollection" and "InitValue", which LoadData and
            // SaveData later look up with GetFieldByName.
            CreateFormContent();

     //{USER CODE] BEGIN
            this.FormEventHandlers = new EntityEditorFormListFieldEntityEditorFormEventHandlers (this);

     //{USER CODE] END
        }

        /// <summary>
        /// Creates the form by adding the controls that that are appropriate for the fields to be edited
        /// </summary>
        protected override void CreateFormContent()
        {
            // Create group box and controls
            CreateGroupBox ("Detail");

            //Caption
            CreateTextBox( "Caption", "Caption:", "Enter a value for \"Caption\"", false );

            //Group
            CreateTextBox( "Group", "Group:", "Enter a value for \"Group\"", false );

            //Multiline
            CreateCheckBox( "Multiline", "Multiline:", "Enter a value for \"Multiline\"");

            //Field
            CreateSingleItemSelection ("Field", "Field:", "value of \"Field\"");

            //ManagerForm
            CreateSingleItemSelection ("ManagerForm", "ManagerForm:", "value of \"ManagerForm\"");

            //EditorForm
            CreateSingleItemSelection ("EditorForm", "EditorForm:", "value of \"EditorForm\"");

            //GlobalCollection
            CreateSingleItemSelection ("GlobalCollection", "GlobalCollection:", "value of \"GlobalCollection\"");

            //InitValue
            CreateTextBox( "InitValue", "InitValue:", "Enter a value for \"InitValue\"", false );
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
            // An explicit cast, so an Entity of any other type throws InvalidCastException here,
            // before any control is filled.
            ListFieldEntity entity = (ListFieldEntity) this.Entity;

            //Caption
            TextBox txbCaption = (TextBox) GetFieldByName( "Caption");
            // Each text box is found by the name it was given in CreateFormContent and cast to the
            // control type created for that name.
            txbCaption.Text = entity.Attr_Caption;

            //Group
            TextBox txbGroup = (TextBox) GetFieldByName( "Group");
            txbGroup.Text = entity.Attr_Group;
            // A group that is blank after trimming, for example "  ", is shown as "Details".
            // SaveData copies the box text back, so saving then stores "Details" in Attr_Group.
            if (txbGroup.Text.Trim() == "")
            {
                txbGroup.Text = "Details";
            }

            //Multiline
            CheckBox chkMultiline = (CheckBox) GetFieldByName( "Multiline");
            // The checkbox mirrors the boolean attribute directly, with no default.
            chkMultiline.Checked = entity.Attr_Multiline;

            //Field
            SingleItemSelectionState ssField = (SingleItemSelectionState) GetFieldByName ("Field");
            // Each call to LoadData gives this picker a new EntitySelectForm, replacing any form
            // set by an earlier load.
            ssField.Form = new EntitySelectForm (Gui);
            // The current reference is set as the selection before the choice list is assigned.
            ssField.SelectedEntity = (Entity) entity.Attr_Field;

            // These four texts are the same for every picker on this form.
            ssField.Form.Title = "Select an item";
            ssField.Form.SubTitle = "Select an item from the item list below.";
            ssField.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            ssField.Form.HeaderDescription = "Items available";
            // Field choices are the global entity's Attr_Fields, assigned directly. The other
            // three pickers wrap their source in a new EntityCollection.
            ssField.Collection = ((RADGui.Generated.Data.ApplicationDataHolder)ApplicationDataHolder).Attr_GlobalEntity.Attr_Fields;
            // Called only after SelectedEntity, the picker texts and Collection have all been
            // assigned.
            UpdateSingleItemSelection( ssField);

            //ManagerForm
            SingleItemSelectionState ssManagerForm = (SingleItemSelectionState) GetFieldByName ("ManagerForm");
            ssManagerForm.Form = new EntitySelectForm (Gui);
            ssManagerForm.SelectedEntity = (Entity) entity.Attr_ManagerForm;

            ssManagerForm.Form.Title = "Select an item";
            ssManagerForm.Form.SubTitle = "Select an item from the item list below.";
            ssManagerForm.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            ssManagerForm.Form.HeaderDescription = "Items available";
            // Manager-form choices come from the data holder's Attr_ManagerForms, wrapped in a new
            // EntityCollection.
            ssManagerForm.Collection = new EntityCollection(((RADGui.Generated.Data.ApplicationDataHolder)ApplicationDataHolder).Attr_ManagerForms);
            UpdateSingleItemSelection( ssManagerForm);

            //EditorForm
            SingleItemSelectionState ssEditorForm = (SingleItemSelectionState) GetFieldByName ("EditorForm");
            ssEditorForm.Form = new EntitySelectForm (Gui);
            ssEditorForm.SelectedEntity = (Entity) entity.Attr_EditorForm;

            ssEditorForm.Form.Title = "Select an item";
            ssEditorForm.Form.SubTitle = "Select an item from the item list below.";
            ssEditorForm.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            ssEditorForm.Form.HeaderDescription = "Items available";
            // Editor-form choices come from the data holder's Attr_EditorForms.
            ssEditorForm.Collection = new EntityCollection(((RADGui.Generated.Data.ApplicationDataHolder)ApplicationDataHolder).Attr_EditorForms);
            UpdateSingleItemSelection( ssEditorForm);

            //GlobalCollection
            SingleItemSelectionState ssGlobalCollection = (SingleItemSelectionState) GetFieldByName ("GlobalCollection");
            ssGlobalCollection.Form = new EntitySelectForm (Gui);
            ssGlobalCollection.SelectedEntity = (Entity) entity.Attr_GlobalCollection;

            ssGlobalCollection.Form.Title = "Select an item";
            ssGlobalCollection.Form.SubTitle = "Select an item from the item list below.";
            ssGlobalCollection.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            ssGlobalCollection.Form.HeaderDescription = "Items available";
            // Global-collection choices come from the data holder's Attr_GlobalVariables.
            ssGlobalCollection.Collection = new EntityCollection(((RADGui.Generated.Data.ApplicationDataHolder)ApplicationDataHolder).Attr_GlobalVariables);
            UpdateSingleItemSelection( ssGlobalCollection);

            //InitValue
            ((TextBox) GetFieldByName( "InitValue")).Text = entity.Attr_InitValue;
        }

        /// <summary>
        /// Save the current field data.
        /// </summary>
        protected override void SaveData()
        {
            // Same cast as in LoadData. Values go onto this same entity object, with no copy made
            // first.
            ListFieldEntity entity = (ListFieldEntity) this.Entity;

            //Caption
            TextBox txbCaption = (TextBox) GetFieldByName( "Caption");
            entity.Attr_Caption = txbCaption.Text;


            //Group
            TextBox txbGroup = (TextBox) GetFieldByName( "Group");
            // Saves whatever the box holds, including the "Details" default that LoadData puts in
            // place of a blank group.
            entity.Attr_Group = txbGroup.Text;


            //Multiline
            CheckBox chkMultiline = (CheckBox) GetFieldByName( "Multiline");
            entity.Attr_Multiline = chkMultiline.Checked;

            //Field
            SingleItemSelectionState ssField = (SingleItemSelectionState) GetFieldByName ("Field");
            // Casting a null selection gives null, so clearing a picker clears the attribute. A
            // selected entity of another type throws InvalidCastException.
            entity.Attr_Field = (EntityFieldEntity) ssField.SelectedEntity;

            //ManagerForm
            SingleItemSelectionState ssManagerForm = (SingleItemSelectionState) GetFieldByName ("ManagerForm");
            // The selection must be an EntityManagerFormEntity, matching the list assigned in
            // LoadData.
            entity.Attr_ManagerForm = (EntityManagerFormEntity) ssManagerForm.SelectedEntity;

            //EditorForm
            SingleItemSelectionState ssEditorForm = (SingleItemSelectionState) GetFieldByName ("EditorForm");
            // The selection must be an EntityEditorFormEntity.
            entity.Attr_EditorForm = (EntityEditorFormEntity) ssEditorForm.SelectedEntity;

            //GlobalCollection
            SingleItemSelectionState ssGlobalCollection = (SingleItemSelectionState) GetFieldByName ("GlobalCollection");
            // The selection must be a GlobalVariableEntity.
            entity.Attr_GlobalCollection = (GlobalVariableEntity) ssGlobalCollection.SelectedEntity;

            //InitValue
            entity.Attr_InitValue = ((TextBox) GetFieldByName( "InitValue")).Text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The base class is disposed before the user code region runs.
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
            this.Title = "Editor form fields";
            this.SubTitle = "Add or remove form fields";
            this.HelpText = "Use this form to manage the fields of this editor form";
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
            // The constructor builds a fresh set of controls and event handlers. No Entity or
            // control values are copied here.
            EntityEditorForm form = new EntityEditorFormListFieldEntityEditorForm(Gui);
            form.HelpText = this.HelpText;
            // The clone gets the same ParentEntity as this form, together with the three texts
            // copied around it.
            form.ParentEntity = this.ParentEntity;
            form.SubTitle = this.SubTitle;
            form.Title = this.Title;

            // Returned as object for ICloneable, so callers must cast it back to a form type.
            return form;
        }
        #endregion
    }
}
