/*
 * Lists IssueEntity items in four columns: date discovered, the discovering tester's name, the
 * reproducible flag and the subject. The column order in AddListItem must match the headers in
 * SetupFields. Clone returns a new list that shares the Type and Collection.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
    using Com.JalroLin.Products.IssueTracker.Generated.Entities;
    using Com.JalroLin.Products.IssueTracker.User.Gui.Forms;

    /// <summary>
    /// Summary description for ManageProductIssuesEntityManagerForm.
    /// </summary>
    public class ManageProductIssuesEntityManagerForm : EntityManagerForm {
        public ManageProductIssuesEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type) {
        }

        /// <summary>
        /// Returns null for non-issue entities. The tester column uses AttrName, which equals the
        /// tester's Title. When AttrDiscoveredBy resolves to null, for example with
        /// Elem_DiscoveredBy at 0, the cell reads N/A.
        /// </summary>
        protected override ListViewItem AddListItem(Entity entity, Font fnt) {
            ListViewItem item = null;

            IssueEntity e = entity as IssueEntity;
            if (e != null) {
                item = AddColumn(e.AttrDateDiscovered.ToString(), fnt);
                if (e.AttrDiscoveredBy != null)
                    AddColumn(item, e.AttrDiscoveredBy.AttrName, fnt);
                else
                    AddColumn(item, "N/A", fnt);
                AddColumn(item, e.AttrReproducible.ToString(), fnt);
                AddColumn(item, e.AttrSubject, fnt);
            }

            return item;
        }

        protected override void SetupFields() {
            Title = "tt";
            SubTitle = "t";
            HelpText = "t";
            HeaderDescription = new[] {"Date discovered", "DiscoveredBy", "Reproductable", "Subject"};
            ManageOrder = false;
        }

        public override object Clone() {
            ManageProductIssuesEntityManagerForm managerForm = new ManageProductIssuesEntityManagerForm(Gui, Type);
            managerForm.Collection = Collection;

            return managerForm;
        }
    }
}
