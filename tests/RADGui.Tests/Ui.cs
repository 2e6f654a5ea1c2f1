using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Menus;

namespace RADGui.Tests
{
	/// <summary>
	/// Drives the programs as a user would: answers windows as they open, clicks menus and buttons.
	/// </summary>
	public static class Ui
	{
		private static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> pending = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private static readonly List<string> failures = new List<string>();

		/// <summary>
		/// Mono saves a registry key from a timer some seconds after it changes; when the test domain
		/// unloads during such a save, the key's file stays open and the unload fails. Save them all first.
		/// </summary>
		static Ui()
		{
			AppDomain.CurrentDomain.DomainUnload += (s, e) => Flush(Registry.CurrentUser.OpenSubKey("Software"));
		}

		private static void Flush(RegistryKey key)
		{
			foreach (string name in key.GetSubKeyNames()) Flush(key.OpenSubKey(name));
			key.Flush();
		}

		/// <summary>Runs act on the next window of type T that shows.</summary>
		public static void When<T>(Action<T> act) where T : Form
		{
			pending.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
		}

		/// <summary>Answers the next message box with result, handing its text to check.</summary>
		public static void Answer(DialogResult result, Action<string> check = null)
		{
			pending.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
			{
				if (check != null) check(MessageText(f));
				f.DialogResult = result;
			}));
		}

		/// <summary>Answers the next file dialog with path, or cancels it when path is null.</summary>
		public static void AnswerFile(string path)
		{
			pending.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "DialogForm", f =>
			{
				if (path == null)
				{
					Click(f, "Cancel");
					return;
				}
				Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Find<Button>(f, b => b.Text == "Save" || b.Text == "Open").PerformClick();
			}));
		}

		/// <summary>Answers the next picker by choosing the entity with that title.</summary>
		public static void Pick(string title)
		{
			When<Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntitySelectForm>(picker =>
			{
				Find<ListView>(picker, l => true).Items.Cast<ListViewItem>().Single(i => i.Text == title).Selected = true;
				Click(picker, "OK");
			});
		}

		public static string MessageText(Form box)
		{
			FieldInfo field = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(fi => fi.FieldType == typeof(string) && fi.Name.Contains("text"));
			return (string)field.GetValue(box);
		}

		/// <summary>Starts a program and runs script once its main window is up; the script must close it.</summary>
		public static void Run(GuiApplication app, Action<AppGui> script, params string[] args)
		{
			failures.Clear();
			When<AppGui>(gui => script(gui));
			When<SoftwareFailureForm>(f => { failures.Add(f.Controls.OfType<TextBox>().First().Text); f.Close(); });
			started = DateTime.Now;
			Timer timer = StartTimer();
			app.Run(args);
			timer.Dispose();
			pending.Clear();
			if (failures.Count > 0) throw new Exception(string.Join("\n", failures));
		}

		private static DateTime started;

		/// <summary>A timer does not tick again while its handler runs, so each action gets a fresh one for the windows it opens.</summary>
		private static Timer StartTimer()
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += OnTick;
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Answers the first open window that a pending action waits for. After a failure or a
		/// minute, every window is closed and every message box confirmed, so the run ends.
		/// </summary>
		private static void OnTick(object sender, EventArgs e)
		{
			if (failures.Count == 0 && DateTime.Now - started > TimeSpan.FromMinutes(1)) failures.Add("timed out");
			foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
			{
				if (!form.Visible) continue;
				if (failures.Count > 0)
				{
					if (form.GetType().Name == "MessageBoxForm") form.DialogResult = DialogResult.OK;
					else form.Close();
					return;
				}
				int i = pending.FindIndex(p => p.Key(form));
				if (i < 0) continue;
				Action<Form> act = pending[i].Value;
				pending.RemoveAt(i);
				Timer nested = StartTimer();
				try
				{
					act(form);
				}
				catch (Exception ex)
				{
					failures.Add(ex.ToString());
					form.Close();
				}
				nested.Dispose();
				return;
			}
		}

		/// <summary>Chooses File > Exit, answering the question it asks with answer and handing its text to check.</summary>
		public static void Exit(AppGui gui, DialogResult answer = DialogResult.OK, Action<string> check = null)
		{
			Answer(answer, check);
			Menu(gui, "File", "Exit").PerformClick();
		}

		/// <summary>The texts of the main window's top menus, without their access keys.</summary>
		public static IEnumerable<string> TopMenus(AppGui gui)
		{
			return gui.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text.Replace("&", ""));
		}

		/// <summary>Types value into a text field of an editor form.</summary>
		public static void Text(Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.EntityEditorForm form, string field, string value)
		{
			((TextBox)form.GetFieldByName(field)).Text = value;
		}

		/// <summary>The titles of a collection's entities, in order.</summary>
		public static string[] Titles(Com.JalroLin.Products.RADGui.RADGuiLib.Entities.EntityCollection collection)
		{
			return collection.List.Cast<Com.JalroLin.Products.RADGui.RADGuiLib.Entities.Entity>().Select(e => e.Title).ToArray();
		}

		public static MenuItem Menu(AppGui gui, params string[] path)
		{
			Menu menu = gui.Menu;
			foreach (string text in path)
			{
				menu = menu.MenuItems.Cast<MenuItem>().First(m => m.Text.Replace("&", "") == text);
			}
			return (MenuItem)menu;
		}

		public static void Click(Control root, string text)
		{
			Find<Button>(root, b => b.Text.Replace("&", "") == text).PerformClick();
		}

		public static T Find<T>(Control root, Func<T, bool> match) where T : Control
		{
			foreach (Control c in root.Controls)
			{
				T t = c as T;
				if (t != null && match(t)) return t;
				T inner = Find(c, match);
				if (inner != null) return inner;
			}
			return null;
		}
	}
}
