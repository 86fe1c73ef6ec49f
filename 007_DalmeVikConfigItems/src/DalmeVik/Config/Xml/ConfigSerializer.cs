using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using DalmeVik.Config.IO;

namespace DalmeVik.Config.Xml
{
    /// <summary>
    /// Reads and writes the configuration's XML files with the XmlSerializer.
    /// </summary>
    public static class ConfigSerializer
    {
        /// <summary>
        /// Reads an object of the given type from the file; a missing file throws DalmeVikFileNotFoundException.
        /// </summary>
        public static object Deserialize(Type type, string fileName)
        {
            return Deserialize(type, fileName, null);
        }

        /// <summary>
        /// Same, validating the file against the XML schema in schemaFile; a file that breaks the schema
        /// throws.
        /// </summary>
        public static object Deserialize(Type type, string fileName, string schemaFile)
        {
            if (!File.Exists(fileName))
            {
                throw new DalmeVikFileNotFoundException(fileName);
            }

            XmlReaderSettings settings = new XmlReaderSettings();
            if (schemaFile != null)
            {
                using (XmlReader schemaReader = XmlReader.Create(schemaFile))
                {
                    settings.Schemas.Add(null, schemaReader);
                }
                settings.ValidationType = ValidationType.Schema;
            }

            using (XmlReader reader = XmlReader.Create(fileName, settings))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        /// <summary>
        /// Writes the object (an XmlDocument as it stands) to the file, replacing what was there.
        /// </summary>
        public static void Serialize(object o, string fileName)
        {
            Serialize(o, fileName, true);
        }

        /// <summary>
        /// Writes the object to the file, creating its folder; with overwrite false it is added after what
        /// the file holds, as a log is.
        /// </summary>
        public static void Serialize(object o, string fileName, bool overwrite)
        {
            string directory = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            using (StreamWriter writer = new StreamWriter(fileName, !overwrite, new UTF8Encoding(false)))
            {
                XmlDocument dom = o as XmlDocument;
                if (dom != null)
                {
                    dom.Save(writer);
                }
                else
                {
                    new XmlSerializer(o.GetType()).Serialize(writer, o);
                }
                writer.WriteLine();
            }
        }

        /// <summary>
        /// The text an enum value has in XML: its [XmlEnum] name, else its member name.
        /// </summary>
        public static string GetXmlEnumAttributeName(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            XmlEnumAttribute xmlEnum = (field == null) ? null :
                (XmlEnumAttribute)Attribute.GetCustomAttribute(field, typeof(XmlEnumAttribute));
            return (xmlEnum != null) ? xmlEnum.Name : value.ToString();
        }
    }
}
