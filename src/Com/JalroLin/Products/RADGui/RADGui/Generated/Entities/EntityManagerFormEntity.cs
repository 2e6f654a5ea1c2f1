/*
 * Describes a manager form: text settings, an Ordered flag, a ListFieldEntity collection, and
 * references to a GlobalVariableEntity, an EntityEntity and an EntityEditorFormEntity used as the
 * detail form. Each reference keeps a serialized long id beside a cached object that is not
 * serialized, and its getter asks StorageManager for the object the first time it is read with a
 * nonzero id. Link calls Link on the collection, then reads each reference in turn so that it is
 * loaded.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class EntityManagerFormEntity : Entity
    {
		
		public override string Title
		{
			get { return Attr_Name;}
		}
		
		
		protected string attrName;

        public string Attr_Name
		{
            get { return attrName; }
            set { attrName = value; }
        }

        protected string attrDescription;

        public string Attr_Description
		{
            get { return attrDescription; }
            set { attrDescription = value; }
        }

        protected string attrTitle;

        public string Attr_Title
		{
            get { return attrTitle; }
            set { attrTitle = value; }
        }

        protected string attrSubTitle;

        public string Attr_SubTitle
		{
            get { return attrSubTitle; }
            set { attrSubTitle = value; }
        }

        protected string attrHelpText;

        public string Attr_HelpText
		{
            get { return attrHelpText; }
            set { attrHelpText = value; }
        }

        protected bool attrOrdered;

        public bool Attr_Ordered
		{
            get { return attrOrdered; }
            set { attrOrdered = value; }
        }

        /// <summary>
        /// Init replaces any existing collection with a new, empty one.
        /// </summary>
        protected EntityCollection attrListFields;

        public EntityCollection Attr_ListFields
		{
            get { return attrListFields; }
            set { attrListFields = value; }
        }

        [NonSerialized]protected GlobalVariableEntity attrGlobalVariable;

        /// <summary>
        /// 0 means no global variable is linked; any other value is looked up by the type name and
        /// this id.
        /// </summary>
        protected long elemGlobalVariable;

        public long Elem_GlobalVariable

		{
			get { return elemGlobalVariable; }
			set {elemGlobalVariable= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  GlobalVariableEntity Attr_GlobalVariable
		{
			get
			{
				// Once an object is cached, later reads return it without calling StorageManager,
				// even if Elem_GlobalVariable has been changed since.
				if(attrGlobalVariable==null && elemGlobalVariable!=0)
				{
					attrGlobalVariable= (GlobalVariableEntity) StorageManager.GetEntity(typeof(GlobalVariableEntity).ToString(),elemGlobalVariable); 
	
				}

               return attrGlobalVariable;
            }
            // Assigning the object also rewrites the id, so the two stay in step; assigning null
            // clears the id to 0.
            set {   attrGlobalVariable= value;
 
				if(value==null)
				{
					elemGlobalVariable=0;
				}else{
					elemGlobalVariable= attrGlobalVariable.ID;
				}
			
			}
        }

        [NonSerialized]protected EntityEntity attrEntity;

        protected long elemEntity;

        public long Elem_Entity

		{
			get { return elemEntity; }
			set {elemEntity= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  EntityEntity Attr_Entity
		{
			get
			{
				// With elemEntity 7 and nothing cached, the first read fetches EntityEntity 7 and
				// caches it. If the lookup yields null, the cache stays null and the next read
				// tries again.
				if(attrEntity==null && elemEntity!=0)
				{
					attrEntity= (EntityEntity) StorageManager.GetEntity(typeof(EntityEntity).ToString(),elemEntity); 
	
				}

               return attrEntity;
            }
            set {   attrEntity= value;
 
				if(value==null)
				{
					elemEntity=0;
				}else{
					elemEntity= attrEntity.ID;
				}
			
			}
        }

        [NonSerialized]protected EntityEditorFormEntity attrDetailForm;

        protected long elemDetailForm;

        public long Elem_DetailForm

		{
			get { return elemDetailForm; }
			set {elemDetailForm= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  EntityEditorFormEntity Attr_DetailForm
		{
			get
			{
				// Same lazy load for the detail form, keyed by the EntityEditorFormEntity type
				// name.
				if(attrDetailForm==null && elemDetailForm!=0)
				{
					attrDetailForm= (EntityEditorFormEntity) StorageManager.GetEntity(typeof(EntityEditorFormEntity).ToString(),elemDetailForm); 
	
				}

               return attrDetailForm;
            }
            set {   attrDetailForm= value;
 
				if(value==null)
				{
					elemDetailForm=0;
				}else{
					elemDetailForm= attrDetailForm.ID;
				}
			
			}
        }
	
		public EntityManagerFormEntity()
		{
			Init();
		}
		public  void Init()
		{
			         attrName="";
         attrDescription="";
         attrTitle="";
         attrSubTitle="";
         attrHelpText="";
         attrOrdered=false;
         attrListFields = new EntityCollection("Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity");
         // Only the cached objects are cleared here; the ids keep their values, which are 0 in a
         // new instance.
         attrGlobalVariable = null;
         attrEntity = null;
         attrDetailForm = null;
		}

		public override void Link()
		{
			attrListFields.Link();
			// Each empty if exists only to run the getter, which loads the referenced object when
			// its id is nonzero.
			if( Attr_GlobalVariable!=null){}
			if( Attr_Entity!=null){}
			if( Attr_DetailForm!=null){}
			
		}
		public override Entity ProduceNewInstance()
		{
			return  new EntityManagerFormEntity();
		}
	}
}
