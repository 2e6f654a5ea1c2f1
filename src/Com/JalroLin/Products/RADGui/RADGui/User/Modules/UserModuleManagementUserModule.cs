/*
 * Provides the menu services that add user modules to the open project and remove them from it.
 * Both services first check ProjectStateManager.HasProject and stop with a message if no project
 * is open. Both then work on appDataHolder.Attr_Project.Attr_UserModules.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Modules
{
	/// <summary>
	/// Menu handlers that add and remove user modules in the open project.
	/// </summary>
	public class UserModuleManagementUserModule : UserModuleManagementUserModuleBase
	{
		public void NewUserModuleService()
		{
			// Stops before Attr_Project is read when no project is open.
			if (!ProjectStateManager.HasProject)
			{
				MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				return;
			}
			UserModuleEntity entity = new UserModuleEntity();
			UserModuleEntityEditorForm editor = new UserModuleEntityEditorForm(Gui);
			editor.Entity = entity;
			// The entity is added only when the editor closes with OK; on cancel it is dropped.
			if (editor.Execute() == DialogResult.OK)
			{
				appDataHolder.Attr_Project.Attr_UserModules.Add(entity);
			}
		}

		public void RemoveUserModuleService()
		{
			if (!ProjectStateManager.HasProject)
			{
				MessageBox.Show("You must have an active project", "No project loaded", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				return;
			}
			EntitySelectForm form = new EntitySelectForm(Gui);
			// No sub-title or help text is set on this picker, so it shows only what
			// EntitySelectForm provides by default.
			form.Collection = appDataHolder.Attr_Project.Attr_UserModules;
			if (form.Execute(true) == DialogResult.OK)
			{
				// Only the first selected entity is removed, after a cast to UserModuleEntity.
				appDataHolder.Attr_Project.Attr_UserModules.Remove((UserModuleEntity)form.SelectedEntities.List[0]);
			}
		}

		public override void Setup()
		{
		}
	}
}
