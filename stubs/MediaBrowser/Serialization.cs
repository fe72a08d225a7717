// Stands in for Emby Server's SDK: XML serialization of configuration files.
using System;
using System.IO;

namespace MediaBrowser.Model.Serialization
{
    /// <summary>
    /// Reads and writes objects as XML files.
    /// </summary>
    public interface IXmlSerializer
    {
        /// <summary>
        /// Reads an object of the given type from a file.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="file">The file.</param>
        /// <returns>The object.</returns>
        object DeserializeFromFile(Type type, string file);

        /// <summary>
        /// Writes an object to a file.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="file">The file.</param>
        void SerializeToFile(object obj, string file);
    }

    /// <summary>
    /// An <see cref="IXmlSerializer"/> backed by System.Xml.Serialization.
    /// </summary>
    public class XmlSerializer : IXmlSerializer
    {
        /// <inheritdoc />
        public object DeserializeFromFile(Type type, string file)
        {
            using (var stream = File.OpenRead(file))
            {
                return new System.Xml.Serialization.XmlSerializer(type).Deserialize(stream);
            }
        }

        /// <inheritdoc />
        public void SerializeToFile(object obj, string file)
        {
            using (var stream = File.Create(file))
            {
                new System.Xml.Serialization.XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }
    }
}
