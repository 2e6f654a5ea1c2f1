/*
 * Writes four C# source files for each user module of a project, each built by filling the ##...##
 * placeholders of a named template. Generate walks the modules in order and, for each one,
 * produces the menu provider, base, implementation and data holder, advancing the progress form
 * once per file. UpdateStepCount must announce the same number of steps. The menu provider comes
 * from two recursive walks of the menu tree that number menus identically, so click wiring and
 * handler names line up. Existing files are overwritten, except the implementation, which is
 * written only when absent.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using System.IO;
using System.Text;

using Com.JalroLin.IO;
using Com.JalroLin.Util.Text;
using Com.JalroLin.Products.RADGui;
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>Project.RADGui.Modules.UserModule.UserModuleFileGenerator: Code generation for UserModuleFileGenerator used by RADGui.</summary>

	/// <summary>
	/// Implementation class for UserModuleFileGenerator code generation.
	/// </summary>
	public class UserModuleFileGenerator: ICodeGeneratorPlugin
	{
		#region class variables
		/// <summary>
		/// The progress form receives step counts and per-file notices. It must be set through
		/// GenerationProgressForm before UpdateStepCount or Generate runs, because both call it
		/// without a null check.
		/// </summary>
		protected GenerationProgressForm gpf;
		#endregion

		#region Properties
		public GenerationProgressForm GenerationProgressForm
		{
			get { return gpf; }
			set { gpf = value; }
		}
		#endregion

		#region ICodeGeneratorPlugin interface implementation
		/// <summary>
		/// Four steps per module match the four gpf.Step calls per module in Generate: 3 modules
		/// give 12 steps.
		/// </summary>
		public void UpdateStepCount(ProjectEntity project)
		{
			// we have one step per module on: menu provider, base, implementation and data holder.
			gpf.AddSteps(project.Attr_UserModules.Elems.Length * 4);
		}

		public string Name
		{
			get { return "UserModuleFileGenerator"; }
		}

		public string Description
		{
			get { return "bla bla"; }
		}

		/// <summary>
		/// Constructor of UserModuleFileGenerator implementation.
		/// </summary>
		public UserModuleFileGenerator()
		{
		}

		public void Generate(TemplateManager tm,ProjectEntity project)
		{
			Template t;
			// Templates are looked up again for every module. Within a module the four files are
			// always written in this order: menu provider, base, implementation, data holder.
			foreach (UserModuleEntity userModule in project.Attr_UserModules)
			{
				t = tm["UserModuleMenuProvider"]; 
				GenerateUserModuleMenuProvider(project,userModule,t);
				gpf.Step();

				t = tm["UserModuleBase"]; 
				GenerateUserModuleBase(project,userModule,t);
				gpf.Step();

				t = tm["UserModuleImplementation"]; 
				GenerateUserModuleImplementation(project,userModule,t);
				gpf.Step();

				t = tm["UserModuleDataHolder"]; 
				GenerateUserModuleDataHolder(project,userModule,t);
				gpf.Step();
			}
		}
		#endregion

		#region Dedicated generation methods
		protected void GenerateUserModuleMenuProvider(ProjectEntity project,UserModuleEntity userModule,Template template)
		{
			string sPath = IdentifierPolicy.GetTypeFilePath(IdentifierPolicy.IdentifierTypeEnum.UserModuleMenuProvider,userModule.Attr_Name,project.Attr_OutputPath);
			string sOutput = "";
			StringBuilder sb,tsb;
			int count=0;

			// The template text is copied into a builder, so placeholders are replaced in the copy
			// and template.Text itself stays unchanged.
			sb = new StringBuilder(template.Text);
			tsb = new StringBuilder();
			// Both passes start count at 0, visit menus in the same pre-order and increment before
			// use. As a result, mcMenu{n} in the setup code and ExtendedMenuItem{n}Handler in the
			// handler code refer to the same menu.
			foreach (MenuEntity menu in userModule.Attr_Menus)
			{
				count = GenerateMenu(count,0,tsb,menu);
			}
			sb.Replace("##MENUSETUPCODE##",tsb.ToString());

			// Resetting count here is what keeps the handler numbers aligned with the menu numbers
			// from the first pass.
			count = 0;
			tsb = new StringBuilder();
			foreach (MenuEntity menu in userModule.Attr_Menus)
			{
				count = GenerateMenuHandler(count,tsb,menu);
			}
			sb.Replace("##MENUHANDLERSCODE##",tsb.ToString());

			sb.Replace("##NAMESPACE##", project.Attr_NameSpace);
			sb.Replace("##GENERATOR_NAME_VER##",CodeGenerator.GeneratorVersion);
			sb.Replace("##COMPANYNAME##",project.Attr_CompanyInfo.Attr_Name+" ("+project.Attr_CompanyInfo.Attr_WebSite+")");
			// DateTime.Now.ToString uses the current culture, so the format of the stamp depends
			// on the machine running the generator.
			sb.Replace("##DATE##",System.DateTime.Now.ToString());

			sb.Replace("##MODULE_NAME##",userModule.Attr_Name);
			sb.Replace("##MODULEBASE_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleBase,userModule.Attr_Name));
			sb.Replace("##MODULEDATA_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleDataHolder,userModule.Attr_Name));
			sb.Replace("##MODULEIMPLEMENTATION_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleImplementation,userModule.Attr_Name));
			sb.Replace("##MODULEMENU_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleMenuProvider,userModule.Attr_Name));

			sOutput = sb.ToString();

			// touch file.
			FileSystem.EnsurePath(FileSystem.GetDirectoryName(sPath));

			// File.CreateText truncates an existing file, so the menu provider is regenerated on
			// every run. EnsurePath runs first so that the target directory exists.
			using (StreamWriter sw = File.CreateText(sPath))
			{
				sw.Write(sOutput);
			}
			gpf.Notify(sPath,"Created",GenerationProgressForm.GenerationStatus.FileCreated);
		}

		protected void GenerateUserModuleImplementation(ProjectEntity project,UserModuleEntity userModule,Template template)
		{
			string sPath = IdentifierPolicy.GetTypeFilePath(IdentifierPolicy.IdentifierTypeEnum.UserModuleImplementation,userModule.Attr_Name,project.Attr_OutputPath);
			string sOutput = "";
			StringBuilder sb,tsb;

			sb = new StringBuilder(template.Text);

			sb.Replace("##NAMESPACE##", project.Attr_NameSpace);
			sb.Replace("##GENERATOR_NAME_VER##",CodeGenerator.GeneratorVersion);
			sb.Replace("##COMPANYNAME##",project.Attr_CompanyInfo.Attr_Name+" ("+project.Attr_CompanyInfo.Attr_WebSite+")");
			sb.Replace("##DATE##",System.DateTime.Now.ToString());
			// Only the implementation template gets ##SUMMARY##, which is filled from the module
			// description.
			sb.Replace("##SUMMARY##",IdentifierPolicy.MakeComment(userModule.Attr_Description));

			sb.Replace("##MODULE_NAME##",userModule.Attr_Name);
			sb.Replace("##MODULEBASE_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleBase,userModule.Attr_Name));
			sb.Replace("##MODULEDATA_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleDataHolder,userModule.Attr_Name));
			sb.Replace("##MODULEIMPLEMENTATION_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleImplementation,userModule.Attr_Name));
			sb.Replace("##MODULEMENU_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleMenuProvider,userModule.Attr_Name));

			tsb = new StringBuilder();
			// One override stub is emitted per service. Its method name comes from the same
			// GetTypeProperName(UserModuleService, ...) call as the abstract declaration in
			// GenerateUserModuleBase, so each stub overrides its abstract member. A stub only
			// shows a not-implemented message box until real code is added.
			foreach (UserModuleServiceEntity service in userModule.Attr_Services)
			{
				tsb.AppendFormat("\t\t/// <summary>Implementation for {0} service.</summary>\n",service.Attr_Name);
				tsb.AppendFormat("\t\t/// <remarks>{0}</remarks>\n",IdentifierPolicy.MakeComment(service.Attr_Description));
				tsb.AppendFormat("\t\tpublic override void {0}()\n",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleService,service.Attr_Name));
				tsb.Append("\t\t{\n");
				tsb.AppendFormat("\t\t\t// TODO: Add service code here\n");
				tsb.Append("\t\t\tSystem.Windows.Forms.MessageBox.Show(\"The feature your are trying to use is not implemented yet.\", \"Not implemented\", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);\n");
				tsb.Append("\t\t}\n\n");
			}
			// Service text is inserted after the name placeholders were replaced, so any ##...##
			// token inside a service description stays literal.
			sb.Replace("##MODULESERVICES##",tsb.ToString());

			sOutput = sb.ToString();

			// An existing implementation file is left untouched and reported as Preserved, so
			// hand-written service code survives regeneration. The generated text is still built
			// and then discarded.
			if (FileSystem.FileExists(sPath))
			{
				gpf.Notify(sPath,"Preserved",GenerationProgressForm.GenerationStatus.FilePreserved);
			}
			else
			{
				// touch file.
				FileSystem.EnsurePath(FileSystem.GetDirectoryName(sPath));

				using (StreamWriter sw = File.CreateText(sPath))
				{
					sw.Write(sOutput);
				}
				gpf.Notify(sPath,"Created",GenerationProgressForm.GenerationStatus.FileCreated);
			}
		}

		protected void GenerateUserModuleBase(ProjectEntity project,UserModuleEntity userModule,Template template)
		{
			string sPath = IdentifierPolicy.GetTypeFilePath(IdentifierPolicy.IdentifierTypeEnum.UserModuleBase,userModule.Attr_Name,project.Attr_OutputPath);
			string sOutput = "";
			StringBuilder sb,tsb;

			sb = new StringBuilder(template.Text);

			sb.Replace("##NAMESPACE##", project.Attr_NameSpace);
			sb.Replace("##GENERATOR_NAME_VER##",CodeGenerator.GeneratorVersion);
			sb.Replace("##COMPANYNAME##",project.Attr_CompanyInfo.Attr_Name+" ("+project.Attr_CompanyInfo.Attr_WebSite+")");
			sb.Replace("##DATE##",System.DateTime.Now.ToString());

			sb.Replace("##MODULE_NAME##",userModule.Attr_Name);
			sb.Replace("##MODULEBASE_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleBase,userModule.Attr_Name));
			sb.Replace("##MODULEDATA_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleDataHolder,userModule.Attr_Name));
			sb.Replace("##MODULEIMPLEMENTATION_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleImplementation,userModule.Attr_Name));
			sb.Replace("##MODULEMENU_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleMenuProvider,userModule.Attr_Name));

			tsb = new StringBuilder();
			// Each service becomes an abstract method, so the implementation class must supply
			// every service.
			foreach (UserModuleServiceEntity service in userModule.Attr_Services)
			{
				tsb.AppendFormat("\t\t/// <summary>Abstract for implementation for {0} service.</summary>\n",service.Attr_Name);
				tsb.AppendFormat("\t\t/// <remarks>{0}</remarks>\n",IdentifierPolicy.MakeComment(service.Attr_Description));
				tsb.AppendFormat("\t\tpublic abstract void {0}();\n",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleService,service.Attr_Name));
			}
			sb.Replace("##MODULESERVICES##",tsb.ToString());

			sOutput = sb.ToString();

			// touch file.
			FileSystem.EnsurePath(FileSystem.GetDirectoryName(sPath));

			using (StreamWriter sw = File.CreateText(sPath))
			{
				sw.Write(sOutput);
			}
			gpf.Notify(sPath,"Created",GenerationProgressForm.GenerationStatus.FileCreated);
		}

		protected void GenerateUserModuleDataHolder(ProjectEntity project,UserModuleEntity userModule,Template template)
		{
			string sPath = IdentifierPolicy.GetTypeFilePath(IdentifierPolicy.IdentifierTypeEnum.UserModuleDataHolder,userModule.Attr_Name,project.Attr_OutputPath);
			string sOutput = "";
			StringBuilder sb = new StringBuilder(template.Text);;

			// The snippet generator accumulates the declarations for all global variables. The
			// return value of each Generate call is ignored, and the combined text is read once
			// through ToString after the loop, inside the using block so it is read before
			// disposal.
			using (DataClassAttributeDeclarationCodeGenerator cadc = new DataClassAttributeDeclarationCodeGenerator())
			{
				foreach (GlobalVariableEntity @global in userModule.Attr_GlobalVariables)
				{
					cadc.Generate(@global);
				}
				sb.Replace("##DATADECL##",cadc.ToString());
			}

			// Initialisation lines follow the same pattern and fill ##DATAINIT##.
			using (DataClassAttributeInitCodeGenerator caic = new DataClassAttributeInitCodeGenerator())
			{
				foreach (GlobalVariableEntity @global in userModule.Attr_GlobalVariables)
				{
					caic.Generate(@global);
				}
				sb.Replace("##DATAINIT##",caic.ToString());
			}

			sb.Replace("##NAMESPACE##", project.Attr_NameSpace);
			sb.Replace("##GENERATOR_NAME_VER##",CodeGenerator.GeneratorVersion);
			sb.Replace("##COMPANYNAME##",project.Attr_CompanyInfo.Attr_Name+" ("+project.Attr_CompanyInfo.Attr_WebSite+")");
			sb.Replace("##DATE##",System.DateTime.Now.ToString());

			sb.Replace("##MODULE_NAME##",userModule.Attr_Name);
			sb.Replace("##MODULEBASE_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleBase,userModule.Attr_Name));
			sb.Replace("##MODULEDATA_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleDataHolder,userModule.Attr_Name));
			sb.Replace("##MODULEIMPLEMENTATION_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleImplementation,userModule.Attr_Name));
			sb.Replace("##MODULEMENU_NAME##",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleMenuProvider,userModule.Attr_Name));

			sOutput = sb.ToString();

			// touch file.
			FileSystem.EnsurePath(FileSystem.GetDirectoryName(sPath));

			using (StreamWriter sw = File.CreateText(sPath))
			{
				sw.Write(sOutput);
			}
			gpf.Notify(sPath,"Created",GenerationProgressForm.GenerationStatus.FileCreated);
		}

		/// <summary>
		/// Emits setup code for one menu and, recursively, its submenus, then returns the last
		/// number used so that siblings continue the sequence. count is the last number assigned
		/// before this menu, and baseCount is the parent's number. Example: a top-level A with
		/// submenus A1 and A2, followed by B, are numbered 1, 2, 3 and 4. A1 attaches through
		/// mcMenu1.MenuItems.Add(mcMenu2) when its TopMenu is empty.
		/// </summary>
		protected int GenerateMenu(int count,int baseCount,StringBuilder tsb, MenuEntity menu)
		{
			count++;

			tsb.AppendFormat("\t\t\tExtendedMenuItem mcMenu{0} = new ExtendedMenuItem(\"{1}\");\n",count,menu.Attr_Caption);
			// A non-empty TopMenu attaches the item to an existing submenu looked up by that text,
			// ignoring baseCount. Otherwise the item goes under its parent's mcMenu, which for a
			// top-level menu is mcMenu0.
			if (menu.Attr_TopMenu != "")
			{
				tsb.AppendFormat("\t\t\t(menuManager.GetSubMenu(\"{0}\")).MenuItems.Add(mcMenu{1});\n",menu.Attr_TopMenu,count);
			}
			else
			{
				tsb.AppendFormat("\t\t\tmcMenu{0}.MenuItems.Add(mcMenu{1});\n",baseCount,count);
			}
			// Only menus with a target form or service get a tooltip, a status panel and a Click
			// handler. GenerateMenuHandler uses the same test, so every wired Click has a matching
			// handler method.
			if ((menu.Attr_TargetForm != null) || (menu.Attr_TargetService != null))
			{
				tsb.AppendFormat("\t\t\t// {0}\n",menu.Attr_Description);
				tsb.AppendFormat("\t\t\tmcMenu{0}.Tooltip = \"{1}\";\n",count,menu.Attr_ToolTip);
				tsb.AppendFormat("\t\t\tmcMenu{0}.StatusBarPanel = this.Gui.StatusBarMessagePanel;\n",count);
				tsb.AppendFormat("\t\t\tmcMenu{0}.Click += new System.EventHandler(ExtendedMenuItem{0}Handler);\n",count);
			}
			// The parent's number is saved because count keeps growing as the children and their
			// descendants are numbered.
			int myCount = count;
			foreach (MenuEntity tmenu in menu.Attr_SubMenus)
			{
				count = GenerateMenu(count,myCount,tsb,tmenu);
			}
			return count;
		}

		/// <summary>
		/// Walks the tree exactly as GenerateMenu does, incrementing count for every menu even when
		/// no handler is emitted, which keeps the numbers in step with the setup code.
		/// </summary>
		protected int GenerateMenuHandler(int count,StringBuilder tsb, MenuEntity menu)
		{
			count++;

			if ((menu.Attr_TargetForm != null) || (menu.Attr_TargetService != null))
			{
				tsb.AppendFormat("\t\tprivate void ExtendedMenuItem{0}Handler(object sender, EventArgs e) {{\n",count);
				if (menu.Attr_TargetForm != null)
				{
					// The form branch opens the target form's entity manager on the data holder's
					// collection for the form's global variable. The editor form is named
					// {DetailForm}EntityEditorForm, so detail form Customer gives
					// CustomerEntityEditorForm.
					tsb.AppendFormat("\t\t\t{0} frm = new {0}(Parent.Gui, typeof({1}));\n",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.EntityManagerForm,menu.Attr_TargetForm.Attr_Name), IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.Entity,menu.Attr_TargetForm.Attr_Entity.Attr_Name));
					tsb.AppendFormat("\t\t\tfrm.ParentEntity = null;\n");
					tsb.AppendFormat("\t\t\tfrm.Collection = this.appDataHolder.Attr{0};\n",menu.Attr_TargetForm.Attr_GlobalVariable.Attr_Name);
					tsb.AppendFormat("\t\t\tfrm.EditorForm = new {0}EntityEditorForm(Parent.Gui);\n",menu.Attr_TargetForm.Attr_DetailForm.Attr_Name );
					tsb.AppendFormat("\t\t\tfrm.Execute(false);\n");
				}
				// If both a form and a service are set, one handler does both, opening the form
				// first.
				if (menu.Attr_TargetService != null)
				{
					// The call casts Parent to the implementation class of the module that owns
					// the service, which can be a different module from the one being generated.
					tsb.AppendFormat("\t\t\t(({0})Parent).{1}();\n",IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleImplementation,menu.Attr_TargetService.Attr_UserModule.Attr_Name),IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleService,menu.Attr_TargetService.Attr_Name));
				}
				tsb.AppendFormat("\t\t}}\n");
			}
			foreach (MenuEntity tmenu in menu.Attr_SubMenus)
			{
				count = GenerateMenuHandler(count,tsb,tmenu);
			}
			return count;
		}
		#endregion
	}
}
