/*
 * Emits one constructor line per entity field that sets attr{Name} to its starting value. Base
 * types get the value IdentifierPolicy.BaseTypeInit derives from type and subtype, collections get
 * an empty EntityCollection, and other references start as null.
 */
using Com.JalroLin.Products.RADGui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>Project.RADGui.EntityCode.ClassAttributeInitCodeGenerator: Code generation for ClassAttributeInitCodeGenerator used by RADGui.</summary>

	/// <summary>
	/// Implementation class for ClassAttributeInitCodeGenerator Code Generation.
	/// </summary>
	public class ClassAttributeInitCodeGenerator: CodeSnippetGeneratorBase
	{
		#region Constructors
		/// <summary>
		/// Constructor of ClassAttributeInitCodeGenerator implementation.
		/// </summary>
		public ClassAttributeInitCodeGenerator()
		{
		}
		#endregion

		#region methods
		public string Generate(EntityFieldEntity field)
		{
			CheckDisposed();

			if (IdentifierPolicy.IsBaseType(field.Attr_Type))
			{
				sb.AppendFormat("\t\t\tthis.attr{0} = {1};\n",field.Attr_Name,IdentifierPolicy.BaseTypeInit(field.Attr_Type,field.Attr_SubType,null));
			}
			else
			{
				if (field.Attr_Type == "EntityCollection")
				{
					// The subtype names the element entity: subtype Order yields new
					// EntityCollection(typeof(OrderEntity).ToString()).
					sb.AppendFormat("\t\t\tthis.attr{0} = new EntityCollection(typeof({1}Entity).ToString());\n",field.Attr_Name,field.Attr_SubType);
				}
				else
				{
					// Null here pairs with the lazy getter emitted by
					// ClassAttributeDeclarationCodeGenerator, which fills the reference from its
					// stored id on first read.
					sb.AppendFormat("\t\t\tthis.attr{0} = null;\n",field.Attr_Name);
				}
			}
			return sb.ToString();
		}
		#endregion
	}
}
