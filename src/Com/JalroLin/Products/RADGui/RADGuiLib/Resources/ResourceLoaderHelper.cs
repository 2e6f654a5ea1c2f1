using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using Com.JalroLin.Products.RADGui.RADGuiLib.Reflection;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Resources
{
	/// <summary>
	/// Helper class for resource loading.
	/// </summary>
	public class ResourceLoaderHelper
	{
		/// <summary>
		/// Cache of loaders keyed by base name and source, shared across the whole process and
		/// never cleared, so Close on a cached loader leaves a dead entry behind.
		/// </summary>
		private static Hashtable loaders = new Hashtable();
		/// <summary>
		/// System resources always come from the library's own assembly, found through its marker
		/// type.
		/// </summary>
		private static Assembly baseAssembly = typeof(ThisAssembly).Assembly;
		/// <summary>
		/// Stays null until the application assigns it; user lookups before then create a loader
		/// with a null assembly.
		/// </summary>
		private static Assembly userAssembly = null;
		/// <summary>
		/// Captured once at type initialization; loaders already cached keep the culture they were
		/// built with even if this property changes later.
		/// </summary>
		private static CultureInfo ci = new CultureInfo(CultureInfo.CurrentUICulture.Name);
		
		/// <summary>The CultureInfo used when loading resources</summary>
		public static CultureInfo CultureInfo
		{
			set { ci = value; }
			get { return ci; } 
		}

		/// <summary>The User's application Assembly</summary>
		public static Assembly UserAssembly
		{
			set { userAssembly = value; }
			get { return userAssembly; }
		}
		
		/// <summary>
		/// Return a ResourceLoader loaded with the specified base name and 
		/// specifing if the Resource file is provided by the user or
		/// but the Software system itself.
		/// </summary>
		/// <param name="baseName">the basename of the resource to be loaded</param>
		/// <param name="user">should use the user's resource or the system's resource assembly</param>
		/// <returns>the ResourceLoader, or null if it could not be created</returns>
		public static ResourceLoader GetResourceLoader(string baseName, bool user)
		{
			// Key example: base name "Icons" with user true gives "Icons:True", so the user and
			// system loaders for the same name are cached separately.
			string loaderID = baseName + ":" + user.ToString();
			ResourceLoader retLoader = loaders[loaderID] as ResourceLoader;

			if (retLoader == null)
			{
				Assembly assembly = null;

				// Both bool branches are covered, so assembly is set on every path, but it may
				// still be null for the user case.
				if (user == false)
					assembly = baseAssembly;
				else if (user == true)
					assembly = userAssembly;
				
				try
				{
					// Only a successful construction is cached; a failure is retried on the next
					// call.
					retLoader = new ResourceLoader(assembly, baseName, ci);
					loaders[loaderID] = retLoader;
				}
				catch (Exception)
				{
					// Callers in this class dereference the result without checking, so a null
					// here surfaces to them as a NullReferenceException.
					retLoader = null;
				}
			}
			
			return retLoader;
		}

		/// <summary>
		/// Gets an object from an user's or system's resource file
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to load the user's or the system's resource file</param>
		/// <param name="resID">the ID of the resource to be loaded</param>
		/// <returns>the instance of the object loaded from the resource file</returns>
		public static object GetObject(string baseName, bool user, string resID)
		{
			ResourceLoader resLoader = GetResourceLoader(baseName, user);
			// Returns null both when the resource is missing and when lookup fails.
			return resLoader.GetObject(resID);
		}

		/// <summary>
		/// Retrieves an object from the specified resource file.
		/// First tries to retrieve from the user's resource file and then 
		/// the system's resource file if not found there.
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to load the user's or the system's resource file</param>
		/// <param name="resID">the ID of the resource to be loaded</param>
		/// <returns>the instance of the object loaded from the resource file</returns>
		public static object PriorityGetObject(string baseName, bool user, string resID)
		{
			// The user flag picks which source is tried first; the other source is the fallback,
			// so passing false reverses the order from the summary.
			object imgObj = GetObject(baseName, user, resID);
			if (imgObj == null)
			{
				// Fallback runs only on a null result; an exception from the first source is not
				// caught here and skips the fallback.
				imgObj = GetObject(baseName, !user, resID);
			}
			return imgObj;
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// default transparency color at pixel (0,0).
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to load the user's or the system's resource file</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <returns>the newly created ImageList</returns>
		public static ImageList LoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize)
		{
			ResourceLoader resLoader = GetResourceLoader(baseName, user);
			// Null when the image is missing.
			return resLoader.LoadBitmapStrip(imageName, imageSize);
		}
		
		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// specified transparency color at pixel (0,0).
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to load the user's or the system's resource file</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="makeTransparent">when true the color at the given pixel will be set to transparent,
		/// otherwise the color in the bitmap will be used</param>
		/// <returns>the newly created ImageList</returns>
		public static ImageList LoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize, bool makeTransparent)
		{
			ResourceLoader resLoader = GetResourceLoader(baseName, user);
			return resLoader.LoadBitmapStrip(imageName, imageSize, makeTransparent);
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// specified transparency color at the specified pixel.
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to load the user's or the system's resource file</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="transparentPixel">the pixel where to extract the transparecy color</param>
		/// <returns>the newly created ImageList</returns>
		public static ImageList LoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize, Point transparentPixel)
		{
			ResourceLoader resLoader = GetResourceLoader(baseName, user);
			return resLoader.LoadBitmapStrip(imageName, imageSize, transparentPixel);
		}
		
		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// specified transparency color at the specified pixel.
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to load the user's or the system's resource file</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="transparentPixel">the pixel where to extract the transparecy color</param>
		/// <param name="makeTransparent">when true the color at the given pixel will be set to transparent,
		/// otherwise the color in the bitmap will be used</param>
		/// <returns>the newly created ImageList</returns>
		protected static ImageList LoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize, bool makeTransparent, Point transparentPixel)
		{
			// Protected on a class with only static members, so it is reachable only from derived
			// classes.
			ResourceLoader resLoader = GetResourceLoader(baseName, user);
			return resLoader.LoadBitmapStrip(imageName, imageSize, makeTransparent, transparentPixel);
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// default transparency color at pixel (0,0).
		/// First tries to retrieve from the user's resource file and then the system's one.
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to relay or not upon the user's resource file first</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <returns>the newly created ImageList</returns>
		public static ImageList PriorityLoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize)
		{
			// A missing image in the first source gives null, and the other source is tried.
			ImageList imgList = LoadBitmapStrip(baseName, user, imageName, imageSize);
			if (imgList == null)
			{
				imgList = LoadBitmapStrip(baseName, !user, imageName, imageSize);
			}
			return imgList;
		}
		
		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// default transparency color at pixel (0,0).
		/// First tries to retrieve from the user's resource file and then the system's one.
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to relay or not upon the user's resource file first</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="makeTransparent">when true the color at the given pixel will be set to transparent,
		/// otherwise the color in the bitmap will be used</param>
		/// <returns>the newly created ImageList</returns>
		public static ImageList PriorityLoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize, bool makeTransparent)
		{
			ImageList imgList = LoadBitmapStrip(baseName, user, imageName, imageSize, makeTransparent);
			if (imgList == null)
			{
				imgList = LoadBitmapStrip(baseName, !user, imageName, imageSize, makeTransparent);
			}
			return imgList;
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// default transparency color at pixel (0,0).
		/// First tries to retrieve from the user's resource file and then the system's one.
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to relay or not upon the user's resource file first</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="transparentPixel">the pixel where to extract the transparecy color</param>
		/// <returns>the newly created ImageList</returns>
		public static ImageList PriorityLoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize, Point transparentPixel)
		{
			ImageList imgList = LoadBitmapStrip(baseName, user, imageName, imageSize, transparentPixel);
			if (imgList == null)
			{
				imgList = LoadBitmapStrip(baseName, !user, imageName, imageSize, transparentPixel);
			}
			return imgList;
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// default transparency color at pixel (0,0).
		/// First tries to retrieve from the user's resource file and then the system's one.
		/// </summary>
		/// <param name="baseName">the basename of the resource file</param>
		/// <param name="user">whether to relay or not upon the user's resource file first</param>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="transparentPixel">the pixel where to extract the transparecy color</param>
		/// <param name="makeTransparent">when true the color at the given pixel will be set to transparent,
		/// otherwise the color in the bitmap will be used</param>
		/// <returns>the newly created ImageList</returns>
		protected static ImageList PriorityLoadBitmapStrip(string baseName, bool user, string imageName, Size imageSize, bool makeTransparent, Point transparentPixel)
		{
			// Same first-source-then-other order as the public overloads, with both transparency
			// options passed through.
			ImageList imgList = LoadBitmapStrip(baseName, user, imageName, imageSize, makeTransparent, transparentPixel);
			if (imgList == null)
			{
				imgList = LoadBitmapStrip(baseName, !user, imageName, imageSize, makeTransparent, transparentPixel);
			}
			return imgList;
		}
	}
}
