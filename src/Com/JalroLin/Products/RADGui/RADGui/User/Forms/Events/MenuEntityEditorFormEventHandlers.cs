using System;
using System.Windows.Forms;
using System.ComponentModel;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Forms;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms.Events
{
	/// <summary>
	///		Editor form of a MenuEntity.
	/// </summary>
	public class MenuEntityEditorFormEventHandlers : EntityEditorFormEventHandlers
	{																																		  
		#region Constructors
		
		/// <summary>
		///		Initializes the editor form.
		/// </summary>
		public MenuEntityEditorFormEventHandlers(MenuEntityEditorForm editorForm)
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
			string caption = (string)GetFieldData("Caption");
			string description = (string)GetFieldData("Description");
			// Selection fields come back as SingleItemSelectionState, and a null SelectedEntity
			// means nothing was picked.
			SingleItemSelectionState targetForm = (SingleItemSelectionState)GetFieldData("TargetForm");
			SingleItemSelectionState targetService = (SingleItemSelectionState)GetFieldData("TargetService");
			
			// Clear errors
			ClearError("Caption");
			// Only Caption and TargetForm ever carry an error here. Both target rules, including
			// the one about the service, are reported on TargetForm.
			ClearError("TargetForm");
			
			// Validate form data
			if (caption.Trim() == "")
				SetError("Caption", "Must specify a Caption for this menu item.");
			
			// A menu item needs exactly one target, a form or a service. This branch handles the
			// case where neither is chosen.
			if (targetForm.SelectedEntity == null && targetService.SelectedEntity == null)
			{
				// The Caption check has already run, so an empty Caption is still marked when this
				// branch returns.
				SetError("TargetForm", "Must specify a either TargetForm or a TargetService for this menu item.");
				// Returning here leaves one TargetForm message, and the later form check is not
				// reached.
				return;
			}
			
			// Choosing both a form and a service breaks the exactly-one rule too, and it gets the
			// same message.
			if (targetForm.SelectedEntity != null && targetService.SelectedEntity != null)
			{
				SetError("TargetForm", "Must specify a either TargetForm or a TargetService for this menu item.");
				// After this return, the code below runs only when exactly one target is selected.
				return;
			}

			// A target form must have a global variable assigned through Attr_GlobalVariable. A
			// service target gets no further check. The cast expects the selected form to be an
			// EntityManagerFormEntity.
			if (targetForm.SelectedEntity != null && ((EntityManagerFormEntity) targetForm.SelectedEntity).Attr_GlobalVariable == null)
				SetError("TargetForm", "The specified TargetForm cannot be used for this menu item because it has no global entity collection assigned to it.");
		}
	
		#endregion
	}
}
