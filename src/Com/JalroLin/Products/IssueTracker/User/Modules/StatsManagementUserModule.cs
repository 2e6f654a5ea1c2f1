/*
 * Builds the lists of issues by state and shows each list in a manager form with the read-only
 * issue editor. Each service passes its own list and a filter to Show, which refills the list from
 * every version's issues. The three state filters split all issues with no overlap: closed when
 * ClosedBy is set, otherwise fixed when FixedBy is set, otherwise open.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Modules.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules;

namespace Com.JalroLin.Products.IssueTracker.User.Modules
{
	/// <summary>
	/// Lists the issues of every product version by their state, read-only.
	/// </summary>
	public class StatsManagementUserModule : StatsManagementUserModuleBase
	{
		public StatsManagementUserModule()
		{
		}

		private StatsManagementUserModuleDataHolder Stats
		{
			get { return (StatsManagementUserModuleDataHolder)DataHolder; }
		}

		/// <summary>
		/// Gathers the issues that pass the filter into the list and shows it.
		/// </summary>
		private void Show(EntityCollection list, Predicate<IssueEntity> filter)
		{
			// Clearing first keeps repeated calls from adding the same issues a second time.
			list.Clear();
			// The order is product version order, then issue order within each version.
			foreach (ProductVersionEntity version in ((ApplicationDataHolder)ApplicationDataHolder).AttrProductVersions)
			{
				foreach (IssueEntity issue in version.AttrIssues)
				{
					if (filter(issue))
					{
						list.Add(issue);
					}
				}
			}
			// The IssueDetailsROEntityEditorForm lets issues be viewed from the list but not
			// edited.
			EntityServices.Manage(new ListSingleCatIssuesEntityManagerForm(Gui, typeof(IssueEntity)), list, new IssueDetailsROEntityEditorForm(Gui));
		}

		public override void ShowOpenService()
		{
			Show(Stats.AttrOpenIssues, issue => issue.AttrFixedBy == null && issue.AttrClosedBy == null);
		}

		public override void ShowFixedService()
		{
			// An issue with both FixedBy and ClosedBy set fails this test and appears only in the
			// closed list.
			Show(Stats.AttrFixedIssues, issue => issue.AttrFixedBy != null && issue.AttrClosedBy == null);
		}

		public override void ShowClosedService()
		{
			Show(Stats.AttrClosedIssues, issue => issue.AttrClosedBy != null);
		}

		public override void ShowAllService()
		{
			Show(Stats.AttrAllIssues, issue => true);
		}

		public override void Setup()
		{
		}
	}
}
