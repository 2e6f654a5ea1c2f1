/*
 * Base for the "PersonManagement" user module. It creates the module's data holder and a menu
 * provider tied to this module. Its ApplicationDataHolder setter passes the holder on to that
 * provider. The provider's "Add person" handler reads AttrPersons from the holder it was given, so
 * the holder must be set before that item is clicked, or the handler fails with a null reference.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Samples.Sample1.Generated.Data;
using Com.JalroLin.Samples.Sample1.Generated.Gui.Forms;
using Com.JalroLin.Samples.Sample1.Generated.Modules.Data;
using Com.JalroLin.Samples.Sample1.Generated.Modules.Menus;
// Using generated gui elements
// Using user module data
// Using user module menus

namespace Com.JalroLin.Samples.Sample1.Generated.Modules
{
	/// <summary>
	/// Summary description for PersonManagementUserModuleBase.
	/// </summary>
	public class PersonManagementUserModuleBase : UserModuleImplementationBase
	{
	  #region Constructors

		public PersonManagementUserModuleBase()
		{
		  dataHolder = new PersonManagementUserModuleDataHolder();
		  // Passing this lets the provider use Parent.Gui when it opens the person forms.
		  menuProvider = new PersonManagementUserModuleMenuProvider(this);
		}

		#endregion

	  #region Properties
	  
    public override string ID
    {
      // The fixed text this module reports as its ID.
      get {return "PersonManagement";}
    }
    
    protected ApplicationDataHolder appDataHolder;
    public override IDataHolder ApplicationDataHolder
    {
      get {return appDataHolder;}
      set
      {
        appDataHolder = (ApplicationDataHolder)value;
        // The provider gets the value as passed and makes its own ApplicationDataHolder cast.
        menuProvider.ApplicationDataHolder = value;
      }
    }

    protected PersonManagementUserModuleMenuProvider menuProvider;
    public override IUserModuleMenuProvider MenuProvider
    {
      get {return menuProvider;}
    }

    protected PersonManagementUserModuleDataHolder dataHolder;
    public override IUserModuleDataHolder DataHolder
    {
      get {return dataHolder;}
    }
    
	  #endregion

		#region Methods

    public override void SetupMenus(IMenuManager menuManager)
    {
      // The "&Persons" submenu entries come entirely from the provider.
      menuProvider.SetupMenus(menuManager);
    }

    public override void Setup()
    {
    }

		#endregion
	}
}
