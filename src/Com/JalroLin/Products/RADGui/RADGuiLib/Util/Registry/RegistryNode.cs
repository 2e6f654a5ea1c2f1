using System;
using Microsoft.Win32;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Util.Registry
{
	/// <summary>
	/// Wraps a registry key and gives path based access to its values and sub keys.
	/// </summary>
	public class RegistryNode
	{
		/// <summary>
		/// The key this node reads and writes; child nodes wrap their own opened key.
		/// </summary>
		private RegistryKey rootKey = null;

		private string currentPath = null;
		/// <summary>
		/// Always "/" for every node, including nodes returned by OpenSubKey; it does not track the
		/// real path.
		/// </summary>
		public string CurrentPath { get { return currentPath; } }

        /// <summary>
        /// Gets the value associated with the specified Key.
        /// </summary>
        public object this[string name]
		{
			get 
			{
				return GetValue(name);
			}
			set 
			{
				SetValue(name, value);
			}
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="rootKey">the root key</param>
		public RegistryNode(RegistryKey rootKey)
		{
			if (rootKey == null)
			{
				// The text passed is used as the parameter name, not as the message.
				throw new ArgumentNullException("RootKey is null");
			}
	
			this.rootKey = rootKey;
			this.currentPath = "/";
		}

		/// <summary>
		/// Gets the value associated with the Name
		/// </summary>
		/// <param name="name">Name</param>
		/// <returns>the value, or null if not present</returns>
		public object GetValue(string name)
		{
			// Returns null when the value is absent.
			return rootKey.GetValue(name);
		}

		/// <summary>
		/// Gets the value associated with the Name
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="defaultValue">Value that will be returned if nothing in the registry</param>
		/// <returns>the value, or defaultValue if not present</returns>
		public object GetValue(string name, string defaultValue)
		{
			return rootKey.GetValue(name, defaultValue);
		}

		/// <summary>
		/// Sets a name/value pair in the Registry
		/// </summary>
		/// <param name="name">The Name</param>
		/// <param name="value">the Value</param>
		public void SetValue(string name, object value)
		{
			// Requires the key to have been opened writable; a read-only key throws here.
			rootKey.SetValue(name, value);
		}

		/// <summary>
		/// Opens the subkey for read or read/write as specified of creates the subkey if necessary
		/// </summary>
		/// <param name="path">the subkey name</param>
		/// <param name="writable">Set to true to indicate that an editable registry key is required</param>
		/// <param name="canCreate">true if the sub key should be created if not found</param>
		/// <returns>the node of the subkey, or null if not found</returns>
		public RegistryNode OpenSubKey(string path, bool writable, bool canCreate)
		{
			RegistryKey sKey = rootKey;
			string[] segments = null;
			int count = 0;
			int last = 0;
			bool retry = true;

			// Trim all "/" at the end
			while (path.Length > 0 && path[path.Length - 1] == '/')
				path = path.Substring(0, path.Length - 1);

			// The count of 255 caps the number of segments; any extra slashes stay inside the last
			// segment.
			segments = path.Split(new char[] { '/' }, 255);
			last = segments.Length - 1;

			foreach (string s in segments)
			{
				// Doubled or leading slashes produce empty segments and throw, so paths must be
				// relative with single separators.
				if (s.Trim() == "")
                	throw new ArgumentException("Path is invalid");

				if (sKey == null)
					return null;

				// Both branches are identical; intermediate keys are opened with the same writable
				// flag as the final one, and closed once their child is open.
				RegistryKey parent = sKey;
				if (count == last)
					sKey = sKey.OpenSubKey(s, writable);
				else
					sKey = sKey.OpenSubKey(s, writable);
				if (parent != rootKey)
					parent.Close();

				// On the first missing segment the whole path is created again from this node's
				// key; existing parents are reopened by CreateSubKey, not duplicated.
				if (sKey == null)
				{
					if (canCreate == false)
						return null;
					else
						return CreateSubKey(path);
				}
			}
			return new RegistryNode(sKey);
		}

		/// <summary>
		/// Creates a sub key
		/// </summary>
		/// <param name="path">the path for the subkey</param>
		/// <returns>the node of the created subkey</returns>
		public RegistryNode CreateSubKey(string path)
		{
			RegistryKey sKey = rootKey;
			// Same split and validation as OpenSubKey, but without the trailing-slash trim, so a
			// trailing "/" throws here.
			string[] segments = path.Split(new char[] { '/' }, 255);

			foreach (string s in segments)
			{
				if (s.Trim() == "")
					throw new ArgumentException("Path is invalid");

				if (sKey == null)
					return null;
	
				// CreateSubKey opens existing keys for writing, so the returned node is always
				// writable regardless of the caller's flag. Intermediate keys are closed.
				RegistryKey parent = sKey;
				sKey = sKey.CreateSubKey(s);
				if (parent != rootKey)
					parent.Close();
			}
			return new RegistryNode(sKey);
		}

		/// <summary>
		/// Opens the subkey for read or read/write as specified
		/// </summary>
		/// <param name="path">the subkey name</param>
		/// <param name="writable">Set to true to indicate that an editable registry key is required</param>
		/// <returns>the node of the subkey, or null if not found</returns>
		public RegistryNode OpenSubKey(string path, bool writable)
		{
			return OpenSubKey(path, writable, false);
		}

		/// <summary>
		/// Opens the subkey for readonly
		/// </summary>
		/// <param name="path">the subkey name</param>
		/// <returns>the node of the subkey, or null if not found</returns>
		public RegistryNode OpenSubKey(string path)
		{
			return OpenSubKey(path, false, false);
		}
	}
}
