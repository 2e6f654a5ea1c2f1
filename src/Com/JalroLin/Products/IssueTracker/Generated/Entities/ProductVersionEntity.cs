/*
 * Defines a product version: name, remarks, release date, its own collection of issues, and one
 * reference to a ProductEntity. The product reference uses an id field that serializes plus a
 * [NonSerialized] cached object, which is looked up through StorageManager on first read. Link
 * passes the call on to the issue collection and then resolves the product.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Entities {
    using System;
    using System.Xml.Serialization;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    /// <summary>
    /// Product Version Entity Base. NB! Readonly for NON generated code.
    /// </summary>
    public class ProductVersionEntity : Entity {
        /// <summary>
        /// Holds this version's issues. Init builds it as an empty collection keyed by
        /// IssueEntity's full type name, so it is not null after construction unless it is replaced
        /// through AttrIssues.
        /// </summary>
        private EntityCollection attrIssues;
        private string attrName;
        private DateTime attrReleaseDate;
        private string attrRemarks;
        private long elemProduct;

        [NonSerialized()]
        private ProductEntity attrProduct;

        public override string Title {
            get { return AttrName; }
        }

        public EntityCollection AttrIssues {
            get { return attrIssues; }
            set { attrIssues = value; }
        }

        public string AttrName {
            get { return attrName; }
            set { attrName = value; }
        }

        public DateTime AttrReleaseDate {
            get { return attrReleaseDate; }
            set { attrReleaseDate = value; }
        }

        public string AttrRemarks {
            get { return attrRemarks; }
            set { attrRemarks = value; }
        }

        public long Elem_Product {
            get { return elemProduct; }
            set { elemProduct = value; }
        }

        [XmlIgnoreAttribute()]
        public ProductEntity AttrProduct {
            get {
                // Fetches the product only when none is cached and elemProduct is non-zero. The
                // setter stores 0 for null and the product's ID otherwise.
                if (attrProduct == null && elemProduct != 0) {
                    attrProduct =
                        (ProductEntity) StorageManager.
                                            GetEntity(typeof(ProductEntity).ToString(), elemProduct);
                }

                return attrProduct;
            }
            set {
                attrProduct = value;
                if (value == null)
                    elemProduct = 0;
                else
                    elemProduct = attrProduct.ID;
            }
        }

        public ProductVersionEntity() {
            Init();
        }

        /// <summary>
        /// Calling Init again swaps in a new empty issue collection and clears the cached product
        /// but keeps elemProduct, so AttrProduct will look the product up again.
        /// </summary>
        public void Init() {
            attrIssues =
                new Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection(typeof(IssueEntity).
                                                                                         ToString());
            attrName = "";
            attrReleaseDate = System.DateTime.Now;
            attrRemarks = "";
            attrProduct = null;
        }

        public override void Link() {
            attrIssues.Link();
            _ = AttrProduct;
        }

        public override Entity ProduceNewInstance() {
            return (Entity) new Com.JalroLin.Products.IssueTracker.Generated.Entities.ProductVersionEntity();
        }
    }
}
