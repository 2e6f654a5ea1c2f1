using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events
{
	/// <summary>
	/// Provides a blueprint for classes to use to hook onto events in the application's lifetime
	/// </summary>
	public interface IApplicationHandlers
	{
		/// <summary>
		/// Invoked before the data is loaded from persistence backend from application start
		/// </summary>
		/// <param name="dataHolder">Reference to the application data holder</param>
		void OnBeforeLoadPersistentData( IDataHolder dataHolder );

		/// <summary>
		/// Invoked after the data is loaded from application start
		/// </summary>
		/// <param name="dataHolder">Reference to the application data holder</param>
		void OnAfterLoadPersistentData( IDataHolder dataHolder );

		/// <summary>
		/// Invoked before volatile data is initialised from application start
		/// </summary>
		/// <param name="appDataHolder">Reference to the application's data holder</param>
		void OnBeforeInitVolatileData( IDataHolder appDataHolder );

		/// <summary>
		/// Invoked after volatile data is initialised from application start
		/// </summary>
		/// <param name="appDataHolder">Reference to the application's data holder</param>
		void OnAfterInitVolatileData( IDataHolder appDataHolder );

		/// <summary>
		/// Invoked when the application is started
		/// </summary>
		/// <param name="appDataHolder">Reference to the application data holder</param>
		/// <param name="gui">Reference to the GUI of the application</param>
		void OnApplicationStart( IDataHolder appDataHolder, AppGui gui );

		/// <summary>
		/// Invoked when the application is closing
		/// </summary>
		/// <param name="appDataHolder">Reference to the application data holder</param>
		/// <param name="gui">Reference to the GUI of the application</param>
		void OnApplicationEnd( IDataHolder appDataHolder, AppGui gui );

		/// <summary>
		/// Determines whether the application can be closed
		/// </summary>
		/// <param name="appDataHolder">Reference to the application data holder</param>
		/// <param name="gui">Reference to the GUI of the application</param>
		/// <returns>True to allow close application, otherwise False</returns>
		bool CanCloseApp( IDataHolder appDataHolder, AppGui gui );
	}
}
