using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
using Com.JalroLin.Samples.Sample1.Generated.Reflection;
using Com.JalroLin.Samples.Sample1.Generated.Data;
using Com.JalroLin.Samples.Sample1.User.Events;
using Com.JalroLin.Samples.Sample1.User.Modules;

namespace Com.JalroLin.Samples.Sample1.User
{
/// <summary>
/// Implements the main entry for a .NET Gui program.
/// </summary>
/// <remarks>
/// This is the main entry for a .NET Gui program. It take care of creating the application
/// and the main window. This class has to be extended to be useful. 
/// <P>
/// Overide the following methods for your own needs: 
/// <li>InitResources()
/// <li>InitData()
/// <li>InitHandlers()
/// <li>RegisterModules() (must call base function to install built-in user modules)
/// </remarks>
public class Entry : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.GuiApplication
{
	public Entry()
	{
	}

	/// <summary>
	/// The method InitResources needs to be overridden in the contcrete implementation in 
	/// order for RAD Gui to work. The methods initializes the global resource handler.	
	/// <remarks>
	protected override void InitResources()
	{
		// Resources are resolved from the assembly that holds ThisAssembly, which ties resource
		// loading to the Generated.Reflection namespace.
		ResourceLoaderHelper.UserAssembly = typeof(ThisAssembly).Assembly;
	}

	/// <summary>
	/// The method creates an instance of the uer descendant (built-in) class. The user
	/// descendant should be modified to fit the needs of the application.
	/// </summary>
	protected override void InitData()
	{
	  // Only the instance is made here; the person collection appears once InitVolatileData is
	  // called on it.
	  ApplicationDataHolder = new ApplicationDataHolder();
	}
	
	/// <summary>
	/// The method creates an instance of the uer descendant (built-in) class. The user
	/// esdcendant should be modified to fit the needs of the application.
	/// </summary>
	protected override void InitHandlers()
	{
	  // These handlers supply the close confirmation and the load and init hooks.
	  ApplicationHandlers = new ApplicationHandlers();
	}

	/// <summary>	
	/// This method registers all the application modules. One module is installed
	/// per available business unit. Therefore, the natural thing to be done here 
	/// would be to call the method RegisterModule for all the modules.
	/// </summary>	
	protected override void RegisterModules()
	{
	  // Modules are registered in this order, which may decide the order of their menus; each
	  // module ID must be unique.
	  base.RegisterModule(new DummyModuleUserModule());
	  base.RegisterModule(new PersonManagementUserModule());
	}

	
	/// <summary>
	/// The main entry for the application.
	/// </summary>
	public static void Main(string[] args)
	{
		Entry App = new Entry();
		// Run takes over from here and calls the overridden Init and Register methods.
		App.Run(args);
	}
}
}
