/*
 * Lets the user pick one entity of Collection in a modal list. Execute lists each entity by its
 * Title, preselecting the one SingleItemSelectionState holds, then shows the dialog. OK turns the
 * selected rows back into entities through their Tag and stores them in a new SelectedEntities
 * collection of the same Type as Collection. Cancel closes through CancelButton and leaves
 * SelectedEntities unchanged.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	/// <summary>
	/// Modal picker listing the Title of each entity of Collection. The same instance can be run
	/// again after it closes.
	/// </summary>
	public class EntitySelectForm : ApplicationFormBase
	{
		private EntityCollection collection;
		/// <summary>
		/// Null until OK is first clicked, then replaced by a new collection on each OK, so a
		/// result the caller already holds is never changed afterwards.
		/// </summary>
		private EntityCollection selectedEntities;
		private SingleItemSelectionState singleItemSelectionState;
		private TitlePanel titlePanel = new TitlePanel();
		private ListView listView = new ListView();

		public EntityCollection Collection { get { return collection; } set { collection = value; } }
		public EntityCollection SelectedEntities { get { return selectedEntities; } }
		public SingleItemSelectionState SingleItemSelectionState { get { return singleItemSelectionState; } set { singleItemSelectionState = value; } }
		public string SubTitle { get { return titlePanel.SubTitle; } set { titlePanel.SubTitle = value; } }
		public string HelpText { get { return titlePanel.HelpText; } set { titlePanel.HelpText = value; } }

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		/// <summary>
		/// The caption of the single column.
		/// </summary>
		public string HeaderDescription
		{
			// Columns[0] is the "Items" column the constructor adds, so this works from
			// construction on.
			get { return listView.Columns[0].Text; }
			set { listView.Columns[0].Text = value; }
		}

		public EntitySelectForm(AppGui mdiContainer) : base(mdiContainer)
		{
			listView.Dock = DockStyle.Fill;
			listView.View = View.Details;
			listView.FullRowSelect = true;
			listView.MultiSelect = false;
			listView.HideSelection = false;
			listView.Columns.Add("Items", 360, HorizontalAlignment.Left);

			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 40;
			Button btnOk = new Button();
			btnOk.Text = "&OK";
			btnOk.Location = new Point(200, 8);
			btnOk.Click += new EventHandler(this.btnOk_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "&Cancel";
			btnCancel.Location = new Point(288, 8);
			// Cancel closes through its DialogResult with no handler, while OK has none, so
			// btnOk_Click decides whether the dialog closes.
			btnCancel.DialogResult = DialogResult.Cancel;
			buttons.Controls.AddRange(new Control[] { btnOk, btnCancel });

			this.Controls.AddRange(new Control[] { listView, buttons, titlePanel });
			this.CancelButton = btnCancel;
			this.ClientSize = new Size(380, 320);
			this.ShowInTaskbar = false;
			this.Title = "Select an item";
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Returning without setting DialogResult keeps the dialog open, so the user can pick a
			// row or cancel.
			if (listView.SelectedItems.Count == 0)
			{
				MessageBox.Show("Select an item from the list first.", "Nothing selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Some collections carry no type name, so the type is copied rather than required.
			ArrayList chosen = new ArrayList();
			// MultiSelect is off, so the result holds exactly one entity.
			foreach (ListViewItem item in listView.SelectedItems)
			{
				chosen.Add(item.Tag);
			}
			selectedEntities = new EntityCollection();
			selectedEntities.Type = collection.Type;
			selectedEntities.List = chosen;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Lists the collection, selecting the entity the selection field holds.
		/// </summary>
		private void FillList()
		{
			// With no selection state, or one that holds no entity, no row starts selected.
			Entity current = singleItemSelectionState == null ? null : singleItemSelectionState.SelectedEntity;
			listView.Items.Clear();
			foreach (Entity entity in collection)
			{
				ListViewItem item = new ListViewItem(entity.Title);
				item.Tag = entity;
				listView.Items.Add(item);
				// Compared by reference, so only the very object the field holds is preselected.
				item.Selected = (entity == current);
			}
		}

		public DialogResult Execute()
		{
			FillList();
			// The list is rebuilt on each run, so changes to Collection since the last run show
			// up.
			return this.ShowDialog();
		}

		public DialogResult Execute(bool modal)
		{
			// The flag is not used; the picker is always shown modally.
			return Execute();
		}
	}
}
