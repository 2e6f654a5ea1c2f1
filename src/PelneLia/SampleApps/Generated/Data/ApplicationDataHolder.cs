/*
 * Keeps the application-wide values: one field of each kind the sample supports (an entity
 * collection, int, Int64, string, bool, one SampleEntityEntity, three DateTime values, double and
 * float), each exposed through a plain get/set property. InitVolatileData gives every field its
 * starting value. Until it runs, the reference fields are null and the rest hold their type
 * defaults. The entity collection is shared: the module's Manage menu opens it for editing, and
 * the editor form builds its linked-entity choices from it.
 */
namespace PelneLia.SampleApps.Generated.Data
{
    using System;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    
    using PelneLia.SampleApps.Generated.Entities;
    public class ApplicationDataHolder : Com.JalroLin.Products.RADGui.RADGuiLib.Data.IDataHolder
    {
        /// <summary>
        /// Global list of SampleEntityEntity instances. The menu provider hands this same object to
        /// the manager form, and the editor form's selection list is built from it, so both read
        /// the data kept here.
        /// </summary>
        private Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection attrEntityCollectionGlobalVariable;
        
        private int attrIntGlobalVariable;
        
        private System.Int64 attrInt64GlobalVariable;
        
        private string attrStringGlobalVariable;
        
        private bool attrBooleanGlobalVariable;
        
        private PelneLia.SampleApps.Generated.Entities.SampleEntityEntity attrEntityGlobalVariable;
        
        private System.DateTime attrDateGlobalVariable;
        
        private System.DateTime attrDateTimeGlobalVariable;
        
        private System.DateTime attrTimeGlobalVariable;
        
        private double attrDoubleGlobalVariable;
        
        private float attrFloatGlobalVariable;
        
        public Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection AttrEntityCollectionGlobalVariable
        {
            get
            {
                return this.attrEntityCollectionGlobalVariable;
            }
            set
            {
                this.attrEntityCollectionGlobalVariable = value;
            }
        }
        
        public int AttrIntGlobalVariable
        {
            get
            {
                return this.attrIntGlobalVariable;
            }
            set
            {
                this.attrIntGlobalVariable = value;
            }
        }
        
        public System.Int64 AttrInt64GlobalVariable
        {
            get
            {
                return this.attrInt64GlobalVariable;
            }
            set
            {
                this.attrInt64GlobalVariable = value;
            }
        }
        
        public string AttrStringGlobalVariable
        {
            get
            {
                return this.attrStringGlobalVariable;
            }
            set
            {
                this.attrStringGlobalVariable = value;
            }
        }
        
        public bool AttrBooleanGlobalVariable
        {
            get
            {
                return this.attrBooleanGlobalVariable;
            }
            set
            {
                this.attrBooleanGlobalVariable = value;
            }
        }
        
        public PelneLia.SampleApps.Generated.Entities.SampleEntityEntity AttrEntityGlobalVariable
        {
            get
            {
                return this.attrEntityGlobalVariable;
            }
            set
            {
                this.attrEntityGlobalVariable = value;
            }
        }
        
        public System.DateTime AttrDateGlobalVariable
        {
            get
            {
                return this.attrDateGlobalVariable;
            }
            set
            {
                this.attrDateGlobalVariable = value;
            }
        }
        
        public System.DateTime AttrDateTimeGlobalVariable
        {
            get
            {
                return this.attrDateTimeGlobalVariable;
            }
            set
            {
                this.attrDateTimeGlobalVariable = value;
            }
        }
        
        public System.DateTime AttrTimeGlobalVariable
        {
            get
            {
                return this.attrTimeGlobalVariable;
            }
            set
            {
                this.attrTimeGlobalVariable = value;
            }
        }
        
        public double AttrDoubleGlobalVariable
        {
            get
            {
                return this.attrDoubleGlobalVariable;
            }
            set
            {
                this.attrDoubleGlobalVariable = value;
            }
        }
        
        public float AttrFloatGlobalVariable
        {
            get
            {
                return this.attrFloatGlobalVariable;
            }
            set
            {
                this.attrFloatGlobalVariable = value;
            }
        }
        
        /// <summary>
        /// Leaves every field at its CLR default. Callers must run InitVolatileData before relying
        /// on the collection, the string or the entity being non-null.
        /// </summary>
        public ApplicationDataHolder()
        {
        }
        
        public void InitVolatileData()
        {
            // The collection is keyed by the full type name, which typeof(...).ToString() yields
            // as "PelneLia.SampleApps.Generated.Entities.SampleEntityEntity".
            // SampleEntityEntity.Init builds its child collection the same way.
            this.attrEntityCollectionGlobalVariable = new Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection(typeof(PelneLia.SampleApps.Generated.Entities.SampleEntityEntity).ToString());
            this.attrIntGlobalVariable = 0;
            this.attrInt64GlobalVariable = 0;
            this.attrStringGlobalVariable = "";
            this.attrBooleanGlobalVariable = false;
            // A new entity runs its own Init, so this holds an entity with an empty string, no
            // link and an empty child collection rather than null.
            this.attrEntityGlobalVariable = new PelneLia.SampleApps.Generated.Entities.SampleEntityEntity();
            // The date, date-time and time fields all start at the same local moment from
            // DateTime.Now. The date-only and time-only fields still hold a full DateTime, and the
            // editor and list views choose which part to show.
            this.attrDateGlobalVariable = System.DateTime.Now;
            this.attrDateTimeGlobalVariable = System.DateTime.Now;
            this.attrTimeGlobalVariable = System.DateTime.Now;
            this.attrDoubleGlobalVariable = 0;
            this.attrFloatGlobalVariable = 0;
        }
        
        public void LoadPersistentData()
        {
        }
    }
}
