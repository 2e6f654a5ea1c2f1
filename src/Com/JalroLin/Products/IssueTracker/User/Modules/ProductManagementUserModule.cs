/*
 * Adds products to the application's product collection, and removes them from it, using the
 * shared EntityServices steps.
 */
using Com.JalroLin.Products.IssueTracker.Generated.Data;
using Com.JalroLin.Products.IssueTracker.Generated.Entities;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;
using Com.JalroLin.Products.IssueTracker.Generated.Modules;

namespace Com.JalroLin.Products.IssueTracker.User.Modules
{
	/// <summary>
	/// Adds products to and removes them from the application's product list.
	/// </summary>
	public class ProductManagementUserModule : ProductManagementUserModuleBase
	{
		public ProductManagementUserModule()
		{
		}

		/// <summary>
		/// Casts the inherited holder directly; any other holder type throws InvalidCastException.
		/// </summary>
		private ApplicationDataHolder Data
		{
			get { return (ApplicationDataHolder)ApplicationDataHolder; }
		}

		public override void AddProductService()
		{
			// The ProductEntity joins AttrProducts only when the editor closes with OK; otherwise
			// it is dropped.
			EntityServices.Add(new ProductDetailsEntityEditorForm(Gui), new ProductEntity(), Data.AttrProducts);
		}

		public override void RemoveProductService()
		{
			// Cancelling the picker removes nothing.
			EntityServices.Remove(Gui, Data.AttrProducts, "Select the product to remove.");
		}

		public override void Setup()
		{
		}
	}
}
