/*
 * Implements the application lifecycle hooks, most of which are empty. Startup stores the product
 * version in the per-user registry root, sets up project state, asks the user to register, and
 * ties the ".prj" extension to the shell. It then opens a project file named on the command line.
 * Those setup steps share one try block, so a failure in one skips the rest of that block but
 * still lets command-line loading run. CanCloseApp asks whether to save the open project and
 * returns whether the application may close. Both methods share state through ProjectStateManager
 * and the "ProjectManagement" user module that gui returns.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;
using Com.JalroLin.Products.RADGui.RADGuiLib.Util.Registry;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms;
using Com.JalroLin.Products.RADGui.RADGui.User.Modules;
using Com.JalroLin.Products.RADGui.RADGui.User.Security;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Shell;
namespace Com.JalroLin.Products.RADGui.RADGui.User.Events
{
	public class ApplicationHandlers: IApplicationHandlers
	{
		#region IApplicationHandlers Members

		public ApplicationHandlers()
		{
		}

		/// <summary>
		/// Implemented explicitly, so this hook is reachable only through an IApplicationHandlers
		/// reference, unlike the public hooks beside it.
		/// </summary>
		void IApplicationHandlers.OnBeforeLoadPersistentData(IDataHolder appDataHolder)
		{
		}

		public void OnAfterLoadPersistentData(IDataHolder appDataHolder)
		{
		}

		public void OnBeforeInitVolatileData( IDataHolder appDataHolder )
		{
		}

		public void OnAfterInitVolatileData( IDataHolder appDataHolder )
		{
		}

		public void OnApplicationStart(IDataHolder appDataHolder, AppGui gui)
		{
            try
            {
                RegistryNode key;
                // Opens the per-user program root, so the version is recorded for the current user
                // only.
                key = RegistryManager.Open(RegistryManager.RootType.CurrentUserProgramRoot);
                key["ProductVersion"] = System.Windows.Forms.Application.ProductVersion;

                // Check project state
                ProjectStateManager.InitProjectState((ApplicationDataHolder)appDataHolder, gui);

                // Registration is checked twice: once before the registration dialog and again
                // after it closes. The reminder form appears only if the user is still
                // unregistered. Startup continues either way.
                if (!RegistrationManager.IsRegistered)
                {
                    RegistrationForm frm = new RegistrationForm();
                    frm.ShowDialog();
                    if (!RegistrationManager.IsRegistered)
                    {
                        RegisterPleaseForm frm1 = new RegisterPleaseForm();
                        frm1.ShowDialog();
                    }
 
                }

                // One class name is shared by the extension mapping, the open command and the
                // document icon (index 0), so the three shell registrations refer to the same file
                // type.
                string fileCls = "radguiproject";

                ShellApi.RegisterCustomExtension(".prj", fileCls);
                ShellApi.RegisterOpenCommand(fileCls);
                ShellApi.RegisterDocumentIcon(fileCls, 0);

            }
            catch (Exception) { }

            // if command line arguments are given
            if (gui.CmdLineArgs.Length > 0)
            {
                // The module lookup and cast come before the try, so the error message box below
                // does not handle a failure here.
                ProjectManagementUserModule projectManagement = (ProjectManagementUserModule)gui.GetUserModule("ProjectManagement");
                try
                {
                    // Only the first command-line argument is used, and any further arguments are
                    // ignored.
                    string cmdFileName = gui.CmdLineArgs[0];
                    projectManagement.LoadProjectFile(cmdFileName);
                    // The filename and project flag are set only after LoadProjectFile returns. If
                    // loading throws, they keep their earlier values and the user sees the error
                    // box instead.
                    ProjectStateManager.Filename = cmdFileName;
                    // The project name comes from the data just loaded into the application data
                    // holder.
                    ProjectStateManager.SetProject(true, ((ApplicationDataHolder)appDataHolder).Attr_Project.Attr_Name);
                }
                catch (Exception ee)
                {
                    System.Windows.Forms.MessageBox.Show(ee.Message, "Error loading file", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

            }		
        }


        public void OnApplicationEnd(IDataHolder appDataHolder, AppGui gui)
		{
		}
		#endregion
		#region Additional methods

		/// <summary>
		/// Returns true when no project is open, when the user answers No, or when the save
		/// succeeds. Returns false on Cancel or when the save throws. For example, if the user
		/// answers Yes and SaveProjectService throws, the result is false and the application stays
		/// open.
		/// </summary>
		public bool CanCloseApp( IDataHolder appDataHolder, AppGui gui )
		{
            // The Yes default is only consulted when a project is open, because the dialog then
            // overwrites it. Without a project, the method goes straight to returning true.
            System.Windows.Forms.DialogResult dlgResult = System.Windows.Forms.DialogResult.Yes;

            if (ProjectStateManager.HasProject)
            {
                dlgResult = System.Windows.Forms.MessageBox.Show("Do you wish to save changes before exiting ?", "Save changes ?",
                   System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                if (dlgResult == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        ProjectManagementUserModule projectManagement = (ProjectManagementUserModule)gui.GetUserModule("ProjectManagement");
                        projectManagement.SaveProjectService();
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                }
                else if (dlgResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }
			return true;
		}

		#endregion
	}
}
