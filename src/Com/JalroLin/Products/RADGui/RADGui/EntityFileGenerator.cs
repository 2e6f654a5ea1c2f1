/*
 * Writes one C# source file for each entity in the project by filling placeholders in the "Entity"
 * template. Generate fetches the template once, then for each entity calls GenerateEntity and
 * advances the progress form by one step. UpdateStepCount adds one step per entity beforehand, so
 * the step count matches these calls. GenerateEntity builds a Title property from the entity's
 * title field and adds the declaration, initialisation and link code that three helper generators
 * produce for each field. It then fills in the project-wide values, writes the file under the
 * output path and reports it. The progress form must be assigned before any of these methods run.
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
	/// Summary description for EntityFileGenerator.
	/// </summary>
	public class EntityFileGenerator : ICodeGeneratorPlugin
	{
		/// <summary>
		/// Progress form shared by UpdateStepCount, Generate and GenerateEntity; it stays null
		/// until the property setter runs, and those methods use it without a check.
		/// </summary>
		protected GenerationProgressForm gpf;

		public GenerationProgressForm GenerationProgressForm 
		{
			get{ return gpf; }
			set{ gpf = value; }
		}

		public void UpdateStepCount(ProjectEntity project) 
		{
			// Adds one step per entity, matching the single Step call per entity in Generate.
			gpf.AddSteps(project.Attr_Entities.Elems.Length);
		}

		public string Name 
		{
			get{ return "EntityFileGenerator"; }
		}

		public string Description 
		{
			get{ return "bla bla"; }
		}

		public EntityFileGenerator()
		{
		}

		public void Generate(TemplateManager tm, ProjectEntity project) 
		{
			// The same template is reused for every entity; each GenerateEntity call edits its own
			// StringBuilder, so the template text keeps its placeholders.
			Template entityTemplate = tm["Entity"];
			foreach (EntityEntity entity in project.Attr_Entities) 
			{
				GenerateEntity(project, entity, entityTemplate);	
				gpf.Step();
			}
		}

		protected void GenerateEntity(ProjectEntity project, EntityEntity entity, 
		Template template) 
		{
			string path = IdentifierPolicy.GetTypeFilePath
				(IdentifierPolicy.IdentifierTypeEnum.Entity, 
				entity.Attr_Name, project.Attr_OutputPath);
			string fileContents="";
			string titleExpression="";
			StringBuilder fileText = new StringBuilder(template.Text);

			StringBuilder sb = new StringBuilder();
			// The generated property for a field is named "Attr" plus the field name, so a title
			// field Name gives this.AttrName.
			titleExpression = "this.Attr" + entity.Attr_Title.Attr_Name;
			// Strings are returned as they are, and numbers, booleans and DateTime go through
			// ToString. Date and Time use the short formats. Any other type is treated as a
			// reference to another entity, whose own Title is used; for example, a field Owner
			// gives this.AttrOwner.Title.
			switch (entity.Attr_Title.Attr_Type) 
			{
				case "string":
				break;
				case "boolean":
					titleExpression = titleExpression + ".ToString()";
				break;
				case "int":
					titleExpression = titleExpression + ".ToString()";
				break;
				case "int64":
					titleExpression = titleExpression + ".ToString()";
				break;
				case "float":
					titleExpression = titleExpression + ".ToString()";
				break;
				case "double":
					titleExpression = titleExpression + ".ToString()";
				break;
				case "Time":
					titleExpression = titleExpression + ".ToShortTimeString()";
				break;
				case "Date":
					titleExpression = titleExpression + ".ToShortDateString()";
				break;
				case "DateTime":
					titleExpression = titleExpression + ".ToString()";
				break;
				default:
					titleExpression = titleExpression + ".Title";
				break;

			}

			// The doubled braces are escapes for AppendFormat, so the generated property keeps its
			// literal braces while {0} takes the title expression.
			sb.AppendFormat(@"		/// <summary>Gets this entity's title.</summary>
		public override string Title
		{{
			get 
			{{
				return {0};
			}}
		}}
", titleExpression);
			

			// Each helper collects code for every field in turn; its text, read through ToString,
			// replaces the matching placeholder.
			using ( ClassAttributeDeclarationCodeGenerator cadcl = new ClassAttributeDeclarationCodeGenerator() )
			{
				foreach(EntityFieldEntity field in entity.Attr_Fields)
				{
					cadcl.Generate(field);
				}

				// The Title property goes ahead of the field declarations; string concatenation
				// calls ToString on cadcl.
				fileText.Replace("##ATTRDECL##", sb.ToString() + cadcl);
			}

			using (ClassAttributeInitCodeGenerator caic =new ClassAttributeInitCodeGenerator())
			{
				foreach(EntityFieldEntity field in entity.Attr_Fields)
				{
					caic.Generate(field);
				}

				fileText.Replace("##ATTRINIT##", caic.ToString());
			}

			using (ClassAttributeLinkCodeGenerator calc = new ClassAttributeLinkCodeGenerator())
			{
				foreach(EntityFieldEntity field in entity.Attr_Fields)
				{
					calc.Generate(field);
				}

				fileText.Replace("##ATTRLINK##", calc.ToString());
			}

			string namesp = project.Attr_NameSpace;
			fileText.Replace("##NAMESPACE##", namesp);
			fileText.Replace("##GENERATOR_NAME_VER##", CodeGenerator.GeneratorVersion);
			fileText.Replace("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " (" + project.Attr_CompanyInfo.Attr_WebSite + ")");
			// The timestamp uses the time and culture at generation, so each run produces
			// different file text.
			fileText.Replace("##DATE##", DateTime.Now.ToString());
			fileText.Replace("##ENTITY_NAME##", IdentifierPolicy.GetTypeProperName(IdentifierPolicy.IdentifierTypeEnum.Entity, entity.Attr_Name));
			fileText.Replace("##SUMMARY##", IdentifierPolicy.MakeComment(entity.Attr_Description));

			fileContents = fileText.ToString();

			// The target directory is created if needed, and File.CreateText then overwrites any
			// existing file at the path.
			FileSystem.EnsurePath(FileSystem.GetDirectoryName(path));
			using(StreamWriter sw = File.CreateText(path))
			{
				sw.Write(fileContents);
			}

			gpf.Notify(path, "Created", GenerationProgressForm.GenerationStatus.FileCreated );
		}
	}
}
