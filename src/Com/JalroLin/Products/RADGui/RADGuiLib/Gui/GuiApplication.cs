namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui
{
	using System;
	using System.Windows.Forms;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Events;
	using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;

	/// <summary>
	/// Run drives startup in a fixed order; subclasses supply the abstract steps and may replace
	/// InitGui.
	/// </summary>
	public abstract class GuiApplication
	{
		private AppGui						gui;
		private IDataHolder					applicationDataHolder;
		private IApplicationHandlers		appHandlers;
		
		/// <summary>
		/// Adds/removes/enables/disables menus, toolbar buttons etc.
		/// </summary>
		protected virtual void InitGui ( string[] args ) { gui = new AppGui ( args, applicationDataHolder, appHandlers ); }

		/// <summary>
		/// Set up resources (strings, images, etc...) that will be available application-wide 
		/// </summary>
		protected abstract void InitResources ();
		
		/// <summary>
		/// Set up application data
		/// </summary>
		protected abstract void InitData ();

		/// <summary>
		/// Set up event handlers
		/// </summary>
		protected abstract void InitHandlers ();
		
		/// <summary>
		/// Register all necessary modules
		/// </summary>
		protected abstract void RegisterModules ();
		
		/// <summary>
		/// Loads persistent/volatile application data
		/// </summary>
		protected void LoadData () 
		{
			// Needs appHandlers and applicationDataHolder set beforehand, by InitHandlers and
			// InitData or the properties; persistent data loads before volatile data is
			// initialised.
			appHandlers.OnBeforeLoadPersistentData ( applicationDataHolder );
			applicationDataHolder.LoadPersistentData ();
			appHandlers.OnAfterLoadPersistentData ( applicationDataHolder );
			appHandlers.OnBeforeInitVolatileData ( applicationDataHolder );
			applicationDataHolder.InitVolatileData ();
			appHandlers.OnAfterInitVolatileData ( applicationDataHolder );
		}
		
		/// <summary>
		/// Registers module, setting up Gui and DataHolder references
		/// </summary>
		protected void RegisterModule ( IUserModuleImplementation module )
		{
			// The gui field is only set in InitGui, so RegisterModules must come after it; each
			// module's own volatile data is ready before its Setup runs.
			module.Gui					=	gui;
			module.ApplicationDataHolder=	applicationDataHolder;
			module.DataHolder.InitVolatileData ();
			gui.Modules.Add ( module );
		}

		/// <summary>
		/// Runs all registered module setups
		/// </summary>
		protected void SetupModules ()
		{
			foreach ( IUserModuleImplementation module in gui.Modules )
				module.Setup ();
		}
		
		/// <summary>
		/// Gets/sets application data holder
		/// </summary>
		public IDataHolder	ApplicationDataHolder { get { return applicationDataHolder; } set { applicationDataHolder = value; } }
		
		/// <summary>
		/// Gets/sets application handlers
		/// </summary>
		public IApplicationHandlers	ApplicationHandlers { get { return appHandlers; } set { appHandlers = value; } }

		/// <summary>
		/// Main loop
		/// </summary>
		public void Run ( string[] args ) 
		{
			SplashScreen splash = null;
			
			try
			{
				//	Splash screen, so we'll look cool
				splash = new SplashScreen ();
				
				//	Init event handlers
				InitHandlers ();
				
				//	Init application-wide variables
				InitResources ();
								
				//	Show splash screen
				splash.Show ();
	
				//	Init data (app, etc...)
				InitData ();
				
				//	Load persistent/volatile data
				LoadData ();

				//	Set up basic interface first
				InitGui ( args );
				
				//	Register all modules
				RegisterModules ();
				
				//	Close splash screen
				splash.Close ();
				// Cleared so the catch block does not close the splash a second time.
				splash = null;
				
				//	Set up gui data
				gui.Setup ();

				//	Init all module data
				StorageManager.StartInit ();
				StorageManager.EndInit ();
				
				//	Set up all modules (they are often queried by the Gui to get stuff, so everything 
				//	should be intact at this point)
				SetupModules ();
				
				//	Go!
				gui.Main ();
				
				//	Application exit
				appHandlers.OnApplicationEnd ( applicationDataHolder, gui );
			} 
			catch ( Exception e) 
			{
				// Closing the splash may throw too; that is ignored so the failure form still
				// shows the original exception.
				try 
				{
					if ( splash != null )
						splash.Close ();
				}
				catch ( Exception ) {}
				
				// OnApplicationEnd is skipped when any startup step or the main loop throws.
				SoftwareFailureForm	softwareFailureForm = new SoftwareFailureForm ();
				
				softwareFailureForm.SetException ( this, e );
				softwareFailureForm.ShowDialog ();
			}
		}
	}
}
