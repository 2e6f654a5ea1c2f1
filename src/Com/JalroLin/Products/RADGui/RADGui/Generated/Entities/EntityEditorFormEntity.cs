/*
 * Describes an editor form: five text properties, a collection of ListFieldEntity items, and a
 * reference to one EntityEntity. The reference is kept two ways: as a serialized long id, and as a
 * cached object that is not serialized and that the Attr_Entity getter fetches from StorageManager
 * the first time it is read. Link calls Link on the list-field collection and then reads
 * Attr_Entity, so a nonzero id is loaded into the cache.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class EntityEditorFormEntity : Entity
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

        protected EntityCollection attrListFields;

        public EntityCollection Attr_ListFields
		{
            get { return attrListFields; }
            set { attrListFields = value; }
        }

        /// <summary>
        /// Cache only. Binary serialization skips it, so after deserialization it is null and is
        /// rebuilt from elemEntity on the next read.
        /// </summary>
        [NonSerialized]protected EntityEntity attrEntity;

        /// <summary>
        /// Id of the referenced EntityEntity; 0 means no reference.
        /// </summary>
        protected long elemEntity;

        public long Elem_Entity

		{
			get { return elemEntity; }
			set {elemEntity= value;}
		}

		/// <summary>
		/// XmlSerializer skips the object and writes the public Elem_Entity id in its place.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public  EntityEntity Attr_Entity
		{
			get
			{
				// Loads only when nothing is cached and the id is nonzero. For example, elemEntity
				// 42 with an empty cache asks StorageManager for the EntityEntity with id 42 and
				// keeps the result, while id 0 returns null.
				if(attrEntity==null && elemEntity!=0)
				{
					attrEntity= (EntityEntity) StorageManager.GetEntity(typeof(EntityEntity).ToString(),elemEntity); 
	
				}

               return attrEntity;
            }
            set {   attrEntity= value;
 
				// Keeps the id in step with the object: null stores 0, and anything else copies
				// the object's ID.
				if(value==null)
				{
					elemEntity=0;
				}else{
					elemEntity= attrEntity.ID;
				}
			
			}
        }
	
		public EntityEditorFormEntity()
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
         // The collection's element type is given as the full type name of ListFieldEntity.
         attrListFields = new EntityCollection("Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.ListFieldEntity");
         attrEntity = null;
		}

		public override void Link()
		{
			attrListFields.Link();
			if( Attr_Entity!=null){}
			
		}
		public override Entity ProduceNewInstance()
		{
			return  new EntityEditorFormEntity();
		}
	}
}
