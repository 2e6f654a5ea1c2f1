/*
 * Adds and removes global variable definitions in the open project's Attr_GlobalVariables
 * collection. Each service refuses to run without an open project, because it reads
 * appDataHolder.Attr_Project directly. Each changes the collection only after its modal dialog,
 * parented to Gui, returns OK.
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
	public class GlobalVariableManagementUserModule : GlobalVariableManagementUserModuleBase
	{
		public void NewGlobalVariableService()
		{
        // The guard runs before any use of appDataHolder.Attr_Project. With no project, the user
        // sees a notice and nothing is created.
        if (!ProjectStateManager.HasProject)
        {
            MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return;
        }
        GlobalVariableEntity entity = new GlobalVariableEntity();
        GlobalVariableEntityEditorForm editor = new GlobalVariableEntityEditorForm(Gui);
        editor.Entity = entity;
        // A cancelled editor discards the new variable; only OK adds it to the project.
        DialogResult dr = editor.Execute();
        if (dr == DialogResult.OK)
        {
            appDataHolder.Attr_Project.Attr_GlobalVariables.Add(entity);
        }
		}

		public void RemoveGlobalVariableService()
		{
        if (!ProjectStateManager.HasProject)
        {
            MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            return;
        }
        EntitySelectForm form = new EntitySelectForm(Gui);
        form.Collection = appDataHolder.Attr_Project.Attr_GlobalVariables;
        DialogResult dr = form.Execute(true);
        if (dr == DialogResult.OK)
        {
            // Takes the first selected variable from the dialog, which listed
            // Attr_GlobalVariables. A null there leaves the collection unchanged.
            GlobalVariableEntity entity = (GlobalVariableEntity) form.SelectedEntities.List[0];
            if (entity != null)
            {
                appDataHolder.Attr_Project.Attr_GlobalVariables.Remove(entity);
            }
        }
		}
		
		public void ManageGlobalVariablesService()
		{
		}

		public override void Setup()
		{
		}
	}
}
