/*
 * Keeps one application's project data as fields behind plain get/set properties, so callers can
 * read or replace each piece. The data covers the project, company info, several entity
 * collections, a global entity and user module, and a validation report. The constructor leaves
 * every field null, so InitVolatileData must run before any property is read, and it gives each
 * field a fresh, empty instance. LoadPersistentData has an empty body and changes nothing.
 */
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui.Generated.Data
{
	public class ApplicationDataHolder: IDataHolder
	{
		 /// <summary>
		 /// The fields are protected so subclasses can reach the storage directly, and the
		 /// properties add no checks, so a null passed to a setter is stored as is.
		 /// </summary>
		 protected ProjectEntity attrProject;
		 protected CompanyInfoEntity attrCompanyInfo;
		 protected EntityCollection attrEntities;
		 protected EntityCollection attrGlobalUserModuleServices;
		 protected EntityCollection attrGlobalVariables;
		 protected EntityCollection attrManagerForms;
		 protected EntityCollection attrEditorForms;
		 protected EntityCollection attrUserModules;
		 protected EntityEntity attrGlobalEntity;
		 protected UserModuleEntity attrGlobalUserModule;
		 private ValidationReportLineCollection projectValidationReport;
		 
		 public ProjectEntity Attr_Project {
			  get { return attrProject; }
			  set { attrProject = value; }
		 }
		 
		 public CompanyInfoEntity Attr_CompanyInfo {
			  get { return attrCompanyInfo; }
			  set { attrCompanyInfo = value; }
		 }
		 
		 public EntityCollection Attr_Entities {
			  get { return attrEntities; }
			  set { attrEntities = value; }
		 }
		 
		 public EntityCollection Attr_GlobalUserModuleServices {
			  get { return attrGlobalUserModuleServices; }
			  set { attrGlobalUserModuleServices = value; }
		 }
		 
		 public EntityCollection Attr_GlobalVariables {
			  get { return attrGlobalVariables; }
			  set { attrGlobalVariables = value; }
		 }
		 
		 public EntityCollection Attr_ManagerForms {
			  get { return attrManagerForms; }
			  set { attrManagerForms = value; }
		 }
		 
		 public EntityCollection Attr_EditorForms {
			  get { return attrEditorForms; }
			  set { attrEditorForms = value; }
		 }
		 
		 public EntityCollection Attr_UserModules {
			  get { return attrUserModules; }
			  set { attrUserModules = value; }
		 }
		 
		 public EntityEntity Attr_GlobalEntity {
			  get { return attrGlobalEntity; }
			  set { attrGlobalEntity = value; }
		 }
		 
		 public UserModuleEntity Attr_GlobalUserModule {
			  get { return attrGlobalUserModule; }
			  set { attrGlobalUserModule = value; }
		 }
		 
		 public ValidationReportLineCollection ProjectValidationReport {
			  get { return projectValidationReport; }
			  set { projectValidationReport = value; }
		 }
		 
		 public ApplicationDataHolder()
		 {
		 }
		 
		 public void InitVolatileData()
		 {
			attrProject = new ProjectEntity();
			attrCompanyInfo = new CompanyInfoEntity();
			// Each collection gets the namespace-qualified name of its element type from
			// typeof(...).ToString(), not the bare class name.
			attrEntities = new EntityCollection(typeof(EntityEntity).ToString());
			attrGlobalVariables = new EntityCollection(typeof(GlobalVariableEntity).ToString());
			attrManagerForms = new EntityCollection(typeof(EntityManagerFormEntity).ToString());
			attrEditorForms = new EntityCollection(typeof(EntityEditorFormEntity).ToString());
			attrUserModules = new EntityCollection(typeof(UserModuleEntity).ToString());
			attrGlobalEntity = new EntityEntity();
			attrGlobalUserModule = new UserModuleEntity();
			// The global user module services collection is created with the MenuEntity type name.
			attrGlobalUserModuleServices = new EntityCollection(typeof(MenuEntity).ToString());
			// This is set through the property rather than the field, but the setter only assigns,
			// so the result is the same.
			ProjectValidationReport = new ValidationReportLineCollection();
		 }
		 
		 /// <summary>
		 /// Calling it leaves whatever InitVolatileData or the setters stored untouched.
		 /// </summary>
		 public void LoadPersistentData()
		 {
		 }
	}
}
