using System;
using System.IO;

namespace Com.JalroLin.Products.RADGui.RADGuiLib.Data
{
	/// <summary>
	/// Serializes and deserializes objects to and from a compressed stream.
	/// </summary>
	public interface IZipSerializer
	{
		/// <summary>
		/// The comment string is passed at the start of serialization, before any object is
		/// written.
		/// </summary>
		void BeginSerialize(Stream stream, string comment);
		void Serialize(object obj);
		void EndSerialize();

		void BeginDeserialize(Stream stream);
		/// <summary>
		/// The type is supplied by the caller, so objects must be read back in the order and types
		/// they were written.
		/// </summary>
		object Deserialize(Type type);
		void EndDeserialize();
	}
}
