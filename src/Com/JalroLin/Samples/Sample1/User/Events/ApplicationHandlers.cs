using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;

namespace Com.JalroLin.Samples.Sample1.User.Events
{
	/// <summary>
	/// Summery description for AppHandlers.
	/// </summary>
	public class ApplicationHandlers : IApplicationHandlers
	{
		public ApplicationHandlers()
		{
		}

	  #region IApplicationHandlers Members

	  void IApplicationHandlers.OnBeforeLoadPersistentData(IDataHolder appDataHolder)
	  {
			// Not used. For example, placement of data holders.
	  }

	  void IApplicationHandlers.OnAfterLoadPersistentData(IDataHolder appDataHolder)
	  {
			// Not used. For example, placement of data holders.
	  }

	  void IApplicationHandlers.OnBeforeInitVolatileData(IDataHolder appDataHolder)
	  {
			// Not used. For example, placement of data holders.
	  }

	  void IApplicationHandlers.OnAfterInitVolatileData(IDataHolder appDataHolder)
	  {
			// Not used. For example, placement of data holders.
	  }

	  void IApplicationHandlers.OnApplicationStart(IDataHolder appDataHolder, AppGui gui)
	  {
			// Not used. Almost never though.
	  }

	  void IApplicationHandlers.OnApplicationEnd(IDataHolder appDataHolder, AppGui gui)
	  {
			// Not used. For example, saving stuff when the application exits.
	  }

	  /// <summary>
	  /// Answering Cancel or closing the box returns false and keeps the application open; only OK
	  /// lets it close.
	  /// </summary>
	  bool IApplicationHandlers.CanCloseApp(IDataHolder appDataHolder, AppGui gui)
	  {
			// Return false if the application can't close
		  DialogResult result = 
		  	MessageBox.Show("Close this application?",
		  									"Confirm close", MessageBoxButtons.OKCancel, 
		  									MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
	  	return result == DialogResult.OK;
	  }
	  #endregion

	}
}
