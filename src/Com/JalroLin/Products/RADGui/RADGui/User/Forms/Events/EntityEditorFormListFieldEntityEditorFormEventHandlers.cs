/*
 * Form-event handlers for the editor for a list field of an editor form, where only OnValidating
 * has a body. It requires a Caption, a Group and a selected Field. What else it requires depends
 * on the field's type: an "EntityCollection" field needs an editor form and a manager form built
 * on the entity named by the field's SubType. A field whose type is not a base type needs an
 * initial value or a global variable. Errors are cleared for every field before any check, so only
 * the current pass's problems stay visible.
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
	public class EntityEditorFormListFieldEntityEditorFormEventHandlers: EntityEditorFormEventHandlers
	{
		#region Constructor

		public EntityEditorFormListFieldEntityEditorFormEventHandlers( EntityEditorFormListFieldEntityEditorForm editorForm ): base(editorForm)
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
            string val_Caption = (string)GetFieldData("Caption");
            string val_Group = (string)GetFieldData("Group");
            bool val_Multiline = (bool)GetFieldData("Multiline");

            // The selector fields hold state objects. Their SelectedEntity is cast to the expected
            // entity type and is null when nothing is chosen.
            EntityFieldEntity val_Field = (EntityFieldEntity)
                                        ((SingleItemSelectionState)GetFieldData("Field")).SelectedEntity;

            EntityManagerFormEntity val_ManagerForm = (EntityManagerFormEntity)
                                        ((SingleItemSelectionState)GetFieldData("ManagerForm")).SelectedEntity;

            EntityEditorFormEntity val_EditorForm = (EntityEditorFormEntity)
                                                   ((SingleItemSelectionState)GetFieldData("EditorForm")).SelectedEntity;

            GlobalVariableEntity val_GlobalCollection = (GlobalVariableEntity)
                                              ((SingleItemSelectionState)GetFieldData("GlobalCollection")).SelectedEntity;

            string val_InitValue = (string)GetFieldData("InitValue");

            ClearError("Caption");
            ClearError("Group");
            ClearError("Multiline");
            ClearError("Field");
            ClearError("ManagerForm");
            ClearError("EditorForm");
            ClearError("GlobalCollection");
            ClearError("InitValue");

            if (val_Caption.Trim() == "")
                SetError("Caption", "Captions cannot be empty");
            if (val_Group.Trim() == "")
                SetError("Group", "Group names cannot be empty");

            if (val_Field == null)
                SetError("Field", "A field must be selected");

            // The type rules need a field, so with no field only the "A field must be selected"
            // error is set.
            if (val_Field != null)
            {
                // Example: for a field of Type "EntityCollection" with SubType "Customer", an
                // editor form whose entity is named "Order" gets the compatibility error. A form
                // on "Customer" passes.
                if (val_Field.Attr_Type == "EntityCollection")
                {
                    if (val_EditorForm == null)
                        SetError("EditorForm", "An editor form must be selected");
                    else if (val_EditorForm.Attr_Entity.Attr_Name != val_Field.Attr_SubType)
                        SetError("EditorForm", "The editor form selected must be compatible with field sub-type");

                    // The manager form follows the same rule as the editor form. Its entity name
                    // must equal the field's SubType, and the comparison runs only once a form is
                    // selected.
                    if (val_ManagerForm == null)
                        SetError("ManagerForm", "A manager form must be selected");
                    else if (val_ManagerForm.Attr_Entity.Attr_Name != val_Field.Attr_SubType)
                        SetError("ManagerForm", "The manager form selected must be compatible with the field sub-type");
                }
                else
                {
                    // not a base type          and     no init value specified            and no global variable specified
                    if (!IdentifierPolicy.IsBaseType(val_Field.Attr_Type) && val_InitValue.Trim() == "" && val_GlobalCollection == null)
                    {
                        // Both errors are set so that each alternative is marked. Filling in
                        // either one satisfies the rule, and since ClearError runs first on the
                        // next pass, both messages disappear together.
                        SetError("GlobalCollection", "Global variable must be specified if no initial value is provided");
                        SetError("InitValue", "Initial value must be provided if no global variable is specified");
                    }

 
                }
            }
        }
		#endregion
	}
}
