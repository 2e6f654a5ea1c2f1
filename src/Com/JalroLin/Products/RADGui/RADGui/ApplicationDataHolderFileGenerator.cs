/*
 * Fills the ApplicationDataHolder template with declaration and initialization code built from
 * every project global variable, plus namespace, generator version, company text and current time.
 * It then writes the result to the path given by IdentifierPolicy, overwriting any file already
 * there. UpdateStepCount and Generate share the progress form, which must be assigned first, and
 * the steps added up front must equal the Step calls made later.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using System.IO;

using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Util.Text;
using Com.JalroLin.IO;

namespace Com.JalroLin.Products.RADGui.RADGui {
	
	public class ApplicationDataHolderFileGenerator : ICodeGeneratorPlugin 
	{
		protected GenerationProgressForm gpf;
	
		public string Name 
		{
			get { return "ApplicationDataHolderFileGenerator"; }
		}
		public GenerationProgressForm GenerationProgressForm
		{
			set { gpf = value; }
			get { return gpf; }
		}

		public void UpdateStepCount( ProjectEntity project )
		{
			// Two steps per global variable, one for each pass in Generate; with 3 variables, 6
			// steps are added and 6 Step calls follow.
			gpf.AddSteps( project.Attr_GlobalVariables.Elems.Length * 2 );
		}
		

		public string Description {
			get { return "bla bla"; }
		}

		public ApplicationDataHolderFileGenerator () 
		{
		}


		public void Generate(TemplateManager tm, ProjectEntity project) 
		{
			string fname = IdentifierPolicy.GetTypeFilePath(
				IdentifierPolicy.IdentifierTypeEnum.ApplicationDataHolder, "", project.Attr_OutputPath);

			string genText = "";

			Template t = tm["ApplicationDataHolder"];
			System.Text.StringBuilder s = new System.Text.StringBuilder(t.Text);
			
			// The generator collects code across all variables, and its text is read inside the
			// using block, before the generator is disposed.
			using ( DataClassAttributeDeclarationCodeGenerator cgObjDecl = new 
			        DataClassAttributeDeclarationCodeGenerator () )
			{
				foreach( GlobalVariableEntity fse in project.Attr_GlobalVariables )
				{
					cgObjDecl.Generate(fse);
					gpf.Step();
				}
				s.Replace("##DATADECL##",cgObjDecl.ToString());
			}
			
			using ( DataClassAttributeInitCodeGenerator cgObjInit = new 
			        DataClassAttributeInitCodeGenerator () )
			{				
				foreach( GlobalVariableEntity fse in project.Attr_GlobalVariables )
				{
					cgObjInit.Generate(fse);
					gpf.Step();
				}
				s.Replace("##DATAINIT##",cgObjInit.ToString());
			}
			
			s.Replace("##NAMESPACE##",project.Attr_NameSpace);
			s.Replace("##GENERATOR_NAME_VER##",CodeGenerator.GeneratorVersion);
			s.Replace("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " ("+ project.Attr_CompanyInfo.Attr_WebSite + ")");
			s.Replace("##DATE##",DateTime.Now.ToString());
			genText = s.ToString();
			
			// Missing folders are created first, because File.CreateText fails when the directory
			// does not exist.
			FileSystem.EnsurePath( FileSystem.GetDirectoryName(fname) );
			using ( StreamWriter f = File.CreateText(fname))
			{
				f.Write(genText);
			}

			gpf.Notify(fname, "Created", GenerationProgressForm.GenerationStatus.FileCreated);
		}
	}
}
