/*
 * Entry is the application's start-up class. Main builds an Entry and calls the inherited Run with
 * the command-line arguments. The overridden hooks hand the GuiApplication base what it needs: the
 * assembly to load resources from, the application data holder, the application event handlers,
 * and the six user modules to register.
 */
using Com.JalroLin.Products.RADGui.RADGuiLib;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;

namespace Com.JalroLin.Products.IssueTracker.Generated
{
	public class Entry : GuiApplication
	{
		public Entry()
		{
		}

		protected override void InitResources()
		{
			// ThisAssembly is used only through typeof, to get the assembly that holds this
			// program's generated types, which is handed to ResourceLoaderHelper.
			ResourceLoaderHelper.UserAssembly = typeof(Com.JalroLin.Products.IssueTracker.Generated.Reflection.ThisAssembly).Assembly;
		}

		protected override void InitData()
		{
			ApplicationDataHolder = new Com.JalroLin.Products.IssueTracker.Generated.Data.ApplicationDataHolder ();
		}

		protected override void InitHandlers()
		{
			ApplicationHandlers = new User.Events.ApplicationHandlers ();
		}

		protected override void RegisterModules()
		{
			RegisterModule(new Com.JalroLin.Products.IssueTracker.User.Modules.ProductManagementUserModule());
			RegisterModule(new Com.JalroLin.Products.IssueTracker.User.Modules.DeveloperManagementUserModule());
			RegisterModule(new Com.JalroLin.Products.IssueTracker.User.Modules.IssueManagementUserModule());
			RegisterModule(new Com.JalroLin.Products.IssueTracker.User.Modules.StatsManagementUserModule());
			RegisterModule(new Com.JalroLin.Products.IssueTracker.User.Modules.TestersManagementUserModule());
			RegisterModule(new Com.JalroLin.Products.IssueTracker.User.Modules.DocumentationUserModule());
		}

		public static void Main(string[] args)
		{
			Entry entry = new Entry();
			entry.Run(args);
		}
	}
}
