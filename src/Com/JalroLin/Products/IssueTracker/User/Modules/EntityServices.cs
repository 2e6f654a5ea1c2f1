using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

namespace Com.JalroLin.Products.IssueTracker.User.Modules
{
	/// <summary>
	/// The add, pick, remove and manage steps that the modules' services share.
	/// </summary>
	internal static class EntityServices
	{
		/// <summary>
		/// Edits a new entity and adds it to the collection when the editor closes with OK.
		/// </summary>
		public static void Add(EntityEditorForm editor, Entity entity, EntityCollection collection)
		{
			editor.Entity = entity;
			if (editor.Execute() == DialogResult.OK)
			{
				collection.Add(entity);
			}
		}

		/// <summary>
		/// Lets the user pick one entity of the collection; null when the picker is cancelled.
		/// </summary>
		public static Entity Pick(AppGui gui, EntityCollection collection, string subTitle)
		{
			EntitySelectForm form = new EntitySelectForm(gui);
			form.SubTitle = subTitle;
			form.HelpText = "If you wish to cancel the selection press the cancel button.";
			form.HeaderDescription = "Items available";
			form.Collection = collection;
			if (form.Execute(true) != DialogResult.OK)
			{
				return null;
			}
			return (Entity)form.SelectedEntities.List[0];
		}

		public static void Remove(AppGui gui, EntityCollection collection, string subTitle)
		{
			Entity entity = Pick(gui, collection, subTitle);
			if (entity != null)
			{
				collection.Remove(entity);
			}
		}

		/// <summary>
		/// Opens the manager form over a top-level collection as an MDI window.
		/// </summary>
		public static void Manage(EntityManagerForm form, EntityCollection collection, EntityEditorForm editor)
		{
			form.ParentEntity = null;
			form.Collection = collection;
			form.EditorForm = editor;
			form.Execute(false);
		}
	}
}
