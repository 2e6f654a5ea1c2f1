namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;

	/// <summary>
	/// The base class that entity editor form classes derive from.
	/// </summary>
	public abstract class EntityEditorForm : ApplicationFormBase, ICloneable {
		private ErrorProvider errorProvider;
		private EntityEditorFormEventHandlers formHandlers;
		private bool hasErrors = false;
		private Hashtable fields = new Hashtable();
		private int mainY = 0;
		private int tbY = 0;
		private string title;
		private PictureBox pictureBox1;
		private Label label2;
		private Label label1;
		private Panel titlePanel;
		private int openChildWindows = 0;
		private Button btnOk;
		private Button btnCancel;
		private ToolTip toolTip1;
		private Label bottomLabel;
		private Label topLabel;
		private Entity parentEntity;
		private Entity entity;
		private bool isModal = false;
		private bool readOnly = false;
		private GroupBox gb;

		/// <summary>
		/// Gets or sets the flag indicating whether or not the form is readonly.
		/// </summary>
		public bool ReadOnly {
			get {
				return readOnly;
			}
			set {
				readOnly = value;
			}
		}

		/// <summary>
		/// Added because the base class overrides it and it has to be false.
		/// </summary>
		protected override bool CanSaveFormState {
			// The editor never saves its form state, whatever the base class default is.
			get {
				return false;
			}
		}

		/// <summary>
		/// Abstract method that needs to be overridden in derived classes for validating the entity.
		/// </summary>
		protected abstract void ValidateInternal();

		/// <summary>
		/// Abstract method that needs to be overridden in derived classes for cloning.
		/// </summary>
		/// <returns>A clone of this object.</returns>
		public abstract object Clone();

		/// <summary>
		/// Gets or sets the EntityFormEventHandlers for the form.
		/// </summary>
		public EntityEditorFormEventHandlers FormEventHandlers {
			get {
				return formHandlers;
			}
			set {
				formHandlers = value;
			}
		}

		/// <summary>
		/// Gets or sets the title of the form.
		/// </summary>
		public string Title {
			get {
				return title;
			}
			set {
				title = value;
				// ValidateForm later rewrites the window text with an entity-title suffix.
				this.Text = title;
			}
		}

		/// <summary>
		/// Gets or sets the subtitle on the title panel.
		/// </summary>
		public string SubTitle {
			get {
				return label1.Text;
			}
			set {
				label1.Text = value;
			}
		}

		/// <summary>
		/// Gets or sets the help text on the title panel.
		/// </summary>
		public string HelpText {
			get {
				return label2.Text;
			}
			set {
				label2.Text = value;
			}
		}

		/// <summary>
		/// Gets or sets the parent entity of the entity instance being edited.
		/// </summary>
		public Entity ParentEntity {
			get {
				return parentEntity;
			}
			set {
				parentEntity = value;
			}
		}

		/// <summary>
		/// Gets or sets the instance of the entity being edited.
		/// </summary>
		public Entity Entity {
			get {
				return entity;
			}
			set {
				entity = value;
				// Order matters: the derived class loads the controls first, then the handlers may
				// adjust them, and only then is the loaded data validated.
				LoadData();
				if( formHandlers != null ) {
					EntityEditorFormEventArgs ea = new EntityEditorFormEventArgs( this, ApplicationDataHolder, this.Gui );
					formHandlers.OnLoadData( this, ea );
				}
				ValidateForm();
			}
		}

		/// <summary>
		/// Constructor taking the mdi container.
		/// </summary>
		public EntityEditorForm( AppGui mdiContainer ) : base( mdiContainer ){
			InitializeComponent();
			// Groups begin below the docked title panel, so the first group sits at the panel
			// height + 8.
			mainY += titlePanel.Height;
		}

		/// <summary>
		/// Methdo that derived classes override to create the content of the form.  For example
		/// calling CreateGroupBox followed by CreateTextBox, to get an text edit box contained
		/// within a group box control.
		/// </summary>
		protected virtual void CreateFormContent() {
		}

		/// <summary>
		/// A derived class overrides this method to load entity data after it is set
		/// on this base class.
		/// </summary>
		protected virtual void LoadData() {
		}

		/// <summary>
		/// A derived class overrides this method to save entity data after it is changed.
		/// </summary>
		protected virtual void SaveData() {
		}

		private void InitializeComponent() {
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			this.titlePanel.SuspendLayout();

			this.toolTip1 = new System.Windows.Forms.ToolTip();
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 1000;
			this.toolTip1.ReshowDelay = 500;
			this.toolTip1.ShowAlways = true;

			this.titlePanel.BackColor = System.Drawing.Color.White;
			this.titlePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.pictureBox1,
																					 this.label2,
																					 this.label1});
			this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.titlePanel.Location = new System.Drawing.Point(0, 0);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(408, 64);
			this.titlePanel.TabIndex = 3;
			this.titlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "label1";
			this.label2.Location = new System.Drawing.Point(32, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(288, 32);
			this.label2.TabIndex = 1;
			this.label2.Text = "label2";
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox1.Location = new System.Drawing.Point(328, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(72, 48);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;

			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();

			this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(320, 408);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "&OK";
			this.toolTip1.SetToolTip(this.btnOk, "Accept the edits and close the form");
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

	 
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(232, 408);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.toolTip1.SetToolTip(this.btnCancel, "Cancel the edits and close the form");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			this.AutoScroll = true;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;

			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.btnCancel,
																		   this.btnOk,
																		   this.titlePanel});
			this.titlePanel.ResumeLayout(false);
			this.ResumeLayout(false);

			// Attach a validating event
			this.Validating += new CancelEventHandler(this.FormValidating);
		}

		/// <summary>
		/// Protected method for updating the height (by the given int) of the last group box
		/// control created.
		/// </summary>
		/// <param name="height"></param>
		protected void UpdateGroupBoxHeight( int height ) {
			// Worked example: the first single-line text box in the first group has tbY 24 and
			// adds 21 + 11, so tbY becomes 56 and the group height 64. With the group at Y 72
			// (title panel 64 + 8), locY is 72 + 64 - 8 = 128. The buttons go to 148 and the form
			// height is 128 + 70 = 198.
			tbY += height;
			gb.Height = ( tbY + 8 );
			int locY = gb.Location.Y + gb.Height - 8;
			// Position the go to bottom label
			bottomLabel.Location = new System.Drawing.Point( 270, locY );
			// Position the go to top label
			topLabel.Location = new System.Drawing.Point( 318, locY );
			// Move ok and cancel buttons
			mainY = locY;
			btnCancel.Location = new Point( btnCancel.Location.X, locY + 20 );
			btnOk.Location = new Point( btnOk.Location.X, locY + 20 );

			// Size the Form
			int formHeight = locY + 30 + 40;
			// Client height is capped at 445 and AutoScroll is on, so taller content scrolls. The
			// capped layout uses a width of 436 instead of 416, and the maximum height stays 600
			// either way.
			if( formHeight > 445 ) { 
				formHeight = 445;
				this.ClientSize = new Size(436, formHeight);
				this.MinimumSize = new Size(436,  formHeight);
				this.MaximumSize = new Size(436, 600);
			} else {
				this.ClientSize = new Size(416, formHeight);
				this.MinimumSize = new Size(416, formHeight);
				this.MaximumSize = new Size(416, 600);
			}
		}

		/// <summary>
		/// Protected method for creating a group box will the given title on this form.
		/// </summary>
		/// <param name="title">The title of the group box.</param>
		protected void CreateGroupBox( string title ) {
			// Each new group restarts its row offset at 24, below the group caption.
			// UpdateGroupBoxHeight always acts on the most recent group, so fields must be created
			// after the group they belong to.
			tbY = 24;
			this.gb = new GroupBox();
			this.bottomLabel = new System.Windows.Forms.Label();
			this.topLabel = new System.Windows.Forms.Label();

			// 
			// groupBox1
			// 
			this.gb.Location = new System.Drawing.Point(8, mainY + 8);
			this.gb.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gb.Name = title;
			this.gb.Size = new System.Drawing.Size(392, 0);
			this.gb.TabIndex = 5;
			this.gb.TabStop = false;
			this.gb.Text = title;
			// 
			// label6 (bottom)
			// 
			this.bottomLabel.AutoSize = false;
			this.bottomLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bottomLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bottomLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this.bottomLabel.Name = "label6";
			this.bottomLabel.Size = new System.Drawing.Size(41, 15);
			this.bottomLabel.TabIndex = 9;
			this.bottomLabel.Text = "bottom";
			this.bottomLabel.Click += new System.EventHandler(this.bottomLabel_Click);
			this.bottomLabel.MouseEnter += new System.EventHandler(this.navLabel_MouseEnter);
			this.bottomLabel.MouseLeave += new System.EventHandler(this.navLabel_MouseLeave);
			// 
			// label5 (top)
			// 
			this.topLabel.AutoSize = false;
			this.topLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.topLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.topLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			this.topLabel.Name = "label5";
			this.topLabel.Size = new System.Drawing.Size(22, 15);
			this.topLabel.TabIndex = 9;
			this.topLabel.Text = "top";
			this.topLabel.Click += new System.EventHandler(this.topLabel_Click);
			this.topLabel.MouseEnter += new System.EventHandler(this.navLabel_MouseEnter);
			this.topLabel.MouseLeave += new System.EventHandler(this.navLabel_MouseLeave);

			this.Controls.Add(this.bottomLabel);			
			this.Controls.Add(this.topLabel);			
			this.Controls.Add(this.gb);
		}

		/// <summary>
		/// Protected method for create a text box on this form.
		/// </summary>
		/// <param name="name">The name of the field.</param>
		/// <param name="label">The label of the textbox/field.</param>
		/// <param name="tooltip">The tooltip of the textbox/field.</param>
		/// <param name="multiline">Flag as to whether this is a multiline edit box.</param>
		protected void CreateTextBox( string name, string label, string tooltip, bool multiline ) {
			TextBox textBox = new TextBox();
			Label aLabel = new Label();
			// Hashtable indexing replaces silently, so a repeated field name leaves only the last
			// control reachable through GetFieldByName. The earlier control still stays on the
			// form.
			fields[name] = textBox;

			//
			// aLabel
			//
			aLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			aLabel.Location = new System.Drawing.Point(16, this.tbY);
			aLabel.Name = "lb" + label;
			aLabel.Size = new System.Drawing.Size(160, 20);
			aLabel.TabIndex = 2;
			aLabel.Text = label;
			aLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			//
			// textBox1
			//
			textBox.ForeColor = System.Drawing.Color.DarkSlateGray;
			textBox.BackColor = System.Drawing.SystemColors.Window;
			textBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			textBox.Location = new System.Drawing.Point(176, this.tbY);
			textBox.Width = 200;
			textBox.Name = "tb" + label;
			// Attach a validating event
			textBox.Validating += new CancelEventHandler(this.FormValidating);
			textBox.Leave += new EventHandler(this.TextBoxLeave);
			textBox.Enter += new EventHandler(this.TextBoxEnter);
			// Set readonly flag
			textBox.ReadOnly = this.ReadOnly;
			if( multiline ) {
				textBox.Size = new System.Drawing.Size(200, 80);
			} else {
				textBox.Size = new System.Drawing.Size(200, 21);
			}
			textBox.Multiline = multiline;
			textBox.TabIndex = 1;
			textBox.Text = "";
			// Add a tool tip
			toolTip1.SetToolTip(textBox, tooltip);

			//
			// groupbox
			//
			gb.Controls.Add( aLabel );
			gb.Controls.Add( textBox );
			UpdateGroupBoxHeight( textBox.Height + 11 );
		}

		/// <summary>
		/// Protected method for creating a date time picker on this form.
		/// </summary>
		/// <param name="name">The name of the field.</param>
		/// <param name="label">The label of the datetime.</param>
		/// <param name="tooltip">The tooltip of the datetime.</param>
		/// <param name="showDate">Flag which tells whether to show the date part.</param>
		/// <param name="showTime">Flag which tells whether to show the time part.</param>
		protected void CreateDateTimePickerBox( string name, string label, string tooltip, bool showDate, bool showTime ) {
			DateTimeState dtState = new DateTimeState();
			Label aLabel = new Label();
			DateTimePicker dtpDatePicker = dtState.DatePicker;
			DateTimePicker dtpTimePicker = dtState.TimePicker;
			// The stored entry is the whole DateTimeState, not a control. GetFieldData therefore
			// returns that state object as-is for this field.
			fields[name] = dtState;

			//
			// aLabel
			//
			aLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			aLabel.Location = new System.Drawing.Point(16, this.tbY);
			aLabel.Name = "lb" + label;
			aLabel.Size = new System.Drawing.Size(160, 20);
			aLabel.TabIndex = 2;
			aLabel.Text = label;
			aLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			//
			// dtpDatePicker
			//
			dtpDatePicker.Format = DateTimePickerFormat.Short;
			dtpDatePicker.Location = new System.Drawing.Point(176, this.tbY);
			dtpDatePicker.Name = "dtpDate" + label;
			dtpDatePicker.Size = new System.Drawing.Size(95, 20);
			dtpDatePicker.ForeColor = System.Drawing.Color.DarkSlateGray;
			dtpDatePicker.BackColor = System.Drawing.SystemColors.Window;

			//
			// dtpTimePicker
			//
			if( showDate == false ) {
				dtpTimePicker.Location = new System.Drawing.Point(176, this.tbY);
			} else {
				dtpTimePicker.Location = new System.Drawing.Point(176 + dtpDatePicker.Width, this.tbY);
			}
			dtpTimePicker.Format = DateTimePickerFormat.Time;
			dtpTimePicker.Name = "dtpTime" + label;
			dtpTimePicker.ShowUpDown = true;
			dtpTimePicker.Size = new System.Drawing.Size(95, 20);
			dtpTimePicker.ForeColor = System.Drawing.Color.DarkSlateGray;
			dtpTimePicker.BackColor = System.Drawing.SystemColors.Window;
			dtpTimePicker.Validating += new System.ComponentModel.CancelEventHandler(this.FormValidating);
			dtpDatePicker.Validating += new System.ComponentModel.CancelEventHandler(this.FormValidating);
			dtpTimePicker.Leave += new EventHandler(this.DateTimePickerLeave);
			dtpDatePicker.Leave += new EventHandler(this.DateTimePickerLeave);
			dtpTimePicker.Enter += new EventHandler(this.DateTimePickerEnter);
			dtpDatePicker.Enter += new EventHandler(this.DateTimePickerEnter);
			toolTip1.SetToolTip(dtpTimePicker, tooltip);
			toolTip1.SetToolTip(dtpDatePicker, tooltip);

			dtpTimePicker.Visible = showTime;
			dtpDatePicker.Visible = showDate;

			// 
			// groupbox
			// 
			gb.Controls.Add( aLabel );
			// Only the visible pickers are added to the group. The row height comes from the date
			// picker when it is shown and from the time picker otherwise.
			if( showDate == true ) {
				gb.Controls.Add( dtpDatePicker );
			}
			if( showTime == true ) {
				gb.Controls.Add( dtpTimePicker );
			}

			if( showDate == true ) {
				UpdateGroupBoxHeight( dtpDatePicker.Height + 11 );
			} else {
				UpdateGroupBoxHeight( dtpTimePicker.Height + 11 );
			}
		}

		/// <summary>
		/// Protected method for creating a checkbox on this form.
		/// </summary>
		/// <param name="name">The name of the checkbox field.</param>
		/// <param name="label">The label of the checkbox.</param>
		/// <param name="tooltip">The tooltip of the checkbox.</param>
		protected void CreateCheckBox( string name, string label, string tooltip ) {
			CheckBox checkBox = new CheckBox();
			Label aLabel = new Label();
			fields[name] = checkBox;

			//
			// aLabel
			//
			aLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			aLabel.Location = new System.Drawing.Point(16, this.tbY);
			aLabel.Name = "lb" + label;
			aLabel.Size = new System.Drawing.Size(160, 20);
			aLabel.TabIndex = 2;
			aLabel.Text = label;
			aLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			//
			// checkBox
			//
			checkBox.ForeColor = System.Drawing.Color.DarkSlateGray;
			checkBox.Location = new System.Drawing.Point(176, this.tbY);
			checkBox.Height = 24;
			checkBox.Name = "cb" + label;
			checkBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			// Attach a validating event
			checkBox.Validating += new CancelEventHandler(this.FormValidating);
			checkBox.TabIndex = 1;
			checkBox.Text = "";
			// CheckBox and ComboBox have no ReadOnly property, so a read-only form disables them
			// instead.
			checkBox.Enabled = !this.ReadOnly;
			// Add a tool tip
			toolTip1.SetToolTip(checkBox, tooltip);

			//
			// groupbox
			//
			gb.Controls.Add( aLabel );
			gb.Controls.Add( checkBox );
			UpdateGroupBoxHeight( checkBox.Height + 8 );
		}

		/// <summary>
		/// Protected method for creating a combobox on this form.
		/// </summary>
		/// <param name="name">The name of the combobox field.</param>
		/// <param name="label">The label of the combobox field.</param>
		/// <param name="tooltip">The tooltip of the combobox.</param>
		protected void CreateComboBox( string name, string label, string tooltip ) {
			ComboBox comboBox = new ComboBox();
			Label aLabel = new Label();
			fields[name] = comboBox;

			//
			// aLabel
			//
			aLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			aLabel.Location = new System.Drawing.Point(16, this.tbY);
			aLabel.Name = "lb" + label;
			aLabel.Size = new System.Drawing.Size(160, 20);
			aLabel.TabIndex = 2;
			aLabel.Text = label;
			aLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			//
			// comboBox1
			//
			comboBox.ForeColor = System.Drawing.Color.DarkSlateGray;
			comboBox.BackColor = System.Drawing.SystemColors.Window;
			comboBox.Location = new System.Drawing.Point(176, this.tbY);
			comboBox.Height = 21;
			comboBox.Name = "cb" + label;
			// Attach a validating event
			comboBox.Validating += new CancelEventHandler(this.FormValidating);
			comboBox.TabIndex = 1;
			comboBox.Text = "";
			comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBox.Enabled = !this.ReadOnly;
			// Add a tool tip
			toolTip1.SetToolTip(comboBox, tooltip);

			//
			// groupbox
			//
			gb.Controls.Add( aLabel );
			gb.Controls.Add( comboBox );
			UpdateGroupBoxHeight( comboBox.Height + 11 );
		}

		/// <summary>
		/// Protected method for creating a multiple item collection on this form.
		/// </summary>
		/// <param name="name">The name of the field.</param>
		/// <param name="label">The label of the multiple item collection field.</param>
		/// <param name="tooltip">The tooltip of the multiple item collection field.</param>
		protected void CreateMultipleItemCollection( string name, string label, string tooltip ) {
			ComboBox comboBox = new ComboBox();
			Label aLabel = new Label();
			Button aButton = new Button();
			MultipleItemCollectionState mics = new MultipleItemCollectionState();
			fields[name] = mics;

			mics.Button = aButton;
			mics.ComboBox = comboBox;
			mics.Label = aLabel;
			mics.Collection = null;

			aButton.Tag = mics;
			comboBox.Tag = mics;
			aLabel.Tag = mics;

			//
			// comboBox1
			//
			comboBox.ForeColor = System.Drawing.Color.DarkSlateGray;
			comboBox.BackColor = System.Drawing.SystemColors.Window;
			comboBox.Cursor = System.Windows.Forms.Cursors.Hand;
			comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBox.Location = new System.Drawing.Point(176, this.tbY);
			comboBox.Name = "comboBox1";
			comboBox.Size = new System.Drawing.Size(174, 21);
			comboBox.TabIndex = 7;
			// The list is sorted, so its display order can differ from the order of the collection
			// entries.
			comboBox.Sorted = true;
			toolTip1.SetToolTip(comboBox, "Selected " + tooltip);

			//
			// aLabel
			//
			aLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			aLabel.Location = new System.Drawing.Point(16, this.tbY);
			aLabel.Name = label;
			aLabel.Size = new System.Drawing.Size(160, 23);
			aLabel.TabIndex = 2;
			aLabel.Text = label;
			aLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// Attach a validating event
			aLabel.Validating += new CancelEventHandler(this.FormValidating);
			aLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;

			//
			// button2
			//
			aButton.ForeColor = System.Drawing.Color.DarkSlateGray;
			aButton.BackColor = System.Drawing.SystemColors.Window;
			aButton.Cursor = System.Windows.Forms.Cursors.Hand;
			aButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			aButton.Location = new System.Drawing.Point(351, this.tbY);
			aButton.Name = "button2";
			aButton.Size = new System.Drawing.Size(25, 21);
			aButton.TabIndex = 6;
			aButton.Text = "...";
			aButton.TextAlign = ContentAlignment.MiddleCenter;
			aButton.Enabled = !this.ReadOnly;
			toolTip1.SetToolTip(aButton, "Select a " + tooltip);
			aButton.Click += new EventHandler(this.MultipleItemCollection_Click);

			// Positions were already taken from tbY before this call, so growing the group before
			// adding the controls does not shift this row.
			UpdateGroupBoxHeight( comboBox.Height + 11 );

			gb.Controls.Add( comboBox);
			gb.Controls.Add( aButton );
			gb.Controls.Add( aLabel );
		}

		/// <summary>
		/// Protected method for creating a single item selection on this form.
		/// </summary>
		/// <param name="name">The name of the field.</param>
		/// <param name="label">The label of the selection field.</param>
		/// <param name="tooltip">The tooltip of the selection field.</param>
		protected void CreateSingleItemSelection( string name, string label, string tooltip ) {
			TextBox textBox = new TextBox();
			Label aLabel = new Label();
			Button aButton = new Button();
			SingleItemSelectionState sis = new SingleItemSelectionState();
			fields[name] = sis;

			sis.Button = aButton;
			sis.TextBox = textBox;
			sis.Label = aLabel;
			sis.Collection = null;

			aButton.Tag = sis;
			textBox.Tag = sis;
			aLabel.Tag = sis;

			//
			// comboBox1
			//
			textBox.ForeColor = System.Drawing.Color.DarkSlateGray;
			textBox.BackColor = System.Drawing.SystemColors.Window;
			textBox.Cursor = System.Windows.Forms.Cursors.Hand;
			textBox.Location = new System.Drawing.Point(176, this.tbY);
			textBox.Name = "TextBox1";
			textBox.Size = new System.Drawing.Size(174, 21);
			textBox.TabIndex = 7;
			// The text box is both read-only and disabled, so the chosen entity can only change
			// through the "..." button.
			textBox.ReadOnly = true;
			textBox.Enabled = false;
			textBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			textBox.BackColor = System.Drawing.Color.White;
			textBox.Validating += new CancelEventHandler(this.FormValidating);
			toolTip1.SetToolTip(textBox, "Selected " + tooltip);

			//
			// aLabel
			//
			aLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			aLabel.Location = new System.Drawing.Point(16, this.tbY);
			aLabel.Name = label;
			aLabel.Size = new System.Drawing.Size(160, 23);
			aLabel.TabIndex = 2;
			aLabel.Text = label;
			aLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// Attach a validating event
			aLabel.Validating += new CancelEventHandler(this.FormValidating);
			aLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;

			//
			// button2
			//
			aButton.ForeColor = System.Drawing.Color.DarkSlateGray;
			aButton.BackColor = System.Drawing.SystemColors.Window;
			aButton.Cursor = System.Windows.Forms.Cursors.Hand;
			aButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			aButton.Location = new System.Drawing.Point(351, this.tbY);
			aButton.Name = "button2";
			aButton.Size = new System.Drawing.Size(25, 21);
			aButton.TabIndex = 6;
			aButton.Text = "...";
			aButton.Enabled = !this.ReadOnly;
			aButton.TextAlign = ContentAlignment.MiddleCenter;
			aButton.Click += new EventHandler(this.SingleItemSelection_Click);
			toolTip1.SetToolTip(aButton, "Select a " + tooltip);

			UpdateGroupBoxHeight( textBox.Height + 11 );

			gb.Controls.Add( aButton );
			gb.Controls.Add( textBox);
			gb.Controls.Add( aLabel );
		}

		/// <summary>
		/// Public method for updating a multiple selection.
		/// </summary>
		/// <param name="ss"></param>
		public void UpdateMultipleItemCollection( MultipleItemCollectionState ss ) {
			ss.ComboBox.Items.Clear();
			if( ss.Collection != null ) {
				// Each entry shows its Title, with "[empty]" for a blank one. The list is cleared
				// first, so a null collection leaves it empty.
				foreach( Entity e in ss.Collection ) {
					string uiName = e.Title;
					if( uiName.Trim() == "" ) {
						uiName = "[empty]";
					}
					ss.ComboBox.Items.Add( uiName );
				}
			}
		}

		/// <summary>
		/// Public method for updating a single selection.
		/// </summary>
		/// <param name="ss"></param>
		public void UpdateSingleItemSelection( SingleItemSelectionState ss ) {
			// The box shows "[none]" when there is no collection or nothing is selected, and
			// "[empty]" when the selected entity has a blank title.
			if( ss.Collection != null ) {
				Entity e = ss.SelectedEntity;
				if( e != null ) {
					ss.TextBox.Text = e.Title;
					if( ss.TextBox.Text.Trim() == "" ) {
						ss.TextBox.Text = "[empty]";
					}
				} else {
					ss.TextBox.Text = "[none]";
				}
			} else {
				ss.TextBox.Text = "[none]";
			}
		}

		/// <summary>
		/// Event handler for MultipleItemCollection button clicks.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MultipleItemCollection_Click(object sender, System.EventArgs e) {
			Button button = (Button)sender;
			MultipleItemCollectionState mics = (MultipleItemCollectionState)button.Tag;

			if( mics != null ) {
				if( mics.Collection != null ) {
					mics.Form.Collection = mics.Collection;
					// A clone is opened on every click, with the shared editor, the field state
					// and this form's parent entity passed on.
					EntityManagerForm f = (EntityManagerForm)mics.Form.Clone();
					f.EditorForm = mics.Form.EditorForm;
					f.MultipleItemCollectionState = mics;
					f.ParentEntity = this.ParentEntity;
					// A modal child blocks until closed, so the list is refreshed right after it
					// returns. An MDI child instead refreshes in
					// MultipleItemCollectionWindowClosed.
					if( this.isModal ) {
						f.Execute();
						UpdateMultipleItemCollection( f.MultipleItemCollectionState );
					} else {
						f.Closed += 
							new System.EventHandler(this.MultipleItemCollectionWindowClosed);
						// Execute child form/window
						if( f.ExecuteMdi() == DialogResult.OK ) {
							// The counter goes up only here and down only in
							// MultipleItemCollectionWindowClosed. While it is above zero, OK,
							// Cancel and closing are all blocked.
							openChildWindows++;
							button.Enabled = false;
						}
					}
				}
			}

			UpdateButtons();
		}

		/// <summary>
		/// Protected method which is attached to a opened child form when the child 
		/// window is closed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MultipleItemCollectionWindowClosed(object sender, System.EventArgs e) {
			EntityManagerForm mgr = (EntityManagerForm)sender;
 
			openChildWindows--;
			mgr.MultipleItemCollectionState.Button.Enabled = true;
			UpdateMultipleItemCollection( mgr.MultipleItemCollectionState );
			ValidateForm();
			UpdateButtons();
		}

		/// <summary>
		/// Event handler for SingleItemSelection button clicks.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SingleItemSelection_Click(object sender, System.EventArgs e) {
			Button button = (Button)sender;
			SingleItemSelectionState sis = (SingleItemSelectionState)button.Tag;

			// We have found the textbox and its associated collection
			if( sis != null ) {
				if( sis.Collection != null ) {
					sis.Form.Collection = sis.Collection;
					EntitySelectForm f = sis.Form;
					f.SingleItemSelectionState = sis;
					// The button is disabled while the modal selector is up, and re-enabled
					// whatever the result.
					sis.Button.Enabled = false;
					if( f.Execute() == DialogResult.OK ) {
						// Only the first selected entity is kept. An OK result with an empty
						// selection would throw here.
						sis.SelectedEntity = f.SelectedEntities.List[0] as Entity;
						UpdateSingleItemSelection( sis );
					}
					sis.Button.Enabled = true;
				}
			}

			ValidateForm();
			UpdateButtons();
		}

		/// <summary>
		/// Event handler for when the bottom label is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bottomLabel_Click(object sender, EventArgs e) {
			// Scrolling to the Cancel button brings the OK/Cancel row into view.
			this.AutoScrollPosition = this.btnCancel.Location;
		}

		/// <summary>
		/// Event handler for when the top label is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void topLabel_Click(object sender, EventArgs e) {
			this.AutoScrollPosition = this.titlePanel.Location;
		}

		/// <summary>
		/// Event handler for when the navigation labels are entered.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void navLabel_MouseEnter(object sender, EventArgs e) {
			Label label = (Label)sender;
			label.ForeColor = Color.LightSeaGreen;
		}

		/// <summary>
		/// Event handler for when the navigation labels are left.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void navLabel_MouseLeave(object sender, EventArgs e) {
			Label label = (Label)sender;
			label.ForeColor = Color.RoyalBlue;
		}

		private void btnCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// OK and Cancel stay disabled while any MDI child window opened from this form is still
		/// open.
		/// </summary>
		private void UpdateButtons() {
			this.btnCancel.Enabled = 
				( openChildWindows == 0 );
			this.btnOk.Enabled = 
				( openChildWindows == 0 );
		}

		/// <summary>
		/// Saving happens only after a clean validation. The handlers' OnSaveData runs before the
		/// derived SaveData, and DialogResult is set before Close so a modal caller sees OK.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e) {
			ValidateForm();
			if( hasErrors == false ) {
				this.DialogResult = DialogResult.OK;
				if( formHandlers != null ) {
					EntityEditorFormEventArgs ea = new EntityEditorFormEventArgs( this, ApplicationDataHolder, this.Gui );
					formHandlers.OnSaveData( this, ea );
				}
				SaveData();
				this.Close();
			}
		}

		/// <summary>
		/// Executes an editor form for a entity type modally.
		/// </summary>
		/// <returns>DialogResult</returns>
		public virtual System.Windows.Forms.DialogResult Execute() {
			// Returns Cancel without showing anything if the shell already has a window registered
			// for this entity.
			DialogResult result = DialogResult.Cancel;

			this.isModal = true;
			this.Key = entity;
			if( this.Gui.IsWindowOpen( this, Key ) == false ) {
				this.Gui.RegisterWindowOpen( this, Key );
				result = this.ShowDialog();
			}
			return result;
		}


		/// <summary>
		/// Executes an editor form for a entity type modally or not.
		/// </summary>
		/// <param name="modal"></param>
		/// <returns></returns>
		public virtual System.Windows.Forms.DialogResult Execute( bool modal ) {
			DialogResult result = DialogResult.Cancel;

			if( modal ) {
				result = this.Execute();
			} else {
				// The MDI path always reports Cancel here, so only a modal call tells the caller
				// whether the edits were accepted.
				this.ExecuteMdi();
			}
			return result;
		}

		/// <summary>
		/// Executes an editor form for a entity type as part of the mdi.
		/// </summary>
		/// <returns></returns>
		public virtual System.Windows.Forms.DialogResult ExecuteMdi() {
			// Returns OK whether or not the window was actually shown, including when one for the
			// same entity is already open.
			this.isModal = false;
			this.MdiParent = this.Gui;
			this.Key = entity;
			this.DialogResult = DialogResult.Cancel;

			if( this.Gui.IsWindowOpen( this, Key ) == false ) {
				this.Gui.RegisterWindowOpen( this, Key );
				this.Show();
				this.DialogResult = DialogResult.Cancel;
			}

			return DialogResult.OK;
		}

		/// <summary>
		/// Retrieves a field/control based on its name.
		/// </summary>
		/// <param name="ctrlName">The name of the field/control retrieve.</param>
		/// <returns>The field/control.</returns>
		public object GetFieldByName( string ctrlName ) {
			// Hashtable yields null for an unknown key, so a missing field always throws rather
			// than returning null.
			object field = fields[ctrlName];
			if( field == null ) {
				throw new FieldNotFoundException( "Field not found: " + ctrlName );
			}
			return field;
		}

		/// <summary>
		/// Retrieves a control (the actual Windows Forms control) for the field with the given name.
		/// </summary>
		/// <param name="ctrlName">The name of the field to retrieve.</param>
		/// <returns>The control.</returns>
		protected System.Windows.Forms.Control GetTargetControlForErrors( string ctrlName ) {
			System.Windows.Forms.Control targetCon;
			object obj = GetFieldByName( ctrlName );
			// The match is on exact type. For selection fields the error icon goes beside the
			// "..." button, for date/time fields beside the time picker when it is shown and the
			// date picker otherwise, and any other entry is cast to Control.
			if( obj.GetType() == typeof(DateTimeState) ) {
				DateTimeState dts = (DateTimeState)obj;
				targetCon = dts.TimePicker.Parent != null ? dts.TimePicker : dts.DatePicker;
			} else if( obj.GetType() == typeof(SingleItemSelectionState) ) {
				SingleItemSelectionState sis = (SingleItemSelectionState)obj;
				targetCon = sis.Button;
			} else if( obj.GetType() == typeof(MultipleItemCollectionState) ) {
				MultipleItemCollectionState mics = (MultipleItemCollectionState)obj;
				targetCon = mics.Button;
			} else {
				targetCon = (Control)obj;
			}

			return targetCon;
		}

		/// <summary>
		/// Retrieves the data from a field based on the type on its field (CheckBox, DateTime, etc)
		/// </summary>
		/// <param name="name">The name of the field to retrieve the data</param>
		/// <returns>The data.</returns>
		public object GetFieldData( string name ) {
			object obj = this.GetFieldByName( name );
			object data = null;
			// GetFieldByName never returns null, so the final branch returns the state object for
			// date and selection fields.
			if( obj != null ) {
				if( obj.GetType() == typeof(CheckBox) ) {
					CheckBox cb = (CheckBox)obj;
					data = cb.Checked;
				} else if( obj.GetType() == typeof(TextBox) ) {
					TextBox tb = (TextBox)obj;
					data = tb.Text;
				} else if( obj.GetType() == typeof(ComboBox) ) {
					ComboBox cb = (ComboBox)obj;
					data = cb.SelectedItem;
				} else {
					data = obj;
				}
			}
			return data;
		}


		/// <summary>
		/// Allows a combobox item to be selected by the value passed.
		/// </summary>
		/// <param name="cb">The combobox.</param>
		/// <param name="value">The value to look for and then select.</param>
		public void SelectItem( ComboBox cb, string value ) {
			// Only an exact item match is selected; otherwise the current selection is left
			// unchanged.
			if( cb.Items.Contains(value) == true ) {
				cb.SelectedItem = value;
			}
		}

		/// <summary>
		/// Allows a combobox item to be selected by the value passed.
		/// </summary>
		/// <param name="cb">The combobox.</param>
		/// <param name="value">The value to look for and then select.</param>
		/// <param name="defaultValue">A default value if the first value is not found.</param>
		public void SelectItem( ComboBox cb, string value, string defaultValue ) {
			if( cb.Items.Contains(value) == true ) {
				cb.SelectedItem = value;
			} else {
				if( cb.Items.Contains(defaultValue) == true ) {
					cb.SelectedItem = defaultValue;
				} else {
					// With neither value present the first item is chosen. An empty list throws
					// here.
					cb.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Resets the error flag of the form.
		/// </summary>
		public void ClearErrors() {
			hasErrors = false;
		}

		/// <summary>
		/// Sets the error icon on a control (the actual Windows Forms control).
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="value">The value associated with the error.</param>
		public void SetError(Control control, string value) {
			// The text box shrinks from 200 to 190 so the error icon fits beside it, and returns
			// to 200 when the message is null.
			if( control.GetType() == typeof(TextBox) ) {
				if( value != null ) {
					control.Width = 190;
				} else {
					control.Width = 200;
				}
			}
			errorProvider.SetError(control, value);
			// Every call marks the form as having errors, even one with a null message. ClearError
			// removes an icon without affecting the flag.
			hasErrors = true;
		}

		/// <summary>
		/// Sets the error icon on a control based on the name passed.
		/// </summary>
		/// <param name="ctrlName">The name of the control</param>
		/// <param name="value">The error value message.</param>
		public void SetError(string ctrlName, string value) {
			System.Windows.Forms.Control targetCon = this.GetTargetControlForErrors( ctrlName );
			this.SetError( targetCon, value );
		}

		/// <summary>
		/// Clears the error from the control with the associated name.
		/// </summary>
		/// <param name="ctrlName">The name of the control.</param>
		public void ClearError(string ctrlName) {
			System.Windows.Forms.Control targetCon = this.GetTargetControlForErrors( ctrlName );
			// This restores the full text box width that SetError narrowed.
			if( targetCon.GetType() == typeof(TextBox) ) {
				targetCon.Width = 200;
			}
			errorProvider.SetError(targetCon, null);
		}

		/// <summary>
		/// Method override for when this form is loaded.  Loads icons and such and then
		/// passes control to the base class.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad( EventArgs e ) {
			if( formHandlers != null ) {
				formHandlers.OnLoad( this, e );
			}
			// Both resources are optional. A missing logo or icon leaves the defaults in place.
			Image img = (Bitmap)ResourceLoaderHelper.PriorityGetObject( "images", true, "EntityEditorFormLogo" );
			Icon icon = (Icon)ResourceLoaderHelper.PriorityGetObject( "images", true, "AppIcon" );
			if( img != null ) {
				this.pictureBox1.Image = img;
			}
			if( icon != null ) {
				this.Icon = icon;
			}
			base.OnLoad( e );
		}

		/// <summary>
		/// Method override for when this form is closed.  Unregisters this editor with the mdi parent and then
		/// passes control to the base class.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosed( EventArgs e ) {
			// The entity key is released from the shell first, so the same entity can be opened
			// again even if a handler throws.
			this.Gui.RegisterWindowClosed( this, Key );
			if( formHandlers != null ) {
				formHandlers.OnClosed( this, e );
			}
			base.OnClosed( e );
		}

		/// <summary>
		/// Method override for when this form is closing.  Checks to see if the form is allowed to close or not.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosing( CancelEventArgs e ) {
			// Closing is refused while child windows are open, and base handling then does not
			// run.
			this.UpdateButtons();
			if( this.openChildWindows > 0 ) {
				MessageBox.Show( "Cannot close this window while child windows are open.", "Cannot close", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1 );
				e.Cancel = true;
			} else {
				base.OnClosing (e);
			}
		}

		/// <summary>
		/// Public method for verifying the entity on this editor form is valid.
		/// </summary>
		public void ValidateForm() {
			// Needs Entity to be set, because the title suffix reads entity.Title. The Entity
			// setter calls this itself, so a null entity or a null Title throws here.
			CancelEventArgs e = new CancelEventArgs();
			this.FormValidating( this, e );

			// A blank or whitespace-only title shows as "Title (noname)". Otherwise the window
			// reads "Title (entity title)".
			if( this.entity.Title.Trim().Length == 0  ) {
				this.Text = this.title + " (noname)";
			} else {
				this.Text = this.title + " (" + this.entity.Title + ")";
			}
		}

		/// <summary>
		/// Every check pass starts from a clean flag, so errors from an earlier pass never carry
		/// over. ValidateInternal in the derived class is expected to call SetError, which raises
		/// hasErrors. The handlers' OnValidating runs only when the derived check found nothing.
		/// </summary>
		private void FormValidating( object sender, System.ComponentModel.CancelEventArgs e ) {
			ClearErrors();
			ValidateInternal();
			if( hasErrors == false ) {
				ClearErrors();
				if( formHandlers != null ) {
					formHandlers.OnValidating( sender, e );
				}
			}
		}

		private void TextBoxEnter(object sender, EventArgs e) {
			TextBox tb = (TextBox)sender;
			tb.BackColor = Color.LemonChiffon;
		}

		private void TextBoxLeave(object sender, EventArgs e) {
			TextBox tb = (TextBox)sender;
			tb.BackColor = SystemColors.Window;
		}

		private void DateTimePickerEnter(object sender, EventArgs e) {
			DateTimePicker picker = (DateTimePicker)sender;
			picker.BackColor = Color.LemonChiffon;
		}

		private void DateTimePickerLeave(object sender, EventArgs e) {
			DateTimePicker picker = (DateTimePicker)sender;
			picker.BackColor = SystemColors.Window;
		}
	}
}
