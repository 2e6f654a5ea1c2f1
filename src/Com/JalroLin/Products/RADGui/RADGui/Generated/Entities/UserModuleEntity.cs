/*
 * Holds a user module record: a name and description plus collections of services, global
 * variables and menus. The constructor runs Init, which sets empty strings and creates each
 * collection keyed by the full type name of its element kind. Link passes the Link call on to all
 * three collections in turn.
 */
using System;
using System.Xml.Serialization;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities {
	[Serializable]
	public class UserModuleEntity : Entity {
		
		protected string attrName;
		protected string attrDescription;	
		protected EntityCollection attrServices;
		protected EntityCollection attrGlobalVariables;
		protected EntityCollection attrMenus;
		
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




		public EntityCollection Attr_Services 
		{
			set
			{
				attrServices = value;
			}
			
			get
			{
				return attrServices;
			}
		}



		public EntityCollection Attr_GlobalVariables 
		{
			set
			{
				attrGlobalVariables = value;
			}
			
			get
			{
				return attrGlobalVariables;
			}
		}



		public EntityCollection Attr_Menus 
		{
			set
			{
				attrMenus = value;
			}
			
			get
			{
				return attrMenus;
			}
		}




		public UserModuleEntity()
		{
			Init();
		}
		
		public void Init()
		{
			
			attrName = "";
			
			attrDescription = "";
			
			attrServices = new EntityCollection(typeof(UserModuleServiceEntity).ToString());
			
			attrGlobalVariables = new EntityCollection(typeof(GlobalVariableEntity).ToString());
			
			attrMenus = new EntityCollection(typeof(MenuEntity).ToString());
			
		}
		
		/// <summary>
		/// This entity has no ID-backed reference of its own to resolve, so linking only reaches
		/// the three collections.
		/// </summary>
		public override void Link()
		{
			attrServices.Link();
			
			attrGlobalVariables.Link();
			
			attrMenus.Link();
			
		}
		
		/// <summary>
		/// Gives a new module with Init defaults, not a copy of this one.
		/// </summary>
		public override Entity ProduceNewInstance()
		{
			return new UserModuleEntity();
		}
	}
	
}
