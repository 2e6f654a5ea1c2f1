/*
 * Editor form for one menu item, with four text fields, two single-item pickers (target form and
 * target service) and a list of sub-menus. LoadData copies a MenuEntity into these controls and
 * SaveData writes the control values back. Both methods fetch each control by the same string key
 * that CreateFormContent gave it. The service picker takes its choices from the shared
 * ApplicationDataHolder, where a user module editor stores its services when it loads. Each
 * sub-menu is edited by a new nested copy of this form, which is created inside LoadData.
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

	public class MenuEntityEditorForm : EntityEditorForm {
		/// <summary>
		/// Typed view of the inherited ApplicationDataHolder, cast once in the constructor. The
		/// cast throws InvalidCastException if the holder is a non-null object of another type.
		/// </summary>
		protected ApplicationDataHolder appDataHolder;
		
		public MenuEntityEditorForm(AppGui mdiContainer) : base(mdiContainer) {
			this.appDataHolder = (ApplicationDataHolder)ApplicationDataHolder;
			this.InitializeComponent();
			this.CreateFormContent();
			this.FormEventHandlers = new MenuEntityEditorFormEventHandlers(this);
		}
		
		/// <summary>
		/// Each name passed here is the key that LoadData and SaveData later give to
		/// GetFieldByName. Renaming a field therefore means changing it in all three methods, or
		/// the lookup and cast there will fail. Among the text boxes, only Description passes true
		/// as the last argument.
		/// </summary>
		protected override void CreateFormContent() {
			this.CreateGroupBox("Detail");
			this.CreateTextBox("Caption", "Caption:", "Enter a value for \"Caption\"", false);
			this.CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
			this.CreateTextBox("ToolTip", "ToolTip:", "Enter a value for \"ToolTip\"", false);
			this.CreateTextBox("TopMenu", "TopMenu:", "Enter a value for \"TopMenu\"", false);
			this.CreateSingleItemSelection("TargetForm", "TargetForm:", "value of \"TargetForm\"");
			this.CreateSingleItemSelection("TargetService", "TargetService:", "value of \"TargetService\"");
			this.CreateMultipleItemCollection("SubMenus", "SubMenus:", "value of \"SubMenus\"");
		}
		
		/// <summary>
		/// Adds no checks of its own.
		/// </summary>
		protected override void ValidateInternal() {

		}
		
		/// <summary>
		/// The pickers' selection forms and the nested sub-menu editor are built here for each
		/// load, not in the constructor.
		/// </summary>
		protected override void LoadData() {
			MenuEntity entity = (MenuEntity)Entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Caption");
			_tb0.Text = entity.Attr_Caption;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			_tb1.Text = entity.Attr_Description;
			TextBox _tb2 = (TextBox)GetFieldByName("ToolTip");
			_tb2.Text = entity.Attr_ToolTip;
			TextBox _tb3 = (TextBox)GetFieldByName("TopMenu");
			_tb3.Text = entity.Attr_TopMenu;
			SingleItemSelectionState _sis0 = (SingleItemSelectionState)GetFieldByName("TargetForm");
			_sis0.Form = new EntitySelectForm(Gui);
			_sis0.SelectedEntity = (Entity)entity.Attr_TargetForm;
			_sis0.Form.Title = "Select an item";
			_sis0.Form.SubTitle = "Select an item from the item list below.";
			_sis0.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
			_sis0.Form.HeaderDescription = "Items available";
			// The TargetForm choices are the holder's Attr_ManagerForms, wrapped in a new
			// EntityCollection.
			_sis0.Collection = new EntityCollection(((ApplicationDataHolder)ApplicationDataHolder).Attr_ManagerForms);
			UpdateSingleItemSelection(_sis0);
			SingleItemSelectionState _sis1 = (SingleItemSelectionState)GetFieldByName("TargetService");
			_sis1.Form = new EntitySelectForm(Gui);
			_sis1.SelectedEntity = (Entity)entity.Attr_TargetService;
			_sis1.Form.Title = "Select an item";
			_sis1.Form.SubTitle = "Select an item from the item list below.";
			_sis1.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
			_sis1.Form.HeaderDescription = "Items available";
			// UserModuleEntityEditorForm.LoadData sets Attr_GlobalUserModuleServices to its
			// Services collection. A menu therefore lists the services of whichever user module
			// editor loaded most recently.
			_sis1.Collection = appDataHolder.Attr_GlobalUserModuleServices;
			UpdateSingleItemSelection(_sis1);
			MultipleItemCollectionState _mic0 = (MultipleItemCollectionState)GetFieldByName("SubMenus");
			_mic0.Collection = new EntityCollection(entity.Attr_SubMenus);
			_mic0.Form = new MenuEntityManagerForm(Gui, typeof(MenuEntity));
			// Building the nested editor here rather than in the constructor keeps construction
			// from recursing without end. A further level is created only when that nested editor
			// itself loads a sub-menu.
			_mic0.Form.EditorForm = new MenuEntityEditorForm(Gui);
			// Sub-menu editors receive this menu as their ParentEntity.
			_mic0.Form.EditorForm.ParentEntity = (Entity)entity;
			UpdateMultipleItemCollection(_mic0);
		}
		
		protected override void SaveData() {
			MenuEntity entity = (MenuEntity)Entity;
			TextBox _tb0 = (TextBox)GetFieldByName("Caption");
			entity.Attr_Caption = _tb0.Text;
			TextBox _tb1 = (TextBox)GetFieldByName("Description");
			entity.Attr_Description = _tb1.Text;
			TextBox _tb2 = (TextBox)GetFieldByName("ToolTip");
			entity.Attr_ToolTip = _tb2.Text;
			TextBox _tb3 = (TextBox)GetFieldByName("TopMenu");
			entity.Attr_TopMenu = _tb3.Text;
			SingleItemSelectionState _sis0 = (SingleItemSelectionState)GetFieldByName("TargetForm");
			// A null selection passes through the cast as null. A selected entity of any other
			// type throws InvalidCastException.
			entity.Attr_TargetForm = (EntityManagerFormEntity)_sis0.SelectedEntity;
			SingleItemSelectionState _sis1 = (SingleItemSelectionState)GetFieldByName("TargetService");
			entity.Attr_TargetService = (UserModuleServiceEntity)_sis1.SelectedEntity;
			MultipleItemCollectionState _mic0 = (MultipleItemCollectionState)GetFieldByName("SubMenus");
			// The stored sub-menus are emptied first and then refilled from the edited collection,
			// so the saved list reflects what the SubMenus field holds.
			entity.Attr_SubMenus.Clear();
			entity.Attr_SubMenus.Add(_mic0.Collection);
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
			Title = "Menu item details";
			SubTitle = "Edit menu item details";
			HelpText = "Use this form to edit the details of this menu item";
		}
		#endregion

		/// <summary>
		/// Only the title texts and ParentEntity are carried over; Entity is not. The new form's
		/// constructor rebuilds all of its controls.
		/// </summary>
		public override object Clone() {
			EntityEditorForm f = new MenuEntityEditorForm(Gui);
			f.HelpText = HelpText;
			f.ParentEntity = ParentEntity;
			f.SubTitle = SubTitle;
			f.Title = Title;
			return f;
		}
	}
}
