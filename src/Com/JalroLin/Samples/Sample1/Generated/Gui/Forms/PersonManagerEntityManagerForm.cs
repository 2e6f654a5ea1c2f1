/*
 * Shows PersonEntity items in the library's manager form, one list column holding each person's
 * name, and sets the form's title, subtitle and help text in SetupFields. Clone builds a new form
 * for the same GUI and entity type and hands it this form's Collection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Samples.Sample1.Generated.Entities;

namespace Com.JalroLin.Samples.Sample1.Generated.Gui.Forms
{
	/// <summary>
	/// Summary description for PersonManagerEntityManagerForm.
	/// </summary>
	public class PersonManagerEntityManagerForm : EntityManagerForm
	{
		public PersonManagerEntityManagerForm(AppGui mdiContainer, Type type) : base(mdiContainer, type)
		{
		}

		protected override ListViewItem AddListItem(Entity entity, Font fnt)
		{
		  ListViewItem lvItem = null;
      // Entities that are not PersonEntity make this null, so no column is added and null is
      // returned for them.
      PersonEntity AttrPersonEntity = entity as PersonEntity;
		  if (AttrPersonEntity != null)
  		  lvItem = this.AddColumn(AttrPersonEntity.AttrName, fnt);
      return lvItem;
  	}

  	protected override void SetupFields()
		{
      Title = "Manage persons";
      SubTitle = "Use this form to Add, Remove and change person items";
      HelpText = "Press OK to make changes permanent";
      // One header per column added in AddListItem; adding a column means adding a header here in
      // the same order.
      HeaderDescription = new string[] { "Name" };
		}

		/// <summary>
		/// The clone takes Gui and Type from this form, plus its Collection.
		/// </summary>
		public override object Clone()
		{
			PersonManagerEntityManagerForm form = new PersonManagerEntityManagerForm(Gui, Type);
			form.Collection = Collection;
			return form;
		}
	}
}
