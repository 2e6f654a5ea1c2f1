/*
 * Writes objects as binary-formatted entries of a zip stream and reads them back in the same
 * order. BeginSerialize opens the zip over the caller's stream, each Serialize call adds one
 * entry, and EndSerialize finishes and closes it. Reading mirrors this with BeginDeserialize, one
 * Deserialize call per entry, and EndDeserialize. The zip streams are kept in fields between
 * calls, so one instance handles one write or one read at a time, and its Begin call must come
 * first.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ICSharpCode.SharpZipLib.Zip;
using Com.JalroLin.Products.RADGui.RADGuiLib.Entities;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Data
{
	public class BinaryZipSerializer : IZipSerializer
	{
		private BinaryFormatter formatter;
		private ZipOutputStream zos;
		private ZipInputStream zis;
		private int counter;

		#region Constructors

		public BinaryZipSerializer()
		{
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
			// The entry name is the object's text plus the running counter, so two objects with
			// the same text still get distinct names, such as "X-0" and "X-1".
			ZipEntry entry = new ZipEntry(obj.ToString() + "-" + counter.ToString());
			zos.PutNextEntry(entry);
			formatter = new BinaryFormatter();
			formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			formatter.Serialize(zos, obj);
			formatter = null;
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
			// Moves to the next entry without checking its name, so entries are read strictly in
			// the order they were written.
			zis.GetNextEntry();
			formatter = new BinaryFormatter();
			// Simple assembly style lets reading match types by the assembly's simple name instead
			// of its full versioned name.
			formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
			formatter.Binder = new EntityBinder();
			res = formatter.Deserialize(zis);
			formatter = null;
			return res;
		}

		public void EndDeserialize()
		{
			zis.Close();
			zis = null;
		}

		#endregion

		/// <summary>
		/// Lets a data file name only entities, their collections and plain values, so a changed
		/// file cannot make the formatter build any other type.
		/// </summary>
		private class EntityBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Passing true makes a type that cannot be loaded throw instead of binding to
				// null. Arrays are judged by their element type, so object[] passes as well as any
				// array of entities.
				Type type = Type.GetType(typeName + ", " + assemblyName, true);
				Type element = type.IsArray ? type.GetElementType() : type;
				if (element.IsPrimitive || element == typeof(string) || element == typeof(object) || element == typeof(DateTime)
					|| element == typeof(EntityCollection) || typeof(Entity).IsAssignableFrom(element))
				{
					return type;
				}
				throw new SerializationException("The file holds a type that is not an entity: " + typeName);
			}
		}
	}
}
