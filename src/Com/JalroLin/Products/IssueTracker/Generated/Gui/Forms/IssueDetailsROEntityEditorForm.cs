/*
 * Builds a reduced issue editor that shows only the Subject text field. LoadData copies
 * AttrSubject into the field and SaveData writes the field back, both finding it by the key
 * "Subject" set in CreateFormContent. No other attribute of the issue is read or changed.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms {
    using System.Windows.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
    using Com.JalroLin.Products.IssueTracker.Generated.Entities;
    using Com.JalroLin.Products.IssueTracker.User.Gui.Forms.Events;

    /// <summary>
    /// Description for IssueDetailsROEntityEditorForm.
    /// </summary>
    public class IssueDetailsROEntityEditorForm : EntityEditorForm {
        public IssueDetailsROEntityEditorForm(AppGui mdiContainer) : base(mdiContainer) {
            // The handler object is created before InitializeComponent and the fields, and is
            // given this form.
            FormEventHandlers = new IssueDetailsROEntityEditorFormEventHandlers(this);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            CreateFormContent();
        }

        protected override void CreateFormContent() {
            CreateGroupBox("Details");
            CreateTextBox("Subject", "Subject:", "Enter a value for \"Subject\"", false);
        }

        protected override void ValidateInternal() {
            IssueEntity e = (IssueEntity) Entity;
        }

        /// <summary>
        /// Entity must be an IssueEntity; the direct cast throws InvalidCastException for any other
        /// non-null type.
        /// </summary>
        protected override void LoadData() {
            IssueEntity e = (IssueEntity) Entity;

            TextBox text_Subject = (TextBox) GetFieldByName("Subject");
            text_Subject.Text = e.AttrSubject;
        }

        /// <summary>
        /// Writes the text into AttrSubject, the only attribute this form changes.
        /// </summary>
        protected override void SaveData() {
            IssueEntity e = (IssueEntity) Entity;

            TextBox text_Subject = (TextBox) GetFieldByName("Subject");
            e.AttrSubject = text_Subject.Text;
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
        /// The clone gets the header texts and ParentEntity but not the Entity.
        /// </summary>
        public override object Clone() {
            EntityEditorForm form = (EntityEditorForm) new IssueDetailsROEntityEditorForm(Gui);
            form.HelpText = HelpText;
            form.ParentEntity = ParentEntity;
            form.SubTitle = SubTitle;
            form.Title = Title;

            return form;
        }
    }
}
