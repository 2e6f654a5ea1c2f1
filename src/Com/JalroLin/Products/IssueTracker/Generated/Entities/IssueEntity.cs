/*
 * Defines the issue entity, which holds plain values (subject, description, date, reproducible
 * flag) and five references to other entities. Each reference is stored twice: as a long id in an
 * elem field that serializes, and as a cached object in a [NonSerialized] attr field behind an
 * [XmlIgnore] property. Reading a reference property loads the object through
 * StorageManager.GetEntity on first use. Writing it updates both the cache and the id, and Link
 * forces all five loads at once. An id of 0 means no reference.
 */
namespace Com.JalroLin.Products.IssueTracker.Generated.Entities {
    using System;
    using System.Xml.Serialization;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    /// <summary>
    /// Issue Entity Base. NB! Readonly for NON generated code.
    /// </summary>
    public class IssueEntity : Entity {
        private DateTime attrDateDiscovered;
        private string attrDescription;
        /// <summary>
        /// Id of the TesterEntity that discovered the issue, with 0 meaning none. This value is
        /// what persists in place of attrDiscoveredBy.
        /// </summary>
        private long elemDiscoveredBy;

        /// <summary>
        /// Cache of the object for elemDiscoveredBy. It is left out of binary serialization, so
        /// after loading it is null and is rebuilt from the id on first read.
        /// </summary>
        [NonSerialized()]
        private TesterEntity attrDiscoveredBy;
        private bool attrReproducible;
        private string attrSubject;
        private long elemState;

        [NonSerialized()]
        private IssueStateEntity attrState;
        private long elemFixedBy;

        [NonSerialized()]
        private TesterEntity attrFixedBy;
        private long elemClosedBy;

        [NonSerialized()]
        private TesterEntity attrClosedBy;
        private long elemProductVersion;

        [NonSerialized()]
        private ProductVersionEntity attrProductVersion;

        public override string Title {
            get { return AttrSubject; }
        }

        public DateTime AttrDateDiscovered {
            get { return attrDateDiscovered; }
            set { attrDateDiscovered = value; }
        }

        public string AttrDescription {
            get { return attrDescription; }
            set { attrDescription = value; }
        }

        /// <summary>
        /// Exposes the raw id so serializers can write and read it. Setting it does not clear
        /// attrDiscoveredBy, so an object that is already cached keeps being returned by
        /// AttrDiscoveredBy.
        /// </summary>
        public long Elem_DiscoveredBy {
            get { return elemDiscoveredBy; }
            set { elemDiscoveredBy = value; }
        }

        [XmlIgnoreAttribute()]
        public TesterEntity AttrDiscoveredBy {
            // Looks up the tester only when nothing is cached and the id is non-zero. For example,
            // elemDiscoveredBy = 7 asks StorageManager for the entity with TesterEntity's type
            // name and id 7, then keeps it. If the lookup yields null, the next read tries again.
            get {
                if (attrDiscoveredBy == null && elemDiscoveredBy != 0) {
                    attrDiscoveredBy =
                    (Com.JalroLin.Products.IssueTracker.Generated.Entities.TesterEntity) StorageManager.
                    GetEntity(typeof(TesterEntity).
                              ToString(), elemDiscoveredBy);
                }

                return attrDiscoveredBy;
            }
            // Keeps the id in step with the object: null stores 0, and anything else stores its
            // ID. The reference therefore survives serialization through elemDiscoveredBy alone.
            set {
                attrDiscoveredBy = value;
                if (value == null)
                    elemDiscoveredBy = 0;
                else
                    elemDiscoveredBy = attrDiscoveredBy.ID;
            }
        }

        public bool AttrReproducible {
            get { return attrReproducible; }
            set { attrReproducible = value; }
        }

        public string AttrSubject {
            get { return attrSubject; }
            set { attrSubject = value; }
        }

        public long Elem_State {
            get { return elemState; }
            set { elemState = value; }
        }

        /// <summary>
        /// Uses the same lazy lookup and id sync as AttrDiscoveredBy, but resolves an
        /// IssueStateEntity from elemState.
        /// </summary>
        [XmlIgnoreAttribute()]
        public IssueStateEntity AttrState {
            get {
                if (attrState == null && elemState != 0) {
                    attrState =
                        (IssueStateEntity) StorageManager.
                                               GetEntity(typeof(IssueStateEntity).ToString(), elemState);
                }

                return attrState;
            }
            set {
                attrState = value;
                if (value == null)
                    elemState = 0;
                else
                    elemState = attrState.ID;
            }
        }

        public long Elem_FixedBy {
            get { return elemFixedBy; }
            set { elemFixedBy = value; }
        }

        /// <summary>
        /// Like AttrDiscoveredBy, this resolves a TesterEntity, so the discovered-by, fixed-by and
        /// closed-by slots all hold the same entity type.
        /// </summary>
        [XmlIgnoreAttribute()]
        public TesterEntity AttrFixedBy {
            get {
                if (attrFixedBy == null && elemFixedBy != 0) {
                    attrFixedBy =
                        (TesterEntity) StorageManager.
                                           GetEntity(typeof(TesterEntity).ToString(), elemFixedBy);
                }

                return attrFixedBy;
            }
            set {
                attrFixedBy = value;
                if (value == null)
                    elemFixedBy = 0;
                else
                    elemFixedBy = attrFixedBy.ID;
            }
        }

        public long Elem_ClosedBy {
            get { return elemClosedBy; }
            set { elemClosedBy = value; }
        }

        [XmlIgnoreAttribute()]
        public TesterEntity AttrClosedBy {
            get {
                if (attrClosedBy == null && elemClosedBy != 0) {
                    attrClosedBy =
                        (TesterEntity) StorageManager.
                                           GetEntity(typeof(TesterEntity).ToString(), elemClosedBy);
                }

                return attrClosedBy;
            }
            set {
                attrClosedBy = value;
                if (value == null)
                    elemClosedBy = 0;
                else
                    elemClosedBy = attrClosedBy.ID;
            }
        }

        public long Elem_ProductVersion {
            get { return elemProductVersion; }
            set { elemProductVersion = value; }
        }

        /// <summary>
        /// Resolves the ProductVersionEntity for elemProductVersion in the same way.
        /// </summary>
        [XmlIgnoreAttribute()]
        public ProductVersionEntity AttrProductVersion {
            get {
                if (attrProductVersion == null && elemProductVersion != 0) {
                    attrProductVersion =
                        (ProductVersionEntity) StorageManager.
                                                 GetEntity(typeof(ProductVersionEntity).ToString(),
                                                           elemProductVersion);
                }

                return attrProductVersion;
            }
            set {
                attrProductVersion = value;
                if (value == null)
                    elemProductVersion = 0;
                else
                    elemProductVersion = attrProductVersion.ID;
            }
        }

        public IssueEntity() {
            Init();
        }

        /// <summary>
        /// Resets the plain values and empties the five cached objects, setting the discovery date
        /// to the current local time. The elem ids are not reset, so on an instance whose ids are
        /// already set, the next read of a reference property fetches the same objects again.
        /// </summary>
        public void Init() {
            attrDateDiscovered = System.DateTime.Now;
            attrDescription = "";
            attrDiscoveredBy = null;
            attrReproducible = false;
            attrSubject = "";
            attrState = null;
            attrFixedBy = null;
            attrClosedBy = null;
            attrProductVersion = null;
        }

        /// <summary>
        /// Reads each reference property and discards the result, which fills every cache whose id
        /// is non-zero. Afterwards the properties return the cached objects without further
        /// lookups.
        /// </summary>
        public override void Link() {
            _ = AttrDiscoveredBy;
            _ = AttrState;
            _ = AttrFixedBy;
            _ = AttrClosedBy;
            _ = AttrProductVersion;
        }

        /// <summary>
        /// Returns a new blank issue, with defaults from Init and all ids at 0.
        /// </summary>
        public override Entity ProduceNewInstance() {
            return (Entity) new Com.JalroLin.Products.IssueTracker.Generated.Entities.IssueEntity();
        }
    }
}
