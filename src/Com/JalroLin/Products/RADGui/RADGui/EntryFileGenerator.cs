/*
 * Writes the single entry-point source file from the "Entry" template. It fills in one
 * registration call for each user module, plus the namespace, generator version, company and
 * timestamp. It adds no progress steps of its own and reports the one created file to the progress
 * form, which must be assigned first.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Com.JalroLin.IO;
using Com.JalroLin.Util.Text;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui 
{
	/// <summary>
	/// Summary description for EntryFileGenerator.
	/// </summary>
	public class EntryFileGenerator : ICodeGeneratorPlugin
	{
		protected GenerationProgressForm gpf;

		public GenerationProgressForm GenerationProgressForm 
		{
			get{ return gpf; }
			set{ gpf = value; }
		}

		/// <summary>
		/// Left empty because this generator adds no steps and Generate never calls Step.
		/// </summary>
		public void UpdateStepCount(ProjectEntity project) 
		{
		}

		public string Name 
		{
			get{ return "EntryFileGenerator"; }
		}

		public string Description 
		{
			get{ return "bla bla"; }
		}

		public EntryFileGenerator()
		{
		}

		public void Generate(TemplateManager tm, ProjectEntity project) 
		{
			string path = IdentifierPolicy.GetTypeFilePath
				(IdentifierPolicy.IdentifierTypeEnum.Entry, "", project.Attr_OutputPath);
			string fileContents="";
			Template template = tm["Entry"];
			StringBuilder fileText = new StringBuilder(template.Text);

			StringBuilder sb = new StringBuilder();
			// Each module yields one line, indented by three tabs and ending in a newline, that
			// constructs the module's implementation type as IdentifierPolicy names it.
			foreach(UserModuleEntity um in project.Attr_UserModules)
			{
				sb.AppendFormat("			this.RegisterModule(new {0}());\n", 
					IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.UserModuleImplementation, um.Attr_Name));
			}
			fileText.Replace("##MODULEREGISTRATION##", sb.ToString());
			fileText.Replace("##NAMESPACE##", project.Attr_NameSpace);
			fileText.Replace("##GENERATOR_NAME_VER##", CodeGenerator.GeneratorVersion);
			fileText.Replace("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " (" + project.Attr_CompanyInfo.Attr_WebSite + ")");
			fileText.Replace("##DATE##", DateTime.Now.ToString());

			fileContents = fileText.ToString();

			// The directory is created if needed, and any existing entry file is overwritten.
			FileSystem.EnsurePath(FileSystem.GetDirectoryName(path));		
			using(StreamWriter sw = File.CreateText(path))
			{
				sw.Write(fileContents);
			}

			gpf.Notify(path, "Created", GenerationProgressForm.GenerationStatus.FileCreated );
		}
	}
}
