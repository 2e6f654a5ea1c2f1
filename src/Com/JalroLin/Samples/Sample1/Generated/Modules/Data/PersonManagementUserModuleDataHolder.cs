using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Samples.Sample1.Generated.Modules.Data
{
	/// <summary>
	/// Summary description for PersonManagementUserModuleDataHolder.
	/// </summary>
	public class PersonManagementUserModuleDataHolder : IUserModuleDataHolder
	{
		/// <summary>
		/// No module data yet, so both setup methods below do nothing.
		/// </summary>
		public PersonManagementUserModuleDataHolder()
		{
		}

		// Volatile data is initialized here. It should not contain any
		// persistent information. Everything related to persistens data
		// should be either loaded in LoadPersistenData, or before
		// LoadPersistenData is called thru the handlers OnBefore/OnAfter
		public void InitVolatileData()
		{
		}

		// Loads/Initializes all the persistent data
		public void LoadPersistentData()
		{
		}

	}
}
