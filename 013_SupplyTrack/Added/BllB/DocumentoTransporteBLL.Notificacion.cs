// Written for the build: DocumentoTransporteBLL.EnviarNotificacion(accion, idDocumentoTransporte, login, plantilla,
// rutaAdjunto) that src/OOCore/BLL/DocumentoTransporteBLL.cs and src/Webservice/LoadBillOfLading.asmx.cs call and no
// fragment holds. It sends the shipment notification as the DocumentoTransporte page (src/MELTEMEX_WEB/Formas/
// DocumentoTransporte.aspx.cs) does, in the form ReceptionBLL.EnviarNotificacion takes in a BLL: the actors configured
// for module "DT" and the action, their e-mails grouped by notification language, the transport document data set
// (DocumentoTransporte, Embarcadores, Receptores, UbicacionesDestino, Equipos) as the template's XML, and the log of
// the sent mails. rutaAdjunto is the path prefix of the shipment ticket PDF ("../../Reportes/Temp/DT" + guide number):
// the ticket is attached when it exists; an empty prefix sends no attachment.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL
    {
        /// <summary>
        /// Sends one mail for each run of consecutive recipient rows that share a notification
        /// language, then writes a single log entry. Returns false, with no log, when no actor is
        /// configured apart from SCL or when the recipient query returns no rows.
        /// </summary>
        public bool EnviarNotificacion(string accion, int idDocumentoTransporte, string login, string plantilla, string rutaAdjunto)
        {
            try
            {
                string conex = ApplicationSettings.ConnectionString;
                // The idCompany field wins when it is positive; otherwise the company comes from
                // li.IdCompany.
                int company = idCompany > 0 ? idCompany : li.IdCompany;

                DataTable dtActores = clsNotificaciones.ConsultarConfiguracionNotificaciones(conex, "DT", accion, company).Tables[0];
                // The code list starts and ends with a comma so each code can be matched as
                // ",CODE,". For example, rows ABC, a personalised row, another personalised row
                // and SCL give ",ABC,PER,SCL,". All personalised rows together add PER only once.
                string actores = ",";
                foreach (DataRow row in dtActores.Rows)
                {
                    // bool.Parse accepts only True or False text; any other value throws
                    // FormatException, which the general catch below wraps.
                    if (!bool.Parse(row["Personalizada"].ToString()))
                        actores += row["Actor"].ToString() + ",";
                    else if (!actores.Contains(",PER,"))
                        actores += "PER,";
                }

                // SCL is a read-confirmation flag, not an actor, so it is removed before the
                // recipient query. With ",ABC,PER,SCL," the flag is true and the list becomes
                // ",ABC,PER,".
                bool confirmacionLectura = actores.IndexOf(",SCL,") > -1;
                actores = actores.Replace("SCL,", string.Empty);
                // A list of just "," means only SCL, or nothing at all, was configured.
                if (actores == ",")
                    return false;

                DataTable tblMails = clsNotificaciones.ConsultarDestinatariosNotificacionDocumentoTransporte(conex, idDocumentoTransporte, actores, login, company).Tables[0];

                // The loop groups rows by language only while they are consecutive. Languages es,
                // es, en send one es mail with two addresses when en appears, then one en mail
                // after the loop. The query's row order therefore decides how many mails go out.
                string destinatarios = string.Empty;
                string idioma = string.Empty;
                string[] datosBitacora = null;
                foreach (DataRow row in tblMails.Rows)
                {
                    if (row["IdiomaNotificacion"].ToString() == idioma)
                    {
                        destinatarios += row["Email"].ToString() + ",";
                        continue;
                    }
                    // On the first row nothing has been gathered yet, so no mail is sent before
                    // the language is taken.
                    if (destinatarios != string.Empty)
                        datosBitacora = EnviarMailEmbarque(idDocumentoTransporte, destinatarios, idioma, confirmacionLectura, accion, login, plantilla, rutaAdjunto, company);
                    idioma = row["IdiomaNotificacion"].ToString();
                    destinatarios = row["Email"].ToString() + ",";
                }

                // An empty recipient table leaves destinatarios empty; false is returned and
                // nothing is logged.
                if (destinatarios == string.Empty)
                    return false;
                // Sends the last group, which the loop never flushes.
                datosBitacora = EnviarMailEmbarque(idDocumentoTransporte, destinatarios, idioma, confirmacionLectura, accion, login, plantilla, rutaAdjunto, company);

                // The log receives the sender, subject and result of the last mail sent, plus the
                // whole recipient table.
                clsNotificaciones.AplicarBitacoraNotificaciones(conex, "DT", idDocumentoTransporte, login, datosBitacora[0], datosBitacora[1], datosBitacora[2], tblMails);
                return true;
            }
            catch (SupplyTrackException)
            {
                // Exceptions already of the application's own type pass through unchanged. Any
                // other exception is wrapped with the connection, the login and the request URL,
                // which is empty outside an HTTP context.
                throw;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current != null ? HttpContext.Current.Request.Url.AbsoluteUri : string.Empty);
            }
        }

        /// <summary>
        /// Builds the template XML for one language group and sends it. Returns URG_Email of the
        /// document row, the subject and the send result, which the caller passes to the log.
        /// </summary>
        private string[] EnviarMailEmbarque(int idDocumentoTransporte, string destinatarios, string idioma, bool confirmacionLectura,
            string accion, string login, string plantilla, string rutaAdjunto, int company)
        {
            // Tables 0 to 4 are indexed by position below, so the query must return at least five
            // tables in this order.
            DataSet dset = clsNotificaciones.ConsultarDatosNotificacionDocumentoTransporte(ApplicationSettings.ConnectionString, idDocumentoTransporte, login, idioma);
            dset.Tables[0].TableName = "DocumentoTransporte";
            dset.Tables[1].TableName = "Embarcadores";
            dset.Tables[2].TableName = "Receptores";
            dset.Tables[3].TableName = "UbicacionesDestino";
            dset.Tables[4].TableName = "Equipos";
            // The four child tables are nested under DocumentoTransporte by IdDocumentoTransporte.
            // Their rows then appear inside the document's element in the XML.
            DataColumn idDoc = dset.Tables["DocumentoTransporte"].Columns["IdDocumentoTransporte"];
            dset.Relations.Add("EmbarcadoresXDocumentoTransporte", idDoc, dset.Tables["Embarcadores"].Columns["IdDocumentoTransporte"]).Nested = true;
            dset.Relations.Add("ReceptoresXDocumentoTransporte", idDoc, dset.Tables["Receptores"].Columns["IdDocumentoTransporte"]).Nested = true;
            dset.Relations.Add("UbicacionesDestinoXDocumentoTransporte", idDoc, dset.Tables["UbicacionesDestino"].Columns["IdDocumentoTransporte"]).Nested = true;
            dset.Relations.Add("EquiposXDocumentoTransporte", idDoc, dset.Tables["Equipos"].Columns["IdDocumentoTransporte"]).Nested = true;
            // The rename comes after the relations are added, which keeps the element name Table
            // for the template and the //Table lookup. The relations hold the table objects, so
            // they are unaffected by the new name.
            dset.Tables[0].TableName = "Table";
            dset.EnforceConstraints = false;

            XmlDataDocument docXml = new XmlDataDocument(dset);
            // The first Table element gets URLSitio and URLSitioEstilo, both the DirSitio setting,
            // plus AccionRealizada. If the query returned no document row, this node is null and
            // AppendChild throws.
            XmlNode rootNode = docXml.SelectSingleNode("//Table");
            string site = ConfigurationManager.AppSettings["DirSitio"];
            XmlNode nodo = docXml.CreateElement("URLSitio");
            nodo.InnerText = site;
            rootNode.AppendChild(nodo);
            nodo = docXml.CreateElement("URLSitioEstilo");
            nodo.InnerText = site;
            rootNode.AppendChild(nodo);
            nodo = docXml.CreateElement("AccionRealizada");
            nodo.InnerText = accion;
            rootNode.AppendChild(nodo);

            // The first document row supplies the guide number for the subject and for the ticket
            // file name.
            DataRow dtrow = dset.Tables["Table"].Rows[0];
            string guia = dtrow["Guia1"].ToString();
            // With guide G-1 and PreSubjectText "[QA]", the subject becomes "[QA]
            // NotificacionEmbarque G-1" when no resources are configured. Only the company's first
            // settings row is used for the prefix.
            string subject = TextoNotificacionEmbarque() + " " + guia;
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            IList<Settings> lstSettings = settingsBLL.Select(new Settings { IdCompany = company });
            if (lstSettings.Count > 0)
                subject = subject.Insert(0, lstSettings[0].PreSubjectText + " ");

            List<string> adjuntos = new List<string>();
            if (!string.IsNullOrEmpty(rutaAdjunto) && HttpContext.Current != null)
            {
                // Slashes in the guide become underscores so it forms one file name. Prefix
                // "../../Reportes/Temp/DT" and guide "A/12" map "../../Reportes/Temp/DTA_12.pdf",
                // which is attached only if the file exists.
                string ticket = HttpContext.Current.Server.MapPath(rutaAdjunto + guia.Replace('\\', '_').Replace('/', '_') + ".pdf");
                if (File.Exists(ticket))
                    adjuntos.Add(ticket);
            }

            // The recipient string still ends with a comma when it reaches
            // GetNotificationsCopyByEmail.
            string resultado = EnviarNotificacion(dtrow["URG_Email"].ToString(), GetNotificationsCopyByEmail(destinatarios), subject, docXml,
                plantilla, idioma, ConfigurationManager.AppSettings["SMTPServer"], confirmacionLectura, adjuntos.ToArray(),
                li.Culture, login, company, site);

            return new string[] { dtrow["URG_Email"].ToString(), subject, resultado };
        }

        // the subject text of the page (AppStrings "NotificacionEmbarque"); the key itself when the resources are not set.
        private static string TextoNotificacionEmbarque()
        {
            const string key = "NotificacionEmbarque";
            // AppStrings holds the resource base name, which is looked up in the executing
            // assembly.
            string name = ConfigurationManager.AppSettings["AppStrings"];
            if (string.IsNullOrEmpty(name))
                return key;
            try
            {
                // GetString returns null for an absent key, which also falls back to the key. A
                // missing resource set throws MissingManifestResourceException, which is caught
                // below.
                return new ResourceManager(name, Assembly.GetExecutingAssembly()).GetString(key) ?? key;
            }
            catch (MissingManifestResourceException)
            {
                return key;
            }
        }
    }
}
