using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Samples.Sample1.Generated.Entities;

namespace Com.JalroLin.Samples.Sample1.Generated.Gui.Forms
{
	/// <summary>
	/// Summary description for PersonDetailsEntityEditorForm.
	/// </summary>
	public class PersonDetailsEntityEditorForm : EntityEditorForm
	{
		/// <summary>
		/// InitializeComponent must run before CreateFormContent so Title, SubTitle and HelpText
		/// are set before the fields are built.
		/// </summary>
		public PersonDetailsEntityEditorForm(AppGui mdiContainer) : base(mdiContainer)
		{
			InitializeComponent();
			CreateFormContent();
		}

		// -----------------------------------------------------------------------
		// This function creates the gui on the fly, instead of "drawing" the form.
		protected override void CreateFormContent()
		{
		  base.CreateGroupBox("Details");
		  // The first argument is the field name that LoadData and SaveData look up, so renaming
		  // it here means renaming it in both.
		  base.CreateTextBox("Name","Name:","Enter a value for \"Name\"", false);
		}

		protected override void LoadData()
		{
		  // Entity must be a PersonEntity; any other type makes this cast throw.
		  PersonEntity entity = (PersonEntity)Entity;
		  TextBox textBox = (TextBox)GetFieldByName("Name");
		  textBox.Text = entity.AttrName;
		}
		protected override void SaveData()
		{
	  	PersonEntity entity = (PersonEntity)Entity;
		  TextBox textBox = (TextBox)GetFieldByName("Name");
		  // The text is copied as typed, so an empty box stores an empty name.
		  entity.AttrName = textBox.Text;
		}

		protected override void ValidateInternal()
		{
		}

		public override object Clone()
		{
			PersonDetailsEntityEditorForm form = new PersonDetailsEntityEditorForm(Gui);
			form.ParentEntity = ParentEntity;
			return form;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Title = "Person details";
			SubTitle = "Edit the details of this person";
			HelpText = "Press ok to make changes permanent";
		}
		#endregion
		
		#endregion
	}
}
