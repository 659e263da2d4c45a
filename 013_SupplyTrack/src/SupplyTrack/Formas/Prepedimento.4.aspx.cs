/*
 * Closes, authorizes and deletes an import/export form record, and e-mails notifications about it,
 * for a web page class. ClosePedimento first runs validarTopeFraccionesAutorizadas on import
 * operations to check authorized tariff-fraction limits. It then asks the business layer to close
 * the record, authorizes it when no errors remain and every invoice has an e-document, and locks
 * the form through DisableControls. Each entry point reads the record id from
 * ViewState["IdPrepedimento"] and the company from Session["IdCompania"]. EnviarNotificacion
 * builds a recipient list from the notification configuration, groups the recipients by language
 * and calls EnviarMail once per group. The combo handlers refill dependent combos and rebuild the
 * client-side popup scripts when the pedimento key changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Web.UI.HtmlControls;
using System.Xml;
using Obout.ComboBox;
using System.Data; 
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.EntityExtensions;
using SupplyTrack.Events;
using SupplyTrack.Exceptions;
using SupplyTrack.Extensions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Objects.Reports;
using SupplyTrack.Tools;
using cwAdapter = TalmeRo.eHub.Adapter;
using cwCommon = TalmeRo.eHub.Common; 

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        /// <summary>
        /// Closes the current record and, when possible, authorizes it. On import operations the
        /// authorized-fraction check can stop the close and show dlgTopeFraccionAutorizada. A later
        /// call made while that dialog is flagged visible skips the check, clears the flag and
        /// proceeds. This lets the user confirm past the warning.
        /// </summary>
        private void ClosePedimento()
        {
            // The connection string and login are read once here and reused by the business-layer
            // calls below.
            string ConnectionString = ApplicationSettings.ConnectionString;
            LoginInfo litTemp = getLoginInfo();
            PedimentoBLL bllPed = new PedimentoBLL(litTemp);

            // check for fracciones autorizadas - only for imports.
            
            var idTipoOp = Request.QueryString["IdTipoOperacion"];
            // The check runs only when the query string carries IdTipoOperacion. Without it,
            // closing goes ahead with no fraction check and the dialog flag is left as it is.
            if (idTipoOp != null)
            {
                // Operation type "1" is the import case named in the comment above. The check is
                // skipped when the dialog is already flagged visible, so the second attempt does
                // not show the dialog again.
                if (Request.QueryString["IdTipoOperacion"].ToString() == "1" && !dlgTopeFraccionAutorizada.VisibleOnLoad)
                {
                    if (!validarTopeFraccionesAutorizadas())
                    {
                        dlgTopeFraccionAutorizada.VisibleOnLoad = true;
                        // Returning here leaves the record open and untouched; the dialog shows on
                        // the next render.
                        return;
                    }
                }
                else
                {
                    // Reached for non-import operations or when the dialog was already up.
                    // Resetting the flag makes the next close attempt run the check again.
                    dlgTopeFraccionAutorizada.VisibleOnLoad = false;
                }
            }
            // check for fracciones autorizadas

            int idPrepedimento;
            // ViewState must hold IdPrepedimento. An empty or non-numeric value makes the method
            // do nothing further.
            if (this.ViewState["IdPrepedimento"].ToString().Trim() != "" && int.TryParse(this.ViewState["IdPrepedimento"].ToString(), out idPrepedimento))
            {
                bool sendExeption = false;
                // The business layer returns the reasons the close failed. An empty list means the
                // close succeeded.
                List<string> exeptions = bllPed.ClosePedimento(idPrepedimento);
                if (exeptions.Count > 0)
                {
                    custError.ErrorMessage = string.Empty;
                    LabelMessage.Text = Resources.Errors.Message_ClosePedimento;
                    errorMessages.DataSource = exeptions;
                    errorMessages.DataBind();
                    placeError.Visible = true;
                    // A non-empty list is bound to the error repeater and shown in placeError. The
                    // page-level Estatus is then set to "C".
                    Estatus = "C";
                }

                // Authorization needs both conditions: no errors stored for the record, and no
                // messages from the close call just made.
                if (bllPed.ErroresEnPedimento(idPrepedimento) == 0 && exeptions.Count==0)
                {
                    PedimentoDAL pedDAL = new PedimentoDAL();
                    // Authorization also needs every invoice to have an e-document. When the count
                    // is above zero, the status stays unchanged, but the controls are still
                    // disabled below.
                    if (0 == pedDAL.ContarFacturasWithOutEdocument(idPrepedimento))
                    {
                        // Writes status "A" with the current user, then hides every authorize
                        // button so the action cannot be repeated.
                        clsPrepedimento.ActualizarEstatusPrepedimento(ConnectionString, idPrepedimento, "A", User.Identity.Name);
                        lnkAutorizadoONo.Value = LocRM.GetString("Autorizado");
                        
                        // UpdatePaneLink is refreshed so the partial postback shows the new
                        // authorized label.
                        UpdatePaneLink.Update();
                        btnAutorizar.Visible = false;
                        btnAuthorizeNotClosed.Visible = false;
                        btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                        btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Display, "none");

                        // The new status is pushed to the customs broker system. The call uses the
                        // page's web-service and broker settings together with the Consolidado
                        // flag.
                        bllPed.SendPedimentoStatusToCustomBrokerCall(idPrepedimento, WSSendStatusPedimentoToCustomBroker, CallCustomBrokerSystem, Consolidado, true);
                    }
                    // Runs whenever the record closed without errors, even when authorization was
                    // held back for missing e-documents.
                    DisableControls();
 
                }
                else
                {
                    //No está autorizado??
                    if (!bllPed.Select(idPrepedimento).Autorizado)
                    {
                        btnAutorizar.Visible = true;
                        btnAuthorizeNotClosed.Visible = false;
                        btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Visibility, "visible");
                        btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Display, "inline-block");
                    }
                }

                // The record is read again after the close. When it is closed, the Close button is
                // swapped for the Open button.
                if (bllPed.Select(idPrepedimento).Cerrado)
                {
                    btnClosePedimento.Visible = false;
                    btnOpenPedimento.Visible = true;
                }

                //Despleiga pedimentos
                DesplegarPartidasResumen();
                // Consolidated records hide the remittance-form fields after the item summary is
                // redisplayed.
                if (Consolidado)
                {
                    // ocultar campos de Formulario de Remesas    
                    OcultaCamposParaFormularioRemesas();   
                }
                if (sendExeption)
                {
                    throw new SupplyTrackValidationException(Resources.Errors.PrepedimentoNotSendToCustomBroker);
                }
                // Shows or hides the validator-response button for this record.
                btnViewResponseValidatorOcultarMostrar(idPrepedimento);

                // These buttons are disabled after every close attempt that had a valid id,
                // whatever its outcome.
                btnOpenRemesas.Enabled = false;
                btnEliminar.Enabled = false;
                btnLinkInvoices.Enabled = false;
                btnUnLinkInvoices.Enabled = false;

                // visualizar button PaymentRequisition
                SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
                // The company setting decides whether a payment requisition may be shown at all.
                bool showPaymentRequisition = settingsBLL.SelectShowPaymentRequisition(int.Parse(Session["IdCompania"].ToString()));
                // The result also depends on whether a PaymentRequisition file exists for this
                // record under the "GALDARIO" key.
                bool cssPaymentRequisitionVisible = existFile("GALDARIO", idPrepedimento, "PaymentRequisition");

                // Example: file present and setting on gives the view button shown and the
                // generate button hidden. File present with setting off, or file absent, gives
                // only the generate button.
                bool btnPaymentRequsitionVisible = cssPaymentRequisitionVisible ? showPaymentRequisition : false;
                btnPaymentRequsition.Visible = btnPaymentRequsitionVisible;
                btnGeneratePaymentRequsition.Visible = !btnPaymentRequsitionVisible;
            }
        }


        /// <summary>
        /// Returns false when any permit of the record has reached its authorized quantity or
        /// dollar value. For each permit it looks up the authorized fraction by permit number and
        /// compares it with the quantity and value totals for that number. Reaching a lower
        /// notification threshold raises an event object but does not change the result. Without a
        /// valid id the result is true.
        /// </summary>
        public bool validarTopeFraccionesAutorizadas()
        {
            bool bValido = true;

            int idPrepedimento;
            if (this.ViewState["IdPrepedimento"].ToString().Trim() != "" && int.TryParse(this.ViewState["IdPrepedimento"].ToString(), out idPrepedimento))
            {
                string ConnectionString = ApplicationSettings.ConnectionString;
                LoginInfo litTemp = getLoginInfo();

                PermisosXPartidaBLL pxpBLL = new PermisosXPartidaBLL(litTemp);
                // Only the permits returned for this record and its "C1" filter are checked.
                IList<PermisosXPartida> ilPermisosXPartida = pxpBLL.SelectPermisosXPartidaByIdPedimentoYC1(idPrepedimento);

                FraccionAutorizadaBLL fracAutBLL = new FraccionAutorizadaBLL(litTemp);
                FraccionAutorizada fraccionAut;

                PermisosXPartida pxp;

                foreach (PermisosXPartida ipxp in ilPermisosXPartida)
                {
                    fraccionAut = fracAutBLL.SelectFraccionAutorizadaByNumeroAutorizacion(ipxp.NumeroPermiso);
                    // The totals are looked up by permit number, not by this record's id.
                    pxp = pxpBLL.SelectSumatoriasUMTUMCYVCD(ipxp.NumeroPermiso);

                    // Permits with no authorized fraction or no totals are skipped and never make
                    // the result false.
                    if (fraccionAut != null && pxp != null)
                    {
                        // fracción sin notificación
                        if (pxp.CantidadUMTUMC >= fraccionAut.Cantidad)
                        {
                            // The event objects are created, given the record and fraction ids,
                            // and disposed at the end of the using block. The method's result does
                            // not depend on them.
                            using (ImportExportFormWithHTSCodeReachesAuthorizedValues authorizedValuesEvent = new ImportExportFormWithHTSCodeReachesAuthorizedValues())
                            {
                                authorizedValuesEvent.IdPedimento = idPrepedimento;
                                authorizedValuesEvent.IdFraccionAutorizada = fraccionAut.IdFraccionAutorizada; 
                            }

                            
                            // Example: Cantidad 1000 with a total of 1000 reaches the limit, so
                            // the result becomes false.
                            bValido = false;
                        }
                        else
                        {
                            // Example: Cantidad 1000, CantidadNotificacion 800 and a total of 900
                            // gives a notification event only, and the result stays true. An
                            // inactive fraction or a null threshold raises nothing.
                            if (fraccionAut.Activo && fraccionAut.CantidadNotificacion != null && pxp.CantidadUMTUMC >= fraccionAut.CantidadNotificacion)
                            {
                                // notificar
                                using (ImportExportFormWithHTSCodeAuthorizationOnTop evt = new ImportExportFormWithHTSCodeAuthorizationOnTop())
                                {
                                    evt.IdPedimento = idPrepedimento;
                                    evt.IdFraccionAutorizada = fraccionAut.IdFraccionAutorizada;
                                                                     
                                }

                            }
                        }


                        // Valor comercial
                        if (pxp.ValorComercialDolares >= fraccionAut.ValorDolaresFactura)
                        {
                            // The dollar-value check runs independently of the quantity check, so
                            // one permit can raise two events. Either check alone can make the
                            // result false.
                            using (ImportExportFormWithHTSCodeReachesAuthorizedValues evt = new ImportExportFormWithHTSCodeReachesAuthorizedValues())
                            {
                                evt.IdPedimento = idPrepedimento;
                                evt.IdFraccionAutorizada = fraccionAut.IdFraccionAutorizada;
                                
                            }
                               
                            bValido = false;
                        }
                        else
                        {
                                // This mirrors the quantity notification: the fraction must be
                                // active, the threshold set, and the dollar total at or above it.
                                if (fraccionAut.Activo && fraccionAut.ValorDolaresNotificacion != null && pxp.ValorComercialDolares >= fraccionAut.ValorDolaresNotificacion)
                                {
                                    // notificar
                                    using (ImportExportFormWithHTSCodeAuthorizationOnTop evt = new ImportExportFormWithHTSCodeAuthorizationOnTop())
                                    {
                                        evt.IdPedimento = idPrepedimento;
                                        evt.IdFraccionAutorizada = fraccionAut.IdFraccionAutorizada;
                                    }
                                }
                        }
                    }
                }
            }

            // Once set to false, the result stays false for the remaining permits.
            return bValido;
            

        }

        /// <summary>
        /// Scans the detail grid rows in order and compares the trimmed TxtFraccion text in cell 5
        /// with the trimmed argument. It stops at the first match. An empty grid returns false.
        /// </summary>
        public bool FraccionEnGridView(string fraccion)
        {
            bool band = false;

            for (int i = 0; i < grdDetalleTrafico.Items.Count; i++)
            {
                TextBox txtFraccion = (TextBox)grdDetalleTrafico.Items[i].Cells[5].FindControl("TxtFraccion");
                if (fraccion.Trim() == txtFraccion.Text.Trim())
                {
                    band = true;
                    break;
                }
            }

            return band;
        }

        /// <summary>
        /// Adds the UMC quantity in cell 8 over every grid row whose fraction matches the argument.
        /// Example: matching rows holding "10" and "" give 10, because blank cells are skipped.
        /// Non-numeric text makes decimal.Parse throw.
        /// </summary>
        public decimal SumCantidadUMCGridView(string fraccion)
        {
            decimal sum = 0;

            for (int i = 0; i < grdDetalleTrafico.Items.Count; i++)
            {
                TextBox txtFraccion = (TextBox)grdDetalleTrafico.Items[i].Cells[5].FindControl("TxtFraccion");
                if (fraccion.Trim() == txtFraccion.Text.Trim())
                {
                    TextBox txtCantidadUMCPedimento = (TextBox)grdDetalleTrafico.Items[i].Cells[8].FindControl("txtCantidadUMCPedimento");
                    if (txtCantidadUMCPedimento.Text.Trim() != "")
                        sum += decimal.Parse(txtCantidadUMCPedimento.Text.Trim());
                }
            }
            return sum;
        }

        /// <summary>
        /// Locks the header and detail fields once a record is closed or authorized. Rectification
        /// requests, with a non-empty IdPedimentoRectificar in the query string, re-enable most
        /// header fields. Later assignments override earlier ones, so cmbAduanas and
        /// ddlRFCFacturacion end up enabled in that case.
        /// </summary>
        private void DisableControls()
        {
            

            txtReferencia.Enabled = false;
            txtNumImpoExpo.Disabled = true;
            btnImporExpor.Disabled = true;
            btnValImpoExpo.Enabled = false;
            txtNumUbicacionMerc.Disabled = true;
            btnValUbicacionMerc.Enabled = false;
            cmbUbicacionPedimento.Enabled = false;
            ddlRFCFacturacion.Enabled = false;
            cmbAduanas.Enabled = false;
            btnAduanaDespacho.Disabled = true;
            txtTransporteEntrada.Enabled = false;
            btnEntradaSalida.Enabled = false;
            btnGuias.Disabled = true;
            txtTransporteArribo.Enabled = false;
            btnArribo.Enabled = false;
            txtTransporteSalida.Enabled = false;
            btnSalida.Enabled = false;
            txtAduanaES.Enabled = false;
            btnAduanaES.Disabled = true;
            lblFechaVencimientoTxt.Enabled = false;
            txtDateExtraction.Enabled = false;
            CalendarExtraction.Enabled = false;
            txtNumero.Enabled = false;
            lblIncrementablesM3Txt.Enabled = false;


            cmbClavesPedimentos.Enabled = false;
            // The rectification branch decides whether the header stays editable.
            if ((Request.QueryString["IdPedimentoRectificar"] != null) && (Request.QueryString["IdPedimentoRectificar"] != String.Empty))
            {
                cmbRegimenes.Enabled = true;
                btnRegimen.Disabled = false;
                txtFechaEntrada.Enabled = true;
                txtFechaPago.Enabled = true;
                txtFechaPagoPedimentoOriginal.Enabled = true;
                cmbAduanas.Enabled = true;
                btnAduanaDespacho.Disabled = false;
                txtDestino.Enabled = true;
                btnDestinoA.Disabled = false;
                ddlComDestino.Enabled = true;
                cmbClavesTransporteEntrada.Enabled = true;
                cmbClavesTransporteArribo.Enabled = true;
                cmbClavesTransporteSalida.Enabled = true;
                cmbPatentes.Enabled = true;
                ddlRFCFacturacion.Enabled = true;
                btnPatente.Disabled = false;
                cmbClavesAduanaES.Enabled = true;


                // With automatic numbering the number field stays disabled and its required
                // validator is turned off, so an empty number does not block the page.
                if (IsAutomaticNumberActive)
                {
                    txtNumero.Enabled = false;
                    reqNumero.Enabled = false;
                }
                else
                {
                    txtNumero.Enabled = true;
                    txtNumero.ReadOnly = false;
                    reqNumero.Enabled = true;
                }
                // UpdatetxtReferencia is refreshed in both branches so the partial postback shows
                // the reference field's new state.
                if (IsAutomaticReferenceActive)
                {
                    txtReferencia.Enabled = false;
                    txtReferencia.ReadOnly = true;
                    UpdatetxtReferencia.Update();
                }
                else
                {
                    txtReferencia.Enabled = true;
                    txtReferencia.ReadOnly = false;
                    UpdatetxtReferencia.Update();
                }
            }
            else
            {
                // Outside rectification, the dispatching entity, gross weight, bulk count and
                // insurance value are also locked.
                cmbRegimenes.Enabled = false;
                btnRegimen.Disabled = true;
                txtFechaEntrada.Enabled = false;
                txtFechaPago.Enabled = false;
                txtFechaPagoPedimentoOriginal.Enabled = false;
                cmbAduanas.Enabled = false;
                btnAduanaDespacho.Disabled = true;
                txtDestino.Enabled = false;
                btnDestinoA.Disabled = true;
                ddlComDestino.Enabled = false;
                cmbClavesTransporteEntrada.Enabled = false;
                cmbClavesTransporteArribo.Enabled = false;
                cmbClavesTransporteSalida.Enabled = false;
                cmbPatentes.Enabled = false;
                ddlRFCFacturacion.Enabled = false;
                btnPatente.Disabled = true;
                cmbClavesAduanaES.Enabled = false;
                txtNumEntidadDespacho.Disabled = true;
                btnValEntidadDespacho.Enabled = false;
                txtPesoBrutoTxt.Enabled = false;
                txtBulksTxt.Enabled = false;
                txtValorSegurosValue.Enabled = false;
            } 

            // These incrementable, mark and acknowledgment fields are locked in every case.
            lblIncrementablesM3Txt.Enabled = false;
            lblIncrementablesSTTxt.Enabled = false;
            btnIncrementables.Disabled = true;            
            txtMarcBult.Enabled = false;            
            tbxElectronicAcknowledgePedComplete.Enabled = false;

            // Header apply, traffic and invoice lookup, item creation and invoice linking are
            // hidden or disabled in every case.
            btnAplicarEncabezado.Enabled = false;
            btnNumeroTrafico.Visible = false;
            btnValNumeroTrafico.Visible = false;
            btnFactura.Visible = false;
            btnValFactura.Visible = false;

            btnAgregarDetalle.Visible = false;
            btnAplicarPartida.Visible = false;
            btnCreatePartidas.Visible = false;
          
            btnLigarFacturas.Visible = false;
            chkMultiLocation.Enabled = false;
                // Consolidated or rectification records keep the add-detail button visible.
                if (Consolidado || ((Request.QueryString["IdPedimentoRectificar"] != null) && (Request.QueryString["IdPedimentoRectificar"] != String.Empty)))
                {

                    // PedimentoCerrado is compared as the string "True". The exchange rate stays
                    // editable only while the record is not closed.
                    if (PedimentoCerrado != "True")
                    {
                        txtTipoCambio.Enabled = true;
                    }
                    btnAgregarDetalle.Visible = true;
                }

        }
 
        /// <summary>
        /// Sends the "Generar" notification for the current record. A missing or non-numeric id
        /// sends nothing. Validation errors surface through custError.
        /// </summary>
        protected void btnSendNotification_Click(object sender, EventArgs e)
        {
            try
            {
                int idPrepedimento;
                if (this.ViewState["IdPrepedimento"].ToString().Trim() != "" && int.TryParse(this.ViewState["IdPrepedimento"].ToString(), out idPrepedimento))
                    EnviarNotificacion("Generar", idPrepedimento);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
        /// <summary>
        /// Sends the notification for an action to every configured recipient. The actors are
        /// collected from the notification configuration as a comma-delimited list. Matching
        /// recipients are fetched and mailed in batches, one per run of rows sharing a language.
        /// Only the last batch's result is written to the notification log.
        /// </summary>
        private void EnviarNotificacion(string accion, int idPrepedimento)
        {
            string ConnectionString = ApplicationSettings.ConnectionString;

            try
            {
                LoginInfo login = getLoginInfo();
                // The action picks the configuration: "NoAutorizado" uses "Autorizar", "Exception"
                // uses "Modificar", and any other action is used as it is.
                DataTable configNotif = clsNotificaciones.ConsultarConfiguracionNotificaciones(ConnectionString, "PP", (accion == "NoAutorizado") ? "Autorizar" : ((accion == "Exception") ? "Modificar" : accion), int.Parse(Session["IdCompania"].ToString())).Tables[0];

                // The list starts and ends with commas so each code can be matched as ",CODE,".
                // Example: two non-personalized actors X and Y plus any personalized rows give
                // ",X,Y,PER,". "PER" is added only once.
                string destinatarios = ",";
                DataRow rowConfigNotif;
                foreach (var item in configNotif.Rows)
                {
                    rowConfigNotif = (DataRow)item;
                    if (!bool.Parse(rowConfigNotif["Personalizada"].ToString()))
                        destinatarios += rowConfigNotif["Actor"].ToString() + ",";
                    else
                        if (!destinatarios.Contains(",PER,"))
                            destinatarios += "PER,";
                }


                // When the list holds the "SCL" actor, the flag is passed to EnviarMail as the
                // read-confirmation option.
                bool flagMostrarSubCuenta = destinatarios.IndexOf(",SCL,") > -1;
                destinatarios.Replace("SCL,", string.Empty);

                // No configured rows leaves the list as ",", and the method ends before querying
                // recipients.
                if (destinatarios == ",")
                    return;

                DataTable dtDestinatarios = clsNotificaciones.ConsultarDestinatariosNotificacionPrepedimento(ConnectionString, idPrepedimento, destinatarios, User.Identity.Name, int.Parse(Session["IdCompania"].ToString())).Tables[0];

                string bccEmails = string.Empty;
                string idiomaNotificacion = string.Empty;
                String[] enviada = null;
                // Consecutive rows with the same IdiomaNotificacion are gathered into one
                // comma-separated address list. A change of language sends the pending list first.
                // Example: rows es, es, en give one mail with two addresses, then one mail to the
                // en address after the loop.
                foreach (var item in dtDestinatarios.Rows)
                {
                    rowConfigNotif = (DataRow)item;
                    if (rowConfigNotif["IdiomaNotificacion"].ToString() == idiomaNotificacion)
                    {
                        bccEmails += rowConfigNotif["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (bccEmails != string.Empty)
                        {
                            // Each call overwrites enviada, so only the result of the last mail
                            // sent is kept.
                            enviada = EnviarMail(idPrepedimento, bccEmails, idiomaNotificacion, flagMostrarSubCuenta, accion, login.Culture, login.Login, login.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                            bccEmails = string.Empty;
                        }
                        idiomaNotificacion = rowConfigNotif["IdiomaNotificacion"].ToString();
                        bccEmails += rowConfigNotif["Email"].ToString() + ",";
                    }
                }
                // Sends the final pending batch, which the loop itself never sends.
                if (bccEmails != string.Empty)
                {
                    enviada = EnviarMail(idPrepedimento, bccEmails, idiomaNotificacion, flagMostrarSubCuenta, accion, login.Culture, login.Login, login.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
                    bccEmails = string.Empty;
                }

                // Nothing is logged when no recipients were found. Otherwise the log gets the last
                // sender, subject and message together with the full recipient table.
                if (enviada != null)
                    clsNotificaciones.AplicarBitacoraNotificaciones(ConnectionString, "PP", idPrepedimento, User.Identity.Name, enviada[0], enviada[1], enviada[2], dtDestinatarios);
            }
            catch (SupplyTrackValidationException stvex)
            {
                BLL.ErrorLogBLL.InsertErrorLog(stvex, getLoginInfo());
                custError.ErrorMessage = getSupplyTrackErrorMessage(stvex.Message);
                custError.IsValid = false;            
            }
        }
        /// <summary>
        /// Sends one notification mail in one language and returns sender address, subject and
        /// message text, in that order. The record data becomes an XML document, three extra
        /// elements are appended, and the business layer renders it through the
        /// NotificacionPrepedimento.xslt template.
        /// </summary>
        private string[] EnviarMail(int idPrepedimento, string destinatarios, string idiomaNotificacion, bool confirmacionLectura, string accion, string culture, string login, int company, string site)
        {
            DataSet ds = clsNotificaciones.ConsultarDatosNotificacionPrepedimento(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idPrepedimento, User.Identity.Name, idiomaNotificacion);
            ds.EnforceConstraints = false;
            // The XML view is built over the DataSet, so the elements appended below are added to
            // the same data the template reads.
            XmlDataDocument xmlPedimento = new XmlDataDocument(ds);
            // The first "Table" element holds the record's main row. URLSitio, URLSitioEstilo and
            // AccionRealizada are all appended under it, and the first two both take the DirSitio
            // setting.
            XmlNode xnPrepedimento = xmlPedimento.SelectSingleNode("//Table");
            XmlElement xelURLSitio = xmlPedimento.CreateElement("URLSitio");
            xelURLSitio.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xnPrepedimento.AppendChild(xelURLSitio);

            XmlElement xelURLSitioEstilo = xmlPedimento.CreateElement("URLSitioEstilo");
            xelURLSitioEstilo.InnerText = ConfigurationSettings.AppSettings["DirSitio"];
            xnPrepedimento.AppendChild(xelURLSitioEstilo);

            xelURLSitio = xmlPedimento.CreateElement("AccionRealizada");
            xelURLSitio.InnerText = accion;
            xnPrepedimento.AppendChild(xelURLSitio);
            
          
            // The query must return at least one row; an empty first table throws when row 0 is
            // read.
            DataRow  dr = ds.Tables[0].Rows[0];
            string  strreferencia = "";
                    // A DBNull reference becomes "" through ToString, so it falls into the
                    // fallback text. Example: language "en-US" gives "(Without reference)"; any
                    // other language gives "(Sin referencia)".
                    if (dr["Referencia"]!=null && dr["Referencia"].ToString() != "") 
                    {
                        strreferencia = dr["Referencia"].ToString();	
                    }
                    else
                    {
                        if (idiomaNotificacion.StartsWith("en"))
                            strreferencia = "(Without reference)";
                        else
                            strreferencia = "(Sin referencia)";
                    }
	            string strSubject = LocRM.GetString("NotificacionPrepedimento") + " " + 	strreferencia;


                Settings setting = getSettingsObject();
                // The company's PreSubjectText and a space are put in front of the subject when
                // company settings exist. Example: prefix "P" and reference "R1" give "P
                // <localized title> R1".
                strSubject = strSubject.Insert(0, (setting != null ? setting.PreSubjectText + " " : string.Empty));

            // This business object is given a login that carries only the session's company id.
            GeneralContentBLL gcBLL = new GeneralContentBLL(new LoginInfo {IdCompany = Convert.ToInt32(Session["IdCompania"].ToString())});
            // The record's URG_Email field is the sender. The copy recipients come from
            // GetNotificationsCopyByEmail applied to the batch addresses.
            string message = gcBLL.EnviarNotificacion(dr["URG_Email"].ToString(), 
                                                      gcBLL.GetNotificationsCopyByEmail(destinatarios), 
                                                      strSubject,
                                                      xmlPedimento, 
                                                      Server.MapPath("../Recursos/Plantillas/NotificacionPrepedimento.xslt"), 
                                                      idiomaNotificacion, 
                                                      ConfigurationSettings.AppSettings["SMTPServer"], 
                                                      confirmacionLectura, 
                                                      culture, 
                                                      login,
                                                      company,
                                                      site);

            // Send errors are shown on custError and nothing is thrown. The result array is still
            // returned, so the caller logs the attempt anyway.
            if (gcBLL.MessageExeption != string.Empty)
            {
                if (gcBLL.CorreosExeption == string.Empty)
                    custError.ErrorMessage = gcBLL.MessageExeption;
                else
                    custError.ErrorMessage = gcBLL.MessageExeption + gcBLL.CorreosExeption;
                custError.IsValid = false;    
            }
            String[] enviada = {dr["URG_Email"].ToString(),strSubject,message};	
			return enviada;

         }
        /// <summary>
        /// Reads the settings filtered by the current company id and returns the first match, or
        /// null when there is none.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settings;
            IList<Settings> lstSettings = new List<Settings>();

            settings = new Settings();
            settings.IdCompany = getLoginInfo().IdCompany;

            lstSettings = settingsBLL.Select(settings);

            return lstSettings.Count > 0 ? lstSettings[0] : null;
        }

        /// <summary>
        /// Deletes the current record unless it is tied to a discharge or to a shipment whose ITN
        /// was sent. Either case shows a browser alert and returns with nothing changed. The status
        /// data is captured and the "Cancelar" notification sent before deletion, while the record
        /// can still be read. The deleted status is reported to the broker last, from the captured
        /// data.
        /// </summary>
        private void EliminarPrepedimento()
        {
            int idPrepedimento = -1;
            LoginInfo litTemp = getLoginInfo();
            try
            {
                // This parse sits outside the validation catch, so a non-numeric id raises a
                // FormatException to the caller.
                idPrepedimento = int.Parse(this.ViewState["IdPrepedimento"].ToString());
                
                // Validation to verify if pedimento is not related to Discharge
                PedimentoBLL bllPedimento = new PedimentoBLL(getLoginInfo());
                if (bllPedimento.RelatedToDischarge(idPrepedimento, null, null, null, null))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PedimentoRelatedToDischarge", "alert('" + Resources.SupplyTrack.PedimentoRelatedToDischarge + "');", true);
                    return;
                }
                // Validation to verify if pedimento is not related to Shipment with ITN sent
                ITNProcessBLL cargoLinkBLL = new ITNProcessBLL(getLoginInfo());
                if (cargoLinkBLL.IsPedimentoRelatedToAShipmentWithITN(idPrepedimento))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "ITNRelated", "alert('" + Resources.SupplyTrack.PedimentoShipmentSent + "');", true);
                    return;
                }


                // Captured before the delete because the broker notice at the end needs it after
                // the record is gone.
                ResultObjects pedimentoStatusData = bllPedimento.PedimentoStatusData(idPrepedimento);



                EnviarNotificacion("Cancelar", idPrepedimento);
                bllPedimento.EliminarPrepedimento(idPrepedimento);
                string script = string.Empty;
                if (Request.QueryString["GLOSA"] != null)
                {
                    script = "opener.__doPostBack('Reload','');";
                }
                if (Request.QueryString["FromGLOSA"] != null)
                {
                    script = "opener.__doPostBack('Reload','');";
                }
                // The registered script sends the browser to the list page with the success
                // message in the query string.
                script = "location.href='ConsultarPrepedimentos.aspx?Mensaje=" + Resources.SupplyTrack.Import_Export_SuccesfullyDeleted + "'";
                ScriptManager.RegisterStartupScript(udpBotones, this.GetType(), "header2", script + ";", true);

                // The broker call runs on the server during the same request; the redirect only
                // takes effect when the response reaches the browser.
                bllPedimento.SendPedimentoStatusDeletedToCustomBrokerCall(pedimentoStatusData, idPrepedimento, WSSendStatusPedimentoToCustomBroker);
            }
            catch (SupplyTrackValidationException ex)
            {
                // The validation message is also put in hdnXMLResultSIS as well as on custError.
                hdnXMLResultSIS.Value = ex.Message;
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }

        }

        /// <summary>
        /// Shows the extraction-date label and table only when HaveDateExtraction is true, and
        /// hides them otherwise.
        /// </summary>
        private void SwitchFields()
        {
            if (HaveDateExtraction)
            {
                lblDateExtraction.Visible = true;
                tblDateExtraction.Visible = true;
            }
            else
            {
                lblDateExtraction.Visible = false;
                tblDateExtraction.Visible = false;
            }
        }
        /// <summary>
        /// Evento Disparado para el combo de Claves de Pedimentos
        /// </summary>
        protected void cmbClavesPedimentos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Regimes are reloaded and the due date is recalculated before the lookup scripts are
            // rebuilt. A real key value, not "-1", is required for the scripts.
            try
            {
                ConsultarRegimenes();
                CalcularFechaVencimiento();
                if (cmbClavesPedimentos.SelectedValue != "-1")
                {
                    //Cadena para el request a los traficos y facturas
                    int IdPaisOperacion = int.MinValue;

                    // Missing ViewState values stay int.MinValue and are sent in the query string
                    // as "-2147483648".
                    if (this.ViewState["IdPaisOperacion"]!=null)
                        IdPaisOperacion = int.Parse(this.ViewState["IdPaisOperacion"].ToString());

                    int IdTipoOperacion = int.MinValue;
                    if (this.ViewState["IdTipoOperacion"] != null)
                    {
                        IdTipoOperacion = int.Parse(this.ViewState["IdTipoOperacion"].ToString());
                    }
                        
                    // Example result:
                    // "&IdTipoOperacion=1&IdPaisOperacion=2&IdUbicacionPedimento=5&Code=A1&MultiLocation=False&IdPrepedimento=9".
                    string queryStringData = "&IdTipoOperacion=" + IdTipoOperacion
                                             + "&IdPaisOperacion=" + IdPaisOperacion
                                             + "&IdUbicacionPedimento=" + cmbUbicacionPedimento.SelectedValue;
                    //Se le agrega tambien la clave de pedimento
                    queryStringData += "&Code=" + this.cmbClavesPedimentos.Items[cmbClavesPedimentos.SelectedIndex].ToString();
                    queryStringData += "&MultiLocation=" + chkMultiLocation.Checked.ToString();
                    queryStringData += "&IdPrepedimento=" + IdPrepedimento;
                    //Se le agrega la opción para cuando se busque Tráfico y/o factura
                    btnNumeroTrafico.Attributes.Add("onclick", "javascript:var w =window.open('ConsultarTraficosSinPrepedimento.aspx?IdUbicacion=' + Prepedimento.txtIdUbicacionMerc.value + '&Funcion=DesplegarDetalleXTrafico&Trafico=' + Prepedimento.txtNumeroTrafico.value+'" + queryStringData + "',null,'width=400,height=250,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
                    // Both popups read the location, traffic and invoice values from the page
                    // controls when clicked. The invoice popup opens only when the 'GoodsLocation'
                    // validation group passes on the client.
                    btnFactura.Attributes.Add("onclick", "javascript:if(Page_ClientValidate('GoodsLocation')){var w = window.open('ConsultarFacturasSinPrepedimento.aspx?IdUbicacion=' + $('#"+txtIdUbicacionMerc.ClientID+"').val() + '&Funcion=DesplegarDetalleXFactura&Trafico=' + $('#"+txtNumeroShipmentTrafico.ClientID+"').val() + '&Factura=' + $('#"+txtNumeroFactura.ClientID+"').val()+'" + queryStringData + "',null,'width=400,height=250,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');}");

                }
                // The date-extraction fields are switched even when no key is selected.
                SwitchFields();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
        /// <summary>
        /// Consulta los regimenes relacionados con la clave de pedimento y el tipo de operación seleccioando IdCatalogo Tipo_Operacion
        /// </summary>
        private void ConsultarRegimenes()
        {
            
            // With no key selected ("-1"), the regime combo is cleared and its button disabled.
            // Otherwise regimes are loaded for the key, the operation type in ViewState and the
            // session culture.
            if (cmbClavesPedimentos.SelectedValue != "-1")
            {

                DataTable dtRegimenes = clsPrepedimento.ConsultarRegimenesXClavePedimento(ApplicationSettings.ConnectionString,
                                                                                          Int32.Parse(cmbClavesPedimentos.SelectedValue),
                                                                                          this.ViewState["IdTipoOperacion"].ToString().Trim(),
                                                                                          Session["culture"].ToString()).Tables[0];
                if (dtRegimenes.Rows.Count == 0)
                {
                    FillObjects.LimpiarCombo(cmbRegimenes);
                }
                else
                {
                    FillObjects.LlenarCombo(cmbRegimenes, dtRegimenes, "Clave", "IdCatalogo", true);
                    // When the filled combo has exactly two entries, the second is selected
                    // automatically.
                    if (cmbRegimenes.Items.Count == 2)
                    cmbRegimenes.SelectedIndex = 1;
                }

                btnRegimen.Disabled = false;
            }
            else
            {
                FillObjects.LimpiarCombo(cmbRegimenes);
                btnRegimen.Disabled = true;
            }
        }
        /// <summary>
        /// Consulta los Patentes del Agente Aduanal, se selecciona el Agente Aduanal mediante la entidad
        /// seleccionada de Despacho a
        /// </summary>
        private void ConsultarPatentes()
        {
            try
            {
                // An empty entity id clears both the patent and customs-office combos. A
                // non-numeric id makes int.Parse throw a FormatException, which the validation
                // catch does not handle.
                if (txtIdEntidadDespacho.Value.Trim() != "")
                {
                    DataTable dtPatentes = clsEntidad.ConsultarPatentesXEntidad(ApplicationSettings.ConnectionString,
                                                                                new int?(int.Parse(txtIdEntidadDespacho.Value.Trim())),
                                                                                true,
                                                                                Session["culture"].ToString()).Tables[0];
                    FillObjects.LlenarCombo(cmbPatentes, dtPatentes, "DisplayPatente", "IdPatente", true);
                }
                else
                {
                    FillObjects.LimpiarCombo(cmbPatentes);
                    FillObjects.LimpiarCombo(cmbAduanas);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }
    }
}
