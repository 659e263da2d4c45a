namespace SupplyTrack.Formas
{
    using MELTEMEX.SupplyTrack.Clases;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Web.UI.WebControls;
    using System.Xml;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;

    /// <summary>
    /// Clase web DocumentoTransporte.
    /// </summary>
    public partial class DocumentoTransporte : SupplyTrackPage
    {
        #region Metodos Auxiliares

        /// <summary>
        /// Metodo que notificacion la creación o actualización de las facturas
        /// </summary>
        /// <param name="modulo">'FC':Formaulario Facturas de Compra, 'FV':Formulario Facturas Venta</param>
        /// <param name="accion">'Created':Creación Factura, 'Updated':Actualización Factura</param>
        /// <param name="idFactura">Identificador de la factura</param>
        private void EnviarNotificacionFactura(string modulo, string accion, int idFactura)
        {
            try
            {
                string connString = ApplicationSettings.ConnectionString;
                System.Data.DataTable dtbNotifications = clsNotificaciones.ConsultarConfiguracionNotificaciones(connString, modulo, accion, int.Parse(Session["IdCompania"].ToString())).Tables[0];
                if (dtbNotifications.Rows.Count == 0)
                    return;

                System.Data.DataSet dsetInvoice = clsNotificaciones.ConsultarDatosNotificacionFacturas(connString, idFactura, User.Identity.Name, Session["culture"].ToString());

                /*******************************************************************
                 * Aúnque el array tenga más de una posición la consulta SQL sólo
                 * debe retornar una sola fila de datos. No borrar este proceso.
                 *******************************************************************/
                DataRow dtrowInvoice = dsetInvoice.Tables[0].Rows[0];
                string numInvoice = dtrowInvoice["Numero"].ToString();
                string emailRemitente = dtrowInvoice["URG_Email"].ToString();
                
                /********************************************************
                 * Creación de la tabla para almacenar los destinatarios
                 ********************************************************/
                System.Data.DataTable dtbMails = new System.Data.DataTable();
                dtbMails.Columns.Add(new System.Data.DataColumn("Login", typeof(string)));
                dtbMails.Columns.Add(new System.Data.DataColumn("Email", typeof(string)));
                dtbMails.Columns.Add(new System.Data.DataColumn("IdiomaNotificacion", typeof(string)));
                dtbMails.PrimaryKey = new System.Data.DataColumn[] { dtbMails.Columns["Email"] };

                /*******************************************************************
                 * Recorrido para cada factura (debería ser sólo una porque
                 * este proceso no está preparado para notificar la creación o
                 * actualización de varias facturas a la vez
                 *******************************************************************/
                System.Data.DataRow dr;
                bool sendAllSupplyChain = false;
                for (int j = 0; j < dsetInvoice.Tables[0].Rows.Count; j++)
                {
                    dtrowInvoice = dsetInvoice.Tables[0].Rows[j];

                    /*******************************************************
                     * Por cada registro de configuración para CPV ó FV que
                     * normales están activos
                     *******************************************************/
                    foreach (System.Data.DataRow dtrowNotif in dtbNotifications.Rows)
                    {
                        /******************************************************
                         * Si son normales se verifica cada actor para ver si
                         * tiene correo electrónico
                         ******************************************************/
                        if (!bool.Parse(dtrowNotif["Personalizada"].ToString()))
                        {
                            switch (dtrowNotif["Actor"].ToString())
                            {
                                /************
                                 * Proveedor
                                 ************/
                                case "P":
                                case "CL":
                                    {
                                        if (dtrowInvoice["PC_Email"].ToString() != string.Empty && dtrowInvoice["PC_Activo"].ToString() == bool.TrueString)
                                        {
                                            if (!dtbMails.Rows.Contains(dtrowInvoice["PC_Email"].ToString()))
                                            {
                                                dr = dtbMails.NewRow();
                                                dr["Login"] = dtrowInvoice["PC_Login"];
                                                dr["Email"] = dtrowInvoice["PC_Email"];
                                                dr["IdiomaNotificacion"] = dtrowInvoice["PC_IdiomaNotificacion"];
                                                dtbMails.Rows.Add(dr);
                                            }
                                        }
                                        break;
                                    }

                                /*******************************
                                 * Cliente ó Facturar a Cliente
                                 *******************************/
                                case "C":
                                case "V":
                                    {
                                        if (dtrowInvoice["CV_Email"].ToString() != string.Empty && dtrowInvoice["CV_Activo"].ToString() == bool.TrueString)
                                        {
                                            if (!dtbMails.Rows.Contains(dtrowInvoice["CV_Email"].ToString()))
                                            {
                                                dr = dtbMails.NewRow();
                                                dr["Login"] = dtrowInvoice["CV_Login"];
                                                dr["Email"] = dtrowInvoice["CV_Email"];
                                                dr["IdiomaNotificacion"] = dtrowInvoice["CV_IdiomaNotificacion"];
                                                dtbMails.Rows.Add(dr);
                                            }
                                        }
                                        break;
                                    }

                                /****************************
                                 * Usuario Destino del Embarque
                                 ****************************/
                                case "UD":
                                    {
                                        if (dtrowInvoice["UD_Email"].ToString() != string.Empty && dtrowInvoice["UD_Activo"].ToString() == bool.TrueString)
                                        {
                                            if (!dtbMails.Rows.Contains(dtrowInvoice["UD_Email"].ToString()))
                                            {
                                                dr = dtbMails.NewRow();
                                                dr["Login"] = dtrowInvoice["UD_Login"];
                                                dr["Email"] = dtrowInvoice["UD_Email"];
                                                dr["IdiomaNotificacion"] = dtrowInvoice["UD_IdiomaNotificacion"];
                                                dtbMails.Rows.Add(dr);
                                            }
                                        }
                                        break;
                                    }

                                /******************************************************
                                 * Ubicación Destino del Embarque (Creador de la cuenta)
                                 ******************************************************/
                                case "AUD":
                                    {
                                        /**************************************************************
                                         * Consulta de correo electrónico del administrador(es) de lugar
                                         **************************************************************/
                                        System.Data.DataTable dtbAdministrators = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(connString, int.Parse(dtrowInvoice["IdUbicacionDestino"].ToString())).Tables[0];
                                        foreach (System.Data.DataRow dtrowAdmin in dtbAdministrators.Rows)
                                        {
                                            if (dtrowAdmin["Email"].ToString() != string.Empty && !dtbMails.Rows.Contains(dtrowAdmin["Email"].ToString()))
                                            {
                                                dr = dtbMails.NewRow();
                                                dr["Login"] = dtrowAdmin["Login"];
                                                dr["Email"] = dtrowAdmin["Email"];
                                                dr["IdiomaNotificacion"] = dtrowAdmin["IdiomaNotificacion"];
                                                dtbMails.Rows.Add(dr);
                                            }
                                        }
                                        break;
                                    }

                                /******************************
                                 * Usuario Creador de la Factura
                                 ******************************/
                                case "COM":
                                    {
                                        if (dtrowInvoice["COM_Email"].ToString() != string.Empty)
                                        {
                                            if (!dtbMails.Rows.Contains(dtrowInvoice["COM_Email"].ToString()))
                                            {
                                                dr = dtbMails.NewRow();
                                                dr["Login"] = dtrowInvoice["COM_Login"];
                                                dr["Email"] = dtrowInvoice["COM_Email"];
                                                dr["IdiomaNotificacion"] = dtrowInvoice["COM_IdiomaNotificacion"];
                                                dtbMails.Rows.Add(dr);
                                            }
                                        }
                                        break;
                                    }

                                /******************************
                                 * Usuario generador de la acción
                                 ******************************/
                                case "URG":
                                    {
                                        if (dtrowInvoice["URG_Email"].ToString() != string.Empty)
                                        {
                                            if (!dtbMails.Rows.Contains(dtrowInvoice["URG_Email"].ToString()))
                                            {
                                                dr = dtbMails.NewRow();
                                                dr["Login"] = dtrowInvoice["URG_Login"];
                                                dr["Email"] = dtrowInvoice["URG_Email"];
                                                dr["IdiomaNotificacion"] = dtrowInvoice["URG_IdiomaNotificacion"];
                                                dtbMails.Rows.Add(dr);
                                            }
                                        }
                                        break;
                                    }

                                /*****************************************************
                                 * Todos los miembros de la cadena de suministro
                                 *****************************************************/
                                case "SCL":
                                    {
                                        sendAllSupplyChain = true;
                                        break;
                                    }

                                /**************************************
                                 * Representante de la empresa de Rastreo
                                 **************************************/
                                case "TR":
                                    {
                                        if (dtrowInvoice["TR_Email"].ToString() != string.Empty)
                                        {
                                            if (!dtbMails.Rows.Contains(dtrowInvoice["TR_Email"].ToString()))
                                            {
                                                dr = dtbMails.NewRow();
                                                dr["Login"] = dtrowInvoice["TR_Login"];
                                                dr["Email"] = dtrowInvoice["TR_Email"];
                                                dr["IdiomaNotificacion"] = dtrowInvoice["TR_IdiomaNotificacion"];
                                                dtbMails.Rows.Add(dr);
                                            }
                                        }
                                        break;
                                    }
                            }
                        }

                        /***********************************************************
                         * Si tiene definidos actores personalizados, se consultan
                         * sólo los actores personalizados
                         ***********************************************************/
                        else
                        {
                            if (dtrowNotif["Actor"].ToString() != string.Empty && !dtbMails.Rows.Contains(dtrowNotif["Actor"].ToString()))
                            {
                                dr = dtbMails.NewRow();
                                dr["Login"] = string.Empty;
                                dr["Email"] = dtrowNotif["Actor"].ToString();
                                dr["IdiomaNotificacion"] = dtrowNotif["IdiomaNotificacion"].ToString();
                                dtbMails.Rows.Add(dr);
                            }
                        }
                    }
                }

                /***********************************************
                 * Se eliminan las columnas redundantes y se
                 * dejan solo los datos de un registro
                 ***********************************************/
                dsetInvoice.Tables[0].Columns.Remove("TR_Login");
                dsetInvoice.Tables[0].Columns.Remove("TR_Nombre");
                dsetInvoice.Tables[0].Columns.Remove("TR_Telefono");
                dsetInvoice.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                dsetInvoice.Tables[0].Columns.Remove("TR_Email");

                if (dsetInvoice.Tables.Count > 0)
                {
                    /***********************************************
                     * Se borran redundancia de registros
                     ***********************************************/
                    if (dsetInvoice.Tables[0].Rows.Count >= 1)
                    {
                        for (int j = 1; j < dsetInvoice.Tables[0].Rows.Count; j++)
                        {
                            dsetInvoice.Tables[0].Rows[j].Delete();
                        }
                    }
                }
                
                dsetInvoice.AcceptChanges();

                /***********************************************
                 * Se crea el XmlDocument con base en los datos 
                 * de todas las consultas que se realizaron
                 ***********************************************/

                /******************************************
                 * Se debe desactivar esta restricción,
                 * dado que el plugin para exportar Dataset
                 * a XML en OW no la ignora como el .Net
                 ******************************************/
                dsetInvoice.EnforceConstraints = false;
                System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument(dsetInvoice);
                System.Xml.XmlNode rootNode = xmlDoc.SelectSingleNode("//Table");

                System.Xml.XmlElement nodo = xmlDoc.CreateElement("URLSitio");
                nodo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                rootNode.AppendChild(nodo);

                nodo = xmlDoc.CreateElement("URLSitioEstilo");
                nodo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                rootNode.AppendChild(nodo);

                nodo = xmlDoc.CreateElement("AccionRealizada");
                nodo.InnerText = accion;
                rootNode.AppendChild(nodo);

                /************************************************
                 * Ordenamiento de la tabla de destinatarios
                 * por idioma de la notificación para la plantilla
                 ************************************************/
                System.Data.DataView dataView = dtbMails.DefaultView;
                dataView.Sort = "IdiomaNotificacion";

                /************************************************************
                 * Se enviar el mail a todos los destinatarios consolidados en
                 * la tabla de mails
                 ************************************************************/
                string subject = LocRM.GetString("NotificacionFacturaCompra") + " " + numInvoice;
                string pathFolder = Server.MapPath("../Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                if (modulo == "FV")
                {
                    subject = LocRM.GetString("NotificacionFacturaVenta") + " " + numInvoice;
                    pathFolder = Server.MapPath("../Recursos/Plantillas/NotificacionFacturaVenta.xslt");
                }
                
                string[] archivosAdjuntos = 
                    {
                        Server.MapPath("../Reportes/Temp/") + modulo + numInvoice.Replace('\\', '_').Replace('/', '_') + ".pdf"
                    };
                string listaDestinatarios = string.Empty;
                string messagesResult = string.Empty;
                string preIdiomaNotificacion = string.Empty;
                                                
                /// Por el idioma de la notificación se consolidan los destinatarios
                /// para enviar la información en el idioma adecuado
                foreach (System.Data.DataRowView dr1 in dataView)
                {
                    /// Si el idioma actual del destinatario es igual
                    /// al ciclo anterior, sigue agregando correos
                    if (dr1["IdiomaNotificacion"].ToString() == preIdiomaNotificacion)
                    {
                        listaDestinatarios += dr1["Email"].ToString() + ",";
                    }
                    else
                    {
                        /// Si halló otro destinatario con diferente
                        /// idioma se envía el mail y se limpia variable
                        /// listaDestinatarios
                        if (listaDestinatarios != string.Empty)
                        {
                            messagesResult = EnviarMailFactura(idFactura, emailRemitente, listaDestinatarios, subject, xmlDoc, pathFolder, preIdiomaNotificacion, sendAllSupplyChain, archivosAdjuntos);
                            listaDestinatarios = string.Empty;
                        }

                        /// Se prepara la variable para nuevo envío
                        preIdiomaNotificacion = dr1["IdiomaNotificacion"].ToString();
                        listaDestinatarios += dr1["Email"].ToString() + ",";
                    }
                }

                /// Se envia el último destinatario que no pudo ser enviado dentro
                /// del cíclo foreach anterior
                if (listaDestinatarios != string.Empty)
                {
                    messagesResult = EnviarMailFactura(idFactura, emailRemitente, listaDestinatarios, subject, xmlDoc, pathFolder, preIdiomaNotificacion, sendAllSupplyChain, archivosAdjuntos);
                    listaDestinatarios = string.Empty;
                }

                /// Se aplica la transacción sa para registrar la 
                /// bitácora de las notificaciones en la tabla MensajeCorreo
                clsNotificaciones.AplicarBitacoraNotificaciones(connString, modulo, idFactura, User.Identity.Name, emailRemitente, subject, messagesResult, dataView.Table);
            }
            catch (SupplyTrackValidationException ce)
            {
                custError.ErrorMessage = ce.InnerException.InnerException.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Función para enviar el Email de la factura generada a los destinatarios
        /// </summary>
        /// <param name="idFactura">Id de la factura</param>
        /// <param name="remitente">Correo electrónico de donde se genera el mensaje</param>
        /// <param name="destinatarios">Correos electrónicos de a quienes se envía el mensaje</param>
        /// <param name="asunto">Asunto del mensaje</param>
        /// <param name="xmlDoc">Información suministrada en formato XML</param>
        /// <param name="plantilla">Plantilla a aplicara la información</param>
        /// <param name="idiomaNotificacion">Código del idioma de notificación (es, en)</param>
        /// <param name="confirmacionLectura">Indica si se solicita confirmación de lectura</param>
        /// <param name="archivosAdjuntos">Ruta completa de los archivos que se desean adjuntar</param>
        /// <returns>Mensaje de correo enviado</returns>
        private string EnviarMailFactura(int idFactura, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos)
        {
            LoginInfo login = getLoginInfo();
            string pathReport = "../Reportes/Facturas/FacturaDefault_es.rpt";
            if (idiomaNotificacion != "es")
                pathReport = "../Reportes/Facturas/FacturaDefault_en.rpt";

            DataSet dsetDataInvoice = clsFacturas.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idFactura, idiomaNotificacion, true);
            clsImpresionDocumentos.CrearArchivo(Server.MapPath(pathReport), dsetDataInvoice, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);

            /// Se copia la información para modificar la fecha de notificación
            /// que sólo debe aparecer en el Email
            XmlDataDocument newXmlDoc = (XmlDataDocument)xmlDoc.Clone();
            XmlNode dateNode = newXmlDoc.SelectSingleNode("//Table/Fecha");
            dateNode.InnerText = Convert.ToDateTime(dateNode.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            /// Se crea el asunto
            Settings settings = this.getSettingsObject();
            asunto = asunto.Insert(0, settings != null ? (settings.PreSubjectText + " ") : string.Empty);

            /// Se envía el correo
            GeneralContentBLL conten = new GeneralContentBLL(new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            string messages = conten.EnviarNotificacion(remitente, conten.GetNotificationsCopyByEmail(destinatarios)
                                                        , asunto, newXmlDoc, plantilla, idiomaNotificacion
                                                        , System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"]
                                                        , confirmacionLectura, archivosAdjuntos, login.Culture, login.Login
                                                        , login.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);

            /// Borra la Factura Temporalmente creada
            System.IO.File.Delete(archivosAdjuntos[0]);

            return messages;
        }

        /// <summary>
        /// Returns the setting object to company
        /// </summary>
        /// <returns>Setting with all data</returns>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> list = new List<Settings>();

            settings.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            list = settingsBLL.Select(settings);

            return (list.Count > 0) ? list[0] : null;
        }

        /// <summary>
        /// Función para enviar el Email de la autorización de Ruta a los destinatarios
        /// </summary>
        /// <param name="idDocumentoTransporte">Id del documento de transporte</param>
        /// <param name="destinatarios">Correos electrónicos de a quienes se envía el mensaje</param>
        /// <param name="idiomaNotificacion">Código del idioma de notificación (es, en)</param>
        /// <param name="confirmacionLectura">Indica si se solicita confirmación de lectura</param>
        /// <param name="accion">Acción realizada sobre la ruta</param>
        /// <returns>Vector con los resultados del envio del mensaje</returns>
        private string[] EnviarMailAutorizacion(int idDocumentoTransporte, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion)
        {
            LoginInfo login = getLoginInfo();
            DataSet dsetTransportDocument = clsNotificaciones.ConsultarDatosNotificacionAutorizacionRuta(ApplicationSettings.ConnectionString, idDocumentoTransporte, User.Identity.Name);
            if (dsetTransportDocument.Tables[0].Rows.Count > 0)
            {
                /// Se cambia el nombre de la tabla
                dsetTransportDocument.Tables[0].TableName = "Table";

                /// Se debe desactivar esta restricción,
                /// dado que el plugin para exportar Dataset
                /// a XML en OW no la ignora como el .Net
                dsetTransportDocument.EnforceConstraints = false;

                /// Se obtiene la información para la plantilla
                System.Xml.XmlDataDocument docXml = new System.Xml.XmlDataDocument(dsetTransportDocument);
                System.Xml.XmlNode rootNode = docXml.SelectSingleNode("//Table");
                System.Xml.XmlNode nodo;
                System.Xml.XmlElement elemento;

                nodo = docXml.CreateElement("URLSitio");
                nodo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                rootNode.AppendChild(nodo);

                nodo = docXml.CreateElement("URLSitioEstilo");
                nodo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                rootNode.AppendChild(nodo);

                elemento = docXml.CreateElement("AccionRealizada");
                elemento.InnerText = accion;
                rootNode.AppendChild(elemento);

                /// Se crea el asunto del mensaje
                System.Data.DataRow dtrow = dsetTransportDocument.Tables["Table"].Rows[0];
                string subject = "NotificacionAutorizacion " + dtrow["Numero"].ToString();

                Settings settings = this.getSettingsObject();
                subject = subject.Insert(0, settings != null ? (settings.PreSubjectText + " ") : string.Empty);

                /// Se envía el mensaje al destinatario
                GeneralContentBLL conten;
                conten = new GeneralContentBLL(new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
                string messages = conten.EnviarNotificacion(
                                    dtrow["URG_Email"].ToString()
                                    , conten.GetNotificationsCopyByEmail(destinatarios)
                                    , subject
                                    , docXml
                                    , Server.MapPath("../Recursos/Plantillas/NotificacionAutorizacionRuta.xslt")
                                    , idiomaNotificacion
                                    , System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"]
                                    , confirmacionLectura, login.Culture, login.Login, login.IdCompany
                                    , System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);

                /// Despliegue de mensajes resultado del envio de la notificación (si es del caso)
                if (conten.MessageExeption != string.Empty)
                {
                    if (conten.CorreosExeption == string.Empty)
                        custError.ErrorMessage = conten.MessageExeption;
                    else
                        custError.ErrorMessage = conten.MessageExeption + conten.CorreosExeption;
                    custError.IsValid = false;
                }

                /// Se genera el mensaje a retornar
                string[] retorno = 
                    {
                        dtrow["URG_Email"].ToString()
                        , subject
                        , messages
                    };

                return retorno;
            }
            return null;
        }

        /// <summary>
        /// Método para enviar Notificacion de Excepción a todos los interesados
        /// </summary>
        /// <returns>Confirma envió</returns>
        private bool EnviarNotificacionExcepcion(int idDocumentoTransporte, string strListIdException)
        {
            try
            {
                string activityType = "Exception";
                string connString = ApplicationSettings.ConnectionString;
                System.Data.DataTable dtbNotifications = clsNotificaciones.ConsultarConfiguracionNotificaciones(connString, "DT", activityType, int.Parse(Session["IdCompania"].ToString())).Tables[0];

                /*******************************************************
                 * Si está configurado para notificar personalizado, en
                 * la Lista de Actores puede enviar en el mismo proceso
                 * correo electrónico y al logística
                 *******************************************************/
                string actors = ",";
                foreach (System.Data.DataRow dtrowNotif in dtbNotifications.Rows)
                    if (!bool.Parse(dtrowNotif["Personalizada"].ToString()))
                        actors = actors + dtrowNotif["Actor"].ToString() + ",";
                    else
                        if (!actors.Contains(",PER,")) 
                            actors += "PER,";

                bool sendTR = actors.IndexOf(",SCL,") > -1;
                actors = actors.Replace("SCL,", string.Empty);

                if (actors == ",")
                    return false;

                /***************************************
                 * Se busca la información del Embarque
                 ***************************************/
                System.Data.DataTable tblmails = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.
                    ConsultarDestinatariosNotificacionDocumentoTransporte
                    (connString, idDocumentoTransporte, actors, User.Identity.Name,
                    int.Parse(Session["IdCompania"].ToString())).Tables[0];

                string mailTo = string.Empty;
                string IdiomaNotificacionActual = string.Empty;
                string[] retorno = null;

                /************************************
                 * Una vez se tienen los destinatarios
                 * se envía el mensaje
                 ***********************************/
                foreach (System.Data.DataRow dtrow in tblmails.Rows)
                {
                    /***********************************************
                     * Si el idioma de notificacion del mail es igual
                     * al inmediatamente anterior, se agrega el mail
                     * actual para enviar un solo correo en el mismo
                     * idioma a todos los anteriores
                     ***********************************************/
                    if (dtrow["IdiomaNotificacion"].ToString() == IdiomaNotificacionActual)
                    {
                        mailTo += dtrow["Email"].ToString() + ",";
                        continue;
                    }

                    /***********************************************
                     * Si no es de igual idioma al anterior entonces
                     * se envía el mail a todos los anteriores pero
                     * con el idioma al inmediatamente anterior
                     ***********************************************/
                    if (mailTo != string.Empty)
                    {
                        /********************************************************************
                         * No se tiene en cuenta si la versión del sistema de notificación para
                         * este envío es via Mail|Cola|Service dado a que no es transaccional
                         ********************************************************************/
                        retorno = this.EnviarMail(idDocumentoTransporte, mailTo, IdiomaNotificacionActual, sendTR, activityType, strListIdException);
                        mailTo = string.Empty;
                    }

                    /**************************************************
                     * Se agrega el primero de otro idioma al grupo de
                     * correos a notificar en nuevo idioma
                     **************************************************/
                    IdiomaNotificacionActual = dtrow["IdiomaNotificacion"].ToString();
                    mailTo += dtrow["Email"].ToString() + ",";
                }

                /***********************************
                 * Se envian los mails al finalizar
                 * el ciclo anterior
                 ***********************************/
                if (mailTo != string.Empty)
                {
                    /********************************************************************
                     * No se tiene en cuenta si la versión del sistema de notificación para
                     * este envío es via Mail|Cola|Service dado a que no es transaccional
                     ********************************************************************/
                    retorno = EnviarMail(idDocumentoTransporte, mailTo, IdiomaNotificacionActual, sendTR, activityType, strListIdException);
                    mailTo = string.Empty;
                }
                else
                    return false;

                /******************************************************
                 * Ahora se registran todos los anteriores mails en la
                 * respectiva tabla de bitácora de mensajes de correo
                 ******************************************************/
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(connString,
                    "DT", idDocumentoTransporte, User.Identity.Name, retorno[0],
                    retorno[1], retorno[2], tblmails);
            }
            catch (SupplyTrackValidationException ce)
            {
                custError.ErrorMessage = ce.Message;
                custError.IsValid = false;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Función para enviar el Email de la notificacion a los interesados.
        /// </summary>
        /// <param name="idDocumentoTransporte">Id del documento</param>
        /// <param name="destinatarios">Correos electrónicos de a quienes se envía el mensaje</param>
        /// <param name="idiomaNotificacion">Código del idioma de notificación (es, en)</param>
        /// <param name="confirmacionLectura">Indica si se solicita confirmación de lectura</param>
        /// <param name="accion">Acción realizada sobre el embarque</param>
        /// <returns>Vector con los resultados del envio del mensaje</returns>
        private string[] EnviarMail(
            int idDocumentoTransporte,
            string destinatarios,
            string idiomaNotificacion,
            bool confirmacionLectura,
            string accion,
            string strLstIdExceptions
            )
        {
            DataSet dsetTransportDocument = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.
                ConsultarDatosNotificacionDocumentoTransporte(ApplicationSettings.ConnectionString,
                idDocumentoTransporte, User.Identity.Name, idiomaNotificacion);

            /**************************************************************
             * Creación de las relaciones entre tablas de las variables
             **************************************************************/
            dsetTransportDocument.Tables[0].TableName = "DocumentoTransporte";
            dsetTransportDocument.Tables[1].TableName = "Embarcadores";
            dsetTransportDocument.Tables[2].TableName = "Receptores";
            dsetTransportDocument.Tables[3].TableName = "UbicacionesDestino";
            dsetTransportDocument.Tables[4].TableName = "Equipos";

            dsetTransportDocument.Relations.Add("EmbarcadoresXDocumentoTransporte",
                dsetTransportDocument.Tables["DocumentoTransporte"].Columns["IdDocumentoTransporte"],
                dsetTransportDocument.Tables["Embarcadores"].Columns["IdDocumentoTransporte"]).Nested = true;

            dsetTransportDocument.Relations.Add("ReceptoresXDocumentoTransporte",
                dsetTransportDocument.Tables["DocumentoTransporte"].Columns["IdDocumentoTransporte"],
                dsetTransportDocument.Tables["Receptores"].Columns["IdDocumentoTransporte"]).Nested = true;
            dsetTransportDocument.Relations.Add("UbicacionesDestinoXDocumentoTransporte",
                dsetTransportDocument.Tables["DocumentoTransporte"].Columns["IdDocumentoTransporte"],
                dsetTransportDocument.Tables["UbicacionesDestino"].Columns["IdDocumentoTransporte"]).Nested = true;

            dsetTransportDocument.Relations.Add("EquiposXDocumentoTransporte",
                 dsetTransportDocument.Tables["DocumentoTransporte"].Columns["IdDocumentoTransporte"],
                 dsetTransportDocument.Tables["Equipos"].Columns["IdDocumentoTransporte"]).Nested = true;

            ///Cambiar nombre a la tabla
            dsetTransportDocument.Tables[0].TableName = "Table";

            /********************************************
             * Ignorar Restricciones en conversiones
             * Nota:Se debe desactivar esta restricción,
             * dado que el plugin para exportar Dataset
             * a XML en OW no la ignora como el .Net
             *********************************************/
            dsetTransportDocument.EnforceConstraints = false;

            /******************************************************
             * Se obtiene la información para la plantilla
             ******************************************************/
            System.Xml.XmlDataDocument docXml = new System.Xml.XmlDataDocument(dsetTransportDocument);
            System.Xml.XmlNode rootNode = docXml.SelectSingleNode("//Table");
            System.Xml.XmlNode nodo;
            System.Xml.XmlElement elemento;

            nodo = docXml.CreateElement("URLSitio");
            nodo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            rootNode.AppendChild(nodo);

            nodo = docXml.CreateElement("URLSitioEstilo");
            nodo.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            rootNode.AppendChild(nodo);

            elemento = docXml.CreateElement("AccionRealizada");
            elemento.InnerText = accion;
            rootNode.AppendChild(elemento);

            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Login = Session["login"].ToString();
            loginInfo.IdCompany = int.Parse(Session["idCompania"].ToString());
            loginInfo.Culture = Session["culture"].ToString();

            ServiceQuoteDetailBLL serviceQuoteDetailBLL = new ServiceQuoteDetailBLL(loginInfo);
            ServiceQuoteDetail serviceQuoteDetail = new ServiceQuoteDetail();
            serviceQuoteDetail.IdDocumento = idDocumentoTransporte;
            IList<ServiceQuoteDetail> detail = serviceQuoteDetailBLL.SelectPremiumQuoteByBL(serviceQuoteDetail);


            /***************************************************************
             * Se busca las cotizaciones por si hubiera alguna premium(s)
             ***************************************************************/
            if (detail.Count > 0)
            {
                foreach (ServiceQuoteDetail qDetail in detail)
                {
                    XmlElement premiumContent = docXml.CreateElement("PremiumNode");

                    XmlElement quoteNumber = docXml.CreateElement("Quote");

                    XmlElement itemCode = docXml.CreateElement("Item");

                    XmlElement transitTime = docXml.CreateElement("TransitTime");

                    XmlElement premium = docXml.CreateElement("Premium");

                    XmlElement origin = docXml.CreateElement("Origin");

                    XmlElement destination = docXml.CreateElement("Destination");

                    XmlElement route = docXml.CreateElement("Route");

                    XmlElement chargeType = docXml.CreateElement("ChargeType");

                    XmlElement measureType = docXml.CreateElement("MeasureType");

                    XmlElement supplier = docXml.CreateElement("Supplier");

                    XmlElement equipment = docXml.CreateElement("Equipment");

                    XmlElement cost = docXml.CreateElement("Cost");

                    quoteNumber.InnerText = qDetail.QuoteNumber.ToString();
                    itemCode.InnerText = qDetail.Item.ToString();
                    transitTime.InnerText = qDetail.TransitTime.ToString();
                    premium.InnerText = qDetail.Premium ? Resources.SupplyTrack.Yes : Resources.SupplyTrack.No;
                    origin.InnerText = qDetail.Origin;
                    destination.InnerText = qDetail.Destination;
                    route.InnerText = (qDetail.LogisticRoute == null) ? string.Empty : qDetail.LogisticRoute;
                    chargeType.InnerText = qDetail.ChargeType;
                    measureType.InnerText = qDetail.MeasureType;
                    supplier.InnerText = qDetail.Proveedor;
                    equipment.InnerText = qDetail.Equipment;
                    cost.InnerText = qDetail.Cost.ToString();

                    premiumContent.AppendChild(quoteNumber);
                    premiumContent.AppendChild(itemCode);
                    premiumContent.AppendChild(transitTime);
                    premiumContent.AppendChild(premium);
                    premiumContent.AppendChild(origin);
                    premiumContent.AppendChild(destination);
                    premiumContent.AppendChild(route);
                    premiumContent.AppendChild(chargeType);
                    premiumContent.AppendChild(measureType);
                    premiumContent.AppendChild(supplier);
                    premiumContent.AppendChild(equipment);
                    premiumContent.AppendChild(cost);

                    rootNode.AppendChild(premiumContent);
                }
            }

            /***************************************************************
             * Si la variable strLstIdExceptions no está vacía
             * quiere decir que se debe escribir las excepciones
             ***************************************************************/
            if (strLstIdExceptions.Length > 0)
            {
                /***************************************************************
                 * Se busca los datos de las excepciones
                 ***************************************************************/
                SupplyTrack.BLL.PackingListDetailBLL PackingListDetailBLL =
                    new SupplyTrack.BLL.PackingListDetailBLL(new LoginInfo());
                SupplyTrack.Objects.PackingListDetail PackingListDetail =
                    new SupplyTrack.Objects.PackingListDetail();
                IList<SupplyTrack.Objects.PackingListDetail> PackingListDetails =
                    new List<SupplyTrack.Objects.PackingListDetail>();
                PackingListDetail.IdDocumentoTransporte = idDocumentoTransporte;
                PackingListDetail.StrListIdException = strLstIdExceptions;
                PackingListDetail.Culture = Session["culture"].ToString();
                PackingListDetails = PackingListDetailBLL.
                    SelectPackingListDetailsAsException(PackingListDetail);


                foreach (SupplyTrack.Objects.PackingListDetail PLD in PackingListDetails)
                {
                    //Escribe propiedades a detallar
                    XmlElement ExPackListItemNode = docXml.CreateElement("ExPackListItemNode");

                    XmlElement invDetailDescNode = docXml.CreateElement("invDetailDesc");

                    XmlElement exCauseNode = docXml.CreateElement("exCause");

                    XmlElement exCauseFactorNode = docXml.CreateElement("exCauseFactor");

                    XmlElement exObservationsNode = docXml.CreateElement("exObservations");

                    invDetailDescNode.InnerText = PLD.StrInvDetailDescription;
                    exCauseNode.InnerText = PLD.StrCause;
                    exCauseFactorNode.InnerText = PLD.StrCauseFactor;
                    exObservationsNode.InnerText = PLD.StrExObservations;

                    ExPackListItemNode.AppendChild(invDetailDescNode);
                    ExPackListItemNode.AppendChild(exCauseNode);
                    ExPackListItemNode.AppendChild(exCauseFactorNode);
                    ExPackListItemNode.AppendChild(exObservationsNode);
                    
                    //Escribe in xml
                    rootNode.AppendChild(ExPackListItemNode);
                }
            }

            /***************************************
             * Se crea la lista de archivos a adjuntar
             ***************************************/
            List<string> archivosAdjuntos = new List<string>();

            /***************************************
             * Se define la ruta del archivo del
             * tiquete de embarque a generar
             ***************************************/
            archivosAdjuntos.Add(Server.MapPath("../Reportes/Temp/DT" + dsetTransportDocument.Tables["Table"].Rows[0]["Guia1"].ToString().Replace('\\', '_').Replace('/', '_') + ".pdf"));
            string reportPath = string.Empty;

            /***************************************
             * Se obtiene el archivo del tiquete de 
             * embarque a generar
             ***************************************/
            if (grdEmbarcadores.Items.Count > 0)
            {
                int idEmbarcador = int.Parse(grdEmbarcadores.Items[0].Cells[11].Text);
                int idReceptor = int.Parse(grdReceptores.Items[0].Cells[11].Text);
                System.Data.DataSet reportData = clsDocumentoTransporte.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idDocumentoTransporte, idEmbarcador, idReceptor, idiomaNotificacion);
                reportPath = "../Reportes/Guias/" + reportData.Tables["Reporte"].Rows[0]["Reporte"].ToString();
                if (reportPath != string.Empty)
                {
                    clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportPath), reportData, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);
                }
            }
            reportPath = "../Reportes/Guias/PackingListPackageIdentifiers_es.rpt";
            if (idiomaNotificacion != "es")
                reportPath = "../Reportes/Guias/PackingListPackageIdentifiers_en.rpt";

            /***************************************
             * Se define la(s) ruta(s) del archivo(s)
             * del(de los) Packing List a generar
             ***************************************/
            foreach (System.Web.UI.WebControls.DataGridItem gridItem in grdEquipos.Items)
            {
                int idEquipo;
                if (int.TryParse(gridItem.Cells[1].Text.Trim(), out idEquipo) && idEquipo > 0)
                {
                    string nomArchivo = Server.MapPath("../Reportes/Temp/PL" + dsetTransportDocument.Tables["Table"].Rows[0]["Guia1"].ToString().Replace('\\', '_').Replace('/', '_') + '_' + idEquipo.ToString() + ".pdf");
                    archivosAdjuntos.Add(nomArchivo);
                    System.Data.DataSet reportData = clsDocumentoTransporte.ConsultarDatosImpresionPackingList(ApplicationSettings.ConnectionString, idEquipo, idiomaNotificacion, true);
                    clsImpresionDocumentos.CrearArchivo(Server.MapPath(reportPath), reportData, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, nomArchivo);
                }
            }

            /*********************************************
             * Se crea el asunto y se envía notificación
             *********************************************/
            System.Data.DataRow dtrow = dsetTransportDocument.Tables["Table"].Rows[0];
            string subject = LocRM.GetString("NotificacionEmbarque") + " " + dtrow["Guia1"].ToString();

            Settings settings = this.getSettingsObject();
            subject = subject.Insert(0, settings != null ? (settings.PreSubjectText + " ") : string.Empty);

            /// Se envía el correo
            GeneralContentBLL conten;
            conten = new GeneralContentBLL(new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            string messages = conten.EnviarNotificacion(dtrow["URG_Email"].ToString(),
                conten.GetNotificationsCopyByEmail(destinatarios), subject, docXml,
                Server.MapPath("../Recursos/Plantillas/NotificacionEmbarque.xslt"),
                idiomaNotificacion, System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"],
                confirmacionLectura, archivosAdjuntos.ToArray(), loginInfo.Culture, loginInfo.Login,
                loginInfo.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);

            /// Despliegue de mensajes resultado del envio de la notificación (si es del caso)
            if (conten.MessageExeption != string.Empty)
            {
                if (conten.CorreosExeption == string.Empty)
                    custError.ErrorMessage = conten.MessageExeption;
                else
                    custError.ErrorMessage = conten.MessageExeption + conten.CorreosExeption;
                custError.IsValid = false;
            }

            /// Se borran los archivos temporales creados
            foreach (string filePath in archivosAdjuntos)
                System.IO.File.Delete(filePath);

            /// Se genera el mensaje a retornar
            string[] retorno = 
            {
                dtrow["URG_Email"].ToString()
                , subject
                , messages
            };

            return retorno;
        }

        /// <summary>
        /// Actualiza la información del DropDownList dependiendo de la cantidad de embarcadores
        /// </summary>
        private void ActualizarComboUbicacionOrigen()
        {
            cmbUbicacionOrigen.Items.Clear();
            for (int i = 0; i < grdEmbarcadores.Items.Count; i++)
            {
                string idUbicacionOrigen = grdEmbarcadores.Items[i].Cells[11].Text.Trim();
                string ubicacionOrigen = grdEmbarcadores.Items[i].Cells[4].Text.Trim() + " (" + grdEmbarcadores.Items[i].Cells[2].Text.Trim() + ")";
                this.AgregarItem(cmbUbicacionOrigen, ubicacionOrigen, idUbicacionOrigen, false);
            }
        }
        #endregion
    }
}
