/*
 * The concrete DummyModule adds the two services that its menu provider calls when an item is
 * clicked. Each service shows a modal exclamation message box with a single OK button and returns
 * once it is dismissed.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Samples.Sample1.Generated.Modules;
using Com.JalroLin.Samples.Sample1.Generated.Data;

namespace Com.JalroLin.Samples.Sample1.User.Modules
{
	/// <summary>
	/// Summary description for DummyModuleUserModule.
	/// </summary>
	public class DummyModuleUserModule : DummyModuleUserModuleBase
	{
		public DummyModuleUserModule()
		{
		}

	  #region Module services
		
		/// <summary>
		/// Called from ExtendedMenuItem1Handler when "&amp;Dummy#1" is clicked.
		/// </summary>
		public void DummyService1Service()
		{
		  MessageBox.Show("The feature your are trying to use is not implemented yet.", "Not implemented",
		                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Called from ExtendedMenuItem2Handler when "Dummy #2" is clicked.
		/// </summary>
		public void DummyService2Service()
		{
		  MessageBox.Show("The feature your are trying to use is not implemented yet.", "Not implemented",
		                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

	  #endregion
	}
}
