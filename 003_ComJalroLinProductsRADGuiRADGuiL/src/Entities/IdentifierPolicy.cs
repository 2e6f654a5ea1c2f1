using System;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Entities
{
    public class IdentifierPolicy
    {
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
            EntityEditorForm
        }
        /// <summary>
        /// Maps an artifact kind to the .cs path under basePath. Files under Generated are meant
        /// for regeneration, while UserModuleImplementation and ApplicationHandlers go under User
        /// so hand-written code sits apart from them.
        /// </summary>
        public static string GetTypeFilePath(IdentifierTypeEnum type, String name, String basePath)
        {
            switch (type)
            {
                case IdentifierTypeEnum.Entity:
                    // Example: basePath "C:\App" and name "Customer" give
                    // "C:\App\Generated\Entities\CustomerEntity.cs". basePath should carry no
                    // trailing backslash, or the path gets a doubled separator.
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
                // Manager and editor forms share one folder; their suffixes keep the file names
                // distinct.
                case IdentifierTypeEnum.EntityManagerForm:
                    return basePath + @"\Generated\Gui\Forms\" + GetTypeProperName(type, name) + ".cs";
                case IdentifierTypeEnum.EntityEditorForm:
                    return basePath + @"\Generated\Gui\Forms\" + GetTypeProperName(type, name) + ".cs";

            }
            // Reached by UserModuleService and Type, which have no folder. Callers must handle
            // null rather than build a path from it.
            return null;
        }
        /// <summary>
        /// Builds the type name by appending a fixed suffix to typeName, so file name and class
        /// name always agree. Returns null for Type.
        /// </summary>
        public static string GetTypeProperName(IdentifierTypeEnum type, String typeName)
        {
            switch (type)
            {
                case IdentifierTypeEnum.Entity:
                    return typeName + "Entity";
                // Singleton kinds ignore typeName, so every call yields the same name and the same
                // file.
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
                // Has a name but no file path in GetTypeFilePath.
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
            }
            return null;
        }
    }
}
