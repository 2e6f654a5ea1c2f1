using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Util.Registry
{
	/// <summary>
	/// Registry Manager class.
	/// Provides access to the Windows Registry
	/// </summary>
	public class RegistryManager
	{
		/// <summary>
		/// This enumerator defines the available Registry root nodes.
		/// </summary>
        public enum RootType 
		{
			/// <summary>HKEY_CLASSES_ROOT</summary>
	        ClassesRoot, 
			/// <summary>HKEY_CURRENT_CONFIG</summary>
	        CurrentConfigRoot, 
			/// <summary>HKEY_CURRENT_USER</summary>
			CurrentUserRoot, 
			/// <summary>HKEY_CURRENT_USER/Software/&lt;CompanyName&gt;/&lt;ProductName&gt;</summary>
	        CurrentUserProgramRoot,
	        /// <summary>HKEY_CURRENT_USER/Software</summary>
	        CurrentUserSoftwareRoot,
	        /// <summary>HKEY_CURRENT_USER/Software/&lt;CompanyName&gt;</summary>
	        CurrentUserSoftwareCompanyRoot,
			/// <summary>HKEY_DYN_DATA</summary>
	        DynDataRoot,
			/// <summary>HKEY_LOCAL_MACHINE</summary>
	        LocalMachineRoot,
			/// <summary>HKEY_PERFORMANCE_DATA</summary>
	        PerformanceDataRoot,
	        /// <summary>HKEY_LOCAL_MACHINE/Software/&lt;CompanyName&gt;/&lt;ProductName&gt;</summary>
	        ProgramRoot,
			/// <summary>HKEY_LOCAL_MACHINE/Software</summary>
	        SoftwareRoot,
			/// <summary>HKEY_LOCAL_MACHINE/Software/&lt;CompanyName&gt;</summary>
	        SoftwareCompanyRoot,
			/// <summary>HKEY_USERS</summary>
	        UsersRoot
        };

        /// <summary>
        /// Gets a registry Node based on the Root type and a given path.
        /// If the specified node doesn't exist it is created when canCreate is true
        /// </summary>
        /// <param name="root">the root node type</param>
        /// <param name="extraPath">path based on the specified root</param>
        /// <param name="writable">true to open the node for writing</param>
        /// <param name="canCreate">true to create the node if it doesn't exist</param>
        /// <returns>the node to which path points to</returns>
        public static RegistryNode Open(RootType root, string extraPath, bool writable, bool canCreate)
        {
			// Stays null if the root value matches no case, and the RegistryNode constructor then
			// throws ArgumentNullException.
			RegistryKey registryKey = null; 
			string basePath = "";
			
			// Both names come from the entry assembly's attributes; a blank name is replaced below
			// so the path keeps a non-empty segment.
			string companyName = Application.CompanyName;
			string productName = Application.ProductName;
			// When Running from VS, cant get the CompanyName and ProductName
			// Fix it there
			if (companyName.Trim() == "")
				companyName = "Example Author";
			if (productName.Trim() == "")
				productName = "TestApp";

			switch (root)
			{
				case RootType.ClassesRoot:
					registryKey = Microsoft.Win32.Registry.ClassesRoot;
					break;
				case RootType.CurrentConfigRoot:
					registryKey = Microsoft.Win32.Registry.CurrentConfig;
					break;
				case RootType.CurrentUserRoot:
					registryKey = Microsoft.Win32.Registry.CurrentUser;
					break;
				case RootType.CurrentUserProgramRoot:
					registryKey = Microsoft.Win32.Registry.CurrentUser;
					// Forward slashes are used as separators here because RegistryNode splits on
					// "/", not on the registry's native backslash.
					basePath = "Software/" + companyName + "/" + productName;
					break;
				case RootType.CurrentUserSoftwareRoot:
					registryKey = Microsoft.Win32.Registry.CurrentUser;
					basePath = "Software";
					break;
				case RootType.CurrentUserSoftwareCompanyRoot:
					registryKey = Microsoft.Win32.Registry.CurrentUser;
					basePath = "Software/" + companyName;
					break;
				case RootType.DynDataRoot:
					// Only meaningful on old Windows versions; on current ones opening this root
					// fails.
					registryKey = Microsoft.Win32.Registry.DynData;
					break;
				case RootType.LocalMachineRoot:
					registryKey = Microsoft.Win32.Registry.LocalMachine;
					break;
				case RootType.PerformanceDataRoot:
					registryKey = Microsoft.Win32.Registry.PerformanceData;
					break;
				case RootType.ProgramRoot:
					registryKey = Microsoft.Win32.Registry.LocalMachine;
					basePath = "Software/" + companyName + "/" + productName;
					break;
				case RootType.SoftwareRoot:
					registryKey = Microsoft.Win32.Registry.LocalMachine;
					basePath = "Software";
					break;
				case RootType.SoftwareCompanyRoot:
					registryKey = Microsoft.Win32.Registry.LocalMachine;
					basePath = "Software/" + companyName;
					break;
				case RootType.UsersRoot:
					registryKey = Microsoft.Win32.Registry.Users;
					break;
			}
			RegistryNode node = new RegistryNode(registryKey); 
			// Example: basePath "Software" with empty extraPath gives "Software/", trimmed later
			// to "Software". With no basePath and no extraPath the path becomes empty, and
			// OpenSubKey then throws an ArgumentException.
			return node.OpenSubKey((basePath + "/" + extraPath).TrimStart('/'), writable, canCreate); 
        }

        /// <summary>
        /// Gets a registry Node based on the Root type and a given path.
        /// If the specified node doesn't exist it is created
        /// </summary>
        /// <param name="root">the root node type</param>
        /// <param name="extraPath">path based on the specified root</param>
        /// <returns>the node to which path points to</returns>
        public static RegistryNode Open(RootType root, string extraPath)
        {
	        // The short overloads open for writing and create missing keys, so a path typo
	        // silently creates a new key.
	        return RegistryManager.Open(root, extraPath, true, true);
        }

        /// <summary>
        /// Gets a registry Node based on the Root type.
        /// If the specified node doesn't exist it is created when canCreate is true
        /// </summary>
        /// <param name="root">the root node type</param>
        /// <param name="writable">true to open the node for writing</param>
        /// <param name="canCreate">true to create the node if it doesn't exist</param>
        /// <returns>the node to which path points to</returns>
        public static RegistryNode Open(RootType root, bool writable, bool canCreate)
        {
			return RegistryManager.Open(root, "", writable, canCreate);
        }

        /// <summary>
        /// Gets a registry Node based on the Root type.
        /// If the specified node doesn't exist it is created
        /// </summary>
        /// <param name="root">the root node type</param>
        /// <returns>the node to which path points to</returns>
        public static RegistryNode Open(RootType root)
        {
	        return RegistryManager.Open(root, "", true, true);
        }
	}
}
