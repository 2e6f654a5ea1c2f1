/*
 * Lists IssueEntity items in five columns: date discovered, description, the discovering tester's
 * title, the state's title and the reproducible flag. AddListItem builds each row in the same
 * order as the headers set in SetupFields. Clone makes a new list over the same Type and
 * Collection.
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
    /// Summary description for ListSingleCatIssuesEntityManagerForm.
    /// </summary>
    public class ListSingleCatIssuesEntityManagerForm : EntityManagerForm {
        public ListSingleCatIssuesEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type) {
        }

        /// <summary>
        /// Returns null for anything that is not an IssueEntity. Each row reads AttrDiscoveredBy
        /// and AttrState, which may load those objects through StorageManager on first access. A
        /// missing reference shows N/A, and the flag prints as True or False.
        /// </summary>
        protected override ListViewItem AddListItem(Entity entity, Font fnt) {
            ListViewItem item = null;

            IssueEntity e = entity as IssueEntity;
            if (e != null) {
                item = AddColumn(e.AttrDateDiscovered.ToString(), fnt);
                AddColumn(item, e.AttrDescription, fnt);

                if (e.AttrDiscoveredBy != null)
                    AddColumn(item, e.AttrDiscoveredBy.Title, fnt);
                else
                    AddColumn(item, "N/A", fnt);

                if (e.AttrState != null)
                    AddColumn(item, e.AttrState.Title, fnt);
                else
                    AddColumn(item, "N/A", fnt);

                AddColumn(item, e.AttrReproducible.ToString(), fnt);
            }

            return item;
        }

        protected override void SetupFields() {
            Title = "t";
            SubTitle = "t";
            HelpText = "t";
            HeaderDescription = new[] {"Date", "Description", "Issuer", "State", "Reproducible"};
            ManageOrder = false;
        }

        public override object Clone() {
            ListSingleCatIssuesEntityManagerForm managerForm = new ListSingleCatIssuesEntityManagerForm(Gui, Type);
            managerForm.Collection = Collection;

            return managerForm;
        }
    }
}
