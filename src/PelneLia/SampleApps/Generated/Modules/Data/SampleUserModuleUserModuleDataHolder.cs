/*
 * Module-level data holder implementing both IUserModuleDataHolder and IDataHolder, holding a
 * single string value. SampleUserModuleUserModuleBase creates one and exposes it as DataHolder,
 * and InitVolatileData resets the value to an empty string.
 */
namespace PelneLia.SampleApps.Generated.Modules.Data
{
    using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
    using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;
    /// <summary>
    ///  Module data holder.
    /// </summary>
    public class SampleUserModuleUserModuleDataHolder : Com.JalroLin.Products.RADGui.RADGuiLib.Data.IUserModuleDataHolder, Com.JalroLin.Products.RADGui.RADGuiLib.Data.IDataHolder
    {
        
        private string attrStringField;
        
        public string AttrStringField
        {
            get
            {
                return this.attrStringField;
            }
            set
            {
                this.attrStringField = value;
            }
        }
        
        /// <summary>
        /// Until InitVolatileData runs, AttrStringField is null rather than empty.
        /// </summary>
        public SampleUserModuleUserModuleDataHolder()
        {
        }
        
        public void InitVolatileData()
        {
            this.attrStringField = "";
        }
        
        public void LoadPersistentData()
        {
        }
    }
}
