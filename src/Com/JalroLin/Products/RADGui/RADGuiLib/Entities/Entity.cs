/*
 * Defines the base persistent entity and a collection that holds entities either as objects or as
 * an array of their IDs. Each entity registers with StorageManager when it is constructed, which
 * gives it its ID, and unregisters on Dispose or finalization. An EntityCollection keeps a list of
 * entity objects for use and an ID array for storage, and Link turns one form into the other. When
 * the list has changed, Link rebuilds the array from it; when only the array is present, Link
 * resolves its IDs to entities through StorageManager.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.JalroLin.Products.RADGui.RADGuiLib.Common;
using Com.JalroLin.Products.RADGui.RADGuiLib.Data;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Entities
{
	#region  Generic entities
	///  ENTITY
	///
	///
	///  An entity is a persistent object related to business rules.
	///
	[Serializable]
	public class Entity : IDisposable
	{
		private long id;
		private bool disposed = false;

		public long ID
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public virtual string Title
		{
			get
			{
				return ID.ToString();
			}
		}

		public bool IsAlive
		{
			get
			{
				return !disposed;
			}
		}

		#region Constructors

		public Entity()
		{
			this.disposed = false;
			// Registering here assigns the ID, so code in derived constructors already sees it
			// set.
			StorageManager.Register(this);
		}
		#endregion

		#region IDisposable Members

		public virtual void Dispose()
		{
			lock(this)
			{
				// Removes the entity from its type's table and marks it not alive, so
				// StorageManager.Serialize skips it. SuppressFinalize stops the finalizer from
				// doing this a second time.
				StorageManager.Unregister(this);
				this.disposed = true;
				GC.SuppressFinalize(this);
			}
		}

		#endregion

		public virtual void Link()
		{
			// StorageManager calls Link both in EndInit and when saving, and this base version
			// throws, so derived entities override it.
			throw new System.NotImplementedException("Entity.Link not implemented");
		}

		#region Destructor

		~Entity()
		{
			lock(this)
			{
				if(!disposed)
				{
					this.Dispose();
				}
			}
		}

		#endregion
		
		#region Other Public Instance Methods
		public virtual Entity ProduceNewInstance()
		{
			// The new instance registers itself and gets its own ID.
			return new Entity();
		}

		#endregion
	}


	#endregion

	
	[Serializable]
	public class EntityCollection
	{
		/// <summary>
		/// Names the StorageManager table that this collection's IDs are looked up in.
		/// </summary>
		private string type;
		[NonSerialized] private ArrayList list = null;
		/// <summary>
		/// Only type and the ID array are written in binary form. After binary reading, list and
		/// dirty keep their defaults, null and false, so the first use resolves the ID array
		/// through Link.
		/// </summary>
		[NonSerialized] private bool dirty = true;
		private long[] array;

		public string Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		[XmlArrayItem(typeof(long))]
		public long[] Elems
		{
			get
			{
				// Makes sure a list exists, then rebuilds the array if the list has changed, so
				// the IDs written always match the current list.
				CheckList();
				if (dirty)
				{
					array = new long[list.Count];
					for (int i = 0; i < list.Count; i++)
					{
						array[i] = ((Entity) list[i]).ID;
					}
					dirty = false;
				}
				
				return array;
			}
			set
			{
				// Setting the IDs drops the list; the next use of the list resolves the IDs again
				// through Link.
				array = value;
				list = null;
				dirty = false;
			}
		}

		[XmlIgnore]
		public ArrayList List
		{
			get
			{
				CheckList();
				return list;
			}
			set
			{
				// Setting the list drops the array and marks it dirty, so Elems rebuilds the array
				// from this list.
				list = value;
				array = null;
				dirty = true;
			}
		}

		public int Count
		{
			get
			{
				return this.List.Count;
			}
		}

		#region Constructors

		public EntityCollection()
		{
			// dirty starts false so that a later Link resolves an ID array set through Elems
			// instead of rebuilding the array from a list.
			this.dirty = false;
		}

		public EntityCollection(string type)
		{
			this.type = type.ToString();
			this.dirty = true;
			this.list = new ArrayList();
		}

		public EntityCollection(EntityCollection src)
		{
			this.type = src.type;
			// Copies the references, not the entities. dirty keeps its field-initializer value of
			// true, so the array is rebuilt from the copy.
			this.list = new ArrayList(src.List);
		}

		#endregion

		public void Link()
		{
			Entity entity;

			// When neither form exists, an empty list is made and marked dirty, so an empty array
			// is built just below.
			if (array == null && list == null)
			{
				list = new ArrayList();
				this.dirty = true;
			}

			// dirty means the list is newer, so its IDs are copied into the array: a list of
			// entities with IDs 7 and 9 gives {7, 9}.
			if (dirty)
			{
				array = new long[list.Count];
				for (int i = 0; i < list.Count; i++)
				{
					array[i] = ((Entity) list[i]).ID;
				}
				dirty = false;
			}
			else
			{
				// When only the array exists, each ID is looked up under the collection's type
				// name. An ID with no live entity adds null at that position.
				if (list == null)
				{
					list = new ArrayList();
					if (array != null)
					{
						for (int i = 0; i < array.Length; i++)
						{
							entity = StorageManager.GetEntity(type, array[i]);
							list.Add(entity);
						}
						dirty = false;
					}
				}
			}
		}
		
		public void Clear()
		{
			// This call is to force the object to be relinked.
			this.array = null;
			if (this.list != null)
			{
				this.list.Clear();
			}
			this.list = null;
		}

		private void CheckList()
		{
			if (list == null)
			{
				this.Link();
			}
		}


		public Entity this[int pos]
		{
			get
			{
				CheckList();
				return (Entity) list[pos];
			}
			set
			{
				CheckList();
				list[pos] = value;
			}
		}


		public int Add(Entity entity)
		{
			CheckList();
			// Each change marks the collection dirty, so the ID array is rebuilt before it is next
			// read.
			this.dirty = true;
			return list.Add(entity);
		}

		public bool Contains(Entity entity)
		{
			CheckList();
			return list.Contains(entity);
		}

		public void Add(EntityCollection src)
		{
			CheckList();
			this.dirty = true;

			// Enumerating src links it first if its list is not yet built.
			foreach (Entity node in src)
			{
				list.Add(node);
			}
		}

		public void Remove(Entity entity)
		{
			CheckList();
			this.dirty = true;
			list.Remove(entity);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			CheckList();
			return list.GetEnumerator();
		}
	}
}
