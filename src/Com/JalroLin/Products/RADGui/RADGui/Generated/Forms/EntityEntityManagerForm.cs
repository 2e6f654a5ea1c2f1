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
    /// EntityManagerForm form for EntityEntity
    /// </summary>
    public class EntityEntityManagerForm : EntityManagerForm
    {
        //{USER CODE] BEGIN
        //{USER CODE] END

        #region methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="">The MDI container for this form</param>
        /// <param name="type">Type of items managed</param>
        public EntityEntityManagerForm(AppGui mdiContainer, System.Type type) 
        : base (mdiContainer, type) 
        {
        }

        /// <summary>
        /// Adds an entity to the list in the controls
        /// </summary>
        /// <param name="entity">The entity to add</param>
        /// <param name="fnt">The font to use in the list</param>
        protected override ListViewItem AddListItem(Entity entity, System.Drawing.Font fnt)
        {
            ListViewItem item = null;
            EntityEntity entityEntity = entity as EntityEntity;
            if (entityEntity != null)
            {
                // Only the name and description are shown, matching the two headers set in
                // SetupFields.
                item = AddColumn(entityEntity.Attr_Name, fnt);
                AddColumn(item, entityEntity.Attr_Description, fnt);
            }

            return item;
        }

        /// <summary>
        /// Sets a members for this form using the attributes of the entity type that is being managed.
        /// </summary>
        protected override void SetupFields()
        {
            this.Title = "Manage Project Entities";
            this.SubTitle = "Manage your project's entities";
            this.HelpText = "Use this form to add, remove or modify entities for your project";

            // These headers must stay in step with the columns added in AddListItem.
            this.HeaderDescription= new string[] {"Name", 
                                     "Description"};
        }


        #endregion
        #region clone methods implementing ICloneable interface
        /// <summary>
        /// Creates a copy of this form.  However, the database and collections are shallow copies.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone ()
        {
            // The clone shares the same collection object; it is not copied.
            EntityEntityManagerForm cloneForm = new EntityEntityManagerForm (Gui, Type);
            cloneForm.Collection = this.Collection;

            return cloneForm;
        }
        #endregion
        //{USER CODE} BEGIN
        //{USER CODE} END
    }


}
