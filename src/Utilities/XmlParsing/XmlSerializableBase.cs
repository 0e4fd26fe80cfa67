using System.IO;
using System.Xml.Serialization;

namespace Utilities.XmlParsing
{
    /// <summary>
    /// Saves an object of type T as an XML string and reads it back, through XmlSerializer.
    /// </summary>
    public class XmlSerializableBase<T>
    {
        public string Serialize()
        {
            XmlSerializer serializer = new XmlSerializer( typeof( T ) );
            using ( StringWriter writer = new StringWriter() )
            {
                serializer.Serialize( writer, this );
                return writer.ToString();
            }
        }

        public static T Deserialize( string xml )
        {
            XmlSerializer serializer = new XmlSerializer( typeof( T ) );
            using ( StringReader reader = new StringReader( xml ) )
            {
                return (T)serializer.Deserialize( reader );
            }
        }
    }
}
