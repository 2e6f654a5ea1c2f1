/*
 * One field on a form: caption, group, a multiline flag and an initial-value text, plus four
 * references. They point to an EntityFieldEntity, to an EntityManagerFormEntity, to an
 * EntityEditorFormEntity, and to a GlobalVariableEntity held as Attr_GlobalCollection. Each
 * reference is saved as a long id, while its object is cached without serialization and fetched
 * from StorageManager on first read. Title returns the caption, and Link reads all four references
 * so that every nonzero id is loaded.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class ListFieldEntity : Entity
    {
		
		public override string Title
		{
			get { return Attr_Caption;}
		}
		
		
		protected string attrCaption;

        public string Attr_Caption
		{
            get { return attrCaption; }
            set { attrCaption = value; }
        }

        protected string attrGroup;

        public string Attr_Group
		{
            get { return attrGroup; }
            set { attrGroup = value; }
        }

        protected bool attrMultiline;

        public bool Attr_Multiline
		{
            get { return attrMultiline; }
            set { attrMultiline = value; }
        }

        [NonSerialized]protected EntityFieldEntity attrField;

        /// <summary>
        /// Id of the EntityFieldEntity this entry shows; 0 means none. The public Elem_Field is
        /// what XmlSerializer writes.
        /// </summary>
        protected long elemField;

        public long Elem_Field

		{
			get { return elemField; }
			set {elemField= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  EntityFieldEntity Attr_Field
		{
			get
			{
				// For example, elemField 15 with no cached field fetches EntityFieldEntity 15
				// once; later reads return the cached object.
				if(attrField==null && elemField!=0)
				{
					attrField= (EntityFieldEntity) StorageManager.GetEntity(typeof(EntityFieldEntity).ToString(),elemField); 
	
				}

               return attrField;
            }
            set {   attrField= value;
 
				if(value==null)
				{
					elemField=0;
				}else{
					elemField= attrField.ID;
				}
			
			}
        }

        [NonSerialized]protected EntityManagerFormEntity attrManagerForm;

        /// <summary>
        /// Storing only the id means that serializing a list field does not also serialize the form
        /// object it names.
        /// </summary>
        protected long elemManagerForm;

        public long Elem_ManagerForm

		{
			get { return elemManagerForm; }
			set {elemManagerForm= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  EntityManagerFormEntity Attr_ManagerForm
		{
			get
			{
				if(attrManagerForm==null && elemManagerForm!=0)
				{
					attrManagerForm= (EntityManagerFormEntity) StorageManager.GetEntity(typeof(EntityManagerFormEntity).ToString(),elemManagerForm); 
	
				}

               return attrManagerForm;
            }
            set {   attrManagerForm= value;
 
				if(value==null)
				{
					elemManagerForm=0;
				}else{
					elemManagerForm= attrManagerForm.ID;
				}
			
			}
        }

        [NonSerialized]protected EntityEditorFormEntity attrEditorForm;

        protected long elemEditorForm;

        public long Elem_EditorForm

		{
			get { return elemEditorForm; }
			set {elemEditorForm= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  EntityEditorFormEntity Attr_EditorForm
		{
			get
			{
				if(attrEditorForm==null && elemEditorForm!=0)
				{
					attrEditorForm= (EntityEditorFormEntity) StorageManager.GetEntity(typeof(EntityEditorFormEntity).ToString(),elemEditorForm); 
	
				}

               return attrEditorForm;
            }
            set {   attrEditorForm= value;
 
				// Clearing the object resets the id to 0, so the getter returns null and does not
				// attempt a lookup.
				if(value==null)
				{
					elemEditorForm=0;
				}else{
					elemEditorForm= attrEditorForm.ID;
				}
			
			}
        }

        [NonSerialized]protected GlobalVariableEntity attrGlobalCollection;

        /// <summary>
        /// References a GlobalVariableEntity by id, with the same lazy load as the other
        /// references.
        /// </summary>
        protected long elemGlobalCollection;

        public long Elem_GlobalCollection

		{
			get { return elemGlobalCollection; }
			set {elemGlobalCollection= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  GlobalVariableEntity Attr_GlobalCollection
		{
			get
			{
				if(attrGlobalCollection==null && elemGlobalCollection!=0)
				{
					attrGlobalCollection= (GlobalVariableEntity) StorageManager.GetEntity(typeof(GlobalVariableEntity).ToString(),elemGlobalCollection); 
	
				}

               return attrGlobalCollection;
            }
            set {   attrGlobalCollection= value;
 
				if(value==null)
				{
					elemGlobalCollection=0;
				}else{
					elemGlobalCollection= attrGlobalCollection.ID;
				}
			
			}
        }

        protected string attrInitValue;

        public string Attr_InitValue
		{
            get { return attrInitValue; }
            set { attrInitValue = value; }
        }

	
		public ListFieldEntity()
		{
			Init();
		}
		public  void Init()
		{
			         attrCaption="";
         attrGroup="";
         attrMultiline=false;
         // The four caches are cleared but the ids are left alone; in a new instance they are 0,
         // so every getter returns null until an id or an object is set.
         attrField = null;
         attrManagerForm = null;
         attrEditorForm = null;
         attrGlobalCollection = null;
         attrInitValue="";
		}

		public override void Link()
		{
			// Each empty if exists only to call the getter, which loads the referenced object when
			// its id is nonzero.
			if( Attr_Field!=null){}
			if( Attr_ManagerForm!=null){}
			if( Attr_EditorForm!=null){}
			if( Attr_GlobalCollection!=null){}
			
		}
		public override Entity ProduceNewInstance()
		{
			return  new ListFieldEntity();
		}
	}
}
