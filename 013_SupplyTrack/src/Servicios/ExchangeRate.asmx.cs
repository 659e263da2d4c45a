/*
 * Receives currency exchange rates as XML through a SOAP web method and stores them. After
 * authenticating the caller and validating against ExchangeRateV2.xsd, it resolves each record's
 * origin and destination currency codes in catalog domain 2. It then updates the stored rate for
 * that pair or inserts a new one. Records that were updated or whose currency was not found are
 * copied with a Log child into a response document. That document holds a single Result element,
 * and it is mailed when anything was logged. UpdateExchangeRate sets the instance fields (login,
 * mails, title, subject, body, company) and the static log id before SendNotification, AddLog and
 * getSettingsObject read them, so those helpers depend on it running first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml;
using SupplyTrack.Objects;
using System.Xml.Linq;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.ExchangeRate")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ExchangeRate : System.Web.Services.WebService
    {

        /// <summary>
        /// Static, so one value is shared across all instances; UpdateExchangeRate assigns it once
        /// login succeeds.
        /// </summary>
        protected static int idLogWebService;
        
        protected LoginInfo objLoginInfo;
        private string Mails;

        protected int g_idCompany = -1;
        private String Title = "Title";
        private String Subject = "Subject";
        private String Body = "Body";


        /// <summary>
        /// Every path returns an XmlDocument rooted at Root, with an ExchangeRates element and a
        /// Result element.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public System.Xml.XmlDocument UpdateExchangeRate(System.Xml.XmlDocument XmlERDocument, string Login, string Password, string mails)
        {
           objLoginInfo = new LoginInfo();
            TipoCambioBLL bllTC = new TipoCambioBLL(new LoginInfo());
            CatalogoBLL bllCat = new CatalogoBLL(new LoginInfo());
            XmlDocument XmlResult = new XmlDocument();
            // This response document is built up during processing; it is distinct from the
            // caller's XmlERDocument.
            XDocument XDocument = new XDocument(new XElement("Root"));
            XDocument.Root.Add(new XElement("ExchangeRates"));
            Mails = mails;
            Title = Resources.LogMessages.Title + " Exchange Rate";
            Subject = Resources.LogMessages.Subject + "Exchange Rates";
            Body = Resources.LogMessages.Body;
            bool error = false;
            bool ex = false;
            bool validExchangeRate = false;
            // Validate LogIn AND Password
            try
            {
                objLoginInfo = WebServiceClass.GetLoginInfo(Login, Password);

                if(objLoginInfo != null)
                {

                    idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, HttpContext.Current.Request.Path);
                    g_idCompany = objLoginInfo.IdCompany;
                    
                   
                    // Validates XML
                    try
                    {
                        // A validation exception returns InvalidXML with the exception message
                        // appended, instead of the false branch below.
                        validExchangeRate = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\ExchangeRateV2.xsd"), XmlERDocument);
                    }
                    catch (Exception ex1)
                    {
                        XmlResult = ReturnXmlWithResult(XDocument, Resources.LogMessages.InvalidXML + ex1.Message, idLogWebService);
                        return XmlResult;
                    }

                    // if XML is valid start processing
                    if (validExchangeRate == true)
                    {
                        XDocument xdoc = XDocument.Load(new XmlNodeReader(XmlERDocument));
                        decimal tipoCambio = -1;

                        // Records are read from root/ExchangeRates/ExchangeRate; because the names
                        // are case-sensitive, the request root must be lowercase "root".
                        var promocion = from p in xdoc.Elements("root").Elements("ExchangeRates")
                                        select p;

                        var records = from r in promocion.Elements("ExchangeRate")
                                    select r;


                        foreach (XElement item in records)
                        {
                                XElement record = item;

                                CatalogoFinder findAmountOrigen = new CatalogoFinder();
                                CatalogoFinder findAmountDestino = new CatalogoFinder();
                                findAmountOrigen.StringVar2 = record.Element("TipoCambioOrigen").Value;
                                // Domain 2 is the catalog domain searched for the currency codes
                                // given in StringVar2.
                                findAmountOrigen.IdDominio = 2;
                                findAmountDestino.StringVar2 = record.Element("TipoCambioDestino").Value;
                                findAmountDestino.IdDominio = 2;

                                TipoCambioFinder findEx = new TipoCambioFinder();
                                TipoCambio tipoc = new TipoCambio();
                                tipoc.FechaInicial = DateTime.Now;


                                // TryParse sets tipoCambio to 0 when the text is not a decimal, so
                                // an input of "abc" stores a rate of 0.
                                Decimal.TryParse(record.Element("TipoCambio").Value, out tipoCambio);
                                tipoc.TipoDeCambio = tipoCambio;
                                
                                if (bllCat.Select(findAmountOrigen).Count > 0 && bllCat.Select(findAmountDestino).Count > 0)
                                {
                                    Catalogo moneda = bllCat.Select(findAmountOrigen)[0];
                                    
                                    // The found catalog id is written both to the new rate and to
                                    // the finder used for the existence check.
                                    tipoc.IdMonedaOrigen = findEx.IdMonedaOrigen = moneda.IdCatalogo;

                                    moneda = bllCat.Select(findAmountDestino)[0];
                                    
                                    tipoc.IdMonedaDestino = findEx.IdMonedaDestino = moneda.IdCatalogo;
                                    // If a rate for this origin and destination pair exists, its
                                    // value is updated. An update also sets error and logs the
                                    // record as "Updated", so the response becomes LOG MESSAGES
                                    // and a mail is sent.
                                    if (bllTC.SelectExistExchangeRate(findEx))
                                    {
                                        bllTC.UpdateValueTipoCambio(tipoc);
                                        error = true;
                                        AddLog(ref record, "Updated");
                                        XDocument.Root.Element("ExchangeRates").Add(record);
                                    }
                                    else
                                    {
                                        // New pairs are inserted without adding a log entry or a
                                        // response record.
                                        tipoc.FechaInicial = DateTime.Now;
                                        bllTC.Insert(tipoc);
                                    }
                                }
                                else
                                {
                                    error = true;
                                    AddLog(ref record, Resources.Errors.CurrencyNotFoundInCat);
                                    XDocument.Root.Element("ExchangeRates").Add(record);
                                }
                        }
                        // The OK result is used only when no record was updated or rejected.
                        if (!error && !ex)
                            XDocument = AppendResult(XDocument, "OK");
                        if (error)
                        {
                            XDocument = AppendResult(XDocument, "LOG MESSAGES");
                            SendNotification(XDocument);
                        }
                        XmlResult = XMLUtilities.ToXmlDocument(XDocument);
                        WebServiceClass.FinishExecution(idLogWebService);
                        // Adds an XML declaration ahead of the root element before returning.
                        XmlResult.InsertBefore(XmlResult.CreateXmlDeclaration("1.0", "UTF-8", null), XmlResult.DocumentElement);

                        return XmlResult;
                    }
                    else 
                    {
                        WebServiceClass.FinishExecution(idLogWebService);
                        XmlResult = ReturnXmlWithResult(XDocument, Resources.LogMessages.InvalidXML, idLogWebService);
                        return XmlResult;
                    }
                }
                else
                {
                    // The NotAuthorized message makes ReturnXmlWithResult skip FinishExecution,
                    // because no log row was opened without a login.
                    XmlResult = ReturnXmlWithResult(XDocument, Resources.LogMessages.NotAuthorized, idLogWebService);
                    return XmlResult;
                }
            }
            catch (Exception ex2)
            {
                ex = true;
                // OnError turns the exception into the Result text; objLoginInfo may still be null
                // here.
                String result = WebServiceClass.OnError(ex2, objLoginInfo);
                XDocument = AppendResult(XDocument, result);

                XmlResult = XMLUtilities.ToXmlDocument(XDocument);
                WebServiceClass.FinishExecution(idLogWebService);
                XmlResult.InsertBefore(XmlResult.CreateXmlDeclaration("1.0", "UTF-8", null), XmlResult.DocumentElement);
                return XmlResult;
            }
        }

        /// <summary>
        /// Converts the response to a DataSet-backed document using the ExchangeRateV2 schema and
        /// mails it to the addresses saved in Mails.
        /// </summary>
        private void SendNotification( XDocument XDocumentLog)
        {
            XmlDocument XmlDocument = XMLUtilities.ToXmlDocument(XDocumentLog);
            XmlDataDocument XmlDataDoc = new XmlDataDocument();

            XmlDataDoc.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\ExchangeRateV2.xsd"));
            XmlDataDoc.LoadXml(XmlDocument.InnerXml);

            Settings objConfig = getSettingsObject();
            // Subject is an instance field, so the settings prefix is inserted into the value
            // stored there.
            Subject = Subject.Insert(0, objConfig != null ? objConfig.PreSubjectText + " " : string.Empty);

            WebServiceClass.SendNotification(XmlDataDoc, Subject, Title, Body, Mails);
        }

        private Settings getSettingsObject()
        {
            SettingsBLL bll = new SettingsBLL(new LoginInfo());
            Settings Filter = new Settings();
            IList<Settings> Listado = new List<Settings>();

            Filter.IdCompany = g_idCompany;

            Listado = bll.Select(Filter);

            return (Listado.Count > 0) ? (Listado[0]) : null;
        }

        /// <summary>
        /// Appends a LogText entry to the record, creating the Log element on first use. It then
        /// stores the record and message in the database under the current log id.
        /// </summary>
        private void AddLog(ref XElement record, String LogMessage)
        {
            XElement Log = new XElement("LogText", LogMessage);
            if (record.Element("Log") == null)
            {
                XElement newLog = new XElement("Log");
                newLog.Add(Log);
                record.Add(newLog);
            }
            else
            {
                record.Element("Log").Add(Log);
            }

            // Register log in DB
            XmlNode XRecord = GetXmlNode(record);
            WebServiceClass.RegisterLogWS_V1(objLoginInfo, idLogWebService, XRecord, LogMessage);
        }

        /// <summary>
        /// Copies the element into a new XmlDocument and returns that document node, with the
        /// element as its root.
        /// </summary>
        private XmlNode GetXmlNode(XElement element)
        {
            XmlReader xmlReader = element.CreateReader();
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlReader);
            return xmlDocument;
        }

        /// <summary>
        /// Sets the Result text, closes the log row unless the login was refused, and tries to mail
        /// the response. Any mailing exception is ignored so the result is still returned.
        /// </summary>
        private XmlDocument ReturnXmlWithResult(XDocument XDocument, String result, int idLogWebService)
        {
            XDocument = AppendResult(XDocument, result);
            XmlDocument XmlError = XMLUtilities.ToXmlDocument(XDocument);
            if (result != Resources.LogMessages.NotAuthorized) WebServiceClass.FinishExecution(idLogWebService);
            try
            {
                SendNotification(XDocument);
            }
            catch (Exception)
            {
                ;
            }
            return XmlError;
        }


        /// <summary>
        /// Keeps exactly one Result element under the root: calling it with "OK" and then with
        /// "Error" leaves a single Result holding "Error".
        /// </summary>
        private XDocument AppendResult(XDocument doc, String Result)
        {

            XElement ExistResult = doc.Root.Element("Result");

            if (ExistResult != null)
            {
                doc.Root.SetElementValue("Result", Result);
            }
            else
            {
                XElement VarResult = new XElement("Result", Result);
                doc.Root.Add(VarResult);
            }

            return doc;
        }

        /// <summary>
        /// Writes a LogWebService row with the caller's login, the current time and web service id
        /// 1.
        /// </summary>
        private void RegisterLog(SupplyTrack.Objects.LoginInfo objLoginfo)
        {
            SupplyTrack.Objects.LogWebService objLog = new SupplyTrack.Objects.LogWebService();
            DAL.LogWebServiceDAL dal = new DAL.LogWebServiceDAL();
            objLog.Login = objLoginfo.Login;
            objLog.DateExecution = DateTime.Now;
            objLog.IdWebService = 1;

            dal.Insert(objLog);

        }
    }
}
