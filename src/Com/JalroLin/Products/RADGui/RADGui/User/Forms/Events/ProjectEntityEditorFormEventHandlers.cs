using System;
using System.Windows.Forms;
using System.ComponentModel;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events
{
	/// <summary>
	///		Editor form of a ProjectEntity
	/// </summary>
	public class ProjectEntityEditorFormEventHandlers : EntityEditorFormEventHandlers
	{
	#region Constructors
		
		/// <summary>
		///		Initializes the editor form.
		/// </summary>
		public ProjectEntityEditorFormEventHandlers(ProjectEntityEditorForm editorForm)
			: base(editorForm) {}
			
		#endregion
		
		#region Form Event Handlers
		
		/// <summary>
		///		Loads data from Entity properties into form fields
		/// </summary>
		public override void OnLoadData(object sender, EntityEditorFormEventArgs e)
		{
		}
		
		/// <summary>
		///		Saves data from form fields into Entity properties
		/// </summary>
		public override void OnSaveData(object sender, EntityEditorFormEventArgs e)
		{
		}
		
		/// <summary>
		///		OnActivated event handler.
		/// </summary>
		public override void OnActivated(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnLoad event handler.
		/// </summary>
		public override void OnLoad(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnLeave event handler.
		/// </summary>
		public override void OnLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnEnter event handler.
		/// </summary>
		public override void OnEnter(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnClosing event handler.
		/// </summary>
		public override void OnClosing(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		///		OnClosed event handler.
		/// </summary>
		public override void OnClosed(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnResize event handler.
		/// </summary>
		public override void OnResize(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnHelpRequested event handler.
		/// </summary>
		public override void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}
		
		/// <summary>
		///		OnValidated event handler.
		/// </summary>
		public override void OnValidated(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnMenuComplete event handler
		/// </summary>
		public override void OnMenuComplete(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnMenuStart event handler
		/// </summary>
		public override void OnMenuStart(object sender, EventArgs e)
		{
		}

		/// <summary>
		///		OnValidating event handler.
		/// </summary>
		public override void OnValidating(object sender, CancelEventArgs e)
		{
			// Get fields
			string name = (string)GetFieldData("Name");
			// All four project fields are required. Each one is read here so it can be checked for
			// blank text.
			string description = (string)GetFieldData("Description");
			string nameSpace = (string)GetFieldData("NameSpace");
			string outputPath = (string)GetFieldData("OutputPath");
			
			// Clear errors
			ClearError("Name");
			// Every field is cleared first, so marks from an earlier pass do not stay on fields
			// that are now filled in.
			ClearError("Description");
			ClearError("NameSpace");
			ClearError("OutputPath");
			
			// Validate form data
			if (name.Trim() == "")
				SetError("Name", "Must specify a name.");
			
			// The checks are independent, so every blank field is marked in the same pass. Because
			// of Trim, a value made only of spaces counts as blank.
			if (description.Trim() == "")
				SetError("Description", "Must specify a description.");
				
			// The namespace only has to be non-blank here; no identifier rule is applied to it.
			if (nameSpace.Trim() == "")
				SetError("NameSpace", "Must specify a nameSpace.");
				
			// The output path only has to be non-blank; its form is not checked here.
			if (outputPath.Trim() == "")
				SetError("OutputPath", "Must specify a path.");					
		}

		#endregion	
	}
}
