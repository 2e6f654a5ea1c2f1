/*
 * Carries an editor form, the application's data holder and the GUI to handlers of editor-form
 * events. The constructor sets all three, and each can be replaced later through its property.
 */
using System;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events
{
	public class EntityEditorFormEventArgs : EventArgs
	{
		private EntityEditorForm editorForm;
		private IDataHolder appDataHolder;
		private AppGui gui;

		public EntityEditorForm EditorForm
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

		public IDataHolder ApplicationDataHolder
		{
			get
			{
				return this.appDataHolder;
			}

			set
			{
				this.appDataHolder = value;
			}
		}

		public AppGui Gui
		{
			get
			{
				return this.gui;
			}

			set
			{
				this.gui = value;
			}
		}

		public EntityEditorFormEventArgs(EntityEditorForm editorForm, IDataHolder appDataHolder, AppGui gui)
		{
			this.editorForm = editorForm;
			this.appDataHolder = appDataHolder;
			this.Gui = gui;
		}
	}
}
