// Written for the build: the queries of the notification data, recipients, configuration and log that 013's BLLs and
// pages call on clsNotificaciones (stored procedures through SqlHelper), and its template helpers.
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public partial class clsNotificaciones
    {
        /// <summary>
        /// Every query of this class goes through here. SqlHelper.ExecuteDataset runs the named
        /// stored procedure on the connection string cNet with the given parameters and returns the
        /// DataSet it fills, one table per result set. Nothing is caught here, so a SQL error
        /// reaches the caller as a SqlException.
        /// </summary>
        private static DataSet Consultar(string cNet, string procedimiento, params SqlParameter[] parametros)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, procedimiento, parametros);
        }

        /// <summary>
        /// Builds the parameters of the procedures. Because value is typed object, the (string,
        /// object) constructor is chosen even for a literal 0. A null becomes DBNull.Value because
        /// ADO.NET treats a parameter whose Value is null as not supplied; without the mapping the
        /// procedure would fall back to its default instead of receiving SQL NULL.
        /// </summary>
        private static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>The notifications configured for the module and action of the company.</summary>
        public static DataSet ConsultarConfiguracionNotificaciones(string cNet, string modulo, object accion, int idCompany)
        {
            // accion is an object, so callers can pass an int, a string or null; null reaches the
            // procedure as NULL through P.
            return Consultar(cNet, "GT_ConsultarConfiguracionNotificaciones", P("@modulo", modulo), P("@accion", accion), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDatosNotificacionCargoRelease(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionCargoRelease", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionCargoReleasePickUpNotification(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionCargoReleasePickUpNotification", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionCartaInstrucciones(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionCartaInstrucciones", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionCertificadoOrigen(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionCertificadoOrigen", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionFacturas(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionFacturas", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionOrdenes(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionOrdenes", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionDocumentoTransporte(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionDocumentoTransporte", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionPackingList(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionPackingList", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionPrepedimento(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionPrepedimento", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionRecepcionUbicacion(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionRecepcionUbicacion", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionRecepcionUbicacionYMS(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionRecepcionUbicacionYMS", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionWWithdrawal(string cNet, int id, string login, string culture)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionWWithdrawal", P("@id", id), P("@login", login), P("@culture", culture));
        }
        public static DataSet ConsultarDatosNotificacionAutorizacionRuta(string cNet, int idDocumentoTransporte, string login)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionAutorizacionRuta", P("@id", idDocumentoTransporte), P("@login", login));
        }

        /// <summary>
        /// Keyed by the supplier and the invoice rather than by a single document id; both are
        /// ints, so they are always sent as numbers and never as NULL.
        /// </summary>
        public static DataSet ConsultarDatosNotificacionIssues(string cNet, int idProveedor, int idFactura)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionIssues", P("@idProveedor", idProveedor), P("@idFactura", idFactura));
        }

        /// <summary>
        /// Keyed by the pair of supplier and part, both sent as numbers.
        /// </summary>
        public static DataSet ConsultarDatosNotificacionPackageSettings(string cNet, int idSupplier, int idPart)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionPackageSettings", P("@idSupplier", idSupplier), P("@idPart", idPart));
        }

        /// <summary>
        /// id is an object, so a null id is sent as SQL NULL, while idCompany, an int, always goes
        /// as a number.
        /// </summary>
        public static DataSet ConsultarDatosNotificacionCreacionUsuarios(string cNet, string login, string usuario, int idCompany, object id)
        {
            return Consultar(cNet, "GT_ConsultarDatosNotificacionCreacionUsuarios", P("@login", login), P("@usuario", usuario), P("@idCompany", idCompany), P("@id", id));
        }
        /// <summary>
        /// The recipient queries share this shape. The document id, the actores string, the login
        /// and the company go to the procedure of the same name. actores is passed through as one
        /// string, so its format is whatever that procedure parses.
        /// </summary>
        public static DataSet ConsultarDestinatariosCargoRelease(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosCargoRelease", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosCarrierSelection(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosCarrierSelection", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosNotificacionCartaInstrucciones(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosNotificacionCartaInstrucciones", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosNotificacionCertificadoOrigen(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosNotificacionCertificadoOrigen", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosNotificacionDocumentoTransporte(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosNotificacionDocumentoTransporte", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosNotificacionPackingList(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosNotificacionPackingList", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosNotificacionPrepedimento(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosNotificacionPrepedimento", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosRecepcionUbicacion(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosRecepcionUbicacion", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosRecepcionUbicacionYMS(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosRecepcionUbicacionYMS", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosWWithdrawal(string cNet, int id, string actores, string login, int idCompany)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosWWithdrawal", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany));
        }
        public static DataSet ConsultarDestinatariosFinances(string cNet, int id, string actores, string login, int idCompany, string modulo)
        {
            return Consultar(cNet, "GT_ConsultarDestinatariosFinances", P("@id", id), P("@actores", actores), P("@login", login), P("@idCompany", idCompany), P("@modulo", modulo));
        }

        public static DataSet SelectReleaseNotificationData(string cNet, int idRelease, string login, string culture)
        {
            return Consultar(cNet, "ST_SelectReleaseNotificationData", P("@idRelease", idRelease), P("@login", login), P("@culture", culture));
        }

        public static DataSet SelectReleaseNotificationDataFinalConfDifference(string cNet, int idRelease, int idReleaseDetail, string login)
        {
            return Consultar(cNet, "ST_SelectReleaseNotificationDataFinalConfDifference", P("@idRelease", idRelease), P("@idReleaseDetail", idReleaseDetail), P("@login", login));
        }

        /// <summary>
        /// Besides the usual recipient parameters it sends the event name, so the procedure
        /// receives which release event the mail is for.
        /// </summary>
        public static DataSet SelectReleaseNotificationRecipients(string cNet, int idRelease, string actores, string login, int idCompany, string eventName)
        {
            return Consultar(cNet, "ST_SelectReleaseNotificationRecipients", P("@idRelease", idRelease), P("@actores", actores), P("@login", login), P("@idCompany", idCompany), P("@eventName", eventName));
        }

        /// <summary>True when notifications of the invoice were already logged.</summary>
        public static bool ConsultarBitacoraNotificaciones(string cNet, int idFactura)
        {
            DataSet ds = Consultar(cNet, "GT_ConsultarBitacoraNotificaciones", P("@idFactura", idFactura));
            // Only the first table's row count matters. A result with no tables or an empty first
            // table gives false, and any row gives true, whatever its columns hold.
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>Logs a sent notification: module, document, who sent it, from, subject, result and its recipients.</summary>
        public static void AplicarBitacoraNotificaciones(string cNet, string modulo, object idDocumento, string login, string remitente, string asunto, string resultado, DataTable destinatarios)
        {
            // Flattens the recipient table into one comma-separated string for the string overload
            // below. The Email column is read when the table has one, otherwise the first column:
            // three rows with Email values a, b and c give "a,b,c". Convert.ToString turns a
            // DBNull into an empty string, so a row without a value leaves an empty slot, as in
            // "a,,c". A null table gives an empty string.
            StringBuilder lista = new StringBuilder();
            if (destinatarios != null)
                foreach (DataRow row in destinatarios.Rows)
                    lista.Append(lista.Length > 0 ? "," : string.Empty).Append(Convert.ToString(destinatarios.Columns.Contains("Email") ? row["Email"] : row[0]));
            // The DataTable and DataRow[] overloads both end in this string overload, so the log
            // always stores a single comma-joined recipient string.
            AplicarBitacoraNotificaciones(cNet, modulo, idDocumento, login, remitente, asunto, resultado, lista.ToString());
        }

        /// <summary>The same, the recipients given as one list of addresses.</summary>
        public static void AplicarBitacoraNotificaciones(string cNet, string modulo, object idDocumento, string login, string remitente, string asunto, string resultado, string destinatarios)
        {
            // The log row is written with ExecuteNonQuery. idDocumento is turned into text first,
            // so the procedure always receives a string, and Convert.ToString makes a null id an
            // empty string rather than NULL. The other strings go through P, so a null subject or
            // result is stored as NULL.
            SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_AplicarBitacoraNotificaciones", P("@modulo", modulo), P("@idDocumento", Convert.ToString(idDocumento)),
                P("@login", login), P("@remitente", remitente), P("@asunto", asunto), P("@resultado", resultado), P("@destinatarios", destinatarios));
        }

        public static void AplicarBitacoraNotificaciones(string cNet, string modulo, object idDocumento, string login, string remitente, string asunto, string resultado, DataRow[] destinatarios)
        {
            // Rebuilds a table from loose rows so the DataTable overload can read them. Clone
            // copies only the schema of the first row's table, and ImportRow copies each row's
            // values into it. With a null or empty array the table has no columns and no rows, so
            // the logged recipient list is empty.
            DataTable table = destinatarios != null && destinatarios.Length > 0 ? destinatarios[0].Table.Clone() : new DataTable();
            if (destinatarios != null)
                foreach (DataRow row in destinatarios)
                    table.ImportRow(row);
            AplicarBitacoraNotificaciones(cNet, modulo, idDocumento, login, remitente, asunto, resultado, table);
        }

        /// <summary>The message XML transformed by the XSLT file, with its arguments.</summary>
        public static StringBuilder compileTemplate(string xslPath, XmlDocument xml, XsltArgumentList argumentos)
        {
            // Wraps Transformar's string in a builder. A null XML gives an empty builder, and a
            // missing template gives the XML itself rather than an error.
            return new StringBuilder(Transformar(xml, xslPath, argumentos));
        }

        /// <summary>
        /// Another name for compileTemplate, taking the same arguments and giving the same result.
        /// </summary>
        public static StringBuilder CompileTemplates(string xslPath, XmlDocument xml, XsltArgumentList argumentos)
        {
            return compileTemplate(xslPath, xml, argumentos);
        }

        /// <summary>
        /// The template of the culture in a compiled set of templates: the element whose culture (or lang) attribute,
        /// or whose name, starts with the culture's language; the whole set when none does. The older callers name the
        /// culture's template as //PlantillaEs or //PlantillaEn (PaymentBalance): its language is the name's end.
        /// </summary>
        public static XmlNode selectTemplateByCulture(StringBuilder templates, string culture)
        {
            XmlDocument doc = new XmlDocument();
            // The compiled text must be well-formed XML with a single root; LoadXml throws
            // otherwise.
            doc.LoadXml(templates.ToString());
            // Strips the //Plantilla prefix, so "//PlantillaEn" is read as the culture "En".
            if (culture != null && culture.StartsWith("//Plantilla")) culture = culture.Substring("//Plantilla".Length);
            // Only the first two letters count, lowercased. "es-MX" gives "es" and "En" gives
            // "en". A one-letter culture stays one letter, and a null or empty culture gives the
            // empty string.
            string language = string.IsNullOrEmpty(culture) ? string.Empty : culture.Substring(0, Math.Min(2, culture.Length)).ToLowerInvariant();
            // Walks the root first and then every descendant in document order, so the first match
            // wins, and the root itself can match. With an empty language StartsWith("") is true,
            // so the first element carrying a culture, Culture or lang attribute is returned.
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("descendant-or-self::*"))
            {
                // The attributes are tried in this order and the first non-empty one is used.
                // GetAttribute returns an empty string for a missing attribute, which is what the
                // Length checks rely on.
                string value = element.GetAttribute("culture");
                if (value.Length == 0) value = element.GetAttribute("Culture");
                if (value.Length == 0) value = element.GetAttribute("lang");
                // There are two ways to match: the attribute value starts with the language, or
                // the element's own name equals it. For "en-US", both <div culture="en-GB"> and an
                // element named en match, while <div culture="es-MX"> does not.
                if ((value.Length > 0 && value.ToLowerInvariant().StartsWith(language)) || element.LocalName.ToLowerInvariant() == language)
                    return element;
            }
            // When no element matches, the whole document element comes back, so callers always
            // get a node and never null.
            return doc.DocumentElement;
        }

        /// <summary>Puts a notification in its recipients' inbox (NotificationInfo.Send).</summary>
        public static void SendInboxCN(global::SupplyTrack.Objects.NotificationInfo notification)
        {
            // Only forwards to NotificationInfo.Send; any exception it raises reaches the caller.
            notification.Send();
        }

        /// <summary>Puts a message in the users' inbox of the company's site, through the CN_SendNotificationInbox service.</summary>
        public static void SendInboxCN(string login, int idCompany, string site, string subject, string body, string recipients, char type, string[] attachments, bool important, string link)
        {
            // The service address is built on each call from the BrimelorSite setting plus the
            // fixed service path.
            string address = global::SupplyTrack.Tools.ApplicationSettings.BrimelorSite + "/WebService/CN_SendNotificationInbox.asmx";
            // The binding and the endpoint come from WebServiceTool for that address, and the
            // using block disposes the client after the single call.
            using (var client = new global::SupplyTrack.WSSendNotificationInbox.CN_SendNotificationInboxSoapClient(
                global::SupplyTrack.Tools.WebServiceTool.CreateBinding(address), global::SupplyTrack.Tools.WebServiceTool.CreateEndpointAddress(address)))
            {
                ((global::SupplyTrack.WSSendNotificationInbox.CN_SendNotificationInboxSoap)client).SendMessage(new global::SupplyTrack.WSSendNotificationInbox.SendMessageRequest(
                    new global::SupplyTrack.WSSendNotificationInbox.SendMessageRequestBody
                    {
                        // The request carries the arguments field by field, and the type char
                        // travels as a one-character string. The call is synchronous and its reply
                        // is not read, so a fault of the service surfaces as an exception to the
                        // caller.
                        login = login, idCompany = idCompany, site = site, subject = subject, body = body, recipients = recipients,
                        type = type.ToString(), important = important, link = link
                    }));
            }
        }
    }
}
