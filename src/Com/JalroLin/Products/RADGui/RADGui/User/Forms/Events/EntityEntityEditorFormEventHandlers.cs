/*
 * Form-event handlers for the entity editor, where only OnValidating has a body. It reads the
 * entity's Name, the field selected as Title and the Fields collection. It passes the Title
 * selector state back to the form, then clears errors and checks them again. The name must be a
 * valid identifier, the title field must exist and not be a collection, and the entity must have
 * at least one field.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events
{
	public class EntityEntityEditorFormEventHandlers: EntityEditorFormEventHandlers
	{
		#region Constructor

		public EntityEntityEditorFormEventHandlers( EntityEditorForm editorForm ): base(editorForm)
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
            EntityFieldEntity val_Title = (EntityFieldEntity)
                                       ((SingleItemSelectionState)GetFieldData("Title")).SelectedEntity;
            // Only the Fields collection is kept from its state object, because only the count is
            // checked.
            EntityCollection val_Fields = ((MultipleItemCollectionState)GetFieldData("Fields")).Collection;

            // The Title selector is fetched a second time, this time as the state object itself,
            // so it can be handed to the form.
            SingleItemSelectionState val_StateTitle = (SingleItemSelectionState)GetFieldData("Title");

            // Called on every validation pass, before any errors are reset.
            this.EditorForm.UpdateSingleItemSelection(val_StateTitle);

            ClearError("Name");
            ClearError("Title");
            ClearError("Fields");

            // There is no separate blank-name check here. Name is judged only by
            // IdentifierPolicy.IsValidIdentifier.
            if (!IdentifierPolicy.IsValidIdentifier(val_Name))
                SetError("Name", "Not a valid identifier");
            
            if (val_Title==null)
                SetError("Title", "No title field defined");
            else
            {
                EntityFieldEntity fld = val_Title;
                // A title field must be a single value, so a field of type "EntityCollection" is
                // rejected.
                if (fld.Attr_Type == "EntityCollection")
                    SetError("Title", "Title field cannot be of type EntityCollection");

            }

            // An entity with an empty Fields collection fails validation.
            if (val_Fields.Count == 0)
                SetError("Fields", "Entity has no fields");
        }
		#endregion
	}
}
