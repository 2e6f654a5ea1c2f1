using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	/// <summary>
	/// The base form of all the forms displayed in the GUI. It serves two
	/// purposes:
	///		1) Place holder for the Windows forms designer
	///		2) Forms state management.
	/// </summary>

	public class ApplicationFormBase : System.Windows.Forms.Form, IApplicationForm
	{
		#region Properties

		public object Key
		{
			get
			{
				return this.key;
			}

			set
			{
				this.key = value;
			}
		}

		public IDataHolder ApplicationDataHolder
		{
			get
			{
				return this._mdiContainer.ApplicationDataHolder;
			}
		}

		public AppGui Gui
		{
			get
			{
				return this._mdiContainer;
			}
		}

		#endregion

		#region Fields

		private AppGui _mdiContainer;

		private object key = null;
		private bool isCreating = true;
		#endregion


		#region Constructor

		public ApplicationFormBase(AppGui mdiContainer) : base()
		{
			this._mdiContainer = mdiContainer;
			this.Visible = false;
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.UserPaint, true);
		}

		#endregion

		#region Overriden Properties and Methods

		protected virtual bool CanSaveFormState
		{
			get
			{
				return true;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			try
			{
				if (this.CanSaveFormState)
				{
					// Try to load the saved state before the form is shown
					FormStateManager.LoadFormState(this);
				}
				this.Visible = true;

			}
			catch(Exception)
			{
				// Ignore
			}
			finally
			{
				base.OnLoad(e);
				isCreating = false;
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (this.CanSaveFormState)
				{
					// Save form state
					FormStateManager.SaveFormState(this);
				}
			}
			catch(Exception)
			{
				// Ignore
			}
			finally
			{
				base.OnClosing(e);
			}
		}

		protected override void OnVisibleChanged(System.EventArgs e)
		{
			// Handle visibility changes to the form - if a form becomes visible
			// after it has been created then load the window state for the form,
			// if the form becomes hidden then save the form state, unless the form keeps no state.
			if (isCreating || !this.CanSaveFormState)
			{
				base.OnVisibleChanged(e);
			}
			else
			{
				// Check for state load/save
				if (this.Visible)
				{
					try
					{
						FormStateManager.LoadFormState(this);
					}
					catch(Exception)
					{
						// Ignore
					}
					// call the base
					finally
					{
						base.OnVisibleChanged(e);
					}
				}
				else
				{
					try
					{
						// Store state before we make the form invisible
						FormStateManager.SaveFormState(this);
					}
					catch(Exception)
					{
						// Ignore
					}
					finally
					{
						base.OnVisibleChanged(e);
					}
				}
			}
		}
		#endregion

		#region Implementation of IForm

		void IApplicationForm.Close()
		{
			this.Close();
		}
		#endregion
	}
}
