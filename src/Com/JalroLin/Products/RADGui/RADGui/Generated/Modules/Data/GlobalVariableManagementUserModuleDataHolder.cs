/*
 * Implements IUserModuleDataHolder with empty methods; neither initializing nor loading stores any
 * data.
 */
namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Data
{
	using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
	
	public class GlobalVariableManagementUserModuleDataHolder : IUserModuleDataHolder {
		public GlobalVariableManagementUserModuleDataHolder() {
		}
		
		public void InitVolatileData() {
		}
		
		public void LoadPersistentData() {
		}
	}
}
