/*
 * Holds a service that belongs to a user module: a name, a description and a link back to its
 * module. The link is stored as the module's numeric ID alongside a cached object reference that
 * is left out of binary serialization. The Attr_UserModule setter keeps the ID in step with the
 * reference, and its getter fetches the module from StorageManager when only the ID is known. Link
 * reads that getter so the reference gets filled in.
 */
using System;
using System.Xml.Serialization;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities {
	[Serializable]
	public class UserModuleServiceEntity : Entity {
		
		protected string attrName;
		protected string attrDescription;	
		
		[NonSerialized]
		protected UserModuleEntity attrUserModule;
		
		protected long elemUserModule;
		
		public override string Title
		{
			get
			{
				return Attr_Name;
			}						
		}
		
		public string Attr_Name 
		{
			set
			{
				attrName = value;
			}
			
			get
			{
				return attrName;
			}
		}



		public string Attr_Description 
		{
			set
			{
				attrDescription = value;
			}
			
			get
			{
				return attrDescription;
			}
		}




		public long Elem_UserModule 
		{
			set
			{
				elemUserModule = value;
			}
			
			get
			{
				return elemUserModule;
			}
		}



		[XmlIgnore]
		public UserModuleEntity Attr_UserModule 
		{
			set
			{
				attrUserModule = value;
				
				if (value == null) 
				{
					elemUserModule = 0;
				} 
				else 
				{
					elemUserModule = attrUserModule.ID;
				}
			}
			
			get
			{
				// With no cached module and an ID of 12, the module with ID 12 is looked up and
				// kept for later reads. An ID of 0 means no module and returns null.
				if (attrUserModule == null && elemUserModule != 0) 
				{
					attrUserModule = (UserModuleEntity)StorageManager.GetEntity(typeof(UserModuleEntity).ToString(), elemUserModule);
				}
				
				return attrUserModule;
			}
		}




		public UserModuleServiceEntity()
		{
			Init();
		}
		
		public void Init()
		{
			
			attrName = "";
			
			attrDescription = "";
			
			attrUserModule = null;
			
		}
		
		public override void Link()
		{
			
			// Reading the property triggers the lookup above; the local is discarded.
			UserModuleEntity Dummy_Attr_UserModule = Attr_UserModule;
			
			
		}
		
		public override Entity ProduceNewInstance()
		{
			return new UserModuleServiceEntity();
		}
	}
	
}
