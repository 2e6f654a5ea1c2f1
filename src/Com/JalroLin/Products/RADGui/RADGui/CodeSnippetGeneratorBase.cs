using System;
using System.Text;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>
	/// Base of the generators that build a piece of code in sb, one Generate call at a time.
	/// </summary>
	public abstract class CodeSnippetGeneratorBase : IDisposable
	{
		protected StringBuilder sb = new StringBuilder();
		private bool disposed = false;

		protected void CheckDisposed()
		{
			if (disposed)
			{
				throw new ObjectDisposedException(GetType().Name);
			}
		}

		public void Dispose()
		{
			disposed = true;
			sb = null;
		}

		/// <summary>
		/// The code built so far.
		/// </summary>
		public override string ToString()
		{
			CheckDisposed();
			return sb.ToString();
		}
	}
}
