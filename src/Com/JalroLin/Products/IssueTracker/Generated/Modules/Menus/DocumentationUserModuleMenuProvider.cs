using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;

namespace Com.JalroLin.Products.IssueTracker.Generated.Modules.Menus
{
	/// <summary>
	/// Create, modify the behavior of a toolbar, menu bar or any user interface object.
	/// Add here the operations of this User Module.
	/// Place all custom code in this file. This file will never be regenerated.
	/// </summary>
	public class DocumentationUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		/// <summary>
		/// Holds the application data. This provider never reads it.
		/// </summary>
		private ApplicationDataHolder appDataHolder;

		public override IDataHolder ApplicationDataHolder
		{
			get
			{
				return this.appDataHolder;
			}
			set
			{
				// The cast throws if the value is not an ApplicationDataHolder.
				this.appDataHolder = (ApplicationDataHolder)value;
			}
		}

		public DocumentationUserModuleMenuProvider(IUserModuleImplementation parent) : base (parent)
		{
		}

		public override void SetupMenus(IMenuManager menuManager)
		{
			// Adds a single About item under the "&Help" submenu.
			ExtendedMenuItem ExtendedMenuItem1 = new ExtendedMenuItem("&About");
			((Menu) menuManager.GetSubMenu("&Help")).MenuItems.Add(ExtendedMenuItem1);
			ExtendedMenuItem1.Tooltip = "About this program.";
			ExtendedMenuItem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			ExtendedMenuItem1.Click += new EventHandler(ExtendedMenuItem1Handler);

		}
		
		/// <summary>
		/// The cast assumes the parent is a DocumentationUserModule, and throws otherwise.
		/// </summary>
		private void ExtendedMenuItem1Handler(object sender, EventArgs e)
		{
			((User.Modules.DocumentationUserModule)Parent).ShowAboutService();
		}
	
	}
}
