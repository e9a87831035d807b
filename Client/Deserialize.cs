/*
 * Turns an XML string, such as the one the service returns for GetData, into a DataTable by
 * running XmlSerializer over an XmlReader.
 */
using System.IO;
using System.Data;
using System.Xml.Serialization;
using System.Xml;

namespace Client
{
    public class Deserialize
    {
        public static DataTable DeserializeDataTable(string pXml)
        {

            StringReader StrStream = new StringReader(pXml);

            XmlReader Xmlrdr = XmlReader.Create(StrStream);

            XmlSerializer xmldes = new XmlSerializer(typeof(DataTable));

            return xmldes.Deserialize(Xmlrdr) as DataTable;
        }
    }
}
