using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>
	/// Shows the progress of code generation and the files written. CodeGenerator's worker thread
	/// updates it, so every update is passed to the form's own thread.
	/// </summary>
	public class GenerationProgressForm : Form
	{
		public enum GenerationStatus
		{
			FileCreated,
			FilePreserved
		}

		private ProgressBar progress = new ProgressBar();
		private ListView files = new ListView();
		private Button close = new Button();

		public int NumSteps
		{
			get { return progress.Maximum; }
			set { progress.Maximum = value; }
		}

		public GenerationProgressForm()
		{
			progress.Dock = DockStyle.Top;
			files.Dock = DockStyle.Fill;
			files.View = View.Details;
			files.Columns.Add("File", 460, HorizontalAlignment.Left);
			files.Columns.Add("Status", 100, HorizontalAlignment.Left);
			close.Text = "&Close";
			close.Dock = DockStyle.Bottom;
			close.Enabled = false;
			close.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { files, progress, close });
			Text = "Generating code...";
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			ClientSize = new Size(580, 360);
		}

		/// <summary>
		/// The thread that made the form; the worker may report before the form has a handle,
		/// so updates are posted through this thread's context rather than the form.
		/// </summary>
		private SynchronizationContext owner = SynchronizationContext.Current;

		private void OnOwnThread(MethodInvoker action)
		{
			if (owner != null && SynchronizationContext.Current != owner)
			{
				owner.Post(delegate { action(); }, null);
			}
			else
			{
				action();
			}
		}

		public void AddSteps(int steps)
		{
			OnOwnThread(delegate { progress.Maximum += steps; });
		}

		public void Step()
		{
			OnOwnThread(delegate { if (progress.Value < progress.Maximum) progress.Value++; });
		}

		public void Done()
		{
			OnOwnThread(delegate
			{
				progress.Value = progress.Maximum;
				Text = "Code generation done";
				close.Enabled = true;
			});
		}

		/// <summary>
		/// Tells that generation stopped on an error and lets the form be closed.
		/// </summary>
		public void Failed(string message)
		{
			OnOwnThread(delegate
			{
				Text = "Code generation failed";
				close.Enabled = true;
				MessageBox.Show(this, "Problem generating code!\n\n" + message, "Generation error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			});
		}

		/// <summary>
		/// Lists a file and what was done with it.
		/// </summary>
		public void Notify(string path, string message, GenerationStatus status)
		{
			OnOwnThread(delegate
			{
				ListViewItem item = files.Items.Add(path);
				item.SubItems.Add(message);
				item.ForeColor = status == GenerationStatus.FilePreserved ? Color.Gray : Color.Black;
				item.EnsureVisible();
			});
		}
	}
}
