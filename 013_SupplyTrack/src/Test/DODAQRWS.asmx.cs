/*
 * Answers four web methods with canned XML read from response files beside the service, and never
 * reads the incoming document. Send and update both load the same template and set its ticket to a
 * random nine-digit number and its fecha to the current local time. Status sets numeroIntegracion
 * to a random number and fechaHora to a sortable timestamp. Delete returns its template exactly as
 * loaded.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Xml;

namespace SupplyTrack.Test.DODAQRWS
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.DODAQR")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class DODAQR : System.Web.Services.WebService
    {
        [WebMethod]
        public XmlDocument WSSENDDODA(XmlDocument doc)
        {

            // Each call makes a new clock-seeded Random, and Next excludes its upper bound, so the
            // ticket runs from 100000000 to 999999998 and always has nine digits.
            Random rnd = new Random();
            var x = new System.Xml.XmlDocument();
            x.Load(Server.MapPath("./altaDoda_Response.xml"));
            XmlNodeList xmlNode;
            xmlNode = x.GetElementsByTagName("ticket");
            // Only the first ticket element is set; if the template has none, indexing [0] gives
            // null and the assignment throws.
            xmlNode[0].InnerText = rnd.Next(100000000, 999999999).ToString();
            XmlNodeList xnl2 = x.GetElementsByTagName("fecha");
            // ToString() with no format follows the current thread culture, so the text of fecha
            // changes with the server culture.
            xnl2[0].InnerText = DateTime.Now.ToString();
            return x;
        }


        [WebMethod]
        public XmlDocument WSSTATUSDODA(XmlDocument doc)
        {
            Random rnd = new Random();
            System.Xml.XmlDocument x = new System.Xml.XmlDocument();
            x.Load(Server.MapPath("./consultaStatus_Response.xml"));
            XmlNodeList xmlNode;
            xmlNode = x.GetElementsByTagName("numeroIntegracion");
            // The range starts at 0, so the number can be shorter than nine digits, for example
            // 42.
            xmlNode[0].InnerText = rnd.Next(0, 999999999).ToString();

            XmlNodeList xmlNode2;
            xmlNode2 = x.GetElementsByTagName("fechaHora");
            // The "s" format gives yyyy-MM-ddTHH:mm:ss with no time zone and does not depend on
            // culture.
            xmlNode2[0].InnerText = DateTime.Now.ToString("s");
            return x;
        }

        [WebMethod]
        public XmlDocument WSDELETEDODA(XmlDocument doc)
        {

            System.Xml.XmlDocument x = new System.Xml.XmlDocument();
            x.Load(Server.MapPath("./eliminarDoda_Response.xml"));
            return x;
        }

        [WebMethod]
        public XmlDocument WSUPDATEDODA(XmlDocument doc)
        {
            Random rnd = new Random();
            var x = new System.Xml.XmlDocument();
            // Update reads the same response file as send and fills the same two fields.
            x.Load(Server.MapPath("./altaDoda_Response.xml"));
            XmlNodeList xmlNode;
            xmlNode = x.GetElementsByTagName("ticket");
            xmlNode[0].InnerText = rnd.Next(100000000, 999999999).ToString();

            XmlNodeList xnl2 = x.GetElementsByTagName("fecha");
            xnl2[0].InnerText = DateTime.Now.ToString();
            return x;

        }


    }
}
