/*
 * Edits one list-field record of a manager form: a caption, a chosen field and an initial value.
 * The constructor creates the three named fields, LoadData fills them from the record and builds
 * the list of field choices, and SaveData writes them back. The field choices come from the
 * application data holder's global entity and leave out fields whose type is "EntityCollection".
 * EntityManagerFormEntityEditorForm creates this form as the item editor of its ListFields manager
 * and sets its ParentEntity.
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
	public class EntityManagerFormListFieldEntityEditorForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm
	{
        /// <summary>
        /// Typed view of the base class's ApplicationDataHolder; the cast in the constructor throws
        /// if the holder is of another type.
        /// </summary>
        protected ApplicationDataHolder appDataHolder;
        public EntityManagerFormListFieldEntityEditorForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer) : base(mdiContainer)
        {
            appDataHolder = (ApplicationDataHolder)this.ApplicationDataHolder;

            InitializeComponent();

			CreateFormContent();

            // Unlike the manager-form editor, this form attaches its event handlers only after the
            // fields are created.
            FormEventHandlers = new Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events.EntityManagerFormListFieldEntityEditorFormEventHandlers(this);
        }
        
        protected override void CreateFormContent()
        {
            // Create the main group box, this is the outer most group box
            // holding all the other group boxes, text boxes, combo boxes, etc.
            CreateGroupBox("Detail");
            CreateTextBox("Caption", "Caption:", "Enter a value for \"Caption\"", false);
            // Read back in LoadData and SaveData as a SingleItemSelectionState under the name
            // "Field".
            CreateSingleItemSelection("Field", "Field:", "value of \"Field\"");
            CreateTextBox("InitValue", "InitValue:", "Enter a value for \"InitValue\"", false);
        }
        
		protected override void ValidateInternal()
		{
		}


        protected override void LoadData()
        {
	        // Throws InvalidCastException if the entity is not a ListFieldEntity.
	        Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity listFieldEntity = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity)this.Entity;

            //-----------------------------------------------------------------
            TextBox tCaption = (TextBox)this.GetFieldByName("Caption");
            tCaption.Text = listFieldEntity.Attr_Caption;

            //-----------------------------------------------------------------
            SingleItemSelectionState tField = (SingleItemSelectionState)this.GetFieldByName("Field");
            tField.Form = new Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntitySelectForm(this.Gui);
            tField.SelectedEntity = listFieldEntity.Attr_Field;
            tField.Form.Title = "Select an item";
            tField.Form.SubTitle = "Select an item from the item list below.";
            tField.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            tField.Form.HeaderDescription = "Items available";
            // A fresh collection is filled on each load, so the candidate list reflects the global
            // entity's fields at that moment.
            EntityCollection collectionTField = new EntityCollection();
	        // Only fields of Attr_GlobalEntity are offered. If that entity has the fields Id
	        // (int), Items (EntityCollection) and Name (string), the choices are Id and Name.
	        foreach(Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityFieldEntity entityField in ((ApplicationDataHolder)this.ApplicationDataHolder).Attr_GlobalEntity.Attr_Fields)
	        {
		        // The comparison is exact and case-sensitive, so only a type spelled exactly
		        // "EntityCollection" is left out.
		        if (entityField.Attr_Type != "EntityCollection")
		        {
			        collectionTField.Add(entityField);
		        }
	        }
            tField.Collection = collectionTField;
	        UpdateSingleItemSelection(tField);

            //-----------------------------------------------------------------
            TextBox tInitValue = (TextBox)this.GetFieldByName("InitValue");
            tInitValue.Text = listFieldEntity.Attr_InitValue;

	    }


        protected override void SaveData()
        {
            Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity listFieldEntity = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity)this.Entity;

            //-----------------------------------------------------------------
            TextBox tCaption = (TextBox)this.GetFieldByName("Caption");
            listFieldEntity.Attr_Caption = tCaption.Text;

            //-----------------------------------------------------------------
            SingleItemSelectionState tField = (SingleItemSelectionState)this.GetFieldByName("Field");
            // A null selection stays null; every candidate is an EntityFieldEntity, which matches
            // this cast.
            listFieldEntity.Attr_Field = (Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityFieldEntity)tField.SelectedEntity;

            //-----------------------------------------------------------------
            TextBox tInitValue = (TextBox)this.GetFieldByName("InitValue");
            listFieldEntity.Attr_InitValue = tInitValue.Text;

        }
        protected override void Dispose( bool disposing )
        {
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            //-----------------------------------------------------------------
            this.Title = "Manager form fields";
            this.SubTitle = "Add or remove form fields";
            this.HelpText = "Use this form to manage the fields of this manager form";
        }


        //-------------------------------------------------------------------
        //
        // ClonableInterface
        //
        public override object Clone()
        {
            // Carries over only the texts and the parent entity; the copy's fields are its own and
            // stay empty until it loads an entity.
            Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm clonedObject = new Com.JalroLin.Products.RADGui.RADGui.Generated.Forms.EntityManagerFormListFieldEntityEditorForm(this.Gui);
            clonedObject.HelpText = this.HelpText;
            clonedObject.ParentEntity = this.ParentEntity;
            clonedObject.SubTitle = this.SubTitle;
            clonedObject.Title = this.Title;
            return clonedObject;
        }
        //-------------------------------------------------------------------

    }
}
