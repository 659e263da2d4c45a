/*
 * Handles reversal and rebilling of a purchase invoice, loads a canceled invoice's header into the
 * form so a new invoice can be made from it, locks the form for closed and canceled invoices,
 * fills the cause dropdowns, and holds helpers for notifications, a fiscal-year date check and a
 * popup. ExceptionReverse first detaches the receptions, reception details and prepedimento
 * details tied to the invoice id in hdnInvoiceId. ExceptionReverse and ExceptionRebilling then
 * both call InsertPurchaseInvoiceRebilling, tag the new and the old invoice with a rebilling type,
 * and redirect to the new invoice. Between requests, state travels in hidden fields such as
 * hdnInvoiceId and hdnTemporary and in session keys such as tmpIdPurchaseInvoice and
 * IdCanceledInvoice. Several handlers catch SupplyTrackValidationException and show its localized
 * message in lblExceptions; other exception types are not caught there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using obout_ASPTreeView_2_NET;
using System.Xml;
using System.Data;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Reporting;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Scripts;
using System.Collections;
using SupplyTrack.WEB.Controls;
using Microsoft.ApplicationBlocks.Data;
using obout_Grid_NET;
using System.Data.SqlClient;
using SupplyTrack.DAL.Interfaces;
using SupplyTrack.DAL;
using System.Configuration;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        #region "Reverting and Rebilling Methods"

        /// <summary>
        /// Reverses the invoice in hdnInvoiceId and then rebills it. It takes one of two paths. If
        /// SelectReceptionIdxInvoiceDetails finds a reception for the invoice, each detail of that
        /// reception is detached and the whole reception is deleted. Otherwise the invoice details
        /// are walked one by one and only their own reception details are removed. After either
        /// path it creates the rebilling invoice, appends the reverse suffix to its number, sets it
        /// to in-process and approved, tags the old invoice with the reverse type and redirects.
        /// Nothing after the redirect runs.
        /// </summary>
        private void ExceptionReverse()
        {
            try
            {
                LoginInfo objLoginInfo = new LoginInfo();
                FacturaCompraBLL oFactura = new FacturaCompraBLL(objLoginInfo);
                FacturaFinder oFacturaFinder = new FacturaFinder();
                FacturaCompra oFacturaNewInvoice = new FacturaCompra(), oFacturaOldInvoice = new FacturaCompra();
                // Set to int.MinValue until InsertPurchaseInvoiceRebilling returns the id of the
                // new invoice.
                Int32 invoiceId = int.MinValue;
                String sReportMessage = String.Empty;
                //Init ReceptionBLL
                ReceptionBLL oReceptionBLL = new ReceptionBLL(objLoginInfo);
                ReceptionFinder oReceptionFinder = new ReceptionFinder();
                int idReception = int.MinValue;
                ReceptionDetailBLL oReceptionDetailBLL = new ReceptionDetailBLL(objLoginInfo);
                ReceptionDetailFinder oReceptionDetailFinder = new ReceptionDetailFinder();
                ReceptionDetail oReceptionDetail = new ReceptionDetail();
                //Init FacturaDetalleBLL
                FacturaDetalleBLL oFacturaDetalleBLL = new FacturaDetalleBLL(objLoginInfo);
                FacturaDetalleFinder oFacturaDetalleFinder = new FacturaDetalleFinder();
                IList<FacturaDetalle> facturasDetalle = new List<FacturaDetalle>();
                //Init PrepedimentoDetail
                PrepedimentoDetailBLL oPrepedimentoDetailBLL = new PrepedimentoDetailBLL(objLoginInfo);
                PrepedimentoDetailFinder oPrepedimentoDetailFinder = new PrepedimentoDetailFinder();
                PrepedimentoDetail oPrepedimentoDetail = new PrepedimentoDetail();
                IList<PrepedimentoDetail> prepedimentosDetail = new List<PrepedimentoDetail>();

                IList<ReceptionDetail> receptionDetails = new List<ReceptionDetail>();

                Int32 idPrepedimento = int.MinValue;
                PedimentoBLL oPedimentoBLL = new PedimentoBLL(objLoginInfo);
                Pedimento oPedimento = new Pedimento();
                EntidadBLL oEntidadBLL = new EntidadBLL(objLoginInfo);
                Entidad oEntidad = new Entidad();

                // An empty hidden field means no invoice is loaded, so the method returns before
                // changing anything. Otherwise the field must hold an integer for the Int32.Parse
                // calls below.
                if (hdnInvoiceId.Value == string.Empty)
                    return;

                //Buscar si es una recepción
                oReceptionFinder.IdInvoice = Int32.Parse(hdnInvoiceId.Value);
                // A positive id selects the whole-reception path. Zero or a negative value falls
                // through to the per-invoice-detail path.
                idReception = oReceptionBLL.SelectReceptionIdxInvoiceDetails(oReceptionFinder);
                if (idReception > 0)
                {
                    oReceptionDetailFinder = new ReceptionDetailFinder();
                    oReceptionDetailFinder.IdReception = idReception;
                    receptionDetails = oReceptionDetailBLL.Select(oReceptionDetailFinder);
                    foreach (ReceptionDetail oreceptionDetail in receptionDetails)
                    {
                        // The same finder object is reused for every reception detail. Only
                        // IdReceptionDetail is changed on each pass.
                        oPrepedimentoDetailFinder.IdReceptionDetail = oreceptionDetail.IdReceptionDetail;
                        prepedimentosDetail = oPrepedimentoDetailBLL.Select(oPrepedimentoDetailFinder);
                        if (prepedimentosDetail.Count > 0)
                        {
                            // The pedimento id comes from the first prepedimento detail. On this
                            // path it is not reset per reception detail, so it keeps the last
                            // value found on any earlier pass.
                            idPrepedimento = prepedimentosDetail[0].IdPrepedimento;
                        }
                        foreach (PrepedimentoDetail oPrepedimentoDetailUpdate in prepedimentosDetail)
                        {
                            PrepedimentoDetail oPrepedimentoDetailToDelete = oPrepedimentoDetailUpdate;
                            // Clearing IdReceptionDetail and saving it detaches the prepedimento
                            // detail from the reception detail. The prepedimento detail itself
                            // stays in place.
                            oPrepedimentoDetailToDelete.IdReceptionDetail = null;
                            oPrepedimentoDetailBLL.UpdateIdReceptionDetail(oPrepedimentoDetailToDelete);
                        }
                        // Resets the import/export quantity stored on the reception detail to 0
                        // and saves it through updateImpoExpoQty.
                        oreceptionDetail.QtyImpoExpo = 0;
                        oReceptionDetailBLL.updateImpoExpoQty(oreceptionDetail);
                    }

                    // The pedimento and its dispatch entity are only looked up when a prepedimento
                    // detail supplied a positive id.
                    if (idPrepedimento > 0)
                    {
                        oPedimento = oPedimentoBLL.Select(idPrepedimento);
                        oEntidad = oEntidadBLL.Select(oPedimento.IdEntidadDespacho);
                    }

                    //Eliminar recepcion
                    oReceptionBLL.Delete(idReception);
                }
                else
                {
                    //Recorrer facturas detalle
                    oFacturaDetalleFinder.IdFactura = Int32.Parse(hdnInvoiceId.Value);
                    // Each invoice detail is checked on its own, so only reception details linked
                    // to this invoice are touched.
                    facturasDetalle = oFacturaDetalleBLL.Select(oFacturaDetalleFinder);
                    foreach (FacturaDetalle oFacturaDetail in facturasDetalle)
                    {
                        //Obtener recepcion detalle
                        oReceptionDetailFinder.IdInvoiceDetail = oFacturaDetail.IdDetalleFactura;
                        // A null result means the invoice detail has no reception detail, and it
                        // is skipped.
                        oReceptionDetail = oReceptionDetailBLL.SelectReceptionDetailxInvoiceDetail(oReceptionDetailFinder);
                        if (oReceptionDetail != null)
                        {
                            // Reset for each reception detail, so one without prepedimento details
                            // never reuses an id from the previous invoice detail.
                            idPrepedimento = int.MinValue;
                            oPrepedimentoDetailFinder.IdReceptionDetail = oReceptionDetail.IdReceptionDetail;
                            prepedimentosDetail = oPrepedimentoDetailBLL.Select(oPrepedimentoDetailFinder);
                            if (prepedimentosDetail.Count > 0)
                                idPrepedimento = prepedimentosDetail[0].IdPrepedimento;

                            foreach (PrepedimentoDetail oPrepedimentoDetailUpdate in prepedimentosDetail)
                            {
                                PrepedimentoDetail oPrepedimentoDetailToDelete = oPrepedimentoDetailUpdate;
                                oPrepedimentoDetailToDelete.IdReceptionDetail = null;
                                oPrepedimentoDetailBLL.UpdateIdReceptionDetail(oPrepedimentoDetailToDelete);
                            }
                            oReceptionDetail.QtyImpoExpo = 0;
                            oReceptionDetailBLL.updateImpoExpoQty(oReceptionDetail);

                            if (idPrepedimento > 0)
                            {
                                oPedimento = oPedimentoBLL.Select(idPrepedimento);
                                oEntidad = oEntidadBLL.Select(oPedimento.IdEntidadDespacho);
                            }
                            //Eliminar recepciones detalle asociadas
                            oReceptionBLL.DeleteReceptionDetailAndRelations(oReceptionDetail.IdReceptionDetail);
                            //Eliminar recepcion si no tiene detalles
                            oReceptionDetailFinder = new ReceptionDetailFinder();
                            oReceptionDetailFinder.IdReception = oReceptionDetail.IdReception;
                            // A reception shared by several invoice details survives until the
                            // pass that removes its last detail. Only then is the count 0 and the
                            // reception deleted.
                            if (oReceptionDetailBLL.Select(oReceptionDetailFinder).Count == 0)
                            {
                                //Eliminar recepcion
                                oReceptionBLL.Delete(oReceptionDetailFinder.IdReception);
                            }
                        }
                    }
                }

                // The returned id is treated as the new invoice by every later step, and it is
                // also the redirect target.
                invoiceId = oFactura.InsertPurchaseInvoiceRebilling(Int32.Parse(hdnInvoiceId.Value));

                //Actualizar campos que sólo se asocian en procesos de reversa y refacturación
                oFacturaOldInvoice = new FacturaCompra();
                // Only the id is set on this object before it is passed to
                // UpdatePurchaseInvoiceRelations.
                oFacturaOldInvoice.IdFactura = invoiceId;
                oFactura.UpdatePurchaseInvoiceRelations(oFacturaOldInvoice);

                //Cambiar el estado de la factura cancelada
                oFacturaNewInvoice = oFactura.Select(invoiceId);
                // The number is re-read from the stored new invoice and the reverse suffix is
                // appended to it. For example, a number A100 becomes A100 followed by the
                // RebillingReverseString text.
                oFacturaNewInvoice.NumeroFactura = oFacturaNewInvoice.NumeroFactura + Resources.SupplyTrack.RebillingReverseString;
                oFacturaNewInvoice.RebillingType = Resources.SupplyTrack.RebillingReverseType;
                oFacturaNewInvoice.IndicadorEstado = "O"; // En proceso
                oFacturaNewInvoice.Status = '3'; // Aprobada
                oFactura.Update(oFacturaNewInvoice);

                // The original invoice is read fresh and given the same reverse type, so both
                // invoices of the pair carry the same marker.
                oFacturaOldInvoice = oFactura.Select(Int32.Parse(hdnInvoiceId.Value));
                oFacturaOldInvoice.RebillingType = Resources.SupplyTrack.RebillingReverseType;
                oFactura.Update(oFacturaOldInvoice);

                // Unlike ExceptionRebilling, this redirect always omits the SCM query value.
                Response.Redirect("Pag_AddPurchaseInvoice.aspx?IdInvoice=" + invoiceId.ToString(), true);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the reverse or rebilling notification to the customs broker's contact user. The
        /// recipient is found from the entity's LoginContacto and the sender from the current
        /// identity. If either lookup returns no user, the method returns without sending. The
        /// invoice notification data is reduced to one row without the TR_ columns, turned into XML
        /// with the site URL and the action performed added, and passed with a localized subject to
        /// SendMailReInvoice.
        /// </summary>
        private void sendNotificationCustomBrokerForReverseInvoicing(Int32 idFactura, Entidad objEntidadCustomBroker, string reInvoiceType)
        {

            Objects.LoginInfo login = SupplyTrackPage.getLoginInfo();
            UserFinder userFinder = new UserFinder();
            UserBLL userBLL = new UserBLL(login);
            Objects.User objUser = new Objects.User();
            Objects.User objUserFrom = new Objects.User();
            IList<Objects.User> users = new List<Objects.User>();

            userFinder.Login = objEntidadCustomBroker.LoginContacto;
            users = userBLL.Select(userFinder);

            if (users.Count > 0)
                objUser = users[0];
            else
                return;

            // The same finder is reused. Changing Login switches the query from the broker's
            // contact to the signed-in user.
            userFinder.Login = User.Identity.Name;
            users = userBLL.Select(userFinder);

            if (users.Count > 0)
                objUserFrom = users[0];
            else
                return;

            string connectionString = ApplicationSettings.ConnectionString;
            // The SCM flag picks "FS", otherwise "FC". That code later picks which localized
            // subject text is used.
            string notificationType = SCM ? "FS" : "FC";

            string resultadoCorreo = string.Empty;
            // The XSLT template path is resolved two folders above the page's own folder.
            string plantilla = Server.MapPath("../../Recursos/Plantillas/NotificacionFacturaCompra.xslt");
            string[] arregloCorreosCC = new string[] { };
            string[] arrArchivosAdjuntos = new string[] { };

            // Session["culture"] must be set, because ToString is called on it directly.
            DataSet dsData = clsNotificaciones.ConsultarDatosNotificacionFacturas(connectionString, idFactura, User.Identity.Name, Session["culture"].ToString());

            // The first row is kept in a variable before the columns and extra rows are removed.
            // It is still read for the Numero field of the subject, and as row 0 it is the row
            // that stays.
            DataRow drNotificacion = dsData.Tables[0].Rows[0];

            // Removes the TR_ columns so they are not part of the XML that the template receives.
            dsData.Tables[0].Columns.Remove("TR_Login");
            dsData.Tables[0].Columns.Remove("TR_Nombre");
            dsData.Tables[0].Columns.Remove("TR_Telefono");
            dsData.Tables[0].Columns.Remove("TR_IdiomaNotificacion");
            dsData.Tables[0].Columns.Remove("TR_Email");

            if (dsData.Tables.Count > 0 && dsData.Tables[0].Rows.Count >= 1)
            {
                // Starts at 1 so every row except the first is deleted. For a table of 3 rows,
                // rows 1 and 2 are deleted and row 0 remains.
                for (int counter = 1; counter < dsData.Tables[0].Rows.Count; counter++)
                    dsData.Tables[0].Rows[counter].Delete();
            }

            // AcceptChanges drops the rows marked as deleted, so the XML view holds only the
            // remaining row.
            dsData.AcceptChanges();

            XmlDataDocument doc = new XmlDataDocument(dsData);
            // Selects the first Table element, which is the single remaining row. The extra
            // elements are appended under it.
            XmlNode rootNode = doc.SelectSingleNode("//Table");

            XmlElement xmlURLSitio = doc.CreateElement("URLSitio");
            // A DataSet-bound XmlDataDocument only lets its XML be edited while EnforceConstraints
            // is false, so it is switched off before the first AppendChild.
            dsData.EnforceConstraints = false;
            xmlURLSitio.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            rootNode.AppendChild(xmlURLSitio);

            XmlElement xmlURLStyle = doc.CreateElement("URLSitioEstilo");
            xmlURLStyle.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            rootNode.AppendChild(xmlURLStyle);

            // The variable is reused for a third element. Its text comes from the rebilling type:
            // reverse, subsidiary, or any other value treated as plain rebilling.
            xmlURLSitio = doc.CreateElement("AccionRealizada");

            if (reInvoiceType == Resources.SupplyTrack.RebillingReverseType)
                xmlURLSitio.InnerText = "Reversa";
            else if (reInvoiceType == Resources.SupplyTrack.RebillingSubsidiaryType)
                xmlURLSitio.InnerText = "Afiliacion";
            else
                xmlURLSitio.InnerText = "Refacturacion";

            rootNode.AppendChild(xmlURLSitio);

            string asunto = string.Empty;

            // The subject is the localized caption plus the invoice Numero from the first data
            // row. An SCM notification uses the SCM caption instead.
            if (notificationType == "FC")
                asunto = LocRM.GetString("NotificacionFacturaCompra") + " " + drNotificacion["Numero"].ToString();

            if (notificationType == "FS")
                asunto = LocRM.GetString("NotificacionFacturaSCM") + " " + drNotificacion["Numero"].ToString();

            resultadoCorreo = SendMailReInvoice(idFactura, objUserFrom.Email, objUser.Email, asunto, doc, plantilla, objUser.IdiomaNotificacion, false, arrArchivosAdjuntos);
        }

        /// <summary>
        /// Rebills the invoice in hdnInvoiceId without touching receptions or prepedimentos. It
        /// creates the new invoice, updates its relations, tags the new and old invoices with
        /// RebillingType, and sets the new one to in-process and approved. Unlike the reverse path,
        /// the invoice number gets no suffix.
        /// </summary>
        private void ExceptionRebilling()
        {
            try
            {
                FacturaCompraBLL oFactura = new FacturaCompraBLL(new LoginInfo());
                FacturaFinder oFacturaFinder = new FacturaFinder();
                FacturaCompra oFacturaNewInvoice = new FacturaCompra(), oFacturaOldInvoice = new FacturaCompra();
                Int32 invoiceId = int.MinValue;
                String sReportMessage = String.Empty;


                // An empty hidden field means there is no invoice to rebill, and nothing is
                // changed.
                if (hdnInvoiceId.Value == string.Empty)
                    return;

                invoiceId = oFactura.InsertPurchaseInvoiceRebilling(Int32.Parse(hdnInvoiceId.Value));

                //Actualizar campos que sólo se asocian en procesos de reversa y refacturación
                oFacturaOldInvoice = new FacturaCompra();
                oFacturaOldInvoice.IdFactura = invoiceId;
                oFactura.UpdatePurchaseInvoiceRelations(oFacturaOldInvoice);

                //Cambiar el estado de la factura cancelada
                oFacturaNewInvoice = oFactura.Select(invoiceId);
                oFacturaNewInvoice.NumeroFactura = oFacturaNewInvoice.NumeroFactura;
                oFacturaNewInvoice.RebillingType = Resources.SupplyTrack.RebillingType;
                oFacturaNewInvoice.IndicadorEstado = "O"; // En proceso
                oFacturaNewInvoice.Status = '3'; // Aprobada
                oFactura.Update(oFacturaNewInvoice);

                oFacturaOldInvoice = oFactura.Select(Int32.Parse(hdnInvoiceId.Value));
                oFacturaOldInvoice.RebillingType = Resources.SupplyTrack.RebillingType;
                oFactura.Update(oFacturaOldInvoice);

                // For SCM invoices the current SCM query value is carried into the redirect, so
                // Request.QueryString must contain the SCM key in that case.
                if (!SCM)
                {
                    Response.Redirect("Pag_AddPurchaseInvoice.aspx?IdInvoice=" + invoiceId.ToString(), true);
                }
                else
                {
                    Response.Redirect("Pag_AddPurchaseInvoice.aspx?SCM=" + Request.QueryString["SCM"].ToString() + "&IdInvoice=" + invoiceId.ToString(), true);
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends one notification through GeneralContentBLL.EnviarNotificacion and returns the
        /// result string it produces. The XML is cloned first, so reformatting the date does not
        /// alter the caller's document. Fecha is rewritten as a long date ("D") in the recipient's
        /// notification culture, such as es-MX. idiomaNotificacion must therefore be a culture name
        /// that CreateSpecificCulture accepts, and the XML must contain a Table/Fecha node. Copy
        /// addresses are resolved from the recipients by GetNotificationsCopyByEmail.
        /// </summary>
        private string SendMailReInvoice(Int32 idFactura, string remitente, string destinatarios, string asunto, XmlDataDocument xmlDoc, string plantilla, string idiomaNotificacion, bool confirmacionLectura, string[] archivosAdjuntos)
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            XmlDataDocument newDoc = xmlDoc.Clone() as XmlDataDocument;

            System.Xml.XmlNode NodoFecha = newDoc.SelectSingleNode("//Table/Fecha");
            NodoFecha.InnerText = Convert.ToDateTime(NodoFecha.InnerText).ToString("D", System.Globalization.CultureInfo.CreateSpecificCulture(idiomaNotificacion));

            // The company id comes from Session["IdCompania"], which must be set. The other login
            // values passed below come from getLoginInfo.
            GeneralContentBLL objGeneralContentBLL = new GeneralContentBLL(new LoginInfo { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });
            string resultadoCorreo = objGeneralContentBLL.EnviarNotificacion(remitente, objGeneralContentBLL.GetNotificationsCopyByEmail(destinatarios), asunto, newDoc, plantilla, idiomaNotificacion,
                                                                                System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura,
                                                                                archivosAdjuntos, objLoginInfo.Culture, objLoginInfo.Login, objLoginInfo.IdCompany,
                                                                                System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
            return resultadoCorreo;
        }
        #endregion

        #region "Cause Methods"

        /// <summary>
        /// Fills ddlCausa with the causes in the login culture. Any culture starting with "es" is
        /// looked up as es-MX, and every other culture as en-US. For example, es-ES gives es-MX and
        /// fr-FR gives en-US. The "all items" entry with value -1 is appended after the bound
        /// causes and preselected.
        /// </summary>
        private void loadCauses()
        {

            try
            {
                Objects.LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
                CausaBLL objcausaBLL = new CausaBLL(objLoginInfo);
                Causa objCausa = new Causa();
                objcausaBLL.Culture = objLoginInfo.Culture;
                string culture = SupplyTrackPage.getLoginInfo().Culture;
                if (culture.StartsWith("es"))
                {
                    culture += "-MX";
                    objCausa.Culture = "es-MX";
                }
                else
                    objCausa.Culture = "en-US";

                IList<Causa> Causas = objcausaBLL.GetAllCausasLng(objCausa);
                ddlCausa.DataSource = Causas;
                ddlCausa.DataTextField = "description";
                ddlCausa.DataValueField = "IdCausa";
                ddlCausa.DataBind();
                ddlCausa.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                ddlCausa.SelectedValue = "-1";
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills DropDownCauseFactor straight from the data layer, without the culture
        /// normalization that loadCauses applies. It ends with the same -1 "all items" entry
        /// selected.
        /// </summary>
        private void loadCauseFactor()
        {
            IList<CauseFactor> causes = new List<CauseFactor>();
            CauseFactorDAL causeDAL = new CauseFactorDAL();
            CauseFactor cause = new CauseFactor();

            // Session["Culture"] must be set, because ToString is called on it directly.
            cause.Culture = Session["Culture"].ToString();

            causes = causeDAL.Select(cause);
            DropDownCauseFactor.DataSource = causes;
            DropDownCauseFactor.DataTextField = "description";
            DropDownCauseFactor.DataValueField = "IdCauseFactor";
            DropDownCauseFactor.DataBind();
            DropDownCauseFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            DropDownCauseFactor.SelectedValue = "-1";
        }

        #endregion

        #region "Generate Methods"

        /// <summary>
        /// Moves the temporary invoice id to IdCanceledInvoice and clears the temporary key before
        /// reloading the page with the same query string. After the redirect, only
        /// IdCanceledInvoice holds the id.
        /// </summary>
        protected void ButtonGenerateInvoiceFromCanceled_Click(object sender, EventArgs e)
        {

            try
            {
                Session["IdCanceledInvoice"] = Session["tmpIdPurchaseInvoice"];
                Session.Remove("tmpIdPurchaseInvoice");
                Response.Redirect("Pag_AddPurchaseInvoice.aspx" + QueryString, true);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region "Controls"

        /// <summary>
        /// Puts the page in the closed-invoice state. Controls are locked through
        /// Deactivate_Controls_Closed(true) and the edit columns are hidden on the client. The
        /// temporary and fiscal radio buttons are enabled again when hdnTemporary is "1". The
        /// reopen button appears only when the user has role "1519" and TieneCOVE returns null for
        /// the invoice.
        /// </summary>
        protected void ClosedInvoice()
        {
            Deactivate_Controls_Closed(true);

            // Registered under the key "EscondeColumnas", also used by CanceledInvoice, so the
            // hiding script is emitted once per request even if both run. The try/catch makes a
            // missing client function show an alert instead of stopping later scripts.
            ScriptManager.RegisterStartupScript(udpGeneral, this.GetType(), "EscondeColumnas", "try{ ocultaColumnasEdicion(); }catch(ex){alert(ex.message);}", true);

            if (hdnTemporary.Value == "1")
            {
                rdbTemporaryInvoice.Enabled = true;
                rdbFiscalInvoice.Enabled = true;
            }
            SecurityBLL objSecurityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());
            FacturaBLL objFacturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
            if (objSecurityBLL.IsInRole("1519"))
            {
                if (objFacturaBLL.TieneCOVE(IdInvoice) == null)
                {
                    btnOpenInvoice.Visible = true;
                }
            }
        }

        /// <summary>
        /// Locks the page for a canceled invoice. Inputs, validate buttons and search buttons are
        /// disabled, and the action buttons are hidden. Among the controls touched,
        /// ButtonGenerateInvoiceFromCanceled is the only one made visible, so a new invoice can be
        /// generated from the canceled one.
        /// </summary>
        protected void CanceledInvoice()
        {
            txtCarrierLocation.Enabled = false;
            txtContract.Enabled = false;
            txtControlNumber.Enabled = false;
            txtCurrencyChange.Enabled = false;
            txtCurrencyFactor.Enabled = false;
            txtCustomerLocation.Enabled = false;
            txtDestinationLocation.Enabled = false;
            txtInvoiceDate.Enabled = false;
            txtInvoiceNumber.Enabled = false;
            txtSerie.Enabled = false;
            txtObservations.Enabled = false;
            txtOrder.Enabled = false;
            txtSupplierLocation.Enabled = false;
            txtSupplierLocation.Enabled = false;
            txtAdvances.Enabled = false;
            txbNumeroAuditoria.Enabled = false;

            cmbBank.Enabled = false;
            cmbCurrency.Enabled = false;
            cmbIncoterm.Enabled = false;
            cmbPaymentTerms.Enabled = false;
            txtEstimatePayment.Enabled = false;
            CalendarEstimatePayment.Enabled = false;

            txtAutoCompBuyer.Enabled(false);
            btnAuthorize.Enabled = false;
            btnReject.Enabled = false;
            btnAuthorizeReject.Disabled = false;
            btnValidateBank.Enabled = false;
            btnValidateCarrier.Enabled = false;
            btnValidateContract.Enabled = false;
            btnValidateCurrency.Enabled = false;
            btnValidateCustomerLocation.Enabled = false;
            btnValidateDestination.Enabled = false;
            btnValidateIncoterm.Enabled = false;
            btnValidateObservations.Enabled = false;
            btnValidateOrder.Enabled = false;
            btnValidatePayment.Enabled = false;
            btnValidateSupplierLocation.Enabled = false;
            btnAply.Enabled = false;
            chkState.Enabled = false;
            chkCity.Enabled = false;

            btnOpenSearchBank.Disabled = true;
            btnOpenSearchCarrier.Disabled = true;
            btnOpenSearchCurrency.Disabled = true;
            btnOpenSearchCustomerLocation.Disabled = true;
            btnOpenSearchIncoterm.Disabled = true;
            btnOpenSearchOrder.Disabled = true;
            btnOpenSearchPayment.Disabled = true;
            btnOpenSearchSupplierLocation.Disabled = true;
            btnSearchContract.Disabled = true;
            btnSearchObservations.Disabled = true;
            btnSearchDestinationLocation.Disabled = true;

            dteInvoice.Enabled = false;
            btnAddDetailsFromOrderDetails.Enabled = false;
            btnAttachedFiles.Disabled = true;
            btnAddNewItem.Enabled = false;
            btnSameInvoiceNew.Visible = false;
            btnPrint.Visible = false;
            btnAudit.Disabled = true;
            // btnCreateOrder is hidden with CSS rather than with Visible, so it is still rendered
            // in the page markup.
            btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
            btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");
            ButtonCancelInvoice.Enabled = false;
            btnSendNotification.Enabled = false;
            btnCarrierDocumentNew.Visible = false;
            btnCarrierDocumentExist.Visible = false;
            chkActive.Enabled = false;
            btnAddRetention.Visible = false;
            tblAddRetentionControls.Visible = false;
            trRetentionMessage.Visible = false;
            btnPrePacking.Visible = false;
            btnOpenInvoice.Visible = false;
            ddlInvoiceType.Enabled = false;

            // Columns 3 and 4 are picked by position, so they depend on the column order declared
            // for grdRetentions.
            grdRetentions.Columns[3].Visible = false;
            grdRetentions.Columns[4].Visible = false;
            ButtonGenerateInvoiceFromCanceled.Visible = true;

            ScriptManager.RegisterStartupScript(udpGeneral, this.GetType(), "EscondeColumnas", "try{ ocultaColumnasEdicion(); }catch(ex){alert(ex.message);}", true);

            btnEditSupplierLocation.Enabled = false;
            btnEditCompanyShipperLocation.Enabled = false;
            btnEditCarrierLocation.Enabled = false;
        }

        #endregion

        #region "Load Data"

        /// <summary>
        /// Copies the header of the invoice idFactura into the form. It is used to start a new
        /// invoice from a canceled one. Supplier, customer, destination and carrier locations are
        /// resolved by setting the hidden id and calling the matching validate handler directly.
        /// Each lookup that fails overwrites warningMessage, so only the last warning found is
        /// shown at the end.
        /// </summary>
        protected void LoadCanceledInvoice(Int32 idFactura)
        {
            Objects.LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(objLoginInfo);
            FacturaCompra objFactura = null;
            objFactura = objFacturaBLL.Select(idFactura);
            string warningMessage = string.Empty;

            // The type is forced to 'S' for SCM only on the loaded object, before it selects the
            // dropdown entry.
            if (SCM)
                objFactura.Tipo = 'S';

            // A type that is not in the dropdown falls back to the "-" entry.
            if (ddlInvoiceType.Items.FindByValue(objFactura.Tipo.ToString()) != null)
                ddlInvoiceType.SelectedValue = objFactura.Tipo.ToString();
            else
                ddlInvoiceType.SelectedValue = "-";

            lblInvoiceERPType.Text = getInvoiceERPTypeText(objFactura.IdInvoiceERPType);
            txtSerie.Text = objFactura.Serie;

            hdnSupplierLocationId.Value = objFactura.IdUbicacionProveedor.ToString();
            btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());

            hdnCustomerLocationId.Value = objFactura.IdUbicacionCliente.ToString();
            btnValidateCustomerLocation_Click1(this, new EventArgs());

            hdnDestinationLocationId.Value = objFactura.IdUbicacion.ToString();
            btnValidateDestination_Click1(this, new EventArgs());

            txtTransitControl.Text = objFactura.NoTransitControl;

            string login;
            login = objFactura.Login == null ? string.Empty : objFactura.Login.ToUpper();
            int id = 0;
            bool esUnEntero = false;

            esUnEntero = Int32.TryParse(login, out id);
            if (esUnEntero)
                login = id.ToString();

            IList<User> usuarios = new List<User>();
            UserFinder userFinder = new UserFinder();
            UserBLL userBLL = new UserBLL(objLoginInfo);

            // An invoice without a login gives the purchaser warning and clears the buyer box. A
            // login that matches no user leaves the box unchanged and gives no warning.
            if (String.IsNullOrEmpty(objFactura.Login))
            {
                warningMessage = LocRM.GetString("PurchaserNotFound");
                txtAutoCompBuyer.Clear();
            }
            else
            {
                userFinder.Login = objFactura.Login;
                usuarios = userBLL.SelectByLogin(userFinder);

                if (usuarios.Count > 0)
                {
                    txtAutoCompBuyer.valueID = usuarios[0].Login;
                    txtAutoCompBuyer.Text = usuarios[0].Name;
                }
            }

            if (cmbPaymentTerms.Items.FindByValue(objFactura.IdFormaPago.ToString()) != null)
            {
                cmbPaymentTerms.SelectedValue = objFactura.IdFormaPago.ToString();
                // The change handler is called directly so the fields that depend on the payment
                // term are refreshed, as a user selection would do.
                cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            else
            {
                cmbPaymentTerms.SelectedValue = "-1";

                // The warning is set only for a positive id, so 0 or a negative id left on the
                // invoice falls back to -1 without a warning. The incoterm and bank blocks follow
                // the same rule.
                if (objFactura.IdFormaPago > 0)
                    warningMessage = LocRM.GetString("PaymentTermsNotFound");
            }

            if (cmbIncoterm.Items.FindByValue(objFactura.IdIncoterm.ToString()) != null)
                cmbIncoterm.SelectedValue = objFactura.IdIncoterm.ToString();
            else
            {
                cmbIncoterm.SelectedValue = "-1";

                if (objFactura.IdIncoterm > 0)
                    warningMessage = LocRM.GetString("IncotermNotFound");
            }


            // A currency that is not in the list leaves the current selection unchanged and adds
            // no warning.
            if (cmbCurrency.Items.FindByValue(objFactura.IdMoneda.ToString()) != null)
                cmbCurrency.SelectedValue = objFactura.IdMoneda.ToString();

            txtCurrencyFactor.Text = objFactura.FactorMoneda.ToString();

            // "N4" shows four decimals with group separators in the current culture. For example,
            // 19.5 is displayed as 19.5000.
            txtCurrencyChange.Text = objFactura.TipoCambio.ToString("N4");

            if (objFactura.EDocument != null)
                txteDocument.Text = objFactura.EDocument;

            txtDeliveryNumber.Text = objFactura.DeliveryNumber == null ? string.Empty : objFactura.DeliveryNumber;
            txtRefServicioAlmacen.Text = objFactura.RefServicioAlmacen == null ? string.Empty : objFactura.RefServicioAlmacen;

            if (objFactura.NoControl != null)
                txtControlNumber.Text = objFactura.NoControl.ToString();

            if (cmbBank.Items.FindByValue(objFactura.IdBanco.ToString()) != null)
                cmbBank.SelectedValue = objFactura.IdBanco.ToString();
            else
            {
                cmbBank.SelectedValue = "-1";

                if (objFactura.IdBanco > 0)
                    warningMessage = LocRM.GetString("BankNotFound");
            }



            if (objFactura.Contrato != null)
                txtContract.Text = objFactura.Contrato;

            if (objFactura.Observaciones != null)
                txtObservations.Text = objFactura.Observaciones;

            if (objFactura.Motivo != null)
                txtComments.Text = objFactura.Motivo;

            chkActive.Checked = objFactura.Activo;
            hdnChkActive.Value = objFactura.Activo.ToString();


            // The carrier is only resolved when a positive carrier id is stored.
            if (objFactura.IdTransportista > 0)
            {
                hdnCarrierLocationId.Value = objFactura.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            // The same final warning goes to both the header label and the exceptions label. An
            // empty message clears both.
            lblHeaderMessages.Text = warningMessage;
            lblExceptions.Text = warningMessage;
        }
        #endregion




        /// <summary>
        /// Returns the description of the first ERP invoice type that matches the id in the login
        /// culture and company. It returns an empty string when the id is 0 or negative, or when
        /// nothing matches.
        /// </summary>
        private string getInvoiceERPTypeText(int idInvoiceERPType)
        {
            if (idInvoiceERPType > 0)
            {
                LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
                CatInvoiceERPTypeBLL oCatInvoiceERPTypeBLL = new CatInvoiceERPTypeBLL(objLoginInfo);
                CatInvoiceERPTypeFinder oCatInvoiceERPTypeFinder = new CatInvoiceERPTypeFinder()
                {
                    Culture = objLoginInfo.Culture,
                    IdCompany = objLoginInfo.IdCompany,
                    IdInvoiceERPType = idInvoiceERPType
                };
                IList<CatInvoiceERPType> oCatInvoiceERPTypes = oCatInvoiceERPTypeBLL.Select(oCatInvoiceERPTypeFinder);

                if (oCatInvoiceERPTypes.Count > 0)
                    return oCatInvoiceERPTypes[0].Description;
            }

            return string.Empty;
        }

        /// <summary>
        /// For each data row, sets the client click of the lkbInvoice link to the SCM invoice popup
        /// script for that row's invoice. Header and footer rows are skipped.
        /// </summary>
        protected void grdSCMInvoice_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    FacturaCompra objFactura = e.Row.DataItem as FacturaCompra;
                    LinkButton lkb = (LinkButton)e.Row.FindControl("lkbInvoice");

                    lkb.OnClientClick = Script.SCMInvoicePopUpLink(objFactura.IdFactura);
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }


        /// <summary>
        /// Sends the date-limit notification for the invoice using the DateLimitInvoiceNotification
        /// template. The action and module are passed through unchanged.
        /// </summary>
        private void SendNotification(int idInvoice, string action, string modulo)
        {
            try
            {
                FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                string plantilla = Server.MapPath("~/Recursos/Plantillas/DateLimitInvoiceNotification.xslt");
                objFacturaBLL.SendNotificationFacturaFechaLimite(idInvoice, plantilla, action, modulo);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Checks the invoice date against the fiscal-year closing rules. It returns 1 when the
        /// date passes, 3 when the date is outside the current year but no cost-center settings
        /// exist, and 2 when the invoice belongs to the previous year and today is on or past a
        /// cost center's limit month and day. The check only applies when the invoice year differs
        /// from the current year and ValidationYearInvoice is "1". Invoices two or more years old,
        /// or from a later year, fall through to 1.
        /// </summary>
        private int ComprobarFecha()
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();
            CostCenterXFiscalYearBLL costCenterXFiscalYearBLL = new CostCenterXFiscalYearBLL(objLoginInfo);
            IList<CostCenterXFiscalYear> ccfys = costCenterXFiscalYearBLL.SelectCostCenterSettingsByInvoice(IdInvoice);
            DateTime fechaActual = DateTime.Now;
            DateTime fechaFactura = dteInvoice.SelectedDate;

            if (dteInvoice.SelectedDate.Year != fechaActual.Year && ConfigurationSettings.AppSettings["ValidationYearInvoice"].Equals("1"))
            {
                if (ccfys.Count == 0)
                    return 3;

                foreach (var ccfy in ccfys)
                {
                    // Because a later check requires the invoice year plus one to equal the
                    // current year, both dates share the current year. The comparison therefore
                    // comes down to today's month and day against the limit. For example, with
                    // today on month 3 day 10 and a limit of month 2 day 28, the invoice date is
                    // later than the limit and the result is 2.
                    DateTime anioFuturoFactura = new DateTime((fechaFactura.Year + 1), fechaActual.Month, fechaActual.Day);
                    DateTime anioActualLimite = new DateTime(fechaActual.Year, ccfy.LimitMonth, ccfy.LimitDay);

                    if ((fechaFactura.Year + 1) == fechaActual.Year && anioFuturoFactura >= anioActualLimite)
                        return 2;
                }
            }

            return 1;
        }

        protected void btnSaveAnyway_Click(object sender, EventArgs e)
        {
            saveInvoice(true);
        }

        /// <summary>
        /// Sends the invoice audit notification with the action fixed to "solicitud". Unlike
        /// SendNotification, the module is passed before the action.
        /// </summary>
        private void SendNotificationPriceDifference(int idInvoice, string modulo)
        {
            try
            {
                FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                string plantilla = Server.MapPath("~/Recursos/Plantillas/NotificacionAuditoriaFactura.xslt");
                string action = "solicitud";
                objFacturaBLL.SendNotification(idInvoice, plantilla, modulo, action);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the package configuration popup for the invoice in hdnInvoiceId, which must hold
        /// an integer. The script is registered on the page rather than on udpGeneral.
        /// </summary>
        protected void btnPrePacking_Click(object sender, EventArgs e)
        {
            LoginInfo objLoginInfo = SupplyTrackPage.getLoginInfo();

            int idInvoice = Int32.Parse(hdnInvoiceId.Value);

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(),
                            "me", "window.open('Pop_PackagesConfiguration.aspx?IdInvoice=" + idInvoice +
                            "',null,'width=900,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }
    }
}
