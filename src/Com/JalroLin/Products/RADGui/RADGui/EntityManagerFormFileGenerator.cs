/*
 * Writes one list-form source file for each manager form in the project, using the
 * "EntityManagerForm" template. Generate fetches the template once and, for each form, calls
 * GenerateForm and then advances the progress form by one step, matching the count that
 * UpdateStepCount adds. GenerateForm first fills the header placeholder with the quoted captions
 * of the form's list fields. It then emits code that casts an entity to the form's entity type and
 * adds one list column for each list field. Last, it fills in the project-wide values and the
 * form's own texts. The progress form must be assigned before use.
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
	/// Summary description for EntityManagerFormFileGenerator.
	/// </summary>
	public class EntityManagerFormFileGenerator : ICodeGeneratorPlugin
	{
		/// <summary>
		/// Progress form shared by every method here; it is null until set and is used without a
		/// check.
		/// </summary>
		protected GenerationProgressForm gpf;

		public GenerationProgressForm GenerationProgressForm 
		{
			get{ return gpf; }
			set{ gpf = value; }
		}

		public void UpdateStepCount(ProjectEntity project) 
		{
			// Adds one step per manager form, matching the Step calls in Generate.
			gpf.AddSteps(project.Attr_ManagerForms.Elems.Length);
		}

		public string Name 
		{
			get{ return "EntityManagerFormFileGenerator"; }
		}

		public string Description 
		{
			get{ return "bla bla"; }
		}

		public EntityManagerFormFileGenerator()
		{
		}

		public void Generate(TemplateManager tm, ProjectEntity project) 
		{
			Template formTemplate = tm["EntityManagerForm"];
			foreach (EntityManagerFormEntity emf in project.Attr_ManagerForms) 
			{
				GenerateForm(project, emf, formTemplate);	
				gpf.Step();
			}
		}

		protected void GenerateForm(ProjectEntity project, 
		EntityManagerFormEntity form, Template template) 
		{
			string path = IdentifierPolicy.GetTypeFilePath(
				IdentifierPolicy.IdentifierTypeEnum.EntityManagerForm, 
				form.Attr_Name,
				project.Attr_OutputPath);
			string namesp = project.Attr_NameSpace;
			string fileContents="";
			StringBuilder fileText = new StringBuilder(template.Text);
			StringBuilder sb = new StringBuilder();

			// Joins the captions into a comma-separated list of C# string literals: captions Name
			// and Age give "Name", "Age". With no list fields the placeholder becomes empty.
			bool first = true;
			foreach(ListFieldEntity field in form.Attr_ListFields) 
			{
				if (first) 
				{
					first = false;
					sb.Append("\"" + field.Attr_Caption + "\"");
				}
				else 
				{
					sb.Append(", \"" + field.Attr_Caption + "\"");
				}
			}

			fileText.Replace("##HEADERINIT##", sb.ToString());
			fileText.Replace("##NAMESPACE##", namesp);
			fileText.Replace("##GENERATOR_NAME_VER##", CodeGenerator.GeneratorVersion);
			fileText.Replace("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " (" + project.Attr_CompanyInfo.Attr_WebSite + ")");
			fileText.Replace("##DATE##", DateTime.Now.ToString());
			fileText.Replace("##SUMMARY##", IdentifierPolicy.MakeComment(form.Attr_Description));
			fileText.Replace("##FORMNAME##", form.Attr_Name);
			// The flag is written into the template as the C# literal true or false.
			if (form.Attr_Ordered) 
			{
				fileText.Replace("##FORMITEMSAREORDERED##", "true");
			}
			else 
			{
				fileText.Replace("##FORMITEMSAREORDERED##", "false");
			}

			// A fresh builder is needed because sb still holds the header captions already used
			// above.
			sb = new StringBuilder();
			// The entity class name is the form's entity name plus "Entity", so an entity Customer
			// gives CustomerEntity ee = entity as CustomerEntity. The columns are added only when
			// this cast succeeds.
			sb.AppendFormat(@"			{0}Entity ee = entity as {0}Entity;
", form.Attr_Entity.Attr_Name);
			sb.Append(@"			if (ee != null)
			{
");
			// The first list field creates the list item and assigns it to listViewItem; each
			// later field passes listViewItem to AddColumn to add to that item.
			first = true;
			foreach(ListFieldEntity field in form.Attr_ListFields) 
			{
				if (first) 
				{
					first = false;
					if (field.Attr_Field != null) 
					{
						// Base types are turned into text: strings are used directly, Date and
						// Time use the short formats, and the other listed types use ToString. A
						// base type missing from the switch adds no line.
						if(IdentifierPolicy.IsBaseType(field.Attr_Field.Attr_Type)) 
						{							
							switch(field.Attr_Field.Attr_Type)
							{
								case "string":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}, fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "boolean":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "int":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "int64":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "float":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "double":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "Date":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToShortDateString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "Time":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToShortTimeString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "DateTime":
									sb.AppendFormat(@"				listViewItem = AddColumn(ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
							}

						}
						else if (field.Attr_Field.Attr_Type != "EntityCollection") 
						{
							sb.AppendFormat(@"				if (ee.Attr{0} != null) {{
					listViewItem = AddColumn(ee.Attr{0}.Title, fnt);
				}} else {{
					listViewItem = AddColumn(""N/A"", fnt);
				}}
", field.Attr_Field.Attr_Name);
						}
					}
					else 
					{
						// A list field with no underlying field supplies its own C# expression in
						// Attr_InitValue, wrapped in parentheses: a value of ee.AttrA + 1 gives
						// AddColumn((ee.AttrA + 1), fnt).
						sb.AppendFormat(@"				listViewItem = AddColumn(({0}), fnt);
", field.Attr_InitValue);
					}
				}
				else 
				{
					// Uses the same type mapping as the first column, but each generated call adds
					// to the existing listViewItem instead of assigning it.
					if (field.Attr_Field != null) 
					{
						if(IdentifierPolicy.IsBaseType(field.Attr_Field.Attr_Type)) 
						{							
							switch(field.Attr_Field.Attr_Type)
							{
								case "string":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}, fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "boolean":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "int":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "int64":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "float":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "double":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "Date":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToShortDateString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "Time":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToShortTimeString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
								case "DateTime":
									sb.AppendFormat(@"				AddColumn(listViewItem, ee.Attr{0}.ToString(), fnt);
", field.Attr_Field.Attr_Name);
								break;
							}

						}
						else if (field.Attr_Field.Attr_Type != "EntityCollection") 
						{
							sb.AppendFormat(@"				if (ee.Attr{0} != null) {{
					AddColumn(listViewItem, ee.Attr{0}.Title, fnt);
				}} else {{
					AddColumn(listViewItem, ""N/A"", fnt);
				}}
", field.Attr_Field.Attr_Name);
						}

					}
					else 
					{
						sb.AppendFormat(@"				AddColumn(listViewItem, ({0}), fnt);
", field.Attr_InitValue);
					}
				}
			}

			// Closes the if block that the null check on the cast opened.
			sb.Append
				(@"			}
");

			fileText.Replace("##COLUMNINIT##", sb.ToString());

			// Title, subtitle and help text go in as they are, without the MakeComment formatting
			// that the summary gets.
			fileText.Replace("##FORMTITLE##", form.Attr_Title);
			fileText.Replace("##FORMSUBTITLE##", form.Attr_SubTitle);
			fileText.Replace("##FORMHELPTEXT##", form.Attr_HelpText);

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
