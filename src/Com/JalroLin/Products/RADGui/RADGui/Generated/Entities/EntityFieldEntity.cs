/*
 * Describes one field of an entity with four string properties: name, description, type and
 * subtype. Init sets all four to empty, Title returns the name, and Link has nothing to resolve
 * because there are no references or collections.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class EntityFieldEntity : Entity
    {
		
		public override string Title
		{
			// Can be an empty string, since Init sets the name to "".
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

        protected string attrType;

        public string Attr_Type
		{
            get { return attrType; }
            set { attrType = value; }
        }

        protected string attrSubType;

        public string Attr_SubType
		{
            get { return attrSubType; }
            set { attrSubType = value; }
        }

	
		public EntityFieldEntity()
		{
			Init();
		}
		public  void Init()
		{
			         attrName="";
         attrDescription="";
         attrType="";
         attrSubType="";
		}

		public override void Link()
		{

			
		}
		/// <summary>
		/// Returns a new instance whose four strings are all empty.
		/// </summary>
		public override Entity ProduceNewInstance()
		{
			return  new EntityFieldEntity();
		}
	}
}
