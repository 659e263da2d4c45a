/*
 * Builds and sends release notification emails, supplies the print data and localized labels for a
 * release PDF, and checks release dates against a location's work schedule. It also keeps location
 * inventory records with a history entry, and reads and sets a release's critical flag in its
 * exception tracking. The mail senders share one pattern: normalize the language code, build an
 * XML document rooted at a "Table" node, add the site URL, subject prefix and optional attachment,
 * send, and in two of them log the send. Date checks walk firm and forecast details, reloading the
 * work schedule only when the year changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml;
using IBatisNet.DataMapper;
using CrystalDecisions.Shared;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    public partial class ReleaseBLL : GenericBLL<Release, ReleaseDAL, int, ReleaseFinder>
    {
        #region Notifications

        /// <summary>
        /// Sends the notification for a release exception. It loads the release notification data,
        /// adds the site URL, action, events and cause to the XML, renders the release as a
        /// temporary PDF attachment, sends it to the release user's address with copies derived
        /// from recipients, logs the send and then deletes the PDF.
        /// </summary>
        private void SendMailException(int idRelease, string strCause, string strCauseFactor, string observations, IList<ReleaseDetail> lstEvents, string recipients, 
                                       string language, bool readingConfirmation, string action, string module,DataRow[] drRecipients)
        {

            // Two-letter codes become specific cultures, so "es" becomes "es-MX" and "en" becomes
            // "en-US". Any other value passes through unchanged and must already be a name
            // CreateSpecificCulture accepts.
            if (language.Equals("es")) language += "-MX";
            if (language.Equals("en")) language += "-US";

            // The first row of the first table supplies the release Number and User_Email used
            // further down, so the query must return at least one row.
            DataSet ds = clsNotificaciones.SelectReleaseNotificationData(Connection, idRelease,login, language);
            // Constraint checking is switched off before the set is wrapped, because the document
            // is then edited node by node.
            ds.EnforceConstraints = false;

            XmlDataDocument doc = new XmlDataDocument(ds);
            // Every element added below is appended under the first "Table" node, the first row of
            // the set, which is what the XSLT template reads.
            XmlNode Tabla = doc.SelectSingleNode("//Table");
            // URLSitio and URLSitioEstilo both carry the same DirSitio setting.
            XmlElement myURL = doc.CreateElement("URLSitio");
            myURL.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            Tabla.AppendChild(myURL);

            myURL = doc.CreateElement("URLSitioEstilo");
            myURL.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            Tabla.AppendChild(myURL);

            myURL = doc.CreateElement("Action");
            myURL.InnerText = action;
            Tabla.AppendChild(myURL);

            // The culture is built from the normalized code, so "es" yields es-MX month and day
            // names in every date written below.
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture(language);

            XmlNode DateNode = doc.SelectSingleNode("//Table/Date");
            // The stored date text is parsed and rewritten in the culture's long date pattern
            // ("D"), so the template shows a localized date rather than the raw value.
            DateNode.InnerText = Convert.ToDateTime(DateNode.InnerText).ToString("D", culture);

            // The myURL variable is reused here as the Events container, and one Event child is
            // added per detail passed in lstEvents.
            myURL = doc.CreateElement("Events");

            foreach (ReleaseDetail rd in lstEvents)
            {
                XmlElement eventNode = doc.CreateElement("Event");
                // Date and ConfirmedDate are read through Value, so every event passed in must
                // have both set; quantities use the default ToString formatting.
                eventNode.SetAttribute("Date", rd.Date.Value.ToString("D", culture));
                eventNode.SetAttribute("Quantity", rd.Quantity.ToString());
                eventNode.SetAttribute("ConfirmedDate", rd.ConfirmedDate.Value.ToString("D", culture));
                eventNode.SetAttribute("ConfirmedQuantity", rd.ConfirmedQuantity.ToString());

                // When no final confirmation exists, both final attributes are still written as
                // empty strings, so each Event carries the same set of attributes.
                if (rd.FinalConfirmedDate.HasValue)
                {
                    eventNode.SetAttribute("FinalConfirmedDate", rd.FinalConfirmedDate.Value.ToString("D", culture));
                    eventNode.SetAttribute("FinalConfirmedQuantity", rd.FinalConfirmedQuantity.ToString());
                }
                else
                {
                    eventNode.SetAttribute("FinalConfirmedDate", string.Empty);
                    eventNode.SetAttribute("FinalConfirmedQuantity", string.Empty);
                }

                myURL.AppendChild(eventNode);
            }
            
            // The Events container is attached only after every event is added; an empty lstEvents
            // still adds an empty Events element.
            Tabla.AppendChild(myURL);

            myURL = doc.CreateElement("CriticalCause");
            myURL.InnerText = strCause;
            Tabla.AppendChild(myURL);

            myURL = doc.CreateElement("CauseFactor");
            myURL.InnerText = strCauseFactor;
            Tabla.AppendChild(myURL);

            myURL = doc.CreateElement("Observations");
            myURL.InnerText = observations;
            Tabla.AppendChild(myURL);

            // The PDF path joins TemporalFileName, the release Number and ".pdf"; with Number
            // "R-15" the file ends in "R-15.pdf".
            string returnNumber = TemporalFileName + ds.Tables[0].Rows[0]["Number"] + ".pdf";
            // The print data and the label array are both built for the normalized language, so
            // the report and the email use the same culture.
            DataSet dates = ReleasePrintData(idRelease, language);
            string[,] values = ReportParameters(language);

            // Writes the PDF to returnNumber using the shared Report definition; this file must
            // exist before the send, which attaches it by path.
            clsImpresionDocumentos.CrearArchivo(Report, dates, values, ExportFormatType.PortableDocFormat, returnNumber);

            // The subject is the localized "ReleaseNotification" text, a space and the release
            // Number.
            string strSubject = Resources.SupplyTrack.ResourceManager.GetString("ReleaseNotification", culture) + " " + ds.Tables[0].Rows[0]["Number"];

            //add notification prefix
            string returnResult;
            var settings = getSettingsObject();
            // When settings exist, their PreSubjectText and a space are put in front, so "[QA]"
            // and "Release R-15" give "[QA] Release R-15"; with no settings the subject is left as
            // it is.
            strSubject = strSubject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // Sends through the XSLEvent template, with the release user's address, the copy list
            // built from recipients, and the PDF path as the only attachment; the returned text is
            // kept for the log.
            returnResult = EnviarNotificacion(ds.Tables[0].Rows[0]["User_Email"].ToString(), GetNotificationsCopyByEmail(recipients), 
                                             strSubject, doc, XSLEvent, language,
                                             ConfigurationSettings.AppSettings["SMTPServer"], readingConfirmation, new string[] { returnNumber },li.Culture,li.Login,li.IdCompany,ConfigurationSettings.AppSettings["DirSitio"]);

            // Records the send in the notification log with module, release, login, address,
            // subject, the send result and the recipient rows.
            clsNotificaciones.AplicarBitacoraNotificaciones(Connection, module, idRelease, login, ds.Tables[0].Rows[0]["User_Email"].ToString(), strSubject, returnResult,drRecipients);

            // The temporary PDF is removed only after sending and logging have both returned.
            File.Delete(returnNumber);
        }

        /// <summary>
        /// Notifies a difference between confirmed and final confirmed values for one release
        /// detail. It works like SendMailException but uses its own template, a per-detail query
        /// and no attachment.
        /// </summary>
        private void SendMailFinalConfDifference(int idRelease,int idReleaseDetail,string recipients,string language, bool readingConfirmation, string action, string module,DataRow[] drRecipients) 
        {
            if (language.Equals("es"))
                language += "-MX";
            if (language.Equals("en"))
                language += "-US";

            // The template path is resolved through HttpContext.Current, so this method only works
            // inside a web request.
            string strXSL =HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/ReleaseNotificationDifference.xslt");
            // The query takes the release, the detail and the login but not the language; only the
            // dates, subject and template use the culture.
            DataSet ds = clsNotificaciones.SelectReleaseNotificationDataFinalConfDifference(Connection, idRelease,idReleaseDetail, login);
            ds.EnforceConstraints = false;
            
            XmlDataDocument doc = new XmlDataDocument(ds);
            XmlNode Tabla = doc.SelectSingleNode("//Table");
            XmlElement myURL = doc.CreateElement("URLSitio");
            myURL.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            Tabla.AppendChild(myURL);
            
            myURL = doc.CreateElement("URLSitioEstilo");
            myURL.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            Tabla.AppendChild(myURL);
            
            myURL = doc.CreateElement("Action");
            myURL.InnerText = action;
            Tabla.AppendChild(myURL);
            
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture(language);
            
            // Date, ConfirmedDate and FinalConfirmedDate must all be present in the first Table
            // row, as each is parsed and rewritten in the culture's long date pattern.
            XmlNode DateNode = doc.SelectSingleNode("//Table/Date");
            DateNode.InnerText = Convert.ToDateTime(DateNode.InnerText).ToString("D", culture);

            XmlNode ConfirmedDateNode = doc.SelectSingleNode("//Table/ConfirmedDate");
            ConfirmedDateNode.InnerText = Convert.ToDateTime(ConfirmedDateNode.InnerText).ToString("D", culture);

            XmlNode FinalConfirmedDateNode = doc.SelectSingleNode("//Table/FinalConfirmedDate");
            FinalConfirmedDateNode.InnerText = Convert.ToDateTime(FinalConfirmedDateNode.InnerText).ToString("D", culture);
            
            string strSubject = Resources.SupplyTrack.ResourceManager.GetString("ReleaseNotification", culture) + " " + ds.Tables[0].Rows[0]["Number"];

            var settings = getSettingsObject();
            strSubject = strSubject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // This overload of EnviarNotificacion receives no attachment array, so the message
            // goes without a PDF.
            string returnResult = EnviarNotificacion(ds.Tables[0].Rows[0]["User_Email"].ToString(), GetNotificationsCopyByEmail(recipients), strSubject, doc, strXSL, language,
                                                     ConfigurationSettings.AppSettings["SMTPServer"], readingConfirmation,li.Culture,li.Login,li.IdCompany,ConfigurationSettings.AppSettings["DirSitio"]);

            // The send result is logged the same way as in SendMailException, against the release
            // rather than the detail.
            clsNotificaciones.AplicarBitacoraNotificaciones(Connection, module, idRelease, login, ds.Tables[0].Rows[0]["User_Email"].ToString(), strSubject, returnResult,drRecipients);
        }

        /// <summary>
        /// Sends a mail through the given XSL template and attaches the given file. The XML
        /// document holds only the site URLs, because the template needs no release data.
        /// </summary>
        private void SendMail(string recipientEmail, string language, string AttachedFile, string XSL, string strSubject, int idCompany)
        {
            if (language.Equals("es"))
                language += "-MX";
            if (language.Equals("en"))
                language += "-US";

            // The document is built by hand as NewDataSet/Table, the same shape an XmlDataDocument
            // over a DataSet would give, so the templates find URLSitio at the same path.
            XmlDataDocument doc = new XmlDataDocument();
            XmlElement rel = doc.CreateElement("NewDataSet");
            XmlElement table = doc.CreateElement("Table");

            XmlElement myURL = doc.CreateElement("URLSitio");
            myURL.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            XmlElement myURLStyle = doc.CreateElement("URLSitioEstilo");
            myURLStyle.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            
            table.AppendChild(myURL);
            table.AppendChild(myURLStyle);

            rel.AppendChild(table);
            // The root element must be appended to the document last, after its children are in
            // place.
            doc.AppendChild(rel);

            //add notification prefix
            var settings = getSettingsObject();
            // Adds the same settings prefix as the other senders; a null settings object leaves
            // the subject as passed in.
            strSubject = strSubject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            // A separate LoginInfo carrying only the current company id is used to build the
            // GeneralContentBLL that turns recipientEmail into the copy list.
            LoginInfo loginInfoBLL = new LoginInfo();
            loginInfoBLL.IdCompany = li.IdCompany;
            GeneralContentBLL GeneralContentBLLlogInfo = new GeneralContentBLL(loginInfoBLL);

            // The NotificationsEMail setting is passed where the other senders pass the release
            // user's address, and reading confirmation is always off. The idCompany argument is
            // sent as given, not li.IdCompany.
            string ret = EnviarNotificacion(ConfigurationSettings.AppSettings["NotificationsEMail"], GeneralContentBLLlogInfo.GetNotificationsCopyByEmail(recipientEmail), strSubject, doc, 
                                                 XSL, language, ConfigurationSettings.AppSettings["SMTPServer"], false, new string[]{AttachedFile},idCompany,li.Login,ConfigurationSettings.AppSettings["DirSitio"]);

        }


        /// <summary>
        /// Runs ST_SelectReleasePrintData for a release and culture and names the result tables for
        /// the report.
        /// </summary>
        private DataSet ReleasePrintData(int idRelease, string language)
        {
            DataSet ds = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(Connection, CommandType.StoredProcedure, "ST_SelectReleasePrintData",
                new System.Data.SqlClient.SqlParameter("@idRelease", idRelease), new System.Data.SqlClient.SqlParameter("@culture", language));

            // The report binds its sections by table name, so the first three result sets are
            // renamed Header, Details and PreviousReleaseDetails in that order. The procedure must
            // return at least three sets.
            ds.Tables[0].TableName = "Header";
            ds.Tables[1].TableName = "Details";
            ds.Tables[2].TableName = "PreviousReleaseDetails";

            return ds;
        }

        /// <summary>
        /// Returns the report's parameter names and their labels in the given culture. Column 0
        /// holds the parameter name and column 1 its localized resource string.
        /// </summary>
        private string[,] ReportParameters(string language)
        {
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture(language);

            // The array has exactly 42 rows, indexed 0 to 41, and every row is filled below;
            // adding a parameter means growing this size as well.
            string[,] ValoresPar = new string[42, 2];
            ValoresPar[0, 0] = "title";
            ValoresPar[0, 1] = Resources.SupplyTrack.ResourceManager.GetString("Release", culture);
            ValoresPar[1, 0] = "supplier";
            ValoresPar[1, 1] = Resources.SupplyTrack.ResourceManager.GetString("Supplier", culture);
            ValoresPar[2, 0] = "customer";
            ValoresPar[2, 1] = Resources.SupplyTrack.ResourceManager.GetString("Customer", culture);
            ValoresPar[3, 0] = "origin";
            ValoresPar[3, 1] = Resources.SupplyTrack.ResourceManager.GetString("Origin", culture);
            ValoresPar[4, 0] = "destination";
            ValoresPar[4, 1] = Resources.SupplyTrack.ResourceManager.GetString("Destination", culture);
            ValoresPar[5, 0] = "zipCode";
            ValoresPar[5, 1] = Resources.SupplyTrack.ResourceManager.GetString("ZipCode", culture);
            ValoresPar[6, 0] = "taxId";
            ValoresPar[6, 1] = Resources.SupplyTrack.ResourceManager.GetString("TaxId", culture);
            ValoresPar[7, 0] = "location";
            ValoresPar[7, 1] = Resources.SupplyTrack.ResourceManager.GetString("Location", culture);
            ValoresPar[8, 0] = "releaseNumber";
            ValoresPar[8, 1] = Resources.SupplyTrack.ResourceManager.GetString("ReleaseNumber", culture);
            ValoresPar[9, 0] = "date";
            ValoresPar[9, 1] = Resources.SupplyTrack.ResourceManager.GetString("Date", culture);
            ValoresPar[10, 0] = "accepted";
            ValoresPar[10, 1] = Resources.SupplyTrack.ResourceManager.GetString("Accepted", culture);
            ValoresPar[11, 0] = "order";
            ValoresPar[11, 1] = Resources.SupplyTrack.ResourceManager.GetString("Order", culture);
            ValoresPar[12, 0] = "incoterm";
            ValoresPar[12, 1] = Resources.SupplyTrack.ResourceManager.GetString("Incoterm", culture);
            ValoresPar[13, 0] = "partModel";
            ValoresPar[13, 1] = Resources.SupplyTrack.ResourceManager.GetString("Part", culture);
            ValoresPar[14, 0] = "description";
            ValoresPar[14, 1] = Resources.SupplyTrack.ResourceManager.GetString("Description", culture);
            ValoresPar[15, 0] = "orderedQuantity";
            ValoresPar[15, 1] = Resources.SupplyTrack.ResourceManager.GetString("OrderedQuantity", culture);
            ValoresPar[16, 0] = "accumulated";
            ValoresPar[16, 1] = Resources.SupplyTrack.ResourceManager.GetString("Accumulated", culture);
            ValoresPar[17, 0] = "quantity";
            ValoresPar[17, 1] = Resources.SupplyTrack.ResourceManager.GetString("Quantity", culture);
            ValoresPar[18, 0] = "confirmedDate";
            ValoresPar[18, 1] = Resources.SupplyTrack.ResourceManager.GetString("ConfirmedDate", culture);
            ValoresPar[19, 0] = "confirmedQuantity";
            ValoresPar[19, 1] = Resources.SupplyTrack.ResourceManager.GetString("ConfirmedQuantity", culture);
            ValoresPar[20, 0] = "finalConfirmedDate";
            ValoresPar[20, 1] = Resources.SupplyTrack.ResourceManager.GetString("FinalConfirmedDate", culture);
            ValoresPar[21, 0] = "finalConfirmedQuantity";
            ValoresPar[21, 1] = Resources.SupplyTrack.ResourceManager.GetString("FinalConfirmedQuantity", culture);
            ValoresPar[22, 0] = "firmEvents";
            ValoresPar[22, 1] = Resources.SupplyTrack.ResourceManager.GetString("FirmEvents", culture);
            ValoresPar[23, 0] = "forecastEvents";
            ValoresPar[23, 1] = Resources.SupplyTrack.ResourceManager.GetString("ForecastEvents", culture);
            ValoresPar[24, 0] = "page";
            ValoresPar[24, 1] = Resources.SupplyTrack.ResourceManager.GetString("Page", culture);
            ValoresPar[25, 0] = "dateFormat";
            // Along with the labels, the report receives its date and date-time format strings
            // from the resources, so dates in the PDF follow the chosen culture.
            ValoresPar[25, 1] = Resources.SupplyTrack.ResourceManager.GetString("DateFormat", culture);
            ValoresPar[26, 0] = "DateTimeFormat";
            ValoresPar[26, 1] = Resources.SupplyTrack.ResourceManager.GetString("DateTimeFormat", culture);
            ValoresPar[27, 0] = "confirmed";
            ValoresPar[27, 1] = Resources.SupplyTrack.ResourceManager.GetString("Confirmed", culture);
            ValoresPar[28, 0] = "authorized";
            ValoresPar[28, 1] = Resources.SupplyTrack.ResourceManager.GetString("Authorized", culture);
            ValoresPar[29, 0] = "rejected";
            ValoresPar[29, 1] = Resources.SupplyTrack.ResourceManager.GetString("Rejected", culture);
            ValoresPar[30, 0] = "new";
            ValoresPar[30, 1] = Resources.SupplyTrack.ResourceManager.GetString("New", culture);
            ValoresPar[31, 0] = "variation";
            ValoresPar[31, 1] = Resources.SupplyTrack.ResourceManager.GetString("Variation", culture);
            ValoresPar[32, 0] = "previousRelease";
            ValoresPar[32, 1] = Resources.SupplyTrack.ResourceManager.GetString("PreviousRelease", culture);
            ValoresPar[33, 0] = "finalAccumulated";
            ValoresPar[33, 1] = Resources.SupplyTrack.ResourceManager.GetString("FinalAccumulated", culture);
            ValoresPar[34, 0] = "quantityToShip";
            ValoresPar[34, 1] = Resources.SupplyTrack.ResourceManager.GetString("QuantityToShip", culture);
            ValoresPar[35, 0] = "shippedQuantity";
            ValoresPar[35, 1] = Resources.SupplyTrack.ResourceManager.GetString("ShippedQuantity", culture);
            ValoresPar[36, 0] = "undershipment";
            ValoresPar[36, 1] = Resources.SupplyTrack.ResourceManager.GetString("Undershipment", culture);
            ValoresPar[37, 0] = "overshipment";
            ValoresPar[37, 1] = Resources.SupplyTrack.ResourceManager.GetString("Overshipment", culture);
            ValoresPar[38, 0] = "status";
            ValoresPar[38, 1] = Resources.SupplyTrack.ResourceManager.GetString("Status", culture);
            ValoresPar[39, 0] = "initialAccumulated";
            ValoresPar[39, 1] = Resources.SupplyTrack.ResourceManager.GetString("InitialAccumulated", culture);
            ValoresPar[40, 0] = "erpTransferNumber";
            ValoresPar[40, 1] = Resources.SupplyTrack.ResourceManager.GetString("ERPTransferNumber", culture);
            ValoresPar[41, 0] = "erpTransferDate";
            ValoresPar[41, 1] = Resources.SupplyTrack.ResourceManager.GetString("ERPTransferDate", culture);

            // A resource missing for the culture falls back through the resource manager's normal
            // lookup.
            return ValoresPar;
        }

        #endregion

        /// <summary>
        /// Writes a stock figure for one location inventory record and appends a history entry. It
        /// updates the matching record if one exists and inserts the given one if not.
        /// </summary>
        private void UpdateLocationInventory(Inventory inventory)
        {
            InventoryFinder inventoryFinder = new InventoryFinder();
            inventoryFinder.IdLocation = inventory.IdLocation;
            // Part, model, supplier and customer ids that are zero or negative are sent to the
            // finder as 0; location, CUM and WMS status are copied as they are.
            inventoryFinder.IdPart = inventory.IdPart > 0 ? inventory.IdPart : 0;
            inventoryFinder.IdModel = inventory.IdModel > 0 ? inventory.IdModel : 0;
            inventoryFinder.IdSupplier = inventory.IdSupplier > 0 ? inventory.IdSupplier : 0;
            inventoryFinder.IdCustomer = inventory.IdCustomer > 0 ? inventory.IdCustomer : 0;
            inventoryFinder.IdCUM = inventory.IdCUM;
            inventoryFinder.IdStatusWMS = inventory.IdStatusWMS;

            // The lookup decides between insert and update, and only the first match is used when
            // several records qualify.
            IList<Inventory> lstLocInventories = SelectInventory(inventoryFinder);

            // On insert, the new id is written back into the passed object, so the history entry
            // below gets a valid IdInventory.
            if (lstLocInventories.Count == 0)
            {
                inventory.IdInventory = InsertInventory(inventory);
            }
            else
            {
                // On update, only Stock is copied onto the stored record; its other fields stay as
                // they are, and the local variable then points at the stored record.
                lstLocInventories[0].Stock = inventory.Stock;
                inventory = lstLocInventories[0];
                UpdateInventory(inventory);
            }

            // Every call adds a history row with the final stock and the current local time,
            // whether the record was inserted or updated.
            InventoryHistoricalMovement inventoryHistoricalMovement = new InventoryHistoricalMovement();
            inventoryHistoricalMovement.IdInventory = inventory.IdInventory;
            inventoryHistoricalMovement.Stock = inventory.Stock;
            inventoryHistoricalMovement.Date = DateTime.Now;
            InsertInventoryHistoricalMovement(inventoryHistoricalMovement);
        }

        /// <summary>
        /// Collects every release detail whose date falls on a non-working day or a holiday of the
        /// destination location's schedule. With firstConfirmation it checks all firm and forecast
        /// details by ConfirmedDate; otherwise it checks only selected firm details by
        /// FinalConfirmedDate.
        /// </summary>
        private List<ReleaseDetail> InvalidDates(Release release, bool firstConfirmation)
        {
            // A single schedule is carried across every loop and replaced only when a detail's
            // year differs from its Year, so consecutive details in one year reuse one lookup.
            WorkSchedule workSchedule = new WorkSchedule();
            List<ReleaseDetail> lstInvalidDates = new List<ReleaseDetail>();

            foreach (ReleaseDetail firmReleaseDetail in release.LstFirmDetails)
            {
                ReleaseDetail rd = firmReleaseDetail;

                // A firm detail with no ConfirmedDate always reloads the schedule by the year of
                // its Date; one with ConfirmedDate reloads only on a year change.
                if (!rd.ConfirmedDate.HasValue)
                    workSchedule = SearchWorkSchedule(release.IdDestinationLocation, rd.Date.Value.Year);
                else if (workSchedule.Year != rd.ConfirmedDate.Value.Year)
                    workSchedule = SearchWorkSchedule(release.IdDestinationLocation, rd.ConfirmedDate.Value.Year);

                // On later confirmations only details marked Selected are validated; the schedule
                // is still refreshed for unselected ones.
                if (firstConfirmation || (!firstConfirmation && rd.Selected))
                    ValidateDate(rd, workSchedule, lstInvalidDates, firstConfirmation);

                //Revision de la programacion de Firme
                foreach (ReleaseDetail confirmedDetail in rd.LstConfirmedDetails)
                {
                    ReleaseDetail confirmedDetailLocal = confirmedDetail;
                    // Confirmed sub-details without a ConfirmedDate keep the current schedule.
                    if (confirmedDetailLocal.ConfirmedDate.HasValue && workSchedule.Year != confirmedDetailLocal.ConfirmedDate.Value.Year)
                        workSchedule = SearchWorkSchedule(release.IdDestinationLocation, confirmedDetailLocal.ConfirmedDate.Value.Year);

                    if (firstConfirmation || (!firstConfirmation && confirmedDetailLocal.Selected))
                        ValidateDate(confirmedDetailLocal, workSchedule, lstInvalidDates, firstConfirmation);
                }
            }

            //Revision de la programacion de Forecast
            if (firstConfirmation)
            {
                // Forecast details are checked only on the first confirmation, and they and their
                // sub-details are read through ConfirmedDate.Value, so each must have a confirmed
                // date.
                foreach (ReleaseDetail foreCastReleaseDetail in release.LstForeCastDetails)
                {
                    ReleaseDetail rd2 = foreCastReleaseDetail;

                    if (workSchedule.Year != rd2.ConfirmedDate.Value.Year)
                        workSchedule = SearchWorkSchedule(release.IdDestinationLocation, rd2.ConfirmedDate.Value.Year);
                    ValidateDate(rd2, workSchedule, lstInvalidDates, firstConfirmation);

                    foreach (ReleaseDetail confirmedDetail in rd2.LstConfirmedDetails)
                    {
                        ReleaseDetail confirmedDetail2 = confirmedDetail;

                        if (workSchedule.Year != confirmedDetail2.ConfirmedDate.Value.Year)
                            workSchedule = SearchWorkSchedule(release.IdDestinationLocation, confirmedDetail2.ConfirmedDate.Value.Year);
                        ValidateDate(confirmedDetail2, workSchedule, lstInvalidDates, firstConfirmation);
                    }
                }
            }

            // A detail can appear once per failing check; the list is empty when every date passes
            // or no schedule was found.
            return lstInvalidDates;
        }

        /// <summary>
        /// Finds the work schedule for a location and year, falling back to the schedule of the
        /// location's entity, and loads its holidays.
        /// </summary>
        private WorkSchedule SearchWorkSchedule(int idLocation, int year)
        {
            WorkSchedule workSchedule = new WorkSchedule();

            WorkScheduleFinder wsFinder = new WorkScheduleFinder();

            wsFinder.IdLocation = idLocation;
            wsFinder.WorkScheduleYear = year;

            // The first schedule matching location and year wins.
            IList<WorkSchedule> lstWorkSchedule = SelectWorkSchedule(wsFinder);
            if (lstWorkSchedule.Count > 0)
            {
                workSchedule = lstWorkSchedule[0];
            }
            else
            {
                // With no location schedule, the location is loaded and the search repeats by its
                // IdEntidad for the same year.
                Ubicacion loc = SelectLocation(idLocation);

                wsFinder = new WorkScheduleFinder();
                wsFinder.IdEntity = loc.IdEntidad;
                wsFinder.WorkScheduleYear = year;

                lstWorkSchedule = SelectWorkSchedule(wsFinder);
                if (lstWorkSchedule.Count > 0)
                {
                    workSchedule = lstWorkSchedule[0];
                }
            }

            // An IdWorkSchedule above 0 marks a schedule that was found; only then are its
            // holidays loaded.
            if (workSchedule.IdWorkSchedule > 0)
            {
                wsFinder = new WorkScheduleFinder();
                wsFinder.IdWorkSchedule = workSchedule.IdWorkSchedule;
                workSchedule.WorkScheduleHolidays = SelectWorkScheduleHoliday(wsFinder);
            }
            else
            {
                // When nothing is found, the empty schedule still gets the requested Year, so
                // InvalidDates does not search again for later details of that year.
                workSchedule.Year = year;
            }

            return workSchedule;
        }

        /// <summary>
        /// Adds rd to lstInvalidDates when its date is a non-working weekday or a holiday in the
        /// schedule. With no schedule found, no date is rejected.
        /// </summary>
        private void ValidateDate(ReleaseDetail rd, WorkSchedule workSchedule, List<ReleaseDetail> lstInvalidDates, bool firsConfirmation)
        {
            // The first confirmation checks ConfirmedDate and later ones check FinalConfirmedDate;
            // the chosen value must be set, as it is read through Value.
            DateTime? ReleaseDate = firsConfirmation ? rd.ConfirmedDate : rd.FinalConfirmedDate;

            if (workSchedule.IdWorkSchedule > 0)
            {
                // Each day of the week maps to its boolean flag on the schedule; a date is
                // rejected when its weekday's flag is false.
                if (ReleaseDate.Value.DayOfWeek == System.DayOfWeek.Sunday && !workSchedule.Sunday ||
                    ReleaseDate.Value.DayOfWeek == System.DayOfWeek.Monday && !workSchedule.Monday ||
                    ReleaseDate.Value.DayOfWeek == System.DayOfWeek.Tuesday && !workSchedule.Tuesday ||
                    ReleaseDate.Value.DayOfWeek == System.DayOfWeek.Wednesday && !workSchedule.Wednesday ||
                    ReleaseDate.Value.DayOfWeek == System.DayOfWeek.Thursday && !workSchedule.Thursday ||
                    ReleaseDate.Value.DayOfWeek == System.DayOfWeek.Friday && !workSchedule.Friday ||
                    ReleaseDate.Value.DayOfWeek == System.DayOfWeek.Saturday && !workSchedule.Saturday
                    )
                {
                    lstInvalidDates.Add(rd);
                }
                else
                {
                    // Holidays are checked only for dates that passed the weekday check, so a
                    // detail is never added twice in one call.
                    foreach (WorkScheduleHoliday wsh in workSchedule.WorkScheduleHolidays)
                    {
                        // Only the calendar dates are compared and times of day are ignored; break
                        // stops at the first matching holiday.
                        if (wsh.Date.Date == ReleaseDate.Value.Date)
                        {
                            lstInvalidDates.Add(rd);
                            break;
                        }
                    }
                }
            }
        }

        #region Critico

        /// <summary>
        /// Marks the release's exception track as critical with the given cause, forum and
        /// observations. It returns 1 when updated, 2 when the release has no exception track, and
        /// 3 when the first track is already critical.
        /// </summary>
        public int MarkAsCritical(int IdRelease, int IdCause, int IdForum, string observations)
        {
            ExceptionTrack excepTrack = new ExceptionTrack();
            ExceptionTrackBLL excepTrackBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstExcepTrack = new List<ExceptionTrack>();
            ExceptionTrackFinder excepFilter = new ExceptionTrackFinder();
            int iModificado = 0;

            try
            {
                excepFilter.IdRelease = IdRelease;
                // Only the first track returned is looked at, even when the release has several.
                lstExcepTrack = excepTrackBLL.Select(excepFilter);

                if (lstExcepTrack.Count > 0)
                {
                    if (!(lstExcepTrack[0].Critico))
                    {
                        excepTrack = lstExcepTrack[0];
                        excepTrack.Critico = true;
                        excepTrack.IdCausa = IdCause;
                        excepTrack.IdForo = IdForum;
                        excepTrack.Observaciones = observations;
                        excepTrackBLL.Update(excepTrack);
                        iModificado = 1;
                    }
                    else
                    {
                        iModificado = 3;
                    }

                }
                else
                {
                    iModificado = 2;
                }

            }
            catch (SupplyTrackException supEx)
            {
                // Application exceptions pass through unchanged, while any other exception is
                // wrapped with the connection, the user's login and the current request URL.
                throw supEx;
            }
            catch (Exception exg)
            {
                throw new SupplyTrackUnhandledException(exg, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return iModificado;
        }

        /// <summary>
        /// Reports whether a release is critical. It returns 1 if any of its exception tracks is
        /// marked critical, 2 if it has none, and 0 if tracks exist but none is critical.
        /// </summary>
        public int IsCritical(int IdRelease)
        {
            ExceptionTrack excepTrack = new ExceptionTrack();
            ExceptionTrackBLL excepTrackBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstExcepTrack = new List<ExceptionTrack>();
            ExceptionTrackFinder excepFilter = new ExceptionTrackFinder();
            int iModificado = 0;

            try
            {
                excepFilter.IdRelease = IdRelease;
                lstExcepTrack = excepTrackBLL.Select(excepFilter);

                if (lstExcepTrack.Count > 0)
                {
                    // Unlike MarkAsCritical, every track is checked, so a critical flag on any of
                    // them gives 1.
                    foreach (var track in lstExcepTrack)
                    {
                        if (track.Critico)
                            iModificado = 1;
                    }
                }
                else
                {
                    iModificado = 2;
                }

            }
            catch (SupplyTrackException supEx)
            {
                throw supEx;
            }
            catch (Exception exg)
            {
                throw new SupplyTrackUnhandledException(exg, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return iModificado;
        }

        /// <summary>
        /// Agrega información a la tabla de historico de status.
        /// Se usa en el caso de: Reviewed.
        /// </summary>
        /// <param name="IdRelease"> Identificador de Release</param>
        public void AddReleaseReview(int IdRelease)
        {
            // Records a review in the release's status history, with status "V", remark "Reviewed"
            // and the current login.
            ReleaseHistoricalStatusBLL relHistBLL = new ReleaseHistoricalStatusBLL(li);
            ReleaseHistoricalStatus iReleasehist = new ReleaseHistoricalStatus();

            try
            {
                iReleasehist.IdRelease = IdRelease;
                iReleasehist.Login = login;
                iReleasehist.Status = "V";
                iReleasehist.Remarks = "Reviewed";
                relHistBLL.Insert(iReleasehist);
            }
            catch (SupplyTrackException supEx)
            {
                throw supEx;
            }
            catch (Exception exg)
            {
                throw new SupplyTrackUnhandledException(exg, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        #endregion
        /// <summary>
        /// Validates if the confirmations have final authorization pending
        /// </summary>
        public bool HasPendingFinalAuthorizations(int idReleaseDetail)
        {
            // A detail counts as pending when it has no final authorization date or has one with
            // status "R", or when any firm confirmed detail under it lacks a final authorization
            // date.
            ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(li);
            ReleaseDetailFinder finder = new ReleaseDetailFinder();
            ReleaseDetail rd;
            bool hasPendingAuth = false;

            rd = SelectReleaseDetail(idReleaseDetail);

            if (!rd.FinalAuthorizationDate.HasValue ||
                 (rd.FinalAuthorizationDate.HasValue && rd.Status == "R"))
            {
                hasPendingAuth = true;
            }

            // The child confirmations are loaded as firm details of the same release whose parent
            // is idReleaseDetail.
            finder.Firm = true;
            finder.IdRelease = rd.IdRelease;
            finder.IdReleaseDetailP = idReleaseDetail;
            rd.LstConfirmedDetails = SelectReleaseDetail(finder);

            // The loop only ever sets the flag to true, so one unauthorized child is enough.
            foreach (ReleaseDetail rdConfirmed in rd.LstConfirmedDetails)
            {
                if (!rdConfirmed.FinalAuthorizationDate.HasValue)
                    hasPendingAuth = true;
            }

            return hasPendingAuth;
        }

        #region WebServices

        /// <summary>
        /// Returns true only when the DAL returns a release whose IdIncoterm is above 0; a null
        /// result gives false.
        /// </summary>
        private bool SelectIncotermOrderRelease(int idRelease)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            Release release = new Release();
            bool boolReturn = false;
            release = releaseDAL.SelectIncotermOrderRelease(idRelease);
            if (release != null && release.IdIncoterm > 0)
                boolReturn = true;
            return boolReturn;
        }

        private int SelectIdSupplier(int idRelease)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            Release release = new Release();
            // The DAL result is read without a null check, so the release must exist.
            release = releaseDAL.SelectIdSupplier(idRelease);
            return release.IdSupplier;
        }

        /// <summary>
        /// Picks the login to notify about a release: the planner of the related part, or else the
        /// current company's contact login. When neither exists it reports the release number to
        /// support and returns an empty string.
        /// </summary>
        private string SelectLoginToSendMail(int IdRelase)
        {
            PartsXSupplier pxs = new PartsXSupplier();
            string strLogin = string.Empty;

            pxs = SelectPartRelatedToRelease(IdRelase);
            if (pxs != null && !string.IsNullOrEmpty(pxs.IdPlanner))
            {
                strLogin = pxs.IdPlanner;
            }
            else
            {
                // The fallback uses the logged-in company's entity, not an entity read from the
                // release.
                EntidadBLL entBLL = new EntidadBLL(li);
                Entidad ent = new Entidad();

                ent = entBLL.Select(li.IdCompany);

                if (ent != null && !string.IsNullOrEmpty(ent.LoginContacto))
                    strLogin = ent.LoginContacto;
            }

            if (string.IsNullOrEmpty(strLogin))
            {
                Release rel = new Release();
                ErrorLogBLL errLogBLL = new ErrorLogBLL(li);
                rel = SelectRelease(IdRelase);
                // The release Number replaces "{0}" in the TheUpdateNotSent message.
                String strMsg = Resources.LogMessages.TheUpdateNotSent.Replace("{0}", rel.Number);
                // The exception is built, not thrown; its IdError identifies the error record that
                // SendNotification mails to the SupportEMail address.
                SupplyTrackUnhandledException genEx = new SupplyTrackUnhandledException(new Exception(strMsg), this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                errLogBLL.SendNotification(genEx.IdError, ConfigurationSettings.AppSettings["SupportEMail"]);
            }

            return strLogin;
        }
        #endregion

        #region Web Method

        /// <summary>
        /// Obtiene objeto Parte por Release
        /// </summary>
        public PartsXSupplier SelectPartRelatedToRelease(int idRelease)
        {
            // Each web method builds a new DAL, gives it this object's mapper and returns the
            // DAL's result unchanged.
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            return releaseDAL.SelectPartRelatedToRelease(idRelease);
        }

        /// <summary>
        /// Passes the finder to the DAL's release-by-number query; any filtering is done there.
        /// </summary>
        public IList<Release> SelectReleaseByNumber(ReleaseFinder param)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            return releaseDAL.SelectReleaseByNumber(param);
        }

        /// <summary>
        /// Passes the finder to the DAL's duplicated-release query.
        /// </summary>
        public IList<Release> SelectDuplicatedRelease(ReleaseFinder param)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            return releaseDAL.SelectDuplicatedRelease(param);
        }

        /// <summary>
        /// Passes the finder to the DAL's release-confirmation query.
        /// </summary>
        public IList<Release> SelectReleaseConfirm(ReleaseFinder param)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            return releaseDAL.SelectReleaseConfirm(param);
        }

        #endregion
    }
}
