using Com.JalroLin.Products.RADGui.RADGuiLib.Data;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;
using Com.JalroLin.Samples.Sample1.Generated.Entities;

namespace Com.JalroLin.Samples.Sample1.Generated.Data
{
	/// <summary>
	/// Summary description for ApplicationDataHolder.
	/// </summary>
	public class ApplicationDataHolder : IDataHolder
	{
	  /// <summary>
	  /// Stays null until InitVolatileData runs, so reading AttrPersons before that returns null.
	  /// </summary>
	  private EntityCollection attrPersons;
	  public EntityCollection AttrPersons
	  {
	    get{return attrPersons;}
	    set{attrPersons = value;}
	  }

		public ApplicationDataHolder()
		{
		}

		// Volatile data is initialized here. It should not contain any
		// persistent information. Everything related to persistens data
		// should be either loaded in LoadPersistenData, or before
		// LoadPersistenData is called thru the handlers OnBefore/OnAfter
		public void InitVolatileData()
		{
			// A fresh empty collection is created on each call, so calling this again drops every
			// person held so far. The collection is keyed by the full type name of PersonEntity.
			attrPersons = new EntityCollection(typeof(PersonEntity).ToString());
		}

		// Loads/Initializes all the persistent data
		public void LoadPersistentData()
		{
		}

	}
}
