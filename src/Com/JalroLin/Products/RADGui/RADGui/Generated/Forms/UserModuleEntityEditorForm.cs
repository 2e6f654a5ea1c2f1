/*
 * Editor form for a user module, with name and description text fields plus three list fields for
 * services, global variables and menus. Each list field is paired with its own manager form and a
 * nested editor. LoadData also publishes the module and its services collection into the shared
 * ApplicationDataHolder, where menu editors read the service choices. SaveData replaces each of
 * the three stored lists with the contents of its list field.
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

	public class UserModuleEntityEditorForm : EntityEditorForm {
		/// <summary>
		/// Typed view of the inherited holder, cast in the constructor. LoadData writes the current
		/// module into it.
		/// </summary>
		protected ApplicationDataHolder appDataHolder;
		
		public UserModuleEntityEditorForm(AppGui mdiContainer) : base(mdiContainer) {
			this.appDataHolder = (ApplicationDataHolder)ApplicationDataHolder;
			this.InitializeComponent();
			this.CreateFormContent();
			this.FormEventHandlers = new UserModuleEntityEditorFormEventHandlers(this);
		}
		
		protected override void CreateFormContent() {
			this.CreateGroupBox("Detail");
			this.CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
			this.CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
			this.CreateMultipleItemCollection("Services", "Services:", "value of \"Services\"");
			this.CreateMultipleItemCollection("GlobalVariables", "GlobalVariables:", "value of \"GlobalVariables\"");
			this.CreateMultipleItemCollection("Menus", "Menus:", "value of \"Menus\"");
		}
		
		protected override void ValidateInternal() {

		}
		
		/// <summary>
		/// If a menu editor loads before this method runs, its service picker shows whatever
		/// services list the holder already had.
		/// </summary>
		protected override void LoadData() {
			UserModuleEntity entity = (UserModuleEntity)Entity;
			// This registers the module being edited as the current one in the shared holder.
			// Service editors opened from here take their owning module from their parent entity.
			appDataHolder.Attr_GlobalUserModule = entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Name");
			_tb0.Text = entity.Attr_Name;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			_tb1.Text = entity.Attr_Description;
			MultipleItemCollectionState _mic0 = (MultipleItemCollectionState)GetFieldByName("Services");
			// The same collection object that backs the Services field is then stored in the
			// holder. As a result, menu editors opened later see the services edited here.
			_mic0.Collection = new EntityCollection(entity.Attr_Services);
			((ApplicationDataHolder)ApplicationDataHolder).Attr_GlobalUserModuleServices = _mic0.Collection;
			_mic0.Form = new UserModuleServiceEntityManagerForm(Gui, typeof(UserModuleServiceEntity));
			_mic0.Form.EditorForm = new UserModuleServiceEntityEditorForm(Gui);
			// The service editor copies this ParentEntity into the service's Attr_UserModule on
			// both load and save.
			_mic0.Form.EditorForm.ParentEntity = (Entity)entity;
			UpdateMultipleItemCollection(_mic0);
			MultipleItemCollectionState _mic1 = (MultipleItemCollectionState)GetFieldByName("GlobalVariables");
			_mic1.Collection = new EntityCollection(entity.Attr_GlobalVariables);
			_mic1.Form = new GlobalVariableEntityManagerForm(Gui, typeof(GlobalVariableEntity));
			_mic1.Form.EditorForm = new GlobalVariableEntityEditorForm(Gui);
			// Global variable editors also receive this module as their parent.
			_mic1.Form.EditorForm.ParentEntity = (Entity)entity;
			UpdateMultipleItemCollection(_mic1);
			MultipleItemCollectionState _mic2 = (MultipleItemCollectionState)GetFieldByName("Menus");
			_mic2.Collection = new EntityCollection(entity.Attr_Menus);
			_mic2.Form = new MenuEntityManagerForm(Gui, typeof(MenuEntity));
			// Menus use the same manager and editor pair that a menu uses for its sub-menus.
			_mic2.Form.EditorForm = new MenuEntityEditorForm(Gui);
			_mic2.Form.EditorForm.ParentEntity = (Entity)entity;
			UpdateMultipleItemCollection(_mic2);
		}
		
		protected override void SaveData() {
			UserModuleEntity entity = (UserModuleEntity)Entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Name");
			entity.Attr_Name = _tb0.Text;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			entity.Attr_Description = _tb1.Text;
			MultipleItemCollectionState _mic0 = (MultipleItemCollectionState)GetFieldByName("Services");
			// Each of the three lists is cleared and then refilled from its field's collection, so
			// the saved lists follow what the fields hold.
			entity.Attr_Services.Clear();
			entity.Attr_Services.Add(_mic0.Collection);
			MultipleItemCollectionState _mic1 = (MultipleItemCollectionState)GetFieldByName("GlobalVariables");
			entity.Attr_GlobalVariables.Clear();
			entity.Attr_GlobalVariables.Add(_mic1.Collection);
			MultipleItemCollectionState _mic2 = (MultipleItemCollectionState)GetFieldByName("Menus");
			entity.Attr_Menus.Clear();
			entity.Attr_Menus.Add(_mic2.Collection);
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
			Title = "User module details";
			SubTitle = "Edit user module details";
			HelpText = "Use this form to edit the details of this user module";
		}
		#endregion

		/// <summary>
		/// Copies the texts and ParentEntity but not Entity.
		/// </summary>
		public override object Clone() {
			EntityEditorForm f = new UserModuleEntityEditorForm(Gui);
			f.HelpText = HelpText;
			f.ParentEntity = ParentEntity;
			f.SubTitle = SubTitle;
			f.Title = Title;
			return f;
		}
	}
}
