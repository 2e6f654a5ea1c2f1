// Stand-in for the maker's Com.JalroLin.Shell library, which can't be had. There is no desktop
// shell here: the file association and the recent documents are written to the current user's
// registry (Mono keeps a registry of its own), where a shell would read them.
using System.Reflection;
using Microsoft.Win32;

namespace Com.JalroLin.Shell
{
	public static class ShellApi
	{
		private static RegistryKey Classes(string name)
		{
			return Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + name);
		}

		/// <summary>
		/// Associates a file extension with a file class.
		/// </summary>
		public static void RegisterCustomExtension(string extension, string fileClass)
		{
			Classes(extension).SetValue("", fileClass);
		}

		/// <summary>
		/// Makes this program the open command of a file class, with the file as its argument.
		/// </summary>
		public static void RegisterOpenCommand(string fileClass)
		{
			Classes(fileClass + @"\shell\open\command").SetValue("", "\"" + Assembly.GetEntryAssembly().Location + "\" \"%1\"");
		}

		/// <summary>
		/// Gives a file class this program's icon with the given index.
		/// </summary>
		public static void RegisterDocumentIcon(string fileClass, int index)
		{
			Classes(fileClass + @"\DefaultIcon").SetValue("", Assembly.GetEntryAssembly().Location + "," + index);
		}

		/// <summary>
		/// Records a document in the current user's recent documents list.
		/// </summary>
		public static void AddToRecentDocs(string path)
		{
			RegistryKey recent = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\RecentDocs");
			recent.SetValue(path, System.DateTime.Now.ToString("o"));
		}
	}
}
