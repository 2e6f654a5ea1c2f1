/*
 * Adds, removes and manages issues, always within one product version the user picks first. Every
 * service starts with PickVersion, and a cancelled pick ends the service with no further dialog.
 * The issues live in the version's AttrIssues, so each action touches only that version's list.
 */
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules;

namespace Com.JalroLin.Products.IssueTracker.User.Modules
{
	/// <summary>
	/// Adds, removes and manages the issues of a product version, which the user picks first.
	/// </summary>
	public class IssueManagementUserModule : IssueManagementUserModuleBase
	{
		public IssueManagementUserModule()
		{
		}

		private ProductVersionEntity PickVersion()
		{
			// Pick returns null on cancel; casting null gives null, so the callers test for it.
			return (ProductVersionEntity)EntityServices.Pick(Gui, ((ApplicationDataHolder)ApplicationDataHolder).AttrProductVersions, "Select the product version of the issue.");
		}

		public override void AddIssueService()
		{
			ProductVersionEntity version = PickVersion();
			if (version != null)
			{
				IssueEntity issue = new IssueEntity();
				// The link to its version is set before the editor opens, so the editor already
				// shows it; on cancel the issue goes into no list.
				issue.AttrProductVersion = version;
				EntityServices.Add(new IssueDetailsEntityEditorForm(Gui), issue, version.AttrIssues);
			}
		}

		public override void RemoveIssueService()
		{
			ProductVersionEntity version = PickVersion();
			if (version != null)
			{
				EntityServices.Remove(Gui, version.AttrIssues, "Select the issue to remove.");
			}
		}

		public override void ManageIssuesService()
		{
			ProductVersionEntity version = PickVersion();
			if (version != null)
			{
				// The manager is opened over the version's own list, with a fresh read-write issue
				// editor.
				EntityServices.Manage(new ManageProductIssuesEntityManagerForm(Gui, typeof(IssueEntity)), version.AttrIssues, new IssueDetailsEntityEditorForm(Gui));
			}
		}

		public override void Setup()
		{
		}
	}
}
