/*
 * Adds the module's menu entry. SetupMenus places a Manage item under the Entities submenu, and a
 * click opens a manager form over the application's global entity list, with an editor form for
 * single entities. The data holder it needs arrives through ApplicationDataHolder, which the
 * module base forwards when its own is set.
 */
namespace PelneLia.SampleApps.Generated.Modules.Menus
{
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
    
    using PelneLia.SampleApps.Generated.Data;
    
    using PelneLia.SampleApps.Generated.Gui.Forms;
    public class SampleUserModuleUserModuleMenuProvider : Com.JalroLin.Products.RADGui.RADGuiLib.Modules.UserModuleMenuProviderBase
    {
        
        private PelneLia.SampleApps.Generated.Data.ApplicationDataHolder appDataHolder;
        
        public override Com.JalroLin.Products.RADGui.RADGuiLib.Data.IDataHolder ApplicationDataHolder
        {
            get
            {
                return this.appDataHolder;
            }
            set
            {
                // The cast requires the concrete ApplicationDataHolder. Any other IDataHolder
                // throws InvalidCastException, and null is stored as null.
                this.appDataHolder = ((PelneLia.SampleApps.Generated.Data.ApplicationDataHolder)(value));
            }
        }
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="parent"></param>
        public SampleUserModuleUserModuleMenuProvider(Com.JalroLin.Products.RADGui.RADGuiLib.Modules.IUserModuleImplementation parent) : 
                base(parent)
        {
        }
        
        public override void SetupMenus(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus.IMenuManager menuManager)
        {
            // GetSubMenu's result is cast to a WinForms Menu so the item can be added to its
            // MenuItems.
            ExtendedMenuItem newItem = new ExtendedMenuItem("&Manage");
            ((System.Windows.Forms.Menu)(menuManager.GetSubMenu("&Entities"))).MenuItems.Add(newItem);
            newItem.Tooltip = "Manage the global list of sample entities";
            newItem.StatusBarPanel = this.Gui.StatusBarMessagePanel;
            // Each click runs the handler below, which builds a new form every time.
            newItem.Click += new System.EventHandler(this.ExtendedMenuItem1Handler);
        }
        
        private void ExtendedMenuItem1Handler(object sender, System.EventArgs e)
        {
            // appDataHolder must be set before a click, since its global collection is read here.
            // ParentEntity is null for this list, whereas the editor form's nested manager gives
            // its editor the entity being edited.
            PelneLia.SampleApps.Generated.Gui.Forms.SampleManagerFormEntityManagerForm formInstance = new PelneLia.SampleApps.Generated.Gui.Forms.SampleManagerFormEntityManagerForm(this.Parent.Gui, typeof(PelneLia.SampleApps.Generated.Entities.SampleEntityEntity));
            formInstance.ParentEntity = null;
            formInstance.Collection = this.appDataHolder.AttrEntityCollectionGlobalVariable;
            formInstance.EditorForm = new PelneLia.SampleApps.Generated.Gui.Forms.SampleEditorFormEntityEditorForm(this.Parent.Gui);
            formInstance.Execute(false);
        }
    }
}
