/*
 * Holds four issue collections for the statistics module: open, closed, fixed and all issues.
 * InitVolatileData gives each one a new empty EntityCollection for the IssueEntity type. The
 * properties stay null until that call or a setter runs. LoadPersistentData does nothing.
 */
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;

namespace Com.JalroLin.Products.IssueTracker.Generated.Modules.Data
{
	/// <summary>
	///	Description: This class provides storage for data of the current running session
	///	for this User Module.
	///	Place all custom code in this file. This file will never be regenerated.
	/// </summary>
	public class StatsManagementUserModuleDataHolder : IUserModuleDataHolder
	{
		/// <summary>
		/// Each collection has a plain getter and setter with no checks, so a caller may replace it
		/// or set it to null.
		/// </summary>
		private EntityCollection attrOpenIssues;
		public EntityCollection AttrOpenIssues
		{
			get
			{
				return this.attrOpenIssues;
			}
			set
			{
				this.attrOpenIssues = value;
			}
		}

		private EntityCollection attrClosedIssues;
		public EntityCollection AttrClosedIssues
		{
			get
			{
				return this.attrClosedIssues;
			}
			set
			{
				this.attrClosedIssues = value;
			}
		}

		private EntityCollection attrFixedIssues;
		public EntityCollection AttrFixedIssues
		{
			get
			{
				return this.attrFixedIssues;
			}
			set
			{
				this.attrFixedIssues = value;
			}
		}

		private EntityCollection attrAllIssues;
		public EntityCollection AttrAllIssues
		{
			get
			{
				return this.attrAllIssues;
			}
			set
			{
				this.attrAllIssues = value;
			}
		}

		public StatsManagementUserModuleDataHolder()
		{
		}

		/// <summary>
		/// Every call replaces all four collections with new empty ones. Code still holding the
		/// earlier collections keeps the old objects.
		/// </summary>
		public void InitVolatileData()
		{
			// typeof(IssueEntity).ToString() gives the full type name,
			// "Com.JalroLin.Products.IssueTracker.Generated.Entities.IssueEntity".
			this.attrOpenIssues = new EntityCollection(typeof(IssueEntity).ToString());
			this.attrClosedIssues = new EntityCollection(typeof(IssueEntity).ToString());
			this.attrFixedIssues = new EntityCollection(typeof(IssueEntity).ToString());
			this.attrAllIssues = new EntityCollection(typeof(IssueEntity).ToString());
		}

		public void LoadPersistentData()
		{
		}
	}
}
