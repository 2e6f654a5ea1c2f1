using Com.JalroLin.Products.RADGui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>Project.RADGui.EntityCode.ClassAttributeLinkCodeGenerator: Code generation for ClassAttributeLinkCodeGenerator used by RADGui.</summary>

	/// <summary>
	/// Implementation class for ClassAttributeLinkCodeGenerator Code Generation.
	/// </summary>
	public class ClassAttributeLinkCodeGenerator: CodeSnippetGeneratorBase
	{
		#region Constructors
		/// <summary>
		/// Constructor of ClassAttributeLinkCodeGenerator implementation.
		/// </summary>
		public ClassAttributeLinkCodeGenerator()
		{
		}
		#endregion

		#region methods
		/// <summary>
		/// Appends link code for one field and returns the whole accumulated text; base-type fields
		/// produce nothing.
		/// </summary>
		public string Generate(EntityFieldEntity field)
		{
			CheckDisposed();
			if (field.Attr_Type == "EntityCollection")
			{
				sb.AppendFormat("\t\t\tthis.attr{0}.Link();\n",field.Attr_Name);
			}
			else
			{
				if (IdentifierPolicy.IsBaseType(field.Attr_Type) == false)
				{
					// Reading the property in the generated code fires its lazy getter, which
					// loads the referenced entity from its stored ID.
					sb.AppendFormat("\t\t\tif (this.Attr{0} == null) {{}};\n",field.Attr_Name);
				}
			}
			return sb.ToString();
		}
		#endregion
	}
}
