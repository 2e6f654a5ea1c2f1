/*
 * Adds two items to the "&Dummy" submenu. Each click is routed to a service on the parent module.
 * The handlers cast Parent to DummyModuleUserModule, so a click throws InvalidCastException if the
 * provider was built with any other parent.
 */
using System;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Samples.Sample1.Generated.Data;
using Com.JalroLin.Samples.Sample1.User.Modules;

namespace Com.JalroLin.Samples.Sample1.Generated.Modules.Menus
{
	/// <summary>
	/// Summary description for DummyModuleUserModuleMenuProvider.
	/// </summary>
	public class DummyModuleUserModuleMenuProvider : UserModuleMenuProviderBase
  {
		#region Constrctors

	  /// <summary>
	  /// The base keeps parent, which the handlers read back as Parent.
	  /// </summary>
	  public DummyModuleUserModuleMenuProvider(IUserModuleImplementation parent) : base(parent)
		{
		}

		#endregion

		#region Properties

	  protected ApplicationDataHolder appDataHolder;
    public override IDataHolder ApplicationDataHolder
    {
      get {return appDataHolder;}
      // Only an ApplicationDataHolder, or null, passes this cast.
      set {appDataHolder = (ApplicationDataHolder)value;}
    }

		#endregion

		#region Methods

    // Setup all the menus
    public override void SetupMenus(IMenuManager menuManager)
    {
      // In Windows Forms menu text the "&" makes the next letter the access key, so this item
      // answers to D.
      ExtendedMenuItem mi1 = new ExtendedMenuItem("&Dummy#1");
      ((Menu)menuManager.GetSubMenu("&Dummy")).MenuItems.Add(mi1);
      mi1.Tooltip = "This is a dummy menu";
    	// Points the item at the GUI's status bar message panel.
    	mi1.StatusBarPanel = Gui.StatusBarMessagePanel;
      mi1.Click += new EventHandler(this.ExtendedMenuItem1Handler);

      ExtendedMenuItem mi2 = new ExtendedMenuItem("Dummy #2");
      // Dummy #2 is added beside Dummy #1, so each item runs its own service.
      ((Menu)menuManager.GetSubMenu("&Dummy")).MenuItems.Add(mi2);
      mi2.Tooltip = "This is a dummy menu";
    	mi2.StatusBarPanel = Gui.StatusBarMessagePanel;
      mi2.Click += new EventHandler(this.ExtendedMenuItem2Handler);
    }

  	// Event handlers for menu activation
  	protected void ExtendedMenuItem1Handler(Object sender, EventArgs e)
  	{
	    ((DummyModuleUserModule)Parent).DummyService1Service();
  	}
  	/// <summary>
  	/// Runs the parent's second service, the counterpart of ExtendedMenuItem1Handler.
  	/// </summary>
  	protected void ExtendedMenuItem2Handler(Object sender, EventArgs e)
  	{
	    ((DummyModuleUserModule)Parent).DummyService2Service();
  	}

		#endregion
  }
}
