/*
 * Form-event handlers for the editor-form editor, where only OnValidating has a body. It reads the
 * form's fields and clears their errors, then requires a valid Name and non-blank Title, SubTitle
 * and HelpText. It links the Entity selector and the ListFields button so that each enables or
 * locks the other. Whenever an entity is chosen, it is also written into the shared application
 * data holder as the global entity. Errors go through SetError, and e.Cancel is not set.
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
	public class EntityEditorFormEntityEditorFormEventHandlers: EntityEditorFormEventHandlers
	{
		#region Constructor

		public EntityEditorFormEntityEditorFormEventHandlers( EntityEditorFormEntityEditorForm editorForm ): base(editorForm)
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

            // The Entity and ListFields fields hold selector state objects rather than plain
            // values, and both their selections and their buttons are used below.
            SingleItemSelectionState val_EntityState = (SingleItemSelectionState)GetFieldData("Entity");
            MultipleItemCollectionState val_ListFields = (MultipleItemCollectionState)GetFieldData("ListFields");

            ClearError("Name");
            ClearError("Title");
            ClearError("SubTitle");
            ClearError("HelpText");
            ClearError("Entity");
            ClearError("ListFields");

            // The else-if means the identifier check runs only for a non-blank name. A blank name
            // therefore shows only the "Must specify" message.
            if (val_Name.Trim() == "")
                SetError("Name", "Must specify a name for the editor form.");
            else if (!IdentifierPolicy.IsValidIdentifier(val_Name))
                SetError("Name", "Not a valid identifier");

            if (val_Title.Trim() == "")
                SetError("Title", "Must specify a title for the form.");
            if (val_SubTitle.Trim() == "")
                SetError("SubTitle", "Must specify a subtitle for the form.");
            if (val_HelpText.Trim() == "")
                SetError("HelpText", "Must specify the help text for the form.");

            // The ListFields button turns on once an entity is selected. The Entity button stays
            // locked while any list field exists. For example, after choosing an entity and adding
            // two fields, the entity can be changed again only once both fields are removed.
            val_ListFields.Button.Enabled = (val_EntityState.SelectedEntity != null);
            val_EntityState.Button.Enabled = (val_ListFields.Collection.Count == 0);

            // The list-field count is checked only once an entity is set, because without one the
            // ListFields button is disabled anyway.
            if (val_EntityState.SelectedEntity == null)
                SetError("Entity", "Must specify an entity type for this form.");
            else
            {
                ApplicationDataHolder data = (ApplicationDataHolder)this.ApplicationDataHolder;
                // This write into shared application data happens on every validation pass that
                // has an entity selected, not only when the form is saved.
                data.Attr_GlobalEntity = (EntityEntity)val_EntityState.SelectedEntity;

                if (val_ListFields.Collection.Count == 0)
                    SetError("ListFields", "At least one field must be provided.");
            }
        }
		#endregion
	}
}
