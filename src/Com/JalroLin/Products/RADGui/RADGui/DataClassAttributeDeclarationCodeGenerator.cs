/*
 * Builds C# source text for one global variable: a private backing field named attr plus the
 * variable name, followed by a documented public get/set property named Attr plus the name. The
 * text goes into the inherited builder sb, so the result holds whatever sb already contained.
 */
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>Generates the attribute code snippet for globalvariables</summary>
	public class DataClassAttributeDeclarationCodeGenerator : CodeSnippetGeneratorBase
	{
		/// <summary>constructor</summary>
		public DataClassAttributeDeclarationCodeGenerator()
		{
		}

		/// <summary>Generate the snippet</summary>
		/// <param name="field">the global variable to wrap</param>
		/// <returns>the snippet</returns>
		public string Generate(GlobalVariableEntity field)
		{
			// Refuses to run once the generator has been disposed, before anything is written to
			// sb.
			CheckDisposed();

			sb.AppendFormat("\t\tprivate {0} attr{1};\n", IdentifierPolicy.BaseTypeName(field.Attr_Type), field.Attr_Name);
			// For EntityCollection variables the property keeps the raw type name, while the
			// backing field still uses BaseTypeName; the other branch uses BaseTypeName for both.
			if (field.Attr_Type == "EntityCollection")
			{
				sb.AppendFormat("\t\t/// <summary>Gets/Sets the value of the '{0}' global variable.</summary>\n\t\t/// <remarks>{1}</remarks>\n", field.Attr_Name, IdentifierPolicy.MakeComment(field.Attr_Description));
				// Doubled braces in the format string become single literal braces, so a variable
				// named Total yields property AttrTotal wrapping field attrTotal.
				sb.AppendFormat("\t\tpublic {0} Attr{1} {{\n\t\t\tget {{\n\t\t\t\treturn attr{1};\n\t\t\t}}\n\t\t\tset {{\n\t\t\t\tattr{1}=value;\n\t\t\t}}\n\t\t}}\n", field.Attr_Type, field.Attr_Name);
			}
			else
			{
				sb.AppendFormat("\t\t/// <summary>Gets/Sets the value of the '{0}' global variable.</summary>\n\t\t/// <remarks>{1}</remarks>\n", field.Attr_Name, IdentifierPolicy.MakeComment(field.Attr_Description));
				sb.AppendFormat("\t\tpublic {0} Attr{1} {{\n\t\t\tget {{\n\t\t\t\treturn attr{1};\n\t\t\t}}\n\t\t\tset {{\n\t\t\t\tattr{1}=value;\n\t\t\t}}\n\t\t}}\n", IdentifierPolicy.BaseTypeName(field.Attr_Type), field.Attr_Name);
			}
			// Nothing here clears sb, so the string includes any text appended earlier.
			return sb.ToString();
		}
	}
}
