/*
 * Edits a CompanyInfoEntity through three text fields inside one group box. The constructor
 * installs the event handlers, sets the title texts and builds the fields. LoadData then copies
 * Name, WebSite and Description from the entity into the boxes, and SaveData copies them back.
 * Each method finds its box by the same string name that CreateFormContent registered. Clone
 * yields a new form that carries over only the titles, help text and parent entity.
 */
namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
	using Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events;
	using System.Windows.Forms;

	public class CompanyInfoEntityEditorForm : EntityEditorForm
	{
		public		 CompanyInfoEntityEditorForm	(
		                                             AppGui mdiContainer)
			: base(mdiContainer)
		{
			FormEventHandlers = new CompanyInfoEntityEditorFormEventHandlers(this);
			InitializeComponent();
			// Fields are built after the handlers and titles are set. Their string names are the
			// keys that LoadData and SaveData pass to GetFieldByName, so renaming one needs the
			// same change in all three places.
			CreateFormContent();
		}

		protected override void CreateFormContent	()
		{
			CreateGroupBox("Detail");
			CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
			CreateTextBox("WebSite", "WebSite:", "Enter a value for \"WebSite\"", false);
			CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
		}

		protected override void ValidateInternal		()
		{
		}

		protected override void LoadData				()
		{
			// The cast throws InvalidCastException if Entity is not a CompanyInfoEntity.
			CompanyInfoEntity entity = (CompanyInfoEntity)Entity;

			//
			// Name
			//
			
			TextBox Name = (TextBox)GetFieldByName("Name");
			Name.Text = entity.Attr_Name;

			//
			// WebSite
			//
			
			TextBox WebSite = (TextBox)GetFieldByName("WebSite");
			WebSite.Text = entity.Attr_WebSite;

			//
			// Description
			//
			
			TextBox Description = (TextBox)GetFieldByName("Description");
			Description.Text = entity.Attr_Description;

		}

		protected override void SaveData			()
		{
			CompanyInfoEntity entity = (CompanyInfoEntity)Entity;

			//
			// Name
			//
			
			TextBox Name = (TextBox)GetFieldByName("Name");
			entity.Attr_Name = Name.Text;

			//
			// WebSite
			//
			
			TextBox WebSite = (TextBox)GetFieldByName("WebSite");
			entity.Attr_WebSite = WebSite.Text;

			//
			// Description
			//
			
			TextBox Description = (TextBox)GetFieldByName("Description");
			entity.Attr_Description = Description.Text;

		}
		
		protected override void Dispose				(
		                                             bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Title = "Author details";
			SubTitle = "Describe the producer of this software";
			HelpText = "Use this form to enter the details of the author of this project.";
		}

		public override object Clone				()
		{
			// The new form's constructor builds its own fields, and Entity is not copied across.
			CompanyInfoEntityEditorForm result = new CompanyInfoEntityEditorForm(Gui);
			result.HelpText = HelpText;
			result.ParentEntity = ParentEntity;
			result.SubTitle = SubTitle;
			result.Title = Title;
			return result;
		}
	}
}
