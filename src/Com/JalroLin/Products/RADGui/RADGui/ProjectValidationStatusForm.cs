/*
 * Shows a validation report as a one-column list in a dialog closed by its OK button. Setting
 * ProjectValidationReport rebuilds the list from the report lines. The line type chooses the
 * styling, and lines of any other type keep the default look.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>
	/// Modal list of the project validation report: titles in bold, errors in red.
	/// </summary>
	public class ProjectValidationStatusForm : ApplicationFormBase
	{
		private ListView list = new ListView();
		private ValidationReportLineCollection report;

		/// <summary>
		/// Must not be set to null, because the foreach would then throw.
		/// </summary>
		public ValidationReportLineCollection ProjectValidationReport
		{
			get { return report; }
			set
			{
				report = value;
				// Cleared first, so assigning a second report replaces the rows rather than
				// appending to them.
				list.Items.Clear();
				foreach (ValidationReportLine line in report)
				{
					ListViewItem item = list.Items.Add(line.Message);
					if (line.Type == ValidationReportLine.MsgType.Title)
					{
						// A bold copy of the list's own font is made for each title line.
						item.Font = new Font(list.Font, FontStyle.Bold);
					}
					else if (line.Type == ValidationReportLine.MsgType.Error)
					{
						item.ForeColor = Color.Red;
					}
				}
			}
		}

		public ProjectValidationStatusForm(AppGui mdiContainer) : base(mdiContainer)
		{
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			// With the header hidden and a single column, each row shows only the message text.
			list.HeaderStyle = ColumnHeaderStyle.None;
			list.Columns.Add("Message", 560, HorizontalAlignment.Left);
			Button ok = new Button();
			ok.Text = "&OK";
			ok.Dock = DockStyle.Bottom;
			ok.DialogResult = DialogResult.OK;
			// Because the list is added first it docks last, filling the space left above the
			// bottom-docked button.
			Controls.AddRange(new Control[] { list, ok });
			// Enter presses OK, and its DialogResult closes a modal display.
			AcceptButton = ok;
			Text = "Project validation";
			ShowInTaskbar = false;
			ClientSize = new Size(600, 400);
		}
	}
}
