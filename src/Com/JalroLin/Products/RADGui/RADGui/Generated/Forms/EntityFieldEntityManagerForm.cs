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
    /// EntityManagerForm form for EntityFieldEntity
    /// </summary>
    public class EntityFieldEntityManagerForm : EntityManagerForm
    {
        //{USER CODE] BEGIN
        //{USER CODE] END

        #region methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="">The MDI container for this form</param>
        /// <param name="type">Type of items managed</param>
        public EntityFieldEntityManagerForm(AppGui mdiContainer, System.Type type) 
        : base (mdiContainer, type) 
        {
            // Entity fields are listed without reordering, unlike the editor-form field list.
            ManageOrder = false;
        }

        /// <summary>
        /// Adds an entity to the list in the controls
        /// </summary>
        /// <param name="entity">The entity to add</param>
        /// <param name="fnt">The font to use in the list</param>
        protected override ListViewItem AddListItem(Entity entity, System.Drawing.Font fnt)
        {
            ListViewItem item = null;
            // An entity of any other type produces no row, and a null item goes back to the
            // caller.
            EntityFieldEntity entityFieldEntity = entity as EntityFieldEntity;
            if (entityFieldEntity != null)
            {
                item = AddColumn(entityFieldEntity.Attr_Name, fnt);
                AddColumn(item, entityFieldEntity.Attr_Description, fnt);
                AddColumn(item, entityFieldEntity.Attr_Type, fnt);
                AddColumn(item, entityFieldEntity.Attr_SubType, fnt);
            }

            return item;
        }

        /// <summary>
        /// Sets a members for this form using the attributes of the entity type that is being managed.
        /// </summary>
        protected override void SetupFields()
        {
            this.Title = "Manage Entity Fields";
            this.SubTitle = "Manage the fields of this entity";
            this.HelpText = "Use this form to add, remove or modify fields for this entity";

            // The four headers line up one for one with the four columns added in AddListItem.
            this.HeaderDescription= new string[] {"Name", 
                                     "Description", 
                                     "Type", 
                                     "SubType"};
        }


        #endregion
        #region clone methods implementing ICloneable interface
        /// <summary>
        /// Creates a copy of this form.  However, the database and collections are shallow copies.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone ()
        {
            // The clone shares the same collection object with this form.
            EntityFieldEntityManagerForm cloneForm = new EntityFieldEntityManagerForm (Gui, Type);
            cloneForm.Collection = this.Collection;

            return cloneForm;
        }
        #endregion
        //{USER CODE} BEGIN
        //{USER CODE} END
    }


}
