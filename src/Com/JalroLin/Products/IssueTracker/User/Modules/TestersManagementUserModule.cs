/*
 * Adds, removes and manages the application's testers, using the shared EntityServices steps on
 * the AttrTesters collection.
 */
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules;

namespace Com.JalroLin.Products.IssueTracker.User.Modules
{
	/// <summary>
	/// Adds, removes and manages the application's testers.
	/// </summary>
	public class TestersManagementUserModule : TestersManagementUserModuleBase
	{
		public TestersManagementUserModule()
		{
		}

		/// <summary>
		/// A direct cast: a holder of another type throws InvalidCastException.
		/// </summary>
		private ApplicationDataHolder Data
		{
			get { return (ApplicationDataHolder)ApplicationDataHolder; }
		}

		public override void AddTesterService()
		{
			// The TesterEntity is added only when the editor closes with OK.
			EntityServices.Add(new TesterDetailsEntityEditorForm(Gui), new TesterEntity(), Data.AttrTesters);
		}

		public override void RemoveTesterService()
		{
			// A cancelled pick leaves AttrTesters unchanged.
			EntityServices.Remove(Gui, Data.AttrTesters, "Select the tester to remove.");
		}

		public override void ManageTestersService()
		{
			// Each call builds a new manager form and a new tester editor over the same
			// AttrTesters list.
			EntityServices.Manage(new ManageTestersEntityManagerForm(Gui, typeof(TesterEntity)), Data.AttrTesters, new TesterDetailsEntityEditorForm(Gui));
		}

		public override void Setup()
		{
		}
	}
}
