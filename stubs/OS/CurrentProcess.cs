// Stand-in for the maker's Com.JalroLin.OS library, which can't be had.
using System;
using System.IO;

namespace Com.JalroLin.OS
{
	public static class CurrentProcess
	{
		/// <summary>
		/// The running program's folder, with a trailing separator.
		/// </summary>
		public static string ExecPath
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
			}
		}
	}
}
