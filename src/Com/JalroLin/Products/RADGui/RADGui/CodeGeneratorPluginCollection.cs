/*
 * Holds ICodeGeneratorPlugin instances in a typed wrapper over CollectionBase, where every member
 * forwards to the base List and casts on the way out. GetEnumerator hides the base version with a
 * typed enumerator, so foreach over this type yields ICodeGeneratorPlugin directly.
 */
using System;
using System.Collections;
using Com.JalroLin.Products.RADGui;
using Com.JalroLin.Products.RADGui.RADGui;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	[Serializable()]
	public class CodeGeneratorPluginCollection : CollectionBase
	{
		public class ICodeGeneratorPluginEnumerator: IEnumerator
		{
			private IEnumerator baseEnumerator;
			private IEnumerable temp;

			public ICodeGeneratorPluginEnumerator(CodeGeneratorPluginCollection mappings)
			{
				// Casting to IEnumerable reaches the CollectionBase implementation rather than
				// this class's hiding GetEnumerator, which would build another wrapper and recurse
				// without end.
				this.temp = (IEnumerable) (mappings);
				this.baseEnumerator = temp.GetEnumerator();
			}

			public ICodeGeneratorPlugin Current
			{
				get
				{
					return (ICodeGeneratorPlugin) (baseEnumerator.Current);
				}
			}

			object IEnumerator.Current
			{
				get
				{
					return(baseEnumerator.Current);
				}
			}

			public bool MoveNext()
			{
				return baseEnumerator.MoveNext();
			}

			bool IEnumerator.MoveNext()
			{
				return baseEnumerator.MoveNext();
			}

			public void Reset()
			{
				baseEnumerator.Reset();
			}

			void IEnumerator.Reset()
			{
				baseEnumerator.Reset();
			}
		}

		public CodeGeneratorPluginCollection()
		{
		}

		public CodeGeneratorPluginCollection(CodeGeneratorPluginCollection value)
		{
			this.AddRange(value);
		}

		public CodeGeneratorPluginCollection(ICodeGeneratorPlugin[] value)
		{
			this.AddRange(value);
		}

		public ICodeGeneratorPlugin this[int index]
		{
			get
			{
				// An out-of-range index raises ArgumentOutOfRangeException from List. The cast
				// fails only if something other than a plugin was stored through the untyped IList
				// view.
				return ((ICodeGeneratorPlugin) (List[index]));
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(ICodeGeneratorPlugin value)
		{
			return(List.Add(value));
		}

		/// <summary>
		/// A null array throws NullReferenceException at value.Length before anything is added.
		/// Items are added one by one through Add, in array order.
		/// </summary>
		public void AddRange(ICodeGeneratorPlugin[] value)
		{
			for (int i = 0; (i < value.Length); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}

		public void AddRange(CodeGeneratorPluginCollection value)
		{
			for (int i = 0; (i < value.Count); i = (i + 1))
			{
				this.Add(value[i]);
			}
		}

		public bool Contains(ICodeGeneratorPlugin value)
		{
			return(List.Contains(value));
		}

		public void CopyTo(ICodeGeneratorPlugin[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(ICodeGeneratorPlugin value)
		{
			return(List.IndexOf(value));
		}

		public void Insert(int index, ICodeGeneratorPlugin value)
		{
			List.Insert(index, value);
		}

		public new ICodeGeneratorPluginEnumerator GetEnumerator()
		{
			return new ICodeGeneratorPluginEnumerator(this);
		}

		public void Remove(ICodeGeneratorPlugin value)
		{
			List.Remove(value);
		}
	}
}
