/*
 * Builds and sends invoice notification e-mails, and fills invoice detail lines from purchase
 * order data. The public Send methods load the resource manager used for subject text and then
 * call a private builder. The price-difference and rebilling builders read the invoice's
 * notification data into a DataSet and gather recipients into a table keyed by e-mail. They cut
 * the data down to its first row, wrap it in an XmlDataDocument with extra template elements, and
 * pass it to a mail helper once per language batch. Each helper formats the Fecha node for the
 * recipient language, prefixes the company subject text and calls a base-class sender whose log
 * text the builder records in the notification log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Common;
using SupplyTrack.DAL;
//using SupplyTrack.Objects.Logic; (declared by no file)
using SupplyTrack.Exceptions;
//using SupplyTrack.Objects.security; (declared by no file)
using System.Xml;
using System.Globalization;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Web;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, Int32, FacturaFinder>
    {
        /// <summary>
        /// Returns false when no notification configuration exists for this module, action and
        /// company, or when no recipient address was gathered. Returns true once the last batch is
        /// sent and the notification log is written. Any exception in the body is replaced by a
        /// SupplyTrackValidationException with a fixed code.
        /// </summary>
        private bool EnviarNotificacionDiferenciaPrecio(int idInvoice, string strPlantilla, string modulo, string action)
        {
            // Everything below runs inside this try, so a missing row, a missing column, a null
            // XML node or a parse failure all end in the same validation exception, and the
            // original exception is not passed on.
            try
            {
                EntidadBLL bllCompaias = new EntidadBLL(li);
                // The company's RazonSocial is read here and stored further down as a CompanyName
                // column, so the mail template can show it.
                Entidad empresa = bllCompaias.Select(li.IdCompany);
                string companyName = empresa.RazonSocial;
                //Datos de conexion
                string connectionString = ApplicationSettings.ConnectionString;

                // Each configuration row carries an Actor value and a Personalizada flag, and
                // these decide which addresses are added in the loop below.
                DataTable NotificacionesConfigurables = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, modulo, action, this.idCompany).Tables[0];
                // Returning here means no mail is sent and no log entry is written for this module
                // and action.
                if (NotificacionesConfigurables.Rows.Count == 0) return false;
                DataSet ds = new DataSet();
                // The code assumes the first table holds at least one row; Rows[0] throws when it
                // is empty, and the catch turns that into the validation exception.
                ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idInvoice, this.login, this.culture);
                // CompanyName is filled only on the first row, which is the only row kept for the
                // mail body.
                ds.Tables[0].Columns.Add(new DataColumn("CompanyName", typeof(String)));
                ds.Tables[0].Rows[0]["CompanyName"] = companyName;

                DataRow dr = ds.Tables[0].Rows[0];
                // The invoice number goes into the subject. URG_Email is passed to the helper as
                // the sender and to the log, and CV_Email is also passed to the helper.
                string strNoFactura = dr["Numero"].ToString();
                string userEmail = dr["URG_Email"].ToString();
                string ccUserEmail = dr["CV_Email"].ToString();
                // Becomes true only when an SCL actor is configured, and is passed to the mail
                // helper as its read-confirmation flag.
                bool buyer = false;

                DataTable Email = new DataTable();
                Email.Columns.Add(new DataColumn("Login", typeof(String)));
                Email.Columns.Add(new DataColumn("Email", typeof(String)));
                Email.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(String)));

                // With Email as the primary key, Rows.Contains(address) is a key lookup. Rows.Add
                // would throw on a duplicate address, which is why every add below is guarded by a
                // Contains check.
                Email.PrimaryKey = new DataColumn[] { Email.Columns["Email"] };

                // i is declared outside the loop because the row-trimming loop further down reuses
                // it.
                int i = 0;
                DataRow newRow;

                //Construye la lista de correos adicionales
                for (; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Every data row is crossed with every configuration row, so recipients are
                    // gathered from all rows of the result, even though only row 0 survives into
                    // the mail body.
                    dr = ds.Tables[0].Rows[i];
                    foreach (DataRow rowNotificacionesConfigurables in NotificacionesConfigurables.Rows)
                    {
                        DataRow row = rowNotificacionesConfigurables;
                        // Si no es una notificacion personalizada
                        if (!(bool.Parse(row["Personalizada"].ToString())))
                        {
                            // For standard rows Actor holds a role code. For personalized rows,
                            // handled in the else branch, the same column holds the e-mail address
                            // itself.
                            var roleNameCode = row["Actor"].ToString();

                            switch (roleNameCode)
                            {
                                case "P":                                                   // Si es el Proveedor
                                case "CL":                                                  // Si es el Contacto Local
                                    // P and CL both read the PC_ columns. An address is added only
                                    // when it is non-empty, when PC_Activo's text equals
                                    // Boolean.TrueString ("True"), and when it is not already
                                    // listed, so a PC_Activo of "False" leaves the contact out.
                                    if (dr["PC_Email"].ToString() != string.Empty && dr["PC_Activo"].ToString() == Boolean.TrueString && !Email.Rows.Contains(dr["PC_Email"].ToString()))
                                    {
                                        newRow = Email.NewRow();
                                        newRow["Login"] = dr["PC_Login"];
                                        newRow["Email"] = dr["PC_Email"];
                                        newRow["IdiomaNotificacion"] = dr["PC_IdiomaNotificacion"];
                                        Email.Rows.Add(newRow);
                                    }
                                    break;
                                case "C":                                                   // Si es Customer (C) de la Orden de Compra
                                case "V":                                                   //Si es el Comprador del documento No. 6  Ticket#1697244
                                    // C and V both read the CV_ columns and use the same
                                    // non-empty, active and not-yet-listed checks as the PC_ case.
                                    if (dr["CV_Email"].ToString() != string.Empty && dr["CV_Activo"].ToString() == Boolean.TrueString && !Email.Rows.Contains(dr["CV_Email"].ToString()))
                                    {
                                        newRow = Email.NewRow();
                                        newRow["Login"] = dr["CV_Login"];
                                        newRow["Email"] = dr["CV_Email"];
                                        newRow["IdiomaNotificacion"] = dr["CV_IdiomaNotificacion"];
                                        Email.Rows.Add(newRow);
                                    }
                                    break;
                                // UD recipients must also have UD_Activo equal to "True" to be
                                // added.
                                case "UD":
                                    if (dr["UD_Email"].ToString() != string.Empty && dr["UD_Activo"].ToString() == Boolean.TrueString && !Email.Rows.Contains(dr["UD_Email"].ToString()))
                                    {
                                        newRow = Email.NewRow();
                                        newRow["Login"] = dr["UD_Login"];
                                        newRow["Email"] = dr["UD_Email"];
                                        newRow["IdiomaNotificacion"] = dr["UD_IdiomaNotificacion"];
                                        Email.Rows.Add(newRow);
                                    }
                                    break;
                                case "AUD":
                                    // AUD queries the administrators of the location given by
                                    // IdUbicacionDestino. int.Parse throws on an empty or
                                    // non-numeric value, which ends in the validation exception.
                                    // Administrators are added with no active-flag check.
                                    DataTable dtadmins = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarAdministradores(connectionString, int.Parse(dr["IdUbicacionDestino"].ToString())).Tables[0];

                                    foreach (DataRow administrador in dtadmins.Rows)
                                    {
                                        if (administrador["Email"].ToString() != string.Empty && !Email.Rows.Contains(administrador["Email"].ToString()))
                                        {
                                            newRow = Email.NewRow();
                                            newRow["Login"] = administrador["Login"];
                                            newRow["Email"] = administrador["Email"];
                                            newRow["IdiomaNotificacion"] = administrador["IdiomaNotificacion"];
                                            Email.Rows.Add(newRow);
                                        }
                                    }
                                    break;
                               case "COM":
                                    // COM, URG and TR recipients are checked only for a non-empty,
                                    // not-yet-listed address; there is no active-flag check.
                                    if (dr["COM_Email"].ToString() != string.Empty && !Email.Rows.Contains(dr["COM_Email"].ToString()))
                                    {
                                        newRow = Email.NewRow();
                                        newRow["Login"] = dr["COM_Login"];
                                        newRow["Email"] = dr["COM_Email"];
                                        newRow["IdiomaNotificacion"] = dr["COM_IdiomaNotificacion"];
                                        Email.Rows.Add(newRow);
                                    }
                                    break;
                                case "URG":                                                 // Si es el Usuario que realiza el ingreso de la Orden en el Sistema
                                    if (dr["URG_Email"].ToString() != string.Empty && !Email.Rows.Contains(dr["URG_Email"].ToString()))
                                    {
                                        newRow = Email.NewRow();
                                        newRow["Login"] = dr["URG_Login"];
                                        newRow["Email"] = dr["URG_Email"];
                                        newRow["IdiomaNotificacion"] = dr["URG_IdiomaNotificacion"];
                                        Email.Rows.Add(newRow);
                                    }
                                    break;
                                case "SCL":
                                    // SCL adds no address. It only switches on the
                                    // read-confirmation flag used for every mail sent by this
                                    // method.
                                    buyer = true;
                                    break;
                                case "TR":
                                    // The TR_ columns are read here, before they are removed from
                                    // the table after the loop.
                                    if (dr["TR_Email"].ToString() != string.Empty && !Email.Rows.Contains(dr["TR_Email"].ToString()))
                                    {
                                        newRow = Email.NewRow();
                                        newRow["Login"] = dr["TR_Login"];
                                        newRow["Email"] = dr["TR_Email"];
                                        newRow["IdiomaNotificacion"] = dr["TR_IdiomaNotificacion"];
                                        Email.Rows.Add(newRow);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Si es notificacion personalizada
                            if (row["Actor"].ToString() != string.Empty && !Email.Rows.Contains(row["Actor"].ToString()))
                            {
                                // Personalized recipients get an empty Login, and their language
                                // comes from the configuration row rather than from the invoice
                                // data.
                                newRow = Email.NewRow();
                                newRow["Login"] = string.Empty;
                                newRow["Email"] = row["Actor"].ToString();
                                newRow["IdiomaNotificacion"] = row["IdiomaNotificacion"].ToString();
                                Email.Rows.Add(newRow);
                            }
                        }
                    }
                }
                // The TR_ columns are dropped once recipients are gathered, so they do not become
                // elements in the XML passed to the template. Remove throws if a column is absent.
                ds.Tables[0].Columns.Remove("TR_Login");
                ds.Tables[0].Columns.Remove("TR_Nombre");
                ds.Tables[0].Columns.Remove("TR_Telefono");
                ds.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                ds.Tables[0].Columns.Remove("TR_Email");                


                // Every row after the first is marked deleted, and these rows are gone after the
                // AcceptChanges call. This leaves a single Table element for the template.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 1)
                {
                    for (i = 1; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ds.Tables[0].Rows[i].Delete();
                    }
                }

                //Asegura que solo los cambios no aplicados aparezcan en el DataSet
                ds.AcceptChanges();

                //Desactiva las restricciones del DataSet
                ds.EnforceConstraints = false;

                //---------------------Aqui comienza la personalizacion del documento
                //Crea un XMLDoc con los datos del DataSet creado anteriormente
                XmlDataDocument xmlDoc = new XmlDataDocument(ds);

                //Agrega nuevo elementos para la plantilla
                XmlNode table = xmlDoc.SelectSingleNode("//Table");
                // SelectSingleNode("//Table") returns the element for the first DataSet table
                // under its default name Table. The new elements are appended as its children. If
                // that node is null, AppendChild throws and the catch applies.
                XmlElement element1 = xmlDoc.CreateElement("URLSitio");
                element1.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                table.AppendChild(element1);

                //Agrega el hiperlink a los estilos de la plantilla
                element1 = xmlDoc.CreateElement("URLSitioEstilo");
                // The style link uses the same DirSitio setting as URLSitio.
                element1.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                table.AppendChild(element1);

                LoginInfo logininfo = new LoginInfo();
                logininfo = LoginInfo.CurrentLoginInfo;
                ExceptionTrackFinder finder = new ExceptionTrackFinder();
                ExceptionsTrackDAL dal = new ExceptionsTrackDAL();
                IList<ExceptionTrack> ExceptionTrackList = new List<ExceptionTrack>();
                FacturaCompra invoiceHeader = new FacturaCompra();
                // The invoice is loaded again through a separate instance built with the current
                // login info, to reach its service detail lines.
                FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(logininfo);
                IList<FacturaDetalleServicio> invoiceDetail = new List<FacturaDetalleServicio>();
                invoiceHeader = invoiceBLL.Select(idInvoice);
                invoiceDetail = invoiceHeader.DetallesServicios;

                //Compruebas si tiene una excepcion   la primera de las excepciones
                foreach (FacturaDetalleServicio detailData in invoiceDetail)
                {
                    // The finder is reused across details, and only IdDetalleFacturaServicio
                    // changes on each pass.
                    finder.IdDetalleFacturaServicio = detailData.IdDetalleFacturaServicio;
                    ExceptionTrackList = dal.selectDocument(finder);

                    // The first detail line with any exception track adds the IdException of its
                    // first track and stops the search. The template therefore sees at most one
                    // IdException element, and none when no line has a track.
                    if (ExceptionTrackList.Count > 0)
                    {
                        element1 = xmlDoc.CreateElement("IdException");
                        element1.InnerText = ExceptionTrackList[0].IdException.ToString();
                        table.AppendChild(element1);
                        break;

                    }

                }


                DataView view = Email.DefaultView;
                view.Sort = "IdiomaNotificacion";
                string Asunto = string.Empty;
                // The subject is chosen by module code. Any module other than FC or FS leaves the
                // subject empty.
                if (modulo == "FC")
                {
                    Asunto = LocRM.GetString("NotificacionDifferenciasFacturaCompra") + " " + strNoFactura;
                }
                if (modulo == "FS")
                {
                    Asunto = LocRM.GetString("NotificacionDifferenciasFacturaSCM") + " " + strNoFactura;
                }
                string destinatarios = string.Empty;
                string log = string.Empty;
                // language starts empty, so the first recipient with a non-empty language always
                // opens a new batch without sending anything.
                string language = string.Empty;


                // A send is triggered each time a row's language differs from the previous one.
                // Example: rows (a, es), (b, es), (c, en). Row a opens "a,". Row b extends it to
                // "a,b,". Row c triggers a send with language es, resets the list and opens "c,".
                // The final send after the loop carries "c" with language en.
                foreach (DataRow dr2 in view.Table.Rows)
                {
                    dr = dr2;
                    if (dr["IdiomaNotificacion"].ToString() == language)
                    {
                        //Construye la lista de destinatarios con su respectivo idioma,
                        destinatarios = destinatarios + dr["Email"].ToString() + ",";
                    }
                    else
                    {
                        //Envía el correo
                        if (destinatarios != string.Empty)
                        {
                            // log is overwritten by each send, so only the text from the last send
                            // reaches the notification log.
                            log = EnviarMailDiferenciaPrecios(idInvoice, userEmail, ccUserEmail, Asunto, xmlDoc, strPlantilla, language, buyer);

                            destinatarios = string.Empty;
                        }

                        //Cambia la variable de control
                        language = dr["IdiomaNotificacion"].ToString();

                        //Inicia con la siguiente lista de destinatarios
                        destinatarios = destinatarios + dr["Email"].ToString() + ",";
                    }
                }
                //Al final envía el correo restante
                if (destinatarios.EndsWith(",")) destinatarios = destinatarios.Remove(destinatarios.Length - 1, 1);
                // This sends the last batch after its trailing comma is trimmed. An empty Email
                // table leaves destinatarios empty and returns false, with no log entry.
                if (destinatarios != string.Empty) log = EnviarMailDiferenciaPrecios(idInvoice, userEmail, destinatarios, Asunto, xmlDoc, strPlantilla, language, buyer);
                else return false;
                //Aplica la Bitacora de Notificaciones
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(connectionString, modulo, idInvoice, this.login, userEmail, Asunto, log, Email);

                // Reached only after the final send and the log call have both run.
                return true;
            }
            catch
            {
                // The code is a fixed resource key, and the same value is used by the rebilling
                // builder.
                throw new SupplyTrackValidationException("1BLL0039");
            }


        }

        /// <summary>
        /// Wraps LoginInfo.CurrentLoginInfo.
        /// </summary>
        private LoginInfo getLoginInfo()
        {
            return LoginInfo.CurrentLoginInfo;
        }

        /// <summary>
        /// The recipient list here always holds exactly one entry, the supplier contact's PC_
        /// fields from the first row, added with no empty or active check. A DBNull PC_Email cannot
        /// go into the key column, so the add throws. An empty PC_Email leaves "," as the list,
        /// which trims to empty and returns false.
        /// </summary>
        private bool EnviarNotificacionSolicitudRefacturacion(int idInvoice, string plantilla, string modulo, string action)
        {

            try
            {
                //Datos de conexion
                string connectionString = ApplicationSettings.ConnectionString;
                DataSet ds = new DataSet();
                // As in the price-difference builder, Rows[0] below requires at least one row, or
                // the catch applies.
                ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idInvoice, this.login, this.culture);
                DataRow dr = ds.Tables[0].Rows[0];
                // Nothing in this method sets buyer to true, so the read-confirmation flag is
                // always false here.
                bool buyer = false;

                DataTable Email = new DataTable();
                Email.Columns.Add(new DataColumn("Login", typeof(String)));
                Email.Columns.Add(new DataColumn("Email", typeof(String)));
                Email.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(String)));

                Email.PrimaryKey = new DataColumn[] { Email.Columns["Email"] };

                DataRow newRow = Email.NewRow();
                newRow["Login"] = dr["PC_Login"];
                newRow["Email"] = dr["PC_Email"];
                newRow["IdiomaNotificacion"] = dr["PC_IdiomaNotificacion"];
                Email.Rows.Add(newRow); 

                // Removed for the same reason as in the price-difference builder: so the TR_ data
                // stays out of the template XML.
                ds.Tables[0].Columns.Remove("TR_Login");
                ds.Tables[0].Columns.Remove("TR_Nombre");
                ds.Tables[0].Columns.Remove("TR_Telefono");
                ds.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                ds.Tables[0].Columns.Remove("TR_Email");
                int i;
                // This keeps only the first row, so the template sees a single Table element.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 1)
                {
                    for (i = 1; i < ds.Tables[0].Rows.Count; i++)
                    {
                        ds.Tables[0].Rows[i].Delete();
                    }
                }

                //Asegura que solo los cambios no aplicados aparezcan en el DataSet
                ds.AcceptChanges();

                //Desactiva las restricciones del DataSet
                ds.EnforceConstraints = false;

                //---------------------Aqui comienza la personalizacion del documento
                //Crea un XMLDoc con los datos del DataSet creado anteriormente
                XmlDataDocument xmlDoc = new XmlDataDocument(ds);

                //Agrega nuevo elementos para la plantilla
                XmlNode table = xmlDoc.SelectSingleNode("//Table");
                XmlElement element1 = xmlDoc.CreateElement("URLSitio");
                element1.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                table.AppendChild(element1);

                //Agrega el hiperlink a los estilos de la plantilla
                element1 = xmlDoc.CreateElement("URLSitioEstilo");
                element1.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                table.AppendChild(element1);

                //Agrega el tipo de accion que se realizó
                element1 = xmlDoc.CreateElement("AccionRealizada");
                // AccionRealizada carries the caller's action string, so one template can word the
                // mail by action.
                element1.InnerText = action;
                table.AppendChild(element1);

                DataView view = Email.DefaultView;
                view.Sort = "IdiomaNotificacion";
                string Asunto = string.Empty;
                // The subject is the localized RequestRebilling text plus the invoice number from
                // the first row.
                Asunto = LocRM.GetString("RequestRebilling") + " " + dr["Numero"].ToString();
                string destinatarios = string.Empty;
                string log = string.Empty;
                string language = string.Empty;


                foreach (DataRow dr2 in view.Table.Rows)
                {
                    // With a single recipient, the first pass always takes the else branch with an
                    // empty list, so the in-loop send never runs and the mail is sent by the final
                    // call after the loop.
                    if (dr2["IdiomaNotificacion"].ToString() == language)
                    {
                        //Construye la lista de destinatarios con su respectivo idioma,                        
                        destinatarios = destinatarios + dr2["Email"].ToString() + ",";
                    }
                    else
                    {
                        //Envía el correo
                        if (destinatarios != string.Empty)
                        {
                            log = EnviarMailSolicitudRefacturacion(idInvoice, dr["URG_Email"].ToString(), dr["CV_Email"].ToString(), Asunto, xmlDoc, plantilla, language, buyer);
                          
                            destinatarios = string.Empty;
                        }
                        //Cambia la variable de control
                        language = dr2["IdiomaNotificacion"].ToString();
                        //Inicia con la siguiente lista de destinatarios
                        destinatarios = destinatarios + dr2["Email"].ToString() + ",";
                    }
                }
                //Al final envía el correo restante
                if (destinatarios.EndsWith(",")) destinatarios = destinatarios.Remove(destinatarios.Length - 1, 1);
                // The final send trims the trailing comma and passes URG_Email as the sender.
                if (destinatarios != string.Empty) log = EnviarMailSolicitudRefacturacion(idInvoice, dr["URG_Email"].ToString(), destinatarios, Asunto, xmlDoc, plantilla, language, buyer);
                else return false;
                //Aplica la Bitacora de Notificaciones
                MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(connectionString, modulo, idInvoice, this.login, dr["URG_Email"].ToString(), Asunto, log, Email);

                return true;
            }
            catch 
            {
                throw new SupplyTrackValidationException("1BLL0039");
            }
        }
        /// <summary>
        /// When strReporte has entries, the invoice print data is exported as a PDF to
        /// archivosAdjuntos[0]. The first report path is used for "es" and the second for any other
        /// language, so non-Spanish mail needs two report paths and at least one attachment path.
        /// The first attachment path is deleted after sending whenever any path is given.
        /// </summary>
        private string EnviarMail(int idFactura, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos, string[] strReporte)
        {
            DataSet dsReport = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idFactura, idiomaNotificacion, true);
            if (strReporte.Length > 0)
            {
                if (idiomaNotificacion == "es")
                    MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[0], dsReport, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);
                else
                    MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[1], dsReport, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);
            }

            //Crea un clon del xmlDoc donde se guardarán los datos a insertar dinamicamente
            XmlDataDocument docTemp = xmlDoc.Clone() as XmlDataDocument;
            // The clone keeps the caller's document unchanged. The caller can then send the next
            // language batch from the original date text instead of text already formatted for
            // another language.
            XmlNode node = docTemp.SelectSingleNode("//Table/Fecha");
            // The stored date is parsed with the thread culture and rewritten in the long date
            // pattern "D" of the specific culture for the language code, so "es" maps to es-ES and
            // day and month names appear in that language.
            node.InnerText = Convert.ToDateTime(node.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            Settings settings = getSettingsObject();
            // When company settings exist, their PreSubjectText and a space are put in front of
            // the subject, so prefix X and subject S give "X S". Without settings the subject is
            // unchanged.
            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
          
           string log = base.EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatarios),
                                                  asunto, docTemp, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"],
                                                  confirmacionLectura, archivosAdjuntos, li.Culture, li.Login, li.IdCompany,ConfigurationSettings.AppSettings["DirSitio"]);
            // The PDF is deleted only after the base sender returns, because it has to exist while
            // the mail is built.
            if (archivosAdjuntos.Length > 0) File.Delete(archivosAdjuntos[0]);

            return log;
        }

        /// <summary>
        /// Builds a filter object holding only the current company id and returns the first
        /// matching settings row, or null when there is none. It runs a query on every mail sent.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> settingsList = new List<Settings>();
            settings.IdCompany = li.IdCompany;
            settingsList = settingsBLL.Select(settings);
            return settingsList.Count > 0 ? settingsList[0] : null;
        }

        /// <summary>
        /// The first row's Tipo is replaced by localized text, A with Abierta and C with Cerrada,
        /// and any other value is blanked. The PDF is always created, so archivosAdjuntos needs at
        /// least one entry and strReporte needs two for non-Spanish mail.
        /// </summary>
        private string EnviarMailOrden(int idOrden, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos, string[] strReporte)
        {
           
            DataSet dsReport = MELTEMEX.SupplyTrack.Clases.clsOrdenesCompra.ConsultarDatosImpresion(ApplicationSettings.ConnectionString, idOrden, idiomaNotificacion);
            // When the order print data has no rows, the Tipo mapping is skipped, but the report
            // export and the send still run.
            if (dsReport.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsReport.Tables[0].Rows[0];

                switch (dr["Tipo"].ToString())
                {
                    case "A":
                        dr["Tipo"] = LocRM.GetString("Abierta");
                        break;
                    case "C":
                        dr["Tipo"] = LocRM.GetString("Cerrada");
                        break;
                    default:
                        dr["Tipo"] = string.Empty;
                        break;
                }

            }
            if (idiomaNotificacion == "es")
                MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[0], dsReport, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);
            else
                MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.CrearArchivo(strReporte[1], dsReport, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, archivosAdjuntos[0]);

            // This edits the caller's document directly, not a clone, so Fecha and FechaEntrega
            // must still hold parseable date text each time a document is passed in.
            XmlNode node = xmlDoc.SelectSingleNode("//Table/Fecha");
            node.InnerText = Convert.ToDateTime(node.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            node = xmlDoc.SelectSingleNode("//Table/FechaEntrega");
            node.InnerText = Convert.ToDateTime(node.InnerText).ToString("D",CultureInfo.CreateSpecificCulture(idiomaNotificacion));

             Settings settings = getSettingsObject();

            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            string log = base.EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatarios), asunto, xmlDoc, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], 
                                                  confirmacionLectura, archivosAdjuntos,li.Culture, li.Login, li.IdCompany,ConfigurationSettings.AppSettings["DirSitio"]);
            // The first attachment path is always deleted here, so the caller must supply at least
            // one path.
            File.Delete(archivosAdjuntos[0]);
               
            return log;
          
            
        }

        /// <summary>
        /// This deadline notification sends no attachment and uses the base sender overload without
        /// an attachment list.
        /// </summary>
        private string EnviarMailFacturaFechaLimite(int idFactura, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura)
        {
            XmlDataDocument docTemp = xmlDoc.Clone() as XmlDataDocument;
            XmlNode node = docTemp.SelectSingleNode("//Table/Fecha");
            node.InnerText = Convert.ToDateTime(node.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            Settings settings = getSettingsObject();
            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            string log = base.EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatarios), asunto, docTemp, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], 
                                                 confirmacionLectura,li.Culture, li.Login, li.IdCompany,ConfigurationSettings.AppSettings["DirSitio"]);

            return log;
        }

        /// <summary>
        /// The attachment list is null, and the recipient string goes straight to the
        /// critical-notification sender without the copy-address lookup that the other helpers
        /// apply.
        /// </summary>
        private string EnviarMailDiferenciaPrecios(int idFactura, string remitente, string destinatario, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura)
        {
           string[] AdjuntarArchivo = null;
            XmlDataDocument docTemp = xmlDoc.Clone() as XmlDataDocument;
            XmlNode node = docTemp.SelectSingleNode("//Table/Fecha");
            node.InnerText = Convert.ToDateTime(node.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));
          
            Settings settings = getSettingsObject();
            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);

            string log = base.EnviarNotificacionCritico(remitente, destinatario, asunto, docTemp, plantilla, idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], 
                                                        confirmacionLectura, AdjuntarArchivo, li.Culture, li.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"], null, false);

            return log;
        }

        /// <summary>
        /// Formats the date on a clone, prefixes the subject and sends through the base sender with
        /// no attachments.
        /// </summary>
        private string EnviarMailSolicitudRefacturacion(int idFactura, string remitente, string destinatario, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura)
        {
            XmlDataDocument docTemp = xmlDoc.Clone() as XmlDataDocument;
            XmlNode node = docTemp.SelectSingleNode("//Table/Fecha");
            node.InnerText = Convert.ToDateTime(node.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            Settings settings = getSettingsObject();
            asunto = asunto.Insert(0, settings != null ? settings.PreSubjectText + " " : string.Empty);
            string log = base.EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatario), asunto, docTemp, plantilla, idiomaNotificacion, 
                                                ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, li.Culture, li.Login, li.IdCompany,
                                                ConfigurationSettings.AppSettings["DirSitio"]);
            return log;
        }


        /// <summary>
        /// Returns false without sending when the template name is empty. Otherwise it loads the
        /// resource manager named by the AppStrings setting from this assembly before the builder
        /// reads any subject text.
        /// </summary>
        public bool SendNotificaction(string strModulo, string strAction, int idInvoice, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            if (strPlantilla != string.Empty)
            {

                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                return EnviarNotificacion(strModulo, strAction, idInvoice, strPlantilla, arrArchivos, strReporte);
            }
            else
                return false;


        }
        public bool SendNotification(int idInvoice, string strPlantilla, string[] arrArchivos, string[] strReporte, bool FS)
        {
            // The FS flag selects module code FS rather than FC, with the action fixed to
            // "Solicitud".
            if(FS)
                return SendNotificaction("FS", "Solicitud", idInvoice, strPlantilla, arrArchivos, strReporte);
            else
                return SendNotificaction("FC", "Solicitud", idInvoice, strPlantilla, arrArchivos, strReporte);

        }

        public bool SendNotification(int idInvoice, string strPlantilla, string[] arrArchivos, string[] strReporte, bool FS, string action)
        {
            // Same module choice as the overload above, with the caller's action string.
            if (FS)
                return SendNotificaction("FS", action, idInvoice, strPlantilla, arrArchivos, strReporte);
            else
                return SendNotificaction("FC", action, idInvoice, strPlantilla, arrArchivos, strReporte);
            

        }


       public bool SendNotificationFacturaFechaLimite(int idInvoice, string strPlantilla, string accion, string modulo)
        {
            // Unlike SendNotificaction, this path has no empty-template check before building the
            // mail.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            return EnviarNotificacionFacturaFechaLimite(idInvoice, strPlantilla, accion, modulo);
        }

        public bool SendNotification(int idInvoice, string strPlantilla, string modulo, string action)
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // Runs the price-difference builder after loading the resource manager its subject
            // lookup needs.
            return EnviarNotificacionDiferenciaPrecio(idInvoice, strPlantilla, modulo, action);
        }

        public bool SendNotificationRebillingRequest(int idInvoice, string strPlantilla, string modulo, string action)
        {
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            // Runs the rebilling builder after loading the resource manager that holds the
            // RequestRebilling subject text.
            return EnviarNotificacionSolicitudRefacturacion(idInvoice, strPlantilla, modulo, action);
        }

        /// <summary>
        /// Fills invoicePartDetail from the purchase order line named in the relation, the part
        /// catalog, the unit-of-measure lookups and the invoice header. The order line must be
        /// loaded first, because the part, UMT and unit values all come from it.
        /// </summary>
        public void FillPartsDetailFields(FacturaDetalleCompra invoicePartDetail, FacturaDetalleOrdenDetalle relationsInvoiceDetailPurchaseOrderDetail, int idInvoice, string SupplierUMC)
        {
            OrdenDetalle purchaseOrderDetail = new OrdenDetalle();                  //Orden de Compra
            FacturaCompra invoiceHeader = new FacturaCompra();                      //Factura
            ParteBLL partBLL = new ParteBLL(li);
            Parte part = new Parte();
            IList<PartModelSerialNumber> pmagList = new List<PartModelSerialNumber>();
            PartModelSerialNumber pmag = new PartModelSerialNumber();
            ParteUMTBLL umtBLL = new ParteUMTBLL(li);
            purchaseOrderDetail = SelectPurchaseOrderDetail(relationsInvoiceDetailPurchaseOrderDetail.IdPartesXOrdenCompra);
            IList<ParteUMT> umt = umtBLL.SelectUMTGeneric(new ParteUMT() { IdParte = purchaseOrderDetail.IdParte });

            // IdUMT is set only when the part has at least one UMT record, and then the first one
            // is used. Otherwise the field keeps whatever value it had.
            if (umt != null && umt.Count > 0)
            {
                invoicePartDetail.IdUMT = umt.ElementAt(0).IdUMT;
            }
            // IdDetalleFactura is set to int.MinValue rather than a stored id.
            invoicePartDetail.IdDetalleFactura = int.MinValue;                      //Identificador del Detalle de la Factura
            invoicePartDetail.IdFactura = idInvoice;
            invoicePartDetail.IdParte = purchaseOrderDetail.IdParte;                //Identificador del Parte
            part = partBLL.Select(invoicePartDetail.IdParte);
            invoicePartDetail.IdFraccion = part.IdFraccion;
            // The invoice quantity comes from the relation record, not from the order line.
            invoicePartDetail.CantidadUMC = relationsInvoiceDetailPurchaseOrderDetail.Cantidad; //Cantidad UMC de la Factura
            invoicePartDetail.Descripcion = part.DescParte;
            invoicePartDetail.DescripcionEN = part.DescParteIngles;
            invoicePartDetail.IdUMP = purchaseOrderDetail.IdUMP;                    //Unidad de Medida de Proveedor
            // A non-empty supplier unit name is looked up by name in the unit catalog, and the
            // first match's IdCatalog is used. When nothing matches, or the name is empty, the
            // order line's IdUMC is kept.
            if (SupplierUMC != string.Empty)
            {
                CatalogFinder catFind = new CatalogFinder();
                CatMeasureUnitBLL idUMC = new CatMeasureUnitBLL(li);
                catFind.Name = SupplierUMC;
                IList<CatMeasureUnit> bla = idUMC.Select(catFind);
                if (bla.Count > 0)
                    invoicePartDetail.IdUMC = (int)bla[0].IdCatalog;
                else
                    invoicePartDetail.IdUMC = purchaseOrderDetail.IdUMC;                //Unidad de Medida de Compra
            }
            else
                invoicePartDetail.IdUMC = purchaseOrderDetail.IdUMC;
            invoiceHeader = SelectInvoiceHeader(idInvoice);
            // Taxes are derived from the supplier and client locations on the invoice header.
            invoicePartDetail.Impuestos = SelectLocationTaxs(invoiceHeader.IdUbicacionProveedor, invoiceHeader.IdUbicacionCliente, invoiceHeader);
        }

        /// <summary>
        /// Copies the invoice line's part, units, quantities, item, description and unit price onto
        /// the order line. The ordered quantity is taken from the supplier-unit quantity
        /// CantidadUMP.
        /// </summary>
        private void FillPurchaseOrderDetailFields(int idOrder, OrdenDetalle odDestin, FacturaDetalleCompra dcSource)
        {
            odDestin.IdOrden = idOrder;
            odDestin.CantidadOrden = dcSource.CantidadUMP;
            odDestin.CantidadUMC = dcSource.CantidadUMC;
            odDestin.CantidadUMP = dcSource.CantidadUMP;
            odDestin.Descripcion = dcSource.Descripcion;
            odDestin.IdParte = dcSource.IdParte;
            odDestin.IdUMC = dcSource.IdUMC;
            odDestin.IdUMP = dcSource.IdUMP;
            odDestin.Item = dcSource.Item;
            odDestin.PrecioUnitario = dcSource.PrecioUnitario;
        }
    }
}
