/*
 * Base for the "DummyModule" user module. The constructor creates the module's data holder and a
 * menu provider tied to this module, and the properties expose both through the library's
 * interfaces. Setting ApplicationDataHolder keeps a typed copy of the reference and forwards the
 * value to the menu provider. SetupMenus hands all menu building to that provider.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Samples.Sample1.Generated.Data;
using Com.JalroLin.Samples.Sample1.Generated.Modules.Data;
using Com.JalroLin.Samples.Sample1.Generated.Modules.Menus;
// Using generated gui elements
// Using user module data
// Using user module menus

namespace Com.JalroLin.Samples.Sample1.Generated.Modules
{
	/// <summary>
	/// Summary description for DummyModuleUserModuleBase.
	/// </summary>
	public class DummyModuleUserModuleBase : UserModuleImplementationBase
	{
	  #region Constructors

		public DummyModuleUserModuleBase()
		{
		  dataHolder = new DummyModuleUserModuleDataHolder();
		  // Passing this lets the provider's click handlers reach this module through Parent.
		  menuProvider = new DummyModuleUserModuleMenuProvider(this);
		}

		#endregion

	  #region Properties
	  
    public override string ID
    {
      get {return "DummyModule";}
    }
    
    protected ApplicationDataHolder appDataHolder;
    public override IDataHolder ApplicationDataHolder
    {
      get {return appDataHolder;}
      set
      {
        // A non-null value of any other IDataHolder type throws InvalidCastException here, before
        // the provider is updated.
        appDataHolder = (ApplicationDataHolder)value;
        menuProvider.ApplicationDataHolder = value;
      }
    }

    protected DummyModuleUserModuleMenuProvider menuProvider;
    public override IUserModuleMenuProvider MenuProvider
    {
      get {return menuProvider;}
    }

    protected DummyModuleUserModuleDataHolder dataHolder;
    public override IUserModuleDataHolder DataHolder
    {
      get {return dataHolder;}
    }
    
	  #endregion

		#region Methods

    public override void SetupMenus(IMenuManager menuManager)
    {
      menuProvider.SetupMenus(menuManager);
    }

    /// <summary>
    /// Nothing to prepare for this module.
    /// </summary>
    public override void Setup()
    {
    }

		#endregion
	}
}
