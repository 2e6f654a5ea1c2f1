/*
 * Edits an EntityEditorFormEntity through five text fields, a managed list of ListFieldEntity
 * items and a single choice of target entity. The constructor caches the application data holder,
 * installs the event handlers, sets the titles and builds the fields, in that order. LoadData
 * pushes the entity's attributes into the fields. For the list it wires up a manager form with a
 * nested editor, and for the target it wires up a selection form whose choices come from the
 * application's entities. SaveData reads each field back and replaces the stored list as a whole.
 * Clone copies only the titles, help text and parent entity.
 */
namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
	using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
	using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
	using Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events;
	using System.Windows.Forms;

	public class EntityEditorFormEntityEditorForm : EntityEditorForm
	{
		/// <summary>
		/// The base ApplicationDataHolder cast to this application's ApplicationDataHolder type,
		/// set once in the constructor.
		/// </summary>
		protected ApplicationDataHolder appDataHolder;
		public		 EntityEditorFormEntityEditorForm	(
		                                             AppGui mdiContainer)
			: base(mdiContainer)
		{
			appDataHolder = (ApplicationDataHolder)ApplicationDataHolder;
			FormEventHandlers = new EntityEditorFormEntityEditorFormEventHandlers(this);
			InitializeComponent();
			// Runs last, so that each field exists under the name that LoadData and SaveData look
			// up with GetFieldByName.
			CreateFormContent();
		}

		protected override void CreateFormContent	()
		{
			CreateGroupBox("Detail");
			CreateTextBox("Name", "Name:", "Enter a value for \"Name\"", false);
			CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
			CreateTextBox("Title", "Title:", "Enter a value for \"Title\"", false);
			CreateTextBox("SubTitle", "SubTitle:", "Enter a value for \"SubTitle\"", false);
			CreateTextBox("HelpText", "HelpText:", "Enter a value for \"HelpText\"", false);
			// Unlike the text boxes, these two fields are only filled in LoadData, where their
			// forms and candidate collections are attached.
			CreateMultipleItemCollection("ListFields", "ListFields:", "value of \"ListFields\"");
			CreateSingleItemSelection("Entity", "Entity:", "value of \"Entity\"");
		}

		protected override void ValidateInternal		()
		{
		}

		protected override void LoadData				()
		{
			EntityEditorFormEntity entity = (EntityEditorFormEntity)Entity;

			//
			// Name
			//
			
			TextBox Name = (TextBox)GetFieldByName("Name");
			Name.Text = entity.Attr_Name;

			//
			// Description
			//
			
			TextBox Description = (TextBox)GetFieldByName("Description");
			Description.Text = entity.Attr_Description;

			//
			// Title
			//
			
			TextBox Title = (TextBox)GetFieldByName("Title");
			Title.Text = entity.Attr_Title;

			//
			// SubTitle
			//
			
			TextBox SubTitle = (TextBox)GetFieldByName("SubTitle");
			SubTitle.Text = entity.Attr_SubTitle;

			//
			// HelpText
			//
			
			TextBox HelpText = (TextBox)GetFieldByName("HelpText");
			HelpText.Text = entity.Attr_HelpText;

			//
			// ListFields
			//
			
			MultipleItemCollectionState ListFields = (MultipleItemCollectionState)GetFieldByName("ListFields");
			// The field works on a new EntityCollection built from Attr_ListFields, and SaveData
			// writes that collection's contents back.
			ListFields.Collection = new EntityCollection(entity.Attr_ListFields);
			ListFields.Form = new EntityEditorFormListFieldEntityManagerForm(Gui, typeof(ListFieldEntity));
			ListFields.Form.EditorForm = new EntityEditorFormListFieldEntityEditorForm(Gui);
			// The editor for each list item receives the entity being edited as its ParentEntity.
			ListFields.Form.EditorForm.ParentEntity = (Entity)entity;
			// Called only after both Collection and Form are set on the state.
			UpdateMultipleItemCollection(ListFields);

			//
			// Entity
			//
			
			SingleItemSelectionState EntitySelection = (SingleItemSelectionState)GetFieldByName("Entity");
			EntitySelection.Form = new EntitySelectForm(Gui);
			EntitySelection.SelectedEntity = (Entity)entity.Attr_Entity;
			EntitySelection.Form.Title = "Select an item";
			EntitySelection.Form.SubTitle = "Select an item from the item list below.";
			EntitySelection.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
			EntitySelection.Form.HeaderDescription = "Items available";
			// The candidates are all entities held by the application data holder, while the
			// current choice came from Attr_Entity above.
			EntitySelection.Collection = new EntityCollection(((ApplicationDataHolder)ApplicationDataHolder).Attr_Entities);
			UpdateSingleItemSelection(EntitySelection);

		}

		protected override void SaveData			()
		{
			EntityEditorFormEntity entity = (EntityEditorFormEntity)Entity;

			//
			// Name
			//
			
			TextBox Name = (TextBox)GetFieldByName("Name");
			entity.Attr_Name = Name.Text;

			//
			// Description
			//
			
			TextBox Description = (TextBox)GetFieldByName("Description");
			entity.Attr_Description = Description.Text;

			//
			// Title
			//
			
			TextBox Title = (TextBox)GetFieldByName("Title");
			entity.Attr_Title = Title.Text;

			//
			// SubTitle
			//
			
			TextBox SubTitle = (TextBox)GetFieldByName("SubTitle");
			entity.Attr_SubTitle = SubTitle.Text;

			//
			// HelpText
			//
			
			TextBox HelpText = (TextBox)GetFieldByName("HelpText");
			entity.Attr_HelpText = HelpText.Text;

			//
			// ListFields
			//
			
			MultipleItemCollectionState ListFields = (MultipleItemCollectionState)GetFieldByName("ListFields");
			// Clearing first keeps the earlier entries from remaining alongside those added from
			// the form's collection.
			entity.Attr_ListFields.Clear();
			entity.Attr_ListFields.Add(ListFields.Collection);

			//
			// Entity
			//
			
			SingleItemSelectionState EntitySelection = (SingleItemSelectionState)GetFieldByName("Entity");
			// The cast throws if the selection is not an EntityEntity, and a null selection stays
			// null.
			entity.Attr_Entity = (EntityEntity)EntitySelection.SelectedEntity;

		}
		
		protected override void Dispose				(
		                                             bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Title = "Editor form details";
			SubTitle = "Edit editor form details";
			HelpText = "Use this form to edit the details of this editor form";
		}

		public override object Clone				()
		{
			// A new form built for the same Gui; Entity and the field contents are not carried
			// over.
			EntityEditorFormEntityEditorForm result = new EntityEditorFormEntityEditorForm(Gui);
			result.HelpText = HelpText;
			result.ParentEntity = ParentEntity;
			result.SubTitle = SubTitle;
			result.Title = Title;
			return result;
		}
	}
}
