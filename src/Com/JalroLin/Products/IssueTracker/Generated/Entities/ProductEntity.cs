/*
 * Defines the product entity with a name and a description, both reset to empty strings by Init
 * from the constructor. Title returns the name, and ProductVersionEntity points to a product by id
 * through elemProduct.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Entities {
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    /// <summary>
    /// Product Entity Base. NB! Readonly for NON generated code.
    /// </summary>
    public class ProductEntity : Entity {
        private string attrDescription;
        private string attrName;

        public override string Title {
            get { return AttrName; }
        }

        public string AttrDescription {
            get { return attrDescription; }
            set { attrDescription = value; }
        }

        public string AttrName {
            get { return attrName; }
            set { attrName = value; }
        }

        public ProductEntity() {
            Init();
        }

        public void Init() {
            attrDescription = "";
            attrName = "";
        }

        public override void Link() {
        }

        /// <summary>
        /// Returns a new blank ProductEntity with both strings empty.
        /// </summary>
        public override Entity ProduceNewInstance() {
            return (Entity) new Com.JalroLin.Products.IssueTracker.Generated.Entities.ProductEntity();
        }
    }
}
