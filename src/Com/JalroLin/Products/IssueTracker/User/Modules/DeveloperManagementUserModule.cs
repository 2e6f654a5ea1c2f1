/*
 * Adds developers to the application's developer collection, and removes them from it, through the
 * shared EntityServices steps.
 */
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules;

namespace Com.JalroLin.Products.IssueTracker.User.Modules
{
	/// <summary>
	/// Adds developers to and removes them from the application's developer list.
	/// </summary>
	public class DeveloperManagementUserModule : DeveloperManagementUserModuleBase
	{
		public DeveloperManagementUserModule()
		{
		}

		/// <summary>
		/// Direct cast of the inherited holder: if it is not an ApplicationDataHolder, an
		/// InvalidCastException is thrown.
		/// </summary>
		private ApplicationDataHolder Data
		{
			get { return (ApplicationDataHolder)ApplicationDataHolder; }
		}

		public override void AddDeveloperService()
		{
			// A new form and a new entity are made on each call; the entity joins AttrDevelopers
			// only when the editor closes with OK.
			EntityServices.Add(new DeveloperDetailsEntityEditorForm(Gui), new DeveloperEntity(), Data.AttrDevelopers);
		}

		public override void RemoveDeveloperService()
		{
			// A cancelled pick yields null, and then nothing is removed.
			EntityServices.Remove(Gui, Data.AttrDevelopers, "Select the developer to remove.");
		}

		public override void Setup()
		{
		}
	}
}
