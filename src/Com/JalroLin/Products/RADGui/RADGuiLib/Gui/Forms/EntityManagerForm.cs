using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	/// <summary>
	/// The list window for one EntityCollection: one row per entity, with Add, Edit and Remove
	/// (and Up and Down when ManageOrder is set) going through a clone of EditorForm. It is also
	/// the sub-editor of an entity collection field of an editor form.
	/// </summary>
	public abstract class EntityManagerForm : ApplicationFormBase, ICloneable
	{
		private System.Type type;
		private EntityCollection collection;
		private EntityEditorForm editorForm;
		private Entity parentEntity;
		private MultipleItemCollectionState multipleItemCollectionState;
		private bool manageOrder = false;
		private string[] headerDescription = new string[0];
		private TitlePanel titlePanel = new TitlePanel();
		private ListView listView = new ListView();
		private Button btnUp;
		private Button btnDown;

		public System.Type Type { get { return type; } }
		public EntityCollection Collection { get { return collection; } set { collection = value; } }
		public EntityEditorForm EditorForm { get { return editorForm; } set { editorForm = value; } }
		public Entity ParentEntity { get { return parentEntity; } set { parentEntity = value; } }
		public MultipleItemCollectionState MultipleItemCollectionState { get { return multipleItemCollectionState; } set { multipleItemCollectionState = value; } }
		public bool ManageOrder { get { return manageOrder; } set { manageOrder = value; } }
		public string[] HeaderDescription { get { return headerDescription; } set { headerDescription = value; } }
		public string SubTitle { get { return titlePanel.SubTitle; } set { titlePanel.SubTitle = value; } }
		public string HelpText { get { return titlePanel.HelpText; } set { titlePanel.HelpText = value; } }

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		/// <summary>
		/// Creates the row of an entity with AddColumn, or returns null to leave it out.
		/// </summary>
		protected abstract ListViewItem AddListItem(Entity entity, Font fnt);

		/// <summary>
		/// Sets the title, the texts and HeaderDescription, one caption per column of AddListItem.
		/// </summary>
		protected abstract void SetupFields();

		public abstract object Clone();

		public EntityManagerForm(AppGui mdiContainer, System.Type type) : base(mdiContainer)
		{
			this.type = type;
			listView.Dock = DockStyle.Fill;
			listView.View = View.Details;
			listView.FullRowSelect = true;
			listView.MultiSelect = false;
			listView.HideSelection = false;

			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Right;
			buttons.Width = 92;
			AddButton(buttons, "&Add", new EventHandler(this.btnAdd_Click));
			AddButton(buttons, "&Edit", new EventHandler(this.btnEdit_Click));
			AddButton(buttons, "&Remove", new EventHandler(this.btnRemove_Click));
			btnUp = AddButton(buttons, "&Up", new EventHandler(this.btnUp_Click));
			btnDown = AddButton(buttons, "&Down", new EventHandler(this.btnDown_Click));
			AddButton(buttons, "&Close", new EventHandler(this.btnClose_Click));

			this.Controls.AddRange(new Control[] { listView, buttons, titlePanel });
			this.ClientSize = new Size(560, 360);
			this.ShowInTaskbar = false;
		}

		private Button AddButton(Panel panel, string text, EventHandler handler)
		{
			Button button = new Button();
			button.Text = text;
			button.FlatStyle = FlatStyle.System;
			button.Location = new Point(8, 8 + panel.Controls.Count * 30);
			button.Click += handler;
			panel.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Creates the row of an entity with the text of its first column.
		/// </summary>
		protected ListViewItem AddColumn(string text, Font fnt)
		{
			ListViewItem item = new ListViewItem(text);
			item.Font = fnt;
			return item;
		}

		/// <summary>
		/// Adds the next column's text to a row.
		/// </summary>
		protected void AddColumn(ListViewItem item, string text, Font fnt)
		{
			item.SubItems.Add(text, item.ForeColor, item.BackColor, fnt);
		}

		/// <summary>
		/// Sets the form up; ManageOrder is read after both the derived constructor and SetupFields.
		/// </summary>
		private void Prepare()
		{
			SetupFields();
			listView.Columns.Clear();
			foreach (string caption in headerDescription)
			{
				listView.Columns.Add(caption, 100, HorizontalAlignment.Left);
			}
			FormStateManager.LoadListViewConfig(this, listView);
			btnUp.Visible = manageOrder;
			btnDown.Visible = manageOrder;
			this.Key = collection;
			UpdateList();
		}

		/// <summary>
		/// Fills the list with one row per entity of Collection, keeping the selected entity.
		/// </summary>
		public void UpdateList()
		{
			Entity selected = SelectedEntity;
			listView.Items.Clear();
			foreach (Entity entity in collection)
			{
				ListViewItem item = AddListItem(entity, listView.Font);
				if (item != null)
				{
					item.Tag = entity;
					listView.Items.Add(item);
					item.Selected = (entity == selected);
				}
			}
		}

		private Entity SelectedEntity
		{
			get
			{
				if (listView.SelectedItems.Count == 0)
				{
					return null;
				}
				return (Entity)listView.SelectedItems[0].Tag;
			}
		}

		private DialogResult Edit(Entity entity)
		{
			EntityEditorForm editor = (EntityEditorForm)editorForm.Clone();
			editor.Entity = entity;
			return editor.Execute();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			Entity entity = (Entity)Activator.CreateInstance(type);
			if (Edit(entity) == DialogResult.OK)
			{
				collection.Add(entity);
				UpdateList();
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			Entity entity = SelectedEntity;
			if (entity != null && Edit(entity) == DialogResult.OK)
			{
				UpdateList();
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			Entity entity = SelectedEntity;
			if (entity != null)
			{
				collection.Remove(entity);
				UpdateList();
			}
		}

		private void MoveSelected(int offset)
		{
			Entity entity = SelectedEntity;
			if (entity == null)
			{
				return;
			}
			ArrayList list = collection.List;
			int pos = list.IndexOf(entity);
			if (pos + offset >= 0 && pos + offset < list.Count)
			{
				list[pos] = list[pos + offset];
				list[pos + offset] = entity;
				// Setting the list marks the collection changed, so its ID order is rebuilt.
				collection.List = list;
				UpdateList();
			}
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			MoveSelected(-1);
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			MoveSelected(1);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Sets the form up and registers it with the main window; false when a window over the
		/// same collection is already open (the main window then warns).
		/// </summary>
		private bool Open()
		{
			Prepare();
			if (this.Gui.IsWindowOpen(this, Key))
			{
				return false;
			}
			this.Gui.RegisterWindowOpen(this, Key);
			return true;
		}

		/// <summary>
		/// Shows the form modally.
		/// </summary>
		public DialogResult Execute()
		{
			return Open() ? this.ShowDialog() : DialogResult.Cancel;
		}

		public DialogResult Execute(bool modal)
		{
			return modal ? Execute() : ExecuteMdi();
		}

		/// <summary>
		/// Shows the form as an MDI child; OK only when the window was shown.
		/// </summary>
		public DialogResult ExecuteMdi()
		{
			if (!Open())
			{
				return DialogResult.Cancel;
			}
			this.MdiParent = this.Gui;
			this.Show();
			return DialogResult.OK;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			FormStateManager.SaveListViewConfig(this, listView);
			base.OnClosing(e);
		}

		protected override void OnClosed(EventArgs e)
		{
			this.Gui.RegisterWindowClosed(this, Key);
			base.OnClosed(e);
		}
	}
}
