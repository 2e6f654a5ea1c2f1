/*
 * Handles the designer's project lifecycle: creating, loading, saving, validating and generating
 * code for a project, plus a task guide that links to the editors for each part. The user-facing
 * services either ask before discarding an open project or require ProjectStateManager.HasProject.
 * They then work on appDataHolder, whose top-level collections UpDateGlobals rebinds from
 * appDataHolder.Attr_Project after each new or loaded project. Saving and loading walk the types
 * array in order, handling every type except ProjectEntity, and treat the project entity last, so
 * writer and readers must keep the same order. Loading tries the binary zip format first and falls
 * back to the XML zip format.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using Com.JalroLin.IO;
using Com.JalroLin.Shell;
using Com.JalroLin.Products.RADGui.RADGuiLib;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Modules;
using Com.JalroLin.Products.RADGui.RADGui.User.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Modules{

	/// <summary>
	/// Gui, appDataHolder and the Setup hook are not declared here and come from
	/// ProjectManagementUserModuleBase; every member reads or replaces the project held in
	/// appDataHolder.
	/// </summary>
	public class ProjectManagementUserModule : ProjectManagementUserModuleBase{
		public void NewProjectService(){
			// Starts as Yes so that, with no project open, creation goes ahead without a prompt.
			DialogResult result = DialogResult.Yes;
			if(ProjectStateManager.HasProject){
				result = MessageBox.Show("Are you sure you wish to loose the current project and create another ?","Loose changes ?",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			}
			switch(result){
				case DialogResult.Yes:
					// StartInit and EndInit are called back to back before any new entity is
					// built; the same pair brackets reading in LoadProjectFile.
					StorageManager.StartInit();
					StorageManager.EndInit();
					
					// The project gets a company info entity before the editor opens, so it never
					// reaches the form without one.
					ProjectEntity project = new ProjectEntity();
					project.Attr_CompanyInfo = new CompanyInfoEntity();
					ProjectEntityEditorForm form = new ProjectEntityEditorForm(Gui);
					form.ParentEntity = null;
					form.Entity = project;
					// Only OK keeps the new project; every other result from Execute is handled as
					// a cancel.
					DialogResult r = form.Execute();
					switch(r){
						case DialogResult.OK:
							appDataHolder.Attr_Project = project;
							// The project keeps the company info it was given; a fresh one is made
							// only when it has none, before the globals are bound.
							if(appDataHolder.Attr_Project.Attr_CompanyInfo == null){
								appDataHolder.Attr_Project.Attr_CompanyInfo = new CompanyInfoEntity();
							}
							// Must follow the assignment of Attr_Project, otherwise the holder's
							// collections would still be those of the previous project.
							UpDateGlobals();
							// The new project is written at once through a save dialog; if the
							// user cancels or the write fails, the project stays in appDataHolder
							// but the state is reset to an unnamed, inactive project.
							if(SaveProject()){
								ProjectStateManager.SetProject(true,appDataHolder.Attr_Project.Attr_Name);
							}else{
								ProjectStateManager.Filename = "noname.prj";
								ProjectStateManager.SetProject(false,"");
							}
							break;
						default:
							MessageBox.Show("Project creation was canceled!","Canceled",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ProjectStateManager.Filename = "noname.prj";
							ProjectStateManager.SetProject(false,"");
							break;
					}
					break;
				case DialogResult.No:
					MessageBox.Show("Project creation was canceled!","Canceled",MessageBoxButtons.OK,MessageBoxIcon.Information);
					break;
			}
		}
		/// <summary>
		/// Copies each collection and the company info from the current project onto
		/// appDataHolder's top-level properties, which the guide, manager forms and company editor
		/// read. Attr_Project must be non-null; it runs after a new project is accepted and after a
		/// successful file load.
		/// </summary>
		protected void UpDateGlobals(){
			appDataHolder.Attr_Entities =  appDataHolder.Attr_Project.Attr_Entities;
			appDataHolder.Attr_GlobalVariables = appDataHolder.Attr_Project.Attr_GlobalVariables;
			appDataHolder.Attr_UserModules = appDataHolder.Attr_Project.Attr_UserModules;
			appDataHolder.Attr_EditorForms = appDataHolder.Attr_Project.Attr_EditorForms;
			appDataHolder.Attr_ManagerForms = appDataHolder.Attr_Project.Attr_ManagerForms;
			appDataHolder.Attr_CompanyInfo = appDataHolder.Attr_Project.Attr_CompanyInfo;
		}

		/// <summary>
		/// Mirrors NewProjectService: asks before replacing an open project, then reads through
		/// LoadProject.
		/// </summary>
		public void LoadProjectService(){
			DialogResult result = DialogResult.Yes;
			if(ProjectStateManager.HasProject){
				result = MessageBox.Show("Are you sure you wish to loose the current project and create another ?","Loose changes ?",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			}
			switch(result){
				case DialogResult.Yes:
					if(LoadProject()){
						ProjectStateManager.SetProject(true,appDataHolder.Attr_Project.Attr_Name);
						// The file goes into the shell's recent documents list only after a
						// successful load.
						ShellApi.AddToRecentDocs(ProjectStateManager.Filename);
					}else{
						MessageBox.Show("Project load was canceled!","Canceled",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					break;
				case DialogResult.No:
					MessageBox.Show("Project load was canceled!","Canceled",MessageBoxButtons.OK,MessageBoxIcon.Information);
					break;
			}
		}
		/// <summary>
		/// Writes straight to the current file name without a dialog; SaveProjectFileNewFormat
		/// rethrows its errors and nothing here catches them, so they reach the caller.
		/// </summary>
		public void SaveProjectService(){
			if(!ProjectStateManager.HasProject){
				MessageBox.Show("You must have an active project","No project loaded",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}else{
				// Use the backup method 
				SaveProjectFileNewFormat(ProjectStateManager.Filename);
			}
		}
        		
		public void ValidateProject() {
			if(!ProjectStateManager.HasProject){
				MessageBox.Show("You must have an active project","No project loaded",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			// A fresh generator is set up per call with the GUI and its data holder.
			CodeGenerator cg = new CodeGenerator();
			cg.Gui = Gui;
			cg.ApplicationDataHolder = Gui.ApplicationDataHolder;
			// The boolean result is not used; the report shown is read from
			// appDataHolder.ProjectValidationReport after the check has run.
			cg.IsProjectValid(appDataHolder.Attr_Project);
			ProjectValidationStatusForm f = new ProjectValidationStatusForm(Gui);
			f.ProjectValidationReport = appDataHolder.ProjectValidationReport;
			f.ShowDialog();
		}


		public void ShowProjectGuide(){
			if(!ProjectStateManager.HasProject){
				MessageBox.Show("You must have an active project","No project loaded",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}else{
				// The counts below are joined into the item texts once, when the guide opens, so
				// they show the sizes at that moment.
				TaskWizardForm form = new TaskWizardForm(Gui);
				TaskWizardItem taskWizardItem1 = new TaskWizardItem("Define entities","Enter information about the entities in your project (" + appDataHolder.Attr_Entities.Count + " defined)");
				TaskWizardItem taskWizardItem2 = new TaskWizardItem("Define global variables","Add global variables to your program's data holder (" + appDataHolder.Attr_GlobalVariables.Count + " defined)");
				TaskWizardItem taskWizardItem3 = new TaskWizardItem("Add manager forms","Add manager forms for your global variables and entity fields (" + appDataHolder.Attr_ManagerForms.Count + " defined)");
				TaskWizardItem taskWizardItem4 = new TaskWizardItem("Add editor forms","Add all necessary editor forms (" + appDataHolder.Attr_EditorForms.Count + " defined)");
				// Items 5 and 6 both show the user module count, and their handlers open the same
				// manager form.
				TaskWizardItem taskWizardItem5 = new TaskWizardItem("Add user modules", "Organize you program in modules (" + appDataHolder.Attr_UserModules.Count + " defined)");
				TaskWizardItem taskWizardItem6 = new TaskWizardItem("Customize you user modules","Add menus and module global variables (" + appDataHolder.Attr_UserModules.Count + " defined)");
				TaskWizardItem taskWizardItem7 = new TaskWizardItem("Enter company information","Edit company/author details for this project");
				TaskWizardItem taskWizardItem8 = new TaskWizardItem("Validate you project","Check you project design");
				TaskWizardItem taskWizardItem9 = new TaskWizardItem("Generate code","Generate code for your project");
				// Each item's Click goes to the handler with the same number in the TaskWizard
				// region, and items are added in that same order.
				taskWizardItem1.Click += new EventHandler(TaskWizardItem1_Click);
				taskWizardItem2.Click += new EventHandler(TaskWizardItem2_Click);
				taskWizardItem3.Click += new EventHandler(TaskWizardItem3_Click);
				taskWizardItem4.Click += new EventHandler(TaskWizardItem4_Click);
				taskWizardItem5.Click += new EventHandler(TaskWizardItem5_Click);
				taskWizardItem6.Click += new EventHandler(TaskWizardItem6_Click);
				taskWizardItem7.Click += new EventHandler(TaskWizardItem7_Click);
				taskWizardItem8.Click += new EventHandler(TaskWizardItem8_Click);
				taskWizardItem9.Click += new EventHandler(TaskWizardItem9_Click);
				form.Items.Add(taskWizardItem1);
				form.Items.Add(taskWizardItem2);
				form.Items.Add(taskWizardItem3);
				form.Items.Add(taskWizardItem4);
				form.Items.Add(taskWizardItem5);
				form.Items.Add(taskWizardItem6);
				form.Items.Add(taskWizardItem7);
				form.Items.Add(taskWizardItem8);
				form.Items.Add(taskWizardItem9);
				form.UpdateList();
				form.Title = "Project Guide";
				form.SubTitle = "Review design tasks";
				form.HelpText = "Use this task list as a guide in design your solution";
				form.ExecuteMdi();
			}
		}
		
		public void GenerateCodeService(){
			if(!ProjectStateManager.HasProject){
				MessageBox.Show("You must have an active project","No project loaded",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			CodeGenerator cg = new CodeGenerator();
			cg.Gui = Gui;
			cg.ApplicationDataHolder = Gui.ApplicationDataHolder;
	
			// The && short-circuits: support files are copied only if templates loaded, and
			// generators are registered and run only when both return true; on false nothing
			// further happens here.
			if(cg.LoadTemplates() && cg.CopySupportFiles()){
				// Eight generators are registered, in this order, before Generate runs.
				cg.RegisterCodeGenerator(new EntityFileGenerator());
				cg.RegisterCodeGenerator(new EntityManagerFormFileGenerator());
				cg.RegisterCodeGenerator(new EntityEditorFormFileGenerator());
				cg.RegisterCodeGenerator(new UserModuleFileGenerator());
				cg.RegisterCodeGenerator(new ApplicationDataHolderFileGenerator());
				cg.RegisterCodeGenerator(new ThisAssemblyFileGenerator());
				cg.RegisterCodeGenerator(new ApplicationHandlersFileGenerator());
				cg.RegisterCodeGenerator(new EntryFileGenerator());
				// Only exceptions from Generate are caught and shown in the failure form; errors
				// thrown by LoadTemplates or CopySupportFiles reach the caller.
				try{
					cg.Generate();
				}catch(Exception ex){
					SoftwareFailureForm form = new SoftwareFailureForm();
					form.SetException(this,ex);
					form.ShowDialog();
				}
			}
		}
		
		public void ProjectOptionsService(){
			if(!ProjectStateManager.HasProject){
				MessageBox.Show("You must have an active project","No project loaded",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}else{
				// The current project is edited in place with the same editor used for a new
				// project.
				ProjectEntityEditorForm form = new ProjectEntityEditorForm(Gui);
				form.ParentEntity = null;
				form.Entity = appDataHolder.Attr_Project;
				// The dialog result is ignored, so the state manager's name is refreshed whether
				// the user confirmed or cancelled.
				form.Execute();
				ProjectStateManager.SetProjectName(appDataHolder.Attr_Project.Attr_Name);
			}
		}
		public void CompanyInformationService(){
			if(!ProjectStateManager.HasProject){
				MessageBox.Show("You must have an active project","No project loaded",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}else{
				CompanyInfoEntityEditorForm form = new CompanyInfoEntityEditorForm(Gui);
				form.ParentEntity = null;
				// Edits the company info that UpDateGlobals last took from the project.
				form.Entity = appDataHolder.Attr_CompanyInfo;
				form.Execute();
			}
		}
	
		#region Project IO
		public bool LoadProject(){
			// Every open MDI child is closed before the file dialog appears, so they close even
			// when the user cancels. Each child must implement IApplicationForm, and the cast sits
			// outside the try, so a failing cast is not caught here. MdiChildren returns an array,
			// so closing forms while looping over it is allowed.
			foreach (Form f in Gui.MdiChildren) {
				IApplicationForm applicationForm = (IApplicationForm)f;
				applicationForm.Close();
			}
			try{
				OpenFileDialog of = new OpenFileDialog();
				of.Filter = "RADGui Project|*.prj";
				of.Title= "Load existing project";
				DialogResult r = of.ShowDialog();
				switch(r){
					case DialogResult.OK:
						// Filename is stored before reading, so after a failed load it still holds
						// the chosen path.
						ProjectStateManager.Filename = of.FileName;
						if(ProjectStateManager.Filename!=""){
							// True is returned only when LoadProjectFile finishes without
							// throwing; any exception is shown in a message box and ends in false.
							LoadProjectFile(ProjectStateManager.Filename);
							return true;
						}
						return false;
					default:
						return false;
				}
			}catch(Exception exc){
				MessageBox.Show(exc.Message,"Error loading file",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return false;
		}

		public bool SaveProject(){
			try{
				SaveFileDialog sFD = new SaveFileDialog();
				sFD.Filter = "RADGui Project|*.prj";
				sFD.Title = "Save the active project";
				DialogResult r = sFD.ShowDialog();
				switch(r){
					case DialogResult.OK:
						// As with loading, Filename is set before writing, and any exception from
						// the write is shown and turned into false.
						ProjectStateManager.Filename = sFD.FileName;
						if(ProjectStateManager.Filename!=""){
							SaveProjectFileNewFormat(ProjectStateManager.Filename);
							return true;
						}
						return false;
					default:
						return false;
				}
			}catch(Exception exc){
				MessageBox.Show(exc.Message,"Error saving file",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return false;
		}
		
		/// <summary>
		/// The binary zip reader is tried first; any exception from it triggers a second attempt
		/// with the XML zip reader, and if that fails too its exception propagates. EndInit sits in
		/// finally so it runs on failure as well, while UpDateGlobals runs only when one reader
		/// succeeded.
		/// </summary>
		public void LoadProjectFile(string filename) {
			StorageManager.StartInit();
			try{
				try{
					LoadProjectFileNewFormat(filename);
				}catch(Exception){
					try{
						LoadProjectFileAsXML(filename);
					}catch(Exception ex2){
						throw ex2;
					}
				}
			}finally{
				StorageManager.EndInit();
			}
			UpDateGlobals();
		}
		
		/// <summary>
		/// Reads the binary zip format in the order the save path writes it: one Deserialize call
		/// per entry in types with ProjectEntity skipped, then the project entity itself, which
		/// replaces appDataHolder.Attr_Project.
		/// </summary>
		private void LoadProjectFileNewFormat(string filename){
			FileProgress form = null;
			BinaryZipSerializer serializer = null;
			try{
				Gui.SetStatusBarText("Loading " + filename + " ...");
				form = new FileProgress();
				form.Text = "Loading...";

				// DoEvents lets the UI thread repaint and process messages, so the status text and
				// progress form appear while this work blocks it.
				Application.DoEvents();

				serializer = new BinaryZipSerializer();
				BufferedStream inputStream = new BufferedStream(File.Open(filename, FileMode.Open),1024*4);
				serializer.BeginDeserialize(inputStream);

				// pos counts only the types actually read: with 14 entries in types and
				// ProjectEntity skipped, Pos runs from 1 to 13 while Max is 14.
				int pos = 1;
				// The Project Entitiy MUST not be serialized becaouse it works as a stroage medium for all other entities
				form.Min = 1;
				form.Max = types.Length;
				form.Show();
				// The main window is disabled while reading so the user cannot act during
				// DoEvents; the finally block re-enables it whether reading succeeded or threw.
				Gui.Enabled = false;
				Application.DoEvents();
				foreach(Type t in types){
					if(t != typeof(ProjectEntity)){
						form.Pos = pos;
						pos++;
						StorageManager.Deserialize(serializer,t);
					}
					Application.DoEvents();
				}
				// Read last to match the save order, then cast to ProjectEntity.
				appDataHolder.Attr_Project = (ProjectEntity) StorageManager.DeserializeEntity(serializer,typeof(ProjectEntity));
			}catch(Exception exc){
				throw exc;
			}finally{
				// Cleanup runs even when reading threw; the null checks cover failures that happen
				// before the serializer or progress form exist.
				if(serializer != null) serializer.EndDeserialize();
				Gui.Enabled = true;
				if(form != null) form.Close();
				Gui.SetStatusBarText("Done");
			}
		}

		/// <summary>
		/// Same sequence as LoadProjectFileNewFormat but with XmlZipSerializer, which takes the
		/// types list in its constructor; LoadProjectFile calls it only after the binary reader
		/// threw.
		/// </summary>
		private void LoadProjectFileAsXML(string filename){
			FileProgress form = null;
			XmlZipSerializer serializer = null;
			try{
				Gui.SetStatusBarText("Loading " + filename + " ...");
				form = new FileProgress();
				form.Text = "Importing ...";

				Application.DoEvents();

				serializer = new XmlZipSerializer(types);
				BufferedStream inputStream = new BufferedStream(File.Open(filename, FileMode.Open),1024*4);
				serializer.BeginDeserialize(inputStream);

				int pos = 1;
				// The Project Entitiy MUST not be serialized becaouse it works as a stroage medium for all other entities
				form.Min = 1;
				form.Max = types.Length;
				form.Show();
				Gui.Enabled = false;
				Application.DoEvents();
				foreach(Type t in types){
					if(t != typeof(ProjectEntity)){
						form.Pos = pos;
						pos++;
						StorageManager.Deserialize(serializer,t);
					}
					Application.DoEvents();
				}
				appDataHolder.Attr_Project = (ProjectEntity) StorageManager.DeserializeEntity(serializer,typeof(ProjectEntity));
			}catch(Exception exc){
				throw exc;
			}finally{
				if(serializer != null) serializer.EndDeserialize();
				Gui.Enabled = true;
				if(form != null) form.Close();
				Gui.SetStatusBarText("Done");
			}
		}
		
		// NEW FORMAT
		private void SaveProjectFileNewFormat(string filename){
			// Writes the binary zip project file. The existing file is copied to filename plus
			// ".bak" first, because File.Create below truncates it. Each type in types except the
			// project's own type is then serialized in array order, and the project entity last;
			// exceptions propagate after cleanup.
			FileProgress form = null;
			BufferedStream outputStream = null;
			try{
				BinaryZipSerializer serializer = new BinaryZipSerializer();
				//---------------------------------------------------------------------
				// Backup the current file (if available) to "filename".bak
				//---------------------------------------------------------------------
				Gui.SetStatusBarText("Writing backup " + filename + " ...");
				Application.DoEvents();
				if(FileSystem.FileExists(filename)) {
					// The copy overwrites any earlier backup, so the .bak file holds only the file
					// as it was before this save.
					FileSystem.CopyFile(filename,filename + ".bak",true);
				}
				form = new FileProgress();
				form.Text = "Saving...";
				Gui.SetStatusBarText("Saving " + filename + " ...");
				Application.DoEvents();


				outputStream = new BufferedStream(File.Create(filename),1024*4);
				serializer.BeginSerialize(outputStream,"Binary:RADGui Project saved (" + System.DateTime.Now.ToString() + "). Visit www.vendor.example for more information.");
				int pos = 1;
				form.Min = 1;
				form.Max = types.Length;
				form.Show();
				Gui.Enabled = false;
				Application.DoEvents();

				// The Project Entitiy MUST not be serialized becaouse it works as a stroage medium for all other entities.
				foreach(Type t in types){
					// This skip compares with the project's runtime type, while both loaders
					// compare with typeof(ProjectEntity); the written and read sequences match as
					// long as the project is exactly a ProjectEntity.
					if(t != appDataHolder.Attr_Project.GetType()){
						form.Pos = pos;
						pos++;
						StorageManager.Serialize(serializer,t);
					}
					Application.DoEvents();
				}
				// Serialize project last
				StorageManager.SerializeEntity(serializer,appDataHolder.Attr_Project);
				serializer.EndSerialize();
			}catch(Exception exc){
				throw exc;
			}finally{
				// Closes the file also when serialization threw; after EndSerialize it is already closed.
				if(outputStream != null) outputStream.Close();
				Gui.Enabled = true;
				if(form != null) form.Close();
				Gui.SetStatusBarText("Done");
			}

		}
		// NOT USED
		private void SaveProjectFileAsXML(string filename){
			// Same steps as SaveProjectFileNewFormat but producing the XML zip format that
			// LoadProjectFileAsXML reads; the backup and ordering rules are identical.
			FileProgress form = null;
			BufferedStream outputStream = null;
			try{
				XmlZipSerializer serializer = new XmlZipSerializer(types);
				//---------------------------------------------------------------------
				// Backup the current file (if available) to "filename".bak
				//---------------------------------------------------------------------
				Gui.SetStatusBarText("Writing backup " + filename + " ...");
				Application.DoEvents();
				if(FileSystem.FileExists(filename)) {
					FileSystem.CopyFile(filename,filename + ".bak",true);
				}
				form = new FileProgress();
				form.Text = "Saving...";
				Gui.SetStatusBarText("Saving " + filename + " ...");
				Application.DoEvents();


				outputStream = new BufferedStream(File.Create(filename),1024*4);
				serializer.BeginSerialize(outputStream,"RADGui Project saved (" + System.DateTime.Now.ToString() + "). Visit www.vendor.example for more information.");
				int pos = 1;
				form.Min = 1;
				form.Max = types.Length;
				form.Show();
				Gui.Enabled = false;
				Application.DoEvents();

				// The Project Entitiy MUST not be serialized because it works as a storage medium for all other entities.
				foreach(Type t in types){
					if(t != appDataHolder.Attr_Project.GetType()){
						form.Pos = pos;
						pos++;
						StorageManager.Serialize(serializer,t);
					}
					Application.DoEvents();
				}
				// Serialize project must occur after all other entities has been serialized
				StorageManager.SerializeEntity(serializer,appDataHolder.Attr_Project);
				serializer.EndSerialize();
			}catch(Exception exc){
				throw exc;
			}finally{
				if(outputStream != null) outputStream.Close();
				Gui.Enabled = true;
				if(form != null) form.Close();
				Gui.SetStatusBarText("Done");
			}
		}		
		#endregion
		#region TaskWizard
		/// <summary>
		/// Each numbered handler opens a manager form over one of appDataHolder's collections, with
		/// no parent entity and a matching editor form for single items, so it must run after
		/// UpDateGlobals has bound those collections.
		/// </summary>
		private void TaskWizardItem1_Click(object sender, EventArgs e){
			EntityEntityManagerForm form = new EntityEntityManagerForm(Gui,typeof(EntityEntity));
			form.ParentEntity = null;
			form.Collection = appDataHolder.Attr_Entities;
			form.EditorForm = new EntityEntityEditorForm(Gui);
			form.Execute(true);
		}

		private void TaskWizardItem2_Click(object sender, EventArgs e){
			GlobalVariableEntityManagerForm form = new GlobalVariableEntityManagerForm(Gui,typeof(GlobalVariableEntity));
			form.ParentEntity = null;
			form.Collection = appDataHolder.Attr_GlobalVariables;
			form.EditorForm = new GlobalVariableEntityEditorForm(Gui);
			form.Execute(true);
		}
		
		private void TaskWizardItem3_Click(object sender, EventArgs e){
			EntityManagerFormEntityManagerForm form = new EntityManagerFormEntityManagerForm(Gui,typeof(EntityManagerFormEntity));
			form.ParentEntity = null;
			form.Collection = appDataHolder.Attr_ManagerForms;
			form.EditorForm = new EntityManagerFormEntityEditorForm(Gui);
			form.Execute(true);
		}
		private void TaskWizardItem4_Click(object sender, EventArgs e){
			EntityEditorFormEntityManagerForm form = new EntityEditorFormEntityManagerForm(Gui,typeof(EntityEditorFormEntity));
			form.ParentEntity = null;
			form.Collection = appDataHolder.Attr_EditorForms;
			form.EditorForm = new EntityEditorFormEntityEditorForm(Gui);
			form.Execute(true);
		}
		private void TaskWizardItem5_Click(object sender, EventArgs e){
			UserModuleEntityManagerForm form = new UserModuleEntityManagerForm(Gui,typeof(UserModuleEntity));
			form.ParentEntity = null;
			form.Collection = appDataHolder.Attr_UserModules;
			form.EditorForm = new UserModuleEntityEditorForm(Gui);
			form.Execute(true);	
		}
		/// <summary>
		/// Identical to TaskWizardItem5_Click: the same user module manager over the same
		/// collection.
		/// </summary>
		private void TaskWizardItem6_Click(object sender, EventArgs e){
			UserModuleEntityManagerForm form = new UserModuleEntityManagerForm(Gui,typeof(UserModuleEntity));
			form.ParentEntity = null;
			form.Collection = appDataHolder.Attr_UserModules;
			form.EditorForm = new UserModuleEntityEditorForm(Gui);
			form.Execute(true);
		}
		/// <summary>
		/// Items 7 to 9 reuse the public services, so those services' active-project checks still
		/// apply.
		/// </summary>
		private void TaskWizardItem7_Click(object sender, EventArgs e){
			CompanyInformationService();
		}
		private void TaskWizardItem8_Click(object sender, EventArgs e){
			ValidateProject();
		}
		private void TaskWizardItem9_Click(object sender, EventArgs e){
			GenerateCodeService();
		}
		#endregion
		public override void Setup(){
		}
		/// <summary>
		/// Lists every type the save and load loops walk, 14 in all; both loaders read in this
		/// order, so the array must match the one used when a file was written. ProjectEntity is in
		/// the list but skipped by each loop and handled last, and the XML serializer also receives
		/// this array in its constructor.
		/// </summary>
		private Type[] types = new Type[]{typeof(ArrayList),
										   typeof(Entity),
										   typeof(EntityCollection),
										   typeof(CompanyInfoEntity),
										   typeof(EntityEditorFormEntity),
										   typeof(EntityEntity),
										   typeof(EntityFieldEntity),
										   typeof(EntityManagerFormEntity),
										   typeof(GlobalVariableEntity),
										   typeof(ListFieldEntity),
										   typeof(MenuEntity),
										   typeof(ProjectEntity),
										   typeof(UserModuleEntity),
										   typeof(UserModuleServiceEntity)
									 };
	}
}
