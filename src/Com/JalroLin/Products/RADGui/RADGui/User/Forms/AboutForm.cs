/*
 * Builds a fixed-size About dialog that shows the product name, version and company on a centred
 * label above an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms
{
	/// <summary>
	/// Help > About: the product's name and version.
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			// These Application values are read from the assembly's product, version and company
			// attributes.
			label.Text = Application.ProductName + "\nVersion " + Application.ProductVersion + "\n" + Application.CompanyName;
			Button ok = new Button();
			ok.Text = "&OK";
			ok.Dock = DockStyle.Bottom;
			ok.DialogResult = DialogResult.OK;
			// The label is added first, so it fills the area above the bottom-docked button.
			Controls.AddRange(new Control[] { label, ok });
			// Pressing Enter closes the dialog with OK.
			AcceptButton = ok;
			Text = "About " + Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			ClientSize = new Size(280, 140);
		}
	}
}
