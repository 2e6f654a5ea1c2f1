/*
 * The concrete PersonManagement module adds three services. Each one shows the same modal
 * exclamation notice and returns after OK is pressed. No constructor is declared, so the implicit
 * one runs the base constructor, which creates the data holder and the menu provider.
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
	/// Summary description for PersonManagementUserModule.
	/// </summary>
	public class PersonManagementUserModule : PersonManagementUserModuleBase
	{
	  #region Module services
		
		/// <summary>
		/// Blocks the caller until the message box is closed.
		/// </summary>
		public void AddPersonService()
		{
		  MessageBox.Show("The feature your are trying to use is not implemented yet.", "Not implemented",
		                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		public void ManagePersonsService()
		{
		  MessageBox.Show("The feature your are trying to use is not implemented yet.", "Not implemented",
		                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Shows the same message as the other two services and does not touch any person data.
		/// </summary>
		public void RemovePersonService()
		{
		  MessageBox.Show("The feature your are trying to use is not implemented yet.", "Not implemented",
		                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

	  #endregion
	}
}
