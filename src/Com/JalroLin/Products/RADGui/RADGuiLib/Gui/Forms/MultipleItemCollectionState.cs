/*
 * Groups a combo box, a label and a button with the entity collection they show and the entity
 * manager form that goes with it.
 */
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms
{
	public class MultipleItemCollectionState
	{
		private ComboBox cb;
		private Label lb;
		private Button bt;

		private EntityCollection srcCollection;

		private EntityManagerForm emf;


		public ComboBox ComboBox
		{
			get
			{
				return this.cb;
			}

			set
			{
				this.cb = value;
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
				// The combo box and the button are enabled only for a non-null collection, so both
				// controls must be set before the collection.
				this.cb.Enabled = (value != null);
				this.bt.Enabled = (value != null);
				this.srcCollection = value;
			}
		}

		public EntityManagerForm Form
		{
			get
			{
				return this.emf;
			}

			set
			{
				this.emf = value;
			}
		}

	}
}
