using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.IssueTracker.Generated.Modules.Data
{
	/// <summary>
	///	Description: This class provides storage for data of the current running session
	///	for this User Module.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>
	public class ProductManagementUserModuleDataHolder : IUserModuleDataHolder
	{
		/// <summary>
		/// This module keeps no session data, so every member has an empty body.
		/// </summary>
		public ProductManagementUserModuleDataHolder()
		{
		}

		public void InitVolatileData()
		{
		}

		public void LoadPersistentData()
		{
		}
	}
}
