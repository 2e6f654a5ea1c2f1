/*
 * Lists IssueEntity items by subject alone, under a single Subject header with ordering turned
 * off. Clone returns a new list with the same Gui, Type and Collection.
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
    /// Summary description for ManageIssuesEntityManagerForm.
    /// </summary>
    public class ManageIssuesEntityManagerForm : EntityManagerForm {
        public ManageIssuesEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type) {
        }

        /// <summary>
        /// Non-issue entities yield null. An issue yields a one-column row holding AttrSubject, so
        /// the row and header counts stay equal.
        /// </summary>
        protected override ListViewItem AddListItem(Entity entity, Font fnt) {
            ListViewItem item = null;

            IssueEntity e = entity as IssueEntity;
            if (e != null) {
                item = AddColumn(e.AttrSubject, fnt);
            }

            return item;
        }

        protected override void SetupFields() {
            Title = "t";
            SubTitle = "tt";
            HelpText = "t";
            HeaderDescription = new[] {"Subject"};
            ManageOrder = false;
        }

        public override object Clone() {
            ManageIssuesEntityManagerForm managerForm = new ManageIssuesEntityManagerForm(Gui, Type);
            managerForm.Collection = Collection;

            return managerForm;
        }
    }
}
