using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using System.Windows.Forms;
using System.ComponentModel;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events
{
	/// <summary>
	///		Summary description for UserModuleServiceEntityEditorFormEventHandlers.
	/// </summary>
	public class UserModuleServiceEntityEditorFormEventHandlers : EntityEditorFormEventHandlers
	{																																		  
		#region Constructors
		
		/// <summary>
		///		Initializes the editor form.
		/// </summary>
		public UserModuleServiceEntityEditorFormEventHandlers(UserModuleServiceEntityEditorForm editorForm)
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
			// Only Name has a rule: it must pass IdentifierPolicy.IsValidIdentifier. Description
			// has no rule and is never marked, so only Name is cleared before the check.
			string description = (string)GetFieldData("Description");
			
			// Clear errors
			ClearError("Name");
			
			// Validate form data
			if (IdentifierPolicy.IsValidIdentifier(name) == false)
				SetError("Name", "Not a valid identifier");
		}
	
		#endregion
	}
}
