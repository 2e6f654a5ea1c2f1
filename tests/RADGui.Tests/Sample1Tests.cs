/*
 * Runs the Sample1 entry point and checks its main window: the menu set, the exit prompt, the two
 * Dummy items that only show a not-implemented message, and the person manager that Add person
 * opens. As in the other window tests, each answer and form step is given before the click that
 * brings it up.
 */
using System.Linq;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Samples.Sample1.Generated.Data;
using Com.JalroLin.Samples.Sample1.Generated.Entities;
using Com.JalroLin.Samples.Sample1.Generated.Gui.Forms;
using Xunit;
using Sample1Entry = Com.JalroLin.Samples.Sample1.User.Entry;

namespace RADGui.Tests
{
	public class Sample1Tests
	{
		[Fact]
		public void MainWindowShowsItsMenusAndExitAsksBeforeClosing()
		{
			string asked = null;
			Ui.Run(new Sample1Entry(), gui =>
			{
				Assert.Equal(new[] { "File", "Dummy", "Persons", "Windows", "Help" }, Ui.TopMenus(gui));
				// OK to the exit prompt closes the window, so this script needs no second Exit.
				Ui.Exit(gui, DialogResult.OK, text => asked = text);
			});
			Assert.Equal("Close this application?", asked);
		}

		[Fact]
		public void EachDummyItemShowsItsServiceMessage()
		{
			string[] shown = new string[2];
			Ui.Run(new Sample1Entry(), gui =>
			{
				// Captions are compared with their & marks removed; the two items are spelled
				// differently, one with a space, so each is named exactly.
				Assert.Equal(new[] { "Dummy#1", "Dummy #2" }, Ui.Menu(gui, "Dummy").MenuItems.Cast<MenuItem>().Select(m => m.Text.Replace("&", "")));
				Ui.Answer(DialogResult.OK, text => shown[0] = text);
				Ui.Menu(gui, "Dummy", "Dummy#1").PerformClick();
				Ui.Answer(DialogResult.OK, text => shown[1] = text);
				Ui.Menu(gui, "Dummy", "Dummy #2").PerformClick();
				Ui.Exit(gui);
			});
			Assert.All(shown, text => Assert.Equal("The feature your are trying to use is not implemented yet.", text));
		}

		[Fact]
		public void AddPersonOpensThePersonManagerThatAddsEditsAndRemovesPersons()
		{
			Ui.Run(new Sample1Entry(), gui =>
			{
				Ui.Menu(gui, "Persons", "Add person").PerformClick();
				PersonManagerEntityManagerForm manager = gui.MdiChildren.OfType<PersonManagerEntityManagerForm>().Single();
				// The manager is bound to the data holder's own persons collection, so anything it
				// adds lands there.
				Assert.Same(((ApplicationDataHolder)gui.ApplicationDataHolder).AttrPersons, manager.Collection);
				ListView list = Ui.Find<ListView>(manager, l => true);
				Ui.When<PersonDetailsEntityEditorForm>(editor => { Ui.Text(editor, "Name", "Ada"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Add");
				Assert.Equal("Ada", ((PersonEntity)manager.Collection[0]).AttrName);
				list.Items[0].Selected = true;
				Ui.When<PersonDetailsEntityEditorForm>(editor => { Ui.Text(editor, "Name", "Grace"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Edit");
				// After the edit, the row's first cell shows the new name.
				Assert.Equal("Grace", list.Items[0].Text);
				list.Items[0].Selected = true;
				Ui.Click(manager, "Remove");
				Assert.Equal(0, manager.Collection.Count);
				Ui.Exit(gui);
			});
		}
	}
}
