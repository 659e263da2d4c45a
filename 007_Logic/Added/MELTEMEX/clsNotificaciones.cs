// Written for the build: sends the application's e-mail notifications: the XSLT template given is applied to the
// message XML and the result is sent through the notifications engine (NotificationsEngine, first-commit).
// The overloads are those GenericBLL calls; failures go to messageExeption / correosExeption as its callers read them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using SupplyTrack.Tools;

namespace MELTEMEX.SupplyTrack.Clases
{
    public partial class clsNotificaciones
    {
        /// <summary>
        /// Transforms the message with the template and sends it. Returns the id given to the message, or an empty string
        /// when it could not be sent (then messageExeption holds why and correosExeption the recipients).
        /// </summary>
        private static string Enviar(string remitente, string destinatarios, string copia, string asunto, XmlDocument xmlMensaje,
            string plantilla, XsltArgumentList argumentos, StringBuilder detalles, IEnumerable<Attachment> adjuntos, char importancia,
            string login, int company, string site, ref string messageExeption, ref string correosExeption, XmlNode xmlResult, string cultura)
        {
            // Both ref messages are cleared first, so after a successful send they are empty,
            // whatever the caller's variables held before.
            messageExeption = string.Empty;
            correosExeption = string.Empty;
            try
            {
                // Every step from here to the send sits inside the try. A bad address, a failing
                // template load or a transform error therefore ends in the catch as an empty id
                // rather than as an exception to the caller.
                MailMessage mail = new MailMessage();
                // the sender as the caller hands it: an address, or a login (SsPKYKProcessBLL) named on the site's MailFrom
                if (!string.IsNullOrEmpty(remitente))
                    mail.Sender = mail.From = remitente.Contains("@") ? new MailAddress(remitente) : new MailAddress(System.Configuration.ConfigurationManager.AppSettings["MailFrom"], remitente);
                // AddAddresses splits the To and CC lists. An address that
                // MailAddressCollection.Add cannot parse throws, and that exception lands in the
                // catch.
                AddAddresses(mail.To, destinatarios);
                AddAddresses(mail.CC, copia);
                mail.Subject = asunto;
                // The body is built in three steps. The template turns the XML into text,
                // DeLaCultura keeps only the recipients' culture when the template wrote a
                // <templates> set, and the details text is appended after it. The body is always
                // marked as HTML.
                mail.Body = DeLaCultura(Transformar(xmlMensaje, plantilla, argumentos), cultura) + (detalles != null ? detalles.ToString() : string.Empty);
                mail.IsBodyHtml = true;
                if (adjuntos != null)
                    foreach (Attachment adjunto in adjuntos)
                        mail.Attachments.Add(adjunto);
                // Recipients are checked only after the message is built, so a transform failure
                // is reported before a missing recipient. An empty or all-blank list throws here
                // and is reported through messageExeption.
                if (mail.To.Count == 0)
                    throw new ArgumentException("There are no recipients", "destinatarios");

                // A new GUID identifies each message. It goes into the X-SupplyTrack-Message
                // header and is also the return value, and a null site is written as an empty
                // header value.
                string idMensaje = Guid.NewGuid().ToString();
                mail.Headers.Add("X-SupplyTrack-Message", idMensaje);
                mail.Headers.Add("X-SupplyTrack-Site", site ?? string.Empty);
#pragma warning disable 618
                NotificationsEngine.SendEmail(mail, importancia);
#pragma warning restore 618
                // When the caller passes a node, the id is also written into it, replacing the
                // node's content.
                if (xmlResult != null)
                    xmlResult.InnerText = idMensaje;
                return idMensaje;
            }
            catch (Exception ex)
            {
                // A failure returns an empty string instead of the id, and callers tell success
                // from failure by that. The exception message and the intended To list are left in
                // the two ref strings; the CC list is not reported.
                messageExeption = ex.Message;
                correosExeption = destinatarios ?? string.Empty;
                return string.Empty;
            }
        }

        private static void AddAddresses(MailAddressCollection addresses, string list)
        {
            // A null or empty list adds nothing; the check that some recipient exists happens in
            // Enviar.
            if (string.IsNullOrEmpty(list))
                return;
            // Commas and semicolons both separate entries, and blank pieces are dropped. A list of
            // two addresses separated by "; " and ending in a comma adds exactly two trimmed
            // entries.
            foreach (string address in list.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                if (address.Trim().Length > 0)
                    addresses.Add(address.Trim());
        }

        /// <summary>The message XML transformed by the XSLT file (the XML itself when there is no template).</summary>
        private static string Transformar(XmlDocument xmlMensaje, string plantilla, XsltArgumentList argumentos)
        {
            // Without a message there is nothing to transform, and the empty string then becomes
            // the body.
            if (xmlMensaje == null)
                return string.Empty;
            // A template named by the site's address (PrePackingListBLL, Depositos) is the file at that path of the site's folder
            if (!string.IsNullOrEmpty(plantilla) && ApplicationSettings.SiteAddress.Length > 0 && plantilla.StartsWith(ApplicationSettings.SiteAddress + "/", StringComparison.OrdinalIgnoreCase))
                plantilla = Path.Combine(System.Web.HttpRuntime.AppDomainAppPath ?? string.Empty, plantilla.Substring(ApplicationSettings.SiteAddress.Length + 1));
            // A template path that is empty or not on disk is not an error: the raw XML is sent as
            // the body instead.
            if (string.IsNullOrEmpty(plantilla) || !File.Exists(plantilla))
                return xmlMensaje.OuterXml;
            // The template is loaded and compiled on every call, with nothing cached between
            // messages.
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(plantilla);
            using (StringWriter writer = new StringWriter())
            {
                // The arguments may be null, as most overloads pass them; the output is collected
                // as a string rather than as a document.
                xslt.Transform(xmlMensaje, argumentos, writer);
                return writer.ToString();
            }
        }

        /// <summary>
        /// A template that writes one element a culture (templates/div culture="es-MX", ...): the content of the recipients'
        /// culture's (selectTemplateByCulture); any other body as it is.
        /// </summary>
        private static string DeLaCultura(string cuerpo, string cultura)
        {
            // Only output whose text starts with <templates, after leading whitespace, is treated
            // as a culture set; anything else, including plain HTML, is returned unchanged.
            if (!cuerpo.TrimStart().StartsWith("<templates"))
                return cuerpo;
            // The inner XML of the selected element is used, so that element's own tag is dropped.
            // When no element matches, the inner XML of the whole <templates> root is used, which
            // is every culture's content.
            return selectTemplateByCulture(new StringBuilder(cuerpo), cultura).InnerXml;
        }

        /// <summary>The recipients' language (culture) the caller hands over, else the sender's (language).</summary>
        private static string Cultura(string culture, string language)
        {
            // With culture null and language "en-US" the result is "en-US". When both are empty,
            // selectTemplateByCulture takes the first element that has a culture attribute.
            return string.IsNullOrEmpty(culture) ? language : culture;
        }

        private static IEnumerable<Attachment> Archivos(string[] archivosAdjuntos)
        {
            // Null arrays and empty paths are skipped. Each Attachment is created from its path
            // here, before Enviar runs, so a missing file throws outside Enviar's try and reaches
            // the caller.
            List<Attachment> list = new List<Attachment>();
            if (archivosAdjuntos != null)
                foreach (string archivo in archivosAdjuntos)
                    if (!string.IsNullOrEmpty(archivo))
                        list.Add(new Attachment(archivo));
            return list;
        }

        /// <summary>
        /// The public overloads only map their arguments onto Enviar. The importance is 'M' except
        /// in the typed and critical overloads below, and the culture is picked by Cultura.
        /// </summary>
        public static string EnviarNotificacion(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, Archivos(archivosAdjuntos), 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        public static string EnviarNotificacion(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, null, 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        /// <summary>
        /// This overload, like the others without remitente, leaves the sender unset in Enviar.
        /// </summary>
        public static string EnviarNotificacion(string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, bool confirmacionLectura, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(null, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, null, 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        public static string EnviarNotificacion(string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, bool confirmacionLectura, XsltArgumentList xsltArgumentList, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(null, destinatarios, null, asunto, xmlMensaje, plantilla, xsltArgumentList, null, null, 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        /// <summary>
        /// This is the only overload with a copy list and a result node: CCopy goes to the CC
        /// field, and the node receives the message id.
        /// </summary>
        public static string EnviarNotificacion(string destinatarios, string CCopy, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, bool confirmacionLectura, XsltArgumentList xsltArgumentList, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption, XmlNode xmlResult)
        {
            return Enviar(null, destinatarios, CCopy, asunto, xmlMensaje, plantilla, xsltArgumentList, null, null, 'M', login, company, site, ref messageExeption, ref correosExeption, xmlResult, Cultura(culture, language));
        }

        /// <summary>
        /// Here the details builder is appended after the transformed body.
        /// </summary>
        public static string EnviarNotificacion(string destinatarios, string asunto, string plantilla, string culture, bool confirmacionLectura, XmlDataDocument xmlMensaje, StringBuilder details, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(null, destinatarios, null, asunto, xmlMensaje, plantilla, null, details, null, 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        public static string EnviarNotificacion(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, List<Attachment> lstAttachments, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, lstAttachments, 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        public static string EnviarNotificacion(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string language, string login, int company, string site, bool DoNotReply, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, null, 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        public static string EnviarNotificacion(string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, bool confirmacionLectura, string[] archivosAdjuntos, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            return Enviar(null, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, Archivos(archivosAdjuntos), 'M', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        public static string EnviarNotificacion(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, int company, string login, string site, ref string messageExeption, ref string correosExeption)
        {
            // This overload takes company before login and has no language, so culture is passed
            // as it is, with no fallback.
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, Archivos(archivosAdjuntos), 'M', login, company, site, ref messageExeption, ref correosExeption, null, culture);
        }

        /// <summary>Sends with the importance given by type (M medium, U urgent, H high, L low).</summary>
        public static string EnviarNotificacion(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption, int? IdException, bool SsPKYK, char type)
        {
            // type is passed straight through as the importance char.
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, Archivos(archivosAdjuntos), type, login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        /// <summary>Sends an urgent notification.</summary>
        public static string EnviarNotificacionCritico(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, string[] archivosAdjuntos, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption, int? IdException, bool SsPKYK)
        {
            // The critical overloads are the normal send with the importance fixed to 'U'.
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, Archivos(archivosAdjuntos), 'U', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }

        public static string EnviarNotificacionCritico(string remitente, string destinatarios, string asunto, XmlDataDocument xmlMensaje, string plantilla, string culture, string servidorSMTP, bool confirmacionLectura, IList<Attachment> lstAttachments, string language, string login, int company, string site, ref string messageExeption, ref string correosExeption)
        {
            // Takes ready-made Attachment objects, so no file is opened here.
            return Enviar(remitente, destinatarios, null, asunto, xmlMensaje, plantilla, null, null, lstAttachments, 'U', login, company, site, ref messageExeption, ref correosExeption, null, Cultura(culture, language));
        }
    }
}
