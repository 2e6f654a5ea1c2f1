/*
 * Editor form for project settings, with four text fields: name, description, namespace and output
 * path. LoadData copies the ProjectEntity values into these fields, and SaveData copies the text
 * back. Both methods find each field by the key given when it was created. The form has no list or
 * picker fields.
 */
namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
	using Com.JalroLin.Products.RADGui.RADGuiLib;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
	using System.Windows.Forms;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
	using Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;

	public class ProjectEntityEditorForm : EntityEditorForm {
		
		/// <summary>
		/// In this editor the event handlers are attached before the titles and controls are
		/// created, whereas the other editors here attach them last.
		/// </summary>
		public ProjectEntityEditorForm(AppGui mdiContainer) : base(mdiContainer) {
			this.FormEventHandlers = new ProjectEntityEditorFormEventHandlers(this);
			this.InitializeComponent();
			this.CreateFormContent();
		}
		
		/// <summary>
		/// These names are the keys that GetFieldByName uses in LoadData and SaveData. Only
		/// Description passes true as the last argument.
		/// </summary>
		protected override void CreateFormContent() {
			this.CreateGroupBox("Detail");
			this.CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
			this.CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
			this.CreateTextBox("NameSpace", "NameSpace:", "Enter a value for \"NameSpace\"", false);
			this.CreateTextBox("OutputPath", "OutputPath:", "Enter a value for \"OutputPath\"", false);
		}
		
		/// <summary>
		/// Adds no checks of its own.
		/// </summary>
		protected override void ValidateInternal() {

		}
		
		protected override void LoadData() {
			// The cast throws InvalidCastException if Entity is a non-null object of another type.
			ProjectEntity entity = (ProjectEntity)Entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Name");
			_tb0.Text = entity.Attr_Name;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			_tb1.Text = entity.Attr_Description;
			TextBox _tb2 = (TextBox)GetFieldByName("NameSpace");
			_tb2.Text = entity.Attr_NameSpace;
			TextBox _tb3 = (TextBox)GetFieldByName("OutputPath");
			_tb3.Text = entity.Attr_OutputPath;
		}
		
		protected override void SaveData() {
			// Every field is written back exactly as typed, with no trimming or checks in this
			// form.
			ProjectEntity entity = (ProjectEntity)Entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Name");
			entity.Attr_Name = _tb0.Text;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			entity.Attr_Description = _tb1.Text;
			TextBox _tb2 = (TextBox)GetFieldByName("NameSpace");
			entity.Attr_NameSpace = _tb2.Text;
			TextBox _tb3 = (TextBox)GetFieldByName("OutputPath");
			entity.Attr_OutputPath = _tb3.Text;
		}
		
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Designer code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Title = "Project options";
			SubTitle = "Edit your project options";
			HelpText = "Enter project details, specify the root namespace and output directory for the generated classes.";
		}
		#endregion

		/// <summary>
		/// Copies the texts and ParentEntity but not Entity. The constructor rebuilds the controls.
		/// </summary>
		public override object Clone() {
			EntityEditorForm f = new ProjectEntityEditorForm(Gui);
			f.HelpText = HelpText;
			f.ParentEntity = ParentEntity;
			f.SubTitle = SubTitle;
			f.Title = Title;
			return f;
		}
	}
}
