/*
 * Generates two C# source files from templates for each editor form in a project: a form class and
 * an event-handler class. Generate looks up both templates, then for each form calls GenerateForm
 * and then GenerateFormHandlers, advancing the progress form after each call. UpdateStepCount
 * reserves the same two steps per form, so it belongs before Generate. The progress form held in
 * gpf has to be assigned through the property before any generation method runs, because each of
 * them calls it. GenerateForm overwrites its output file every time, while GenerateFormHandlers
 * writes only when no file exists at its path.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.IO;
using Com.JalroLin.Util.Text;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>
	/// Code generator plugin that turns each EntityEditorFormEntity of a ProjectEntity into
	/// generated source text by filling placeholders of the form "##NAME##" in template text.
	/// </summary>
	public class EntityEditorFormFileGenerator : ICodeGeneratorPlugin
	{
		/// <summary>
		/// Progress sink shared by UpdateStepCount, Generate and both file writers; if it is left
		/// null, the first generation call throws a NullReferenceException.
		/// </summary>
		protected GenerationProgressForm gpf;
		public GenerationProgressForm GenerationProgressForm
		{
			get
			{
				return gpf;
			}
			set
			{
				gpf = value;
			}
		}
		/// <summary>
		/// Adds two steps per editor form, its form and its event handlers, to the progress total.
		/// </summary>
		public void UpdateStepCount (ProjectEntity project)
		{
			// The factor of two matches the two gpf.Step calls per form in Generate; for example,
			// 3 editor forms add 6 steps.
			gpf.AddSteps (project.Attr_EditorForms.Elems.Length * 2);
		}
		public string Name
		{
			get
			{
				return "EntityEditorFormFileGenerator";
			}
		}
		public string Description
		{
			get
			{
				return "bla bla";
			}
		}
		public EntityEditorFormFileGenerator()
		{
		}
		/// <summary>
		/// Both templates are fetched once by key and reused for every form; forms are processed in
		/// the order the project's collection enumerates them.
		/// </summary>
		public void Generate (TemplateManager tm, ProjectEntity project)
		{
			// Get templates
			Template entityFormTemplate  = tm ["EntityEditorForm"];
			Template entityEventTemplate = tm ["EntityEditorFormEventHandlers"];
			
			// Loop through all editor forms, generating form and event handler classes
			foreach (EntityEditorFormEntity form in project.Attr_EditorForms)
			{
				// Each form file is written and its step counted before the handler file, so the
				// progress reaches its total only after both files for the last form are done.
				GenerateForm (project, form, entityFormTemplate);
				gpf.Step ();
				GenerateFormHandlers (project, form, entityEventTemplate);
				gpf.Step ();
			}
		}
		/// <summary>
		/// Copies the template text into sb and replaces its placeholders one section at a time;
		/// sb2 is rebuilt for each generated section, filled from the form's list fields, and
		/// substituted whole. StringBuilder.Replace swaps every occurrence of a placeholder, not
		/// only the first.
		/// </summary>
		protected void GenerateForm (ProjectEntity project, EntityEditorFormEntity form, Template template)
		{
			// formatting
			string typeFilePath = IdentifierPolicy.GetTypeFilePath (IdentifierPolicy.IdentifierTypeEnum.EntityEditorForm, form.Attr_Name, project.Attr_OutputPath);
			string nameSpace = project.Attr_NameSpace;
			string fileBody = "";
			System.Text.StringBuilder sb;
			System.Text.StringBuilder sb2;
			string currentGroup = "";
			sb  = new System.Text.StringBuilder (template.Text);
			sb2 = new System.Text.StringBuilder ();
			
			// list width init
			bool first = true;
			// Builds a comma-separated list of quoted captions: captions Name and Age give "Name",
			// "Age". The first flag suppresses the leading comma, and an empty field list yields
			// an empty string.
			foreach (ListFieldEntity lf in form.Attr_ListFields)
			{
				if (first)
				{
					first = false;
					sb2.Append ("\"" + lf.Attr_Caption + "\"");
				}
				else
				{
					sb2.Append (", \"" + lf.Attr_Caption + "\"");
				}
			}
			sb.Replace ("##HEADERINIT##", sb2.ToString ());
			
			// general init
			sb.Replace ("##NAMESPACE##", nameSpace);
			sb.Replace ("##GENERATOR_NAME_VER##", CodeGenerator.GeneratorVersion);
			sb.Replace ("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " (" + project.Attr_CompanyInfo.Attr_WebSite + ")");
			// The generation time is formatted with the current culture, so the generated file
			// changes on each run even when the project does not.
			sb.Replace ("##DATE##", System.DateTime.Now.ToString ());
			sb.Replace ("##SUMMARY##", IdentifierPolicy.MakeComment (form.Attr_Description));
			sb.Replace ("##FORMNAME##", form.Attr_Name);
			
			// form content
			sb2 = new System.Text.StringBuilder ();
			first = true;
			foreach (ListFieldEntity lf in form.Attr_ListFields)
			{
				// group
				if (currentGroup != lf.Attr_Group)
				{
					currentGroup = lf.Attr_Group;
					sb2.AppendFormat ("\t\t\tthis.CreateGroupBox(\"{0}\");\n", lf.Attr_Group);
				}
				// Chooses the control from the field's type string. Numeric types get a
				// single-line text box, Date, Time and DateTime get a picker with different date
				// and time flags, and any unlisted type name falls to single-item selection.
				switch (lf.Attr_Field.Attr_Type)
				{
					case "string":
						// Boolean.ToString gives "True" or "False"; lowering it makes a valid C#
						// literal for the multiline argument.
						sb2.AppendFormat ("\t\t\tthis.CreateTextBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", {2});\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption, lf.Attr_Multiline.ToString ().ToLower ());
						break;
					case "boolean":
						sb2.AppendFormat ("\t\t\tthis.CreateCheckBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\");\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "int":
						sb2.AppendFormat ("\t\t\tthis.CreateTextBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", false);\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "int64":
						sb2.AppendFormat ("\t\t\tthis.CreateTextBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", false);\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "float":
						sb2.AppendFormat ("\t\t\tthis.CreateTextBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", false);\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "double":
						sb2.AppendFormat ("\t\t\tthis.CreateTextBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", false);\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "Date":
						sb2.AppendFormat ("\t\t\tthis.CreateDateTimePickerBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", true, false);\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "Time":
						sb2.AppendFormat ("\t\t\tthis.CreateDateTimePickerBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", false, true);\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "DateTime":
						sb2.AppendFormat ("\t\t\tthis.CreateDateTimePickerBox(\"{0}\", \"{1}:\", \"Enter a value for \\\"{1}\\\"\", true, true);\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					case "EntityCollection":
						// A collection field gets a multi-item control instead of a text or picker
						// control.
						sb2.AppendFormat ("\t\t\tthis.CreateMultipleItemCollection(\"{0}\", \"{1}:\", \"value of \\\"{1}\\\"\");\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
					default:
						// Every type string not matched above is handled as a single referenced
						// entity, chosen through a selection control.
						sb2.AppendFormat ("\t\t\tthis.CreateSingleItemSelection(\"{0}\", \"{1}:\", \"value of \\\"{1}\\\"\");\n", lf.Attr_Field.Attr_Name, lf.Attr_Caption);
						break;
				}
			}
			sb.Replace ("##CREATEFORMCONTENT##", sb2.ToString ());
			
			// LoadFormData
			sb2 = new System.Text.StringBuilder ();
			sb2.AppendFormat ("\t\t\t{0}Entity theEntity = ({0}Entity)Entity;\n", form.Attr_Entity.Attr_Name);
			// localIndex is shared by all field types and incremented for every field, so each
			// generated local gets a unique suffix: a string field then a boolean field give tb0
			// and cb1.
			int localIndex = 0;
			foreach(ListFieldEntity lf in form.Attr_ListFields)
			{
				switch (lf.Attr_Field.Attr_Type)
				{
					case "string":
						// The generated property name is "Attr" followed by the field name, so
						// field Age reads theEntity.AttrAge.
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttb{0}.Text = theEntity.Attr{1};\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "boolean":
						sb2.AppendFormat ("\t\t\tCheckBox cb{0} = (CheckBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tcb{0}.Checked  = theEntity.Attr{1};\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "int":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						// Numeric values are shown through ToString; the reverse conversion
						// happens in the save and validate sections.
						sb2.AppendFormat ("\t\t\ttb{0}.Text = theEntity.Attr{1}.ToString();\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "int64":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttb{0}.Text = theEntity.Attr{1}.ToString();\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "float":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttb{0}.Text = theEntity.Attr{1}.ToString();\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "double":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttb{0}.Text = theEntity.Attr{1}.ToString();\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "Date":
						sb2.AppendFormat ("\t\t\tDateTimeState dts{0} = (DateTimeState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tdts{0}.DateTime = theEntity.Attr{1};\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "Time":
						sb2.AppendFormat ("\t\t\tDateTimeState dts{0} = (DateTimeState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tdts{0}.DateTime = theEntity.Attr{1};\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "DateTime":
						sb2.AppendFormat ("\t\t\tDateTimeState dts{0} = (DateTimeState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tdts{0}.DateTime = theEntity.Attr{1};\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "EntityCollection":
						// For a collection field, the generated code wraps the entity's collection
						// in a new EntityCollection. It builds a manager form for the field's
						// sub-type and an editor form whose ParentEntity is the edited entity.
						// Both lf.Attr_ManagerForm and lf.Attr_EditorForm are read here, so
						// generation fails if either is null.
						sb2.AppendFormat ("\t\t\tMultipleItemCollectionState mic{0} = (MultipleItemCollectionState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);	
						sb2.AppendFormat ("\t\t\tmic{0}.Collection = new EntityCollection(theEntity.Attr{1});\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tmic{0}.Form = new {1}EntityManagerForm(this.Gui, typeof({2}Entity));\n", localIndex, lf.Attr_ManagerForm.Attr_Name, lf.Attr_Field.Attr_SubType);
						sb2.AppendFormat ("\t\t\tmic{0}.Form.EditorForm = new {1}EntityEditorForm(this.Gui);\n", localIndex, lf.Attr_EditorForm.Attr_Name);
						sb2.AppendFormat ("\t\t\tmic{0}.Form.EditorForm.ParentEntity = theEntity;\n", localIndex );
						sb2.AppendFormat ("\t\t\tUpdateMultipleItemCollection(mic{0});\n", localIndex);
						localIndex++;
						break;
					default:
						// Generated selection code creates an EntitySelectForm with fixed title
						// and help texts, then presets the currently referenced entity.
						sb2.AppendFormat ("\t\t\tSingleItemSelectionState sis{0} = (SingleItemSelectionState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tsis{0}.Form = new EntitySelectForm(this.Gui);\n", localIndex);
						sb2.AppendFormat ("\t\t\tsis{0}.SelectedEntity = theEntity.Attr{1};\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tsis{0}.Form.Title = \"{1}\";\n", localIndex, "Select an item");
						sb2.AppendFormat ("\t\t\tsis{0}.Form.SubTitle = \"{1}\";\n", localIndex, "Select an item from the item list below.");
						sb2.AppendFormat ("\t\t\tsis{0}.Form.HelpText = \"{1}\";\n", localIndex, "If you wish to cancel the selection press the cancel button.");
						sb2.AppendFormat ("\t\t\tsis{0}.Form.HeaderDescription = \"{1}\";\n", localIndex, "Items available");
						// A global collection, when set, is read from the application data holder
						// under its "Attr"-prefixed name. Otherwise Attr_InitValue is pasted
						// unchanged as the C# expression for the collection.
						if (lf.Attr_GlobalCollection != null)
						{
							sb2.AppendFormat ("\t\t\tsis{0}.Collection = new EntityCollection(((ApplicationDataHolder)this.ApplicationDataHolder).Attr{1});\n", localIndex, lf.Attr_GlobalCollection.Attr_Name);
						}
						else
						{
							sb2.AppendFormat ("\t\t\tsis{0}.Collection = {1};\n", localIndex, lf.Attr_InitValue);
						}
						// The update call is emitted last, after the state has both its selected
						// entity and its collection.
						sb2.AppendFormat ("\t\t\tUpdateSingleItemSelection(sis{0});\n", localIndex);
						localIndex++;
						break;
				}
			}
			sb.Replace ("##LOADDATA##", sb2.ToString ());
			
			// SaveFormData
			sb2 = new System.Text.StringBuilder ();
			sb2.AppendFormat ("\t\t\t{0}Entity theEntity = ({0}Entity)Entity;\n", form.Attr_Entity.Attr_Name);
			localIndex = 0;
			foreach(ListFieldEntity lf in form.Attr_ListFields)
			{
				switch (lf.Attr_Field.Attr_Type)
				{
					case "string":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttheEntity.Attr{1} = tb{0}.Text;\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "boolean":
						sb2.AppendFormat ("\t\t\tCheckBox cb{0} = (CheckBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttheEntity.Attr{1} = cb{0}.Checked;\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "int":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						// Doubled braces in the format string produce literal braces in the
						// output. If parsing fails, the generated code shows a message box and
						// leaves that property unchanged, then goes on with the next field.
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Int32.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						// Append rather than AppendFormat is used here, so the single brace is
						// written as-is without being read as a format item.
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tMessageBox.Show(\"The value for field \\\"{0}\\\" cannot be converted to its target type.\", \"Format exception\", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "int64":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Int64.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tMessageBox.Show(\"The value for field \\\"{0}\\\" cannot be converted to its target type.\", \"Format exception\", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "float":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Single.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tMessageBox.Show(\"The value for field \\\"{0}\\\" cannot be converted to its target type.\", \"Format exception\", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "double":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Double.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tMessageBox.Show(\"The value for field \\\"{0}\\\" cannot be converted to its target type.\", \"Format exception\", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "Date":
						sb2.AppendFormat ("\t\t\tDateTimeState dts{0} = (DateTimeState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						// Date, time and date-time assignments are also wrapped in try/catch, with
						// the same message box as the numeric fields.
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = dts{0}.DateTime;\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tMessageBox.Show(\"The value for field \\\"{0}\\\" cannot be converted to its target type.\", \"Format exception\", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "Time":
						sb2.AppendFormat ("\t\t\tDateTimeState dts{0} = (DateTimeState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = dts{0}.DateTime;\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tMessageBox.Show(\"The value for field \\\"{0}\\\" cannot be converted to its target type.\", \"Format exception\", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "DateTime":
						sb2.AppendFormat ("\t\t\tDateTimeState dts{0} = (DateTimeState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = dts{0}.DateTime;\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tMessageBox.Show(\"The value for field \\\"{0}\\\" cannot be converted to its target type.\", \"Format exception\", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "EntityCollection":
						sb2.AppendFormat ("\t\t\tMultipleItemCollectionState mic{0} = (MultipleItemCollectionState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						// Clearing and then adding replaces the entity's collection contents with
						// the edited collection, instead of merging them.
						sb2.AppendFormat ("\t\t\ttheEntity.Attr{0}.Clear();\n", lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttheEntity.Attr{1}.Add(mic{0}.Collection);\n", localIndex, lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					default:
						sb2.AppendFormat ("\t\t\tSingleItemSelectionState sis{0} = (SingleItemSelectionState)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						// The cast uses the field's type string plus "Entity": type Address gives
						// (AddressEntity)sis3.SelectedEntity for a field at index 3.
						sb2.AppendFormat ("\t\t\ttheEntity.Attr{1} = ({2}Entity)sis{0}.SelectedEntity;\n", localIndex, lf.Attr_Field.Attr_Name, lf.Attr_Field.Attr_Type);
						localIndex++;
						break;
				}
			}
			sb.Replace ("##SAVEDATA##", sb2.ToString ());
			
			// ValidateInternal
			sb2 = new System.Text.StringBuilder ();
			sb2.AppendFormat ("\t\t\t{0}Entity theEntity = ({0}Entity)Entity;\n", form.Attr_Entity.Attr_Name);
			localIndex = 0;
			foreach(ListFieldEntity lf in form.Attr_ListFields)
			{
				switch (lf.Attr_Field.Attr_Type)
				{
					case "int":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						// The error is cleared before parsing so that a value fixed since the last
						// validation no longer shows its old error.
						sb2.AppendFormat ("\t\t\tthis.ClearError(\"{0}\");\n", lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Int32.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tthis.SetError(\"{0}\", \"The value cannot be converted to its target type.\");\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "int64":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tthis.ClearError(\"{0}\");\n", lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Int64.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tthis.SetError(\"{0}\", \"The value cannot be converted to its target type.\");\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "float":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tthis.ClearError(\"{0}\");\n", lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Single.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tthis.SetError(\"{0}\", \"The value cannot be converted to its target type.\");\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					case "double":
						sb2.AppendFormat ("\t\t\tTextBox tb{0} = (TextBox)GetFieldByName(\"{1}\");\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\tthis.ClearError(\"{0}\");\n", lf.Attr_Field.Attr_Name);
						sb2.AppendFormat ("\t\t\ttry {{\n\t\t\t\ttheEntity.Attr{1} = Double.Parse(tb{0}.Text);\n\t\t\t}}\n", localIndex, lf.Attr_Field.Attr_Name);
						sb2.Append       ("\t\t\tcatch(Exception) { \n");
						sb2.AppendFormat ("\t\t\t\tthis.SetError(\"{0}\", \"The value cannot be converted to its target type.\");\n\t\t\t}}\n", lf.Attr_Field.Attr_Name);
						localIndex++;
						break;
					// Strings, booleans, dates, collections and selections produce no validation
					// code.
					default:
						break;
				}
			}
			sb.Replace ("##VALIDATEINTERNAL##", sb2.ToString ());
			// These three placeholders are replaced after all generated sections are inserted, so
			// any matching text inside those sections is substituted as well.
			sb.Replace ("##FORMTITLE##", form.Attr_Title);
			sb.Replace ("##FORMSUBTITLE##", form.Attr_SubTitle);
			sb.Replace ("##FORMHELPTEXT##", form.Attr_HelpText);
			fileBody = sb.ToString ();
			
			// File output
			FileSystem.EnsurePath (FileSystem.GetDirectoryName (typeFilePath));
			using (System.IO.StreamWriter sw = System.IO.File.CreateText (typeFilePath))
			{
				sw.Write (fileBody);
			}
			gpf.Notify (typeFilePath, "Created", GenerationProgressForm.GenerationStatus.FileCreated);
		}
		/// <summary>
		/// Fills only the general header placeholders of the handler template. It writes the result
		/// only when no file is present, so a handler file that already exists keeps its contents.
		/// </summary>
		protected void GenerateFormHandlers (ProjectEntity project, EntityEditorFormEntity form, Template template)
		{
			// formatting
			string typeFilePath = IdentifierPolicy.GetTypeFilePath (IdentifierPolicy.IdentifierTypeEnum.EntityEditorFormEventHandlers, form.Attr_Name, project.Attr_OutputPath);
			string nameSpace = project.Attr_NameSpace;
			string fileBody = "";
			System.Text.StringBuilder sb;
			sb = new System.Text.StringBuilder(template.Text);
			sb.Replace("##NAMESPACE##", nameSpace);
			sb.Replace("##GENERATOR_NAME_VER##", CodeGenerator.GeneratorVersion);
			sb.Replace("##COMPANYNAME##", project.Attr_CompanyInfo.Attr_Name + " (" + project.Attr_CompanyInfo.Attr_WebSite + ")" );
			sb.Replace("##DATE##", System.DateTime.Now.ToString());
			sb.Replace("##FORMNAME##", form.Attr_Name);
			fileBody = sb.ToString ();
			
			// File output
			if( FileSystem.FileExists(typeFilePath) )
			{
				gpf.Notify (typeFilePath, "Preserved", GenerationProgressForm.GenerationStatus.FilePreserved);
				return;
			}
			// Reached only when no file was present, so CreateText here always makes a new file.
			FileSystem.EnsurePath (FileSystem.GetDirectoryName (typeFilePath));
			using (System.IO.StreamWriter sw = System.IO.File.CreateText (typeFilePath))
			{
				sw.Write (fileBody);
			}
			gpf.Notify (typeFilePath, "Created", GenerationProgressForm.GenerationStatus.FileCreated);
		}
	}
}
