/*
 * Holds the application-wide entity collections: one each for products, testers, developers, issue
 * states and product versions. Each property only exposes its field, and every field stays null
 * until InitVolatileData builds empty collections keyed by the entity type's full name.
 * LoadPersistentData does nothing here. The issue editor form reads AttrTesters from this holder
 * to fill its three person selectors.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Data {
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    public class ApplicationDataHolder : IDataHolder {
        private EntityCollection attrProducts;
        private EntityCollection attrTesters;
        private EntityCollection attrDevelopers;
        private EntityCollection attrIssueStates;
        private EntityCollection attrProductVersions;

        public EntityCollection AttrProducts {
            get { return attrProducts; }
            set { attrProducts = value; }
        }

        public EntityCollection AttrTesters {
            get { return attrTesters; }
            set { attrTesters = value; }
        }

        public EntityCollection AttrDevelopers {
            get { return attrDevelopers; }
            set { attrDevelopers = value; }
        }

        public EntityCollection AttrIssueStates {
            get { return attrIssueStates; }
            set { attrIssueStates = value; }
        }

        public EntityCollection AttrProductVersions {
            get { return attrProductVersions; }
            set { attrProductVersions = value; }
        }

        public ApplicationDataHolder() {
        }

        public void InitVolatileData() {
            // Each collection is created with typeof(...).ToString(), which yields the
            // namespace-qualified type name, for example
            // Com.JalroLin.Products.IssueTracker.Generated.Entities.ProductEntity. Calling this
            // method again replaces all five collections with new empty ones.
            attrProducts = new EntityCollection(typeof(Com.JalroLin.Products.IssueTracker.Generated.Entities.ProductEntity).ToString());
            attrTesters = new EntityCollection(typeof(Com.JalroLin.Products.IssueTracker.Generated.Entities.TesterEntity).ToString());
            attrDevelopers = new EntityCollection(typeof(Com.JalroLin.Products.IssueTracker.Generated.Entities.DeveloperEntity).ToString());
            attrIssueStates = new EntityCollection(typeof(Com.JalroLin.Products.IssueTracker.Generated.Entities.IssueStateEntity).ToString());
            attrProductVersions = new EntityCollection(typeof(Com.JalroLin.Products.IssueTracker.Generated.Entities.ProductVersionEntity).ToString());
        }

        public void LoadPersistentData() {
        }
    }
}
