// Written for the build: no first-commit file holds SupplyTrack.Tools.XMLObject; its members are the ones its callers
// use: an object written as an XML document (XmlSerializer), and an XSLT transform of a document.
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace SupplyTrack.Tools
{
    public static class XMLObject
    {
        /// <summary>The object serialized by XmlSerializer (with its default namespaces).</summary>
        public static XmlDocument XML(object value)
        {
            return Serialize(value, null);
        }

        /// <summary>The object serialized for the CASA system: no xsi/xsd namespace declarations on the root.</summary>
        public static XmlDocument XMLCASA(object value)
        {
            XmlSerializerNamespaces none = new XmlSerializerNamespaces();
            none.Add(string.Empty, string.Empty);
            return Serialize(value, none);
        }

        /// <summary>The document transformed by the XSLT file at the path given (a virtual or relative path is mapped on the site).</summary>
        public static XmlDocument XMlTransformXSLT(XmlDocument document, string xsltPath)
        {
            string path = System.Web.HttpContext.Current != null && !Path.IsPathRooted(xsltPath)
                ? System.Web.HttpContext.Current.Server.MapPath(xsltPath) : xsltPath;
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(path);
            StringWriter output = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(output, transform.OutputSettings))
                transform.Transform(document, writer);
            XmlDocument result = new XmlDocument();
            result.LoadXml(output.ToString());
            return result;
        }

        private static XmlDocument Serialize(object value, XmlSerializerNamespaces namespaces)
        {
            XmlDocument document = new XmlDocument();
            using (XmlWriter writer = document.CreateNavigator().AppendChild())
            {
                if (namespaces != null)
                    new XmlSerializer(value.GetType()).Serialize(writer, value, namespaces);
                else
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
            }
            return document;
        }
    }
}
