/*
 * Drives the RADGui main window through its menus to check code generation. The first test
 * generates a project three times: once into an empty folder, once with a folder in the way of a
 * generated file, and once more. It then compiles the output and drives the program it builds. The
 * second test checks that a project with too many user modules is reported by validation and that
 * nothing is written.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Xunit;

namespace RADGui.Tests
{
	public class GenerationTests
	{
		/// <summary>Runs Project > Generate Code and returns the files it lists with their status.</summary>
		private static string[] Generate(AppGui gui)
		{
			string[] files = null;
			Ui.When<GenerationProgressForm>(f =>
			{
				Button close = Ui.Find<Button>(f, b => b.Text == "&Close");
				// Waits up to 30 seconds, pumping messages, for Close to become enabled. If the
				// time runs out, the rows listed so far are read anyway.
				DateTime until = DateTime.Now.AddSeconds(30);
				while (!close.Enabled && DateTime.Now < until)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
				// Each row is read as status, then a space, then the path with forward slashes,
				// for example "Created <output>/Generated/Entry.cs", to match the assertions
				// below.
				files = Ui.Find<ListView>(f, l => true).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.Text.Replace('\\', '/')).ToArray();
				close.PerformClick();
			});
			// files is set inside the callback, so Generate returns null if the progress form
			// never appears.
			Ui.Menu(gui, "Project", "Generate Code").PerformClick();
			return files;
		}

		[Fact]
		public void GeneratedProgramCompilesAgainstRADGuiLibStartsAndManagesItsEntities()
		{
			string file = RADGuiTests.FreshFile("gen.prj");
			// The output folder is the project path without its extension plus "-out", so
			// "gen.prj" gives "gen-out".
			string output = Path.ChangeExtension(file, null) + "-out";
			// Clears earlier output so that the first run reports its files as Created.
			if (Directory.Exists(output)) Directory.Delete(output, true);
			string[] first = null, second = null;
			string failure = null;
			RADGuiTests.Start(gui =>
			{
				RADGuiTests.NewProject(gui, file);
				RADGuiTests.BuildProject(gui);
				first = Generate(gui);
				// A folder where the last generator writes a file makes it fail; the dialog says so and closes.
				string blocked = Path.Combine(output, "Generated", "Entry.cs");
				// The first run wrote this file; a folder of the same name replaces it.
				File.Delete(blocked);
				Directory.CreateDirectory(blocked);
				Ui.Answer(DialogResult.OK, text => failure = text);
				Generate(gui);
				// Removing the folder lets the third run write Entry.cs, which is reported as
				// Created because the file no longer exists.
				Directory.Delete(blocked);
				second = Generate(gui);
				Ui.Exit(gui, DialogResult.No);
			});
			Assert.Contains("Created " + output + "/Generated/Entities/ShopEntity.cs", first);
			Assert.Contains("Created " + output + "/Generated/Gui/Forms/ShopManagerEntityManagerForm.cs", first);
			Assert.Contains("Created " + output + "/User/Gui/Forms/Events/ShopEditorEntityEditorFormEventHandlers.cs", first);
			Assert.Contains("Created " + output + "/User/Modules/ShopsUserModule.cs", first);
			// On a run over existing output, user files are kept and reported as Preserved.
			Assert.Contains("Preserved " + output + "/User/Modules/ShopsUserModule.cs", second);
			Assert.Contains("Preserved " + output + "/User/Events/ApplicationHandlers.cs", second);
			Assert.Contains("Created " + output + "/Generated/Entry.cs", second);
			Assert.StartsWith("Problem generating code!", failure);

			// Runs the generated build script with sh and requires exit code 0. If the build
			// fails, its output becomes the assertion message.
			ProcessStartInfo compile = new ProcessStartInfo("sh", "compileDebug.bat");
			compile.WorkingDirectory = output;
			compile.UseShellExecute = false;
			compile.RedirectStandardOutput = true;
			Process compiler = Process.Start(compile);
			string messages = compiler.StandardOutput.ReadToEnd();
			compiler.WaitForExit();
			Assert.True(compiler.ExitCode == 0, messages);

			Assembly program = Assembly.LoadFrom(Path.Combine(output, "bin/Debug/Application.exe"));
			// The built program's entry type is created and run like RADGui itself, through the
			// GuiApplication base.
			GuiApplication entry = (GuiApplication)Activator.CreateInstance(program.GetType("Shop.Generated.Entry"));
			Ui.Run(entry, gui =>
			{
				Ui.Menu(gui, "Shops", "Shop list").PerformClick();
				EntityManagerForm manager = gui.MdiChildren.OfType<EntityManagerForm>().Single();
				Assert.Equal("ShopManager", manager.Text);
				ListView list = Ui.Find<ListView>(manager, l => true);
				// The editor answer is set up before Add. Add creates the entity, edits it, adds
				// it to the collection on OK and refreshes the list, so the first row shows
				// "Main".
				Ui.When<EntityEditorForm>(editor => { Ui.Text(editor, "Title", "Main"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Add");
				Assert.Equal("Main", list.Items[0].Text);
				// Edit does nothing without a selected row, so the row is selected first.
				list.Items[0].Selected = true;
				Ui.When<EntityEditorForm>(editor => { Ui.Text(editor, "Title", "Corner"); Ui.Click(editor, "OK"); });
				Ui.Click(manager, "Edit");
				Assert.Equal("Corner", list.Items[0].Text);
				// The manager hands the selected entity itself to the editor, so the edit shows in
				// the collection and not only in the row.
				Assert.Equal("Corner", manager.Collection[0].Title);
				Ui.Exit(gui);
			});
		}

		[Fact]
		public void AProjectOverTheUnregisteredLimitIsReportedAndNotGenerated()
		{
			string file = RADGuiTests.FreshFile("limit.prj");
			string output = Path.ChangeExtension(file, null) + "-out";
			string[] lines = null;
			RADGuiTests.Start(gui =>
			{
				RADGuiTests.NewProject(gui, file);
				RADGuiTests.BuildProject(gui);
				ProjectEntity project = RADGuiTests.Data(gui).Attr_Project;
				// Adds four modules, Module2 to Module5, each with one service, directly to the
				// project data.
				for (int i = 2; i <= 5; i++)
				{
					UserModuleEntity module = new UserModuleEntity();
					module.Attr_Name = "Module" + i;
					UserModuleServiceEntity service = new UserModuleServiceEntity();
					service.Attr_Name = "Run";
					module.Attr_Services.Add(service);
					project.Attr_UserModules.Add(module);
				}
				Ui.When<ProjectValidationStatusForm>(f =>
				{
					lines = Ui.Find<ListView>(f, l => true).Items.Cast<ListViewItem>().Select(i => i.Text.Trim()).ToArray();
					Ui.Click(f, "OK");
				});
				Ui.Menu(gui, "Project", "Generate Code").PerformClick();
				Ui.Exit(gui, DialogResult.No);
			});
			// Exactly one error line is expected, the module limit.
			Assert.Equal(new[] { "Error: Max User modules for unregistered version is 4 !" }, lines.Where(l => l.StartsWith("Error")));
			// No Generated folder means generation stopped after validation.
			Assert.False(Directory.Exists(Path.Combine(output, "Generated")));
		}
	}
}
