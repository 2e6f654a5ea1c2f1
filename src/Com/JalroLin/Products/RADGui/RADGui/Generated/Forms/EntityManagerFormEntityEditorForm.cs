/*
 * Edits one manager-form record. The constructor builds a titled form with a "Detail" group of
 * named fields. LoadData copies the record's values into those fields, and SaveData copies them
 * back. Text and check fields map directly to string and bool attributes. The ListFields field is
 * backed by a nested list manager whose item editor points back at this record, and the three
 * single-selection fields each pick one item from a list held by the application data holder.
 * LoadData can only work after CreateFormContent has run, because each GetFieldByName lookup uses
 * a name registered there.
 */
using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events;


namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
	public class EntityManagerFormEntityEditorForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm
	{
        /// <summary>
        /// Typed view of the base class's ApplicationDataHolder, set once in the constructor; the
        /// cast throws InvalidCastException if the holder is of another type.
        /// </summary>
        protected ApplicationDataHolder appDataHolder;

        public EntityManagerFormEntityEditorForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer) : base(mdiContainer)
        {
            appDataHolder = (ApplicationDataHolder)this.ApplicationDataHolder;
            // Event handlers are attached before InitializeComponent and CreateFormContent run, so
            // they exist while the fields are being created.
            FormEventHandlers = new Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events.EntityManagerFormEntityEditorFormEventHandlers(this);

            // Sets this form's default Title, SubTitle and HelpText; Clone later overwrites these
            // three on the copy.
            InitializeComponent();

			// Runs in the constructor so the named fields exist before any LoadData or SaveData
			// call looks them up.
			CreateFormContent();
		}

        protected override void CreateFormContent()
        {
            // Create the main group box, this is the outer most group box
            // holding all the other group boxes, text boxes, combo boxes, etc.
            CreateGroupBox("Detail");
            // The first argument is the lookup name used by GetFieldByName in LoadData and
            // SaveData; renaming it here without changing those calls makes the lookups and their
            // casts fail.
            CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
            // Description is the only text box on this form that passes true as the last argument.
            CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
            CreateTextBox("Title", "Title:", "Enter a value for \"Title\"", false);
            CreateTextBox("SubTitle", "SubTitle:", "Enter a value for \"SubTitle\"", false);
            CreateTextBox("HelpText", "HelpText:", "Enter a value for \"HelpText\"", false);
            // The kind of field created here decides the cast in LoadData and SaveData: this one
            // is read back as a CheckBox, ListFields as a MultipleItemCollectionState and the last
            // three as SingleItemSelectionState.
            CreateCheckBox("Ordered", "Items are ordered:", "Enter a value for \"Ordered\"");
            CreateMultipleItemCollection("ListFields", "ListFields:", "value of \"ListFields\"");
            CreateSingleItemSelection("GlobalVariable", "GlobalVariable:", "value of \"GlobalVariable\"");
            CreateSingleItemSelection("Entity", "Entity:", "value of \"Entity\"");
            CreateSingleItemSelection("DetailForm", "DetailForm:", "value of \"DetailForm\"");
        }

		/// <summary>
		/// No checks specific to this record are made, so this override adds no rules of its own to
		/// validation.
		/// </summary>
		protected override void ValidateInternal()
		{
		}


        protected override void LoadData()
        {
	        // The direct cast throws InvalidCastException if the form was given an entity of any
	        // other type.
	        Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityManagerFormEntity entityManagerFormEntity = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityManagerFormEntity)this.Entity;

            //-----------------------------------------------------------------
            TextBox tName = (TextBox)this.GetFieldByName("Name");
            tName.Text = entityManagerFormEntity.Attr_Name;

            //-----------------------------------------------------------------
            TextBox tDescription = (TextBox)this.GetFieldByName("Description");
            tDescription.Text = entityManagerFormEntity.Attr_Description;

            //-----------------------------------------------------------------
            TextBox tTitle = (TextBox)this.GetFieldByName("Title");
            tTitle.Text = entityManagerFormEntity.Attr_Title;

            //-----------------------------------------------------------------
            TextBox tSubTitle = (TextBox)this.GetFieldByName("SubTitle");
            tSubTitle.Text = entityManagerFormEntity.Attr_SubTitle;

            //-----------------------------------------------------------------
            TextBox tHelpText = (TextBox)this.GetFieldByName("HelpText");
            tHelpText.Text = entityManagerFormEntity.Attr_HelpText;

            //-----------------------------------------------------------------
            CheckBox tOrdered = (CheckBox)this.GetFieldByName("Ordered");
            tOrdered.Checked = entityManagerFormEntity.Attr_Ordered;

            //-----------------------------------------------------------------
            MultipleItemCollectionState tListFields = (MultipleItemCollectionState)this.GetFieldByName("ListFields");
            // The control works on a new EntityCollection built from the record's list, and
            // SaveData writes that collection's contents back into the record.
            tListFields.Collection = new EntityCollection(entityManagerFormEntity.Attr_ListFields);
            // The nested list manager is set to manage ListFieldEntity items, and the editor it
            // uses for a single item is the list-field editor form.
            tListFields.Form = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormListFieldEntityManagerForm(this.Gui, typeof(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity));
            tListFields.Form.EditorForm = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormListFieldEntityEditorForm(this.Gui);
            // Gives the list-field editor the record that owns the items it edits.
            tListFields.Form.EditorForm.ParentEntity = entityManagerFormEntity;
            // Refreshes the control only after its collection and forms are set, since both feed
            // what it shows.
            UpdateMultipleItemCollection(tListFields);


            //-----------------------------------------------------------------
            SingleItemSelectionState tGlobalVariable = (SingleItemSelectionState)this.GetFieldByName("GlobalVariable");
            // Each selection field gets its own EntitySelectForm, titled with the texts set below,
            // to pick from its candidate list.
            tGlobalVariable.Form = new Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntitySelectForm(this.Gui);
            tGlobalVariable.SelectedEntity = entityManagerFormEntity.Attr_GlobalVariable;
            tGlobalVariable.Form.Title = "Select an item";
            tGlobalVariable.Form.SubTitle = "Select an item from the item list below.";
            tGlobalVariable.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            tGlobalVariable.Form.HeaderDescription = "Items available";
            // Candidates are the project's global variables; SaveData casts the pick to
            // GlobalVariableEntity, so this list and that cast must agree.
            tGlobalVariable.Collection = new EntityCollection(((ApplicationDataHolder)this.ApplicationDataHolder).Attr_GlobalVariables);
	        UpdateSingleItemSelection(tGlobalVariable);

            //-----------------------------------------------------------------
            SingleItemSelectionState tEntity = (SingleItemSelectionState)this.GetFieldByName("Entity");
            tEntity.Form = new Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntitySelectForm(this.Gui);
            tEntity.SelectedEntity = entityManagerFormEntity.Attr_Entity;
            tEntity.Form.Title = "Select an item";
            tEntity.Form.SubTitle = "Select an item from the item list below.";
            tEntity.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            tEntity.Form.HeaderDescription = "Items available";
            // Candidates are the project's entities, matching the EntityEntity cast in SaveData.
            tEntity.Collection = new EntityCollection(((ApplicationDataHolder)this.ApplicationDataHolder).Attr_Entities);
	        UpdateSingleItemSelection(tEntity);

            //-----------------------------------------------------------------
            SingleItemSelectionState tDetailForm = (SingleItemSelectionState)this.GetFieldByName("DetailForm");
            tDetailForm.Form = new Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntitySelectForm(this.Gui);
            tDetailForm.SelectedEntity = entityManagerFormEntity.Attr_DetailForm;
            tDetailForm.Form.Title = "Select an item";
            tDetailForm.Form.SubTitle = "Select an item from the item list below.";
            tDetailForm.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            tDetailForm.Form.HeaderDescription = "Items available";
            // Candidates come from the editor-form list, matching the EntityEditorFormEntity cast
            // in SaveData.
            tDetailForm.Collection = new EntityCollection(((ApplicationDataHolder)this.ApplicationDataHolder).Attr_EditorForms);
	        UpdateSingleItemSelection(tDetailForm);

	    }


        protected override void SaveData()
        {
            // Same cast as in LoadData; SaveData writes straight into the entity this form was
            // given.
            Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityManagerFormEntity entityManagerFormEntity = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityManagerFormEntity)this.Entity;

            //-----------------------------------------------------------------
            TextBox tName = (TextBox)this.GetFieldByName("Name");
            entityManagerFormEntity.Attr_Name = tName.Text;

            //-----------------------------------------------------------------
            TextBox tDescription = (TextBox)this.GetFieldByName("Description");
            entityManagerFormEntity.Attr_Description = tDescription.Text;

            //-----------------------------------------------------------------
            TextBox tTitle = (TextBox)this.GetFieldByName("Title");
            entityManagerFormEntity.Attr_Title = tTitle.Text;

            //-----------------------------------------------------------------
            TextBox tSubTitle = (TextBox)this.GetFieldByName("SubTitle");
            entityManagerFormEntity.Attr_SubTitle = tSubTitle.Text;

            //-----------------------------------------------------------------
            TextBox tHelpText = (TextBox)this.GetFieldByName("HelpText");
            entityManagerFormEntity.Attr_HelpText = tHelpText.Text;

            //-----------------------------------------------------------------
            CheckBox tOrdered = (CheckBox)this.GetFieldByName("Ordered");
            entityManagerFormEntity.Attr_Ordered = tOrdered.Checked;

            //-----------------------------------------------------------------
            MultipleItemCollectionState tListFields = (MultipleItemCollectionState)this.GetFieldByName("ListFields");
            // Clearing first makes the record hold only the control's items; without it, Add would
            // append them after the old ones, so two saved items plus two edited ones would give
            // four.
            entityManagerFormEntity.Attr_ListFields.Clear();
            entityManagerFormEntity.Attr_ListFields.Add(tListFields.Collection);

            //-----------------------------------------------------------------
            SingleItemSelectionState tGlobalVariable = (SingleItemSelectionState)this.GetFieldByName("GlobalVariable");
            // A null selection is stored as null, since casting a null reference succeeds; a
            // selected item of another type would throw InvalidCastException.
            entityManagerFormEntity.Attr_GlobalVariable = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.GlobalVariableEntity)tGlobalVariable.SelectedEntity;

            //-----------------------------------------------------------------
            SingleItemSelectionState tEntity = (SingleItemSelectionState)this.GetFieldByName("Entity");
            entityManagerFormEntity.Attr_Entity = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityEntity)tEntity.SelectedEntity;

            //-----------------------------------------------------------------
            SingleItemSelectionState tDetailForm = (SingleItemSelectionState)this.GetFieldByName("DetailForm");
            entityManagerFormEntity.Attr_DetailForm = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityEditorFormEntity)tDetailForm.SelectedEntity;

        }
        /// <summary>
        /// Adds nothing to the base disposal.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose(disposing);
        }


        /// <summary>
        /// Only sets the three heading texts; no controls are created here.
        /// </summary>
        private void InitializeComponent()
        {
            //-----------------------------------------------------------------
            this.Title = "Manager form details";
            this.SubTitle = "Edit manager form details";
            this.HelpText = "Use this form to edit the details of this manager form";
        }


        //-------------------------------------------------------------------
        //
        // ClonableInterface
        //
        public override object Clone()
        {
            // The copy is built through the constructor, so it gets its own fresh fields and
            // default texts; only the four properties below are carried over, not the entity being
            // edited.
            Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm clonedObject = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormEntityEditorForm(this.Gui);
            clonedObject.HelpText = this.HelpText;
            clonedObject.ParentEntity = this.ParentEntity;
            clonedObject.SubTitle = this.SubTitle;
            clonedObject.Title = this.Title;
            return clonedObject;
        }
        //-------------------------------------------------------------------

    }
}
