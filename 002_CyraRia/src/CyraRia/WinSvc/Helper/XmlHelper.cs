/*
 * Deserializes an XML file into a caller-chosen type with XmlSerializer. Any failure becomes that
 * type's default value.
 */
namespace CyraRia.WinSvc.Helper
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    public class XmlHelper
    {
        public static T FromXML<T>(string xmlPath)
        {
            try
            {
                // The reader ignores DTDs and has no resolver, so DTD declarations and external
                // references are skipped.
                using (StreamReader sr = new System.IO.StreamReader(xmlPath))
                using (XmlReader reader = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                // Missing files, malformed XML and type mismatches all yield default(T), such as
                // null for classes, so callers cannot tell a failure from an empty result.
                return default(T);
            }
        }
    }
}
