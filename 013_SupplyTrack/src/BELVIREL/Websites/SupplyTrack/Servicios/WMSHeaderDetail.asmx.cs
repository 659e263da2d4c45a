/*
 * Serves one SOAP method that authenticates the caller, checks the company number, and builds an
 * XML reply with reception headers and details for a fixed date range. The reply's Root element
 * always gets one Result element, which reports either failure or OK. GetHeaders and GetDetails
 * each turn a business-layer query into a small XmlDocument, and the main method imports both into
 * its own document. It then validates that document against WMSHeaderDetail.xsd. Only on full
 * success is a notification mailed, with a subject prefix from the company's settings. The method
 * logs through a history id that is created after login.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml;
using System.Xml.Linq;
using System;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.WMSHeaderDetail")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)] 
    [ToolboxItem(false)] 
    public class WMSHeaderDetail : System.Web.Services.WebService
    {
        /// <summary>
        /// Company id taken from the authenticated login. It stays -1 when login fails, and
        /// getSettingsObject then filters settings by that -1.
        /// </summary>
        protected int g_idCompany = -1;

        /// <summary>
        /// Returns the built document itself. Callers tell success from failure only by the text of
        /// the Result element under Root.
        /// </summary>
        [WebMethod( EnableSession = true)]
        public XmlNode GetWMSHeadersDetails(string login, string password, string mails, string CompanyNumber)
        {
            // Fixed range passed to both GetHeaders and GetDetails; no parameter of the method can
            // change it.
            System.DateTime InitialDate = new System.DateTime(2011, 4, 6);
            System.DateTime FinalDate = new System.DateTime(2011, 7, 14);
            // Placeholder texts, replaced from the log message resources before they are used.
            string Title = "Title";
            string Subject = "Subject";
            string Body = "Body";

            XElement root = new XElement("Root");
            XElement Headers = new XElement("Headers");
            XElement Details = new XElement("Details");
            XElement eResult = new XElement("Result");

            XmlDocument doc = new XmlDocument();

            // Root must exist before rootNode is read from it. Every branch below appends its
            // output under this element.
            XmlElement _xmlEle = (XmlElement)doc.AppendChild(doc.CreateElement("Root"));
            // Used only to build the notification mail, and loaded after the reply is complete.
            XmlDataDocument _xmlDocument = new XmlDataDocument();

            XDocument input = new XDocument();

            // Acts as the failure flag: any branch that reports a problem assigns it. It stays
            // null only if nothing went wrong, and only then is OK written.
            XmlElement eMessage = null;
            bool IsOk = false;

            Title = Resources.LogMessages.Title + " WMS Reception";
            Subject = Resources.LogMessages.Subject + "WMS Reception";
            Body = Resources.LogMessages.Body;

            XmlNode rootNode = doc["Root"];

            LoginInfo objLogin = new LoginInfo();


            int idHistory = 0;

            try
            {
                // A null result means the credentials were refused and leads to NotAuthorized. An
                // exception here reaches the catch with objLogin still the empty instance created
                // above.
                objLogin = WebServiceClass.GetLoginInfo(login, password);

                if (objLogin != null)
                {
                    g_idCompany = objLogin.IdCompany;
                    // Log entry id for this call, later passed to RegisterLogWS_V1,
                    // FinishExecution and Notified. It stays 0 when login fails, which skips
                    // Notified.
                    idHistory = WebServiceClass.InserLogWebService(objLogin, HttpContext.Current.Request.Path);

                    // Only the -1 sentinel is tested; the queries below receive the CompanyNumber
                    // string, not this id.
                    int IdCompany = WebServiceValidation.ValidCompany(CompanyNumber);



                    if (IdCompany == -1)
                    {
                        eMessage = doc.CreateElement("Result");
                        eMessage.InnerText = Resources.LogMessages.InvalidParameters;
                        rootNode.AppendChild(eMessage);
                        WebServiceClass.RegisterLogWS_V1(objLogin, idHistory, CompanyNumber, Resources.LogMessages.InvalidCompany);
                    }
                    else
                    {
                        // Both queries use the same company and range. The returned documents have
                        // roots named Headers and Details, which the indexers below look up.
                        XmlDocument _docHeaders = GetHeaders(CompanyNumber, InitialDate, FinalDate);
                        XmlDocument _docDetails = GetDetails(CompanyNumber, InitialDate, FinalDate);

                        XmlNode _nodeHeaders = _docHeaders["Headers"];
                        XmlNode _nodeDetails = _docDetails["Details"];

                        // Nodes owned by another XmlDocument cannot be appended directly, so each
                        // tree is deep-copied into doc first.
                        XmlNode ImportedNodeHeaders = doc.ImportNode(_nodeHeaders, true);
                        XmlNode ImportedNodeDetails = doc.ImportNode(_nodeDetails, true);

                        rootNode.AppendChild(ImportedNodeHeaders);
                        rootNode.AppendChild(ImportedNodeDetails);

                        string XmlFormat = doc.OuterXml;

                        //Validate the generated xml against the schema
                        if (!XMLUtilities.ValidateXML(Server.MapPath(@".\XSD\WMSHeaderDetail.xsd"), doc))
                        {
                            // The Headers and Details stay in the reply next to this InvalidXML
                            // Result. Because eMessage is now set, no OK is added and no mail is
                            // sent, though FinishExecution still runs.
                            eMessage = doc.CreateElement("Result");
                            eMessage.InnerText = Resources.LogMessages.InvalidXML;
                            rootNode.AppendChild(eMessage);
                        }

                        WebServiceClass.FinishExecution(idHistory);

                    }


                }
                else
                {
                    eMessage = doc.CreateElement("Result");
                    eMessage.InnerText = Resources.LogMessages.NotAuthorized;
                    rootNode.AppendChild(eMessage);
                }

            }
            catch (Exception ex)
            {

                // OnError yields the text returned to the caller. Only an exception whose message
                // is exactly "XSD Exception" is reported as InvalidXML instead.
                string result = WebServiceClass.OnError(ex, objLogin);

                if (ex.Message == "XSD Exception")
                {
                    eMessage = doc.CreateElement("Result");
                    eMessage.InnerText = Resources.LogMessages.InvalidXML;
                    rootNode.AppendChild(eMessage);
                }
                else
                {
                    eMessage = doc.CreateElement("Result");
                    eMessage.InnerText = result;
                    rootNode.AppendChild(eMessage);
                }
            }


            // Reached with eMessage null only when every step succeeded; this is the sole place
            // that sets IsOk.
            if (eMessage == null)
            {
                eMessage = doc.CreateElement("Result");
                eMessage.InnerText = Resources.LogMessages.OK;
                rootNode.AppendChild(eMessage);
                IsOk = true;
            }

            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // Prepended after the body is built so the declaration ends up before Root.
            doc.PrependChild(xmldecl);

            // The schema is read into the DataSet before LoadXml, so the incoming XML maps onto
            // the tables that the schema defines.
            _xmlDocument.DataSet.ReadXmlSchema(Server.MapPath(@".\XSD\WMSHeaderDetail.xsd"));
            _xmlDocument.LoadXml(doc.InnerXml);

            // Settings are looked up by g_idCompany. If one exists, its PreSubjectText plus a
            // space goes before the subject, e.g. "ABC" gives "ABC " followed by the subject.
            SupplyTrack.Objects.Settings StgSettings = getSettingsObject();
            // Agregar a subject texto de sobreescritura 
            Subject = Subject.Insert(0, ((StgSettings != null) ? StgSettings.PreSubjectText + " " : string.Empty));

            // Mail is sent only on full success, while Notified runs whenever a history entry was
            // created, including after failures.
            if (IsOk) WebServiceClass.SendNotification(_xmlDocument, Subject, Title, Body, mails);
            if (idHistory != 0) WebServiceClass.Notified(idHistory);

            return doc;


        }


        /// <summary>
        /// Returns the first Settings row for g_idCompany, or null when none match.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL bll = new SettingsBLL(new LoginInfo());
            Settings obj = new Settings();
            IList<Settings> lst = new List<Settings>();

            obj.IdCompany = g_idCompany;
            // The cast makes the call go through GenericBLL's Select, with only IdCompany set on
            // the filter object.
            lst = ((GenericBLL<Settings, SupplyTrack.DAL.SettingsDAL, int, Settings>)bll).Select(obj);
            return (lst.Count > 0) ? lst[0] : null;
        }



        #region GET HEADER METHOD

        /// <summary>
        /// Method that get a collection of receptions depends of parameters
        /// </summary>
        /// <param name="CompanyNumber">NumberCompany</param>
        /// <param name="InitialDate"></param>
        /// <param name="FinalDate"></param>
        private XmlDocument GetHeaders(string CompanyNumber, DateTime InitialDate, DateTime FinalDate)
        {
            // Queries receptions by company and range and reshapes them into a Headers/Header XML
            // document.
            ReceptionWebServiceBLL reception = new ReceptionWebServiceBLL(new LoginInfo());
            ReceptionFinder objFinder = new ReceptionFinder();
            objFinder.CompanyNumber = CompanyNumber;
            objFinder.InitialDate = InitialDate;
            objFinder.FinalDate = FinalDate;

            IList<ReceptionWebService> lstReceptions = reception.Select(objFinder);

            DataSet ds = new DataSet();
            // Builds a table whose columns come from the ReceptionWebService members; the named
            // lookups below depend on those column names.
            DataTable tableReceptions = CollectionHelper.ConvertTo(lstReceptions);

            // Column order becomes the child element order inside each Header. The combined
            // document is later checked against the XSD, so changing this order can fail
            // validation. A missing column name makes the indexer return null, and SetOrdinal then
            // throws.
            tableReceptions.Columns["CompanyNumber"].SetOrdinal(0);
            tableReceptions.Columns["ReceptionNumber"].SetOrdinal(1);
            tableReceptions.Columns["Date"].SetOrdinal(2);
            tableReceptions.Columns["EntityNumber"].SetOrdinal(3);
            tableReceptions.Columns["LocationNumber"].SetOrdinal(4);
            tableReceptions.Columns["TypeOfLocation"].SetOrdinal(5);
            tableReceptions.Columns["UserName"].SetOrdinal(6);
            tableReceptions.Columns["Remarks"].SetOrdinal(7);
            tableReceptions.Columns["Status"].SetOrdinal(8);
            tableReceptions.Columns["CurrentTime"].SetOrdinal(9);
            // Drops this column so it is not written to the reply; Remove throws if the column
            // does not exist.
            tableReceptions.Columns.Remove("KeyProperty");

            // The table name becomes each row's element name and the DataSet name becomes the root
            // name, which GetWMSHeadersDetails reads as "Headers".
            tableReceptions.TableName = "Header";
            ds.Tables.Add(tableReceptions);
            ds.DataSetName = "Headers";


            // The object initializer sets EnforceConstraints on the DataSet that backs the
            // returned document.
            return new XmlDataDocument(ds) { DataSet = { EnforceConstraints = false } };

        }
        #endregion

        #region Get Detail Method

        /// <summary>
        /// Method that get the reception details depends of parameters
        /// </summary>
        /// <param name="CompanyNumber">NumberCompany</param>
        /// <param name="InitialDate"></param>
        /// <param name="FinalDate"></param>
        private XmlDocument GetDetails(string CompanyNumber, DateTime InitialDate, DateTime FinalDate)
        {
            // Same pattern as GetHeaders, but for reception detail rows, producing Details/Detail
            // elements.
            ReceptionDetailWebServiceBLL reception_Detail = new ReceptionDetailWebServiceBLL(new LoginInfo());
            ReceptionDetailFinder objFinder = new ReceptionDetailFinder();
            objFinder.CompanyNumber = CompanyNumber;
            objFinder.InitialDate = InitialDate;
            objFinder.FinalDate = FinalDate;

            IList<ReceptionDetailWebService> lstReceptionDetail = reception_Detail.Select(objFinder);

            DataSet ds = new DataSet();
            DataTable tableReception = CollectionHelper.ConvertTo(lstReceptionDetail);

            // Fixes the order of the nineteen output columns, which becomes the element order
            // inside each Detail that the XSD check sees.
            tableReception.Columns["CompanyNumber"].SetOrdinal(0);
            tableReception.Columns["ReceptionNumber"].SetOrdinal(1);
            tableReception.Columns["CUMQuantity"].SetOrdinal(2);
            tableReception.Columns["StatusWMS"].SetOrdinal(3);
            tableReception.Columns["Difference"].SetOrdinal(4);
            tableReception.Columns["WithoutInspection"].SetOrdinal(5);
            tableReception.Columns["JustifiedQuantity"].SetOrdinal(6);
            tableReception.Columns["WithoutPackage"].SetOrdinal(7);
            tableReception.Columns["YMSLocationNumber"].SetOrdinal(8);
            tableReception.Columns["WMSLocationNumber"].SetOrdinal(9);
            tableReception.Columns["QuantityImpoExpo"].SetOrdinal(10);
            tableReception.Columns["QuantityWithoutStorage"].SetOrdinal(11);
            tableReception.Columns["PackedQuantity"].SetOrdinal(12);
            tableReception.Columns["TrackingNumber"].SetOrdinal(13);
            tableReception.Columns["EquipmentNumber"].SetOrdinal(14);
            tableReception.Columns["OrderNumber"].SetOrdinal(15);
            tableReception.Columns["InvoiceNumber"].SetOrdinal(16);
            tableReception.Columns["ReleaseNumber"].SetOrdinal(17);
            tableReception.Columns["PartModelNumber"].SetOrdinal(18);
            // Removed for the same reason as in GetHeaders; it must exist on the converted table.
            tableReception.Columns.Remove("KeyProperty");

            // "Details" is the root name that GetWMSHeadersDetails looks up before importing.
            tableReception.TableName = "Detail";
            ds.Tables.Add(tableReception);
            ds.DataSetName = "Details";

            return new XmlDataDocument(ds) { DataSet = { EnforceConstraints = false } };
        }

        #endregion

    }
}
