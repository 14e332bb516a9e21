using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Assets.Scripts.Logic.Utility
{
    /// <summary>
    /// Reads and writes config objects as XML with the .NET XmlSerializer: the root element is
    /// named after the class and each public field or property is a child element.
    /// </summary>
    public static class GenericXmlSerializer
    {
        /// <summary>
        /// The root element of a config file's text; null for empty text, and for malformed text,
        /// whose fault is logged.
        /// </summary>
        public static XmlElement ReadRootElement(string xmlText)
        {
            if (string.IsNullOrEmpty(xmlText))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlText);
            }
            catch (XmlException ex)
            {
                global::Common.DebugLog.LogException(ex.Message);
                return null;
            }
            return doc.DocumentElement;
        }

        /// <summary>
        /// Parses xmlText into a T. Empty or malformed text gives default(T) (null for classes),
        /// so callers keep their previous setting; the fault is logged as a warning.
        /// </summary>
        public static T ReadFromXmlString<T>(string xmlText)
        {
            if (string.IsNullOrEmpty(xmlText))
            {
                return default(T);
            }
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (StringReader reader = new StringReader(xmlText.TrimStart('\uFEFF')))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning(string.Format("ReadFromXmlString<{0}> failed: {1}", typeof(T).Name, e.InnerException != null ? e.InnerException.Message : e.Message));
                return default(T);
            }
        }

        /// <summary>
        /// Writes obj as XML text; the declaration names UTF-16, the encoding of .NET strings.
        /// </summary>
        public static string WriteToXmlString<T>(T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads a T from an XML file; a missing or malformed file gives default(T).
        /// </summary>
        public static T LoadFromXmlFile<T>(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return default(T);
            }
            return ReadFromXmlString<T>(File.ReadAllText(path, Encoding.UTF8));
        }
    }
}
