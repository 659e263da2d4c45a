/*
 * Business logic for import/export forms that checks whether a form has all its required
 * documents, records an exception when it doesn't, builds a readable reference string for a form,
 * and sends email notifications for several events: incomplete documentation, invalid payment
 * file, glosa data stage success or failure, and layout load success or failure. Each sending
 * method follows the same path. It reads notification configuration rows for type "PP" and one
 * action, folds them into a comma-delimited actor list, queries recipients with that list, builds
 * a small NewDataSet/Table XML document, and hands it with an XSLT template path to a notification
 * sender. Template paths are resolved through HttpContext.Current.Server.MapPath, so these methods
 * need a current web request. GenerateVisualReference is shared by the documentation check and
 * both layout notifications.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;
using System.Xml;
using System.Configuration;
using Brimelor.Shared.Notifications;
using SupplyTrack.Enumerations;
using SupplyTrack.Tools;
using Brimelor.Shared.Enums;
using DocumentsGeneralType = Brimelor.Shared.Enums.DocumentGeneralType;
using Brimelor.Shared.FilesExportImport;

namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        #region ValidateDocumentation

        /// <summary>
        /// Does something only when HasCompleteDocumentation returns false. It then tries to record
        /// a critical exception against the form and, whether or not that succeeds, notifies the
        /// configured recipients with the form's reference and the exception id and GUID, if any.
        /// </summary>
        public void ValidateDocumentation(string login, int idReport, int importExportForm)
        {
            bool? hasCompleteDocumentation = HasCompleteDocumentation(importExportForm);

            // A null result counts as "nothing to report", exactly like true, so no exception or
            // mail is produced.
            if (hasCompleteDocumentation.HasValue && !hasCompleteDocumentation.Value)
            {
                int? idException = null;
                string guid = null;
                ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(li);
                ExceptionTrack exceptionTrack = new ExceptionTrack();

                #region Adding Exception

                // The cause is found by this exact name, and the object is replaced by what the
                // DAL returns, so a missing catalog entry yields null or an id of zero.
                Causa exceptionCause = new Causa
                {
                    Name = "NOT ATTACHED ALL REQUIRED DOCUMENTS BY OPERATION"
                };

                CausaDAL causaDAL = new CausaDAL();
                exceptionCause = causaDAL.SelectCausaByName(exceptionCause);

                // The exception row is inserted only when the catalog holds the cause with a
                // positive id; otherwise the method goes straight on to the notification.
                if (exceptionCause != null && exceptionCause.IdCausa > 0)
                {
                    exceptionTrack = new ExceptionTrack();
                    exceptionTrack.IdCausa = exceptionCause.IdCausa;
                    exceptionTrack.Login = li.Login;
                    exceptionTrack.Fecha = DateTime.Now;
                    exceptionTrack.Critico = true;
                    exceptionTrack.Compania = li.IdCompany;
                    // The document type is stored as the enum member's name text, not its numeric
                    // value.
                    exceptionTrack.TipoDocumento = DocumentsGeneralType.ImpoExpoForm.ToString();

                    DocumentReferenceFinder documentReferenceFinder = new DocumentReferenceFinder();
                    documentReferenceFinder.IdPedimento = importExportForm;
                    // The finder ties the new exception to this form's id; the returned id is used
                    // below to reload the row.
                    idException = exceptionTrackBLL.InsertException(exceptionTrack, documentReferenceFinder, DocumentsGeneralType.ImpoExpoForm, importExportForm);
                }
                #endregion

                // Reloads the saved exception so its GUID, which the insert call does not hand
                // back, can be put in the mail.
                if (idException.HasValue && idException.Value > 0)
                    exceptionTrack = exceptionTrackBLL.SelectExceptionGUID(idException.Value);

                string referenceNumber = GenerateVisualReference(importExportForm);

                // exceptionTrack is null here only if SelectExceptionGUID returned null. Otherwise
                // its IdException and GUIDString overwrite the local values, even when it is still
                // the unsaved object built above.
                if (exceptionTrack != null)
                {
                    idException = exceptionTrack.IdException;
                    guid = exceptionTrack.GUIDString;
                }

                SendIncompleteDocumentationNotification(referenceNumber, idReport, importExportForm, idException, guid);
            }
        }

        /// <summary>
        /// Returns the parts of the form joined by single spaces, in this order: operation type,
        /// form key, two-digit presentation year, customs office, patent and form number. For
        /// example, an import with key "A1", presented in 2024, customs "240", patent "3456" and
        /// number "4001234" gives "IMP A1 24 240 3456 4001234". When the DAL finds no form, the
        /// result is an empty string.
        /// </summary>
        public string GenerateVisualReference(int importExportForm)
        {
            string referenceNumber = string.Empty;
            string operationType = string.Empty;
            string clavePedimento = string.Empty;
            string year = string.Empty;
            string aduanas = string.Empty;
            string patente = string.Empty;
            string pedimentoNumber = string.Empty;

            PedimentoDAL operationBLL = new PedimentoDAL();
            Pedimento operationInfo = new Pedimento();
            operationInfo = operationBLL.SelectPedimentoInfoToReference(importExportForm);

            if (operationInfo != null)
            {
                // Only import and export are mapped. Any other operation type leaves operationType
                // empty, so the reference then starts with a space.
                switch (operationInfo.TipoOperacion)
                {
                    case (int)OperacionPedimentoEnum.Importacion:
                        {
                            operationType = "IMP";
                            break;
                        }
                    case (int)OperacionPedimentoEnum.Exportacion:
                        {
                            operationType = "EXP";
                            break;
                        }
                }

                clavePedimento = operationInfo.ClavePedimento;
                // The custom format "yy" keeps the last two digits of the year, so 2024 becomes
                // "24".
                year = operationInfo.FechaPresentacion.ToString("yy");
                aduanas = operationInfo.Aduanas;
                patente = operationInfo.Patente;
                pedimentoNumber = operationInfo.NumeroPedimento;

                // Null parts concatenate as empty text, which leaves doubled spaces in their place
                // rather than failing.
                referenceNumber = operationType + " " + clavePedimento + " " + year + " " + aduanas + " " + patente + " " + pedimentoNumber;

            }

            return referenceNumber;

        }

#pragma warning disable IDE1006 // Estilos de nombres
        /// <summary>
        /// Sends one incomplete-documentation email per recipient, each rendered in that
        /// recipient's own notification language. The exception id and GUID may be null when no
        /// exception could be recorded.
        /// </summary>
        public void SendIncompleteDocumentationNotification(string referenceNumber, int idReport, int idImportExportForm, int? IdException, string guid)
#pragma warning restore IDE1006 // Estilos de nombres
        {

            #region User

            User user = new User();
            UserFinder userFinder = new UserFinder();
            UserDAL userDAL = new UserDAL();
            var user_Name = string.Empty;

            // Looks up the display name for li.Login. When no user is found, the name sent in the
            // mail is an empty string.
            userFinder.Login = li.Login;
            user = userDAL.SelectUserByLogin(userFinder);
            if (user != null)
                user_Name = user.Name;

            #endregion

            // Both links go into the mail body, one to the form itself and one to the documentary
            // audit report for this form.
            string urlImportExport = SupplyTrack.Tools.Urls.Brimelor_ViewImportExportForm(idImportExportForm, li.IdCompany);
            string urlDocumentaryAudit = SupplyTrack.Tools.Urls.Brimelor_ViewImpoExpoFormDocumentaryAuditReport(idReport, idImportExportForm, li.IdCompany);
            string connectionString = ApplicationSettings.ConnectionString;
            // Notification type "PP" together with action "Exception" selects which configuration
            // rows apply.
            const string tipoNotificacion = "PP";
            string IdAccion = "Exception";

            DataTable dtConfEmails = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, tipoNotificacion, IdAccion, li.IdCompany).Tables[0];
            // The list starts with a comma so that every token ends up wrapped in commas, which
            // lets ",PER," be tested as a whole token. For example, rows (false, "ABC"), (true,
            // ...), (true, ...), (false, "XYZ") build ",ABC,PER,XYZ,".
            string destinatariosArmados = ",";

            foreach (DataRow renDatosPadre in dtConfEmails.Rows)
            {
                // The Personalizada column must hold text that bool.Parse accepts ("True" or
                // "False", case-insensitive). All personalised rows collapse into a single PER
                // token, while other rows add their Actor code.
                if (!bool.Parse(renDatosPadre["Personalizada"].ToString()))
                    destinatariosArmados += renDatosPadre["Actor"].ToString() + ",";
                else if (!destinatariosArmados.Contains(",PER,"))
                    destinatariosArmados += "PER,";
            }

            // The recipient query receives the actor list, the form id, the current login and the
            // company, and returns one row per address with its language.
            DataTable dtEmails = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, idImportExportForm, destinatariosArmados, li.Login, li.IdCompany).Tables[0];

            // Traducir el correo de acuerdo al idioma del destinatario
            string email = string.Empty;
            string idioma = string.Empty;

            // Each row is mailed separately instead of being joined into one address list, so
            // every recipient's message uses its own IdiomaNotificacion.
            foreach (DataRow renEmail in dtEmails.Rows)
            {
                email = renEmail["Email"].ToString();
                // Traducir el correo de acuerdo al idioma del destinatario
                idioma = renEmail["IdiomaNotificacion"].ToString();

                SendMail(email, idioma, IdAccion, user_Name, Culture, li.IdCompany, referenceNumber, urlImportExport, urlDocumentaryAudit, IdException, guid);
            }

        }

#pragma warning disable IDE1006 // Estilos de nombres
        /// <summary>
        /// Builds the XML data that the IncompleteDocumentationExceptionNotification template
        /// renders and sends it as a critical notification to one recipient. URLSitio and
        /// URLSitioEstilo both take the DirSitio app setting; the other elements carry the user,
        /// the reference number and the two links.
        /// </summary>
        private void SendMail(string recipient, string language, string action, string user, string culture, int idCompany, string referenceNumber, string urlImportExport, string urlDocumentaryAudit, int? idException, string guid)
#pragma warning restore IDE1006 // Estilos de nombres
        {
            XmlDataDocument xmlDoc = new XmlDataDocument();
            XmlElement root = xmlDoc.CreateElement("NewDataSet");

            XmlElement table = xmlDoc.CreateElement("Table");

            XmlElement url = xmlDoc.CreateElement("URLSitio");
            // The InnerText setter escapes markup characters, so values such as an ampersand in a
            // URL are stored as text rather than parsed.
            url.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            XmlElement styleUrl = xmlDoc.CreateElement("URLSitioEstilo");
            styleUrl.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            XmlElement userXml = xmlDoc.CreateElement("User");
            userXml.InnerText = user;

            XmlElement referenceNumberXml = xmlDoc.CreateElement("ImportExportNumber");
            referenceNumberXml.InnerText = referenceNumber;

            XmlElement urlImportExportXML = xmlDoc.CreateElement("URLImportExport");
            urlImportExportXML.InnerText = urlImportExport;

            XmlElement urlDocumentaryAuditXML = xmlDoc.CreateElement("URLDocumentaryAudit");
            urlDocumentaryAuditXML.InnerText = urlDocumentaryAudit;

            // Children appear under Table in the order they are appended here, and Table becomes
            // the only child of the NewDataSet root.
            table.AppendChild(urlDocumentaryAuditXML);
            table.AppendChild(referenceNumberXml);
            table.AppendChild(urlImportExportXML);
            table.AppendChild(userXml);
            table.AppendChild(url);
            table.AppendChild(styleUrl);
            root.AppendChild(table);
            xmlDoc.AppendChild(root);

            string exception = string.Empty;

            // The subject comes from the resource file. It and the exception string are passed by
            // ref, so the sender can write values back into both.
            string subject = Resources.SupplyTrack.ImpoExpoIncompleteDocumentation;

            // The language argument is the recipient's notification language, and the exception id
            // passed last links the mail to the recorded exception.
            clsNotificaciones.EnviarNotificacionCritico(ConfigurationSettings.AppSettings["MailFrom"], recipient, subject, xmlDoc, System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/IncompleteDocumentationExceptionNotification.xslt"), language, ConfigurationSettings.AppSettings["SMTPServer"], false, null, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"], ref subject, ref exception, idException, false);

        }
        #endregion

        /// <summary>
        /// Notifies the configured recipients, plus the responsible user, that this user loaded an
        /// invalid payment file for the form. Configuration and recipient queries use the form's
        /// IdEntidadOperacion as the company when the form exists, and li.IdCompany otherwise.
        /// </summary>
        public void InvalidPaymentFileException(string loginResponsible, int _IdImportExport)
        {
            string message = string.Empty;
            Pedimento ImportExportForm = new Pedimento();
            ImportExportForm = Select(_IdImportExport);

            UserBLL userBLL = new UserBLL(li);

            // Takes the first user returned for the responsible login. An empty result makes this
            // indexer throw, and because it sits before the try block, the catch below does not
            // handle it.
            var lsUser = userBLL.SelectByLogin(new UserFinder { Login = loginResponsible });
            var userLoad = lsUser[0];

            try
            {
                string action = "Exception";
                string connectionString = ApplicationSettings.ConnectionString;
                DataTable dtConfEmails = null;

                if (ImportExportForm != null)
                    dtConfEmails = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, "PP", action, ImportExportForm.IdEntidadOperacion).Tables[0];
                else
                    dtConfEmails = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, "PP", action, li.IdCompany).Tables[0];

                string destinatariosArmados = ",";

                foreach (DataRow renDatosPadre in dtConfEmails.Rows)
                {
                    if (!bool.Parse(renDatosPadre["Personalizada"].ToString()))
                        destinatariosArmados += renDatosPadre["Actor"].ToString() + ",";
                    else if (!destinatariosArmados.Contains(",PER,"))
                        destinatariosArmados += "PER,";
                }

                // An SCL token turns on the carbon-copy flag and is then stripped from the actor
                // list. For example, ",ABC,SCL," gives ccAgente true and leaves ",ABC,".
                bool ccAgente = (destinatariosArmados.IndexOf(",SCL,") > -1);
                destinatariosArmados = destinatariosArmados.Replace("SCL,", string.Empty);

                // A lone comma means no actor remains, so the method returns without querying
                // recipients or sending anything.
                if (destinatariosArmados == ",")
                    return;

                DataTable dtEmails = null;

                if (ImportExportForm != null)
                    dtEmails = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, _IdImportExport, destinatariosArmados, userLoad.Login, ImportExportForm.IdEntidadOperacion).Tables[0];
                else
                    dtEmails = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, _IdImportExport, destinatariosArmados, userLoad.Login, li.IdCompany).Tables[0];

                string destinatarios = string.Empty;
                string idiomaCliente = string.Empty;


                foreach (DataRow renDestinatarios in dtEmails.Rows)
                {
                    // Both branches append the address, so every row ends up in one
                    // comma-separated list. idiomaCliente ends as the last row's language: rows in
                    // "es", "es", "en" leave it as "en".
                    if (renDestinatarios["IdiomaNotificacion"].ToString() == idiomaCliente)
                        destinatarios += renDestinatarios["Email"].ToString() + ",";
                    else
                    {
                        idiomaCliente = renDestinatarios["IdiomaNotificacion"].ToString();
                        destinatarios += renDestinatarios["Email"].ToString() + ",";
                    }
                }

                // The subject is the responsible user's name followed by the resource text.
                var incorrectUser = userLoad.Name + " " + Resources.SupplyTrack.HasLoadedPayment;

                string mensajeNotificacion = string.Empty;

                // This data is requested in idiomaCliente, which at this point is the language of
                // the last recipient row.
                DataSet dsDatosNotificacion = clsNotificaciones.ConsultarDatosNotificacionPrepedimento(ApplicationSettings.ConnectionString, _IdImportExport, userLoad.Login, idiomaCliente);

                XmlDataDocument XmlDoc = new XmlDataDocument();
                XmlElement root = XmlDoc.CreateElement("NewDataSet");
                XmlElement table = XmlDoc.CreateElement("Table");

                XmlElement url = XmlDoc.CreateElement("URLSitio");
                url.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                table.AppendChild(url);

                XmlElement styleUrl = XmlDoc.CreateElement("URLSitioEstilo");
                styleUrl.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                table.AppendChild(styleUrl);

                XmlElement user = XmlDoc.CreateElement("UserName");
                user.InnerText = userLoad.Name;
                table.AppendChild(user);

                // The url variable is reused for the AccionRealizada element. The URLSitio element
                // was already appended, so reassigning the variable leaves it in the document.
                url = XmlDoc.CreateElement("AccionRealizada");
                url.InnerText = action;
                table.AppendChild(url);

                root.AppendChild(table);
                XmlDoc.AppendChild(root);

                // Sending happens only when at least one address was found. The responsible user's
                // address is then added unless the list already contains it as a substring.
                if (destinatarios != string.Empty)
                {
                    GeneralContentBLL generalContentBLL = new GeneralContentBLL(li);
                    if (!destinatarios.Contains(userLoad.Email)) destinatarios = destinatarios + userLoad.Email + ",";
                    // The address list goes through GetNotificationsCopyByEmail before sending,
                    // and the company passed matches the one used for the queries above.
                    if (ImportExportForm != null)
                        mensajeNotificacion = generalContentBLL.EnviarNotificacionCritico(ConfigurationSettings.AppSettings["MailFrom"], generalContentBLL.GetNotificationsCopyByEmail(destinatarios), incorrectUser, XmlDoc, HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionPedimento.xslt"), li.Culture, ConfigurationSettings.AppSettings["SMTPServer"], ccAgente, null, culture, login, ImportExportForm.IdEntidadOperacion, ConfigurationSettings.AppSettings["DirSitio"]);
                    else
                        mensajeNotificacion = generalContentBLL.EnviarNotificacionCritico(ConfigurationSettings.AppSettings["MailFrom"], generalContentBLL.GetNotificationsCopyByEmail(destinatarios), incorrectUser, XmlDoc, HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionPedimento.xslt"), li.Culture, ConfigurationSettings.AppSettings["SMTPServer"], ccAgente, null, culture, login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is logged and swallowed; any other exception
                // propagates to the caller.
                ErrorLog.Insert(ex);
            }




        }

        /// <summary>
        /// Copies the six search values into a finder and returns the DAL's matches. The two date
        /// strings are passed unchanged as the payment year and entry year filters.
        /// </summary>
        public System.Collections.Generic.IList<Pedimento> SelectPedimentoByNumeroPatenteAduana(string NumeroDocumento,
            string PatenteAduanal,
            string Aduana, string EntidadOperacionRFC, string FechaPago, string FechaEntrada)
        {

            PedimentoFinder PedimentoFinder = new PedimentoFinder();
            PedimentoFinder.NumeroPedimento = NumeroDocumento;
            PedimentoFinder.Aduana = Aduana;
            PedimentoFinder.Patente = PatenteAduanal;
            PedimentoFinder.EntidadOperacionRFC = EntidadOperacionRFC;
            PedimentoFinder.PaymentYear = FechaPago;
            PedimentoFinder.EntryYear = FechaEntrada;

            PedimentoDAL tagDao = new PedimentoDAL();

            return tagDao.SelectPedimentoByNumeroPatenteAduana(PedimentoFinder);
        }

        /// <summary>
        /// Announces a successful glosa data stage load for the given file. It uses action
        /// "Solicitud", puts a link to the file's audit page in the XML, and sends through the
        /// non-critical EnviarNotificacion call in the language of the last recipient row.
        /// </summary>
        public void SendSuccessGlosaDataStageNotification(int idFile)
        {


            string message = string.Empty;
            GLOSAFilesLoaded glosaFilesLoaded = new GLOSAFilesLoaded();
            GLOSAFilesLoadedBLL glosaFilesLoadedBLL = new GLOSAFilesLoadedBLL(li);


            #region User

            User user = new User();
            UserFinder userFinder = new UserFinder();
            UserDAL userDAL = new UserDAL();
            var user_Name = string.Empty;

            userFinder.Login = li.Login;
            user = userDAL.SelectUserByLogin(userFinder);
            if (user != null)
                user_Name = user.Name;

            #endregion

            string connectionString = ApplicationSettings.ConnectionString;
            const string tipoNotificacion = "PP";
            string IdAccion = "Solicitud";

            // Builds the actor list from the configuration rows the same way as the other
            // notifications, for example ",ABC,PER,".
            DataTable dtConfEmails = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, tipoNotificacion, IdAccion, li.IdCompany).Tables[0];
            string destinatariosArmados = ",";

            foreach (DataRow renDatosPadre in dtConfEmails.Rows)
            {
                if (!bool.Parse(renDatosPadre["Personalizada"].ToString()))
                    destinatariosArmados += renDatosPadre["Actor"].ToString() + ",";
                else if (!destinatariosArmados.Contains(",PER,"))
                    destinatariosArmados += "PER,";
            }

            #region XmlDoc

            XmlDataDocument XmlDoc = new XmlDataDocument();
            XmlElement root = XmlDoc.CreateElement("NewDataSet");
            XmlElement table = XmlDoc.CreateElement("Table");

            XmlElement userXml = XmlDoc.CreateElement("User");
            userXml.InnerText = user_Name;

            XmlElement estadoDataStage = XmlDoc.CreateElement("EstadoGlosaDS");
            estadoDataStage.InnerText = "Success";

            XmlElement style = XmlDoc.CreateElement("URLSitioEstilo");
            style.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            XmlElement urlGlosa = XmlDoc.CreateElement("Url");

            // When no file record is found, fileName stays empty and the audit URL is built from
            // an empty name.
            glosaFilesLoaded = glosaFilesLoadedBLL.Select(idFile);

            string fileName = string.Empty;

            if (glosaFilesLoaded != null)
            {
                fileName = glosaFilesLoaded.FileName;
            }

            // Only Url, User and EstadoGlosaDS are appended to Table, so these are the values the
            // template receives.
            urlGlosa.InnerText = SupplyTrack.Tools.Urls.SATPedimento_Audit(fileName);
            table.AppendChild(urlGlosa);
            table.AppendChild(userXml);
            table.AppendChild(estadoDataStage);

            root.AppendChild(table);
            XmlDoc.AppendChild(root);

            #endregion







            // Form id 0 is passed because this notification concerns a loaded file, not a specific
            // form.
            DataTable dtEmails = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, 0, destinatariosArmados, user.Login, li.IdCompany).Tables[0];


            string destinatarios = string.Empty;
            string idiomaCliente = string.Empty;

            DataTable dtEmailsConfig = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, 0, destinatariosArmados, user.Login, li.IdCompany).Tables[0];

            // Every address is appended. idiomaCliente ends as the last row's language, and that
            // language is then used for the whole mail.
            foreach (DataRow renDestinatarios in dtEmails.Rows)
            {
                if (renDestinatarios["IdiomaNotificacion"].ToString() == idiomaCliente)
                    destinatarios += renDestinatarios["Email"].ToString() + ",";
                else
                {
                    idiomaCliente = renDestinatarios["IdiomaNotificacion"].ToString();
                    destinatarios += renDestinatarios["Email"].ToString() + ",";
                }
            }

            // Unlike InvalidPaymentFileException, the SCL token is not removed here; it stays in
            // the actor list already sent to the recipient query and only sets the copy flag.
            bool ccAgente = (destinatariosArmados.IndexOf(",SCL,") > -1);

            var parametersExtra = new string[0];

            string mensajeNotificacion = string.Empty;

            // string.Contains("") is true, so an empty user address adds nothing, and the check
            // below is then false only if no recipient rows came back either.
            if (!destinatarios.Contains(user.Email)) destinatarios = destinatarios + user.Email + ",";

            if (destinatarios != string.Empty)
            {
                GeneralContentBLL generalContentBLL = new GeneralContentBLL(li);

                mensajeNotificacion = generalContentBLL.EnviarNotificacion(destinatarios, Resources.SupplyTrack.LoadGloasaDataStageComplete, XmlDoc, HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionLoadGlosaDataStage.xslt"), li.Culture, ccAgente, parametersExtra, idiomaCliente, login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
            }

        }

        /// <summary>
        /// Announces a failed glosa data stage load because of an invalid RFC, and does nothing
        /// when idFile is 0. The XML carries only the user and the "Failed" state, and the mail
        /// goes out as a critical notification through the configured SMTP server.
        /// </summary>
        public void SendInvalidRfcGlosaDataStageNotification(int idFile)
        {
            if (idFile != 0)
            {
                string message = string.Empty;

                #region User

                User user = new User();
                UserFinder userFinder = new UserFinder();
                UserDAL userDAL = new UserDAL();
                var user_Name = string.Empty;

                userFinder.Login = li.Login;
                user = userDAL.SelectUserByLogin(userFinder);
                if (user != null)
                    user_Name = user.Name;

                #endregion

                string connectionString = ApplicationSettings.ConnectionString;
                const string tipoNotificacion = "PP";
                string IdAccion = "Exception";

                // Uses action "Exception" instead of "Solicitud", so a different set of
                // configuration rows chooses the recipients than in the success case.
                DataTable dtConfEmails = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, tipoNotificacion, IdAccion, li.IdCompany).Tables[0];
                string destinatariosArmados = ",";

                foreach (DataRow renDatosPadre in dtConfEmails.Rows)
                {
                    if (!bool.Parse(renDatosPadre["Personalizada"].ToString()))
                        destinatariosArmados += renDatosPadre["Actor"].ToString() + ",";
                    else if (!destinatariosArmados.Contains(",PER,"))
                        destinatariosArmados += "PER,";
                }

                #region XmlDoc

                XmlDataDocument XmlDoc = new XmlDataDocument();
                XmlElement root = XmlDoc.CreateElement("NewDataSet");
                XmlElement table = XmlDoc.CreateElement("Table");

                XmlElement userXml = XmlDoc.CreateElement("User");
                userXml.InnerText = user_Name;

                XmlElement estadoDataStage = XmlDoc.CreateElement("EstadoGlosaDS");
                estadoDataStage.InnerText = "Failed";

                XmlElement style = XmlDoc.CreateElement("URLSitioEstilo");
                style.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

                // No URL element is appended here, so the template receives only User and
                // EstadoGlosaDS for this case.
                table.AppendChild(userXml);
                table.AppendChild(estadoDataStage);
                root.AppendChild(table);
                XmlDoc.AppendChild(root);

                #endregion



                DataTable dtEmails = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, 0, destinatariosArmados, user.Login, li.IdCompany).Tables[0];


                string destinatarios = string.Empty;
                string idiomaCliente = string.Empty;

                // All addresses are joined into one list; idiomaCliente ends as the last row's
                // language.
                foreach (DataRow renDestinatarios in dtEmails.Rows)
                {
                    if (renDestinatarios["IdiomaNotificacion"].ToString() == idiomaCliente)
                        destinatarios += renDestinatarios["Email"].ToString() + ",";
                    else
                    {
                        idiomaCliente = renDestinatarios["IdiomaNotificacion"].ToString();
                        destinatarios += renDestinatarios["Email"].ToString() + ",";
                    }
                }

                bool ccAgente = (destinatariosArmados.IndexOf(",SCL,") > -1);

                string mensajeNotificacion = string.Empty;

                // Adds the current user's address unless the list already contains it as a
                // substring.
                if (!destinatarios.Contains(user.Email)) destinatarios = destinatarios + user.Email + ",";

                if (destinatarios != string.Empty)
                {


                    GeneralContentBLL generalContentBLL = new GeneralContentBLL(li);
                    // Unlike the layout failure mail, this call passes the culture member as the
                    // language, not idiomaCliente.
                    mensajeNotificacion = generalContentBLL.EnviarNotificacionCritico(ConfigurationSettings.AppSettings["MailFrom"], destinatarios, Resources.SupplyTrack.LoadGloasaDataStageFailedRFC, XmlDoc, HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/NotificacionLoadGlosaDataStage.xslt"), li.Culture, ConfigurationSettings.AppSettings["SMTPServer"], ccAgente, null, culture, login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                }
            }


        }

        /// <summary>
        /// Announces a successful layout load. It lists each form created by the load, with its
        /// reference and link, and sends a non-critical mail to recipients chosen with action
        /// "Solicitud".
        /// </summary>
        public void SendSuccessLayoutLoadNotification(int idLayoutLoad)
        {


            string message = string.Empty;

            #region User

            User user = new User();
            UserFinder userFinder = new UserFinder();
            UserDAL userDAL = new UserDAL();
            var user_Name = string.Empty;

            userFinder.Login = li.Login;
            user = userDAL.SelectUserByLogin(userFinder);
            if (user != null)
                user_Name = user.Name;

            #endregion

            string connectionString = ApplicationSettings.ConnectionString;
            const string tipoNotificacion = "PP";
            string IdAccion = "Solicitud";

            DataTable dtConfEmails = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, tipoNotificacion, IdAccion, li.IdCompany).Tables[0];
            string destinatariosArmados = ",";

            foreach (DataRow renDatosPadre in dtConfEmails.Rows)
            {
                if (!bool.Parse(renDatosPadre["Personalizada"].ToString()))
                    destinatariosArmados += renDatosPadre["Actor"].ToString() + ",";
                else if (!destinatariosArmados.Contains(",PER,"))
                    destinatariosArmados += "PER,";
            }

            #region Get Layout Details
            LayoutBLL layoutBLL = new LayoutBLL(li);
            IList<LayoutLoadDetail> details = new List<LayoutLoadDetail>();

            // Each returned detail may or may not carry a form id; only details that do are listed
            // in the mail.
            details = layoutBLL.SelectLayoutLoadDetails(idLayoutLoad);


            // A second PedimentoBLL with the same li is created so GenerateVisualReference can be
            // called for each listed form.
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            string reference = string.Empty;



            #endregion

            #region XmlDoc

            XmlDataDocument XmlDoc = new XmlDataDocument();
            XmlElement root = XmlDoc.CreateElement("NewDataSet");
            XmlElement table = XmlDoc.CreateElement("Table");

            XmlElement userXml = XmlDoc.CreateElement("User");
            // Unlike InnerText, the InnerXml setter parses its value as XML, so a name containing
            // a bare ampersand or angle bracket fails to parse.
            userXml.InnerXml = user_Name;

            XmlElement estadoPrepedimento = XmlDoc.CreateElement("EstadoLayout");
            estadoPrepedimento.InnerXml = "Success";

            XmlElement url = XmlDoc.CreateElement("URLSitioEstilo");
            url.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            // Ends as the form id of the last detail that has one, or 0 when none does; that id is
            // then passed to the recipient query.
            int idImportExport = 0;

            foreach (LayoutLoadDetail detail in details)
            {
                if (detail.IdImportExportForm.HasValue)
                {
                    // Each form becomes a Pedimento element holding Url and Number, for example
                    // Number "IMP A1 24 240 3456 4001234" next to the form's view link.
                    XmlElement prepedimentoNode = XmlDoc.CreateElement("Pedimento");

                    XmlElement prepedimentoUrl = XmlDoc.CreateElement("Url");

                    XmlElement prepedimentoValue = XmlDoc.CreateElement("Number");


                    int IdImportExportForm = detail.IdImportExportForm.Value;

                    prepedimentoValue.InnerText = pedimentoBLL.GenerateVisualReference(IdImportExportForm);
                    prepedimentoUrl.InnerText = Urls.Brimelor_ViewImportExportForm(IdImportExportForm, li.IdCompany);


                    prepedimentoNode.AppendChild(prepedimentoUrl);
                    prepedimentoNode.AppendChild(prepedimentoValue);

                    table.AppendChild(prepedimentoNode);

                    idImportExport = detail.IdImportExportForm.Value;

                }
            }

            string idiomaCliente = string.Empty;
            string destinatarios = string.Empty;

            // User and EstadoLayout are appended after the loop, so all Pedimento elements come
            // first inside Table.
            table.AppendChild(userXml);
            table.AppendChild(estadoPrepedimento);
            root.AppendChild(table);
            XmlDoc.AppendChild(root);

            #endregion



            DataTable dtEmails = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, idImportExport, destinatariosArmados, user.Login, li.IdCompany).Tables[0];


            // Every address goes into one list, and idiomaCliente ends as the last row's language,
            // which is then used to render the mail.
            foreach (DataRow renDestinatarios in dtEmails.Rows)
            {
                if (renDestinatarios["IdiomaNotificacion"].ToString() == idiomaCliente)
                    destinatarios += renDestinatarios["Email"].ToString() + ",";
                else
                {
                    idiomaCliente = renDestinatarios["IdiomaNotificacion"].ToString();
                    destinatarios += renDestinatarios["Email"].ToString() + ",";
                }
            }

            bool ccAgente = (destinatariosArmados.IndexOf(",SCL,") > -1);

            var parametersExtra = new string[0];

            string mensajeNotificacion = string.Empty;
            // Adds the current user's address unless the list already contains it as a substring;
            // an empty address adds nothing.
            if (!destinatarios.Contains(user.Email)) destinatarios = destinatarios + user.Email + ",";
            if (destinatarios != string.Empty)
            {
                GeneralContentBLL generalContentBLL = new GeneralContentBLL(li);

                mensajeNotificacion = generalContentBLL.EnviarNotificacion(destinatarios, Resources.SupplyTrack.LoadLayoutComplete, XmlDoc, HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/LayoutLoadNotification.xslt"), li.Culture, ccAgente, parametersExtra, idiomaCliente, login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
            }


        }

        /// <summary>
        /// Announces a failed layout load in the same format as the success mail. It uses action
        /// "Exception", state "Failed", the LoadLayoutFailed subject and a critical send through
        /// the configured SMTP server.
        /// </summary>
        public void SendErrorLayoutLoadNotification(int idLayoutLoad)
        {


            string message = string.Empty;

            #region User

            User user = new User();
            UserFinder userFinder = new UserFinder();
            UserDAL userDAL = new UserDAL();
            var user_Name = string.Empty;

            userFinder.Login = li.Login;
            user = userDAL.SelectUserByLogin(userFinder);
            if (user != null)
                user_Name = user.Name;

            #endregion

            string connectionString = ApplicationSettings.ConnectionString;
            const string tipoNotificacion = "PP";
            string IdAccion = "Exception";

            DataTable dtConfEmails = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, tipoNotificacion, IdAccion, li.IdCompany).Tables[0];
            string destinatariosArmados = ",";

            foreach (DataRow renDatosPadre in dtConfEmails.Rows)
            {
                if (!bool.Parse(renDatosPadre["Personalizada"].ToString()))
                    destinatariosArmados += renDatosPadre["Actor"].ToString() + ",";
                else if (!destinatariosArmados.Contains(",PER,"))
                    destinatariosArmados += "PER,";
            }

            #region Get Layout Details
            LayoutBLL layoutBLL = new LayoutBLL(li);
            IList<LayoutLoadDetail> details = new List<LayoutLoadDetail>();

            // Forms that the load created before failing still show up in the mail, with their
            // references and links.
            details = layoutBLL.SelectLayoutLoadDetails(idLayoutLoad);


            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            string reference = string.Empty;



            #endregion



            #region XmlDoc

            XmlDataDocument XmlDoc = new XmlDataDocument();
            XmlElement root = XmlDoc.CreateElement("NewDataSet");
            XmlElement table = XmlDoc.CreateElement("Table");

            XmlElement userXml = XmlDoc.CreateElement("User");
            userXml.InnerXml = user_Name;

            XmlElement estadoPrepedimento = XmlDoc.CreateElement("EstadoLayout");
            estadoPrepedimento.InnerXml = "Failed";

            XmlElement url = XmlDoc.CreateElement("URLSitioEstilo");
            url.InnerText = ConfigurationSettings.AppSettings["DirSitio"];

            // Ends as the last listed form's id, or 0 when no detail carries one, and is used to
            // select recipients below.
            int idImportExport = 0;

            foreach (LayoutLoadDetail detail in details)
            {
                if (detail.IdImportExportForm.HasValue)
                {
                    XmlElement prepedimentoNode = XmlDoc.CreateElement("Pedimento");

                    XmlElement prepedimentoUrl = XmlDoc.CreateElement("Url");

                    XmlElement prepedimentoValue = XmlDoc.CreateElement("Number");


                    int IdImportExportForm = detail.IdImportExportForm.Value;

                    prepedimentoValue.InnerText = pedimentoBLL.GenerateVisualReference(IdImportExportForm);
                    prepedimentoUrl.InnerText = Urls.Brimelor_ViewImportExportForm(IdImportExportForm, li.IdCompany);


                    prepedimentoNode.AppendChild(prepedimentoUrl);
                    prepedimentoNode.AppendChild(prepedimentoValue);

                    table.AppendChild(prepedimentoNode);

                    idImportExport = detail.IdImportExportForm.Value;

                }
            }

            table.AppendChild(userXml);
            table.AppendChild(estadoPrepedimento);
            root.AppendChild(table);
            XmlDoc.AppendChild(root);

            #endregion



            DataTable dtEmails = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(connectionString, idImportExport, destinatariosArmados, user.Login, li.IdCompany).Tables[0];


            string destinatarios = string.Empty;
            string idiomaCliente = string.Empty;

            // All addresses are joined; idiomaCliente ends as the last row's language.
            foreach (DataRow renDestinatarios in dtEmails.Rows)
            {
                if (renDestinatarios["IdiomaNotificacion"].ToString() == idiomaCliente)
                    destinatarios += renDestinatarios["Email"].ToString() + ",";
                else
                {
                    idiomaCliente = renDestinatarios["IdiomaNotificacion"].ToString();
                    destinatarios += renDestinatarios["Email"].ToString() + ",";
                }
            }

            bool ccAgente = (destinatariosArmados.IndexOf(",SCL,") > -1);

            string mensajeNotificacion = string.Empty;
            if (!destinatarios.Contains(user.Email)) destinatarios = destinatarios + user.Email + ",";
            if (destinatarios != string.Empty)
            {
                GeneralContentBLL generalContentBLL = new GeneralContentBLL(li);
                // Here the language argument is idiomaCliente, whereas the glosa failure mail
                // passes the culture member.
                mensajeNotificacion = generalContentBLL.EnviarNotificacionCritico(ConfigurationSettings.AppSettings["MailFrom"], destinatarios, Resources.SupplyTrack.LoadLayoutFailed, XmlDoc, HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/LayoutLoadNotification.xslt"), li.Culture, ConfigurationSettings.AppSettings["SMTPServer"], ccAgente, null, idiomaCliente, login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);

            }


        }

        /// <summary>
        /// Passes the creator code straight to the DAL and returns its answer unchanged.
        /// </summary>
        public bool IsReadOnly(char CreatedBy)
        {
            PedimentoDAL importExportFormDAL = new PedimentoDAL();
            return importExportFormDAL.IsReadOnly(CreatedBy);
        }
    }
}
