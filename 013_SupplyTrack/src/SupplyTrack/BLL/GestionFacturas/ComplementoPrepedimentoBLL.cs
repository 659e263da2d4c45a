/*
 * Generates a complement purchase invoice from a prepedimento detail and can build notification
 * mails about it. Complemento looks up the invoice and line linked to the detail and loads both.
 * It inserts a copied header, then one copied line carrying the requested quantity, and finally
 * stores the link between the original invoice and the new one. SendNotification gathers the
 * recipients defined for a module and action and builds an XML document from the invoice data. It
 * then calls EnviarMail once per group of consecutive recipients that share a notification
 * language.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Net.Mail;
using System.Resources;
using System.Text;
using System.Xml;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion

// Crea, modifica, elimina y consulta la información de los Prepedimentos por proveedor
namespace SupplyTrack.BLL
{
    /// <summary>
    /// The last generic argument is the entity type itself, so ComplementoPrepedimento also serves
    /// as the finder type.
    /// </summary>
    public class ComplementoPrepedimentoBLL : GenericBLL<ComplementoPrepedimento, ComplementoPrepedimentoDAL, int,
        ComplementoPrepedimento>
    {
        /// <summary>
        /// Assigned only inside SendNotification, where it supplies the localized subject text.
        /// </summary>
        protected ResourceManager LocRM;
        public ComplementoPrepedimentoBLL(LoginInfo info) : base(info)
        {
        }

        /// <summary>
        /// Genera una factura complementaria a partir del detalle del prepedimento
        /// </summary>
        /// <param name="comp">Objeto Prepedimento</param>
        public void Complemento(ComplementoPrepedimento comp, string plantilla, string action, string modulo)
        {
            // This one DAL instance does the first lookup and also the final link update.
            var dalComplementoPS = new ComplementoPrepedimentoDAL();

            // Any failure in the lookups, the two inserts or the update is rethrown as a plain
            // Exception that keeps only the original message, not its type or stack trace.
            try
            {
                ComplementoPrepedimento pedimento = new ComplementoPrepedimento();
                // Finds the IdInvoice and IdInvoiceDetail that the prepedimento detail in comp
                // belongs to.
                pedimento = dalComplementoPS.SelectInvoicebyPrepedimentoDetail(comp);

                ////invoice
                FacturaBLL InvoiceBLL = new FacturaBLL(li);
                Factura invoice = new Factura();
                // This is the source invoice whose header fields are copied into the complement.
                invoice = InvoiceBLL.Select(pedimento.IdInvoice);

                ////invoice detail
                FacturaDetalleBLL InvoiceDetailBLL = new FacturaDetalleBLL(li);
                FacturaDetalle invoiceDetail = new FacturaDetalle();
                // This is the source line whose item, part, prices and amounts are copied into the
                // complement line.
                invoiceDetail = InvoiceDetailBLL.Select(pedimento.IdInvoiceDetail);

                // The header must be inserted first, because the id it returns becomes IdFactura
                // of the complement line.
                int invoiceComp = FacturaComplemento(invoice);
                // Only the quantity comes from comp. With comp.Qty = 5, the new line gets 5 in
                // both CantidadUMP and CantidadUMC, while its Importe, Impuesto and Total stay
                // those of the original line.
                FacturaDetalleComplemento(invoiceDetail, invoiceComp, comp.Qty);

                ComplementoPrepedimento cptPedimento = new ComplementoPrepedimento();
                // The stored record pairs the original invoice id with the id of the newly
                // inserted complement.
                cptPedimento.IdInvoice = pedimento.IdInvoice;
                cptPedimento.IdInvoiceComp = invoiceComp;
                dalComplementoPS.UpdateInvoicebyComplement(cptPedimento);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ComplementoPrepedimentoBLL.cs; Class:ComplementoPrepedimentoDAL; Method:Complemento;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts a new purchase invoice header copied from invoice and returns the id given by
        /// FacturaCompraDAL.Insert.
        /// </summary>
        private int FacturaComplemento(Factura invoice)
        {
            var objTo = new FacturaCompra();
            var objDac = new FacturaCompraDAL();

            objTo.Compra = invoice.Compra;
            objTo.Login = invoice.Login;
            objTo.IdProveedor = invoice.IdProveedor;
            objTo.IdCompania = invoice.IdCompania;
            // The number is the InvoiceComplemento app setting placed in front of the original
            // number. For example, a setting of "C-" and a number of 1001 give "C-1001".
            objTo.NumeroFactura = ConfigurationSettings.AppSettings["InvoiceComplemento"] + invoice.NumeroFactura;
            objTo.FechaFactura = invoice.FechaFactura;
            objTo.IdMoneda = invoice.IdMoneda;
            objTo.IdFormaPago = invoice.IdFormaPago;
            objTo.TipoCambio = invoice.TipoCambio;
            objTo.FactorMoneda = invoice.FactorMoneda;
            objTo.IdIncoterm = invoice.IdIncoterm;
            objTo.IdUbicacion = invoice.IdUbicacion;
            objTo.IdBanco = invoice.IdBanco;
            objTo.ValorDolar = invoice.ValorDolar;
            objTo.Activo = invoice.Activo;
            objTo.Observaciones = invoice.Observaciones;
            objTo.Tipo = invoice.Tipo;
            objTo.IdTransportista = invoice.IdTransportista;
            objTo.ModoCreacion = invoice.ModoCreacion;
            objTo.IdUbicacionProveedor = invoice.IdUbicacionProveedor;
            objTo.NoControl = invoice.NoControl;
            objTo.IdUbicacionCompania = invoice.IdUbicacionCompania;
            objTo.Contrato = invoice.Contrato;
            objTo.Impuestos = invoice.Impuestos;
            objTo.IdEntidadDestino = invoice.IdEntidadDestino;
            objTo.Retenciones = invoice.Retenciones;
            objTo.Anticipos = invoice.Anticipos;
            objTo.Total = invoice.Total;
            objTo.FleteOtros = invoice.FleteOtros;
            objTo.IdCliente = invoice.IdCliente;
            objTo.IdUbicacionCliente = invoice.IdUbicacionCliente;
            objTo.ValorMateriales = invoice.ValorMateriales;
            objTo.IdContrato = invoice.IdContrato;
            objTo.FechaAutorizacion = invoice.FechaAutorizacion;
            objTo.Motivo = invoice.Motivo;
            objTo.FechaEstimadaPago = invoice.FechaEstimadaPago;
            // Status, Elaboro and IndicadorEstado are given fixed values here instead of being
            // copied; every other field mirrors the source invoice.
            objTo.Status = '3';
            objTo.AutorizadoPor = invoice.AutorizadoPor;
            objTo.ValorServicios = invoice.ValorServicios;
            objTo.Subtotal = invoice.Subtotal;
            objTo.Elaboro = "desarrollo";
            objTo.IndicadorEstado = "O";
            objTo.ExtraCharges = invoice.ExtraCharges;
            objTo.IdInsurance = invoice.IdInsurance;
            objTo.IdStatusInvoicesERP = invoice.IdStatusInvoicesERP;

            // Whatever id the insert returns is passed straight back, with no check.
            int idInvoice = objDac.Insert(objTo);
            return idInvoice;
        }

        /// <summary>
        /// Inserts one purchase invoice line under idInvoice, copied from detail except for the
        /// quantities.
        /// </summary>
        private void FacturaDetalleComplemento(FacturaDetalle detail, int idInvoice, decimal qty)
        {
            var objTo = new FacturaDetalleCompra();
            var objDac = new FacturaDetalleCompraDAL();

            objTo.IdFactura = idInvoice;
            objTo.Item = detail.Item;
            objTo.IdParte = detail.IdParte;
            objTo.PrecioUnitario = detail.PrecioUnitario;
            // Both unit-of-measure quantities get the same qty, with no conversion between IdUMC
            // and IdUMP.
            objTo.CantidadUMP = qty;
            objTo.CantidadUMC = qty;
            objTo.IdCostoHistorico = detail.IdCostoHistorico;
            objTo.Descripcion = detail.Descripcion;
            objTo.IdUMC = detail.IdUMC;
            objTo.IdUMP = detail.IdUMP;
            objTo.PIN = detail.PIN;
            objTo.NumeroDeTitulo = detail.NumeroDeTitulo;
            objTo.IdEstadoTitulo = detail.IdEstadoTitulo;
            // Amounts are copied as they are, not recomputed from PrecioUnitario times qty.
            objTo.Importe = detail.Importe;
            objTo.Impuesto = detail.Impuesto;
            objTo.Total = detail.Total;
            objTo.ReleaseNumber = detail.ReleaseNumber;
            objTo.ReleaseDate = detail.ReleaseDate;

            objDac.Insert(objTo);
        }

        /// <summary>
        /// Mails invoice data to the recipients configured for the module and action. It returns
        /// false when no configuration row exists or no address is collected, and true after the
        /// final send. Any exception inside becomes a SupplyTrackValidationException with code
        /// 1BLL0039.
        /// </summary>
        private bool SendNotification(int idInvoice, int idComplementInvoice, string plantilla, string modulo, string action)
        {
            // Loads the string resources from this assembly, using the base name given by the
            // AppStrings setting.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            string connectionString = ApplicationSettings.ConnectionString;

            try
            {
                // buscar información sobre la configuración de notificaciones
                DataTable dtConfiguracion = clsNotificaciones.ConsultarConfiguracionNotificaciones(connectionString, modulo, action, idCompany).Tables[0];

                // With no configuration rows for this module, action and company, the method
                // returns false before any invoice data is read.
                if (dtConfiguracion.Rows.Count == 0)
                    return false;

                DataSet dsNotificacion = new DataSet();

                // The first row of the original invoice data supplies the number, Temporary and
                // URG_Email. Every row is scanned for recipients below.
                dsNotificacion = clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idInvoice, login, culture);
                DataSet dsNotificacion2 = new DataSet();

                // From the complement invoice data, only the first row's Numero and IdFactura are
                // used, and both are appended to the XML.
                dsNotificacion2 = clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idComplementInvoice, login, culture);

                // If either query returns no rows, Rows[0] throws, and the catch turns that into
                // the validation exception.
                DataRow drNotificacion = dsNotificacion.Tables[0].Rows[0];

                string noFactura = drNotificacion["Numero"].ToString();
                string passwordEntidadDestino = drNotificacion["Temporary"].ToString();
                // The URG_Email of the first row becomes the sender address passed to EnviarMail.
                string urgEmail = drNotificacion["URG_Email"].ToString();

                DataRow drNotificacion2 = dsNotificacion2.Tables[0].Rows[0];


                // Only the SCL actor sets this flag, and it reaches EnviarMail as the
                // read-confirmation argument.
                bool enviarNotificacionCompras = false;
                DataTable dtListaDestinatarios = new DataTable();
                // crear columnas
                dtListaDestinatarios.Columns.Add(new DataColumn("Login", typeof(string)));
                dtListaDestinatarios.Columns.Add(new DataColumn("Email", typeof(string)));
                dtListaDestinatarios.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(string)));
                // Email is the primary key, so Rows.Contains(email) removes duplicates across
                // actors and rows. For example, a PC_Email equal to a CV_Email is added once, with
                // the login and language of whichever actor came first.
                dtListaDestinatarios.PrimaryKey = new DataColumn[] { dtListaDestinatarios.Columns["Email"] };
                DataRow drTmp;

                // agregar uno por uno los destinatarios (evitar duplicidad)
                for (int i = 0; i < dsNotificacion.Tables[0].Rows.Count; i++)
                {
                    // This reuses drNotificacion, so each pass reads recipient columns from the
                    // current invoice row.
                    drNotificacion = dsNotificacion.Tables[0].Rows[i];

                    foreach (DataRow dr in dtConfiguracion.Rows)
                    {
                        // Personalizada must parse as a boolean; any other text throws and ends in
                        // the validation exception.
                        if (!bool.Parse(dr["Personalizada"].ToString()))
                        {
                            // Each actor code selects a column prefix of the invoice row, and P/CL
                            // and C/V share their prefixes. Only the PC, CV and UD branches also
                            // require their Activo column to read as True.
                            switch (dr["Actor"].ToString())
                            {
                                case "P":
                                case "CL":
                                    // The text is compared with bool.TrueString, which is "True",
                                    // the form a boolean value gives from ToString.
                                    if (drNotificacion["PC_Email"].ToString() != string.Empty && drNotificacion["PC_Activo"].ToString() == bool.TrueString)
                                        if (!dtListaDestinatarios.Rows.Contains(drNotificacion["PC_Email"].ToString()))
                                        {
                                            // agregar la cuenta de correo electrónico
                                            drTmp = dtListaDestinatarios.NewRow();
                                            drTmp["Login"] = drNotificacion["PC_Login"];
                                            drTmp["Email"] = drNotificacion["PC_Email"];
                                            drTmp["IdiomaNotificacion"] = drNotificacion["PC_IdiomaNotificacion"];
                                            dtListaDestinatarios.Rows.Add(drTmp);
                                        }

                                    break;
                                case "C":
                                case "V":
                                    if (drNotificacion["CV_Email"].ToString() != string.Empty && drNotificacion["CV_Activo"].ToString() == bool.TrueString)
                                        if (!dtListaDestinatarios.Rows.Contains(drNotificacion["CV_Email"].ToString()))
                                        {
                                            // agregar la cuenta de correo electrónico
                                            drTmp = dtListaDestinatarios.NewRow();
                                            drTmp["Login"] = drNotificacion["CV_Login"];
                                            drTmp["Email"] = drNotificacion["CV_Email"];
                                            drTmp["IdiomaNotificacion"] = drNotificacion["CV_IdiomaNotificacion"];
                                            dtListaDestinatarios.Rows.Add(drTmp);
                                        }

                                    break;
                                case "UD":
                                    if (drNotificacion["UD_Email"].ToString() != string.Empty && drNotificacion["UD_Activo"].ToString() == bool.TrueString)
                                        if (!dtListaDestinatarios.Rows.Contains(drNotificacion["UD_Email"].ToString()))
                                        {
                                            // agregar la cuenta de correo electrónico
                                            drTmp = dtListaDestinatarios.NewRow();
                                            drTmp["Login"] = drNotificacion["UD_Login"];
                                            drTmp["Email"] = drNotificacion["UD_Email"];
                                            drTmp["IdiomaNotificacion"] = drNotificacion["UD_IdiomaNotificacion"];
                                            dtListaDestinatarios.Rows.Add(drTmp);
                                        }

                                    break;
                                case "AUD":
                                    // AUD expands to every administrator of the destination
                                    // location that has an e-mail address. IdUbicacionDestino must
                                    // parse as an int, or the whole call fails.
                                    DataTable dtUsuarios = clsUbicacion.ConsultarAdministradores(connectionString, int.Parse(drNotificacion["IdUbicacionDestino"].ToString())).Tables[0];

                                    foreach (DataRow drTmpUsrAdmin in dtUsuarios.Rows)
                                    {
                                        if (drTmpUsrAdmin["Email"].ToString() != string.Empty)
                                        {
                                            if (!dtListaDestinatarios.Rows.Contains(drTmpUsrAdmin["Email"].ToString()))
                                            {
                                                // agregar la cuenta de correo electrónico
                                                drTmp = dtListaDestinatarios.NewRow();
                                                drTmp["Login"] = drTmpUsrAdmin["Login"];
                                                drTmp["Email"] = drTmpUsrAdmin["Email"];
                                                drTmp["IdiomaNotificacion"] = drTmpUsrAdmin["IdiomaNotificacion"];
                                                dtListaDestinatarios.Rows.Add(drTmp);
                                            }
                                        }
                                    }

                                    break;
                                case "COM":
                                    if (drNotificacion["COM_Email"].ToString() != string.Empty)
                                        if (!dtListaDestinatarios.Rows.Contains(drNotificacion["COM_Email"].ToString()))
                                        {
                                            // agregar la cuenta de correo electrónico
                                            drTmp = dtListaDestinatarios.NewRow();
                                            drTmp["Login"] = drNotificacion["COM_Login"];
                                            drTmp["Email"] = drNotificacion["COM_Email"];
                                            drTmp["IdiomaNotificacion"] = drNotificacion["COM_IdiomaNotificacion"];
                                            dtListaDestinatarios.Rows.Add(drTmp);
                                        }

                                    break;
                                case "URG":
                                    if (drNotificacion["URG_Email"].ToString() != string.Empty)
                                        if (!dtListaDestinatarios.Rows.Contains(drNotificacion["URG_Email"].ToString()))
                                        {
                                            // agregar la cuenta de correo electrónico
                                            drTmp = dtListaDestinatarios.NewRow();
                                            drTmp["Login"] = drNotificacion["URG_Login"];
                                            drTmp["Email"] = drNotificacion["URG_Email"];
                                            drTmp["IdiomaNotificacion"] = drNotificacion["URG_IdiomaNotificacion"];
                                            dtListaDestinatarios.Rows.Add(drTmp);
                                        }

                                    break;
                                case "SCL":
                                    // SCL adds no address; it only turns on the read-confirmation
                                    // flag for the sends.
                                    enviarNotificacionCompras = true;
                                    break;
                                case "TR":
                                    if (drNotificacion["TR_Email"].ToString() != string.Empty)
                                        if (!dtListaDestinatarios.Rows.Contains(drNotificacion["TR_Email"].ToString()))
                                        {
                                            // agregar la cuenta de correo electrónico
                                            drTmp = dtListaDestinatarios.NewRow();
                                            drTmp["Login"] = drNotificacion["TR_Login"];
                                            drTmp["Email"] = drNotificacion["TR_Email"];
                                            drTmp["IdiomaNotificacion"] = drNotificacion["TR_IdiomaNotificacion"];
                                            dtListaDestinatarios.Rows.Add(drTmp);
                                        }

                                    break;
                            }
                        }
                        else
                        {
                            // añadir correo electrónico personalizado
                            if (dr["Actor"].ToString() != string.Empty)
                                if (!dtListaDestinatarios.Rows.Contains(dr["Actor"].ToString()))
                                {
                                    // agregar la cuenta de correo electrónico
                                    drTmp = dtListaDestinatarios.NewRow();

                                    drTmp["Login"] = string.Empty;
                                    drTmp["Email"] = dr["Actor"].ToString();
                                    drTmp["IdiomaNotificacion"] = dr["IdiomaNotificacion"].ToString();
                                    dtListaDestinatarios.Rows.Add(drTmp);
                                }
                        }
                    }
                }

                // quitar los datos del transportista (no los tenemos por ahora)
                dsNotificacion.Tables[0].Columns.Remove("TR_Login");
                // The carrier columns are dropped only after the recipients were read from them,
                // so they stay out of the mail XML. Columns.Remove throws if any of them is
                // missing.
                dsNotificacion.Tables[0].Columns.Remove("TR_Nombre");
                dsNotificacion.Tables[0].Columns.Remove("TR_Telefono");
                dsNotificacion.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
                dsNotificacion.Tables[0].Columns.Remove("TR_Email");

                // limpiar filas excedentes en la tabla
                if (dsNotificacion.Tables.Count > 0 && dsNotificacion.Tables[0].Rows.Count >= 1)
                {
                    // Rows from index 1 onward are deleted and AcceptChanges commits that, so the
                    // XML keeps only the first invoice row.
                    for (int i = 1; i < dsNotificacion.Tables[0].Rows.Count; i++)
                    {
                        dsNotificacion.Tables[0].Rows[i].Delete();
                    }
                }
                dsNotificacion.AcceptChanges();
                // XmlDataDocument refuses edits through the XML API while the DataSet enforces
                // constraints, so this must come before the elements are appended.
                dsNotificacion.EnforceConstraints = false;
                // convertir en objeto xml válido
                var xmlDoc = new XmlDataDocument(dsNotificacion);
                // The remaining row's Table element receives the extra fields that the mail
                // template can read.
                XmlNode tableNode = xmlDoc.SelectSingleNode("//Table");
                XmlElement elementToAppend = xmlDoc.CreateElement("URLSitio");
                elementToAppend.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                tableNode.AppendChild(elementToAppend);
                XmlElement elementToAppendStyle = xmlDoc.CreateElement("URLSitioEstilo");
                // URLSitio and URLSitioEstilo both take the same DirSitio setting.
                elementToAppendStyle.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
                tableNode.AppendChild(elementToAppendStyle);
                elementToAppend = xmlDoc.CreateElement("Action");
                elementToAppend.InnerText = action;
                tableNode.AppendChild(elementToAppend);
                elementToAppend = xmlDoc.CreateElement("NumComplemento");
                elementToAppend.InnerText = drNotificacion2["Numero"].ToString();
                tableNode.AppendChild(elementToAppend);
                elementToAppend = xmlDoc.CreateElement("IdComplemento");
                elementToAppend.InnerText = drNotificacion2["IdFactura"].ToString();
                tableNode.AppendChild(elementToAppend);

                // ordenar tabla por idioma idiomaNotificacion
                DataView dv = dtListaDestinatarios.DefaultView;
                dv.Sort = "IdiomaNotificacion";

                // construir asunto
                string subject = string.Empty;

                // Subject text is set only for module FC; other modules send with an empty
                // subject, apart from any settings prefix added in EnviarMail.
                if (modulo == "FC")
                {
                    subject = LocRM.GetString("NotificacionFacturaCompra") + " " + noFactura;
                }

                // to gathers the comma-separated addresses of the current language group.
                string to = string.Empty;

                // idioma actual
                string currentCulture = string.Empty;

                // recorrer en busca de cambios de idioma
                foreach (DataRow dr in dv.Table.Rows)
                {
                    // Consecutive rows with the same IdiomaNotificacion are joined into one list.
                    // When the language changes, the pending list is mailed in the previous
                    // language and a new list starts. For the languages es, es, en, one mail goes
                    // to two addresses in es, and the en list is sent after the loop.
                    if (dr["IdiomaNotificacion"].ToString() == currentCulture)
                    {

                        to += dr["Email"].ToString() + ",";
                    }
                    else
                    {


                        // send email notification
                        if (to != string.Empty)
                        {
                            // On the first row to is still empty, so the switch from the initial
                            // empty language sends nothing.
                            bool compras = enviarNotificacionCompras;
                            string temp = EnviarMail(idInvoice, urgEmail, to.TrimEnd(','), subject, xmlDoc, plantilla, currentCulture, compras);

                            to = string.Empty;
                        }

                        currentCulture = dr["IdiomaNotificacion"].ToString();
                        to += dr["Email"].ToString() + ",";
                    }
                }



                // The trailing comma of the last group is trimmed before that group is sent; an
                // empty list means no recipient, and the method returns false.
                if (to.EndsWith(","))
                    to = to.Remove(to.Length - 1, 1);
                // enviar todos los correos
                if (to != string.Empty)
                {
                    string body = EnviarMail(idInvoice, urgEmail, to, subject, xmlDoc, plantilla, currentCulture, enviarNotificacionCompras);
                }
                else
                    return false;

                return true;
            }
            catch
            {
                // Every failure, whether a missing row, a bad parse or a mail error, surfaces as
                // this single validation code, and the original exception is not kept.
                throw new SupplyTrackValidationException("1BLL0039");
            }
        }

        /// <summary>
        /// Sends the mail for one language group and returns the body that EnviarNotificacion
        /// produced.
        /// </summary>
        private string EnviarMail(int idFactura, string remitente, string destinatario, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura)
        {
            // Works on a clone, so reformatting Fecha for one language leaves the shared document
            // untouched for the next group.
            var xmlDoc2 = xmlDoc.Clone() as XmlDataDocument;
            XmlNode tmp = xmlDoc2.SelectSingleNode("//Table/Fecha");
            // Fecha is parsed with the current culture and rewritten in the long date pattern
            // ("D") of idiomaNotificacion. A missing Fecha node or an unparsable date throws.
            tmp.InnerText = Convert.ToDateTime(tmp.InnerText).ToString("D", CultureInfo.CreateSpecificCulture(idiomaNotificacion));
            Settings settings = getSettingsObject();
            // With PreSubjectText "X" and subject "S", the result is "X S"; without settings the
            // subject is unchanged.
            asunto = asunto.Insert(0, (settings != null) ? settings.PreSubjectText + " " : string.Empty);

            // The recipient list passes through GetNotificationsCopyByEmail before sending. The
            // SMTP server and the site directory come from app settings, and remitente is the
            // sender.
            string body = EnviarNotificacion(remitente, GetNotificationsCopyByEmail(destinatario),
                                 asunto, xmlDoc2, plantilla, idiomaNotificacion,
                                 ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, li.Culture, li.Login, li.IdCompany,
                                 ConfigurationSettings.AppSettings["DirSitio"]);
            return body;
        }

        /// <summary>
        /// Returns the first Settings row found for li's company, or null when there is none. The
        /// SettingsBLL is built with a new, empty LoginInfo, not with li.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL bllGrp = new SettingsBLL(new LoginInfo());
            Settings obj = new Settings();
            IList<Settings> lsSettings = new List<Settings>();
            obj.IdCompany = li.IdCompany;
            lsSettings = bllGrp.Select(obj);

            return (lsSettings.Count > 0) ? lsSettings[0] : null;
        }
    }
}
