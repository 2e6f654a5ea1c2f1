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
	///	required to manage the individual "Tester" object.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>
	public class TesterDetailsEntityEditorForm : EntityEditorForm
	{
		// Create and initialize the form
		public TesterDetailsEntityEditorForm(AppGui mdiContainer) : base(mdiContainer)
		{			
			// Handlers are created before the fields exist.
			FormEventHandlers = new TesterDetailsEntityEditorFormEventHandlers(this);
			
			// Required for Win. Form Designer support
			InitializeComponent();
			
			CreateFormContent();
		}

		protected override void CreateFormContent()
		{
			CreateGroupBox("Details");
			// The keys "Phone" and "Name" must match the lookups in LoadData and SaveData.
			CreateTextBox("Phone", "Phone:", "Enter a value for \"Phone\"", false);
			CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
		}
		
		protected override void ValidateInternal()	//Hook method for additional validation
		{
			
			TesterEntity entity = (TesterEntity) Entity;
		}

		// Setup control values
		protected override void LoadData()
		{
			// The cast throws if Entity is not a TesterEntity.
			TesterEntity entity = (TesterEntity) Entity;

			TextBox TextBoxPhone = (TextBox) GetFieldByName("Phone");
			TextBoxPhone.Text = entity.AttrPhone;

			TextBox TextBoxName = (TextBox) GetFieldByName("Name");
			TextBoxName.Text = entity.AttrName;
		}

		// Get control values
		protected override void SaveData() 
		{
			TesterEntity entity = (TesterEntity) Entity;

			TextBox TextBoxPhone = (TextBox) GetFieldByName("Phone");
			entity.AttrPhone = TextBoxPhone.Text;

			TextBox TextBoxName = (TextBox) GetFieldByName("Name");
			entity.AttrName = TextBoxName.Text;
		}

		// Release resources
		protected override void Dispose( bool disposing)
		{
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			Title = "title";
			SubTitle = "subtitle";
			HelpText = "helptext";
		}

		// Clone another instance of myself
		public override Object Clone()
		{
			// The clone receives this form's texts and ParentEntity, but not Entity.
			EntityEditorForm form = new TesterDetailsEntityEditorForm(Gui);	
			form.HelpText = HelpText;
			form.ParentEntity = ParentEntity;
			form.SubTitle = SubTitle;
			form.Title = Title;
			return form;
		}		
	}
}
