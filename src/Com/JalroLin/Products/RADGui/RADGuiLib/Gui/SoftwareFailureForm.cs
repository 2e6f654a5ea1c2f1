/*
 * Shows the details of an exception in a modal window. SetException fills a read-only text box
 * with the type name of the failing component, the exception type, its message and its stack
 * trace, and OK closes the window.
 */
namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Modal report of an exception: the component that failed, the exception type, its message
	/// and its stack trace.
	/// </summary>
	public class SoftwareFailureForm : Form
	{
		private TextBox details = new TextBox();

		public SoftwareFailureForm()
		{
			Label label = new Label();
			label.Dock = DockStyle.Top;
			label.Height = 32;
			label.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			label.Text = "The software has encountered an error and the operation could not be completed.";
			details.Dock = DockStyle.Fill;
			details.Multiline = true;
			details.ReadOnly = true;
			details.ScrollBars = ScrollBars.Both;
			Button ok = new Button();
			ok.Text = "&OK";
			ok.Dock = DockStyle.Bottom;
			ok.DialogResult = DialogResult.OK;
			// The Fill box comes first in the array, so the Top label and Bottom button take their
			// edges first and the text box gets the space that is left.
			this.Controls.AddRange(new Control[] { details, label, ok });
			this.AcceptButton = ok;
			this.Text = "Software failure";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(520, 320);
		}

		public void SetException(object source, Exception e)
		{
			// A null source is shown as "unknown". A null e throws, because e.GetType() is called
			// on it.
			details.Text = "Component: " + (source == null ? "unknown" : source.GetType().FullName) + "\r\n" +
				"Exception: " + e.GetType().FullName + "\r\n" +
				"Message: " + e.Message + "\r\n\r\n" + e.StackTrace;
		}
	}
}
