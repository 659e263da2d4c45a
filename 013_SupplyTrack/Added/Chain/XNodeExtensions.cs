// Written for the build: OrdenDetalleBLL calls ToXmlDocument() on an XNode/XElement as an extension method; this
// extension hands the node to XMLUtilities.ToXmlDocument (007_Logic), which does the conversion.
using System.Xml;
using System.Xml.Linq;

namespace SupplyTrack.Clases
{
    public static class XNodeExtensions
    {
        public static XmlDocument ToXmlDocument(this XNode node)
        {
            return MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(node);
        }
    }
}
