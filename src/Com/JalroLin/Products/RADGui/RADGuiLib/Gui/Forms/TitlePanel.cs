using System.Drawing;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	/// <summary>
	/// The white title panel at the top of the manager, select and task wizard forms: a bold
	/// subtitle over a help text, as on the editor form.
	/// </summary>
	internal class TitlePanel : Panel
	{
		private Label subTitle = new Label();
		private Label helpText = new Label();

		public string SubTitle
		{
			get { return subTitle.Text; }
			set { subTitle.Text = value; }
		}

		public string HelpText
		{
			get { return helpText.Text; }
			set { helpText.Text = value; }
		}

		public TitlePanel()
		{
			this.BackColor = Color.White;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Dock = DockStyle.Top;
			this.Height = 64;
			subTitle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			subTitle.Location = new Point(16, 8);
			subTitle.Size = new Size(400, 16);
			helpText.Location = new Point(32, 24);
			helpText.Size = new Size(384, 32);
			this.Controls.AddRange(new Control[] { subTitle, helpText });
		}
	}
}
