using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class CompanyInfoEntity : Entity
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

        protected string attrWebSite;

        public string Attr_WebSite
		{
            get { return attrWebSite; }
            set { attrWebSite = value; }
        }

        protected string attrDescription;

        public string Attr_Description
		{
            get { return attrDescription; }
            set { attrDescription = value; }
        }

	
		public CompanyInfoEntity()
		{
			Init();
		}
		/// <summary>
		/// Public, so it can be called again to put all three strings back to their defaults.
		/// </summary>
		public  void Init()
		{
			         attrName="NoName";
         attrWebSite="http://";
         attrDescription="";
		}

	    /// <summary>
	    /// Adds nothing of its own; it only runs the base Entity disposal.
	    /// </summary>
	    public override void Dispose()
        {
           base.Dispose();
		}
		public override void Link()
		{

			
		}
		public override Entity ProduceNewInstance()
		{
			return  new CompanyInfoEntity();
		}
	}
}
