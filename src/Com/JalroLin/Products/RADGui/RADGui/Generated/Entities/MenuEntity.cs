/*
 * A menu item with caption, description, tooltip and top-menu text. It also holds two lazily
 * loaded references, a target manager form and a target UserModuleServiceEntity, plus a collection
 * of MenuEntity sub-menus, so menus can nest. Each reference is saved as a long id and its object
 * is fetched from StorageManager on first read. Link reads both references to load them and then
 * calls Link on the sub-menu collection.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Entities
{
    [Serializable]
    public class MenuEntity : Entity
    {
		
		/// <summary>
		/// Returns the caption, which Init sets to an empty string.
		/// </summary>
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

        protected string attrDescription;

        public string Attr_Description
		{
            get { return attrDescription; }
            set { attrDescription = value; }
        }

        protected string attrToolTip;

        public string Attr_ToolTip
		{
            get { return attrToolTip; }
            set { attrToolTip = value; }
        }

        protected string attrTopMenu;

        public string Attr_TopMenu
		{
            get { return attrTopMenu; }
            set { attrTopMenu = value; }
        }

        [NonSerialized]protected EntityManagerFormEntity attrTargetForm;

        protected long elemTargetForm;

        /// <summary>
        /// 0 means the item opens no form; setting this id directly does not replace an object
        /// already cached in attrTargetForm.
        /// </summary>
        public long Elem_TargetForm

		{
			get { return elemTargetForm; }
			set {elemTargetForm= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  EntityManagerFormEntity Attr_TargetForm
		{
			get
			{
				if(attrTargetForm==null && elemTargetForm!=0)
				{
					// For example, elemTargetForm 3 with nothing cached loads
					// EntityManagerFormEntity 3 and keeps it for later reads.
					attrTargetForm= (EntityManagerFormEntity) StorageManager.GetEntity(typeof(EntityManagerFormEntity).ToString(),elemTargetForm); 
	
				}

               return attrTargetForm;
            }
            set {   attrTargetForm= value;
 
				if(value==null)
				{
					elemTargetForm=0;
				}else{
					elemTargetForm= attrTargetForm.ID;
				}
			
			}
        }

        [NonSerialized]protected UserModuleServiceEntity attrTargetService;

        protected long elemTargetService;

        public long Elem_TargetService

		{
			get { return elemTargetService; }
			set {elemTargetService= value;}
		}

		[System.Xml.Serialization.XmlIgnore]
        public  UserModuleServiceEntity Attr_TargetService
		{
			get
			{
				if(attrTargetService==null && elemTargetService!=0)
				{
					attrTargetService= (UserModuleServiceEntity) StorageManager.GetEntity(typeof(UserModuleServiceEntity).ToString(),elemTargetService); 
	
				}

               return attrTargetService;
            }
            // Null stores id 0; otherwise the service's ID is copied at the moment it is assigned.
            set {   attrTargetService= value;
 
				if(value==null)
				{
					elemTargetService=0;
				}else{
					elemTargetService= attrTargetService.ID;
				}
			
			}
        }

        /// <summary>
        /// Items have the type MenuEntity itself, so each sub-menu can hold sub-menus of its own.
        /// </summary>
        protected EntityCollection attrSubMenus;

        public EntityCollection Attr_SubMenus
		{
            get { return attrSubMenus; }
            set { attrSubMenus = value; }
        }

	
		public MenuEntity()
		{
			Init();
		}
		public  void Init()
		{
			         attrCaption="";
         attrDescription="";
         attrToolTip="";
         attrTopMenu="";
         attrTargetForm = null;
         attrTargetService = null;
         attrSubMenus = new EntityCollection("Com.JalroLin.Products.RADGui.RADGui.Generated.Entities.MenuEntity");
		}

		public override void Link()
		{
			// The empty ifs only trigger the lazy loads before Link moves on to the sub-menus.
			if( Attr_TargetForm!=null){}
			if( Attr_TargetService!=null){}
			attrSubMenus.Link();
			
		}
		public override Entity ProduceNewInstance()
		{
			return  new MenuEntity();
		}
	}
}
