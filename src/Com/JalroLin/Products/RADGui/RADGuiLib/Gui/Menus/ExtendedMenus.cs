/*
 * Builds a main menu whose top-level items are tracked by caption. Its menu items can push a hint
 * text into a status bar panel when highlighted. MenuManager creates top-level items on demand and
 * finds an item's children by exact text.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus
{
	public class ExtendedMenuItem : MenuItem
	{

		private StatusBarPanel statusBarPanel;
		public StatusBarPanel StatusBarPanel
		{
			get { return statusBarPanel; }
			set { statusBarPanel = value; }
		}

		private string tooltip;

		public string Tooltip
		{
			get { return tooltip; }
			set { tooltip = value; }
		}

		public ExtendedMenuItem() : base()
		{
		}
		public ExtendedMenuItem(string text) : base(text)
		{
		}
		public ExtendedMenuItem(string text, EventHandler onClick) : base(text, onClick)
		{
		}
		public ExtendedMenuItem(string text, ExtendedMenuItem[] items) : base(text, items)
		{
		}
		public ExtendedMenuItem(string text, EventHandler onClick, Shortcut shortcut) : base(text, onClick, shortcut)
		{
		}
    /// <summary>
    /// The panel text is set only when both tooltip and panel are present, and it stays afterwards
    /// because nothing here clears it.
    /// </summary>
    protected override void OnSelect(EventArgs e)
    {
      if(tooltip != null && statusBarPanel != null )
      {
        statusBarPanel.Text = tooltip;
      }
			base.OnSelect (e);
    }
}




	public class MenuManager : IMenuManager
	{
    private MainMenu mainMenu;
    public MainMenu RootMenu
    {
      get { return mainMenu; }
    }

    private Hashtable menus = new Hashtable();

    public MenuManager()
    {
      mainMenu = new MainMenu();
    }

    /// <summary>
    /// Reusing a caption adds a second top-level item, and the table then points at the newer one.
    /// </summary>
    public ExtendedMenuItem CreateMenu(string caption)
    {
      ExtendedMenuItem menu = new ExtendedMenuItem(caption);
      menus[caption] = menu;
      mainMenu.MenuItems.Add(menu);
      return menu;
    }

    public ExtendedMenuItem GetSubMenu(string caption)
    {
      ExtendedMenuItem subMenu = (ExtendedMenuItem)(menus[caption]);
      if(subMenu == null)
      {
        subMenu = CreateMenu(caption);
      }
      return subMenu;
    }

    /// <summary>
    /// Linear search by exact text that returns null on a miss instead of creating an item. Every
    /// child must be an ExtendedMenuItem, or the foreach cast throws.
    /// </summary>
    public ExtendedMenuItem GetSubMenu(ExtendedMenuItem parent, string caption)
    {
      foreach(ExtendedMenuItem item in parent.MenuItems)
      {
        if(item.Text == caption)
        {
          return item;
        }
      }
      return null;
    }
	}
}
