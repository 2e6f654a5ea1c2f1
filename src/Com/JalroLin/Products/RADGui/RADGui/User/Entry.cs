using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;

using Com.JalroLin.Products.RADGui.RADGui.Generated.Reflection;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Data;

using Com.JalroLin.Products.RADGui.RADGui.User.Events;
using Com.JalroLin.Products.RADGui.RADGui.User.Modules;

namespace Com.JalroLin.Products.RADGui.RADGui.User
{
	/// <summary>Application entry class</summary>
	public class Entry : GuiApplication
	{
		/// <summary>Empty constructor.</summary>
		public Entry()
		{
		}

		/// <summary>Setup the resource loader helper for the user assembly, default this to the ThisAssembly class.</summary>
		protected override void InitResources()
		{
			// Resources are looked up in the assembly that contains ThisAssembly, which is this
			// program's own assembly.
			ResourceLoaderHelper.UserAssembly = typeof( ThisAssembly ).Assembly;
		}

		/// <summary>Setup the data for this software, sets the ApplicationDataHolder here.</summary>
		protected override void InitData()
		{
			// One ApplicationDataHolder instance is created for the whole application; the
			// modules' setters cast to this exact type.
			this.ApplicationDataHolder = new ApplicationDataHolder();
		}
		
		/// <summary>Setup the handlers for this software, sets the ApplicationHandlers here.</summary>
		protected override void InitHandlers()
		{
			// Sets the ApplicationHandlers used by the application.
			this.ApplicationHandlers = new ApplicationHandlers();
		}

		/// <summary>Setup user modules in this method. To setup modules call RegisterModule.</summary>
		protected override void RegisterModules()
		{
			// Modules are registered in this order; if menus are built in registration order, the
			// project menus come before the others.
			RegisterModule(new ProjectManagementUserModule());
			RegisterModule(new EntityManagementUserModule());
			RegisterModule(new GlobalVariableManagementUserModule());
			RegisterModule(new FormManagementUserModule());
			RegisterModule(new UserModuleManagementUserModule());
			// The About module is registered last.
			RegisterModule(new AboutSoftwareUserModule());
		}
		
		/// <summary>Application Entry point for entry class</summary>
		/// <param name="args">Arguments passed from the command line.</param>
		public static void Main(string[] args)
		{
			// Run receives the raw command-line arguments.
			Entry entry = new Entry();
			entry.Run(args);
		}
	}
}
