/*
 * Form-event handlers for the manager-form editor, where only OnValidating has a body. Like the
 * editor-form editor, it requires a valid Name and non-blank Title, SubTitle and HelpText. It
 * links the Entity selector and the ListFields button, and it writes the chosen entity into the
 * shared application data holder as the global entity. It also requires a DetailForm. An optional
 * GlobalVariable must be an "EntityCollection" whose SubType equals the selected entity's name.
 * Errors for all these fields are cleared first, so each pass reports only current problems.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using System.Windows.Forms;
using System.ComponentModel;

using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events
{
	public class EntityManagerFormEntityEditorFormEventHandlers: EntityEditorFormEventHandlers
	{
		#region Constructor

		public EntityManagerFormEntityEditorFormEventHandlers( EntityManagerFormEntityEditorForm editorForm ): base(editorForm)
		{
		}
		#endregion

		#region Event handlers

        public override void OnLoadData(object sender, EntityEditorFormEventArgs e)
        {
        }

        public override void OnSaveData(object sender, EntityEditorFormEventArgs e)
        {
        }

        public override void OnActivated(object sender, EventArgs e)
        {
        }

        public override void OnLoad(object sender, EventArgs e)
        {
        }

        public override void OnLeave(object sender, EventArgs e)
        {
        }

        public override void OnEnter(object sender, EventArgs e)
        {
        }

        public override void OnClosing(object sender, CancelEventArgs e)
        {
        }

        public override void OnClosed(object sender, EventArgs e)
        {
        }

        public override void OnResize(object sender, EventArgs e)
        {
        }

        public override void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        public override void OnValidated(object sender, EventArgs e)
        {
        }

        public override void OnMenuComplete(object sender, EventArgs e)
        {
        }

        public override void OnMenuStart(object sender, EventArgs e)
        {
        }

        public override void OnValidating(object sender, CancelEventArgs e)
        {
            string val_Name = (string)GetFieldData("Name");
            string val_Title = (string)GetFieldData("Title");
            string val_SubTitle = (string)GetFieldData("SubTitle");
            string val_HelpText = (string)GetFieldData("HelpText");
            string val_Description = (string)GetFieldData("Description");

            SingleItemSelectionState val_EntityState = (SingleItemSelectionState)GetFieldData("Entity");
            MultipleItemCollectionState val_ListFields = (MultipleItemCollectionState)GetFieldData("ListFields");
            SingleItemSelectionState val_DetailFormState = (SingleItemSelectionState)GetFieldData("DetailForm");

            SingleItemSelectionState val_GlobalVariableState = (SingleItemSelectionState)GetFieldData("GlobalVariable");

            ClearError("Name");
            ClearError("Title");
            ClearError("SubTitle");
            ClearError("HelpText");
            ClearError("Entity");
            ClearError("ListFields");
            ClearError("DetailForm");
            ClearError("GlobalVariable");

            // Button states are updated before any check, on every pass. The ListFields button is
            // enabled only with an entity chosen, and the Entity button is locked while any list
            // field exists.
            val_ListFields.Button.Enabled = (val_EntityState.SelectedEntity != null);
            val_EntityState.Button.Enabled = (val_ListFields.Collection.Count==0);

            // The else-if means the identifier check runs only for a non-blank name.
            if (val_Name.Trim() == "")
                SetError("Name", "Must specify a name for the manager form.");
            else if (!IdentifierPolicy.IsValidIdentifier(val_Name))
                SetError("Name", "Not a valid identifier");


            if (val_Title.Trim() == "")
                SetError("Title", "Must specify a title for the form.");
            if (val_SubTitle.Trim() == "")
                SetError("SubTitle", "Must specify a subtitle for the form.");
            if (val_HelpText.Trim() == "")
                SetError("HelpText", "Must specify the help text for the form.");


            // The type check on the global variable runs whether or not an entity is selected.
            if (val_GlobalVariableState.SelectedEntity != null)
            {
                GlobalVariableEntity gv = (GlobalVariableEntity)val_GlobalVariableState.SelectedEntity;
                if (gv.Attr_Type != "EntityCollection")
                    SetError("GlobalVariable", "The global variable must be of type 'EntityCollection'.");
                  
            }


            if (val_EntityState.SelectedEntity == null)
            {
                SetError("Entity", "Must specify an entity type for this form.");
            }
            else
            {
                ApplicationDataHolder data = (ApplicationDataHolder)this.ApplicationDataHolder;
                // This write into shared application data happens on every validation pass that
                // has an entity selected.
                data.Attr_GlobalEntity = (EntityEntity)val_EntityState.SelectedEntity;

                if (val_ListFields.Collection.Count == 0)
                    SetError("ListFields", "At least one field must be provided.");

                // The sub-type match is checked only for a collection-typed variable. A variable
                // of another type keeps just the earlier type error, so GlobalVariable never gets
                // two messages in one pass. Example: with entity "Customer" chosen, an
                // "EntityCollection" variable with SubType "Order" gets this error.
                if (val_GlobalVariableState.SelectedEntity != null)
                {
                    GlobalVariableEntity gv = (GlobalVariableEntity)val_GlobalVariableState.SelectedEntity;
                    if (gv.Attr_Type == "EntityCollection")
                    {
                        EntityEntity ee = (EntityEntity)val_EntityState.SelectedEntity;
                        if (gv.Attr_SubType != ee.Attr_Name)
                            SetError("GlobalVariable", "The global variable must be of type 'EntityCollection' and but type identical to the selected entity type.");

                    }
                }

            }

            // A detail form is required whether or not an entity is selected.
            if (val_DetailFormState.SelectedEntity == null)
            {
                SetError("DetailForm", "Must specify a detail form type for this manager form.");
            }
        }
		#endregion
	}
}
