/*
 * Maps a designer type name and a kind of generated code to a class name and a .cs path, and turns
 * designer field types into C# type names and initial values. GetTypeFilePath builds each path
 * through GetTypeProperName, so the naming rules live in one place. The base-type helpers all
 * search one shared, read-only table by its first column, and nothing else holds state.
 */
using System;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Entities
{
    public class IdentifierPolicy
    {
        /// <summary>
        /// Each member is a kind of generated or hand-written class, and the same value picks both
        /// its name suffix and its folder.
        /// </summary>
        public enum IdentifierTypeEnum
        {
            Entity,
            ApplicationDataHolder,
            UserModuleBase,
            UserModuleImplementation,
            UserModuleDataHolder,
            UserModuleMenuProvider,
            UserModuleService,
            Type,
            ThisAssembly,
            ApplicationHandlers,
            Entry,
            EntityManagerForm,
            EntityEditorForm,
            EntityEditorFormEventHandlers
        }
        /// <summary>
        /// Joins basePath, a folder under Generated or User, the proper name and ".cs": Entity with
        /// name "Customer" and basePath "Out" gives Out\Generated\Entities\CustomerEntity.cs. A
        /// trailing backslash on basePath would be doubled, since each case begins with one.
        /// UserModuleService and Type have no case here and give null.
        /// </summary>
        public static string GetTypeFilePath(IdentifierTypeEnum type, String name, String basePath)
        {
            switch (type)
            {
                case IdentifierTypeEnum.Entity:
                    return basePath + @"\Generated\Entities\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.ApplicationDataHolder:
                    return basePath + @"\Generated\Data\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.UserModuleBase:
                    return basePath + @"\Generated\Modules\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.UserModuleImplementation:
                    return basePath + @"\User\Modules\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.UserModuleDataHolder:
                    return basePath + @"\Generated\Modules\Data\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.UserModuleMenuProvider:
                    return basePath + @"\Generated\Modules\Menus\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.ThisAssembly:
                    return basePath + @"\Generated\Reflection\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.ApplicationHandlers:
                    return basePath + @"\User\Events\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.Entry:
                    return basePath + @"\Generated\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.EntityManagerForm:
                    // Manager and editor forms share one folder, and their different suffixes keep
                    // their files apart.
                    return basePath + @"\Generated\Gui\Forms\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.EntityEditorForm:
                    return basePath + @"\Generated\Gui\Forms\" + GetTypeProperName(type, name) + ".cs";
                // Hand-written hooks of an editor form, kept under User like the modules.
                case IdentifierTypeEnum.EntityEditorFormEventHandlers:
                    return basePath + @"\User\Gui\Forms\Events\" + GetTypeProperName(type, name) + ".cs";

            }
            return null;
        }
        /// <summary>
        /// Most kinds append a fixed suffix to typeName, so "Order" with UserModuleImplementation
        /// becomes OrderUserModule. ApplicationDataHolder, ThisAssembly, ApplicationHandlers and
        /// Entry return the same fixed name whatever typeName is. Type has no case and yields null.
        /// </summary>
        public static string GetTypeProperName(IdentifierTypeEnum type, String typeName)
        {
            switch (type)
            {
                case IdentifierTypeEnum.Entity:
                    return typeName + "Entity";
                case IdentifierTypeEnum.ApplicationDataHolder:
                    return "ApplicationDataHolder";
                case IdentifierTypeEnum.UserModuleBase:
                    return typeName + "UserModuleBase";
                case IdentifierTypeEnum.UserModuleImplementation:
                    return typeName + "UserModule";
                case IdentifierTypeEnum.UserModuleDataHolder:
                    return typeName + "UserModuleDataHolder";
                case IdentifierTypeEnum.UserModuleMenuProvider:
                    return typeName + "UserModuleMenuProvider";
                case IdentifierTypeEnum.UserModuleService:
                    return typeName + "Service";
                case IdentifierTypeEnum.ThisAssembly:
                    return "ThisAssembly";
                case IdentifierTypeEnum.ApplicationHandlers:
                    return "ApplicationHandlers";
                case IdentifierTypeEnum.Entry:
                    return "Entry";
                case IdentifierTypeEnum.EntityManagerForm:
                    return typeName + "EntityManagerForm";
                case IdentifierTypeEnum.EntityEditorForm:
                    return typeName + "EntityEditorForm";
                case IdentifierTypeEnum.EntityEditorFormEventHandlers:
                    return typeName + "EntityEditorFormEventHandlers";
            }
            return null;
        }

        /// <summary>
        /// The types a field or variable can have besides entities and EntityCollection, as the
        /// designer's type lists offer them, with the C# type each is generated as.
        /// </summary>
        private static readonly string[,] baseTypes = {
            { "int", "int", "0" },
            { "int64", "Int64", "0" },
            { "float", "float", "0" },
            { "double", "double", "0" },
            { "string", "string", "\"\"" },
            { "boolean", "bool", "false" },
            { "Date", "DateTime", "DateTime.Now" },
            { "Time", "DateTime", "DateTime.Now" },
            { "DateTime", "DateTime", "DateTime.Now" }
        };

        /// <summary>
        /// Scans the table's first column with case-sensitive ordinal equality, so "Int" or
        /// "Boolean" is not found; returns the row index, or -1 when no row matches.
        /// </summary>
        private static int BaseTypeIndex(string type)
        {
            for (int i = 0; i < baseTypes.GetLength(0); i++)
            {
                if (baseTypes[i, 0] == type)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// True for a name that can stand as a C# identifier; false for an empty one.
        /// </summary>
        public static bool IsValidIdentifier(string name)
        {
            return new Microsoft.CSharp.CSharpCodeProvider().IsValidIdentifier(name);
        }

        /// <summary>
        /// EntityCollection and entity names are not in the table, so they give false.
        /// </summary>
        public static bool IsBaseType(string type)
        {
            return BaseTypeIndex(type) >= 0;
        }

        /// <summary>
        /// The C# type of a designer type: a base type's C# name, EntityCollection as it is, and
        /// an entity's class name.
        /// </summary>
        public static string BaseTypeName(string type)
        {
            // The table is tried first, so "int64" yields Int64. Any other name besides
            // EntityCollection is treated as an entity, so "Customer" becomes CustomerEntity
            // without checking that such an entity exists.
            int i = BaseTypeIndex(type);
            if (i >= 0)
            {
                return baseTypes[i, 1];
            }
            return type == "EntityCollection" ? type : GetTypeProperName(IdentifierTypeEnum.Entity, type);
        }

        /// <summary>
        /// The C# expression a base type starts with: the given init value when there is one,
        /// else the type's default.
        /// </summary>
        public static string BaseTypeInit(string type, string subType, string initValue)
        {
            // A blank or whitespace-only initValue counts as absent, while a non-blank one is
            // returned untrimmed. subType is not read.
            if (initValue != null && initValue.Trim() != "")
            {
                return initValue;
            }
            // Falls back to the table's third column, so "boolean" gives false and "Date" gives
            // DateTime.Now. With no init value, type must be a base type, because an index of -1
            // is outside the array.
            return baseTypes[BaseTypeIndex(type), 2];
        }

        /// <summary>
        /// Makes a description fit inside a one-line XML doc comment.
        /// </summary>
        public static string MakeComment(string text)
        {
            // Escape turns <, >, &, quotes and apostrophes into XML entities. "\r\n" is replaced
            // before the lone characters so that a Windows line break becomes one space rather
            // than two.
            return System.Security.SecurityElement.Escape(text).Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ");
        }
    }
}
