/*
 * Saves and restores a form's window geometry and a list view's column widths in per-user registry
 * nodes keyed by the form's class name, under "Forms/<name>" and "Forms/<name>/ListView". Each
 * Load reads back what the matching Save wrote, so a Load before any Save finds no values and
 * falls into its catch. Every method catches all exceptions, so failures never reach the caller.
 */
using System;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Util.Registry;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	public class FormStateManager
	{
		public FormStateManager()
		{
		}


		public static void LoadFormState(System.Windows.Forms.Form frm)
		{
			try
			{
				RegistryNode node = RegistryManager.Open(RegistryManager.RootType.CurrentUserProgramRoot, "Forms/" + frm.GetType().Name);
				// All five values are read and cast before any is applied, so a missing or
				// non-integer entry throws before the form is touched and leaves it as designed.
				int state = (int)node["State"];
				int width = (int)node["Width"];
				int height = (int)node["Height"];
				System.Drawing.Point location = new System.Drawing.Point((int)node["X"], (int)node["Y"]);

				frm.Width = width;
				frm.Height=height;
				frm.Location=location;
				frm.WindowState = (FormWindowState)state;
			}
			catch(Exception exc)
			{

			}
		}

		public static void SaveFormState(System.Windows.Forms.Form frm)
		{
			try
			{
				RegistryNode node = RegistryManager.Open(RegistryManager.RootType.CurrentUserProgramRoot, "Forms/" + frm.GetType().Name);
				// A minimized form is stored as normal, so it does not reopen hidden.
				node["State"] = (int)(frm.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : frm.WindowState);
				// Size and location are written only in the Normal state, so a maximized form
				// keeps its earlier restored bounds while State is still updated.
				if ( frm.WindowState == FormWindowState.Normal)
				{
					node["Width"] = frm.Width;
					node["Height"] = frm.Height;
					node["X"] = frm.Location.X;
					node["Y"] = frm.Location.Y;
				}
			}
			catch(Exception exc)
			{

			}
		}

		/// <summary>
		/// Count is only tested against zero, and widths are then looked up by header text. A
		/// missing entry throws into the catch, which sets every column to 100. A lone column gets
		/// -2, which WinForms treats as sizing to the header.
		/// </summary>
		public static void LoadListViewConfig(System.Windows.Forms.Form frm, System.Windows.Forms.ListView lv)
		{
			try
			{
				RegistryNode node = RegistryManager.Open(RegistryManager.RootType.CurrentUserProgramRoot, "Forms/" + frm.GetType().Name + "/ListView");
				

				int count = (int)node["Count"];

				if(lv.Columns.Count > 1 )
				{
					foreach(ColumnHeader ch in lv.Columns)
					{
						if(count > 0)
						{
							ch.Width = (int)node[ch.Text];
						}
						else
						{
							ch.Width = 100;
						}
					}
				}
				else if(lv.Columns.Count == 1)
				{
					ColumnHeader ch = lv.Columns[0];
					ch.Width = -2;
				}


			}
			catch(Exception exc)
			{
				foreach(ColumnHeader ch in lv.Columns)
				{
					ch.Width = 100;
				}
			}

		}

		public static void SaveListViewConfig(System.Windows.Forms.Form frm, System.Windows.Forms.ListView lv)
		{
			try
			{
				RegistryNode node = RegistryManager.Open(RegistryManager.RootType.CurrentUserProgramRoot, "Forms/" + frm.GetType().Name + "/ListView");

				node["Count"] = lv.Columns.Count;

				foreach(ColumnHeader ch in lv.Columns)
				{
					// Columns with the same header text share one key, so the last of them wins.
					node[ch.Text] = ch.Width;
				}
			}
			catch(Exception exc)
			{

			}
		}
	}
}
