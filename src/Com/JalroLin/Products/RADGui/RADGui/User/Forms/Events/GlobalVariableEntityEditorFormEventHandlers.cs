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
	///		Editor form of a <see cref="GlobalVariable"/>.
	/// </summary>
	public class GlobalVariableEntityEditorFormEventHandlers : EntityEditorFormEventHandlers
	{																																		  
		#region Constructors
		
		/// <summary>
		///		Initializes the editor form.
		/// </summary>
		public GlobalVariableEntityEditorFormEventHandlers(GlobalVariableEntityEditorForm editorForm)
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
			// Only Name and SubType have rules here. Description and Type are cleared with the
			// others, so no earlier mark stays on them.
			string description = (string)GetFieldData("Description");
			// Type and SubType are compared as exact strings with "EntityCollection" and "[none]",
			// so the field items must match these spellings and their case.
			string type = (string)GetFieldData("Type");
			string subType = (string)GetFieldData("SubType");
			
			// Clear errors
			ClearError("Name");
			// All four fields are cleared before any check. A field that passed this time must not
			// keep a mark from an earlier validation pass.
			ClearError("Description");
			ClearError("Type");
			ClearError("SubType");
			
			// Validate form data
			if (IdentifierPolicy.IsValidIdentifier(name) == false)
				SetError("Name", "Not a valid identifier");
			
			// "[none]" is the SubType value that means no sub-type. An EntityCollection must name
			// a real sub-type, so "[none]" is rejected here.
			if (type == "EntityCollection" && subType == "[none]")
				SetError("SubType", "Collections require a Sub-Type");				
			
			// This is the reverse rule: any other type must keep "[none]". The two conditions test
			// opposite Type values, so at most one SubType message is set in a pass.
			if (type != "EntityCollection" && subType != "[none]")
				SetError("SubType", "Sub-Type required only for Collections");
		}
	
		#endregion
	}
}
