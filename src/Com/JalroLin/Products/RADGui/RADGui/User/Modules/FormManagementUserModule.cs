/*
 * Manages the two kinds of form definitions a project holds, editor forms and manager forms, each
 * in its own collection on appDataHolder.Attr_Project. All four add and remove services follow one
 * pattern. They check ProjectStateManager.HasProject and return after a notice if no project is
 * loaded. They then open a modal dialog parented to Gui and change the collection only when it
 * returns OK. Editor-form services work on Attr_EditorForms with EntityEditorFormEntity;
 * manager-form services work on Attr_ManagerForms with EntityManagerFormEntity.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Modules
{
	public class FormManagementUserModule : FormManagementUserModuleBase
	{
		public void NewEditorFormService()
		{
            if (!ProjectStateManager.HasProject)
            {
                MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            EntityEditorFormEntity entity = new EntityEditorFormEntity();
            EntityEditorFormEntityEditorForm editor = new EntityEditorFormEntityEditorForm(Gui);
            editor.Entity = entity;
            // The new editor form is added only when the editor closes with OK. A cancelled dialog
            // leaves Attr_EditorForms unchanged.
            DialogResult dr = editor.Execute();
            if (dr == DialogResult.OK)
            {
                appDataHolder.Attr_Project.Attr_EditorForms.Add(entity);
            }
		}

		public void RemoveEditorFormService()
		{
            if (!ProjectStateManager.HasProject)
            {
                MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            EntitySelectForm form = new EntitySelectForm(Gui);
            // The dialog lists Attr_EditorForms, which is why its selection is cast back to
            // EntityEditorFormEntity below.
            form.Collection = appDataHolder.Attr_Project.Attr_EditorForms;
            DialogResult dr = form.Execute(true);
            if (dr == DialogResult.OK)
            {
                // Only the first selected item is removed. A null in that slot removes nothing.
                EntityEditorFormEntity entity = (EntityEditorFormEntity) form.SelectedEntities.List[0];
                if (entity != null)
                {
                    appDataHolder.Attr_Project.Attr_EditorForms.Remove(entity);
                }
            }
		}

		public void ManageEditorFormsService()
		{
		}

		public void NewManagerFormService()
		{
            if (!ProjectStateManager.HasProject)
            {
                MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            EntityManagerFormEntity entity = new EntityManagerFormEntity();
            EntityManagerFormEntityEditorForm editor = new EntityManagerFormEntityEditorForm(Gui);
            editor.Entity = entity;
            // As with editor forms, the manager form reaches Attr_ManagerForms only on OK, so
            // cancelling discards it.
            DialogResult dr = editor.Execute();
            if (dr == DialogResult.OK)
            {
                appDataHolder.Attr_Project.Attr_ManagerForms.Add(entity);
            }
		}

		public void RemoveManagerFormService()
		{
            if (!ProjectStateManager.HasProject)
            {
                MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            EntitySelectForm form = new EntitySelectForm(Gui);
            // The dialog lists Attr_ManagerForms, so its selection is cast to
            // EntityManagerFormEntity below and removed from the same collection.
            form.Collection = appDataHolder.Attr_Project.Attr_ManagerForms;
            DialogResult dr = form.Execute(true);
            if (dr == DialogResult.OK)
            {
                // Just the first selected manager form is removed. A null there leaves the
                // collection as it was.
                EntityManagerFormEntity entity = (EntityManagerFormEntity) form.SelectedEntities.List[0];
                if (entity != null)
                {
                    appDataHolder.Attr_Project.Attr_ManagerForms.Remove(entity);
                }
            }
		}

		public void ManageManagerFormsService()
		{
		}

		public override void Setup()
		{
		}
	}
}
