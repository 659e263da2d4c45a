/*
 * Receives an inventory report as XML over SOAP and answers with a result XML document built from
 * resource messages. The caller is authenticated from login and password. The request and its raw
 * content are logged, and the root element name selects the service's XSD, against which the
 * document is validated. A valid document is deserialized and handed to the business layer, and a
 * non-target report then starts an inventory explosion on a background thread. Invalid input, a
 * failed login or any caught exception each produce their own result document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using SupplyTrack.Objects.WSV2;
using SupplyTrack.BLL;
using SupplyTrack.ABS;
using System.Web;
using System.Threading;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Descripción breve de SupplyTrack
    /// </summary>
    [System.Web.Script.Services.ScriptService]
    public class InventoryReport : System.Web.Services.WebService
    {

        #region Services
        [WebMethod(EnableSession=true)]
        [SoapDocumentMethod("urn:brimelor:BELVIREL.WS", RequestNamespace = "urn:brimelor:BELVIREL.WS.DataTransfer", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public XmlDocument ReceiveInventory(XmlDocument xmlDoc, string login, string password, string mails)
        {
            int idLog = 0;
            string nameWS = string.Empty;
            string docNumber = string.Empty;
            string mensaje = string.Empty;
            List<string> lstMessages = new List<string>(); 
            // This runs outside the try, so an exception thrown while resolving the login reaches
            // the SOAP caller instead of becoming an error result.
            Objects.LoginInfo objLI = Objects.WebServiceClass.GetLoginInfo(login, password);
            try
            {
                if (objLI != null)
                {
                    InventoryReportBLL inventoryReportBLL = new InventoryReportBLL(objLI);
                    //Registrar petición
                    idLog = Objects.WebServiceClass.InserLogWebService(objLI, System.Web.HttpContext.Current.Request.Path, xmlDoc.DocumentElement.Name);

                    // The root element name is parsed into the service enum, so an unknown root
                    // makes Enum.Parse throw, which the catch turns into an error result.
                    Objects.WebServiceClass objSW = GetWsName(xmlDoc);
                    nameWS = objSW.Name.ToString();

                    docNumber = Objects.WebServiceClass.GetDocumentNumber(objSW.Name, xmlDoc);

                    Objects.WebServiceClass.RegisterLogReceivedInformation(objLI, idLog, xmlDoc.OuterXml, nameWS.ToString(), docNumber);

                    // An empty string means the document passed validation, or that no XSD is
                    // configured for this service.
                    string doc = ValidateXSD(objSW, xmlDoc, ""); ;

                    if (string.IsNullOrEmpty(doc))
                    {
                        Objects.WSV2.InventoryReports xmlObject = Objects.WebServiceClass.FillXSDObject<Objects.WSV2.InventoryReports>(xmlDoc);

                        // Only the first report's flag is read; with an empty report list
                        // FirstOrDefault yields null, and the dereference throws into the catch.
                        bool isTarget = xmlObject.InventoryReport.FirstOrDefault().IsTargetInventoryRecord;

                        inventoryReportBLL.ProcessInventoryReport(xmlObject, lstMessages);
                      
                        // When the business layer added messages, a Result node is appended to the
                        // received document and logged with those messages; the response is still
                        // the OK result set further down.
                        if (lstMessages.Count > 0)
                        {
                            XmlNode root = xmlDoc.DocumentElement;
                            XmlElement node = xmlDoc.CreateElement("Result");
                            node.InnerText = Resources.LogMessages.LogMessage;
                            root.AppendChild(node);
                           
                            Objects.WebServiceClass.InsertOnlyALog(xmlDoc, lstMessages, xmlDoc.DocumentElement.Name, idLog, objLI,docNumber);

                        }
                        else
                        {
                            if (!isTarget)
                            {
                                // Month, year and company all come from the first report only, so
                                // a batch is exploded for a single period and company.
                                int month = xmlObject.InventoryReport.ToList().FirstOrDefault().Month;
                                int year = xmlObject.InventoryReport.ToList().FirstOrDefault().Year;
                                int idCompany = inventoryReportBLL.getIdCompany(xmlObject.InventoryReport.ToList().FirstOrDefault().Company);
                                // HttpContext.Current belongs to the request thread, so it is
                                // captured here and reassigned inside the new thread for
                                // ExplodeInventory to use.
                                HttpContext ctx = System.Web.HttpContext.Current;

                                //Ejecutar SP en un thread aparte
                                System.Threading.Thread thread =
                               new System.Threading.Thread(() =>
                               {
                                   HttpContext.Current = ctx;
                                   inventoryReportBLL.ExplodeInventory(year, month, idCompany, "W", null);
                               });
                                // The thread is not joined, so the OK response returns before the
                                // explosion finishes, and any failure there never reaches this
                                // method's catch.
                                thread.Start();
                            }
                        }



                        // This is reached both with and without business-layer messages, replacing
                        // the request document as the response.
                        xmlDoc = Objects.WebServiceClass.XMLResult(Resources.LogMessages.OKXML);
                    }
                    else
                    {
                        // For an invalid document, the response carries the validation text in an
                        // added Message node.
                        xmlDoc = Objects.WebServiceClass.XMLResult(Resources.LogMessages.InvalidXML);
                        XmlNode root = xmlDoc.DocumentElement;
                        XmlElement node = xmlDoc.CreateElement("Message");
                        node.InnerText = doc;
                        root.AppendChild(node);
                    }
                }
                else
                {
                    xmlDoc = Objects.WebServiceClass.XMLResult(Resources.LogMessages.NotAuthorized);
                }

            }
            catch (Exception ex)
            {
                // OnError turns the exception into the message text that is used as the response
                // content.
                mensaje = Objects.WebServiceClass.OnError(ex, objLI);

                xmlDoc = Objects.WebServiceClass.XMLResult(mensaje);
            }

            return xmlDoc;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Maps the root element name to a service type, then asks the business layer for that
        /// service's stored definition, which carries the XSD path used by ValidateXSD.
        /// </summary>
        private Objects.WebServiceClass GetWsName(XmlDocument xmlDoc)
        {

            WebServiceClassBLL objSWBLL = new WebServiceClassBLL();

            XmlElement root = xmlDoc.DocumentElement;

            Objects.WebServiceType nameService = (Objects.WebServiceType)Enum.Parse(typeof(Objects.WebServiceType), root.Name);

            Objects.WebServiceClass objSW = new Objects.WebServiceClass(nameService);

            Objects.WebServiceClass objSWTmp = objSWBLL.SelectNameWebService(objSW);

            return objSWTmp;
        }

        private string ValidateXSD(Objects.WebServiceClass objSW, XmlDocument xmlDoc, string cad)
        {

            // Validation runs only when an XSD path is set, and Server.MapPath turns that path
            // into a file path on the server.
            if (objSW.Xsd != string.Empty)
            {
                return global::MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(objSW.Xsd), xmlDoc, "");
            }
            return "";

        }

        /// <summary>
        /// Metodo que serializa Objecto Inventory Reports a un xml que es retornado
        /// </summary>
        /// <param name="inventoryReports"></param>
        /// <returns>Xml del objeto</returns>
        private XmlDocument ObjToXml(InventoryReports inventoryReports)
        {
            try
            {
                // The object is serialized into a StringWriter, and the resulting text is then
                // parsed into a new XmlDocument.
                XmlSerializer xmlser = new XmlSerializer(typeof(InventoryReports));
                StringWriter stringwriter = new StringWriter();
                XmlDocument xmldoc = new XmlDocument();
                using (XmlWriter xmlwriter = XmlWriter.Create(stringwriter))
                {
                    xmlser.Serialize(xmlwriter, inventoryReports);
                    xmldoc.LoadXml(stringwriter.ToString());
                    return xmldoc;
                }
            }
            catch (Exception ex)
            {
                // Any serialization or parsing failure is rethrown with a generic message, keeping
                // the original exception as the inner exception.
                throw new Exception("An error occurred", ex);
            }
        }

        #endregion
    }
}
