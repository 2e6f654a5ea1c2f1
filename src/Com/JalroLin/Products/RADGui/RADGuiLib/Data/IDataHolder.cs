namespace Com.JalroLin.Products.RADGui.RADGuiLib.Data
{
	/// <summary>
	/// An object that holds persistent and volatile data.
	/// </summary>
	public interface IDataHolder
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
