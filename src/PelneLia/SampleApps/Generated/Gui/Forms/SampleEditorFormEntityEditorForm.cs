/*
 * Editor form for one SampleEntityEntity. The constructor attaches the event handlers, sets the
 * title texts and builds the input controls. LoadData then copies the entity's values into those
 * controls, ValidateInternal parses the numeric text boxes and flags any that fail, and SaveData
 * writes every control back to the entity. Controls are found again by the name given when they
 * were created, so the names in CreateFormContent, LoadData, SaveData and ValidateInternal must
 * match. The form also nests other forms: a manager form for the child collection, with its own
 * editor, and a selection form fed from the application's global entity list.
 */
namespace PelneLia.SampleApps.Generated.Gui.Forms
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

    using PelneLia.SampleApps.User.Gui.Forms.Events;
    
    
    /// <summary>
    /// Editor form class.
    /// </summary>
    public class SampleEditorFormEntityEditorForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="mdiContainer">The application gui <see cref="AppGui"/> component.</param>
        public SampleEditorFormEntityEditorForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer) : 
                base(mdiContainer)
        {
            // The event handler object is built around this form before any field is created.
            this.FormEventHandlers = new PelneLia.SampleApps.User.Gui.Forms.Events.SampleEditorFormEntityEditorFormEventHandlers(this);
            this.InitializeComponent();
            this.CreateFormContent();
        }
        
        /// <summary>
        /// Create the form entry area.
        /// </summary>
        protected override void CreateFormContent()
        {
            // The first argument of each Create call is the field name later passed to
            // GetFieldByName. The casts there expect the control kind created here: text boxes and
            // the check box are cast to their WinForms types, and the other three kinds to their
            // state objects. The final text-box argument is true only for StringAsMemoField.
            this.CreateGroupBox("Details");
            this.CreateTextBox("StringField", "StringField:", "Enter a value for \"StringField\"", false);
            this.CreateCheckBox("BooleanField", "BooleanField:", "Enter a value for \"BooleanField\"");
            this.CreateMultipleItemCollection("EntityCollectionField", "EntityCollectionField:", "value" + 
                    " of \"EntityCollectionField\"");
            this.CreateTextBox("Int64Field", "Int64Field:", "Enter a value for \"Int64Field\"", false);
            this.CreateTextBox("StringAsMemoField", "StringAsMemoField:", "Enter a value for \"StringAsMemoField\"", true);
            this.CreateGroupBox("More Details");
            this.CreateSingleItemSelection("EntityField", "Linked entity:", "value of \"Linked entity\"");
            this.CreateGroupBox("Details");
            this.CreateTextBox("IntField", "IntField:", "Enter a value for \"IntField\"", false);
            // The two flags follow the field names. The first is true for the fields holding a
            // date (DateField, DateTimeField), and the second for those holding a time
            // (DateTimeField, TimeField).
            this.CreateDateTimePickerBox("DateField", "DateField:", "Enter a value for \"DateField\"", true, false);
            this.CreateDateTimePickerBox("DateTimeField", "DateTimeField:", "Enter a value for \"DateTimeField\"", true, true);
            this.CreateTextBox("DoubleField", "DoubleField:", "Enter a value for \"DoubleField\"", false);
            this.CreateTextBox("FloatField", "FloatField:", "Enter a value for \"FloatField\"", false);
            this.CreateDateTimePickerBox("TimeField", "TimeField:", "Enter a value for \"TimeField\"", false, true);
        }
        
        /// <summary>
        /// Validates the user input.
        /// </summary>
        protected override void ValidateInternal()
        {
            // Only the four numeric text boxes are checked here. Each block clears the field's old
            // error first, so a corrected value removes a message left by an earlier run.
            PelneLia.SampleApps.Generated.Entities.SampleEntityEntity entity = ((PelneLia.SampleApps.Generated.Entities.SampleEntityEntity)(this.Entity));
            System.Windows.Forms.TextBox currentField = ((System.Windows.Forms.TextBox)(this.GetFieldByName("Int64Field")));
            this.ClearError("Int64Field");
            // A successful parse is written straight into the entity, before SaveData runs.
            // Example: "12a" throws FormatException and sets the error, leaving AttrInt64Field as
            // it was. "3000000000" is accepted here but overflows int in the IntField block below.
            // Every exception type is caught the same way.
            try
            {
                entity.AttrInt64Field = System.Int64.Parse(currentField.Text);
            }
            catch (System.Exception )
            {
                this.SetError("Int64Field", "The value cannot be converted to its target type.");
            }
            System.Windows.Forms.TextBox currentField_1 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("IntField")));
            this.ClearError("IntField");
            try
            {
                // int.Parse rejects values outside -2147483648 to 2147483647 with
                // OverflowException, which is reported like a format error.
                entity.AttrIntField = int.Parse(currentField_1.Text);
            }
            catch (System.Exception )
            {
                this.SetError("IntField", "The value cannot be converted to its target type.");
            }
            System.Windows.Forms.TextBox currentField_2 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("DoubleField")));
            this.ClearError("DoubleField");
            try
            {
                // double.Parse and float.Parse use the current culture, so the accepted decimal
                // separator depends on the machine's settings. LoadData's ToString uses the same
                // culture, so the text it shows is in the format parsed here.
                entity.AttrDoubleField = double.Parse(currentField_2.Text);
            }
            catch (System.Exception )
            {
                this.SetError("DoubleField", "The value cannot be converted to its target type.");
            }
            System.Windows.Forms.TextBox currentField_3 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("FloatField")));
            this.ClearError("FloatField");
            try
            {
                entity.AttrFloatField = float.Parse(currentField_3.Text);
            }
            catch (System.Exception )
            {
                this.SetError("FloatField", "The value cannot be converted to its target type.");
            }
        }
        
        /// <summary>
        /// Loads the entity attributes into the form.
        /// </summary>
        protected override void LoadData()
        {
            // Each block fetches a control by name, casts it to the kind CreateFormContent made,
            // and copies one entity property into it.
            PelneLia.SampleApps.Generated.Entities.SampleEntityEntity entity = ((PelneLia.SampleApps.Generated.Entities.SampleEntityEntity)(this.Entity));
            System.Windows.Forms.TextBox currentField = ((System.Windows.Forms.TextBox)(this.GetFieldByName("StringField")));
            currentField.Text = entity.AttrStringField;
            System.Windows.Forms.CheckBox currentField_1 = ((System.Windows.Forms.CheckBox)(this.GetFieldByName("BooleanField")));
            currentField_1.Checked = entity.AttrBooleanField;
            MultipleItemCollectionState currentField_2 = ((MultipleItemCollectionState)(this.GetFieldByName("EntityCollectionField")));
            // The control gets a new EntityCollection built from the entity's collection rather
            // than the entity's own object. SaveData later clears the entity's collection and adds
            // this one back into it.
            currentField_2.Collection = new EntityCollection(entity.AttrEntityCollectionField);
            // Each load builds a fresh manager form for adding and editing child items. Its nested
            // editor is of this same class, with ParentEntity set to the entity being edited.
            currentField_2.Form = new PelneLia.SampleApps.Generated.Gui.Forms.SampleManagerFormEntityManagerForm(this.Gui, typeof(PelneLia.SampleApps.Generated.Entities.SampleEntityEntity));
            currentField_2.Form.EditorForm = new PelneLia.SampleApps.Generated.Gui.Forms.SampleEditorFormEntityEditorForm(this.Gui);
            currentField_2.Form.EditorForm.ParentEntity = entity;
            this.UpdateMultipleItemCollection(currentField_2);
            System.Windows.Forms.TextBox currentField_3 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("Int64Field")));
            currentField_3.Text = entity.AttrInt64Field.ToString();
            System.Windows.Forms.TextBox currentField_4 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("StringAsMemoField")));
            currentField_4.Text = entity.AttrStringAsMemoField;
            SingleItemSelectionState currentField_5 = ((SingleItemSelectionState)(this.GetFieldByName("EntityField")));
            currentField_5.Form = new EntitySelectForm(this.Gui);
            // Reading entity.AttrEntityField may trigger the entity's StorageManager lookup of a
            // stored ID.
            currentField_5.SelectedEntity = entity.AttrEntityField;
            currentField_5.Form.Title = "Select an item";
            currentField_5.Form.SubTitle = "Select an item from the item list below.";
            currentField_5.Form.HelpText = "If you wish to cancel the selection press the cancel button.";
            currentField_5.Form.HeaderDescription = "Items available";
            // The choices come from the application's global entity list. The cast requires
            // ApplicationDataHolder to be the concrete ApplicationDataHolder created in
            // Entry.InitData.
            currentField_5.Collection = new EntityCollection(((PelneLia.SampleApps.Generated.Data.ApplicationDataHolder)(this.ApplicationDataHolder)).AttrEntityCollectionGlobalVariable);
            this.UpdateSingleItemSelection(currentField_5);
            System.Windows.Forms.TextBox currentField_6 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("IntField")));
            currentField_6.Text = entity.AttrIntField.ToString();
            DateTimeState currentField_7 = ((DateTimeState)(this.GetFieldByName("DateField")));
            currentField_7.DateTime = entity.AttrDateField;
            DateTimeState currentField_8 = ((DateTimeState)(this.GetFieldByName("DateTimeField")));
            currentField_8.DateTime = entity.AttrDateTimeField;
            System.Windows.Forms.TextBox currentField_9 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("DoubleField")));
            currentField_9.Text = entity.AttrDoubleField.ToString();
            System.Windows.Forms.TextBox currentField_10 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("FloatField")));
            currentField_10.Text = entity.AttrFloatField.ToString();
            DateTimeState currentField_11 = ((DateTimeState)(this.GetFieldByName("TimeField")));
            currentField_11.DateTime = entity.AttrTimeField;
        }
        
        /// <summary>
        /// Saves the form entries to the entity attributes.
        /// </summary>
        protected override void SaveData()
        {
            // Fields are written in form order. A value that fails to convert shows a message box
            // and leaves that property unchanged, but the method carries on with the remaining
            // fields. Example: IntField "abc" with DoubleField "7" keeps the old AttrIntField and
            // still stores 7.0.
            PelneLia.SampleApps.Generated.Entities.SampleEntityEntity entity = ((PelneLia.SampleApps.Generated.Entities.SampleEntityEntity)(this.Entity));
            System.Windows.Forms.TextBox currentField = ((System.Windows.Forms.TextBox)(this.GetFieldByName("StringField")));
            entity.AttrStringField = currentField.Text;
            System.Windows.Forms.CheckBox currentField_1 = ((System.Windows.Forms.CheckBox)(this.GetFieldByName("BooleanField")));
            entity.AttrBooleanField = currentField_1.Checked;
            MultipleItemCollectionState currentField_2 = ((MultipleItemCollectionState)(this.GetFieldByName("EntityCollectionField")));
            // Clearing and refilling keeps the same collection object the entity already holds, so
            // anything else holding that object sees the new contents.
            entity.AttrEntityCollectionField.Clear();
            entity.AttrEntityCollectionField.Add(currentField_2.Collection);
            System.Windows.Forms.TextBox currentField_3 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("Int64Field")));
            try
            {
                entity.AttrInt64Field = System.Int64.Parse(currentField_3.Text);
            }
            catch (System.Exception )
            {
                // The box has only an OK button and its result is ignored, so saving always
                // continues past it.
                System.Windows.Forms.MessageBox.Show("The value for field \"Int64Field\" cannot be converted to its target type.", "Format exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            System.Windows.Forms.TextBox currentField_4 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("StringAsMemoField")));
            entity.AttrStringAsMemoField = currentField_4.Text;
            SingleItemSelectionState currentField_5 = ((SingleItemSelectionState)(this.GetFieldByName("EntityField")));
            // A null selection clears the link and sets its stored ID to 0. Otherwise the setter
            // records the selected entity's ID. The cast expects the selection to be a
            // SampleEntityEntity.
            entity.AttrEntityField = ((PelneLia.SampleApps.Generated.Entities.SampleEntityEntity)(currentField_5.SelectedEntity));
            System.Windows.Forms.TextBox currentField_6 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("IntField")));
            try
            {
                entity.AttrIntField = int.Parse(currentField_6.Text);
            }
            catch (System.Exception )
            {
                System.Windows.Forms.MessageBox.Show("The value for field \"IntField\" cannot be converted to its target type.", "Format exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            DateTimeState currentField_7 = ((DateTimeState)(this.GetFieldByName("DateField")));
            try
            {
                // Reading the picker's DateTime is wrapped like the parses, and any exception it
                // raises is reported with the same kind of message.
                entity.AttrDateField = currentField_7.DateTime;
            }
            catch (System.Exception )
            {
                System.Windows.Forms.MessageBox.Show("The value for field \"DateField\" cannot be converted to its target type.", "Format exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            DateTimeState currentField_8 = ((DateTimeState)(this.GetFieldByName("DateTimeField")));
            try
            {
                entity.AttrDateTimeField = currentField_8.DateTime;
            }
            catch (System.Exception )
            {
                System.Windows.Forms.MessageBox.Show("The value for field \"DateTimeField\" cannot be converted to its target type.", "Format exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            System.Windows.Forms.TextBox currentField_9 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("DoubleField")));
            try
            {
                entity.AttrDoubleField = double.Parse(currentField_9.Text);
            }
            catch (System.Exception )
            {
                System.Windows.Forms.MessageBox.Show("The value for field \"DoubleField\" cannot be converted to its target type.", "Format exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            System.Windows.Forms.TextBox currentField_10 = ((System.Windows.Forms.TextBox)(this.GetFieldByName("FloatField")));
            try
            {
                entity.AttrFloatField = float.Parse(currentField_10.Text);
            }
            catch (System.Exception )
            {
                System.Windows.Forms.MessageBox.Show("The value for field \"FloatField\" cannot be converted to its target type.", "Format exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            DateTimeState currentField_11 = ((DateTimeState)(this.GetFieldByName("TimeField")));
            try
            {
                entity.AttrTimeField = currentField_11.DateTime;
            }
            catch (System.Exception )
            {
                System.Windows.Forms.MessageBox.Show("The value for field \"TimeField\" cannot be converted to its target type.", "Format exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }
        
        /// <summary>
        /// Dispose all objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Sets the texts shown at the top of the form. It runs in the constructor, so every new
        /// instance, including clones, starts with these values.
        /// </summary>
        private void InitializeComponent()
        {
            this.Title = "SampleEntity details";
            this.SubTitle = "Here goes the sub-title";
            this.HelpText = "Write a help message here";
        }
        
        /// <summary>
        /// Clones an instance of this form.
        /// </summary>
        /// <returns>A new instance of this form.</returns>
        public override object Clone()
        {
            // The clone is a new form on the same Gui with this form's Title, SubTitle, HelpText
            // and ParentEntity. The entity and any entered values are not carried over, and its
            // controls come from its own constructor.
            Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm form = new PelneLia.SampleApps.Generated.Gui.Forms.SampleEditorFormEntityEditorForm(this.Gui);
            form.HelpText = this.HelpText;
            form.ParentEntity = this.ParentEntity;
            form.SubTitle = this.SubTitle;
            form.Title = this.Title;
            return form;
        }
    }
}
