/*
 * Holds process-wide static state for the open project, its name and its file name. Every change
 * goes through UpdateTitle, which writes the main window's title. InitProjectState must run before
 * any title can change, because the window is unknown until then.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Modules
{
	/// <summary>
	/// Keeps whether a project is open, its file and its name, and shows them in the main
	/// window's title.
	/// </summary>
	public static class ProjectStateManager
	{
		private static bool hasProject = false;
		/// <summary>
		/// This default stays until Filename is set; resetting through SetProject does not change
		/// it.
		/// </summary>
		private static string filename = "noname.prj";
		private static string projectName = "";
		private static AppGui gui;

		public static bool HasProject
		{
			get { return hasProject; }
		}

		public static string Filename
		{
			get { return filename; }
			set
			{
				filename = value;
				// Before InitProjectState, gui is null and the title is left alone.
				UpdateTitle();
			}
		}

		public static void InitProjectState(ApplicationDataHolder appDataHolder, AppGui appGui)
		{
			gui = appGui;
			// Starts with no project and an empty name.
			SetProject(false, "");
		}

		public static void SetProject(bool open, string name)
		{
			hasProject = open;
			projectName = name;
			UpdateTitle();
		}

		public static void SetProjectName(string name)
		{
			projectName = name;
			UpdateTitle();
		}

		private static void UpdateTitle()
		{
			if (gui != null)
			{
				// With a project named Demo and the default file, the title ends in " - Demo
				// [noname.prj]"; with no project it ends in " - no project".
				gui.Text = Application.ProductName + " " + Application.ProductVersion +
					(hasProject ? " - " + projectName + " [" + filename + "]" : " - no project");
			}
		}
	}
}
