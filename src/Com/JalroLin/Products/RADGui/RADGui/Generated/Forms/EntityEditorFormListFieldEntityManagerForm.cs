using System;
using System.Drawing;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events;
using TextBox=System.Windows.Forms.TextBox;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Forms
{
    /// <summary>
    /// EntityManagerForm form for ListFieldEntity
    /// </summary>
    public class EntityEditorFormListFieldEntityManagerForm : EntityManagerForm
    {
        //{USER CODE] BEGIN
        //{USER CODE] END

        #region methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="">The MDI container for this form</param>
        /// <param name="type">Type of items managed</param>
        public EntityEditorFormListFieldEntityManagerForm(AppGui mdiContainer, System.Type type) 
        : base (mdiContainer, type) 
        {
            // The order of the fields in this list matters for the generated editor screen, so the
            // list lets the user reorder entries.
            ManageOrder = true;
        }

        /// <summary>
        /// Adds an entity to the list in the controls
        /// </summary>
        /// <param name="entity">The entity to add</param>
        /// <param name="fnt">The font to use in the list</param>
        protected override ListViewItem AddListItem(Entity entity, System.Drawing.Font fnt)
        {
            // An entity of any other type produces no row, and a null item goes back to the
            // caller.
            ListViewItem item = null;
            ListFieldEntity listFieldEntity = entity as ListFieldEntity;
            if (listFieldEntity != null)
            {
                item = AddColumn(listFieldEntity.Attr_Caption, fnt);
                AddColumn(item, listFieldEntity.Attr_Group, fnt);
                // The boolean is shown as the text "True" or "False".
                AddColumn(item, listFieldEntity.Attr_Multiline.ToString(), fnt);
            }

            return item;
        }

        /// <summary>
        /// Sets a members for this form using the attributes of the entity type that is being managed.
        /// </summary>
        protected override void SetupFields()
        {
            this.Title = "Manage Editor Form Fields";
            this.SubTitle = "Manage the fields of this editor form";
            this.HelpText = "Use this form to add, remove or modify fields for this editor form";

            // The headers must match, in count and order, the AddColumn calls in AddListItem.
            this.HeaderDescription= new string[] {"Caption", 
                                     "Group", 
                                     "Multiline"};
        }


        #endregion
        #region clone methods implementing ICloneable interface
        /// <summary>
        /// Creates a copy of this form.  However, the database and collections are shallow copies.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone ()
        {
            // The clone shares this form's collection rather than copying it, so edits made
            // through either form affect the same items.
            EntityEditorFormListFieldEntityManagerForm cloneForm = new EntityEditorFormListFieldEntityManagerForm (Gui, Type);
            cloneForm.Collection = this.Collection;

            return cloneForm;
        }
        #endregion
        //{USER CODE} BEGIN
        //{USER CODE} END
    }


}
