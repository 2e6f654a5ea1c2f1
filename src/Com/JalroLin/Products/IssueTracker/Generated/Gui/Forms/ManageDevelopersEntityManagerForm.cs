/*
 * Lists DeveloperEntity items in one Name column, with ordering turned off. Clone builds a new
 * list on the same Gui and Type and gives it the same Collection.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
    using Com.JalroLin.Products.IssueTracker.Generated.Entities;

    /// <summary>
    /// Summary description for ManageDevelopersEntityManagerForm.
    /// </summary>
    public class ManageDevelopersEntityManagerForm : EntityManagerForm {
        public ManageDevelopersEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type) {
        }

        /// <summary>
        /// Entities of other types produce no row, because the method then returns null. Otherwise
        /// the single column is AttrName, matching the one header set in SetupFields.
        /// </summary>
        protected override ListViewItem AddListItem(Entity entity, Font fnt) {
            ListViewItem item = null;

            DeveloperEntity e = entity as DeveloperEntity;
            if (e != null) {
                item = AddColumn(e.AttrName, fnt);
            }

            return item;
        }

        protected override void SetupFields() {
            Title = "ss";
            SubTitle = "w";
            HelpText = "w";
            HeaderDescription = new[] {"Name"};
            ManageOrder = false;
        }

        public override object Clone() {
            ManageDevelopersEntityManagerForm managerForm = new ManageDevelopersEntityManagerForm(Gui, Type);
            managerForm.Collection = Collection;

            return managerForm;
        }
    }
}
