using System.Drawing;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	/// <summary>
	/// A list of numbered task items, one under another, in a scrolling panel that is a direct
	/// child of the form (TaskWizardItem relies on that).
	/// </summary>
	public class TaskWizardForm : ApplicationFormBase
	{
		private TaskWizardItemCollection items = new TaskWizardItemCollection();
		private TitlePanel titlePanel = new TitlePanel();
		private Panel panel = new Panel();
		private ToolTip toolTip = new ToolTip();

		public TaskWizardItemCollection Items { get { return items; } }
		public string SubTitle { get { return titlePanel.SubTitle; } set { titlePanel.SubTitle = value; } }
		public string HelpText { get { return titlePanel.HelpText; } set { titlePanel.HelpText = value; } }

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public TaskWizardForm(AppGui mdiContainer) : base(mdiContainer)
		{
			panel.Dock = DockStyle.Fill;
			panel.AutoScroll = true;
			panel.BackColor = Color.White;
			this.Controls.AddRange(new Control[] { panel, titlePanel });
			this.ClientSize = new Size(440, 420);
		}

		/// <summary>
		/// Lays the items out in order, numbered from 1.
		/// </summary>
		public void UpdateList()
		{
			panel.Controls.Clear();
			int y = 8;
			int order = 1;
			foreach (TaskWizardItem item in items)
			{
				item.Order = order++;
				item.Location = new Point(0, y);
				item.BackColor = panel.BackColor;
				panel.Controls.Add(item);
				item.OnInsert(toolTip);
				y += item.Height + 4;
			}
		}

		public DialogResult ExecuteMdi()
		{
			this.MdiParent = this.Gui;
			this.Show();
			return DialogResult.OK;
		}
	}
}
