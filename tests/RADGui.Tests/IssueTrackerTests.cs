/*
 * Runs the Issue Tracker sample's Entry and drives it through its menus, pickers and editors. The
 * tests check the results in the collections of its application data holder and of the
 * StatsManagement module. Answers for pickers, editors and message boxes are set up before the
 * click that opens them. Helpers add versions and testers straight into the data, so the tests
 * only go through the GUI for the steps under test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.JalroLin.Products.IssueTracker.Generated;
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Xunit;

namespace RADGui.Tests
{
	public class IssueTrackerTests
	{
		private static ApplicationDataHolder Data(AppGui gui)
		{
			return (ApplicationDataHolder)gui.ApplicationDataHolder;
		}

		[Fact]
		public void MainWindowShowsItsMenusAboutAndExit()
		{
			string about = null, asked = null;
			Ui.Run(new Entry(), gui =>
			{
				// The top menus must appear in exactly this order.
				Assert.Equal(new[] { "File", "Products", "Developers", "Track Issues", "Stats", "Testers", "Windows", "Help" }, Ui.TopMenus(gui));
				Ui.Answer(DialogResult.OK, text => about = text);
				Ui.Menu(gui, "Help", "About").PerformClick();
				// Exit answers the close question with OK and captures its text for the check
				// below.
				Ui.Exit(gui, DialogResult.OK, text => asked = text);
			});
			Assert.StartsWith("RADGui Issue Tracker Sample 1.0.0", about);
			Assert.Equal("Close this application?", asked);
		}

		[Theory]
		[InlineData("Products", "Add Product", "Remove Product", "Manage Products", "Products")]
		[InlineData("Developers", "Add", "Remove", "Manage", "Developers")]
		[InlineData("Testers", "Add", "Remove", "Manage", "Testers")]
		public void MenuAddsRemovesAndManagesItsEntities(string menu, string add, string remove, string manage, string collection)
		{
			string refused = null;
			Ui.Run(new Entry(), gui =>
			{
				// The collection is read by reflection as "Attr" plus the name, for example
				// AttrProducts, so one theory covers all three menus.
				EntityCollection list = (EntityCollection)typeof(ApplicationDataHolder).GetProperty("Attr" + collection).GetValue(Data(gui));
				foreach (string name in new[] { "One", "Two" })
				{
					// The editor answer is set up again for each Add, since each click opens a new
					// editor.
					Ui.When<EntityEditorForm>(editor => { Ui.Text(editor, "Name", name); Ui.Click(editor, "OK"); });
					Ui.Menu(gui, menu, add).PerformClick();
				}
				Assert.Equal(new[] { "One", "Two" }, Ui.Titles(list));

				// The first Remove tries OK with nothing selected. The picker shows its message
				// and stays open, so Cancel then closes it and nothing is removed.
				Ui.When<EntitySelectForm>(picker =>
				{
					Ui.Answer(DialogResult.OK, text => refused = text);
					Ui.Click(picker, "OK");
					Ui.Click(picker, "Cancel");
				});
				Ui.Menu(gui, menu, remove).PerformClick();
				Ui.Pick("One");
				Ui.Menu(gui, menu, remove).PerformClick();
				Assert.Equal(new[] { "Two" }, Ui.Titles(list));

				Ui.Menu(gui, menu, manage).PerformClick();
				// Assert.Same checks that the manager works on the data holder's own collection,
				// not on a copy.
				Assert.Same(list, gui.MdiChildren.OfType<EntityManagerForm>().Single().Collection);
				Ui.Exit(gui);
			});
			Assert.Equal("Select an item from the list first.", refused);
		}

		[Fact]
		public void ManageVersionsAddsAVersionThroughItsEditor()
		{
			Ui.Run(new Entry(), gui =>
			{
				Ui.Menu(gui, "Products", "Manage Versions").PerformClick();
				ManageProductVersionsEntityManagerForm manager = gui.MdiChildren.OfType<ManageProductVersionsEntityManagerForm>().Single();
				Ui.When<ProductVersionDetailsEntityEditorForm>(editor => { Ui.Text(editor, "Name", "1.0"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Add");
				Assert.Equal(new[] { "1.0" }, Ui.Titles(Data(gui).AttrProductVersions));
				Ui.Exit(gui);
			});
		}

		private static ProductVersionEntity AddVersion(AppGui gui, string name)
		{
			ProductVersionEntity version = new ProductVersionEntity();
			version.AttrName = name;
			// Adds straight to the data holder, with no editor involved.
			Data(gui).AttrProductVersions.Add(version);
			return version;
		}

		private static TesterEntity AddTester(AppGui gui)
		{
			TesterEntity tester = new TesterEntity();
			tester.AttrName = "Tess";
			Data(gui).AttrTesters.Add(tester);
			return tester;
		}

		/// <summary>Picks the tester for a tester field of the issue editor.</summary>
		private static void PickTester(EntityEditorForm editor, string field)
		{
			// The picker answer must be set up before the field's button opens the picker.
			Ui.Pick("Tess");
			((SingleItemSelectionState)editor.GetFieldByName(field)).Button.PerformClick();
		}

		/// <summary>Adds an issue to a version through Track Issues > Add, picking the tester for each tester field given.</summary>
		private static void AddIssue(AppGui gui, string version, string subject, params string[] testerFields)
		{
			// Track Issues > Add first asks for the version, so the pick is set up before the
			// editor answer.
			Ui.Pick(version);
			Ui.When<IssueDetailsEntityEditorForm>(editor =>
			{
				Ui.Text(editor, "Subject", subject);
				foreach (string field in testerFields) PickTester(editor, field);
				Ui.Click(editor, "OK");
			});
			Ui.Menu(gui, "Track Issues", "Add").PerformClick();
		}

		/// <summary>Opens Track Issues > Manage for a version and returns its manager.</summary>
		private static ManageProductIssuesEntityManagerForm ManageIssues(AppGui gui, string version)
		{
			Ui.Pick(version);
			Ui.Menu(gui, "Track Issues", "Manage").PerformClick();
			return gui.MdiChildren.OfType<ManageProductIssuesEntityManagerForm>().Single();
		}

		[Fact]
		public void TrackIssuesAddsRemovesAndManagesTheIssuesOfAPickedVersion()
		{
			Ui.Run(new Entry(), gui =>
			{
				// A second version ensures that picking "1.0" is not just taking the first item.
				AddVersion(gui, "0.9");
				ProductVersionEntity version = AddVersion(gui, "1.0");
				TesterEntity tester = AddTester(gui);
				AddIssue(gui, "1.0", "Crash", "DiscoveredBy");
				AddIssue(gui, "1.0", "Typo", "DiscoveredBy");
				Assert.Equal(new[] { "Crash", "Typo" }, Ui.Titles(version.AttrIssues));
				IssueEntity crash = (IssueEntity)version.AttrIssues[0];
				// The new issue refers back to the version it was added to.
				Assert.Same(version, crash.AttrProductVersion);
				Assert.Same(tester, crash.AttrDiscoveredBy);

				// Remove asks for the version and then for the issue, so two picks are set up in
				// that order.
				Ui.Pick("1.0");
				Ui.Pick("Crash");
				Ui.Menu(gui, "Track Issues", "Remove").PerformClick();
				Assert.Equal(new[] { "Typo" }, Ui.Titles(version.AttrIssues));

				ManageProductIssuesEntityManagerForm manager = ManageIssues(gui, "1.0");
				Assert.Same(version.AttrIssues, manager.Collection);
				// The second column of a row shows the name of the tester set on the issue, here
				// "Tess".
				Assert.Equal("Tess", Ui.Find<ListView>(manager, l => true).Items[0].SubItems[1].Text);
				Ui.Exit(gui);
			});
		}

		[Fact]
		public void StatsListTheIssuesOfEveryVersionByStateReadOnly()
		{
			Ui.Run(new Entry(), gui =>
			{
				AddVersion(gui, "1.0");
				AddVersion(gui, "2.0");
				AddTester(gui);
				// The state follows from the tester fields: none set gives open, FixedBy gives
				// fixed, ClosedBy gives closed.
				AddIssue(gui, "1.0", "open");
				AddIssue(gui, "2.0", "fixed", "FixedBy");
				AddIssue(gui, "1.0", "closed", "ClosedBy");
				AddIssue(gui, "2.0", "fixed and closed", "FixedBy");
				ManageProductIssuesEntityManagerForm manager = ManageIssues(gui, "2.0");
				// Row 1 of version 2.0 is "fixed and closed", which so far has only FixedBy; the
				// edit adds ClosedBy.
				Ui.Find<ListView>(manager, l => true).Items[1].Selected = true;
				Ui.When<IssueDetailsEntityEditorForm>(editor => { PickTester(editor, "ClosedBy"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Edit");
				// Setting ClosedBy keeps FixedBy, so the issue counts as closed and not as fixed.
				Assert.NotNull(((IssueEntity)manager.Collection[1]).AttrFixedBy);
				StatsManagementUserModuleDataHolder stats = (StatsManagementUserModuleDataHolder)gui.GetUserModule("StatsManagement").DataHolder;

				Ui.Menu(gui, "Stats", "Open").PerformClick();
				Assert.Equal(new[] { "open" }, Ui.Titles(stats.AttrOpenIssues));
				Ui.Menu(gui, "Stats", "Fixed").PerformClick();
				Assert.Equal(new[] { "fixed" }, Ui.Titles(stats.AttrFixedIssues));
				Ui.Menu(gui, "Stats", "Closed").PerformClick();
				Assert.Equal(new[] { "closed", "fixed and closed" }, Ui.Titles(stats.AttrClosedIssues));
				Ui.Menu(gui, "Stats", "All").PerformClick();
				// All lists the issues version by version: 1.0's open and closed, then 2.0's two.
				Assert.Equal(new[] { "open", "closed", "fixed", "fixed and closed" }, Ui.Titles(stats.AttrAllIssues));

				// Each Stats entry opens its own manager, so the one over AttrAllIssues is chosen
				// by its collection.
				ListSingleCatIssuesEntityManagerForm all = gui.MdiChildren.OfType<ListSingleCatIssuesEntityManagerForm>().Single(f => f.Collection == stats.AttrAllIssues);
				Ui.Find<ListView>(all, l => true).Items[0].Selected = true;
				bool readOnly = false;
				// Edit from a Stats list opens the read-only editor; Cancel closes it once the
				// Subject box has been checked.
				Ui.When<IssueDetailsROEntityEditorForm>(editor => { readOnly = ((TextBox)editor.GetFieldByName("Subject")).ReadOnly; Ui.Click(editor, "Cancel"); });
				Ui.Click(all, "Edit");
				Assert.True(readOnly);
				Ui.Exit(gui);
			});
		}
	}
}
