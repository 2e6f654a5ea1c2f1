/*
 * Main MDI window that hosts user modules, builds the application menus and status bar, and stops
 * the same child window being opened twice. Child forms are tracked in a two-level table keyed by
 * form type and a caller-chosen key. The constructor creates the menu manager, root menu and
 * status bar. Setup then gives each module in Modules the data holder and builds the menus, so it
 * must run before Main starts the message loop. Closing asks the application handlers for consent,
 * and the form state is saved on close and restored on load.
 */
namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Collections;
  using System.ComponentModel;
  using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
  using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;
  using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
  using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;
  using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
  using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;

  public class AppGui : Form {
    private System.ComponentModel.Container components;

    private UserModuleCollection appModules = null;

    private MainMenu           _topMenu;
    private StatusBar          _status = null;
    private StatusBarPanel     statusBarPanel = null;
    /// <summary>
    /// Maps a form type's full name to an inner Hashtable, which maps each caller-supplied key to
    /// the open form registered under it.
    /// </summary>
    private Hashtable          openWindows = new Hashtable();
    private bool               askedForClose = false;
    private IDataHolder        appDataHolder;
    private IApplicationHandlers       appHandlers;
    
    private MenuManager menuManager = null;

    private string[] cmdLineArgs = null;
    public string[] CmdLineArgs {
      get { return cmdLineArgs; }
    }

    public System.Windows.Forms.StatusBar StatusBar {
      get { return _status; }
    }

    public System.Windows.Forms.StatusBarPanel StatusBarMessagePanel {
      get { return statusBarPanel; }
    }

    /// <summary>
    /// Creates and stores the inner table on first use, so callers always get a table and never
    /// need a null check.
    /// </summary>
    private Hashtable EnsureTable(string wndID) {
      Hashtable result = (Hashtable)openWindows[wndID];
      if (result == null) {
        result = new Hashtable();
        openWindows[wndID] = result;
      }
      return result;
    }

    /// <summary>
    /// Only the type of the passed form is used; the warning highlights the form already registered
    /// under that type and key. Its BackColor is Goldenrod while the modal box is shown and is
    /// restored after it. Nothing happens if no form is registered under the key.
    /// </summary>
    public void ShowDuplicateWindowErrorBox(ApplicationFormBase form, object key) {
      string typeName = form.GetType().FullName;
      Hashtable t = this.EnsureTable(typeName);
      ApplicationFormBase openForm = (ApplicationFormBase)t[key];
      if (openForm != null) {
        Color backColor = openForm.BackColor;
        openForm.BackColor = Color.Goldenrod;
        MessageBox.Show("Window already open", "This window cannot be opened twice",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
        openForm.BackColor = backColor;
      }
    }

    /// <summary>
    /// This is not a pure query: a true result also shows the duplicate-window box to the user.
    /// </summary>
    public bool IsWindowOpen(ApplicationFormBase form, object key) {
      string typeName = form.GetType().FullName;
      Hashtable t = this.EnsureTable(typeName);
      if (t[key] != null) {
        this.ShowDuplicateWindowErrorBox(form, key);
        return true;
      }
      return false;
    }

    /// <summary>
    /// The first registration for a type and key stays in place. A second one only triggers the
    /// warning and does not replace the stored form.
    /// </summary>
    public void RegisterWindowOpen(ApplicationFormBase form, object key) {
      string typeName = form.GetType().FullName;
      Hashtable t = this.EnsureTable(typeName);
      if (!this.IsWindowOpen(form, key))
        t[key] = form;
    }

    /// <summary>
    /// Removes whatever is stored under that type and key, even if it is a different instance of
    /// the same type. Removing a missing key does nothing.
    /// </summary>
    public void RegisterWindowClosed(ApplicationFormBase form, object key) {
      string typeName = form.GetType().FullName;
      Hashtable t = this.EnsureTable(typeName);
      t.Remove(key);
    }

    public UserModuleCollection Modules {
      get { return this.appModules; }
    }

    public IDataHolder ApplicationDataHolder {
      get { return this.appDataHolder; }
    }

    public MenuManager MenuManager {
      get { return this.menuManager; }
    }

    public AppGui(string[] args, IDataHolder appDataHolder, IApplicationHandlers appHandlers) : base() {
      this.cmdLineArgs = args;

      // This virtual call runs before the data holder, handlers, menus and status bar exist, and
      // before any derived constructor body. An override must not depend on any of them.
      LoadResources();

      // Set the icon that we will use for all subwindows
      Icon icon = (Icon)ResourceLoaderHelper.PriorityGetObject("images", true, "AppIcon");
      if (icon != null) {
        base.Icon = icon;
      }

      // Initialize module data
      appModules = new UserModuleCollection();

      this.appDataHolder = appDataHolder;
      this.appHandlers   = appHandlers;

      menuManager   = new MenuManager();
      _topMenu      = menuManager.RootMenu;

      // The root menu is attached now but is still empty at this point; Setup fills it later.
      base.Menu = _topMenu;

      // Set up double-buffering
      base.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);

      InitializeComponent();
      // Creates the panel that SetStatusBarText and the Exit item use. It must exist before Setup
      // runs or any MDI child activates.
      SetupStatusBar();
    }

    /// <summary>
    /// Linear search by ID with string value equality. It returns the first match, or null if no
    /// module has that ID.
    /// </summary>
    public IUserModuleImplementation GetUserModule(string id) {
      foreach (IUserModuleImplementation module in appModules) {
        if (module.ID == id) {
          return module;
        }
      }
      return null;
    }

    /// <summary>
    /// A chance for you to manually load resources from the satellite assemblies
    /// </summary>
    protected virtual void LoadResources() {
      // Useful for example to get default icon, etc
    }

    #region Global Menu handlers
    private void FileExit_Clicked(object sender, System.EventArgs e) {
      // The flag is set only after the handlers agree. That lets CreatedFormClosing skip asking a
      // second time; if they refuse, the close does not start. It is cleared again once Close
      // returns, so a close that did not happen asks again next time.
      askedForClose = false;
      if (this.appHandlers.CanCloseApp(this.appDataHolder, this))
        {
          askedForClose = true;
          Close();
          askedForClose = false;
        }
    }

    /// <summary>
    /// Keeps the status bar showing the active child's title and clears it when no child is active,
    /// for example after the last one closes.
    /// </summary>
    private void MDIChildActivated(object sender, System.EventArgs e) {
      if (ActiveMdiChild == null) {
        SetStatusBarText("");
        return;
      }
      SetStatusBarText(ActiveMdiChild.Text);
    }

    private void WindowCascade_Clicked (object sender, System.EventArgs e) {
      LayoutMdi(MdiLayout.Cascade);
    }

    private void WindowTileH_Clicked(object sender, System.EventArgs e) {
      LayoutMdi(MdiLayout.TileHorizontal);
    }

    private void WindowTileV_Clicked(object sender, System.EventArgs e) {
      LayoutMdi(MdiLayout.TileVertical);
    }

    #endregion

    #region Form Manipulations
    /// <summary>
    /// clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
          if(components != null)
            {
              components.Dispose();
            }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// do setup to begin here.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();

      base.Text = "Define title in \"OnApplicationStart\" handler";

      base.ShowInTaskbar = true;

      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize    = new System.Drawing.Size(640, 480);

      base.IsMdiContainer = true;

      base.MdiChildActivate += new EventHandler(this.MDIChildActivated);

      // Add a hook to know when the application closes down
      base.Closing += new CancelEventHandler(this.CreatedFormClosing);

      base.MenuComplete += new EventHandler(this.HandleMenuComplete);
    }

    private void SetupModuleData() {
      foreach (IUserModuleImplementation module in appModules) {
        module.ApplicationDataHolder = appDataHolder;
      }
    }

    /// <summary>
    /// The provider gets the module's Gui before SetupMenus, so it can use it while adding menus.
    /// </summary>
    private void SetupModuleMenus() {
      foreach (IUserModuleImplementation module in appModules) {
        module.MenuProvider.Gui = module.Gui;
        module.MenuProvider.SetupMenus(menuManager);
      }
    }

    private void SetupMenus() {
      ExtendedMenuItem fileMenu = menuManager.GetSubMenu("&File");

      SetupModuleMenus();

      // Exit and its separator are added after the module menus are set up. They therefore follow
      // any items the modules put into File.
      ExtendedMenuItem exitMenu = new ExtendedMenuItem("E&xit", new System.EventHandler(this.FileExit_Clicked), Shortcut.CtrlQ);
      exitMenu.Tooltip = "Exit this program";
      exitMenu.StatusBarPanel = this.StatusBarMessagePanel;
      exitMenu.ShowShortcut = true;
            
      fileMenu.MenuItems.Add(new ExtendedMenuItem("-"));
      fileMenu.MenuItems.Add(exitMenu);
      
      ExtendedMenuItem windowMenu = menuManager.GetSubMenu("&Windows");
      CreateWindowsMenu(windowMenu);

      // Move the Help to the end of the menu
      ExtendedMenuItem helpMenu = menuManager.GetSubMenu("&Help");
      // Help is removed and re-added on the Windows menu's parent, which places it after Windows
      // and any module menus.
      windowMenu.Parent.MenuItems.Remove(helpMenu);
      windowMenu.Parent.MenuItems.Add(helpMenu);
    }

    private void CreateWindowsMenu(ExtendedMenuItem mc) {
      ExtendedMenuItem closeWindow, closeAll, next, previous, sep1, sep2, cascade, horizontal, vertical;
      closeWindow = new ExtendedMenuItem("Cl&ose", new EventHandler (this.OnCloseWindowSelected));
      closeAll    = new ExtendedMenuItem("Close A&ll", new EventHandler (this.OnCloseAllSelected));
      sep1        = new ExtendedMenuItem("-");
      next        = new ExtendedMenuItem("Ne&xt", new EventHandler (this.OnNextSelected));
      previous    = new ExtendedMenuItem("Pre&vious", new EventHandler (this.OnPreviousSelected));
      sep2        = new ExtendedMenuItem("-");
      cascade     = new ExtendedMenuItem("&Cascade", new EventHandler (this.OnCascadeSelected));
      horizontal  = new ExtendedMenuItem("Tile &Horizontally", new EventHandler (this.OnTileHSelected));
      vertical    = new ExtendedMenuItem("&Tile Vertically", new EventHandler (this.OnTileVSelected));
      
      // MdiList makes WinForms append a list of open MDI children below these fixed commands.
      mc.MdiList = true;
      
      mc.MenuItems.AddRange(new ExtendedMenuItem [] {
        closeWindow,
        closeAll,
        sep1,
        next,
        previous,
        sep2,
        cascade,
        horizontal,
        vertical
      });
    }

    /// <summary>
    /// The panel is set up between BeginInit and EndInit. Spring sizing lets the single panel take
    /// the bar's full width.
    /// </summary>
    private void SetupStatusBar() {
      statusBarPanel = new StatusBarPanel();
      statusBarPanel.BeginInit();

      statusBarPanel.AutoSize = StatusBarPanelAutoSize.Spring;
      statusBarPanel.ToolTipText = "Message area";

      _status = new StatusBar();
      _status.Dock = DockStyle.Bottom;
      _status.Name = "statusBar";
      _status.Panels.AddRange(new StatusBarPanel [] { statusBarPanel });
      _status.ShowPanels = true;

      statusBarPanel.EndInit();

      base.Controls.Add(_status);
    }

    public void SetStatusBarText(string text) {
      this.StatusBarMessagePanel.Text = text;
    }

    private void OnCloseWindowUpdate(object sender, EventArgs e) {
      ExtendedMenuItem menu = sender as ExtendedMenuItem;
      menu.Enabled = base.ActiveMdiChild != null;
    }

    /// <summary>
    /// After closing, the status text is refreshed from whichever child has become active.
    /// </summary>
    private void OnCloseWindowSelected(object sender, EventArgs e) {
      Form child = base.ActiveMdiChild;
      if (child != null) {
        child.Close();
      }
      this.OnMenuItemSelected("CloseWindow");
    }

    private void OnCloseAllUpdate(object sender, EventArgs e) {
      ExtendedMenuItem menu = sender as ExtendedMenuItem;
      menu.Enabled = base.ActiveMdiChild != null;
    }

    /// <summary>
    /// Every MDI child must implement IApplicationForm, or the cast throws partway through closing
    /// them.
    /// </summary>
    private void OnCloseAllSelected(object sender, EventArgs e) {
      foreach (Form child in this.MdiChildren) {
        IApplicationForm childF = (IApplicationForm)child;
        childF.Close();
      }

      this.OnMenuItemSelected("CloseAll");
    }

    /// <summary>
    /// Wraps around. With 3 children and the active one at index 2, pos is 3, which equals Length,
    /// so index 0 is activated. If there is no active child, nothing moves.
    /// </summary>
    private void OnNextSelected(object sender, EventArgs e) {
      Form child = base.ActiveMdiChild;
      if (child != null) {
        Form [] children = base.MdiChildren;
        int pos          = Array.LastIndexOf(children, child) + 1;
        if (pos == children.Length) {
          pos = 0;
        }
        children [pos].Activate();
      }
      this.OnMenuItemSelected("Next");
    }

    /// <summary>
    /// Wraps the other way. With 3 children and the active one at index 0, pos is -1, so index 2 is
    /// activated.
    /// </summary>
    private void OnPreviousSelected(object sender, EventArgs e) {
      Form child = base.ActiveMdiChild;
      if (child != null) {
        Form [] children = base.MdiChildren;
        int pos          = Array.LastIndexOf(children, child) - 1;
        if (pos < 0) {
          pos = children.Length - 1;
        }
        children [pos].Activate();
      }
      this.OnMenuItemSelected("Previous");
    }
    
    private void OnNextPreviousUpdate(object sender, EventArgs e) {
      ExtendedMenuItem menu = sender as ExtendedMenuItem;
      menu.Enabled = base.MdiChildren.Length > 1;
    }
    
    private void OnCascadeSelected(object sender, EventArgs e) {
      base.LayoutMdi(MdiLayout.Cascade);
      this.OnMenuItemSelected("Cascade");
    }

    private void OnTileHSelected(object sender, EventArgs e) {
      base.LayoutMdi(MdiLayout.TileHorizontal);
      this.OnMenuItemSelected("TileH");
    }

    private void OnTileVSelected(object sender, EventArgs e) {
      base.LayoutMdi(MdiLayout.TileVertical);
      this.OnMenuItemSelected("TileV");
    }
    
    private void OnLayoutUpdate(object sender, EventArgs e) {
      ExtendedMenuItem menu = sender as ExtendedMenuItem;
      menu.Enabled = base.MdiChildren.Length > 0;
    }

    private void OnWindowMenuEnd(ExtendedMenuItem mc) {
      int count = mc.MenuItems.Count;
      if (count >= 10) {
        for (int i = 10; i < count; i++) {
          mc.MenuItems.RemoveAt(10);
        }
      }
    }
    
    private void OnMenuItemSelected (string name) {
      // The window command leaves the active child's title as it is and shows it in the status bar.
      IApplicationForm selected = base.ActiveMdiChild as IApplicationForm;
      // Children that do not implement IApplicationForm leave the status text unchanged.
      if (selected != null) {
        SetStatusBarText(selected.Text);
      }
    }
    #endregion
    #region Create Gui
    /// <summary>
    /// Whether we should close.
    /// </summary>
    private void CreatedFormClosing(object sender, System.ComponentModel.CancelEventArgs e) 
    {
      // Raised through base.OnClosing in the OnClosing override below. It therefore runs only when
      // e.Cancel was still false when that override ran.
      if (!this.askedForClose) 
        {
          /* If someone canceled using ALT+F4 or the x button on the window, pass it through the can close handler */
          if (this.appHandlers.CanCloseApp(this.appDataHolder, this))
            e.Cancel = false;
          else
            e.Cancel = true;
        }
      else
        e.Cancel = false;
    }
    #endregion

    /// <summary>
    /// Clean up any message from the statusbar
    /// </summary>
    private void HandleMenuComplete(object sender, System.EventArgs e) {
      // Runs when a menu closes and clears whatever a menu item left in the message panel.
      this.SetStatusBarText("");
    }

    /// <summary>
    /// Call once, after modules are added and before Main. A second call would append another
    /// separator, Exit item and Windows commands.
    /// </summary>
    public void Setup() {
      SetupModuleData();
      SetupMenus();
    }

    public void Main() {
      // Blocks until this form closes.
      Application.Run(this);
    }

    protected override void OnLoad(EventArgs e) {
      // Setup customization information
      try {
        // If restoring the state throws, OnApplicationStart is skipped. Both failures are
        // swallowed, and the Load event still fires through base.OnLoad.
        FormStateManager.LoadFormState(this);

        appHandlers.OnApplicationStart(appDataHolder, this);
      }
      catch (Exception) {}
      finally {
        base.OnLoad(e);
      }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
      // Save customization information
      try {
        // The state is saved before the Closing handlers run. It is therefore saved even when
        // CanCloseApp later cancels the close.
        FormStateManager.SaveFormState(this);
      }
      catch (Exception) {}
      finally {
        if (!e.Cancel) {
          base.OnClosing(e);
        }
      }
    }
  }
}
