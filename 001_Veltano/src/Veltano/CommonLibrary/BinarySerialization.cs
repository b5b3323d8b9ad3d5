/*
 * Saves one object to a file and loads it back with DataContractSerializer over the binary XML
 * format of XmlDictionaryWriter and XmlDictionaryReader, not text XML. Writes and reads must use
 * the same T, because each call builds a serializer for typeof(T) and the read casts its result
 * back to T. Both methods open the file themselves and dispose it before returning.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml;

namespace Veltano.CommonLibrary
{
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    static class BinarySerialization
    {
        /// <summary>
        /// Writes the given object instance to a binary file.
        /// <para>Object type (and all child types) must be decorated with the [Serializable] attribute.</para>
        /// <para>To prevent a variable from being serialized, decorate it with the [NonSerialized] attribute; cannot be applied to properties.</para>
        /// </summary>
        /// <typeparam name="T">The type of object being written to the XML file.</typeparam>
        /// <param name="filePath">The file path to write the object instance to.</param>
        /// <param name="objectToWrite">The object instance to write to the XML file.</param>
        /// <param name="append">If false the file will be overwritten if it already exists. If true the contents will be appended to the file.</param>
        public static void WriteToBinaryFile<T>(string filePath, T objectToWrite, bool append = false)
        {
            // Create truncates an existing file, while Append writes the new serialized object
            // after any earlier content; ReadFromBinaryFile always starts reading at the beginning
            // of the file.
            using (Stream stream = File.Open(filePath, append ? FileMode.Append : FileMode.Create))
            {
                var xSerializer = new DataContractSerializer(typeof(T));
                // The binary writer is disposed before the file stream, so its buffered output is
                // flushed into the file before the file closes.
                using (XmlDictionaryWriter xWriter = XmlDictionaryWriter.CreateBinaryWriter(stream))
                {
                    xSerializer.WriteObject(xWriter, objectToWrite);
                }
            }
        }

        /// <summary>
        /// Reads an object instance from a binary file.
        /// </summary>
        /// <typeparam name="T">The type of object to read from the XML.</typeparam>
        /// <param name="filePath">The file path to read the object instance from.</param>
        /// <returns>Returns a new instance of the object read from the binary file.</returns>
        public static T ReadFromBinaryFile<T>(string filePath)
        {
            using (Stream stream = File.Open(filePath, FileMode.Open))
            {
                var xSerializer = new DataContractSerializer(typeof(T));
                // XmlDictionaryReaderQuotas.Max lifts the default size and depth limits, so large
                // object graphs can be read without quota errors.
                using (XmlDictionaryReader xReader = XmlDictionaryReader.CreateBinaryReader(stream, XmlDictionaryReaderQuotas.Max))
                {
                    return (T)xSerializer.ReadObject(xReader);
                }
            }
        }
    }
}
