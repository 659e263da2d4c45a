/*
 * Reads a CFDI 3.3 invoice XML and extracts its folio and the UUID of its TimbreFiscalDigital
 * stamp into a LogCfdiUpdate. GetUUID first validates the document against cfdv33.xsd, resolved
 * through HttpContext.Current, so it needs a live web request. It then re-reads the same document
 * as LINQ to XML in the CFDI 3 namespace.
 */
using System;
using System.Web;
using System.Web.Services;
using System.IO;



namespace SupplyTrack.Classes
{
    public class ProcessCFDI : System.Web.Services.WebService
    {

        public static SupplyTrack.Objects.LogCfdiUpdate GetUUID(System.Xml.XmlDocument xmlDoc)
        {
            var response = new SupplyTrack.Objects.LogCfdiUpdate();

            // A schema failure, a voucher type other than "I" and a missing element all end as a
            // null result, so callers must test for null.
            if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(HttpContext.Current.Server.MapPath(@"~/Servicios/XSD/cfdv33.xsd"), xmlDoc))
            {
                var xmlns = (System.Xml.Linq.XNamespace)"http://www.sat.gob.mx/cfd/3";
                var ns_timbre = (System.Xml.Linq.XNamespace)"http://www.sat.gob.mx/TimbreFiscalDigital";

                //Load any string, Stream, XmlReader or TextReader
                System.Xml.Linq.XDocument nomina = System.Xml.Linq.XDocument.Load(new System.Xml.XmlNodeReader(xmlDoc));
                try
                {
                    System.Xml.Linq.XElement comprobante = nomina.Element(xmlns + "Comprobante");
                    String TipoDeComprobante = comprobante.Attribute("TipoDeComprobante").Value;

                    // Only vouchers whose TipoDeComprobante is exactly "I" are read.
                    if (TipoDeComprobante == "I")
                    {

                        response.NewInvoiceNumber = comprobante.Attribute("Folio").Value.ToString();

                        System.Xml.Linq.XElement complemento = comprobante.Element(xmlns + "Complemento");
                        response.NewUUID = complemento.Element(ns_timbre + "TimbreFiscalDigital").Attribute("UUID").Value;
                    }
                    else
                    {
                        response = null;

                    }
                }
                catch (Exception)
                {
                    // If Comprobante, Folio, Complemento, TimbreFiscalDigital or UUID is absent,
                    // the chained Element and Attribute calls throw NullReferenceException. That
                    // exception lands here and becomes null.
                    response = null;
                }
            }
            else
            {
                response = null;
            }



            return response;
        }
    }
}
