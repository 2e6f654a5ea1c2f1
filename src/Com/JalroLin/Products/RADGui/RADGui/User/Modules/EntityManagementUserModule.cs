/*
 * Adds and removes entity definitions in the open project's Attr_Entities collection through modal
 * dialogs parented to Gui. Both services check ProjectStateManager.HasProject before any use of
 * appDataHolder.Attr_Project. Without a project they show a notice and return. The collection
 * changes only when the dialog ends with OK.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Modules
{
	public class EntityManagementUserModule : EntityManagementUserModuleBase
	{
		public void NewEntityService()
		{
	           if (!ProjectStateManager.HasProject)
	            {
	                MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
	                return;
	            }
	            EntityEntity entity = new EntityEntity();
	            EntityEntityEditorForm editor = new EntityEntityEditorForm(Gui);
	            editor.Entity = entity;
	            // The editor fills in the new entity, but it is added only on OK. On cancel the
	            // object is simply dropped, so the project never holds a half-edited entity.
	            DialogResult dr = editor.Execute();
	            if (dr == DialogResult.OK)
	            {
	                appDataHolder.Attr_Project.Attr_Entities.Add(entity);
	            }

		}

		public void RemoveEntityService()
		{
            if (!ProjectStateManager.HasProject)
            {
                MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
	        }
            EntitySelectForm form = new EntitySelectForm(Gui);
            form.Collection = appDataHolder.Attr_Project.Attr_Entities;
            // The select dialog is fed the project's own collection, so the entity it returns can
            // be passed straight to Remove.
            DialogResult dr = form.Execute(true);
            if (dr == DialogResult.OK)
            {
                // Only the first selected entity is removed, whatever else the dialog returned. If
                // that slot is null, nothing is removed.
                EntityEntity entity = (EntityEntity) form.SelectedEntities.List[0];
                if (entity != null)
                {
                    appDataHolder.Attr_Project.Attr_Entities.Remove(entity);
                }
            }
		}
        public void ManageEntitiesService()
        {
        }

        public override void Setup()
        {
        }
    }
}
