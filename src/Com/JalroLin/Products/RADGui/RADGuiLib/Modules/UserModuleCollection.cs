using System;

using Com.JalroLin.Products.RADGui.RADGuiLib.Modules;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Modules
{
	/// <summary>
	/// A Collection of <see cref="UserModule"/> objects.
	/// </summary>
	[Serializable()]
	public class UserModuleCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Initializes a new empty instance of the <see cref="UserModuleCollection"/> class.
		/// </summary>
		public UserModuleCollection()
		{
			// empty
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserModuleCollection"/> class, containing elements
		/// copied from another instance of <see cref="UserModuleCollection"/>
		/// </summary>
		/// <param name="value">
		/// The <see cref="UserModuleCollection"/> whose elements are to be added to the new <see cref="UserModuleCollection"/>.
		/// </param>
		public UserModuleCollection(UserModuleCollection value)
		{
			// Passing null throws when AddRange reads Count.
			this.AddRange(value);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="UserModuleCollection"/> class, containing elements
		/// copied from an array.
		/// </summary>
		/// <param name="value">
		/// The array whose elements are to be added to the new <see cref="UserModuleCollection"/>.
		/// </param>
		public UserModuleCollection(IUserModuleImplementation[] value)
		{
			// Items are added one by one, so a null array throws before any are added, and null
			// elements are accepted.
			this.AddRange(value);
		}
		
		/// <summary>
		/// Gets or sets the <see cref="IUserModuleImplementation"/> at the given index in this <see cref="UserModuleCollection"/>.
		/// </summary>
		public IUserModuleImplementation this[int index]
		{
			get
			{
				// The cast assumes every stored item implements IUserModuleImplementation; the
				// typed members only ever add such items, but the untyped IList interface of
				// CollectionBase does not enforce it.
				return ((IUserModuleImplementation)(List[index]));
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		/// Adds a <see cref="IUserModuleImplementation"/> with the specified value to the 
		/// <see cref="UserModuleCollection"/> .
		/// </summary>
		/// <param name="value">The <see cref="IUserModuleImplementation"/> to add.</param>
		/// <returns>The index at which the new element was inserted.</returns>
		public int Add(IUserModuleImplementation value)
		{
			// Duplicates are allowed; the same module can be added more than once.
			return List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the <see cref="UserModuleCollection"/>.
		/// </summary>
		/// <param name="value">
		/// An array of type <see cref="IUserModuleImplementation"/> containing the objects to add to the collection.
		/// </param>
		public void AddRange(IUserModuleImplementation[] value)
		{
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Adds the contents of another <see cref="UserModuleCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="value">
		/// A <see cref="UserModuleCollection"/> containing the objects to add to the collection.
		/// </param>
		public void AddRange(UserModuleCollection value)
		{
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				// Reads by index while adding, so passing this collection itself keeps growing
				// Count and never ends.
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the 
		/// <see cref="UserModuleCollection"/> contains the specified <see cref="IUserModuleImplementation"/>.
		/// </summary>
		/// <param name="value">The <see cref="IUserModuleImplementation"/> to check()for.</param>
		/// <returns><c>true</c> if the <see cref="UserModuleCollection"/> contains the specified object; otherwise, <c>false</c>.</returns>
		public bool Contains(IUserModuleImplementation value)
		{
			// Equality follows the module type's Equals, by reference unless overridden.
			return List.Contains(value);
		}
		
		/// <summary>
		/// Copies the <see cref="UserModuleCollection"/> values to a one-dimensional <see cref="System.Array"/> instance at the 
		/// specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="System.Array"/> that is the destination of the values copied from <see cref="UserModuleCollection"/> .</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="System.ArgumentException">
		///		<para><paramref name="array"/> is multidimensional.</para>
		///		<para>-or-</para>
		///		<para>The number of elements in the <see cref="UserModuleCollection"/> is greater than the available space between <paramref name="index"/> and the end of <paramref name="array"/>.</para>
		/// </exception>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		/// <seealso cref="System.Array"/>
		public void CopyTo(IUserModuleImplementation[] array, int index)
		{
			List.CopyTo(array, index);
		}
		
		/// <summary>
		/// Returns the index of a <see cref="IUserModuleImplementation"/> in 
		/// the <see cref="UserModuleCollection"/> .
		/// </summary>
		/// <param name="value">The <see cref="IUserModuleImplementation"/> to locate.</param>
		/// <returns>
		/// The index of the <see cref="IUserModuleImplementation"/> of <paramref name="value"/> in the 
		/// <see cref="UserModuleCollection"/>, if found; otherwise, -1.
		/// </returns>
		public int IndexOf(IUserModuleImplementation value)
		{
			return List.IndexOf(value);
		}
		
		/// <summary>
		/// Inserts a <see cref="IUserModuleImplementation"/> into the <see cref="UserModuleCollection"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index where <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="IUserModuleImplementation"/> to insert.</param>
		public void Insert(int index, IUserModuleImplementation value)
		{
			List.Insert(index, value);
		}
		
		/// <summary>
		/// Returns an enumerator that can iterate through 
		/// the <see cref="UserModuleCollection"/> .
		/// </summary>
		/// <returns>An <see cref="UserModuleEnumerator"/> for the <see cref="UserModuleCollection"/> .</returns>
		public new UserModuleEnumerator GetEnumerator()
		{
			// Hides the base enumerator so foreach yields typed items without casting; changing
			// the collection while enumerating throws from the underlying list enumerator.
			return new UserModuleEnumerator(this);
		}
		
		/// <summary>
		/// Removes a specific <see cref="IUserModuleImplementation"/> from the 
		/// <see cref="UserModuleCollection"/> .
		/// </summary>
		/// <param name="value">The <see cref="IUserModuleImplementation"/> to remove from the <see cref="UserModuleCollection"/> .</param>
		/// <exception cref="System.ArgumentException">
		/// The specified <see cref="IUserModuleImplementation"/> was not found in the 
		/// <see cref="UserModuleCollection"/> .
		/// </exception>
		public void Remove(IUserModuleImplementation value)
		{
			// Removes only the first matching occurrence when duplicates exist.
			List.Remove(value);
		}
		
		/// <summary>
		/// Enumerator
		/// </summary>
		public class UserModuleEnumerator : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>Enumerator constructor</summary>
			public UserModuleEnumerator(UserModuleCollection mappings)
			{
				// Cast to IEnumerable so the call reaches the base CollectionBase enumerator
				// instead of recursing into the hiding GetEnumerator.
				this.temp = ((System.Collections.IEnumerable)(mappings));
				this.baseEnumerator = temp.GetEnumerator();
			}
	
			/// <summary>Current element</summary>
			public IUserModuleImplementation Current
			{
				get
				{
					return ((IUserModuleImplementation)(baseEnumerator.Current));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get
				{
					// Returns the raw element, so this path does not fail on a wrong item type the
					// way the typed Current cast does.
					return baseEnumerator.Current;
				}
			}
			
			public bool MoveNext()
			{
				return baseEnumerator.MoveNext();
			}
			
			bool System.Collections.IEnumerator.MoveNext()
			{
				return baseEnumerator.MoveNext();
			}
			
			public void Reset()
			{
				baseEnumerator.Reset();
			}
			
			void System.Collections.IEnumerator.Reset()
			{
				baseEnumerator.Reset();
			}
		}
	}
}
