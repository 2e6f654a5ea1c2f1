/*
 * Builds the full editor for an IssueEntity: text fields for description and subject, a date
 * picker, a check box, and three single-item selectors for the discovered-by, fixed-by and
 * closed-by testers. LoadData pushes the entity's values into the fields and wires each selector
 * to its own pick dialog and to a collection built from the application data holder's testers.
 * SaveData reads the fields back into the entity. Every field is found by the key given in
 * CreateFormContent, so all three methods must use matching keys. The state and product version
 * references are not on this form, and SaveData leaves them as they are.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms {
    using System;
    using System.Windows.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
    using Com.JalroLin.Products.IssueTracker.Generated.Entities;
    using Com.JalroLin.Products.IssueTracker.Generated.Data;
    using Com.JalroLin.Products.IssueTracker.User.Gui.Forms.Events;

    /// <summary>
    /// Description for IssueDetailsEntityEditorForm.
    /// </summary>
    public class IssueDetailsEntityEditorForm : EntityEditorForm {
        public IssueDetailsEntityEditorForm(AppGui mdiContainer) : base(mdiContainer) {
            // The handler object is created first and given this form, before the header texts and
            // fields are set up.
            FormEventHandlers = new IssueDetailsEntityEditorFormEventHandlers(this);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            CreateFormContent();
        }

        /// <summary>
        /// The first argument of each field is the key that GetFieldByName uses in LoadData and
        /// SaveData.
        /// </summary>
        protected override void CreateFormContent() {
            CreateGroupBox("Details");
            CreateTextBox("Description", "Description:", "Enter a value for \"Description\"", true);
            CreateDateTimePickerBox("DateDiscovered", "Discovered:", "Enter a value for \"Discovered\"", true, true);
            // The three selectors hold TesterEntity values. The list each one picks from is
            // assigned later, in LoadData.
            CreateSingleItemSelection("DiscoveredBy", "Discovered by:", "value of \"Discovered by\"");
            CreateSingleItemSelection("FixedBy", "Fixed by:", "value of \"Fixed by\"");
            CreateSingleItemSelection("ClosedBy", "Closed by:", "value of \"Closed by\"");
            CreateCheckBox("Reproducible", "Reproductable:", "Enter a value for \"Reproductable\"");
            CreateTextBox("Subject", "Subject:", "Enter a value for \"Subject\"", false);
        }

        protected override void ValidateInternal() {
            IssueEntity e = (IssueEntity) Entity;
        }

        protected override void LoadData() {
            IssueEntity e = (IssueEntity) Entity;

            TextBox text_Description = (TextBox) GetFieldByName("Description");
            text_Description.Text = e.AttrDescription;

            DateTimeState dateTime_DateDiscovered = (DateTimeState) GetFieldByName("DateDiscovered");
            dateTime_DateDiscovered.DateTime = e.AttrDateDiscovered;

            // Each selector gets a new EntitySelectForm on the same Gui, its current value from
            // the entity's lazy reference (which may trigger a StorageManager lookup), its dialog
            // texts, and a new EntityCollection built from the holder's AttrTesters.
            // UpdateSingleItemSelection is called once all of these are assigned.
            SingleItemSelectionState si_DiscoveredBy = (SingleItemSelectionState) GetFieldByName("DiscoveredBy");
            si_DiscoveredBy.Form = new EntitySelectForm(Gui);
            si_DiscoveredBy.SelectedEntity = e.AttrDiscoveredBy;
            si_DiscoveredBy.Form.Title = "Select an item";
            si_DiscoveredBy.Form.SubTitle = "Select an item from the item list below.";
            si_DiscoveredBy.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            si_DiscoveredBy.Form.HeaderDescription = "Items available";
            si_DiscoveredBy.Collection =
                new Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection(((ApplicationDataHolder) base.ApplicationDataHolder).AttrTesters);
            UpdateSingleItemSelection(si_DiscoveredBy);

            // Fixed by also lists testers and uses the same setup as Discovered by.
            SingleItemSelectionState si_FixedBy = (SingleItemSelectionState) GetFieldByName("FixedBy");
            si_FixedBy.Form = new EntitySelectForm(Gui);
            si_FixedBy.SelectedEntity = e.AttrFixedBy;
            si_FixedBy.Form.Title = "Select an item";
            si_FixedBy.Form.SubTitle = "Select an item from the item list below.";
            si_FixedBy.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            si_FixedBy.Form.HeaderDescription = "Items available";
            si_FixedBy.Collection =
                new Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection(((ApplicationDataHolder) base.ApplicationDataHolder).AttrTesters);
            UpdateSingleItemSelection(si_FixedBy);

            // Closed by repeats the same setup, again over AttrTesters.
            SingleItemSelectionState si_ClosedBy = (SingleItemSelectionState) GetFieldByName("ClosedBy");
            si_ClosedBy.Form = new EntitySelectForm(Gui);
            si_ClosedBy.SelectedEntity = e.AttrClosedBy;
            si_ClosedBy.Form.Title = "Select an item";
            si_ClosedBy.Form.SubTitle = "Select an item from the item list below.";
            si_ClosedBy.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            si_ClosedBy.Form.HeaderDescription = "Items available";
            si_ClosedBy.Collection =
                new Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection(((ApplicationDataHolder) base.ApplicationDataHolder).AttrTesters);
            UpdateSingleItemSelection(si_ClosedBy);

            CheckBox check_Reproducible = (CheckBox) GetFieldByName("Reproducible");
            check_Reproducible.Checked = e.AttrReproducible;

            TextBox text_Subject = (TextBox) GetFieldByName("Subject");
            text_Subject.Text = e.AttrSubject;
        }

        /// <summary>
        /// Writes every field back in turn. A failure while reading the date does not stop the
        /// remaining fields from being saved.
        /// </summary>
        protected override void SaveData() {
            IssueEntity e = (IssueEntity) Entity;

            TextBox text_Description = (TextBox) GetFieldByName("Description");
            e.AttrDescription = text_Description.Text;

            DateTimeState dateTime_DateDiscovered = (DateTimeState) GetFieldByName("DateDiscovered");
            // If the picker's value cannot be read, the error box is shown and AttrDateDiscovered
            // keeps its previous value.
            try {
                e.AttrDateDiscovered = dateTime_DateDiscovered.DateTime;
            }
            catch (Exception) {
                MessageBox.Show("The value for field \"DateDiscovered\" cannot be converted to its target type.",
                                "Format exception", MessageBoxButtons.OK, MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
            }

            SingleItemSelectionState si_DiscoveredBy = (SingleItemSelectionState) GetFieldByName("DiscoveredBy");
            // An empty selection gives null, which the AttrDiscoveredBy setter turns into an id of
            // 0. Choosing a tester with ID 5 stores 5 in Elem_DiscoveredBy.
            e.AttrDiscoveredBy = (TesterEntity) si_DiscoveredBy.SelectedEntity;

            SingleItemSelectionState si_FixedBy = (SingleItemSelectionState) GetFieldByName("FixedBy");
            e.AttrFixedBy = (TesterEntity) si_FixedBy.SelectedEntity;

            SingleItemSelectionState si_ClosedBy = (SingleItemSelectionState) GetFieldByName("ClosedBy");
            e.AttrClosedBy = (TesterEntity) si_ClosedBy.SelectedEntity;

            CheckBox check_Reproducible = (CheckBox) GetFieldByName("Reproducible");
            e.AttrReproducible = check_Reproducible.Checked;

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
            Title = "title";
            SubTitle = "subtitle";
            HelpText = "helptext";
        }
        #endregion

        /// <summary>
        /// Copies the header texts and ParentEntity onto a freshly built form on the same Gui. The
        /// Entity and any values typed into the fields are not copied.
        /// </summary>
        public override object Clone() {
            EntityEditorForm form = (EntityEditorForm) new IssueDetailsEntityEditorForm(Gui);
            form.HelpText = HelpText;
            form.ParentEntity = ParentEntity;
            form.SubTitle = SubTitle;
            form.Title = Title;

            return form;
        }
    }
}
