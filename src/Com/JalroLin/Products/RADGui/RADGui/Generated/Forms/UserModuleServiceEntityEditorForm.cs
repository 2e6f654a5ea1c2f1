/*
 * Editor for a single service, with name and description text fields that are loaded from and
 * saved to a UserModuleServiceEntity. Both LoadData and SaveData point the service's
 * Attr_UserModule at ParentEntity. UserModuleEntityEditorForm sets that ParentEntity when it
 * creates this editor for its Services field.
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

	/// <summary>
	/// Editor for a service of a user module. It links the service to its parent entity, the module
	/// whose editor opened it.
	/// </summary>
	public class UserModuleServiceEntityEditorForm : EntityEditorForm {
		protected ApplicationDataHolder appDataHolder;
		
		public UserModuleServiceEntityEditorForm(AppGui mdiContainer) : base(mdiContainer) {
			this.appDataHolder = (ApplicationDataHolder)ApplicationDataHolder;
			this.InitializeComponent();
			this.CreateFormContent();
			this.FormEventHandlers = new UserModuleServiceEntityEditorFormEventHandlers(this);
		}
		
		protected override void CreateFormContent() {
			this.CreateGroupBox("Detail");
			// Only Description passes true as the last argument. These names are the keys that
			// LoadData and SaveData look up.
			this.CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
			this.CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
		}
		
		protected override void ValidateInternal() {

		}
		
		/// <summary>
		/// Besides filling the fields, loading also changes the entity itself by setting its module
		/// link.
		/// </summary>
		protected override void LoadData() {
			UserModuleServiceEntity entity = (UserModuleServiceEntity)Entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Name");
			_tb0.Text = entity.Attr_Name;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			_tb1.Text = entity.Attr_Description;
			//
			//Set the user module
			//
			entity.Attr_UserModule = (UserModuleEntity)ParentEntity;
		}
		
		/// <summary>
		/// The module link is assigned again on save, so the saved service points at this editor's
		/// current ParentEntity.
		/// </summary>
		protected override void SaveData() {
			UserModuleServiceEntity entity = (UserModuleServiceEntity)Entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Name");
			entity.Attr_Name = _tb0.Text;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			entity.Attr_Description = _tb1.Text;
			//
			//Set the user module
			//
			entity.Attr_UserModule = (UserModuleEntity)ParentEntity;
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
			Title = "User module service details";
			SubTitle = "Edit user module service details";
			HelpText = "Use this form to edit the details of this user module service";
		}
		#endregion

		/// <summary>
		/// Copies the texts and ParentEntity, which keeps the module link for services edited
		/// through the clone.
		/// </summary>
		public override object Clone() {
			EntityEditorForm f = new UserModuleServiceEntityEditorForm(Gui);
			f.HelpText = HelpText;
			f.ParentEntity = ParentEntity;
			f.SubTitle = SubTitle;
			f.Title = Title;
			return f;
		}
	}
}
