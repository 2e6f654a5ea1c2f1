/*
 * Edits one ProductVersionEntity through a form holding a release-date picker and two text boxes.
 * The constructor attaches the event handlers, sets the title texts and then builds the controls.
 * LoadData copies the entity's attributes into the controls and SaveData copies them back. Both
 * find each control by the same string key given to it in CreateFormContent. Clone builds a fresh
 * form of this type with matching texts and parent entity.
 */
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
	///	required to manage the individual "ProductVersion" object.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>
	public class ProductVersionDetailsEntityEditorForm : EntityEditorForm
	{
		// Create and initialize the form
		public ProductVersionDetailsEntityEditorForm(AppGui mdiContainer) : base(mdiContainer)
		{			
			// The handlers are attached before any control exists, and the controls are built
			// last, after the title texts are set.
			FormEventHandlers = new ProductVersionDetailsEntityEditorFormEventHandlers(this);
			
			// Required for Win. Form Designer support
			InitializeComponent();
			
			CreateFormContent();
		}

		protected override void CreateFormContent()
		{
			CreateGroupBox("Details");
			// The first argument of each Create call is the key that LoadData and SaveData pass to
			// GetFieldByName. Renaming one here without changing those lookups breaks them.
			CreateDateTimePickerBox("ReleaseDate", "Release Date:", "Enter a value for \"Release Date\"", true, false);
			CreateTextBox("Remarks", "Remarks:", "Enter a value for \"Remarks\"", true);
			// The entity's AttrName is shown to the user under the label "Version:". The key stays
			// "Name".
			CreateTextBox("Name", "Version:", "Enter a value for \"Version\"", false);
		}
		
		protected override void ValidateInternal()	//Hook method for additional validation
		{
			
			// The cast is the only step here. It throws InvalidCastException if Entity is not a
			// ProductVersionEntity.
			ProductVersionEntity entity = (ProductVersionEntity) Entity;
		}

		// Setup control values
		protected override void LoadData()
		{
			ProductVersionEntity entity = (ProductVersionEntity) Entity;
			// The control made by CreateDateTimePickerBox is read back through a DateTimeState,
			// not a DateTimePicker.
			DateTimeState dtReleaseDate = (DateTimeState) GetFieldByName("ReleaseDate");
			dtReleaseDate.DateTime = entity.AttrReleaseDate;

			TextBox TextBoxRemarks = (TextBox) GetFieldByName("Remarks");
			TextBoxRemarks.Text = entity.AttrRemarks;

			TextBox TextBoxName = (TextBox) GetFieldByName("Name");
			TextBoxName.Text = entity.AttrName;
		}

		// Get control values
		protected override void SaveData() 
		{
			ProductVersionEntity entity = (ProductVersionEntity) Entity;

			DateTimeState dtReleaseDate = (DateTimeState) GetFieldByName("ReleaseDate");
			// If reading the picker value fails, the release date keeps its earlier value. A
			// message box reports the failure, and Remarks and Name below are still saved.
			try{
				entity.AttrReleaseDate = dtReleaseDate.DateTime;
			}
			catch(Exception)
			{
				MessageBox.Show("The value for field \"ReleaseDate\" cannot be converted to its target type." , "Format exception" , MessageBoxButtons.OK , MessageBoxIcon.Error);
			}

			TextBox TextBoxRemarks = (TextBox) GetFieldByName("Remarks");
			entity.AttrRemarks = TextBoxRemarks.Text;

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
			Title = "Version details";
			SubTitle = "sub title";
			HelpText = "help text";
		}

		// Clone another instance of myself
		public override Object Clone()
		{
			// The new form runs the full constructor, so it gets its own handlers and controls.
			// Only the texts and ParentEntity are copied over, and Entity is not.
			EntityEditorForm form = new ProductVersionDetailsEntityEditorForm(Gui);	
			form.HelpText = HelpText;
			form.ParentEntity = ParentEntity;
			form.SubTitle = SubTitle;
			form.Title = Title;
			return form;
		}		
	}
}
