/*
 * Lists SampleEntityEntity objects in a table. SetupFields sets the titles and eleven column
 * headers, and AddListItem turns one entity into a row whose cells follow the same order. The menu
 * provider and the editor form set the Collection and EditorForm that this form works with before
 * it is shown.
 */
namespace PelneLia.SampleApps.Generated.Gui.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
    
    using PelneLia.SampleApps.Generated.Data;
    
    using PelneLia.SampleApps.Generated.Entities;
    /// <summary>
    /// Manager form class.
    /// </summary>
    public class SampleManagerFormEntityManagerForm : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityManagerForm
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="mdiContainer">The application gui <see cref="AppGui"/> object.</param>
        /// <param name="type">The managed entity type.</param>
        public SampleManagerFormEntityManagerForm(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.AppGui mdiContainer, System.Type type) : 
                base(mdiContainer, type)
        {
        }
        
        /// <summary>
        /// Method called when add a new entry to the view.
        /// </summary>
        /// <param name="entity">The given <see cref="Entity"/> instance.</param>
        /// <param name="fnt">The font used.</param>
        /// <returns>A new <see cref="ListViewItem"/> instance.</returns>
        protected override System.Windows.Forms.ListViewItem AddListItem(Com.JalroLin.Products.RADGui.RADGuiLib.Entities.Entity entity, System.Drawing.Font fnt)
        {
            // Entities of any other type fail the as-cast, and the method returns null for them.
            ListViewItem newItem = null;
            PelneLia.SampleApps.Generated.Entities.SampleEntityEntity sampleEntityEntity = ((object)(entity)) as PelneLia.SampleApps.Generated.Entities.SampleEntityEntity;
            if ((sampleEntityEntity != null))
            {
                // The first cell is the linked entity's title, or "N/A" when there is none, and
                // each read of AttrEntityField may trigger its StorageManager lookup. AddColumn
                // with text only creates the row, and the later AddColumn(newItem, ...) calls
                // append cells to it.
                if ((sampleEntityEntity.AttrEntityField != null))
                {
                    newItem = this.AddColumn(sampleEntityEntity.AttrEntityField.Title, fnt);
                }
                else
                {
                    newItem = this.AddColumn("N/A", fnt);
                }
                this.AddColumn(newItem, sampleEntityEntity.AttrStringField, fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrBooleanField.ToString(), fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrInt64Field.ToString(), fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrIntField.ToString(), fnt);
                // Time and date cells use the short current-culture formats, so only the time part
                // of AttrTimeField and the date part of AttrDateField appear. AttrDateTimeField
                // uses the full ToString.
                this.AddColumn(newItem, sampleEntityEntity.AttrTimeField.ToShortTimeString(), fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrDateTimeField.ToString(), fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrDateField.ToShortDateString(), fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrFloatField.ToString(), fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrDoubleField.ToString(), fnt);
                this.AddColumn(newItem, sampleEntityEntity.AttrStringAsMemoField, fnt);
            }
            return newItem;
        }
        
        /// <summary>
        /// Setups the form fields like title, header columns and so on.
        /// </summary>
        protected override void SetupFields()
        {
            this.Title = "Manage sample entities";
            this.SubTitle = "Here goes the sub-title";
            this.HelpText = "Here goes the help text";
            // The eleven headers match the eleven cells in AddListItem by position. Adding or
            // reordering a field means changing both lists together.
            this.HeaderDescription = new string[] {
                    "Entity",
                    "String",
                    "Boolean",
                    "Int64",
                    "Int",
                    "Time",
                    "DateTime",
                    "Date",
                    "Float",
                    "Double",
                    "StringAsMemo"};
            this.ManageOrder = false;
        }
        
        /// <summary>
        /// Clones an instance of this object.
        /// </summary>
        /// <returns>A clone instance.</returns>
        public override object Clone()
        {
            // The clone gets the same Gui, the same managed type and this form's Collection.
            // EditorForm and ParentEntity are not carried over.
            PelneLia.SampleApps.Generated.Gui.Forms.SampleManagerFormEntityManagerForm form = new PelneLia.SampleApps.Generated.Gui.Forms.SampleManagerFormEntityManagerForm(this.Gui, this.Type);
            form.Collection = this.Collection;
            return form;
        }
    }
}
