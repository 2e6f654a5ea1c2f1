/*
 * Declares an application exception that can carry an optional message, which it passes to the
 * base class.
 */
using System;


namespace Com.JalroLin.Products.RADGui.RADGuiLib.Common
{
	public class NotImplementedException : System.ApplicationException
	{
		public NotImplementedException()
		{
		}

		public NotImplementedException(string message) : base(message)
		{
		}
	}
}
