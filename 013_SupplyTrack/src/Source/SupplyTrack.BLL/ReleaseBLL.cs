/*
 * Business-layer operations for releases. Private wrappers create a fresh DAL object bound to the
 * shared mapper to update or physically delete release details, inventory, historical status and
 * releases, and rethrow any failure as a new Exception whose message starts with tier, class and
 * method. Public methods persist final confirmation, cancellation or closed status through
 * ReleaseDAL. The mail routine sends one notification per selected firm detail: it loads
 * notification data, appends nodes to its XML, exports a PDF and optionally a calendar file, sends
 * the mail, logs the send, and deletes the PDF.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brimelor.DataAccessLayer.Objects.Grid;
using Brimelor.DataAccessLayer.DataMapper;
using Brimelor.DataAccessLayer.Objects;
using MELTEMEX.Particular;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using System.Xml;
using Brimelor.BusinessLayer;
using System.Configuration;

using MELTEMEX.EasyMail;
using SupplyTrack.Objects.Finders;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Globalization;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using Ionic.Zip;
using System.IO;
using System.Net.Mail;
using System.Web.UI;
using System.Xml.Serialization;
using XmlV2Class;
using RestSharp;
using Newtonsoft.Json;
using TalmeRo.eHub.Common.Objects.Requests;
using SupplyTrack.BLL.Helpers;

using System.Data.SqlClient;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase Release BLL. Tier 3
    /// </summary>
    public partial class ReleaseBLL : GenericBLL<Release, ReleaseDAL, int, ReleaseFinder>
    {
        #region Private Methods

        /// <summary>
        /// Metodo privado para actualizar ReleaseDetail
        /// </summary>
        /// <param name="obj">objeto ReleaseDetail</param>
        private void UpdateReleaseDetail(ReleaseDetail obj)
        {
            try
            {
                // The DAL is given this class's mapper, so the update goes through the same
                // mapping the rest of the BLL uses.
                new ReleaseDetailDAL() { Map = this.mapper }.Update(obj);
            }
            catch (Exception e)
            {
                // Only the original message is carried over, after the location prefix; the caught
                // exception is not attached as an inner exception.
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDetailDAL; Method:Update;\n" + e.Message);
            }
        }

        /// <summary>
        /// Metodo privado para actualizar Inventory
        /// </summary>
        /// <param name="obj">objeto Inventory</param>
        private void UpdateInventory(Inventory obj)
        {
            try
            {
                new InventoryDAL() { Map = mapper }.Update(obj);
            }
            catch (Exception e)
            {
                // Same wrapping pattern as the detail update: callers see a plain Exception whose
                // message names InventoryDAL.Update, followed by the DAL error text.
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:InventoryDAL; Method:Update;\n" + e.Message);
            }
        }

        /// <summary>
        /// Actualizar la confirmacion total en la release.
        /// </summary>
        /// <param name="param"></param>
        public void UpdateReleaseFinalConfirm(Release param)
        {
            // The final confirmation is stored first; the release status is then set to "O" with
            // an empty text argument and two nulls through UpdateStatus.
            new ReleaseDAL() { Map = this.mapper }.UpdateReleaseFinalConfirm(param);
            this.UpdateStatus(param.IdRelease, "O", String.Empty, null, null);
        }

        public void UpdateReleaseCancel(Release param)
        {
            // Unlike UpdateReleaseFinalConfirm, this makes no status change after the DAL call.
            new ReleaseDAL() { Map = this.mapper }.UpdateReleaseCancel(param);
        }

        /// <summary>
        /// Actualizar release a closed
        /// </summary>
        /// <param name="idRelease"></param>
        public void UpdateStatusReleaseToClosed(int idRelease)
        {
            new ReleaseDAL() { Map = this.mapper }.UpdateStatusReleaseToClosed(idRelease);
        }

        /// <summary>
        /// Metodo privado para eliminar fisicamente ReleaseHistoricalStatus
        /// </summary>
        /// <param name="releaseHistoricalStatus">objeto ReleaseHistoricalStatus</param>
        private void PhysicalDeleteReleaseHistoricalStatus(ReleaseHistoricalStatus releaseHistoricalStatus)
        {
            try
            {
                // Deletes the historical status row itself rather than marking it; a failure is
                // rewrapped with the PhysicalDelete location.
                new ReleaseHistoricalStatusDAL { Map = this.mapper }.PhysicalDelete(releaseHistoricalStatus);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseHistoricalStatusDAL; Method:PhysicalDelete;\n" + e.Message);
            }
        }

        /// <summary>
        /// Metodo privado para eliminar fisicamente ReleaseDetail
        /// </summary>
        /// <param name="obj">objeto ReleaseDetail</param>
        private void PhysicalDeleteReleaseDetail(ReleaseDetail obj)
        {
            try
            {
                // This overload passes the whole detail object; the overload below deletes by
                // identifier only.
                new ReleaseDetailDAL { Map = mapper }.PhysicalDelete(obj);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDetailDAL; Method:PhysicalDelete;\n" + e.Message);
            }
        }

        /// <summary>
        /// Metodo privado para eliminar fisicamente ReleaseDetail
        /// </summary>
        /// <param name="id">identificador ReleaseDetail</param>
        private void PhysicalDeleteReleaseDetail(int id)
        {
            try
            {
                new ReleaseDetailDAL { Map = mapper }.PhysicalDelete(id);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDetailDAL; Method:PhysicalDelete;\n" + e.Message);
            }
        }

        /// <summary>
        /// Metodo privado para eliminar fisicamente Release
        /// </summary>
        /// <param name="id">identificador Release</param>
        private void PhysicalDeleteRelease(int id)
        {
            try
            {
                // Removes the release row by identifier through a mapper-bound ReleaseDAL.
                new ReleaseDAL { Map = mapper }.PhysicalDelete(id);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location:ReleaseBLL.cs; Class:ReleaseDAL; Method:PhysicalDelete;\n" + e.Message);
            }
        }

        /// <summary>
        /// Enviar notificación de confirmación a co-despachador
        /// </summary>        
        /// <param name="release">Release</param>
        /// <param name="recipients">Destinatarios</param>
        /// <param name="language">Idioma</param>
        /// <param name="readingConfirmation">Confirmación de lectura</param>        
        /// <param name="drRecipients">Row con datos para historial de notificaciones</param>
        private void SendMailConfirmedAuthorized(Release release,
            string recipients, string language, bool readingConfirmation, string action, string module, DataRow[] drRecipients)
        {            
            // The culture is built from the language code before a region is appended. For "en",
            // cInfo comes from "en", and language becomes "en-US" for the data and report calls.
            // Codes other than "es" and "en" are left as they are.
            CultureInfo cInfo = CultureInfo.CreateSpecificCulture(language);

            if (language.Equals("es")) language += "-MX";
            if (language.Equals("en")) language += "-US";

            // Holds one row per selected firm detail, with its Date in long date form ("D") for
            // cInfo. The row count sets how many mails are sent. A selected detail with a null
            // Date throws at Value.
            DataTable dtEventDates = new DataTable();
            dtEventDates.Columns.Add("EventDate");

            foreach (ReleaseDetail rel in release.LstFirmDetails)
            {
                if (rel.Selected)
                {
                    dtEventDates.Rows.Add(rel.Date.Value.ToString("D", cInfo));
                }
            }

            // Each pass reloads the notification DataSet, so the nodes appended below start fresh
            // for every mail instead of piling up.
            for (int i = 0; i < dtEventDates.Rows.Count; i++)
            {
                DataSet ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.SelectReleaseNotificationData(Connection, release.IdRelease, login, language);
                ds.EnforceConstraints = false;

                XmlDataDocument doc = new XmlDataDocument(ds);

                //'Inicializo los nodos para darle formato
                System.Xml.XmlNode nodoXmlLogo = doc.SelectSingleNode("//Table");
                System.Xml.XmlElement nuevoNodo;

                // URLSitio and URLSitioEstilo both receive the same DirSitio setting value.
                nuevoNodo = doc.CreateElement("URLSitio");
                nuevoNodo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoXmlLogo.AppendChild(nuevoNodo);

                nuevoNodo = doc.CreateElement("URLSitioEstilo");
                nuevoNodo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                nodoXmlLogo.AppendChild(nuevoNodo);
                               
                ReleaseDAL releaseDAL = new ReleaseDAL();
                // Looks up the supplier and company part numbers for the release; null values
                // become empty strings in the nodes below.
                Release releasePartSupplierCompanyPartNumber = releaseDAL.SelectPartSupplierCompany(release.IdRelease);

                nuevoNodo = doc.CreateElement("SupplierPart");
                nuevoNodo.InnerText = releasePartSupplierCompanyPartNumber.SupplierPartNumber != null ? releasePartSupplierCompanyPartNumber.SupplierPartNumber : string.Empty;
                nodoXmlLogo.AppendChild(nuevoNodo);

                nuevoNodo = doc.CreateElement("CustomerPart");
                nuevoNodo.InnerText = releasePartSupplierCompanyPartNumber.CompanyPartNumber != null ? releasePartSupplierCompanyPartNumber.CompanyPartNumber : string.Empty;
                nodoXmlLogo.AppendChild(nuevoNodo);

                nuevoNodo = doc.CreateElement("EventDate");
                // Row i supplies the event date, so each mail in the loop carries a different
                // selected detail's date.
                nuevoNodo.InnerText = dtEventDates.Rows[i]["EventDate"].ToString() != null ? dtEventDates.Rows[i]["EventDate"].ToString() : string.Empty;
                nodoXmlLogo.AppendChild(nuevoNodo);

                nuevoNodo = doc.CreateElement("Action");
                nuevoNodo.InnerText = action;
                nodoXmlLogo.AppendChild(nuevoNodo);

                System.Xml.XmlNode dict = doc.SelectSingleNode("//Table/Date");
                // The query's Date text is parsed with Convert.ToDateTime under the thread
                // culture, then rewritten in long date form for cInfo.
                dict.InnerText = System.Convert.ToDateTime(dict.InnerText).ToString("D", cInfo);

                // Every mail lists all selected details, not only the i-th one. Each selected
                // detail adds one Event with its own confirmation values, then one Event per child
                // in LstConfirmedDetails. A child Event keeps the parent's requested date and
                // quantity, and takes both confirmed and final values from the child's final
                // confirmation. Null ConfirmedDate or FinalConfirmedDate values throw at Value.
                nuevoNodo = doc.CreateElement("Events");

                IList<ReleaseDetail> lstReleaseDetail = new List<ReleaseDetail>();

                foreach (ReleaseDetail rel in release.LstFirmDetails)
                {
                    if (rel.Selected)
                    {
                        System.Xml.XmlElement nuevoNodoEvent = doc.CreateElement("Event");
                        nuevoNodoEvent.SetAttribute("Date", rel.Date.Value.ToString("D", cInfo));
                        nuevoNodoEvent.SetAttribute("Quantity", rel.Quantity.ToString());
                        nuevoNodoEvent.SetAttribute("ConfirmedDate", rel.ConfirmedDate.Value.ToString("D", cInfo));
                        nuevoNodoEvent.SetAttribute("ConfirmedQuantity", rel.ConfirmedQuantity.ToString());
                        nuevoNodoEvent.SetAttribute("FinalConfirmedDate", rel.FinalConfirmedDate.Value.ToString("D", cInfo));
                        nuevoNodoEvent.SetAttribute("FinalConfirmedQuantity", rel.FinalConfirmedQuantity.ToString());
                        nuevoNodo.AppendChild(nuevoNodoEvent);
                        // Parents and their confirmed children are collected in the same order as
                        // the Events, to feed the calendar file.
                        lstReleaseDetail.Add(rel);

                        foreach (ReleaseDetail confirmedRel in rel.LstConfirmedDetails)
                        {
                            System.Xml.XmlElement nuevoNodoEvent1 = doc.CreateElement("Event");
                            nuevoNodoEvent1.SetAttribute("Date", rel.Date.Value.ToString("D", cInfo));
                            nuevoNodoEvent1.SetAttribute("Quantity", rel.Quantity.ToString());
                            nuevoNodoEvent1.SetAttribute("ConfirmedDate", confirmedRel.FinalConfirmedDate.Value.ToString("D", cInfo));
                            nuevoNodoEvent1.SetAttribute("ConfirmedQuantity", confirmedRel.FinalConfirmedQuantity.ToString());
                            nuevoNodoEvent1.SetAttribute("FinalConfirmedDate", confirmedRel.FinalConfirmedDate.Value.ToString("D", cInfo));
                            nuevoNodoEvent1.SetAttribute("FinalConfirmedQuantity", confirmedRel.FinalConfirmedQuantity.ToString());
                            nuevoNodo.AppendChild(nuevoNodoEvent1);
                            lstReleaseDetail.Add(confirmedRel);
                        }
                    }
                }

                nodoXmlLogo.AppendChild(nuevoNodo);

                // PDF
                string archivoPDFConNumeroRelease = TemporalFileName + ds.Tables[0].Rows[0]["Number"].ToString() + ".pdf";
                // The print data and report parameters use the region-qualified language, so the
                // PDF exported from Report matches the mail's language.
                DataSet undefinedDS = ReleasePrintData(release.IdRelease, language);
                string[,] reportParameters = ReportParameters(language);
                clsImpresionDocumentos.CrearArchivo(Report, undefinedDS, reportParameters, ExportFormatType.PortableDocFormat, archivoPDFConNumeroRelease);

                // Archivo de calendario
                iCalendar calendar = new iCalendar();
                calendar.AddEventFromReleaseDetail(lstReleaseDetail, language);
                string calendarString = calendar.ToString();
                string nombreCalendar = string.Format("{0}-{1}_{2}.ics", Resources.SupplyTrack.ReleaseEvents, release.Number, DateTime.Now.ToString("yyyyMMdd_HHmm"));

                // The calendar text is encoded with Encoding.Default, which is the system's
                // default code page, before being wrapped in a stream for the attachment.
                MemoryStream stream = new MemoryStream(Encoding.Default.GetBytes(calendarString));
                
                List<System.Net.Mail.Attachment> attachments = new List<System.Net.Mail.Attachment>();

                // The PDF is attached only if the export actually produced the file.
                if (File.Exists(archivoPDFConNumeroRelease))
                    attachments.Add(new System.Net.Mail.Attachment(archivoPDFConNumeroRelease));

                // The calendar is attached only when action is exactly "Autorizar"; for any other
                // action the stream is built but never sent.
                if (action == "Autorizar")
                    attachments.Add(new System.Net.Mail.Attachment(stream, nombreCalendar, "text/calendar"));             

                // Example: a localized "Release notification" with Number 1234 and PreSubjectText
                // "[QA]" gives "[QA] Release notification 1234". With no settings object, no
                // prefix is inserted.
                string Subject = Resources.SupplyTrack.ResourceManager.GetString("ReleaseNotification", cInfo) + " " + ds.Tables[0].Rows[0]["Number"].ToString();
                string possibleFailedEmail = String.Empty;
                Settings settings = getSettingsObject();
                Subject = Subject.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
                
                // The mail goes to the first row's User_Email, with copies drawn from recipients.
                // The returned string is kept as possibleFailedEmail for the log entry.
                possibleFailedEmail = base.EnviarNotificacion(ds.Tables[0].Rows[0]["User_Email"].ToString(), base.GetNotificationsCopyByEmail(recipients), Subject, doc, XSLEvent, language, ConfigurationSettings.AppSettings["SMTPServer"], readingConfirmation, attachments, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                // Each send is logged under the given module with the subject, the possible
                // failure text and the recipient rows.
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(base.Connection, module, release.IdRelease, login, ds.Tables[0].Rows[0]["User_Email"].ToString(), Subject, possibleFailedEmail, drRecipients);
               
                // The PDF is removed after every send, so the next pass exports it again at the
                // same path.
                File.Delete(archivoPDFConNumeroRelease);
            }
        }
        #endregion
    }
}
