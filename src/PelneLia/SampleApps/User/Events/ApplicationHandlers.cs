/*
 * Implements the application lifecycle callbacks explicitly, so they are reachable only through an
 * IApplicationHandlers reference; the start hook sets the main window caption, the close check
 * asks the user to confirm with a modal OK/Cancel box, and the load, init and end hooks do
 * nothing.
 */
using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using PelneLia.SampleApps.Generated.Data;


namespace PelneLia.SampleApps.User.Events
{
  public class ApplicationHandlers : IApplicationHandlers
  {

    #region IApplicationHandlers Members

    void IApplicationHandlers.OnBeforeLoadPersistentData(IDataHolder appDataHolder)
    {
    }


    void IApplicationHandlers.OnAfterLoadPersistentData(IDataHolder appDataHolder)
    {
    }


    void IApplicationHandlers.OnBeforeInitVolatileData(IDataHolder appDataHolder)
    {
    }


    void IApplicationHandlers.OnAfterInitVolatileData(IDataHolder appDataHolder)
    {
      // A direct cast, so a holder of any other type throws InvalidCastException here.
      ApplicationDataHolder dh = (ApplicationDataHolder)appDataHolder;
    }


    void IApplicationHandlers.OnApplicationStart(IDataHolder appDataHolder, AppGui gui)
    {
      gui.Text = "";
    }


    void IApplicationHandlers.OnApplicationEnd(IDataHolder appDataHolder, AppGui gui)
    {
    }


		bool IApplicationHandlers.CanCloseApp(IDataHolder appDataHolder, AppGui gui)
		{
      System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show("Close this application?", "Confirm close", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
      // Only OK allows closing; Cancel, including dismissing the box with Escape, yields false.
      return (res == DialogResult.OK);
		}

		#endregion

	}

}
