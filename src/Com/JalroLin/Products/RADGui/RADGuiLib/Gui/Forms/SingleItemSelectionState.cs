/*
 * Groups a text box, a label and a button with the entity collection to pick from, the chosen
 * entity and the selection form.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	public class SingleItemSelectionState 
	{
		private TextBox tb;
		private Label lb;
		private Button bt;

		private EntityCollection srcCollection;
		private Entity srcSelectedEntity;

		private EntitySelectForm esf;


		public TextBox TextBox
		{
			get
			{
				return this.tb;
			}

			set
			{
				this.tb = value;
			}
		}

		public Label Label
		{
			get
			{
				return this.lb;
			}

			set
			{
				this.lb = value;
			}
		}

		public Button Button
		{
			get
			{
				return this.bt;
			}

			set
			{
				this.bt = value;
			}
		}

		public EntityCollection Collection
		{
			get
			{
				return this.srcCollection;
			}

			set
			{
				this.srcCollection = value;
				// The text box and the button are enabled only for a non-null collection, so both
				// must be set before this setter runs.
				this.tb.Enabled = (value != null);
				this.bt.Enabled = (value != null);
			}
		}

		
		public Entity SelectedEntity
		{
			get
			{
				return this.srcSelectedEntity;
			}

			set
			{
				// The entity is stored as given and is not checked against the collection.
				this.srcSelectedEntity = value;
			}
		}

		public EntitySelectForm Form
		{
			get
			{
				return this.esf;
			}

			set
			{
				this.esf = value;
			}
		}

	}
}
