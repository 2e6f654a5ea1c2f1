/*
 * Builds the ApplicationHandlers file from its template by replacing namespace, generator version,
 * company text and current time. It writes the file only when none exists at the target path, so
 * an earlier copy and any edits in it stay untouched. The progress form must be assigned before
 * Generate, which reports the file as Created or Preserved.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using System.IO;

using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Util.Text;
using Com.JalroLin.IO;

namespace Com.JalroLin.Products.RADGui.RADGui {
	
	public class ApplicationHandlersFileGenerator : ICodeGeneratorPlugin 
	{
		protected GenerationProgressForm gpf;
	
		public GenerationProgressForm GenerationProgressForm
		{
			set { gpf = value; }
			get { return gpf; }
		}

		/// <summary>
		/// Left empty because Generate never calls Step.
		/// </summary>
		public void UpdateStepCount( ProjectEntity project )
		{
		}
		
		public string Name 
		{
			get { return "ApplicationHandlersFileGenerator"; }
		}

		public string Description {
			get { return "bla bla"; }
		}

		public ApplicationHandlersFileGenerator ()
		{
		}


		public void Generate(TemplateManager tm, ProjectEntity project) 
		{
			string fname = IdentifierPolicy.GetTypeFilePath(
				IdentifierPolicy.IdentifierTypeEnum.ApplicationHandlers, "", project.Attr_OutputPath);

			string genText = "";

			Template t = tm["ApplicationHandlers"];
			System.Text.StringBuilder s = new System.Text.StringBuilder(t.Text);
			s.Replace("##NAMESPACE##",project.Attr_NameSpace);
			s.Replace("##GENERATOR_NAME_VER##",CodeGenerator.GeneratorVersion);
			// Becomes the company name followed by its web site in parentheses, as in "Name
			// (site)".
			s.Replace("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " ("+ project.Attr_CompanyInfo.Attr_WebSite + ")");
			s.Replace("##DATE##",DateTime.Now.ToString());
			genText = s.ToString();
			
			// The template is filled before this check, so when the file already exists that text
			// is discarded.
			if ( FileSystem.FileExists(fname) )
			{
				gpf.Notify(fname, "Preserved", GenerationProgressForm.GenerationStatus.FilePreserved);
				return; 
			}

			FileSystem.EnsurePath( FileSystem.GetDirectoryName(fname) );
			using ( StreamWriter f = File.CreateText(fname))
			{
				f.Write(genText);
			}

			gpf.Notify(fname, "Created", GenerationProgressForm.GenerationStatus.FileCreated);
		}
	}
}
