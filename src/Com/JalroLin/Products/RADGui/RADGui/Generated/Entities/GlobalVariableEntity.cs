/*
 * A global variable definition with string properties for name, description, type, subtype and
 * initial value. Title returns the name. There are no references, so Link does nothing, and
 * ProduceNewInstance returns a new instance after Init has run.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class GlobalVariableEntity : Entity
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

        protected string attrInitValue;

        public string Attr_InitValue
		{
            get { return attrInitValue; }
            set { attrInitValue = value; }
        }

	
		public GlobalVariableEntity()
		{
			Init();
		}
		public  void Init()
		{
			         // Only four strings are set here. attrInitValue is never assigned in Init, so
			         // Attr_InitValue is null on a new instance.
			         attrName="";
         attrDescription="";
         attrType="";
         attrSubType="";
		}

		public override void Link()
		{

			
		}
		public override Entity ProduceNewInstance()
		{
			return  new GlobalVariableEntity();
		}
	}
}
