namespace Com.JalroLin.Products.RADGui.RADGuiLib.Data
{
	/// <summary>
	/// The data holder of a user module.
	/// </summary>
	public interface IUserModuleDataHolder
	{
		/// <summary>
		/// Instructs the object to load its persistent data.
		/// </summary>
		void LoadPersistentData();

		/// <summary>
		/// Instructs the object to initialize all the volatile data
		/// </summary>
		void InitVolatileData();
	}
}
