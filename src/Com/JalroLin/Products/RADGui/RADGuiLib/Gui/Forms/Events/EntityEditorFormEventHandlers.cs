/*
 * Base class for handler sets that subscribe to an entity editor form's events. The constructor
 * stores the form and the form's data holder, then hooks nine of the form's events to the abstract
 * handlers, which a subclass must implement. The error and field helpers pass straight through to
 * the form, so a subclass can work on the form's controls through this object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events
{
	public abstract class EntityEditorFormEventHandlers
	{
		private EntityEditorForm editorForm;
		private IDataHolder applicationDataHolder;

		#region Abstract Methods

		/// <summary>
		/// OnLoadData and OnSaveData take the editor-form arguments that carry the form, data
		/// holder and GUI; the other handlers match the Windows Forms event signatures.
		/// </summary>
		public abstract void OnLoadData(object sender, EntityEditorFormEventArgs e);
		public abstract void OnSaveData(object sender, EntityEditorFormEventArgs e);
		public abstract void OnActivated(object sender, System.EventArgs e);
		public abstract void OnLoad(object sender, System.EventArgs e);
		public abstract void OnLeave(object sender, System.EventArgs e);
		public abstract void OnEnter(object sender, System.EventArgs e);
		public abstract void OnClosing(object sender, System.ComponentModel.CancelEventArgs e);
		public abstract void OnClosed(object sender, System.EventArgs e);
		public abstract void OnResize(object sender, System.EventArgs e);
		public abstract void OnHelpRequested(object sender, HelpEventArgs hlpevent);
		public abstract void OnValidated(object sender, System.EventArgs e);
		public abstract void OnMenuComplete(object sender, System.EventArgs e);
		public abstract void OnMenuStart(object sender, System.EventArgs e);
		public abstract void OnValidating(object sender, System.ComponentModel.CancelEventArgs e);
	
		#endregion

		protected EntityEditorForm EditorForm
		{
			get
			{
				return this.editorForm;
			}

			set
			{
				this.editorForm = value;
			}
		}

		protected IDataHolder ApplicationDataHolder
		{
			get
			{
				return this.applicationDataHolder;
			}

			set
			{
				this.applicationDataHolder = value;
			}
		}

		#region Constructors

		public EntityEditorFormEventHandlers(EntityEditorForm editorForm)
		{
			this.editorForm = editorForm;
			// The data holder is read once here, so a later change on the form is not seen unless
			// a subclass sets ApplicationDataHolder.
			applicationDataHolder = editorForm.ApplicationDataHolder;
			// Each delegate holds a reference to this object, so the handlers stay alive as long
			// as the form does.
			this.editorForm.Resize += new System.EventHandler(this.OnResize);
			this.editorForm.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.editorForm.Validated += new System.EventHandler(this.OnValidated);
			this.editorForm.Closed += new System.EventHandler(this.OnClosed);
			this.editorForm.Activated +=new System.EventHandler(this.OnActivated);
			this.editorForm.MenuStart +=new System.EventHandler(this.OnMenuStart);
			this.editorForm.Leave += new System.EventHandler(this.OnLeave);
			this.editorForm.MenuComplete += new System.EventHandler(this.OnMenuComplete);
			this.editorForm.Enter += new System.EventHandler(this.OnEnter);

		}
		#endregion

		protected void ClearErrors()
		{
			editorForm.ClearErrors();
		}

		protected void SetError(Control control, string value)
		{
			editorForm.SetError(control, value);
		}

		protected void SetError(string ctrlName, string value)
		{
			editorForm.SetError(ctrlName, value);
		}

		protected void ClearError(string ctrlName)
		{
			editorForm.ClearError(ctrlName);
		}

		/// <summary>
		/// Both lookups are delegated to the form, by field name.
		/// </summary>
		public object GetFieldData(string name)
		{
			return editorForm.GetFieldData(name);
		}

		public object GetFieldByName(string name)
		{
			return editorForm.GetFieldByName(name);
		}
	}
}
