// Stand-in for the maker's Com.JalroLin.IO library, which can't be had: the file operations
// RADGui calls, done with System.IO.
using System.IO;

namespace Com.JalroLin.IO
{
	public static class FileSystem
	{
		public static bool FileExists(string path)
		{
			return File.Exists(path);
		}

		public static void CopyFile(string source, string destination, bool overwrite)
		{
			File.Copy(source, destination, overwrite);
		}

		/// <summary>
		/// Creates the folder with its parents; a trailing separator is allowed.
		/// </summary>
		public static void EnsurePath(string path)
		{
			Directory.CreateDirectory(path);
		}

		public static string GetDirectoryName(string path)
		{
			return Path.GetDirectoryName(path);
		}

		public static string GetFullPath(string path)
		{
			return Path.GetFullPath(path);
		}
	}
}
