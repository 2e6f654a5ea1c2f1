/*
 * Holds a project record: its name, description, namespace and output path, five typed child
 * collections, and a link to company info stored as a numeric ID. The constructor calls Init to
 * fill defaults. Link calls Link on every collection and then turns the company-info ID back into
 * an object. The Attr_CompanyInfo property keeps the object and its ID in step, so only the number
 * has to be stored.
 */
using System;
using System.Xml.Serialization;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities {
	[Serializable]
	public class ProjectEntity : Entity {
		
		protected string attrName;
		protected string attrDescription;
		protected string attrNameSpace;
		protected string attrOutputPath;	
		protected EntityCollection attrEntities;
		protected EntityCollection attrGlobalVariables;
		protected EntityCollection attrUserModules;
		protected EntityCollection attrEditorForms;
		protected EntityCollection attrManagerForms;
		
		/// <summary>
		/// Left out of binary serialization, so after deserialization this is null and the getter
		/// of Attr_CompanyInfo rebuilds it from elemCompanyInfo.
		/// </summary>
		[NonSerialized]
		public CompanyInfoEntity attrCompanyInfo;
		
		/// <summary>
		/// ID of the linked company info, where 0 means no link; exposed as Elem_CompanyInfo.
		/// </summary>
		protected long elemCompanyInfo;
		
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



		public string Attr_NameSpace 
		{
			set
			{
				attrNameSpace = value;
			}
			
			get
			{
				return attrNameSpace;
			}
		}



		public string Attr_OutputPath 
		{
			set
			{
				attrOutputPath = value;
			}
			
			get
			{
				return attrOutputPath;
			}
		}




		public EntityCollection Attr_Entities 
		{
			set
			{
				attrEntities = value;
			}
			
			get
			{
				return attrEntities;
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



		public EntityCollection Attr_UserModules 
		{
			set
			{
				attrUserModules = value;
			}
			
			get
			{
				return attrUserModules;
			}
		}



		public EntityCollection Attr_EditorForms 
		{
			set
			{
				attrEditorForms = value;
			}
			
			get
			{
				return attrEditorForms;
			}
		}



		public EntityCollection Attr_ManagerForms 
		{
			set
			{
				attrManagerForms = value;
			}
			
			get
			{
				return attrManagerForms;
			}
		}

		
		public long Elem_CompanyInfo 
		{
			set
			{
				elemCompanyInfo = value;
			}
			
			get
			{
				return elemCompanyInfo;
			}
		}



		[XmlIgnore]
		public CompanyInfoEntity Attr_CompanyInfo 
		{
			set
			{
				// Setting null clears the ID to 0, and setting an entity copies its ID, so the
				// reference and the ID always agree after a set.
				attrCompanyInfo = value;
				
				if (value == null) 
				{
					elemCompanyInfo = 0;
				} 
				else 
				{
					elemCompanyInfo = attrCompanyInfo.ID;
				}
			}
			
			get
			{
				// This is a lazy lookup. With no cached object and an ID of 5, the entity with ID
				// 5 is fetched from StorageManager by type name and cached, so later reads skip
				// the lookup. An ID of 0 returns null without a lookup.
				if (attrCompanyInfo == null && elemCompanyInfo != 0) 
				{
					attrCompanyInfo = (CompanyInfoEntity)StorageManager.GetEntity(typeof(CompanyInfoEntity).ToString(), elemCompanyInfo);
				}
				
				return attrCompanyInfo;
			}
		}




		public ProjectEntity()
		{
			Init();
		}
		
		public void Init()
		{
			
			attrName = "NoName";
			
			attrDescription = "Enter description";
			
			attrNameSpace = "Com.MyNamespace";
			
			attrOutputPath = "src";
			
			// Each collection is created with the full type name of the entity kind it holds.
			attrEntities = new EntityCollection(typeof(EntityEntity).ToString());
			
			attrGlobalVariables = new EntityCollection(typeof(GlobalVariableEntity).ToString());
			
			attrUserModules = new EntityCollection(typeof(UserModuleEntity).ToString());
			
			attrEditorForms = new EntityCollection(typeof(EntityEditorFormEntity).ToString());
			
			attrManagerForms = new EntityCollection(typeof(EntityManagerFormEntity).ToString());
			
			attrCompanyInfo = null;
			
		}
		
		public override void Link()
		{
			attrEntities.Link();
			
			attrGlobalVariables.Link();
			
			attrUserModules.Link();
			
			attrEditorForms.Link();
			
			attrManagerForms.Link();
			
			
			// The read is the point of this line, because it forces the stored ID to be resolved
			// into the cached reference; the local itself is never used.
			CompanyInfoEntity Dummy_Attr_CompanyInfo = Attr_CompanyInfo;
			
			
		}
		
		/// <summary>
		/// Returns a fresh instance with Init defaults, not a copy of this project's data.
		/// </summary>
		public override Entity ProduceNewInstance()
		{
			return new ProjectEntity();
		}
	}
	
}
