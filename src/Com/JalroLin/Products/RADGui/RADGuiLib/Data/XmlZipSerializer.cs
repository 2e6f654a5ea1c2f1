/*
 * Writes objects as XML entries of a zip stream and reads them back in order, using the same
 * Begin, per-object and End calls as the binary serializer. Each serializer is built for the
 * object's type together with the extra types given to the constructor. Serializers are cached in
 * a static table that every instance shares.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Data
{
	public class XmlZipSerializer : IZipSerializer
	{
		private XmlSerializer xmlSerializer;
		private Type[] extraTypes;
		/// <summary>
		/// Serializers built with extra types are not cached by the framework, and each one
		/// generates code that is never unloaded, so one is kept per type and extra types.
		/// </summary>
		private static Hashtable serializers = new Hashtable();
		
		private ZipOutputStream zos;
		private ZipInputStream zis;
		private int counter;

		#region Constructors

		public XmlZipSerializer(Type[] extraTypes)
		{
			this.extraTypes = extraTypes;
		}

		#endregion

		#region IZipSerializer Members

		public void BeginSerialize(Stream stream, string comment)
		{
			zos = new ZipOutputStream(stream);
			zos.SetComment(comment);
			zos.SetLevel(ICSharpCode.SharpZipLib.Zip.Compression.Deflater.BEST_SPEED);
			counter = 0;
		}

		public void Serialize(object obj)
		{
			ZipEntry entry = new ZipEntry(obj.ToString() + "-" + counter.ToString());
			zos.PutNextEntry(entry);
			// Writing uses the object's runtime type, so a read must pass that same type to
			// Deserialize for the XML root element to match.
			xmlSerializer = GetSerializer(obj.GetType());
			xmlSerializer.Serialize(zos, obj);
			xmlSerializer = null;
			counter++;
		}

		public void EndSerialize()
		{
			zos.Finish();
			zos.Close();
			zos = null;
		}

		public void BeginDeserialize(Stream stream)
		{
			zis = new ZipInputStream(stream);
		}

		public object Deserialize(Type type)
		{
			object res = null;
			zis.GetNextEntry();
			xmlSerializer = GetSerializer(type);
			res = xmlSerializer.Deserialize(zis);
			xmlSerializer = null;
			return res;
		}

		public void EndDeserialize()
		{
			zis.Close();
			zis = null;
		}

		#endregion

		private XmlSerializer GetSerializer(Type type)
		{
			// The key joins the assembly-qualified names of the type and of each extra type with
			// semicolons, so one type with different extra types gets its own serializer.
			string key = type.AssemblyQualifiedName;
			foreach (Type extraType in extraTypes)
			{
				key += ";" + extraType.AssemblyQualifiedName;
			}
			// The lock guards the shared static table while a serializer is looked up or built.
			lock (serializers)
			{
				XmlSerializer serializer = (XmlSerializer) serializers[key];
				if (serializer == null)
				{
					serializer = new XmlSerializer(type, extraTypes);
					serializers[key] = serializer;
				}
				return serializer;
			}
		}
	}
}
