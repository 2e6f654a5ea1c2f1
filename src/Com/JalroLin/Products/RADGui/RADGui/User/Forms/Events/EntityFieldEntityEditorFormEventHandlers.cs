/*
 * Form-event handlers for the entity-field editor, where only OnValidating has a body. It requires
 * Name to pass IdentifierPolicy.IsValidIdentifier and ties Type to SubType, with "[none]" meaning
 * no sub-type. A field of type "EntityCollection" must name a sub-type, and every other type must
 * leave it as "[none]". The two SubType conditions exclude each other, so at most one SubType
 * message appears per pass.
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
	public class EntityFieldEntityEditorFormEventHandlers: EntityEditorFormEventHandlers
	{
		#region Constructor

		public EntityFieldEntityEditorFormEventHandlers( EntityEditorForm editorForm ): base(editorForm)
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
            string val_Type = (string)GetFieldData("Type");
            string val_SubType = (string)GetFieldData("SubType");

            ClearError("Name");
            ClearError("Type");
            ClearError("SubType");

            // There is no separate blank-name check here. Name is judged only by
            // IdentifierPolicy.IsValidIdentifier.
            if (!IdentifierPolicy.IsValidIdentifier(val_Name))
                SetError("Name", "Not a valid identifier");

            // Example: Type "EntityCollection" with SubType "[none]" fails, while the same type
            // with any other sub-type passes.
            if (val_Type == "EntityCollection" && val_SubType == "[none]")
                SetError("SubType", "Collections require a sub-type");

            // Example: any type other than "EntityCollection" with a SubType other than "[none]"
            // fails. The comparisons are exact string matches.
            if (val_Type != "EntityCollection" && val_SubType != "[none]")
                SetError("SubType", "Sub-type required only for Collections");
        }
		#endregion
	}
}
