/*
 * Defines the issue state entity: a single name string that also serves as its Title, and
 * IssueEntity refers to it by id through elemState. Init resets the name to empty, Link has
 * nothing to resolve, and ProduceNewInstance returns a blank instance.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Entities {
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    /// <summary>
    /// Issue State Entity Base. NB! Readonly for NON generated code.
    /// </summary>
    public class IssueStateEntity : Entity {
        private string attrName;

        public override string Title {
            get { return AttrName; }
        }

        public string AttrName {
            get { return attrName; }
            set { attrName = value; }
        }

        public IssueStateEntity() {
            Init();
        }

        public void Init() {
            attrName = "";
        }

        public override void Link() {
        }

        public override Entity ProduceNewInstance() {
            return (Entity) new Com.JalroLin.Products.IssueTracker.Generated.Entities.IssueStateEntity();
        }
    }
}
