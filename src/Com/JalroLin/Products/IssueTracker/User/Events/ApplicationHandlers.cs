/*
 * Template location: com.jalrolin.radgui/SystemFiles/templates/Entity/UserModules/ApplicationHandlers.cs.vm
 **/

using System.Windows.Forms;
using System.Resources;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;

using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Data;

namespace Com.JalroLin.Products.IssueTracker.User.Events
{
	/// <summary>
	/// Each interface member is implemented explicitly, so it can be called only through
	/// IApplicationHandlers; Entry.InitHandlers installs an instance of this class.
	/// </summary>
	public class ApplicationHandlers : IApplicationHandlers
	{
		public ApplicationHandlers()
		{
		}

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
			ApplicationDataHolder attr = (ApplicationDataHolder) appDataHolder;
		}

		void IApplicationHandlers.OnApplicationStart(IDataHolder appDataHolder, AppGui gui)
		{
			gui.Text = "RADGui Issue Tracker Sample " + gui.ProductVersion;
		}

		void IApplicationHandlers.OnApplicationEnd(IDataHolder appDataHolder, AppGui gui)
		{
		}

		bool IApplicationHandlers.CanCloseApp(IDataHolder appDataHolder, AppGui gui)
		{
			// OK is the default button, so Enter confirms the close.
			DialogResult result = MessageBox.Show("Close this application?", 
				"Confirm close", 
				MessageBoxButtons.OKCancel, 
				MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button1);
			
			// Only OK allows the close. Cancel, or dismissing the box with Esc, returns false and
			// keeps the application open.
			if (result == DialogResult.OK)
				return true;
			else
				return false;
		}
	}
}
