/*
 * Writes the single assembly-level source file from the "ThisAssembly" template. It fills in only
 * the namespace, generator version, company name with website and the generation timestamp, then
 * reports the file to the progress form. It adds no progress steps and never calls Step, and the
 * progress form must be assigned before Generate runs.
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
	/// Summary description for ThisAssemblyFileGenerator.
	/// </summary>
	public class ThisAssemblyFileGenerator : ICodeGeneratorPlugin
	{
		protected GenerationProgressForm gpf;

		public GenerationProgressForm GenerationProgressForm 
		{
			get{ return gpf; }
			set{ gpf = value; }
		}

		/// <summary>
		/// Left empty because this generator adds no progress steps.
		/// </summary>
		public void UpdateStepCount(ProjectEntity project) 
		{
		}

		public string Name 
		{
			get{ return "ThisAssemblyFileGenerator"; }
		}

		public string Description 
		{
			get{ return "bla bla"; }
		}

		public ThisAssemblyFileGenerator()
		{
		}

		public void Generate(TemplateManager tm, ProjectEntity project) 
		{
			string path = IdentifierPolicy.GetTypeFilePath
				(IdentifierPolicy.IdentifierTypeEnum.ThisAssembly, "", project.Attr_OutputPath);
			string fileContents="";
			Template template = tm["ThisAssembly"];
			StringBuilder fileText = new StringBuilder(template.Text);

			fileText.Replace("##NAMESPACE##", project.Attr_NameSpace);
			fileText.Replace("##GENERATOR_NAME_VER##", CodeGenerator.GeneratorVersion);
			// The company appears as the name followed by the website in parentheses, so name N
			// and website W give "N (W)".
			fileText.Replace("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " (" + project.Attr_CompanyInfo.Attr_WebSite + ")");
			fileText.Replace("##DATE##", DateTime.Now.ToString());

			fileContents = fileText.ToString();

			// The directory is created if needed, and any existing file at the path is
			// overwritten.
			FileSystem.EnsurePath(FileSystem.GetDirectoryName(path));
			using(StreamWriter sw = File.CreateText(path))
			{
				sw.Write(fileContents);
			}

			gpf.Notify(path, "Created", GenerationProgressForm.GenerationStatus.FileCreated );
		}
	}
}
