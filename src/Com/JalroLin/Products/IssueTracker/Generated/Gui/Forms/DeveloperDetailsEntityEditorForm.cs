/*
 * Builds an editor form for a DeveloperEntity with one Name text field. The constructor installs
 * the event handler object, sets the header texts, then creates the field. LoadData copies
 * AttrName into that field and SaveData copies it back; both find it by the key "Name" given in
 * CreateFormContent.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms {
    using System.Windows.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
    using Com.JalroLin.Products.IssueTracker.Generated.Entities;
    using Com.JalroLin.Products.IssueTracker.User.Gui.Forms.Events;

    /// <summary>
    /// Description for DeveloperDetailsEntityEditorForm.
    /// </summary>
    public class DeveloperDetailsEntityEditorForm : EntityEditorForm {
        public DeveloperDetailsEntityEditorForm(AppGui mdiContainer) : base(mdiContainer) {
            FormEventHandlers = new DeveloperDetailsEntityEditorFormEventHandlers(this);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            CreateFormContent();
        }

        protected override void CreateFormContent() {
            CreateGroupBox("Details");
            // The first argument is the key that LoadData and SaveData pass to GetFieldByName, so
            // it must stay equal to the string used there.
            CreateTextBox("Name", "&Name:", "Enter a value for \"&Name\"", false);
        }

        protected override void ValidateInternal() {
            DeveloperEntity e = (DeveloperEntity) Entity;
        }

        /// <summary>
        /// Assumes Entity is a DeveloperEntity; the direct cast throws InvalidCastException for any
        /// other non-null type.
        /// </summary>
        protected override void LoadData() {
            DeveloperEntity e = (DeveloperEntity) Entity;

            TextBox text_Name = (TextBox) GetFieldByName("Name");
            text_Name.Text = e.AttrName;
        }

        protected override void SaveData() {
            DeveloperEntity e = (DeveloperEntity) Entity;

            TextBox text_Name = (TextBox) GetFieldByName("Name");
            e.AttrName = text_Name.Text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Title = "t";
            SubTitle = "t";
            HelpText = "t";
        }
        #endregion

        /// <summary>
        /// Creates a fresh form on the same Gui and copies only the header texts and ParentEntity.
        /// The edited Entity is not carried over.
        /// </summary>
        public override object Clone() {
            EntityEditorForm form = (EntityEditorForm) new DeveloperDetailsEntityEditorForm(Gui);
            form.HelpText = HelpText;
            form.ParentEntity = ParentEntity;
            form.SubTitle = SubTitle;
            form.Title = Title;

            return form;
        }
    }
}
