/*
 * Shows a small borderless progress bar whose Min, Max and Pos pass straight through to the
 * ProgressBar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms
{
	/// <summary>
	/// Progress window shown while a project file is loaded or saved.
	/// </summary>
	public class FileProgress : Form
	{
		private ProgressBar progress = new ProgressBar();

		public int Min
		{
			get { return progress.Minimum; }
			set { progress.Minimum = value; }
		}

		public int Max
		{
			get { return progress.Maximum; }
			set { progress.Maximum = value; }
		}

		/// <summary>
		/// ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum to Maximum,
		/// so Min and Max must be set first.
		/// </summary>
		public int Pos
		{
			get { return progress.Value; }
			set
			{
				progress.Value = value;
				// Refresh repaints at once, without waiting for the message loop.
				progress.Refresh();
			}
		}

		public FileProgress()
		{
			progress.Dock = DockStyle.Fill;
			Controls.Add(progress);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.CenterScreen;
			// With no control box, the window has no close button and has to be closed by code.
			ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(300, 24);
		}
	}
}
