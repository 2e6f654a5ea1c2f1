/*
 * Drives the RADGui designer through its own menus and dialogs, and checks its project model, file
 * storage, validation and code-generation naming rules. Start gets past the registration dialog
 * and the reminder before the script runs. NewProject creates and names a project file, and
 * AddEntity, AddForm and BuildProject then fill it through the same editors a user would, with
 * AddTo nesting a manager and an editor for each collection item. Project files go into one folder
 * under the temp path, and FreshFile removes any old copy and its backup first. The last three
 * tests call the serializer, the code generator and IdentifierPolicy directly, without a window.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.User;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms;
using Com.JalroLin.Products.RADGui.RADGui.User.Modules;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Xunit;

namespace RADGui.Tests
{
	public class RADGuiTests
	{
		/// <summary>
		/// Shared by every test that writes a project file; FreshFile creates the folder when it is
		/// needed.
		/// </summary>
		private static readonly string Dir = Path.Combine(Path.GetTempPath(), "radgui-tests");

		/// <summary>Starts RADGui, choosing Try in the registration dialog and closing the reminder.</summary>
		internal static void Start(Action<AppGui> script, params string[] args)
		{
			// Both handlers are set before Run because these dialogs come up during start-up,
			// ahead of the script.
			Ui.When<RegistrationForm>(f => Ui.Click(f, "Try"));
			Ui.When<RegisterPleaseForm>(f => Ui.Click(f, "OK"));
			// Any args reach the application as its command line; the reopen test passes a project
			// file this way.
			Ui.Run(new Entry(), script, args);
		}

		/// <summary>
		/// Casts to the designer's generated data holder, which owns the project and its
		/// collections.
		/// </summary>
		internal static ApplicationDataHolder Data(AppGui gui)
		{
			return (ApplicationDataHolder)gui.ApplicationDataHolder;
		}

		/// <summary>
		/// Selects the combo box item whose text equals value.
		/// </summary>
		private static void Choose(EntityEditorForm form, string field, string value)
		{
			((ComboBox)form.GetFieldByName(field)).SelectedItem = value;
		}

		private static void Select(EntityEditorForm form, string field, string title)
		{
			// The title is named before the selection button is clicked, the same order every
			// picker field in these tests follows.
			Ui.Pick(title);
			((SingleItemSelectionState)form.GetFieldByName(field)).Button.PerformClick();
		}

		/// <summary>Adds one item to a collection field through its manager and editor.</summary>
		private static void AddTo(EntityEditorForm form, string field, Action<EntityEditorForm> edit)
		{
			// Each call adds one item: the nested manager's editor runs the caller's edit and OK,
			// then the manager is closed, and all of this is listed before the field's button is
			// clicked.
			Ui.When<EntityManagerForm>(manager =>
			{
				Ui.When<EntityEditorForm>(editor => { edit(editor); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Add");
				Ui.Click(manager, "Close");
			});
			((MultipleItemCollectionState)form.GetFieldByName(field)).Button.PerformClick();
		}

		internal static void NewProject(AppGui gui, string file)
		{
			// The output folder is taken from the file name: for a file ending in
			// radgui-tests\save.prj it ends in radgui-tests\save-out. The same file name is then
			// given to the file dialog that New Project asks for.
			Ui.When<ProjectEntityEditorForm>(f =>
			{
				Ui.Text(f, "Name", "Shop");
				Ui.Text(f, "Description", "A shop");
				Ui.Text(f, "NameSpace", "Shop");
				Ui.Text(f, "OutputPath", Path.ChangeExtension(file, null) + "-out");
				Ui.Click(f, "OK");
			});
			Ui.AnswerFile(file);
			Ui.Menu(gui, "File", "New Project").PerformClick();
		}

		/// <summary>Adds an entity with fields given as "Name:type[:subtype]"; the first is its title.</summary>
		internal static void AddEntity(AppGui gui, string name, params string[] fields)
		{
			Ui.When<EntityEntityEditorForm>(f =>
			{
				Ui.Text(f, "Name", name);
				foreach (string spec in fields)
				{
					// A spec such as Customers:EntityCollection:Customer splits into name, type
					// and subtype; Name:string has only two parts, so its subtype is set to
					// [none].
					string[] p = spec.Split(':');
					AddTo(f, "Fields", e => { Ui.Text(e, "Name", p[0]); Choose(e, "Type", p[1]); Choose(e, "SubType", p.Length > 2 ? p[2] : "[none]"); });
				}
				// The title is one of the entity's own fields, picked by the first spec's name;
				// with no specs, fields[0] throws.
				Select(f, "Title", fields[0].Split(':')[0]);
				Ui.Click(f, "OK");
			});
			Ui.Menu(gui, "Entities", "Add Entity").PerformClick();
		}

		private static void AddForm(AppGui gui, string kind, string name, string entity, Action<EntityEditorForm> extra, params Action<EntityEditorForm>[] listFields)
		{
			// Editor and manager forms share one editor layout: Name, Title, SubTitle and HelpText
			// all get the form's name, the entity is picked, extra sets kind-specific fields, and
			// each listFields action adds one list field.
			Ui.When<EntityEditorForm>(f =>
			{
				foreach (string field in new[] { "Name", "Title", "SubTitle", "HelpText" }) Ui.Text(f, field, name);
				Select(f, "Entity", entity);
				extra(f);
				foreach (Action<EntityEditorForm> listField in listFields) AddTo(f, "ListFields", listField);
				Ui.Click(f, "OK");
			});
			// The menu path depends on kind, Forms > Editor Forms > New Editor Form or Forms >
			// Manager Forms > New Manager form, and the captions must match exactly.
			Ui.Menu(gui, "Forms", kind + " Forms", kind == "Editor" ? "New Editor Form" : "New Manager form").PerformClick();
		}

		private static Action<EntityEditorForm> ListField(string field, Action<EntityEditorForm> extra = null)
		{
			// The caption is the field's name and the field is picked by that same name; extra,
			// when given, sets further values on the list-field editor.
			return e => { Ui.Text(e, "Caption", field); Select(e, "Field", field); if (extra != null) extra(e); };
		}

		/// <summary>
		/// Builds a small project through the menus: two entities (Shop holds a collection of
		/// Customer and a reference to one), a global collection, an editor and a manager form for
		/// each, and a user module with a service, a variable and a menu opening the shop manager.
		/// </summary>
		internal static void BuildProject(AppGui gui)
		{
			AddEntity(gui, "Customer", "Name:string");
			// Title comes first, so it becomes Shop's title; Customers is a collection of Customer
			// and Owner is a single Customer reference.
			AddEntity(gui, "Shop", "Title:string", "Customers:EntityCollection:Customer", "Owner:Customer");
			Ui.When<GlobalVariableEntityEditorForm>(f => { Ui.Text(f, "Name", "Shops"); Choose(f, "Type", "EntityCollection"); Choose(f, "SubType", "Shop"); Ui.Click(f, "OK"); });
			Ui.Menu(gui, "Global Variables", "Add Global Variable").PerformClick();
			AddForm(gui, "Editor", "CustomerEditor", "Customer", f => { }, ListField("Name"));
			AddForm(gui, "Manager", "CustomerManager", "Customer", f => Select(f, "DetailForm", "CustomerEditor"), ListField("Name"));
			// Customers names the customer manager and editor used to edit it in place; Owner gets
			// the InitValue text theEntity.AttrCustomers, which the build test reads back.
			AddForm(gui, "Editor", "ShopEditor", "Shop", f => { }, ListField("Title"),
				ListField("Customers", e => { Select(e, "ManagerForm", "CustomerManager"); Select(e, "EditorForm", "CustomerEditor"); }),
				ListField("Owner", e => Ui.Text(e, "InitValue", "theEntity.AttrCustomers")));
			// Only the shop manager is bound to the Shops global variable; both managers name
			// their entity's editor as the detail form.
			AddForm(gui, "Manager", "ShopManager", "Shop", f => { Select(f, "GlobalVariable", "Shops"); Select(f, "DetailForm", "ShopEditor"); }, ListField("Title"));
			Ui.When<UserModuleEntityEditorForm>(f =>
			{
				Ui.Text(f, "Name", "Shops");
				AddTo(f, "Services", e => Ui.Text(e, "Name", "ShowShops"));
				AddTo(f, "GlobalVariables", e => { Ui.Text(e, "Name", "Counter"); Choose(e, "Type", "int"); });
				// The menu's TargetForm is picked by name, so ShopManager must already exist,
				// which is why the forms are added before the module.
				AddTo(f, "Menus", e => { Ui.Text(e, "Caption", "&Shop list"); Ui.Text(e, "TopMenu", "&Shops"); Select(e, "TargetForm", "ShopManager"); });
				Ui.Click(f, "OK");
			});
			Ui.Menu(gui, "User Modules", "Add User module").PerformClick();
		}

		/// <summary>
		/// Deletes any file and .bak left by an earlier run so the save and backup checks start
		/// with neither present; File.Delete does nothing when a file is absent.
		/// </summary>
		internal static string FreshFile(string name)
		{
			Directory.CreateDirectory(Dir);
			string file = Path.Combine(Dir, name);
			File.Delete(file);
			File.Delete(file + ".bak");
			return file;
		}

		[Fact]
		public void StartRefusesASerialRemindsAndNeedsAProjectForItsCommands()
		{
			string refused = null, told = null;
			bool reminded = false;
			// Typing a serial and pressing Register is refused with a message, and the reminder
			// still appears afterwards.
			Ui.When<RegistrationForm>(f =>
			{
				Ui.Find<TextBox>(f, t => true).Text = "1234";
				Ui.Answer(DialogResult.OK, text => refused = text);
				Ui.Click(f, "Register");
			});
			Ui.When<RegisterPleaseForm>(f => { reminded = true; Ui.Click(f, "OK"); });
			Ui.Run(new Entry(), gui =>
			{
				// With no project, the title ends with no project, and a project command such as
				// Add Entity only shows a message.
				Assert.Equal(new[] { "File", "Project", "Entities", "Global Variables", "Forms", "User Modules", "Windows", "Help" }, Ui.TopMenus(gui));
				Assert.False(ProjectStateManager.HasProject);
				Assert.EndsWith("no project", gui.Text);
				Ui.Answer(DialogResult.OK, text => told = text);
				Ui.Menu(gui, "Entities", "Add Entity").PerformClick();
				Ui.Menu(gui, "File", "Exit").PerformClick();
			});
			Assert.Equal("The serial number is not valid.", refused);
			Assert.True(reminded);
			Assert.Equal("You must have an active project", told);
		}

		[Fact]
		public void NewProjectIsSavedWithABackupAndOpensAgainFromTheCommandLineAndTheFileMenu()
		{
			string file = FreshFile("save.prj");
			Start(gui =>
			{
				NewProject(gui, file);
				Assert.True(ProjectStateManager.HasProject);
				Assert.Contains("Shop [" + file + "]", gui.Text);
				AddEntity(gui, "Customer", "Name:string", "Age:int");
				Ui.Menu(gui, "File", "Save Project").PerformClick();
				Assert.True(File.Exists(file + ".bak"));
				string asked = null;
				Ui.Exit(gui, DialogResult.Yes, text => asked = text);
				Assert.Equal("Do you wish to save changes before exiting ?", asked);
			});
			// Each run must find the saved Customer with Name and Age in order, and its title must
			// be the very Name field object held in its field list.
			Action<AppGui> check = gui =>
			{
				EntityEntity customer = (EntityEntity)Data(gui).Attr_Entities[0];
				Assert.Equal("Customer", customer.Attr_Name);
				Assert.Equal(new[] { "Name", "Age" }, Ui.Titles(customer.Attr_Fields));
				Assert.Same(customer.Attr_Fields[0], customer.Attr_Title);
			};
			// The file passed on the command line opens the project at start-up; Open Project,
			// after Yes to the prompt it raises, then loads the same file a second time.
			Start(gui =>
			{
				Assert.True(ProjectStateManager.HasProject);
				check(gui);
				Ui.Answer(DialogResult.Yes);
				Ui.AnswerFile(file);
				Ui.Menu(gui, "File", "Open Project").PerformClick();
				check(gui);
				Ui.Exit(gui, DialogResult.No);
			}, file);
		}

		[Fact]
		public void ProjectIsBuiltThroughTheEntityVariableFormAndModuleEditorsAndValidates()
		{
			Start(gui =>
			{
				NewProject(gui, FreshFile("build.prj"));
				// 1st starts with a digit and so is not a valid identifier, so OK leaves the
				// editor open and Cancel discards it; BuildProject then starts from an empty
				// project.
				Ui.When<EntityEntityEditorForm>(f =>
				{
					Ui.Text(f, "Name", "1st");
					Ui.Click(f, "OK");
					Assert.True(f.Visible);
					Ui.Click(f, "Cancel");
				});
				Ui.Menu(gui, "Entities", "Add Entity").PerformClick();
				BuildProject(gui);
				ProjectEntity project = Data(gui).Attr_Project;
				Assert.Equal(new[] { "Customer", "Shop" }, Ui.Titles(project.Attr_Entities));
				Assert.Equal(new[] { "CustomerEditor", "ShopEditor" }, Ui.Titles(project.Attr_EditorForms));
				Assert.Equal(new[] { "CustomerManager", "ShopManager" }, Ui.Titles(project.Attr_ManagerForms));
				EntityEditorFormEntity shopEditor = (EntityEditorFormEntity)project.Attr_EditorForms[1];
				Assert.Equal("theEntity.AttrCustomers", ((ListFieldEntity)shopEditor.Attr_ListFields[2]).Attr_InitValue);
				// Row 1 of the editor-forms manager is ShopEditor; editing it opens its list-field
				// manager, where row 2 (Owner) moves up past Customers, giving Title, Owner,
				// Customers.
				Ui.Menu(gui, "Forms", "Editor Forms", "Manage Editor Forms").PerformClick();
				EntityManagerForm editors = gui.MdiChildren.OfType<EntityManagerForm>().Single();
				Ui.Find<ListView>(editors, l => true).Items[1].Selected = true;
				Ui.When<EntityEditorForm>(f =>
				{
					Ui.When<EntityManagerForm>(m => { Ui.Find<ListView>(m, l => true).Items[2].Selected = true; Ui.Click(m, "Up"); Ui.Click(m, "Close"); });
					((MultipleItemCollectionState)f.GetFieldByName("ListFields")).Button.PerformClick();
					Ui.Click(f, "OK");
				});
				Ui.Click(editors, "Edit");
				Assert.Equal(new[] { "Title", "Owner", "Customers" }, Ui.Titles(shopEditor.Attr_ListFields));
				editors.Close();
				UserModuleEntity module = (UserModuleEntity)project.Attr_UserModules[0];
				Assert.Equal(new[] { "ShowShops" }, Ui.Titles(module.Attr_Services));
				Assert.Equal("ShopManager", ((MenuEntity)module.Attr_Menus[0]).Attr_TargetForm.Attr_Name);

				// For the built project, the report must include a Checking Entities line and no
				// line mentioning Error.
				Ui.When<ProjectValidationStatusForm>(f =>
				{
					string[] lines = Ui.Find<ListView>(f, l => true).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
					Assert.Contains("Checking Entities...", lines);
					Assert.DoesNotContain(lines, l => l.Contains("Error"));
					Ui.Click(f, "OK");
				});
				Ui.Menu(gui, "Project", "Validate Project").PerformClick();

				// Each Remove command shows an entity picker, and Cancel must close it without
				// removing anything.
				foreach (string[] path in new[] { new[] { "Entities", "Remove Entity" }, new[] { "Global Variables", "Remove Global Variable" }, new[] { "Forms", "Editor Forms", "Remove Editor Form" }, new[] { "Forms", "Manager Forms", "Remove Manager Form" }, new[] { "User Modules", "Remove User module" } })
				{
					Ui.When<EntitySelectForm>(picker => Ui.Click(picker, "Cancel"));
					Ui.Menu(gui, path).PerformClick();
				}
				// Removing Customer leaves Shop in the project even though Shop's fields refer to
				// Customer.
				Ui.Pick("Customer");
				Ui.Menu(gui, "Entities", "Remove Entity").PerformClick();
				Assert.Equal(new[] { "Shop" }, Ui.Titles(project.Attr_Entities));
				Ui.Pick("Shops");
				Ui.Menu(gui, "User Modules", "Remove User module").PerformClick();
				Assert.Equal(0, project.Attr_UserModules.Count);
				// A form with no entity is added straight to the collection so that its row can be
				// checked in the manager below.
				EntityEditorFormEntity loose = new EntityEditorFormEntity();
				loose.Attr_Name = "Loose";
				project.Attr_EditorForms.Add(loose);

				Ui.Menu(gui, "Entities", "Manage Entities").PerformClick();
				Ui.Menu(gui, "Global Variables", "Manage Global Variables").PerformClick();
				Ui.Menu(gui, "Forms", "Editor Forms", "Manage Editor Forms").PerformClick();
				Ui.Menu(gui, "Forms", "Manager Forms", "Manage Manager Forms").PerformClick();
				Ui.Menu(gui, "User Modules", "Manage User modules").PerformClick();
				// Each Manage command opens one manager, in menu order, bound to the project's
				// matching collection.
				Assert.Equal(new[] { project.Attr_Entities, project.Attr_GlobalVariables, project.Attr_EditorForms, project.Attr_ManagerForms, project.Attr_UserModules },
					gui.MdiChildren.Cast<EntityManagerForm>().Select(m => m.Collection));
				// The third child is the editor-forms manager, and in Loose's row the third cell
				// reads [None] for a value that was never set.
				Assert.Contains(Ui.Find<ListView>(gui.MdiChildren[2], l => true).Items.Cast<ListViewItem>(), i => i.Text == "Loose" && i.SubItems[2].Text == "[None]");
				Ui.Exit(gui, DialogResult.No);
			});
		}

		[Fact]
		public void ProjectMenuEditsOptionsAndCompanyAndItsGuideOpensEachTasksWindow()
		{
			Start(gui =>
			{
				NewProject(gui, FreshFile("options.prj"));
				// Renaming the project through Project Options changes the window title.
				Ui.When<ProjectEntityEditorForm>(f => { Ui.Text(f, "Name", "Store"); Ui.Click(f, "OK"); });
				Ui.Menu(gui, "Project", "Project Options").PerformClick();
				Assert.Contains("Store [", gui.Text);
				Ui.When<CompanyInfoEntityEditorForm>(f => { Ui.Text(f, "Name", "Acme"); Ui.Click(f, "OK"); });
				Ui.Menu(gui, "Project", "Company Information").PerformClick();
				Assert.Equal("Acme", Data(gui).Attr_Project.Attr_CompanyInfo.Attr_Name);

				Ui.Menu(gui, "Project", "Project Guide").PerformClick();
				TaskWizardForm guide = gui.MdiChildren.OfType<TaskWizardForm>().Single();
				// The guide holds nine task items, numbered 1 to 9, each placed two levels below
				// the guide itself.
				TaskWizardItem[] items = guide.Items.Cast<TaskWizardItem>().ToArray();
				Assert.Equal(Enumerable.Range(1, 9), items.Select(i => i.Order));
				Assert.All(items, i => Assert.Same(guide, i.Parent.Parent));
				// The private click handler is called by reflection: item 0 (order 1) must open
				// the entity manager bound to the entities, and item 6 (order 7) the company
				// editor showing the saved name.
				System.Reflection.MethodInfo click = typeof(TaskWizardItem).GetMethod("TaskWizardItem_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				Ui.When<EntityEntityManagerForm>(f => { Assert.Same(Data(gui).Attr_Entities, f.Collection); Ui.Click(f, "Close"); });
				click.Invoke(items[0], new object[] { items[0], EventArgs.Empty });
				Ui.When<CompanyInfoEntityEditorForm>(f => { Assert.Equal("Acme", ((TextBox)f.GetFieldByName("Name")).Text); Ui.Click(f, "Cancel"); });
				click.Invoke(items[6], new object[] { items[6], EventArgs.Empty });
				Assert.Equal(FormWindowState.Normal, guide.WindowState);
				Ui.Exit(gui, DialogResult.No);
			});
		}

		[Fact]
		public void HelpShowsAboutAndTellsWhenADocumentCannotBeOpened()
		{
			string about = null, told = null;
			Start(gui =>
			{
				Ui.When<AboutForm>(f => { about = f.Text; Ui.Click(f, "OK"); });
				Ui.Menu(gui, "Help", "About RADGui").PerformClick();
				// The documentation command cannot launch here, and the message it shows begins
				// with a fixed text that is captured for the check.
				Ui.Answer(DialogResult.OK, text => told = text);
				Ui.Menu(gui, "Help", "RADGuiLib Documentation").PerformClick();
				Ui.Menu(gui, "File", "Exit").PerformClick();
			});
			Assert.Equal("About RADGui", about);
			Assert.StartsWith("I was unable to launch the folowing command :", told);
		}

		[Fact]
		public void AProjectFileIsReadBackWithItsEntitiesButNoOtherTypes()
		{
			// Entity objects read back from a binary project stream, but the Version object
			// written after them makes Deserialize throw SerializationException.
			EntityFieldEntity field = new EntityFieldEntity();
			field.Attr_Name = "Age";
			MemoryStream stream = new MemoryStream();
			BinaryZipSerializer writer = new BinaryZipSerializer();
			writer.BeginSerialize(stream, "project");
			writer.Serialize(new object[] { field });
			writer.Serialize(new object[] { new Version(1, 0) });
			writer.EndSerialize();

			BinaryZipSerializer reader = new BinaryZipSerializer();
			reader.BeginDeserialize(new MemoryStream(stream.ToArray()));
			Assert.Equal("Age", ((EntityFieldEntity)((object[])reader.Deserialize(typeof(object[])))[0]).Attr_Name);
			Assert.Throws<SerializationException>(() => reader.Deserialize(typeof(object[])));
			reader.EndDeserialize();
		}

		[Fact]
		public void ValidationReportsEachBrokenRule()
		{
			// This project breaks five rules: an entity with no fields, a second entity with the
			// same name, a field of unknown type Nothing, a user module with no services, and no
			// editor forms at all.
			ApplicationDataHolder data = new ApplicationDataHolder();
			data.InitVolatileData();
			ProjectEntity project = data.Attr_Project;
			EntityEntity empty = new EntityEntity();
			empty.Attr_Name = "Empty";
			project.Attr_Entities.Add(empty);
			EntityEntity twin = new EntityEntity();
			twin.Attr_Name = "Empty";
			EntityFieldEntity field = new EntityFieldEntity();
			field.Attr_Name = "X";
			field.Attr_Type = "Nothing";
			twin.Attr_Fields.Add(field);
			project.Attr_Entities.Add(twin);
			UserModuleEntity module = new UserModuleEntity();
			module.Attr_Name = "M";
			project.Attr_UserModules.Add(module);
			CodeGenerator generator = new CodeGenerator();
			generator.ApplicationDataHolder = data;

			// IsProjectValid returns false and leaves its report on the data holder; messages are
			// trimmed before they are compared.
			Assert.False(generator.IsProjectValid(project));
			string[] errors = data.ProjectValidationReport.Cast<ValidationReportLine>().Where(l => l.Type == ValidationReportLine.MsgType.Error).Select(l => l.Message.Trim()).ToArray();
			Assert.Contains("Error: Entity 'Empty' has no fields !", errors);
			Assert.Contains("Error: Duplicate Entity 'Empty' found !", errors);
			Assert.Contains("Error: Field 'X' for entity 'Empty' has invalid type 'Nothing' !", errors);
			Assert.Contains("Error: No services defined for User module 'M' !", errors);
			Assert.Contains("Error: No Editor forms found", errors);
		}

		[Fact]
		public void IdentifierAndTypeRulesOfTheGenerators()
		{
			// Empty names, a leading digit and the keyword class are refused; Customer_2 passes.
			Assert.False(IdentifierPolicy.IsValidIdentifier(""));
			Assert.False(IdentifierPolicy.IsValidIdentifier("1st"));
			Assert.False(IdentifierPolicy.IsValidIdentifier("class"));
			Assert.True(IdentifierPolicy.IsValidIdentifier("Customer_2"));
			Assert.True(IdentifierPolicy.IsBaseType("int64"));
			Assert.False(IdentifierPolicy.IsBaseType("EntityCollection"));
			Assert.False(IdentifierPolicy.IsBaseType("Customer"));
			// Each type name maps on its own: int64 to Int64, boolean to bool, Time to DateTime,
			// EntityCollection unchanged, and the entity name Customer gains the Entity suffix.
			Assert.Equal(new[] { "Int64", "bool", "DateTime", "EntityCollection", "CustomerEntity" }, new[] { "int64", "boolean", "Time", "EntityCollection", "Customer" }.Select(IdentifierPolicy.BaseTypeName));
			// With no value given, a string starts as an empty literal; a given value such as 42
			// is used as written.
			Assert.Equal("\"\"", IdentifierPolicy.BaseTypeInit("string", null, null));
			Assert.Equal("42", IdentifierPolicy.BaseTypeInit("int", null, "42"));
			// Comment text is XML-escaped, and its newline turns into a space.
			Assert.Equal("a &lt;b&gt; c", IdentifierPolicy.MakeComment("a <b>\nc"));
			// Event-handler files go under User\Gui\Forms\Events of the output root and are named
			// after the form, followed by EntityEditorFormEventHandlers.cs.
			Assert.Equal(@"o\User\Gui\Forms\Events\ShopEditorEntityEditorFormEventHandlers.cs", IdentifierPolicy.GetTypeFilePath(IdentifierPolicy.IdentifierTypeEnum.EntityEditorFormEventHandlers, "ShopEditor", "o"));
		}
	}
}
