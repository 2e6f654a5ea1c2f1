/*
 * Form-event handlers for the editor for a list field of a manager form, where only OnValidating
 * has a body. It requires a non-blank Caption and accepts either a selected Field or a non-blank
 * initial value, needing at least one of them. When both are missing, the error is shown on Field
 * only. Errors on Caption and Field are cleared before the checks, so fixing either input removes
 * its message on the next pass.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events
{
	public class EntityManagerFormListFieldEntityEditorFormEventHandlers: EntityEditorFormEventHandlers
	{
		#region Constructor

		public EntityManagerFormListFieldEntityEditorFormEventHandlers( EntityManagerFormListFieldEntityEditorForm editorForm ): base(editorForm)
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
            string val_InitValue = (string)GetFieldData("InitValue");
            // SelectedEntity is null when no field is chosen, and the check below relies on that.
            EntityFieldEntity val_Field = (EntityFieldEntity)
                ((SingleItemSelectionState)GetFieldData("Field")).SelectedEntity;

            ClearError("Caption");
            ClearError("Field");

            if (val_Caption.Trim() == "")
                SetError("Caption", "Captions cannot be empty");

            // Because of Trim, an initial value of only spaces counts as missing. For example, no
            // field with an InitValue of "  " fails, while a selected field with a blank InitValue
            // passes.
            if ((val_Field == null)&&(val_InitValue.Trim()==""))
                SetError("Field", "A field must be selected or a init value must be given");
        }
		#endregion
	}
}
