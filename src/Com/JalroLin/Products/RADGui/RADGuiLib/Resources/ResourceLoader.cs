using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Resources
{
	/// <summary>
	/// Loads objects and images from a resource file of an assembly.
	/// </summary>
	public class ResourceLoader
	{
		/// <summary>
		/// Resolves resources by the base name given at construction; set to null by Close, after
		/// which every lookup through this loader throws rather than returning null.
		/// </summary>
		private ResourceManager rm;
		/// <summary>
		/// Culture passed to every lookup; changing it later affects only subsequent GetObject
		/// calls, not images already loaded.
		/// </summary>
		private CultureInfo ci;

		public CultureInfo CultureInfo
		{
			set { ci = value; }
			get { return ci; } 
		}
		
		/// <summary>
		/// Creates a new ResourceLoader.
		/// </summary>
		/// <param name="assembly">the Assembly to load the resources from</param>
		/// <param name="baseName">The name of the resource file</param>
		/// <param name="ci">the CultureInfo used for loading the Image</param>
		public ResourceLoader(Assembly assembly, string baseName, CultureInfo ci)
		{
			this.ci = ci;
			rm = new ResourceManager(baseName, assembly);
		}

		/// <summary>
		/// Gets an object from the resource file.
		/// </summary>
		/// <param name="resID">the ID of the resource to be loaded</param>
		/// <returns>the loaded object, or null if it could not be loaded</returns>
		public object GetObject(string resID)
		{
			object retObject = null;

			try
			{
				// A missing resource ID yields null from the ResourceManager without throwing; the
				// catch covers lookup failures such as a missing resource file for the culture
				// chain.
				retObject = rm.GetObject(resID, ci);
			}
			catch(Exception)
			{
				// Any lookup failure is folded into a null result, so callers cannot tell a
				// missing entry from a broken resource file.
				retObject = null;
			}
			return retObject;
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// default transparency color at pixel (0,0).
		/// </summary>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <returns>the newly created ImageList</returns>
		public ImageList LoadBitmapStrip(string imageName, Size imageSize)
		{
			// Default pixel is the top-left corner, but with makeTransparent false it is never
			// read.
			return LoadBitmapStrip(imageName, imageSize, false, new Point(0, 0));
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// specified transparency color at pixel (0,0).
		/// </summary>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="makeTransparent">when true the color at the given pixel will be set to transparent,
		/// otherwise the color in the bitmap will be used</param>
		/// <returns>the newly created ImageList</returns>
		public ImageList LoadBitmapStrip(string imageName, Size imageSize, bool makeTransparent)
		{
			return LoadBitmapStrip(imageName, imageSize, makeTransparent, new Point(0, 0));
		}

		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// specified transparency color at a specified pixel.
		/// </summary>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="transparentPixel">the pixel where to extract the transparecy color</param>
		/// <returns>the newly created ImageList</returns>
		public ImageList LoadBitmapStrip(string imageName, Size imageSize, Point transparentPixel)
		{
			// Supplying a pixel implies transparency is wanted, so this overload always passes
			// true.
			return LoadBitmapStrip(imageName, imageSize, true, transparentPixel);
		}
		
		/// <summary>
		/// Loads a BitmapStrip from the resource file and creates an ImageList from it with a
		/// specified transparency color at a specified pixel.
		/// </summary>
		/// <param name="imageName">the filename of the BitmapStrip to be loaded</param>
		/// <param name="imageSize">the size of a cell in the imagelist (must be as wide as the Bitmap)</param>
		/// <param name="transparentPixel">the pixel where to extract the transparecy color</param>
		/// <param name="makeTransparent">when true the color at the given pixel will be set to transparent,
		/// otherwise the color in the bitmap will be used</param>
		/// <returns>the newly created ImageList</returns>
		public ImageList LoadBitmapStrip(string imageName, Size imageSize, bool makeTransparent, Point transparentPixel)
		{
			ImageList imageList = new ImageList();
			imageList.ImageSize = imageSize;

			// A non-image resource makes this cast throw; a missing one gives null, and so does this
			// method, so a caller can try another source.
			Image image = (Image)GetObject(imageName);
			if(image == null)
			{
				return null;
			}
			// Copying into a new Bitmap leaves the cached resource image untouched by
			// MakeTransparent.
			Bitmap bitmap = new Bitmap(image);

			//Make it transparent
			if(makeTransparent == true)
			{
				// The pixel must lie inside the bitmap, otherwise GetPixel throws.
				Color transparentColor = bitmap.GetPixel(transparentPixel.X, transparentPixel.Y);
				// Every pixel of this exact color becomes transparent, not just the one sampled,
				// so the color must not appear inside the icons.
				bitmap.MakeTransparent(transparentColor);
			}
			
			// AddStrip cuts the bitmap into cells of ImageSize width, so the strip width should be
			// a multiple of it; for example a 64-pixel strip with 16x16 cells gives four images.
			imageList.Images.AddStrip(bitmap);
			
			return imageList;
		}
		
		/// <summary>
		/// Release all resources and free memory held by this Resource Loader
		/// </summary>
		public void Close()
		{
			// Releasing is not enough to reuse the loader; nulling the manager makes any later
			// call fail.
			rm.ReleaseAllResources();

			rm = null;
		}
	}
}
