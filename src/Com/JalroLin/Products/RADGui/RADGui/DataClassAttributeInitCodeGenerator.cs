/*
 * Builds the constructor-style assignment line that gives one global variable's backing field its
 * starting value, and appends it to the inherited builder sb.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGui;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>Generates the attribute code snippet for globalvariables</summary>
	public class DataClassAttributeInitCodeGenerator : CodeSnippetGeneratorBase
	{
		/// <summary>constructor</summary>
		public DataClassAttributeInitCodeGenerator()
		{
		}

		/// <summary>Generate the snippet</summary>
		/// <param name="field">the global variable to wrap</param>
		/// <returns>the snippet</returns>
		public string Generate(GlobalVariableEntity field)
		{
			CheckDisposed();

			// For base types the right-hand side comes from BaseTypeInit, using the type, subtype
			// and init value.
			if (IdentifierPolicy.IsBaseType(field.Attr_Type))
			{
				sb.AppendFormat("\t\t\tthis.attr{0} = {1};\n", field.Attr_Name, IdentifierPolicy.BaseTypeInit(field.Attr_Type, field.Attr_SubType, field.Attr_InitValue));
			}
			else
			{
				if (field.Attr_InitValue == null)
				{
					// This writes back to the entity itself, so a null init value stays an empty
					// string after generation.
					field.Attr_InitValue = "";
				}
				if (field.Attr_Type == "EntityCollection")
				{
					if (field.Attr_InitValue.Trim() == "")
					{
						// With a blank init value, a collection is created from the subtype's
						// entity type name; for example, subtype Order gives typeof(OrderEntity).
						sb.AppendFormat("\t\t\tthis.attr{0} = new EntityCollection(typeof({1}Entity).ToString());\n", field.Attr_Name, field.Attr_SubType);
					}
					else
					{
						// A non-blank init value is copied into the output verbatim, untrimmed, as
						// a C# expression.
						sb.AppendFormat("\t\t\tthis.attr{0} = {1};\n", field.Attr_Name, field.Attr_InitValue);
					}
				}
				else if (field.Attr_InitValue.Trim() == "")
				{
					// A variable Owner of type Customer with a blank init value becomes
					// "this.attrOwner = new CustomerEntity();".
					sb.AppendFormat("\t\t\tthis.attr{0} = new {1}Entity();\n", field.Attr_Name, field.Attr_Type);
				}
				else
				{
					sb.AppendFormat("\t\t\tthis.attr{0} = {1};\n", field.Attr_Name, field.Attr_InitValue);
				}
			}
			return sb.ToString();
		}
	}
}
