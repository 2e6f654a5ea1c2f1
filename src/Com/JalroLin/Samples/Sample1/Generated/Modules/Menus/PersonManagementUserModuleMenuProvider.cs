using System;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Samples.Sample1.Generated.Data;
using Com.JalroLin.Samples.Sample1.Generated.Entities;
using Com.JalroLin.Samples.Sample1.Generated.Gui.Forms;

namespace Com.JalroLin.Samples.Sample1.Generated.Modules.Menus
{
	/// <summary>
	/// Summary description for PersonManagementUserModuleMenuProvider.
	/// </summary>
	public class PersonManagementUserModuleMenuProvider : UserModuleMenuProviderBase
  {
		#region Constrctors

	  public PersonManagementUserModuleMenuProvider(IUserModuleImplementation parent) : base(parent)
		{
		}

		#endregion

		#region Properties

	  protected ApplicationDataHolder appDataHolder;
    public override IDataHolder ApplicationDataHolder
    {
      get {return appDataHolder;}
      // The cast throws InvalidCastException if a data holder of another type is assigned; null
      // passes through.
      set {appDataHolder = (ApplicationDataHolder)value;}
    }

		#endregion

		#region Methods

    // Setup all the menus
    public override void SetupMenus(IMenuManager menuManager)
    {
      ExtendedMenuItem mi1 = new ExtendedMenuItem("&Add person");
      ((Menu)menuManager.GetSubMenu("&Persons")).MenuItems.Add(mi1);
      mi1.Tooltip = "Add a person to the person list";
    	mi1.StatusBarPanel = Gui.StatusBarMessagePanel;
      mi1.Click += new EventHandler(this.ExtendedMenuItem1Handler);
    }

  	// Event handlers for menu activation

  	/// <summary>
  	/// This menu activates the manager form. From this form the user can add, 
  	/// remove and edit the contact items shown.
  	/// </summary>
  	protected void ExtendedMenuItem1Handler(Object sender, EventArgs e)
  	{
  	  // Each click builds a new manager form and a new editor form, so no state carries over
  	  // between openings.
  	  PersonManagerEntityManagerForm frm = new PersonManagerEntityManagerForm(Parent.Gui, typeof(PersonEntity));
	    frm.ParentEntity = null; // No parent entity means top level
	    // The form works on the shared collection itself, so edits show in the application data
	    // holder. This needs the data holder to be assigned and InitVolatileData to have run, or
	    // AttrPersons is null.
	    frm.Collection = appDataHolder.AttrPersons;
	    frm.EditorForm = new PersonDetailsEntityEditorForm(Parent.Gui);
  	  frm.Execute(false);
  	}

		#endregion
  }
}
