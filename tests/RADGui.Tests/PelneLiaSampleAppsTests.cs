/*
 * Drives the generated sample application's main window through its menus and forms, and checks
 * its storage and resource helpers directly. The six window tests each hand a script to Ui.Run
 * with a new Entry and finish it with Ui.Exit. The helpers open the entity manager from the
 * Entities menu, add an entity by name through its editor, and read the global entity collection
 * from the window's data holder. In every script the steps for a form come before the click that
 * opens it. The storage tests bracket entity creation with StorageManager.StartInit and EndInit,
 * then check that references given as IDs lead back to the same objects.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Resources;
using PelneLia.SampleApps.Generated;
using PelneLia.SampleApps.Generated.Data;
using PelneLia.SampleApps.Generated.Entities;
using PelneLia.SampleApps.Generated.Gui.Forms;
using Xunit;

namespace RADGui.Tests
{
	public class PelneLiaSampleAppsTests
	{
		/// <summary>
		/// Takes the last matching MDI child rather than a single one, so the call still returns a
		/// manager if another is already among the children.
		/// </summary>
		private static SampleManagerFormEntityManagerForm OpenManager(AppGui gui)
		{
			Ui.Menu(gui, "Entities", "Manage").PerformClick();
			return gui.MdiChildren.OfType<SampleManagerFormEntityManagerForm>().Last();
		}

		/// <summary>
		/// The editor steps (name into StringField, then OK) are listed before Add is clicked,
		/// because Add is the click that brings the editor up; every other field keeps its default.
		/// </summary>
		private static void AddEntity(SampleManagerFormEntityManagerForm manager, string name)
		{
			Ui.When<SampleEditorFormEntityEditorForm>(editor => { Ui.Text(editor, "StringField", name); Ui.Click(editor, "OK"); });
			Ui.Click(manager, "Add");
		}

		/// <summary>
		/// Casts to the generated ApplicationDataHolder and copies its global entity collection
		/// into an array, so the assertions see what the managers stored there.
		/// </summary>
		private static SampleEntityEntity[] Global(AppGui gui)
		{
			return ((ApplicationDataHolder)gui.ApplicationDataHolder).AttrEntityCollectionGlobalVariable.List.Cast<SampleEntityEntity>().ToArray();
		}

		[Fact]
		public void MainWindowShowsItsMenusAndExitAsksBeforeClosing()
		{
			string asked = null;
			Ui.Run(new Entry(), gui =>
			{
				// The main window carries exactly these four top menus, in this order.
				Assert.Equal(new[] { "File", "Entities", "Windows", "Help" }, Ui.TopMenus(gui));
				// Ctrl+X cuts text in the editors' fields.
				Assert.NotEqual(Shortcut.CtrlX, Ui.Menu(gui, "File", "Exit").Shortcut);
				// Answering Cancel to the exit prompt must leave the window open; the prompt text
				// is kept so it can be checked after Run returns.
				Ui.Exit(gui, DialogResult.Cancel, text => asked = text);
				Assert.True(gui.Visible);
				Ui.Exit(gui);
			});
			Assert.Equal("Close this application?", asked);
		}

		[Fact]
		public void ManagerAddsEditsAndRemovesEntitiesThroughTheEditor()
		{
			Ui.Run(new Entry(), gui =>
			{
				SampleManagerFormEntityManagerForm manager = OpenManager(gui);
				ListView list = Ui.Find<ListView>(manager, l => true);
				Ui.When<SampleEditorFormEntityEditorForm>(editor =>
				{
					Ui.Text(editor, "StringField", "Alpha");
					Ui.Text(editor, "IntField", "7");
					Ui.Click(editor, "OK");
				});
				Ui.Click(manager, "Add");
				Assert.Equal("Alpha", Global(gui).Single().AttrStringField);
				// The row's first five cells: Alpha and 7 are the two typed values, in cells two
				// and five, and the other cells show what the untouched fields hold, such as N/A
				// in the first.
				Assert.Equal(new[] { "N/A", "Alpha", "False", "0", "7" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(s => s.Text));

				// Edit and Remove act on the selected row, so the row is selected again before
				// each one.
				list.Items[0].Selected = true;
				Ui.When<SampleEditorFormEntityEditorForm>(editor => { Ui.Text(editor, "StringField", "Beta"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Edit");
				Assert.Equal("Beta", list.Items[0].SubItems[1].Text);

				list.Items[0].Selected = true;
				Ui.Click(manager, "Remove");
				Assert.Empty(list.Items);
				// Removing the row also takes the entity out of the global collection, not just
				// out of the list.
				Assert.Empty(Global(gui));
				Ui.Exit(gui);
			});
		}

		[Fact]
		public void EditorRefusesANonNumberInANumericField()
		{
			Ui.Run(new Entry(), gui =>
			{
				SampleManagerFormEntityManagerForm manager = OpenManager(gui);
				bool stayedOpen = false;
				Ui.When<SampleEditorFormEntityEditorForm>(editor =>
				{
					// The first OK, with non-numeric text, must leave the editor visible; the
					// second OK, with 2.5, closes it and stores the value.
					Ui.Text(editor, "DoubleField", "abc");
					Ui.Click(editor, "OK");
					stayedOpen = editor.Visible;
					Ui.Text(editor, "DoubleField", "2.5");
					Ui.Click(editor, "OK");
				});
				Ui.Click(manager, "Add");
				Assert.True(stayedOpen);
				// Single proves that the refused attempt added no entity.
				Assert.Equal(2.5, Global(gui).Single().AttrDoubleField);
				Ui.Exit(gui);
			});
		}

		[Fact]
		public void EditorShowsEachDateAndTimeFieldWithItsOwnPickerAndMarksItsErrors()
		{
			Ui.Run(new Entry(), gui =>
			{
				SampleManagerFormEntityManagerForm manager = OpenManager(gui);
				Ui.When<SampleEditorFormEntityEditorForm>(editor =>
				{
					// Each date and time field comes back as a DateTimeState: the date field uses
					// the Short picker format, and each picker has a Parent, so it sits on the
					// form.
					DateTimeState date = (DateTimeState)editor.GetFieldByName("DateField");
					Assert.Equal(DateTimePickerFormat.Short, date.DatePicker.Format);
					Assert.NotNull(date.DatePicker.Parent);
					Assert.NotNull(((DateTimeState)editor.GetFieldByName("TimeField")).TimePicker.Parent);
					// Nothing is asserted about the error marks beyond the calls running; Cancel
					// then closes the editor.
					editor.SetError("DateField", "Too early");
					editor.ClearError("TimeField");
					Ui.Click(editor, "Cancel");
				});
				Ui.Click(manager, "Add");
				Ui.Exit(gui);
			});
		}

		[Fact]
		public void EditorEditsANestedCollectionAndPicksALinkedEntity()
		{
			Ui.Run(new Entry(), gui =>
			{
				SampleManagerFormEntityManagerForm manager = OpenManager(gui);
				// Target is added first so that it already exists and can be chosen as Owner's
				// linked entity.
				AddEntity(manager, "Target");
				Ui.When<SampleEditorFormEntityEditorForm>(editor =>
				{
					Ui.Text(editor, "StringField", "Owner");
					// The collection button brings up a nested manager of the same kind; one Child
					// is added there and that manager is closed before the editor goes on.
					Ui.When<SampleManagerFormEntityManagerForm>(nested =>
					{
						AddEntity(nested, "Child");
						Ui.Click(nested, "Close");
					});
					// The editor's field buttons are told apart by their Tag: the
					// MultipleItemCollectionState one edits the collection, and the
					// SingleItemSelectionState one selects the link, with Target named just
					// before.
					Ui.Find<Button>(editor, b => b.Tag is MultipleItemCollectionState).PerformClick();
					Ui.Pick("Target");
					Ui.Find<Button>(editor, b => b.Tag is SingleItemSelectionState).PerformClick();
					Ui.Click(editor, "OK");
				});
				Ui.Click(manager, "Add");
				SampleEntityEntity owner = Global(gui).Single(e => e.AttrStringField == "Owner");
				Assert.Equal("Target", owner.AttrEntityField.AttrStringField);
				Assert.Equal("Child", ((SampleEntityEntity)owner.AttrEntityCollectionField[0]).AttrStringField);
				// A row's first cell shows the linked entity and its second shows StringField, so
				// Owner's row reads Target, then Owner; the N/A seen in the add test is the first
				// cell with no link set.
				Assert.Contains(Ui.Find<ListView>(manager, l => true).Items.Cast<ListViewItem>(), i => i.Text == "Target" && i.SubItems[1].Text == "Owner");
				Ui.Exit(gui);
			});
		}

		[Fact]
		public void WindowsMenuClosesTheOpenWindowsAndAManagerOpensOnlyOnce()
		{
			string warned = null;
			Ui.Run(new Entry(), gui =>
			{
				OpenManager(gui);
				// A second Manage click must not open another manager; the warning it raises is
				// answered with OK and captured.
				Ui.Answer(DialogResult.OK, text => warned = text);
				Ui.Menu(gui, "Entities", "Manage").PerformClick();
				Form manager = gui.MdiChildren.Single();
				string title = manager.Text;
				// Cascade rearranges the windows but must leave the manager's title as it was.
				Ui.Menu(gui, "Windows", "Cascade").PerformClick();
				Assert.Equal(title, manager.Text);
				Ui.Menu(gui, "Windows", "Close All").PerformClick();
				Assert.Empty(gui.MdiChildren);
				OpenManager(gui);
				// Close shuts the active child; with only the one manager open, no children
				// remain.
				Ui.Menu(gui, "Windows", "Close").PerformClick();
				Assert.Empty(gui.MdiChildren);
				Ui.Exit(gui);
			});
			Assert.Equal("Window already open", warned);
		}

		[Fact]
		public void AReferenceSetByIdIsFoundAfterStartUp()
		{
			// StartInit and EndInit run with nothing between them; an ID assigned through
			// Elem_EntityField after EndInit is still enough for AttrEntityField to return that
			// very object.
			StorageManager.StartInit();
			StorageManager.EndInit();
			SampleEntityEntity target = new SampleEntityEntity();
			SampleEntityEntity owner = new SampleEntityEntity();
			owner.Elem_EntityField = target.ID;
			Assert.Same(target, owner.AttrEntityField);
		}

		[Fact]
		public void XmlZipSerializerRoundTripsACollectionThroughStorageManager()
		{
			// Entities created between StartInit and EndInit are the ones written out; owner
			// refers to target both as its single link and as the first item of its collection.
			StorageManager.StartInit();
			SampleEntityEntity target = new SampleEntityEntity();
			target.AttrStringField = "Target";
			SampleEntityEntity owner = new SampleEntityEntity();
			owner.AttrEntityField = target;
			owner.AttrEntityCollectionField.Add(target);
			StorageManager.EndInit();
			XmlZipSerializer writer = new XmlZipSerializer(new[] { typeof(SampleEntityEntity) });
			MemoryStream stream = new MemoryStream();
			writer.BeginSerialize(stream, "sample");
			StorageManager.Serialize(writer, typeof(SampleEntityEntity));
			writer.EndSerialize();

			// Reading back inside a second StartInit/EndInit pair creates new objects, so loaded
			// has owner's ID but is a different object, and both of its references lead to one
			// shared loaded target.
			StorageManager.StartInit();
			XmlZipSerializer reader = new XmlZipSerializer(new[] { typeof(SampleEntityEntity) });
			reader.BeginDeserialize(new MemoryStream(stream.ToArray()));
			StorageManager.Deserialize(reader, typeof(SampleEntityEntity));
			reader.EndDeserialize();
			StorageManager.EndInit();
			// Entities are looked up by the type's full name together with the ID.
			SampleEntityEntity loaded = (SampleEntityEntity)StorageManager.GetEntity(typeof(SampleEntityEntity).ToString(), owner.ID);
			Assert.NotSame(owner, loaded);
			Assert.Equal("Target", loaded.AttrEntityField.AttrStringField);
			Assert.Same(loaded.AttrEntityField, loaded.AttrEntityCollectionField[0]);
		}

		[Fact]
		public void ACollectionRelinksAfterItIsClearedOrGivenItsIds()
		{
			StorageManager.StartInit();
			StorageManager.EndInit();
			SampleEntityEntity entity = new SampleEntityEntity();
			string type = typeof(SampleEntityEntity).ToString();
			// Each call builds a fresh collection the way a loaded one arrives, holding only a
			// type name and an array of IDs.
			System.Func<EntityCollection> loaded = () => { EntityCollection c = new EntityCollection(); c.Type = type; c.Elems = new[] { entity.ID }; return c; };

			// A collection given only IDs already counts one item, and copying it yields the
			// entity itself at index 0.
			Assert.Equal(1, loaded().Count);
			Assert.Same(entity, new EntityCollection(loaded())[0]);
			EntityCollection cleared = loaded();
			cleared.Clear();
			Assert.Equal(0, cleared.Count);

			// A collection filled by Add and then cleared has no IDs left, and assigning IDs
			// afterwards links it back to the entity.
			EntityCollection added = new EntityCollection(type);
			added.Add(entity);
			added.Clear();
			Assert.Empty(added.Elems);
			added.Elems = new[] { entity.ID };
			Assert.Same(entity, added[0]);
		}

		[Fact]
		public void AnImageMissingFromBothResourceSourcesGivesNull()
		{
			// With the sample assembly as the user assembly, asking for an image that neither
			// resource source holds returns null rather than failing.
			ResourceLoaderHelper.UserAssembly = typeof(Entry).Assembly;
			Assert.Null(ResourceLoaderHelper.PriorityLoadBitmapStrip("images", true, "Missing", new Size(16, 16)));
		}
	}
}
