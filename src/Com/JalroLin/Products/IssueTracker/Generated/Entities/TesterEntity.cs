/*
 * Defines the tester entity: name, phone, email and comments strings, with the name used as Title.
 * IssueEntity references testers for its discovered-by, fixed-by and closed-by fields, and the
 * issue list forms print the tester's Title or name.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Entities {
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    /// <summary>
    /// Tester Entity Base. NB! Readonly for NON generated code.
    /// </summary>
    public class TesterEntity : Entity {
        private string attrName;
        private string attrPhone;
        private string attrEmail;
        private string attrComments;

        public override string Title {
            get { return AttrName; }
        }

        public string AttrName {
            get { return attrName; }
            set { attrName = value; }
        }

        public string AttrPhone {
            get { return attrPhone; }
            set { attrPhone = value; }
        }

        public string AttrEmail {
            get { return attrEmail; }
            set { attrEmail = value; }
        }

        public string AttrComments {
            get { return attrComments; }
            set { attrComments = value; }
        }

        public TesterEntity() {
            Init();
        }

        /// <summary>
        /// Empties all four strings. The constructor runs this method so no attribute starts as
        /// null.
        /// </summary>
        public void Init() {
            attrName = "";
            attrPhone = "";
            attrEmail = "";
            attrComments = "";
        }

        /// <summary>
        /// Has no references to resolve, so Link does nothing.
        /// </summary>
        public override void Link() {
        }

        /// <summary>
        /// Returns a new blank TesterEntity.
        /// </summary>
        public override Entity ProduceNewInstance() {
            return (Entity) new Com.JalroLin.Products.IssueTracker.Generated.Entities.TesterEntity();
        }
    }
}
