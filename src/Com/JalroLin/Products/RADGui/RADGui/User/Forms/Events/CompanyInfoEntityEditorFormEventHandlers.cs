/*
 * Form-event handlers for the company-info editor form. Every override is empty except
 * OnValidating, which requires a non-blank Name. The previous error is cleared before the check,
 * so fixing the name removes the message on the next pass. Problems are reported through SetError,
 * and e.Cancel is left untouched.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events
{
	public class CompanyInfoEntityEditorFormEventHandlers: EntityEditorFormEventHandlers
	{
		#region Constructor

		public CompanyInfoEntityEditorFormEventHandlers( CompanyInfoEntityEditorForm editorForm ): base(editorForm)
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


        /// <summary>
        /// Runs on each validation pass, and only the Name field is checked.
        /// </summary>
        public override void OnValidating(object sender, CancelEventArgs e)
        {
            string val_Name = (string)GetFieldData("Name");

            // Clearing before checking keeps at most one current message on Name.
            ClearError("Name");

            // Because of Trim, a name of only spaces such as "   " counts as empty and gets the
            // error.
            if (val_Name.Trim() == "")
                SetError("Name", "Must specify a name for the company or author.");

        }
		#endregion
	}
}
