/*
 * Defines the sample entity: scalar, date and text fields, a child collection of the same type,
 * and a link to one other entity of the same type. The link is held twice. elemEntityField stores
 * the linked entity's ID and is the part that gets serialized, while attrEntityField caches the
 * object and is excluded from both binary and XML serialization. The AttrEntityField getter
 * resolves the ID through StorageManager on first use, and its setter keeps the ID in step with
 * the object. The constructor runs Init, so each new instance starts with non-null strings and
 * collection.
 */
namespace PelneLia.SampleApps.Generated.Entities
{
    using System.Xml;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

    using PelneLia.SampleApps.Generated.Data;
    
    using PelneLia.SampleApps.Generated.Entities;
    /// <summary>
    /// This is the entity class definition
    /// </summary>
    public class SampleEntityEntity : Com.JalroLin.Products.RADGui.RADGuiLib.Entities.Entity
    {
        
        private string attrStringField;
        
        /// <summary>
        /// NonSerialized here, together with XmlIgnore on the property, keeps this object from
        /// being written out. Only elemEntityField carries the link across a save and load.
        /// </summary>
        [System.NonSerialized()]
        private PelneLia.SampleApps.Generated.Entities.SampleEntityEntity attrEntityField;
        
        /// <summary>
        /// ID of the linked entity, or 0 when there is no link. The getter treats 0 as nothing to
        /// look up.
        /// </summary>
        private long elemEntityField;
        
        private int attrIntField;
        
        private System.Int64 attrInt64Field;
        
        private bool attrBooleanField;
        
        private Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection attrEntityCollectionField;
        
        private string attrStringAsMemoField;
        
        private System.DateTime attrDateTimeField;
        
        private System.DateTime attrTimeField;
        
        private System.DateTime attrDateField;
        
        private double attrDoubleField;
        
        private float attrFloatField;
        
        /// <summary>
        /// The title is the string field; the manager form's first column shows this title for the
        /// linked entity.
        /// </summary>
        public override string Title
        {
            get
            {
                return this.AttrStringField;
            }
        }
        
        public string AttrStringField
        {
            get
            {
                return this.attrStringField;
            }
            set
            {
                this.attrStringField = value;
            }
        }
        
        /// <summary>
        /// Setting the stored ID directly does not clear a cached attrEntityField, so the two can
        /// disagree until the entity property is assigned again.
        /// </summary>
        public long Elem_EntityField
        {
            get
            {
                return this.elemEntityField;
            }
            set
            {
                this.elemEntityField = value;
            }
        }
        
        /// <summary>
        /// <see cref="XmlIgnoreAttribute"/>.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PelneLia.SampleApps.Generated.Entities.SampleEntityEntity AttrEntityField
        {
            get
            {
                // Lookup happens only when nothing is cached and an ID is stored. Example: after
                // loading with elemEntityField = 42, the first read calls StorageManager.GetEntity
                // with the full type name and 42 and caches the result; later reads return the
                // cached object. If the lookup yields null, the cache stays null and the next read
                // looks it up again.
                if ((this.attrEntityField == null))
                {
                    if (this.elemEntityField != 0)
                    {
                        this.attrEntityField = ((PelneLia.SampleApps.Generated.Entities.SampleEntityEntity)(Com.JalroLin.Products.RADGui.RADGuiLib.Data.StorageManager.GetEntity(typeof(PelneLia.SampleApps.Generated.Entities.SampleEntityEntity).ToString(), this.elemEntityField)));
                    }
                }
                return this.attrEntityField;
            }
            set
            {
                this.attrEntityField = value;
                // Null clears the stored ID to 0. Otherwise the ID is read from the entity once,
                // at the moment of assignment.
                if ((value == null))
                {
                    this.elemEntityField = 0;
                }
                else
                {
                    this.elemEntityField = this.attrEntityField.ID;
                }
            }
        }
        
        public int AttrIntField
        {
            get
            {
                return this.attrIntField;
            }
            set
            {
                this.attrIntField = value;
            }
        }
        
        public System.Int64 AttrInt64Field
        {
            get
            {
                return this.attrInt64Field;
            }
            set
            {
                this.attrInt64Field = value;
            }
        }
        
        public bool AttrBooleanField
        {
            get
            {
                return this.attrBooleanField;
            }
            set
            {
                this.attrBooleanField = value;
            }
        }
        
        public Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection AttrEntityCollectionField
        {
            get
            {
                return this.attrEntityCollectionField;
            }
            set
            {
                this.attrEntityCollectionField = value;
            }
        }
        
        public string AttrStringAsMemoField
        {
            get
            {
                return this.attrStringAsMemoField;
            }
            set
            {
                this.attrStringAsMemoField = value;
            }
        }
        
        public System.DateTime AttrDateTimeField
        {
            get
            {
                return this.attrDateTimeField;
            }
            set
            {
                this.attrDateTimeField = value;
            }
        }
        
        public System.DateTime AttrTimeField
        {
            get
            {
                return this.attrTimeField;
            }
            set
            {
                this.attrTimeField = value;
            }
        }
        
        public System.DateTime AttrDateField
        {
            get
            {
                return this.attrDateField;
            }
            set
            {
                this.attrDateField = value;
            }
        }
        
        public double AttrDoubleField
        {
            get
            {
                return this.attrDoubleField;
            }
            set
            {
                this.attrDoubleField = value;
            }
        }
        
        public float AttrFloatField
        {
            get
            {
                return this.attrFloatField;
            }
            set
            {
                this.attrFloatField = value;
            }
        }
        
        public SampleEntityEntity()
        {
            this.Init();
        }
        
        /// <summary>
        /// Resets every field except elemEntityField; on a new instance that field is already 0.
        /// The dates take the current local time, and the collection is keyed by the entity's full
        /// type name.
        /// </summary>
        public void Init()
        {
            this.attrStringField = "";
            this.attrEntityField = null;
            this.attrIntField = 0;
            this.attrInt64Field = 0;
            this.attrBooleanField = false;
            this.attrEntityCollectionField = new Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection(typeof(PelneLia.SampleApps.Generated.Entities.SampleEntityEntity).ToString());
            this.attrStringAsMemoField = "";
            this.attrDateTimeField = System.DateTime.Now;
            this.attrTimeField = System.DateTime.Now;
            this.attrDateField = System.DateTime.Now;
            this.attrDoubleField = 0;
            this.attrFloatField = 0;
        }
        
        /// <summary>
        /// Links the entities present in the entity attributes to this
        /// entity instance.
        /// </summary>
        public override void Link()
        {
            // Reading AttrEntityField runs its getter, which resolves a stored ID through
            // StorageManager if nothing is cached yet.
            if ((this.AttrEntityField == null))
            {
            }
            // Linking is passed on to the child collection, which Init creates, so it is non-null
            // unless the property was later set to null.
            this.attrEntityCollectionField.Link();
        }
        
        /// <summary>
        /// Returns a fresh instance through the constructor, so it carries Init's defaults rather
        /// than this entity's values.
        /// </summary>
        public override Com.JalroLin.Products.RADGui.RADGuiLib.Entities.Entity ProduceNewInstance()
        {
            return new PelneLia.SampleApps.Generated.Entities.SampleEntityEntity();
        }
    }
}
