/*
 * Validates a project model and, when it passes, runs the registered code-generator plugins on a
 * worker thread while a modal progress form tracks them. LoadTemplates fills a shared
 * TemplateManager that every plugin receives, and CopySupportFiles places libraries, resources and
 * batch files around the project's output path. Generate calls IsProjectValid, which clears and
 * refills the report held by the application data holder through a tree of Check methods. It then
 * either starts DoGeneration on a new thread and shows the progress dialog, or shows the
 * validation report. The ApplicationDataHolder property must be set before CopySupportFiles,
 * IsProjectValid or Generate, or member access on the null holder throws NullReferenceException.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using System.Windows.Forms;
using System.Threading;
using Com.JalroLin.IO;
using Com.JalroLin.OS;
using Com.JalroLin.Util.Text;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGui.User.Security;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Data;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;


namespace Com.JalroLin.Products.RADGui.RADGui
{
	public class CodeGenerator
	{
		/// <summary>
		/// Plugins added through RegisterCodeGenerator; Generate reads its Count to size the
		/// progress form, so registration has to happen before Generate.
		/// </summary>
		protected CodeGeneratorPluginCollection codeGeneratorPlugins = null;
		/// <summary>
		/// Shared template manager filled by LoadTemplates and passed unchanged to every plugin's
		/// Generate call.
		/// </summary>
		protected TemplateManager tm = null;
		/// <summary>
		/// Null until Generate builds a new form for each run; DoGeneration on the worker thread
		/// reports to this instance.
		/// </summary>
		protected GenerationProgressForm gpf = null;

		AppGui _mdiContainer;
		protected ApplicationDataHolder appDataHolder = null;

		public AppGui Gui
		{
			get { return _mdiContainer; }
			set { _mdiContainer = value; }
		}
		public Com.JalroLin.Products.RADGui.RADGuiLib.Data.IDataHolder ApplicationDataHolder
		{
			get { return appDataHolder; }
			// The setter casts to the concrete ApplicationDataHolder type, so any other
			// IDataHolder implementation throws InvalidCastException here.
			set { appDataHolder = (ApplicationDataHolder)value; }
		}
		public CodeGenerator()
		{
			codeGeneratorPlugins = new CodeGeneratorPluginCollection();
			tm = new TemplateManager();
		}
		public static string GeneratorVersion
		{
			// Product name and version from the WinForms Application class, joined by one space.
			get { return Application.ProductName + " " + Application.ProductVersion; }
		}
		/// <summary>
		/// Copies RADGuiLib.dll into both Debug and Release on every call. The zip library, icon,
		/// image resources and batch files are copied only when missing, so existing copies are
		/// left in place. Any exception shows a warning box and returns false. Files copied before
		/// the failure stay where they are.
		/// </summary>
		public bool CopySupportFiles()
		{
			string ep = FileSystem.GetFullPath(CurrentProcess.ExecPath);
			// Example: output path "C:\Proj" gives op "C:\Proj\bin", so the later
			// "op\..\Resources" targets resolve to "C:\Proj\Resources" and the batch files land in
			// "C:\Proj".
			string op = FileSystem.GetFullPath(appDataHolder.Attr_Project.Attr_OutputPath + "\\bin");
			string utilitylib = "ICSharpCode.SharpZipLib.dll";
			string radguilib = "RADGuiLib.dll";
			string appico = "App.ico";
			string images = "images.resources";
			string cbat = "compileDebug.bat";
			string rbat = "compileRelease.bat";

			try
			{
				// Both configuration folders are created first so that every CopyFile below has an
				// existing target directory.
				FileSystem.EnsurePath(op + "\\Debug");
				FileSystem.EnsurePath(op + "\\Release");

				if (! FileSystem.FileExists(op + "\\Debug\\" + utilitylib))
				{
					FileSystem.CopyFile(ep + "\\" + utilitylib, op + "\\Debug\\" + utilitylib, true);
				}
				// Unlike the zip library, RADGuiLib.dll is overwritten each time, so the output
				// always carries the generator's current copy.
				FileSystem.CopyFile(ep + "\\" + radguilib, op + "\\Debug\\" + radguilib, true);

				if (! FileSystem.FileExists(op + "\\Release\\" + utilitylib))
				{
					FileSystem.CopyFile(ep + "\\" + utilitylib, op + "\\Release\\" + utilitylib, true);
				}
				FileSystem.CopyFile(ep + "\\" + radguilib, op + "\\Release\\" + radguilib, true);

				FileSystem.EnsurePath(op + "\\..\\Resources\\");

				if (! FileSystem.FileExists(op + "\\..\\Resources\\" + appico))
				{
					// Sources are read from the Resources folder beside the executable's folder,
					// that is, one level up from ep.
					FileSystem.CopyFile(ep + "\\..\\Resources\\" + appico, op + "\\..\\Resources\\" + appico, true);
				}

				if (! FileSystem.FileExists(op + "\\..\\Resources\\" + images))
				{
					FileSystem.CopyFile(ep + "\\..\\Resources\\" + images, op + "\\..\\Resources\\" + images, true);
				}

				if (! FileSystem.FileExists(op + "\\..\\" + cbat))
				{
					// The batch files come from a Makefiles folder beside the executable's folder
					// and go to the project output root, one level above bin.
					FileSystem.CopyFile(ep + "\\..\\Makefiles\\" + cbat, op + "\\..\\" + cbat, true);
				}
				if (! FileSystem.FileExists(op + "\\..\\" + rbat))
				{
					FileSystem.CopyFile(ep + "\\..\\Makefiles\\" + rbat, op + "\\..\\" + rbat, true);
				}
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("Problem setting up support files!" +
								"\n\n" + 
								"Exception : " + ex.GetType().ToString() + "\n" + 
								"Message : " + ex.Message, 
								"Template error", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning, 
								MessageBoxDefaultButton.Button1);
				// A false return tells the caller the output tree may be incomplete; the exception
				// itself is not rethrown.
				return false;
			}
			return true;
		}

		public bool LoadTemplates()
		{
			string ep = CurrentProcess.ExecPath;
			// The relative part is appended directly with no separator, so it climbs two levels
			// above the executable folder only when ExecPath ends in a backslash.
			ep += "..\\..\\Templates\\cs";
			try
			{
				// Templates are registered under these names in the order listed. An exception
				// stops registration at that point, leaves earlier templates registered and makes
				// the method return false after the message box.
				tm.Register(new Template("Entity", ep + "\\Entity.tpl"));
				tm.Register(new Template("EntityManagerForm", ep + "\\EntityManagerForm.tpl"));
				tm.Register(new Template("EntityEditorForm", ep + "\\EntityEditorForm.tpl"));
				tm.Register(new Template("EntityEditorFormEventHandlers", ep + "\\EntityEditorFormEventHandlers.tpl"));
				tm.Register(new Template("UserModuleMenuProvider", ep + "\\UserModuleMenuProvider.tpl"));
				tm.Register(new Template("UserModuleBase", ep + "\\UserModuleBase.tpl"));
				tm.Register(new Template("UserModuleImplementation", ep + "\\UserModuleImplementation.tpl"));
				tm.Register(new Template("UserModuleDataHolder", ep + "\\UserModuleDataHolder.tpl"));
				tm.Register(new Template("ApplicationDataHolder", ep + "\\ApplicationDataHolder.tpl"));
				tm.Register(new Template("ThisAssembly", ep + "\\ThisAssembly.tpl"));
				tm.Register(new Template("ApplicationHandlers", ep + "\\ApplicationHandlers.tpl"));
				tm.Register(new Template("Entry", ep + "\\Entry.tpl"));
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Problem setting up templates!" +
								"\n\n" + 
								"Exception : " + ex.GetType().ToString() + "\n" + 
								"Message : " + ex.Message, 
								"Template error", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning, 
								MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}
		public void RegisterCodeGenerator(ICodeGeneratorPlugin icgen)
		{
			// Added plugins take part in the next Generate call, both in the step count and in the
			// run.
			codeGeneratorPlugins.Add(icgen);
		}
		/// <summary>
		/// Runs on the worker thread started by Generate and relies on gpf having been created and
		/// sized before that thread began.
		/// </summary>
		public void DoGeneration()
		{
			// Execute generator plugins
			try
			{
				foreach(ICodeGeneratorPlugin plugin in codeGeneratorPlugins)
				{
					// Every plugin receives the same template manager and project instance.
					plugin.Generate(tm, appDataHolder.Attr_Project);
					// One Step per plugin, matching NumSteps = plugin count set in Generate; Done is
					// reached only if no plugin throws.
					gpf.Step();
				}
				gpf.Done();
			}
			catch (System.Exception ex)
			{
				// A failing plugin ends the generation; the progress form says why and can be
				// closed.
				gpf.Failed("Exception : " + ex.GetType().ToString() + "\n" + 
						   "Message : " + ex.Message);
			}
		}
		/// <summary>
		/// Appends one line to the shared validation report. A Title line is preceded by a blank
		/// Normal line, added through a single recursive call, so each section starts after an
		/// empty line.
		/// </summary>
		private void AddProjectValidationReportLine(string msg, ValidationReportLine.MsgType type)
		{
			ValidationReportLine line = new ValidationReportLine(msg, type);
			if (type == ValidationReportLine.MsgType.Title)
			{
				AddProjectValidationReportLine("", ValidationReportLine.MsgType.Normal);
			}
			appDataHolder.ProjectValidationReport.Add(line);
		}
		/// <summary>
		/// A type is known if IdentifierPolicy accepts it as a base type, if it is the literal
		/// "EntityCollection", or if it equals an entity name in the project. The string comparison
		/// is case-sensitive, so "customer" does not match an entity named "Customer".
		/// </summary>
		private bool TypeExists(ProjectEntity project, string type)
		{
			if (IdentifierPolicy.IsBaseType(type)) return true;
			if (type == "EntityCollection") return true;
			foreach (EntityEntity e in project.Attr_Entities)
			{
				if (e.Attr_Name == type) return true;
			}
			return false;
		}
		/// <summary>
		/// Checks an entity's fields for duplicate names, unknown types and unknown collection
		/// subtypes. It keeps going after errors so every problem is reported in one pass.
		/// </summary>
		private bool CheckEntity(ProjectEntity project, EntityEntity e)
		{
			bool valid = true;
			System.Collections.Hashtable htField = new System.Collections.Hashtable();

			foreach(EntityFieldEntity ef in e.Attr_Fields)
			{
				if (htField[ef.Attr_Name] != null)
				{
					AddProjectValidationReportLine(" Error: Duplicate field '" + ef.Attr_Name + "' found for Entity '" + e.Attr_Name + "' !", 
													ValidationReportLine.MsgType.Error);
					valid = false;
				}
				// The name is stored even when it is a duplicate. Three fields named "Id"
				// therefore produce two duplicate errors, one for the second and one for the
				// third.
				htField[ef.Attr_Name] = ef;

				if (! TypeExists(project, ef.Attr_Type))
				{
					AddProjectValidationReportLine(" Error: Field '" + ef.Attr_Name + "' for entity '" + e.Attr_Name + 
													"' has invalid type '" + ef.Attr_Type + "' !", 
													ValidationReportLine.MsgType.Error);
					valid = false;
				}
				// Only EntityCollection fields have their subtype checked. Because TypeExists is
				// reused, a base type or "EntityCollection" itself also counts as a valid subtype.
				if (ef.Attr_Type == "EntityCollection")
				{
					if (! TypeExists(project, ef.Attr_SubType))
					{
						AddProjectValidationReportLine(" Error: Field '" + ef.Attr_Name + "' for entity '" + e.Attr_Name + 
														"' has invalid sub type '" + ef.Attr_SubType + "' !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
				}
			}
			return valid;
		}
		/// <summary>
		/// An empty entity list is an error. An entity with no fields is reported once and skips
		/// CheckEntity, so it gets no further field errors.
		/// </summary>
		private bool CheckEntities(ProjectEntity project)
		{
			bool valid = true;
					 
			AddProjectValidationReportLine("Checking Entities...", ValidationReportLine.MsgType.Title);
			if (project.Attr_Entities.Count == 0)
			{
				AddProjectValidationReportLine(" Error: No Entities found!", ValidationReportLine.MsgType.Error);
				valid = false;
			}
			else
			{
				System.Collections.Hashtable htEntity = new System.Collections.Hashtable();
				foreach(EntityEntity e in project.Attr_Entities)
				{
					if (htEntity[e.Attr_Name] != null)
					{
						AddProjectValidationReportLine(" Error: Duplicate Entity '" + e.Attr_Name + "' found !",
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					htEntity[e.Attr_Name] = e;
					if (e.Attr_Fields.Count == 0)
					{
						AddProjectValidationReportLine(" Error: Entity '" + e.Attr_Name + "' has no fields !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					else if (! CheckEntity(project, e))
					{
						valid = false;
					}
				}	// End : Loop: Entities
			}
			return valid;
		}
		/// <summary>
		/// Applies the duplicate, type and subtype rules used for entity fields to the
		/// project-level global variables. An empty list only adds an informational line and leaves
		/// valid true.
		/// </summary>
		private bool CheckGlobalVariables(ProjectEntity project)
		{
			bool valid = true;
					 
			AddProjectValidationReportLine("Checking Global variables...", ValidationReportLine.MsgType.Title);
			if (project.Attr_GlobalVariables.Count == 0)
			{
				// Not an error
				AddProjectValidationReportLine("* No Global variables found.", ValidationReportLine.MsgType.Normal);
			}
			else
			{
				System.Collections.Hashtable htGlobalVariable = new System.Collections.Hashtable();
				foreach(GlobalVariableEntity gv in project.Attr_GlobalVariables)
				{
					if (htGlobalVariable[gv.Attr_Name] != null)
					{
						AddProjectValidationReportLine(" Error: Duplicate Global variable '" + gv.Attr_Name + "' found !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					htGlobalVariable[gv.Attr_Name] = gv;

					if (!TypeExists(project, gv.Attr_Type))
					{
						AddProjectValidationReportLine(" Error: Global variable '" + gv.Attr_Name + "' has invalid type '" 
															+ gv.Attr_Type + "' !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					if (gv.Attr_Type == "EntityCollection")
					{
						if (!TypeExists(project, gv.Attr_SubType))
						{
							AddProjectValidationReportLine(" Error: Global variable '" + gv.Attr_Name + "' has invalid subtype '" 
															+ gv.Attr_SubType + "' !", 
														ValidationReportLine.MsgType.Error);
							valid = false;
						}
					}
				}
			}
			return valid;
		}
		/// <summary>
		/// Adds no title line, so its messages appear under the "Checking User modules..." section
		/// written by CheckUserModules.
		/// </summary>
		private bool CheckUserModuleGlobalVariables(ProjectEntity project, UserModuleEntity um)
		{
			bool valid = true;
			System.Collections.Hashtable htGlobalVariable = new System.Collections.Hashtable();
				foreach(GlobalVariableEntity gv in um.Attr_GlobalVariables)
				{
					if (htGlobalVariable[gv.Attr_Name] != null)
					{
						AddProjectValidationReportLine(" Error: Duplicate Global variable '" + gv.Attr_Name + "' found for User module '" 
														+ um.Attr_Name + "' !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					htGlobalVariable[gv.Attr_Name] = gv;

					if (! TypeExists(project, gv.Attr_Type))
					{
						AddProjectValidationReportLine(" Error: Global variable '" + gv.Attr_Name + "' for User module '" 
															+ um.Attr_Name + "' has invalid type '" + gv.Attr_Type + "' !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					if (gv.Attr_Type == "EntityCollection")
					{
						if (! TypeExists(project, gv.Attr_SubType))
						{
							AddProjectValidationReportLine(" Error: Global variable '" + gv.Attr_Name 
															+ "' for User module '" + um.Attr_Name 
															+ "' has invalid subtype '" + gv.Attr_SubType + "' !", 
														ValidationReportLine.MsgType.Error);
							valid = false;
						}
					}
				}
			return valid;
		}
		/// <summary>
		/// Recursively checks one menu node. Its target service, if set, must be in the module's
		/// service list. Sibling captions must be unique, and each submenu is then checked with its
		/// caption appended to the dotted path, e.g. "Sales.File" becomes "Sales.File.Open".
		/// </summary>
		private bool CheckUserModuleMenu(UserModuleEntity um, MenuEntity me, string fullPath)
		{
			bool valid = true;
			if (me.Attr_TargetService != null)
			{
				if (! um.Attr_Services.Contains(me.Attr_TargetService))
				{
					AddProjectValidationReportLine(" Error: User Module '" + fullPath 
																	+ "' for User module '" + um.Attr_Name + "' has invalid target service "
																	+ me.Attr_TargetService.Attr_Name + " !", 
													ValidationReportLine.MsgType.Error);
					valid = false;
				}
			}
			if (me.Attr_SubMenus.Count > 0)
			{
				System.Collections.Hashtable htSubMenu = new System.Collections.Hashtable();
				// Duplicates among all siblings are reported before any recursion, so one level's
				// errors are grouped ahead of its children's.
				foreach(MenuEntity sme in me.Attr_SubMenus)
				{
					if (htSubMenu[sme.Attr_Caption] != null)
					{
						// The message carries the parent's path, not the repeated caption.
						AddProjectValidationReportLine(" Error: Duplicate submenu '" + fullPath + "' found for User module '" 
															+ um.Attr_Name + "' !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					htSubMenu[sme.Attr_Caption] = sme;
				}
				foreach(MenuEntity sme in me.Attr_SubMenus)
				{
					if (! CheckUserModuleMenu(um, sme, fullPath + "." + sme.Attr_Caption))
					{
						valid = false;
					}
				}
			}
			return valid;
		}
		/// <summary>
		/// Top-level menus must have unique captions and a non-blank TopMenu id. Each one starts
		/// the recursive check with the module name as the root of the path.
		/// </summary>
		private bool CheckUserModuleMenus(UserModuleEntity um)
		{
			bool valid = true;
			System.Collections.Hashtable htMenu = new System.Collections.Hashtable();
			foreach(MenuEntity me in um.Attr_Menus)
			{
				if (htMenu[me.Attr_Caption] != null)
				{
					AddProjectValidationReportLine(" Error: Duplicate menu '" + me.Attr_Caption + "' defined for User module '" 
													+ um.Attr_Name + "' !", 
													ValidationReportLine.MsgType.Error);
					valid = false;
				}
				htMenu[me.Attr_Caption] = me;

				if (me.Attr_TopMenu.Trim() == "")
				{
					AddProjectValidationReportLine(" Error: Menu '" + me.Attr_Caption + "' defined for User module '" 
													+ um.Attr_Name + "' has no TopMenu id !", 
													ValidationReportLine.MsgType.Error);
					valid = false;
				}

				if (! CheckUserModuleMenu(um, me, um.Attr_Name + "." + me.Attr_Caption))
				{
					valid = false;
				}
			}
			return valid;
		}
		private bool CheckUserModuleServices(UserModuleEntity um)
		{
			bool valid = true;
			// No else follows, so an empty service list is reported and the loop below simply runs
			// zero times.
			if (um.Attr_Services.Count == 0)
			{
				AddProjectValidationReportLine(" Error: No services defined for User module '" + um.Attr_Name + "' !", 
												ValidationReportLine.MsgType.Error);
				valid = false;
			}

			System.Collections.Hashtable htService = new System.Collections.Hashtable();
			foreach(UserModuleServiceEntity umse in um.Attr_Services)
			{
				if (htService[umse.Attr_Name] != null)
				{
					AddProjectValidationReportLine(" Error: Duplicate service '" + umse.Attr_Name + "' defined for User module '" 
													+ um.Attr_Name + "' !", 
													ValidationReportLine.MsgType.Error);
					valid = false;
				}
				htService[umse.Attr_Name] = umse;
			}
			return valid;
		}
		/// <summary>
		/// Requires at least one user module, checks for duplicate names and runs the
		/// global-variable, menu and service checks on each module. All checks run even after one
		/// fails.
		/// </summary>
		private bool CheckUserModules(ProjectEntity project)
		{
			bool valid = true;
					 
			AddProjectValidationReportLine("Checking User modules...", ValidationReportLine.MsgType.Title);
			if (project.Attr_UserModules.Count == 0)
			{
				AddProjectValidationReportLine(" Error: No User modules found", ValidationReportLine.MsgType.Error);
				valid = false;
			}
			else
			{
				System.Collections.Hashtable htUserModule = new System.Collections.Hashtable();
				// For an unregistered copy, more than four modules adds one error, e.g. five
				// modules give one error, but every module is still checked.
				if (! RegistrationManager.IsRegistered)
				{
					if (project.Attr_UserModules.Count > 4)
					{
						AddProjectValidationReportLine(" Error: Max User modules for unregistered version is 4 !", ValidationReportLine.MsgType.Error);
						valid = false;
					}
				}
				foreach(UserModuleEntity um in project.Attr_UserModules)
				{
					if (htUserModule[um.Attr_Name] != null)
					{
						AddProjectValidationReportLine(" Error: Duplicate User module '" + um.Attr_Name + "' found !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					htUserModule[um.Attr_Name] = um;

					if (!CheckUserModuleGlobalVariables(project, um))
					{
						valid = false;
					}
					if (! CheckUserModuleMenus(um))
					{
						valid = false;
					}
					if (! CheckUserModuleServices(um))
					{
						valid = false;
					}
				}
			}
			return valid;
		}
		/// <summary>
		/// Only captions of list fields are checked for duplicates. The stored value is irrelevant
		/// because the lookup tests for non-null only.
		/// </summary>
		private bool CheckEditorForm(ProjectEntity project, EntityEditorFormEntity ef)
		{
			bool valid = true;
			System.Collections.Hashtable htField = new System.Collections.Hashtable();
			foreach(ListFieldEntity lf in ef.Attr_ListFields)
			{
				if (htField[lf.Attr_Caption] != null)
				{
					AddProjectValidationReportLine(" Error: Duplicate Editor form field '" + lf.Attr_Caption + "' found for form '" 
													+ ef.Attr_Name + "' !", 
													ValidationReportLine.MsgType.Error);
					valid = false;
				}
				htField[lf.Attr_Caption] = ef;
			}
			return valid;
		}
		/// <summary>
		/// Same structure as the user-module check: an empty list is an error, there is a four-form
		/// cap when unregistered, names must be unique and each form gets a per-form check.
		/// </summary>
		private bool CheckEditorForms(ProjectEntity project)
		{
			bool valid = true;
					 
			AddProjectValidationReportLine("Checking Editor forms...", ValidationReportLine.MsgType.Title);
			if (project.Attr_EditorForms.Count == 0)
			{
				AddProjectValidationReportLine(" Error: No Editor forms found", ValidationReportLine.MsgType.Error);
				valid = false;
			}
			else
			{
				if (! RegistrationManager.IsRegistered)
				{
					if (project.Attr_EditorForms.Count > 4)
					{
						AddProjectValidationReportLine(" Error: Max Editor forms for unregistered version is 4 !", ValidationReportLine.MsgType.Error);
						valid = false;
					}
				}
				System.Collections.Hashtable htEditorForm = new System.Collections.Hashtable();
				foreach(EntityEditorFormEntity ef in project.Attr_EditorForms)
				{
					if (htEditorForm[ef.Attr_Name] != null)
					{
						AddProjectValidationReportLine(" Error: Duplicate Editor form '" + ef.Attr_Name + "' found !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					htEditorForm[ef.Attr_Name] = ef;

					if (! CheckEditorForm(project, ef))
					{
						valid = false;
					}
				}
			}
			return valid;
		}
		/// <summary>
		/// A manager form bound to a global variable requires that variable to be an
		/// EntityCollection whose subtype equals the form's entity name. Example: a form for entity
		/// "Order" needs a variable with type EntityCollection and subtype "Order".
		/// </summary>
		private bool CheckManagerForms(ProjectEntity project)
		{
			bool valid = true;
					 
			AddProjectValidationReportLine("Checking Manager forms...", ValidationReportLine.MsgType.Title);
			if (project.Attr_ManagerForms.Count == 0)
			{
				AddProjectValidationReportLine(" Error: No Manager forms found !", ValidationReportLine.MsgType.Error);
				valid = false;
			}
			else
			{
				if (! RegistrationManager.IsRegistered)
				{
					if (project.Attr_ManagerForms.Count > 4)
					{
						AddProjectValidationReportLine(" Error: Max Manager forms for unregistered version is 4 !", ValidationReportLine.MsgType.Error);
						valid = false;
					}
				}
				System.Collections.Hashtable htManagerForm = new System.Collections.Hashtable();
				foreach(EntityManagerFormEntity mf in project.Attr_ManagerForms)
				{
					if (htManagerForm[mf.Attr_Name] != null)
					{
						AddProjectValidationReportLine(" Error: Duplicate Manager form '" + mf.Attr_Name + "' found !", 
														ValidationReportLine.MsgType.Error);
						valid = false;
					}
					htManagerForm[mf.Attr_Name] = mf;
					if (mf.Attr_GlobalVariable != null)
					{
						if (mf.Attr_GlobalVariable.Attr_Type != "EntityCollection")
						{
							AddProjectValidationReportLine(" Error: Global Variable '" + mf.Attr_GlobalVariable.Attr_Name 
															+ "' for Manager form '" + mf.Attr_Name + "' is not of type 'EntityCollection'!", 
														ValidationReportLine.MsgType.Error);
							valid = false;
						}
						else if (mf.Attr_GlobalVariable.Attr_SubType != mf.Attr_Entity.Attr_Name)
						{
							AddProjectValidationReportLine(" Error: Global Variable '" + mf.Attr_GlobalVariable.Attr_Name 
															+ "' for Manager form '" + mf.Attr_Name + "' has incompatible subtype !", 
														ValidationReportLine.MsgType.Error);
							valid = false;
						}
					}
				}
			}
			return valid;
		}
		public bool IsProjectValid(ProjectEntity project)
		{
			bool valid = true;
					 
			// Clearing first makes the report reflect only this run, since every Check method
			// appends to the same list.
			appDataHolder.ProjectValidationReport.Clear();

			AddProjectValidationReportLine("Checking project" + project.Attr_Name, ValidationReportLine.MsgType.Title);

			// Check entities
			if (! CheckEntities(project))
			{
				valid = false;
			}

			// Check global variables
			if (! CheckGlobalVariables(project))
			{
				valid = false;
			}

			// Check user modules
			if (! CheckUserModules(project))
			{
				valid = false;
			}

			// Check editor forms
			if (! CheckEditorForms(project))
			{
				valid = false;
			}

			// Check manager forms
			if (! CheckManagerForms(project))
			{
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Called on the UI thread. A valid project starts generation in the background behind a
		/// modal progress form; otherwise the validation report is shown in its own dialog instead.
		/// </summary>
		public void Generate()
		{
			if (this.IsProjectValid(appDataHolder.Attr_Project)) 
			{
				ThreadStart ts = new ThreadStart(this.DoGeneration);
				Thread workerThread = new Thread(ts);
				gpf = new GenerationProgressForm();
				// The step total starts at the plugin count. Each plugin then gets the form and
				// the project through UpdateStepCount before any work starts.
				gpf.NumSteps = codeGeneratorPlugins.Count;
				foreach(ICodeGeneratorPlugin plugin in codeGeneratorPlugins)
				{
					plugin.GenerationProgressForm = gpf;
					plugin.UpdateStepCount(appDataHolder.Attr_Project);
				}
				gpf.TopLevel = true;
				// The thread must start before ShowDialog, because ShowDialog blocks this thread
				// until the form closes and generation would otherwise not begin until then.
				workerThread.Start();
				gpf.ShowDialog();
			} 
			else
			{
				// The report list is handed over by reference from the data holder that
				// IsProjectValid just refilled.
				ProjectValidationStatusForm frm = new ProjectValidationStatusForm(Gui);
				frm.ProjectValidationReport = appDataHolder.ProjectValidationReport;
				frm.ShowDialog();
			}
		}	// Generate
	}
}
