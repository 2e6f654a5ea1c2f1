using System;
using System.Windows.Forms;
using System.ComponentModel;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.User.Gui.Forms.Events;

namespace Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms
{
	/// <summary>
	///	Description: This class implements the user interface (UI) 
	///	required to manage the individual "Product" object.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>
	public class ProductDetailsEntityEditorForm : EntityEditorForm
	{
		// Create and initialize the form
		public ProductDetailsEntityEditorForm(AppGui mdiContainer) : base(mdiContainer)
		{			
			// Handlers are assigned before the fields are built, so they already exist when
			// CreateFormContent runs.
			FormEventHandlers = new ProductDetailsEntityEditorFormEventHandlers(this);
			
			// Required for Win. Form Designer support
			InitializeComponent();
			
			// Must run after InitializeComponent, which sets the title texts. LoadData and
			// SaveData look fields up by the names created here.
			CreateFormContent();
		}

		protected override void CreateFormContent()
		{
			CreateGroupBox("Details");
			// The field key "Name" must match the GetFieldByName lookups in LoadData and SaveData.
			CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
			CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
		}
		
		protected override void ValidateInternal()	//Hook method for additional validation
		{
			
			ProductEntity entity = (ProductEntity) Entity;
		}

		// Setup control values
		protected override void LoadData()
		{
			// The cast throws if Entity is not a ProductEntity.
			ProductEntity entity = (ProductEntity) Entity;

			TextBox TextBoxName = (TextBox) GetFieldByName("Name");
			TextBoxName.Text = entity.AttrName;

			TextBox TextBoxDescription = (TextBox) GetFieldByName("Description");
			TextBoxDescription.Text = entity.AttrDescription;
		}

		// Get control values
		protected override void SaveData() 
		{
			ProductEntity entity = (ProductEntity) Entity;

			// Writes the text boxes straight back to the entity, with no conversion.
			TextBox TextBoxName = (TextBox) GetFieldByName("Name");
			entity.AttrName = TextBoxName.Text;

			TextBox TextBoxDescription = (TextBox) GetFieldByName("Description");
			entity.AttrDescription = TextBoxDescription.Text;
		}

		// Release resources
		protected override void Dispose( bool disposing)
		{
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			Title = "Product detais";
			SubTitle = "sub title";
			HelpText = "help text";
		}

		// Clone another instance of myself
		public override Object Clone()
		{
			// The new form gets its texts and ParentEntity from this one. Entity is not copied and
			// must be set separately.
			EntityEditorForm form = new ProductDetailsEntityEditorForm(Gui);	
			form.HelpText = HelpText;
			form.ParentEntity = ParentEntity;
			form.SubTitle = SubTitle;
			form.Title = Title;
			return form;
		}		
	}
}
