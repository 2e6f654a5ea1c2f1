namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The start-up window shown by GuiApplication.Run. It is built before the user resources are
	/// set up, so it shows only the product name and version.
	/// </summary>
	public class SplashScreen : Form
	{
		public SplashScreen()
		{
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			label.Text = Application.ProductName + "\n" + "Version " + Application.ProductVersion + "\n\nLoading...";
			this.Controls.Add(label);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.BackColor = Color.White;
			this.ClientSize = new Size(320, 160);
		}
	}
}
