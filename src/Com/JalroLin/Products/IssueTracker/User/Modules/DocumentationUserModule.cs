using System.Windows.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules;

namespace Com.JalroLin.Products.IssueTracker.User.Modules
{
	/// <summary>
	/// The program's About box.
	/// </summary>
	public class DocumentationUserModule : DocumentationUserModuleBase
	{
		public DocumentationUserModule()
		{
		}

		public override void ShowAboutService()
		{
			// The main window's title, set at start-up, holds the program's name and version.
			MessageBox.Show(Gui.Text, "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public override void Setup()
		{
		}
	}
}
