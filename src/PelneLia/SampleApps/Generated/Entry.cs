/*
 * Starts the application: Main builds an Entry and calls Run, and the overrides supply what the
 * GuiApplication base asks for: this assembly for resource loading, a new ApplicationDataHolder,
 * the ApplicationHandlers and the single user module.
 */
namespace PelneLia.SampleApps.Generated
{
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;  

    using PelneLia.SampleApps.User.Modules;

    using PelneLia.SampleApps.User.Events;

    using PelneLia.SampleApps.Generated.Reflection;
    using PelneLia.SampleApps.Generated.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;

    public class Entry : Com.JalroLin.Products.RADGui.RADGuiLib.Gui.GuiApplication
    {
        
        public Entry()
        {

        }
        
        protected override void InitResources()
        {
            // ThisAssembly is used only to locate this assembly, so resources are loaded from it.
            ResourceLoaderHelper.UserAssembly = typeof(ThisAssembly).Assembly;
        }
        
        protected override void InitData()
        {
            // The module and the editor form cast ApplicationDataHolder back to this concrete
            // type, so it must stay an ApplicationDataHolder.
            this.ApplicationDataHolder = new ApplicationDataHolder();
        }
        
        protected override void InitHandlers()
        {
            this.ApplicationHandlers = new ApplicationHandlers();
        }
        
        protected override void RegisterModules()
        {
            this.RegisterModule(new SampleUserModuleUserModule());
        }
        
        public static void Main(string[] args)
        {
            Entry entry = new Entry();
            entry.Run(args);
        }
    }
}
