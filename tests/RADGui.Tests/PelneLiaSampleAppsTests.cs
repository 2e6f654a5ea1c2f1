using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using PelneLia.SampleApps.Generated;
using PelneLia.SampleApps.Generated.Data;
using PelneLia.SampleApps.Generated.Entities;
using PelneLia.SampleApps.Generated.Gui.Forms;
using Xunit;

namespace RADGui.Tests
{
	public class PelneLiaSampleAppsTests
	{
		private static SampleManagerFormEntityManagerForm OpenManager(AppGui gui)
		{
			Ui.Menu(gui, "Entities", "Manage").PerformClick();
			return gui.MdiChildren.OfType<SampleManagerFormEntityManagerForm>().Last();
		}

		private static void AddEntity(SampleManagerFormEntityManagerForm manager, string name)
		{
			Ui.When<SampleEditorFormEntityEditorForm>(editor => { Ui.Text(editor, "StringField", name); Ui.Click(editor, "OK"); });
			Ui.Click(manager, "Add");
		}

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
				Assert.Equal(new[] { "File", "Entities", "Windows", "Help" }, Ui.TopMenus(gui));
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
				Assert.Equal(new[] { "N/A", "Alpha", "False", "0", "7" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(s => s.Text));

				list.Items[0].Selected = true;
				Ui.When<SampleEditorFormEntityEditorForm>(editor => { Ui.Text(editor, "StringField", "Beta"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Edit");
				Assert.Equal("Beta", list.Items[0].SubItems[1].Text);

				list.Items[0].Selected = true;
				Ui.Click(manager, "Remove");
				Assert.Empty(list.Items);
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
					Ui.Text(editor, "DoubleField", "abc");
					Ui.Click(editor, "OK");
					stayedOpen = editor.Visible;
					Ui.Text(editor, "DoubleField", "2.5");
					Ui.Click(editor, "OK");
				});
				Ui.Click(manager, "Add");
				Assert.True(stayedOpen);
				Assert.Equal(2.5, Global(gui).Single().AttrDoubleField);
				Ui.Exit(gui);
			});
		}

		[Fact]
		public void EditorEditsANestedCollectionAndPicksALinkedEntity()
		{
			Ui.Run(new Entry(), gui =>
			{
				SampleManagerFormEntityManagerForm manager = OpenManager(gui);
				AddEntity(manager, "Target");
				Ui.When<SampleEditorFormEntityEditorForm>(editor =>
				{
					Ui.Text(editor, "StringField", "Owner");
					Ui.When<SampleManagerFormEntityManagerForm>(nested =>
					{
						AddEntity(nested, "Child");
						Ui.Click(nested, "Close");
					});
					Ui.Find<Button>(editor, b => b.Tag is MultipleItemCollectionState).PerformClick();
					Ui.Pick("Target");
					Ui.Find<Button>(editor, b => b.Tag is SingleItemSelectionState).PerformClick();
					Ui.Click(editor, "OK");
				});
				Ui.Click(manager, "Add");
				SampleEntityEntity owner = Global(gui).Single(e => e.AttrStringField == "Owner");
				Assert.Equal("Target", owner.AttrEntityField.AttrStringField);
				Assert.Equal("Child", ((SampleEntityEntity)owner.AttrEntityCollectionField[0]).AttrStringField);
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
				Ui.Answer(DialogResult.OK, text => warned = text);
				Ui.Menu(gui, "Entities", "Manage").PerformClick();
				Assert.Single(gui.MdiChildren);
				Ui.Menu(gui, "Windows", "Cascade").PerformClick();
				Ui.Menu(gui, "Windows", "Close All").PerformClick();
				Assert.Empty(gui.MdiChildren);
				OpenManager(gui);
				Ui.Menu(gui, "Windows", "Close").PerformClick();
				Assert.Empty(gui.MdiChildren);
				Ui.Exit(gui);
			});
			Assert.Equal("Window already open", warned);
		}

		[Fact]
		public void AReferenceSetByIdIsFoundAfterStartUp()
		{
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

			StorageManager.StartInit();
			XmlZipSerializer reader = new XmlZipSerializer(new[] { typeof(SampleEntityEntity) });
			reader.BeginDeserialize(new MemoryStream(stream.ToArray()));
			StorageManager.Deserialize(reader, typeof(SampleEntityEntity));
			reader.EndDeserialize();
			StorageManager.EndInit();
			SampleEntityEntity loaded = (SampleEntityEntity)StorageManager.GetEntity(typeof(SampleEntityEntity).ToString(), owner.ID);
			Assert.NotSame(owner, loaded);
			Assert.Equal("Target", loaded.AttrEntityField.AttrStringField);
			Assert.Same(loaded.AttrEntityField, loaded.AttrEntityCollectionField[0]);
		}
	}
}
