/*
 * Emits the C# member declarations for one entity field into the inherited builder sb, choosing
 * one of three shapes by the field's type name. Collection fields and base-type fields become a
 * private attr{Name} field plus a public Attr{Name} get/set property. Every other type becomes an
 * entity reference that is persisted as an Int64 id and loaded on demand.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

using Com.JalroLin.Products.RADGui;
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>Project.RADGui.EntityCode.ClassAttributeDeclarationCodeGenerator: Code generation for ClassAttributeDeclarationCodeGenerator used by RADGui.</summary>

	/// <summary>
	/// Implementation class for ClassAttributeDeclarationCodeGenerator Code Generation.
	/// </summary>
	public class ClassAttributeDeclarationCodeGenerator: CodeSnippetGeneratorBase
	{
		#region Constructors
		/// <summary>
		/// Constructor of ClassAttributeDeclarationCodeGenerator implementation.
		/// </summary>
		public ClassAttributeDeclarationCodeGenerator()
		{
		}
		#endregion

		#region methods
		/// <summary>
		/// Appends to sb and returns sb.ToString(), which is the builder's whole content rather
		/// than only this field's snippet. For a field named Customer the emitted members are
		/// attrCustomer and AttrCustomer.
		/// </summary>
		public string Generate(EntityFieldEntity field)
		{
			CheckDisposed();

			// The collection case is tested before IsBaseType, so an EntityCollection field always
			// gets the plain property form, whatever IsBaseType reports for that name.
			if (field.Attr_Type == "EntityCollection")
			{
				sb.AppendFormat("\t\tprivate {0} attr{1};\n",IdentifierPolicy.BaseTypeName(field.Attr_Type),field.Attr_Name);
				sb.AppendFormat("\t\t/// <summary>Gets/Sets this entity's '{0}' field.</summary>\n\t\t/// <remarks>{1}</remarks>\n",field.Attr_Name,IdentifierPolicy.MakeComment(field.Attr_Description));
				sb.AppendFormat("\t\tpublic {0} Attr{1} {{\n\t\t\tget {{\n\t\t\t\treturn attr{1};\n\t\t\t}}\n\t\t\tset {{\n\t\t\t\tattr{1}=value;\n\t\t\t}}\n\t\t}}\n",field.Attr_Type,field.Attr_Name);
			}
			else if (IdentifierPolicy.IsBaseType(field.Attr_Type) == true)
			{
				sb.AppendFormat("\t\tprivate {0} attr{1};\n",IdentifierPolicy.BaseTypeName(field.Attr_Type),field.Attr_Name);
				sb.AppendFormat("\t\t/// <summary>Gets/Sets this entity's '{0}' field.</summary>\n\t\t/// <remarks>{1}</remarks>\n",field.Attr_Name,IdentifierPolicy.MakeComment(field.Attr_Description));
				sb.AppendFormat("\t\tpublic {0} Attr{1} {{\n\t\t\tget {{\n\t\t\t\treturn attr{1};\n\t\t\t}}\n\t\t\tset {{\n\t\t\t\tattr{1}=value;\n\t\t\t}}\n\t\t}}\n",IdentifierPolicy.BaseTypeName(field.Attr_Type),field.Attr_Name);
			}
			else
			{
				// In the generated class the object reference is marked NonSerialized and its
				// property XmlIgnore, so serialization keeps only the Int64 elem id emitted next.
				sb.AppendFormat("\t\t[NonSerialized]\n\t\tprivate {0} attr{1};\n",IdentifierPolicy.BaseTypeName(field.Attr_Type),field.Attr_Name);
				sb.AppendFormat("\t\tprivate Int64 elem{0};\n\t\t/// <summary>Holds the unique identifier for the entity referenced by Attr{0}</summary>\n\t\tpublic Int64 Elem_{0}\n\t\t{{\n\t\t\tget\n\t\t\t{{\n\t\t\t\treturn elem{0};\n\t\t\t}}\n\t\t\tset\n\t\t\t{{\n\t\t\t\telem{0} = value;\n\t\t\t}}\n\t\t}}\n",field.Attr_Name);
				sb.AppendFormat("\t\t/// <summary>Gets/Sets this entity's '{0}' field.</summary>\n\t\t/// <remarks>{1}</remarks>\n",field.Attr_Name,IdentifierPolicy.MakeComment(field.Attr_Description));
				// The generated getter loads the entity through StorageManager.GetEntity only when
				// the cached reference is null and the id is non-zero. The setter keeps the id in
				// step: null stores 0, and anything else stores the assigned entity's ID.
				sb.AppendFormat("\t\t[XmlIgnore]\n\t\tpublic {0} Attr{1} {{\n\t\t\tget {{\n\t\t\t\tif ((attr{1} == null) && (elem{1} != 0))\n\t\t\t\t{{\n\t\t\t\t\tattr{1} = ({0})StorageManager.GetEntity(typeof({0}).ToString(), elem{1});\n\t\t\t\t}}\n\t\t\t\treturn attr{1};\n\t\t\t}}\n\t\t\tset {{\n\t\t\t\tattr{1}=value;\n\t\t\t\tif (value == null)\n\t\t\t\t{{\n\t\t\t\t\telem{1} = 0;\n\t\t\t\t}}\n\t\t\t\telse\n\t\t\t\t{{\n\t\t\t\t\telem{1} = attr{1}.ID;\n\t\t\t\t}}\n\t\t\t}}\n\t\t}}\n",IdentifierPolicy.BaseTypeName(field.Attr_Type),field.Attr_Name);
			}
			return sb.ToString();
		}
		#endregion
	}
}
