/*
 * Defines an entity type by its name, its description, a collection of EntityFieldEntity fields
 * and Attr_Title, which picks one field to serve as the title. Attr_Title is stored as the id
 * elemTitle, and its object is fetched from StorageManager only when it is first read. Link reads
 * Attr_Title so that the title field is resolved, then calls Link on the field collection.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class EntityEntity : Entity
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

        [NonSerialized]protected EntityFieldEntity attrTitle;

        /// <summary>
        /// Id of the field chosen as title; 0 means none. Only this id survives serialization,
        /// because attrTitle is NonSerialized.
        /// </summary>
        protected long elemTitle;

        public long Elem_Title

		{
			get { return elemTitle; }
			set {elemTitle= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  EntityFieldEntity Attr_Title
		{
			get
			{
				if(attrTitle==null && elemTitle!=0)
				{
					attrTitle= (EntityFieldEntity) StorageManager.GetEntity(typeof(EntityFieldEntity).ToString(),elemTitle); 
	
				}

               return attrTitle;
            }
            // The ID is copied as a long when the property is assigned, so elemTitle does not
            // change if the object's ID changes later.
            set {   attrTitle= value;
 
				if(value==null)
				{
					elemTitle=0;
				}else{
					elemTitle= attrTitle.ID;
				}
			
			}
        }

        protected EntityCollection attrFields;

        public EntityCollection Attr_Fields
		{
            get { return attrFields; }
            set { attrFields = value; }
        }

	
		public EntityEntity()
		{
			Init();
		}
		public  void Init()
		{
			         attrName="";
         attrDescription="";
         attrTitle = null;
         // Elements are identified by the full type name of EntityFieldEntity.
         attrFields = new EntityCollection("Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.EntityFieldEntity");
		}

		public override void Link()
		{
			if( Attr_Title!=null){}
			attrFields.Link();
			
		}
		public override Entity ProduceNewInstance()
		{
			return  new EntityEntity();
		}
	}
}
