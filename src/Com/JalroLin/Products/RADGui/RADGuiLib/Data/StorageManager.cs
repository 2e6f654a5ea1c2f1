/*
 * Keeps a static registry of entities, keyed first by the type-name string and then by ID, and
 * gives each entity its ID when it registers. Between StartInit and EndInit the tables hold the
 * entities themselves. EndInit links every entity and replaces each table with weak references,
 * and registrations made after that are stored weakly too, so the registry does not keep entities
 * alive. Serialize writes the live entities of one type as a single array entry through an
 * IZipSerializer, and Deserialize puts such an array back into the table with strong references.
 * All of this state sits in static fields shared by every caller.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Data
{
	public class StorageManager
	{
		private static Hashtable types = new Hashtable();
		private static bool initComplete = false;
		private static int seed = 1;
		/// <summary>
		/// Assigning seed boxes its value into a separate object, so the lock object stays the same
		/// while seed itself changes.
		/// </summary>
		private static object seedLock = seed;
		#region Protected Static Methods

		protected static Hashtable GetTable(string type)
		{
			Hashtable table = (Hashtable) types[type];
			if (table == null)
			{
				table = new Hashtable();
				types[type] = table;
			}
			return table;
		}

		#endregion

		#region Public Static Methods

		public static Entity GetEntity(string type, long id)
		{
			Hashtable table = GetTable(type);
			// After EndInit the table holds weak references to the entities.
			object res = table[id];
			WeakReference wr = res as WeakReference;
			return (wr != null ? wr.Target : res) as Entity;
		}

		public static void Register(Entity entity)
		{
			string type = entity.GetType().ToString();
			Hashtable table = GetTable(type);
			lock(seedLock)
			{
				// The ID is the current tick count plus a rising seed: ticks 1000 with seed 5 give
				// 1005, and seed becomes 6. The seed keeps two registrations made within the same
				// tick apart.
				entity.ID = DateTime.Now.Ticks + seed;
				seed++;
			}
			
			
			if (initComplete) // during initialization we use strong references
			{
				table[entity.ID] = new WeakReference(entity);
			}
			else
			{
				table[entity.ID] = entity;
			}
		}

		public static void Unregister(Entity entity)
		{
			Hashtable table = GetTable(entity.GetType().ToString());
			table.Remove(entity.ID);
		}

		public static void StartInit()
		{
			// Starts a fresh registry, so entities registered before this can no longer be found
			// through GetEntity.
			types = new Hashtable();
			initComplete = false;
		}


		public static void EndInit()
		{
			Hashtable newtypes = new Hashtable();

			foreach (object key in types.Keys)
			{
				Hashtable table = (Hashtable) types[key];
				Hashtable newtable = new Hashtable();
					
				// Link runs while types still points at the old strong tables, because those
				// tables are replaced only after the loop. This lets every lookup made from Link
				// find its entity.
				foreach (Entity entity in table.Values)
				{
					entity.Link();
				}

				foreach (Entity entity in table.Values)
				{
					newtable[entity.ID] = new WeakReference(entity);
				}
				
				newtypes[key] = newtable;
			}

			types = newtypes;
			initComplete = true;
		}

		public static void Serialize(IZipSerializer serializer, Type type)
		{
			Hashtable table = GetTable(type.ToString());
			// The loops below work on a snapshot of the table's values.
			ArrayList elems = new ArrayList(table.Values);
			int count = 0;
			object[] objs;
			
			// The target is read once, so a collection between a check and its use can't null it,
			// and only live entities that were not disposed are counted and written.
			foreach (WeakReference wr in elems)
			{
				Entity entity = (Entity) wr.Target;
				if (entity != null && entity.IsAlive)
				{
					count++;
				}
			}

			objs = new Object[count];
			int k = 0;
			foreach (WeakReference wr in elems)
			{
				Entity entity = (Entity) wr.Target;
				if (entity != null)
				{
					if (entity.IsAlive)
					{
						entity.Link();
						objs[k] = entity;
						k++;
					}
				}
			}
			// The whole array goes into one zip entry, so Deserialize reads it back with a single
			// call.
			serializer.Serialize(objs);
		}


		public static void Deserialize(IZipSerializer serializer, Type type)
		{
			Hashtable table = GetTable(type.ToString());
			// Expects one entry that holds an object array, as Serialize writes it. An element
			// that is not an Entity makes the foreach cast throw.
			object[] objs = (object[]) serializer.Deserialize(typeof(object[]));
		
			foreach (Entity entity in objs)
			{
				// Entries from the file are stored as strong references and replace any entity
				// already held under the same ID.
				table[entity.ID] = entity;
			}
		}


		public static void SerializeEntity(IZipSerializer serializer, Entity entity)
		{
			entity.Link();
			serializer.Serialize(entity);
		}

		public static Entity DeserializeEntity(IZipSerializer serializer, Type type)
		{
			Hashtable table = GetTable(type.ToString());
			object obj = serializer.Deserialize(type);
			Entity entity = obj as Entity;
			// If the entry is not an Entity, the cast gives null and reading its ID throws.
			table[entity.ID] = entity;
			return entity;
		}

		#endregion

		public StorageManager()
		{
		}
	}
}
