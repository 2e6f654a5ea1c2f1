/*
 * Builds a fixed dialog that tells the user the copy is unregistered and lists the unregistered
 * limits, closed by an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms
{
	/// <summary>
	/// Reminder shown at start while the program is unregistered: what the unregistered version
	/// can't do.
	/// </summary>
	public class RegisterPleaseForm : Form
	{
		public RegisterPleaseForm()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.Padding = new Padding(8);
			// The figure of four per kind appears here only as message text; this form enforces
			// nothing.
			label.Text = "This copy of " + Application.ProductName + " is not registered.\n\n" +
				"The unregistered version generates projects with at most 4 user modules, " +
				"4 editor forms and 4 manager forms.\n\nPlease register to remove these limits.";
			Button ok = new Button();
			ok.Text = "&OK";
			ok.Dock = DockStyle.Bottom;
			ok.DialogResult = DialogResult.OK;
			// The label is added first and so fills the space above the bottom-docked OK button.
			Controls.AddRange(new Control[] { label, ok });
			// Enter acts as OK.
			AcceptButton = ok;
			Text = "Please register";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			ClientSize = new Size(340, 160);
		}
	}
}
