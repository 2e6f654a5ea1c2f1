using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;
using Com.JalroLin.Products.RADGui.RADGui.User;
using Com.JalroLin.Products.RADGui.RADGui.User.Modules;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Modules.Menus
{
	/// <summary>Base class for ProjectManagementUserModuleMenuProvider, provides code generated base class for menu providers</summary>
	public class ProjectManagementUserModuleMenuProvider : UserModuleMenuProviderBase
	{
		/// <summary>ApplicationDataHolder for the ApplicationDataHolder.</summary>
		protected ApplicationDataHolder appDataHolder;

		/// <summary>Gets or sets the ApplicationDataHolder.</summary>
		/// <value>ApplicationDataHolder.</value>
		public override IDataHolder ApplicationDataHolder
		{
			// Returns the field as stored; before the setter runs this is null.
			get { return appDataHolder; }
			// The cast throws InvalidCastException for any IDataHolder that is not an
			// ApplicationDataHolder, so only that type may be assigned here.
			set { appDataHolder = (ApplicationDataHolder)value; }
		}

		/// <summary>Initializes a new instance of the ProjectManagementUserModuleMenuProvider class.</summary>
		/// <param name="parent">The parent UserModuleImplementation.</param>
		public ProjectManagementUserModuleMenuProvider(IUserModuleImplementation parent) : base (parent)
		{
		}

		/// <summary>Adds menus ot the IMenuManager for this menu provider</summary>
		/// <param name="menuManager">MenuManager to add menus to.</param>
		public override void SetupMenus(IMenuManager menuManager)
		{
			// Items are appended in call order, so the sequence of Add calls here sets the order
			// shown in the File and Project menus.
			ExtendedMenuItem menuItem1 = new ExtendedMenuItem("&New Project");
			menuItem1.Tooltip = "Create a new project";
			// The tooltip is shown through the GUI's shared status bar panel rather than a panel
			// owned by this provider.
			menuItem1.StatusBarPanel = Gui.StatusBarMessagePanel;
			// Ctrl+N, Ctrl+O and Ctrl+S go to File items; a shortcut reused by another module's
			// menu would collide with these.
			menuItem1.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&File")).MenuItems.Add(menuItem1);
			// In this block the handler is attached after the item is added to the menu; the
			// Project items attach it before. Either order works because no click can occur during
			// setup.
			menuItem1.Click += new EventHandler(MenuItem1Handler);
			ExtendedMenuItem menuItem2 = new ExtendedMenuItem("&Open Project");
			menuItem2.Tooltip = "Open an existing project";
			menuItem2.StatusBarPanel = Gui.StatusBarMessagePanel;
			menuItem2.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&File")).MenuItems.Add(menuItem2);
			menuItem2.Click += new EventHandler(MenuItem2Handler);
			ExtendedMenuItem menuItem3 = new ExtendedMenuItem("&Save Project");
			menuItem3.Tooltip = "Save the current project";
			menuItem3.StatusBarPanel = Gui.StatusBarMessagePanel;
			menuItem3.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&File")).MenuItems.Add(menuItem3);
			menuItem3.Click += new EventHandler(MenuItem3Handler);
			// The menuItem numbers do not follow menu position: the guide (8) comes first in
			// Project, then validate (7), then generate (4).
			ExtendedMenuItem menuItem8 = new ExtendedMenuItem("Project &Guide");
			menuItem8.Tooltip = "Run the project guide";
			menuItem8.StatusBarPanel = Gui.StatusBarMessagePanel;
			// F4 is a plain function key with no modifier, unlike the other shortcuts here.
			menuItem8.Shortcut = System.Windows.Forms.Shortcut.F4;
			menuItem8.Click += new EventHandler(MenuItem8Handler);
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&Project")).MenuItems.Add(menuItem8);
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&Project")).MenuItems.Add(new ExtendedMenuItem("-"));
			ExtendedMenuItem menuItem7 = new ExtendedMenuItem("&Validate Project");
			menuItem7.Tooltip = "Validate this project";
			menuItem7.StatusBarPanel = Gui.StatusBarMessagePanel;
			// Ctrl+Shift+A and Ctrl+Shift+B are used here; Ctrl+Shift+U is used by the User
			// Modules menu, so new shortcuts must avoid all three.
			menuItem7.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftA;
			menuItem7.Click += new EventHandler(MenuItem7Handler);
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&Project")).MenuItems.Add(menuItem7);
			ExtendedMenuItem menuItem4 = new ExtendedMenuItem("&Generate Code");
			menuItem4.Tooltip = "Generate the code for this project";
			menuItem4.StatusBarPanel = Gui.StatusBarMessagePanel;
			menuItem4.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftB;
			menuItem4.Click += new EventHandler(MenuItem4Handler);
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&Project")).MenuItems.Add(menuItem4);
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&Project")).MenuItems.Add(new ExtendedMenuItem("-"));
			// Options and Company Information have no shortcut and are reachable only through the
			// menu.
			ExtendedMenuItem menuItem5 = new ExtendedMenuItem("Project &Options");
			menuItem5.Tooltip = "View/Change project options";
			menuItem5.StatusBarPanel = Gui.StatusBarMessagePanel;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&Project")).MenuItems.Add(menuItem5);
			menuItem5.Click += new EventHandler(MenuItem5Handler);
			ExtendedMenuItem menuItem6 = new ExtendedMenuItem("&Company Information");
			menuItem6.Tooltip = "Edit your company/author information";
			menuItem6.StatusBarPanel = Gui.StatusBarMessagePanel;
			((System.Windows.Forms.Menu)menuManager.GetSubMenu("&Project")).MenuItems.Add(menuItem6);
			menuItem6.Click += new EventHandler(MenuItem6Handler);
		}
		
		/// <summary>Handler for Menu item added in SetupMenus: '&New Project'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem1Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).NewProjectService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: '&Open Project'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem2Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).LoadProjectService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: '&Save Project'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem3Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).SaveProjectService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: '&Generate Code'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem4Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).GenerateCodeService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: 'Project &Options'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem5Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).ProjectOptionsService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: '&Company Information'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem6Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).CompanyInformationService();
		}

		/// <summary>Handler for Menu item added in SetupMenus: '&Validate Project'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem7Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).ValidateProject();
		}

		/// <summary>Handler for Menu item added in SetupMenus: 'Project &Guide'.</summary>
		/// <param name="sender">Object where the event handler is attached.</param>
		/// <param name="e">Event data.</param>
		protected void MenuItem8Handler(object sender, EventArgs e)
		{
			((ProjectManagementUserModule)Parent).ShowProjectGuide();
		}

	}
}
