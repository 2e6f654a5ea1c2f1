/*
 * Builds a clickable task entry for a wizard list, and a typed list of such entries. Each entry
 * shows an order number, a bold title and a description in three labels. The click and mouse enter
 * and leave events of all three labels go to shared handlers, so the whole entry reacts as one
 * control. The entry expects to sit in a Panel whose parent is a TaskWizardForm. The collection
 * and its enumerator wrap CollectionBase's untyped list and cast items back to TaskWizardItem.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{

	public class TaskWizardItem : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lbDescription;
		private System.Windows.Forms.Label lbOrder;
		private System.Windows.Forms.Label lbTitle;
		private System.ComponentModel.Container components = null;

		public TaskWizardItem(string title, string description)
		{
			InitializeComponent();

			this.Title=title;
			this.Description=description;
		}

		public TaskWizardItem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gives all three labels the description as their tooltip, so hovering anywhere on the
		/// entry shows it. The label text is read at call time, so a later Description change shows
		/// only after this is called again.
		/// </summary>
		public void OnInsert(ToolTip tooltip)
		{
			tooltip.SetToolTip(lbDescription, lbDescription.Text);
			tooltip.SetToolTip(lbOrder, lbDescription.Text);
			tooltip.SetToolTip(lbTitle, lbDescription.Text);
		}

		private int order;
		/// <summary>
		/// Shown with a trailing period, so 3 displays as "3.".
		/// </summary>
		public int Order
		{
			get { return order; }
			set
			{
				order = value;
				lbOrder.Text = value.ToString() + ".";
			}
		}

		private string title;
		public string Title
		{
			get { return title; }
			set
			{
				title = value;
				lbTitle.Text = value;
			}
		}

		private string description;
		public string Description
		{
			get { return description; }
			set
			{
				description = value;
				lbDescription.Text = value;
			}
		}

		/// <summary>
		/// Links to neighbouring entries. They are only stored here, and nothing in this class sets
		/// or follows them.
		/// </summary>
		private TaskWizardItem last;

		public TaskWizardItem Last
		{
			get { return last; }
			set { last = value; }
		}

		private TaskWizardItem next;

		public TaskWizardItem Next
		{
			get { return next; }
			set { next = value; }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbDescription = new System.Windows.Forms.Label();
			this.lbOrder = new System.Windows.Forms.Label();
			this.lbTitle = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbDescription
			// 
			this.lbDescription.CausesValidation = false;
			this.lbDescription.ForeColor = System.Drawing.Color.RoyalBlue;
			this.lbDescription.Location = new System.Drawing.Point(56, 21);
			this.lbDescription.Name = "lbDescription";
			this.lbDescription.Size = new System.Drawing.Size(344, 24);
			this.lbDescription.TabIndex = 6;
			this.lbDescription.Text = "description\nline2";
			this.lbDescription.Click += new System.EventHandler(this.TaskWizardItem_Click);
			this.lbDescription.MouseEnter += new System.EventHandler(this.TaskWizardItem_Enter);
			this.lbDescription.MouseHover += new System.EventHandler(this.TaskWizardItem_Hover);
			this.lbDescription.MouseLeave += new System.EventHandler(this.TaskWizardItem_Leave);
			// 
			// lbOrder
			// 
			this.lbOrder.CausesValidation = false;
			this.lbOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbOrder.ForeColor = System.Drawing.Color.Gray;
			this.lbOrder.Location = new System.Drawing.Point(8, -4);
			this.lbOrder.Name = "lbOrder";
			this.lbOrder.Size = new System.Drawing.Size(40, 40);
			this.lbOrder.TabIndex = 5;
			this.lbOrder.Text = "0";
			this.lbOrder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lbOrder.Click += new System.EventHandler(this.TaskWizardItem_Click);
			this.lbOrder.MouseEnter += new System.EventHandler(this.TaskWizardItem_Enter);
			this.lbOrder.MouseHover += new System.EventHandler(this.TaskWizardItem_Hover);
			this.lbOrder.MouseLeave += new System.EventHandler(this.TaskWizardItem_Leave);
			// 
			// lbTitle
			// 
			this.lbTitle.CausesValidation = false;
			this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbTitle.ForeColor = System.Drawing.Color.Black;
			this.lbTitle.Location = new System.Drawing.Point(48, 0);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(352, 20);
			this.lbTitle.TabIndex = 4;
			this.lbTitle.Text = "Title";
			this.lbTitle.Click += new System.EventHandler(this.TaskWizardItem_Click);
			this.lbTitle.MouseEnter += new System.EventHandler(this.TaskWizardItem_Enter);
			this.lbTitle.MouseHover += new System.EventHandler(this.TaskWizardItem_Hover);
			this.lbTitle.MouseLeave += new System.EventHandler(this.TaskWizardItem_Leave);
			// 
			// TaskWizardItem
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				this.lbTitle,
																																				this.lbOrder,
																																				this.lbDescription});
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "TaskWizardItem";
			this.Size = new System.Drawing.Size(422, 48);
			this.MouseEnter += new System.EventHandler(this.TaskWizardItem_Enter);
			this.MouseLeave += new System.EventHandler(this.TaskWizardItem_Leave);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Highlights the entry and scrolls it into view. The cast requires the parent to be a
		/// Panel and throws otherwise.
		/// </summary>
		private void TaskWizardItem_Enter(object sender, System.EventArgs e)
		{
			lbOrder.ForeColor = Color.SteelBlue;
			lbTitle.ForeColor = Color.Peru;
			lbDescription.ForeColor = Color.SteelBlue;
			this.BackColor = Color.WhiteSmoke;
			((System.Windows.Forms.Panel)(this.Parent)).ScrollControlIntoView(this);

		}

		/// <summary>
		/// Restores the designer colours and takes the background from the parent, which undoes the
		/// highlight.
		/// </summary>
		private void TaskWizardItem_Leave(object sender, System.EventArgs e)
		{
			lbOrder.ForeColor = Color.Gray;
			lbTitle.ForeColor = Color.Black;
			lbDescription.ForeColor = Color.RoyalBlue;
			this.BackColor = this.Parent.BackColor;
		}

		/// <summary>
		/// The labels forward their clicks here, so subscribers to the item's Click event fire
		/// wherever the entry is hit. The grandparent form is minimized while handlers run and set
		/// to Normal afterwards, whatever state it had before.
		/// </summary>
		private void TaskWizardItem_Click(object sender, System.EventArgs e)
		{
			((TaskWizardForm)this.Parent.Parent).WindowState = FormWindowState.Minimized;
			this.OnClick(e);
			((TaskWizardForm)this.Parent.Parent).WindowState = FormWindowState.Normal;
		}

		private void TaskWizardItem_Hover(object sender, System.EventArgs e)
		{
		}
	}

	/// <summary>
	/// Typed wrapper over CollectionBase that accepts the same item more than once.
	/// </summary>
	[System.Serializable()]
	public class TaskWizardItemCollection : CollectionBase
	{
		public TaskWizardItemCollection()
		{
		}

		/// <summary>
		/// Adds the references from the given collection, so both collections share the same item
		/// objects.
		/// </summary>
		public TaskWizardItemCollection(TaskWizardItemCollection value)
		{
			this.AddRange(value);
		}

		public TaskWizardItemCollection(TaskWizardItem[] value)
		{
			this.AddRange(value);
		}

		public TaskWizardItem this[int index]
		{
			get { return ((TaskWizardItem)(List[index])); }
			set { List[index] = value; }
		}

		public int Add(TaskWizardItem value)
		{
			return List.Add(value);
		}

		public void AddRange(TaskWizardItem[] value)
		{
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}

		public void AddRange(TaskWizardItemCollection value)
		{
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}

		public bool Contains(TaskWizardItem value)
		{
			return List.Contains(value);
		}

		public void CopyTo(TaskWizardItem[] array, int index)
		{
			this.List.CopyTo(array, index);
		}

		public int IndexOf(TaskWizardItem value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, TaskWizardItem value)
		{
			List.Insert(index, value);
		}

		new public TaskWizardItemEnumerator GetEnumerator()
		{
			return new TaskWizardItemEnumerator(this);
		}

		public void Remove(TaskWizardItem value)
		{
			List.Remove(value);
		}

    /// <summary>
    /// Delegates every call to the collection's underlying enumerator and adds a typed Current.
    /// </summary>
    public class TaskWizardItemEnumerator : IEnumerator
    {
      System.Collections.IEnumerator baseEnumerator;
      System.Collections.IEnumerable temp;

      public TaskWizardItemEnumerator(TaskWizardItemCollection mappings) 
      {
        this.temp = ((System.Collections.IEnumerable)(mappings));
        this.baseEnumerator = temp.GetEnumerator();
      }

      public TaskWizardItem Current
      {
        get 
        {
          return ((TaskWizardItem)(baseEnumerator.Current));
        }
      }

      object System.Collections.IEnumerator.Current 
      {
        get 
        {
          return baseEnumerator.Current;
        }
      }

      public bool MoveNext()
      {
        return baseEnumerator.MoveNext();
      }

      bool System.Collections.IEnumerator.MoveNext()
      {
        return baseEnumerator.MoveNext();
      }

      public void Reset()
      {
        baseEnumerator.Reset();
      }

      void System.Collections.IEnumerator.Reset()
      {
        baseEnumerator.Reset();
      }
    }
	}
}
