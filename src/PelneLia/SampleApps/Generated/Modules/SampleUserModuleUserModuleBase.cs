/*
 * Base for the sample user module. It owns the module's data holder and menu provider, reports the
 * fixed ID "SampleUserModule", forwards menu setup to the provider and passes the application data
 * holder on to it. Concrete modules derive from it and must implement SampleServiceService.
 */
namespace PelneLia.SampleApps.Generated.Modules
{
    using System.Windows.Forms;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
    
    using PelneLia.SampleApps.Generated.Data;
    
    using PelneLia.SampleApps.Generated.Modules.Data;
    
    using PelneLia.SampleApps.Generated.Modules.Menus;
    /// <summary>
    /// Module implementation interface.
    /// </summary>
    public abstract class SampleUserModuleUserModuleBase : Com.JalroLin.Products.RADGui.RADGuiLib.Modules.UserModuleImplementationBase
    {
        
        private PelneLia.SampleApps.Generated.Data.ApplicationDataHolder appDataHolder;
        
        private PelneLia.SampleApps.Generated.Modules.Data.SampleUserModuleUserModuleDataHolder dataHolder;
        
        private PelneLia.SampleApps.Generated.Modules.Menus.SampleUserModuleUserModuleMenuProvider menuProvider;
        
        public override string ID
        {
            get
            {
                return "SampleUserModule";
            }
        }
        
        public override Com.JalroLin.Products.RADGui.RADGuiLib.Data.IDataHolder ApplicationDataHolder
        {
            get
            {
                return this.appDataHolder;
            }
            set
            {
                // The value is stored and also handed to the menu provider, so the Manage menu's
                // handler can reach the global entity list. The cast requires the concrete
                // ApplicationDataHolder.
                this.appDataHolder = ((PelneLia.SampleApps.Generated.Data.ApplicationDataHolder)(value));
                this.menuProvider.ApplicationDataHolder = value;
            }
        }
        
        public override Com.JalroLin.Products.RADGui.RADGuiLib.Modules.IUserModuleMenuProvider MenuProvider
        {
            get
            {
                return this.menuProvider;
            }
        }
        
        public override Com.JalroLin.Products.RADGui.RADGuiLib.Data.IUserModuleDataHolder DataHolder
        {
            get
            {
                return this.dataHolder;
            }
        }
        
        public SampleUserModuleUserModuleBase()
        {
            // Both helpers are created here, before any ApplicationDataHolder assignment can run,
            // so the setter above always forwards to a non-null menu provider. The provider
            // receives this module as its parent and later uses its Gui.
            this.dataHolder = new PelneLia.SampleApps.Generated.Modules.Data.SampleUserModuleUserModuleDataHolder();
            this.menuProvider = new PelneLia.SampleApps.Generated.Modules.Menus.SampleUserModuleUserModuleMenuProvider(this);
        }
        
        public override void SetupMenus(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus.IMenuManager menuManager)
        {
            this.menuProvider.SetupMenus(menuManager);
        }
        
        public abstract void SampleServiceService();
    }
}
