/*
 * Defines the developer entity: four string attributes with pass-through properties and a Title
 * that shows the name. It has no references to other entities, so Link has nothing to resolve.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Entities {
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    /// <summary>
    /// Developer Entity Base. NB! Readonly for NON generated code.
    /// </summary>
    public class DeveloperEntity : Entity {
        private string attrName;
        private string attrEmail;
        private string attrPhone;
        private string attrExt;

        public override string Title {
            get { return AttrName; }
        }

        public string AttrName {
            get { return attrName; }
            set { attrName = value; }
        }

        public string AttrEmail {
            get { return attrEmail; }
            set { attrEmail = value; }
        }

        public string AttrPhone {
            get { return attrPhone; }
            set { attrPhone = value; }
        }

        public string AttrExt {
            get { return attrExt; }
            set { attrExt = value; }
        }

        public DeveloperEntity() {
            Init();
        }

        /// <summary>
        /// Sets every attribute to an empty string. The constructor calls it so a fresh instance
        /// never holds null strings, and calling it later clears all four values.
        /// </summary>
        public void Init() {
            attrName = "";
            attrEmail = "";
            attrPhone = "";
            attrExt = "";
        }

        public override void Link() {
        }

        /// <summary>
        /// Returns a new blank DeveloperEntity, already reset by its constructor's call to Init.
        /// </summary>
        public override Entity ProduceNewInstance() {
            return (Entity) new Com.JalroLin.Products.IssueTracker.Generated.Entities.DeveloperEntity();
        }
    }
}
