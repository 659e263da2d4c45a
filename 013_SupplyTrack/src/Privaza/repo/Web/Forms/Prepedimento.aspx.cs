/*
 * Handles postback events for the record held in IdPrepedimento: building the payment requisition,
 * desist and signature-deletion files, checking for a payment response, switching per-row
 * validators, saving remittance comments and setting up the page for consolidated virtual records.
 * Most handlers create a BLL from the current login info and call it. They then either update the
 * page's controls or bind error strings to errorMessages and show placeError. The prevalidator
 * helpers share the txtPVDCDDesist and txtPrevCod boxes: the Get handlers fill an empty box from
 * the stored value, and the generate handlers save a non-empty box before building the file.
 */
using SupplyTrack.Tools;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DataAccess;
using System.Web.Configuration;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using Newtonsoft.Json;
using System.Net;
using System.IO.Compression;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        /// <summary>
        /// Builds the payment requisition file for the chosen bank account, stores that account on
        /// the record and refreshes the page. When no errors come back, it attaches the file, swaps
        /// the buttons and opens the attachment popup.
        /// </summary>
        protected void btnGeneratePaymentRequsition_Click(object sender, EventArgs e)
        {
            PedimentoBLL BLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
            int idPrepedimento = IdPrepedimento;
            SettingsBLL objSettings = new SettingsBLL(getLoginInfo());
            // This runs before the try block, so a failure reading or parsing
            // Session["IdCompania"] leaves the handler without reaching any of the catch blocks
            // below.
            bool showPR = objSettings.SelectShowPaymentRequisition(int.Parse(Session["IdCompania"].ToString()));
            try
            {
                string fileContent = string.Empty;
                string filePath = string.Empty;
                string documentType = "PaymentRequisition";
                List<string> errors = new List<string>();
                // The bank account drop-down value must be an integer; otherwise Convert.ToInt32
                // throws FormatException, and the general catch shows its message in LabelMessage.
                int CtaBanActive = Convert.ToInt32(ddlCuentasBancarias.SelectedValue.ToString());
                // The BLL adds validation messages to errors and returns the file text and path
                // through the out parameters; an empty list means success.
                BLL.UpdateFilePaymentRequisition(idPrepedimento,CtaBanActive, out fileContent,out filePath, errors);
                Pedimento pedimento = new Pedimento();
                pedimento.IdPrepedimento = idPrepedimento;
                pedimento.IdCuentaBancaria = CtaBanActive;
                // The bank account is saved and ConsultarPrepedimento is called before the error
                // check, so both happen whether or not file generation reported errors.
                BLL.UpdateCuentaBancariaPedimento(pedimento);
                ConsultarPrepedimento();
                if (errors.Count == 0)
                {
                    BLL.AttachFileToPedimento(idPrepedimento, filePath, fileContent, "text/plain", documentType);
                    btnGeneratePaymentRequsition.Visible = false;
                    // btnPaymentRequsition is only made visible when the company setting read
                    // above is true; otherwise its visibility is left as it was.
                    if (showPR)
                    {
                        btnPaymentRequsition.Visible = true;
                    }
                    // The popup id comes from the txtIdPrepedimento hidden field rather than the
                    // IdPrepedimento property. The desist and signature handlers register their
                    // scripts under the same key.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenFilesSAAIM3", "window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=GALDARIO&Id=" + txtIdPrepedimento.Value + "', null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                }
                else
                {
                    errorMessages.DataSource = errors;
                    errorMessages.DataBind();
                    placeError.Visible = true;
                }
            }
            catch (System.Net.WebException webEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(webEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException stEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(stEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
            catch (Exception ex)
            {
                LabelMessage.Text = ex.Message;
                placeError.Visible = true;
            }
        }


        /// <summary>
        /// A true result from ConsultarRespuestaPago marks the record as paid. The handler then
        /// locks the payment and exchange-rate controls and fills the bank payment labels from a
        /// fresh Select. A false result lists the errors the BLL collected.
        /// </summary>
        protected void btnPaymentResponse_Click(object sender, EventArgs e)
        {
            int idPrepedimento = IdPrepedimento;
            PedimentoBLL bll = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
            List<string> errors = new List<string>();
            try
            {
                if (bll.ConsultarRespuestaPago(idPrepedimento, errors))
                {
                    btnPaymentResponse.Enabled = false;
                    // btnPaymentRequsition is an HTML control and is turned off through Disabled,
                    // while btnPaymentResponse is a web control and uses Enabled.
                    btnPaymentRequsition.Disabled = true;
                    lblEstatus.Text = LocRM.GetString("Pagado");
                    txtTipoCambio.Enabled = false;
                    Pedimento pedimento = bll.Select(idPrepedimento);

                    if (pedimento != null)
                    {
                        lblOperacion.Text = pedimento.Operacion;
                        // The shift is wrapped as "T.<turno>.", so a Turno of 2 shows "T.2.".
                        lblTurno.Text = "T." + pedimento.Turno + ".";
                        lblElectron.Text = pedimento.Electronico;
                        // The date order follows the login culture: month first for en-US and day
                        // first for any other culture. A null FechaPagoBanco becomes
                        // DateTime.MinValue through GetValueOrDefault, in both the date and time
                        // labels.
                        lblFechaPBanco.Text = (LoginInfo.CurrentLoginInfo.Culture == "en-US" ? pedimento.FechaPagoBanco.GetValueOrDefault().ToString("MM/dd/yyyy") : pedimento.FechaPagoBanco.GetValueOrDefault().ToString("dd/MM/yyyy"));
                        lblHoraPBanco.Text = pedimento.FechaPagoBanco.GetValueOrDefault().ToString("HH:mm:ss");
                        lblCaja.Text = pedimento.Caja.ToString();
                    }
                }
                else
                {
                    errorMessages.DataSource = errors;
                    errorMessages.DataBind();
                    placeError.Visible = true;
                }
            }
            catch (System.Net.WebException webEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(webEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException stEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(stEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
        }

        /// <summary>
        /// Returns true only when the user holds the role and the record has partidas. The partidas
        /// lookup uses the class-level objPedimentoBLL and is skipped entirely when the role check
        /// fails.
        /// </summary>
        public bool ShowHideIEFull()
        {
            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            bool result = false;
            if (securityBLL.IsInRole("1341"))//Operacion IEFull
            {
                if (objPedimentoBLL.HasPartidas(IdPrepedimento))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the desist prevalidator box from the stored code only when the box is empty, so
        /// typed text is kept. Any exception is swallowed and the box stays as it was.
        /// </summary>
        protected void GetPrevalidatorCode(object sender, EventArgs e)
        {
            try
            {
                if (txtPVDCDDesist != null)
                {
                    if (txtPVDCDDesist.Text == "")
                    {
                        txtPVDCDDesist.Text = GetPrevalidatorCodeInPedimento();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same as the desist version, but for txtPrevCod, which the signature-deletion handler
        /// reads.
        /// </summary>
        protected void GetPrevalidatorCodeF(object sender, EventArgs e)
        {
            try
            {
                if (txtPrevCod != null)
                {
                    if (txtPrevCod.Text == "")
                    {
                        txtPrevCod.Text = GetPrevalidatorCodeInPedimento();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends a Pedimento that carries only IdPrepedimento and replaces it with the object the
        /// BLL returns, then reads PrevalidatorCode from that result.
        /// </summary>
        protected string GetPrevalidatorCodeInPedimento()
        {
            PedimentoBLL bllPedimento = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
            Pedimento pedimento = new Pedimento();
            pedimento.IdPrepedimento = IdPrepedimento;
            pedimento = bllPedimento.GetPrevalidatorCode(pedimento);
            return pedimento.PrevalidatorCode;
        }

        /// <summary>
        /// Saves the code through objPedimentoBLL and then copies it into both prevalidator boxes,
        /// so the desist and signature inputs show the same value afterwards.
        /// </summary>
        protected void UpdatePrevalidatorCodeInPedimento(string prevalidador)
        {
            Pedimento pedimento = new Pedimento();
            pedimento.IdPrepedimento = IdPrepedimento;
            pedimento.PrevalidatorCode = prevalidador;
            objPedimentoBLL.UpdatePrevalidatorCode(pedimento);
            if (txtPVDCDDesist != null)
            {
                txtPVDCDDesist.Text = prevalidador;
            }
            if (txtPrevCod != null)
            {
                txtPrevCod.Text = prevalidador;
            }
        }

        /// <summary>
        /// Saves any typed prevalidator code before UploadFileSAAIM3 runs. It then attaches the
        /// generated file as "SAAIM3Desist", opens the attachment popup and writes a
        /// "GenerarDesist" action log entry.
        /// </summary>
        protected void GenerateDesist_Click(object sender, EventArgs e)
        {

            try
            {
                string fileContent = string.Empty;
                string filePath = string.Empty;
                string documentType = "SAAIM3Desist";
                PedimentoBLL bll = new PedimentoBLL(LoginInfo.CurrentLoginInfo);

         
                if (txtPVDCDDesist != null && txtPVDCDDesist.Text!="")
                {
                    string prevalidador = txtPVDCDDesist.Text;
                    UpdatePrevalidatorCodeInPedimento(prevalidador);

                }

                // The string argument is "3" here and "2" in both signature handlers; the content
                // and path returned through the out parameters go straight to
                // AttachFileToPedimento.
                UploadFileSAAIM3(IdPrepedimento, out fileContent, out filePath, "3", 0);
                bll.AttachFileToPedimento(IdPrepedimento, filePath, fileContent, "text/plain", documentType);

                ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenFilesSAAIM3", "window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=GALDARIO&Id=" + txtIdPrepedimento.Value + "', null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                // The action log is written only after the attach and the script registration
                // succeed; an earlier exception jumps to the catch blocks and skips it.
                MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(ApplicationSettings.ConnectionString, 1, "GenerarDesist", IdPrepedimento);
            }
            catch (System.Net.WebException webEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(webEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException stEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(stEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
        }

        /// <summary>
        /// Follows the same steps as the desist handler, but reads txtPrevCod, passes "2", attaches
        /// under "SAAIM3DeleteSignature" and writes no action log.
        /// </summary>
        protected void GenerateDeleteSignature_Click(object sender, EventArgs e)
        {
            try
            {
                string fileContent = string.Empty;
                string filePath = string.Empty;
                string documentType = "SAAIM3DeleteSignature";
                PedimentoBLL bll = new PedimentoBLL(LoginInfo.CurrentLoginInfo);


                if (txtPrevCod != null && txtPrevCod.Text != "")
                {
                    string prevalidador = txtPrevCod.Text;
                    UpdatePrevalidatorCodeInPedimento(prevalidador);
                }

                UploadFileSAAIM3(IdPrepedimento, out fileContent, out filePath, "2", 0);
                bll.AttachFileToPedimento(IdPrepedimento, filePath, fileContent, "text/plain", documentType);

                ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenFilesSAAIM3", "window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=GALDARIO&Id=" + txtIdPrepedimento.Value + "', null, 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (System.Net.WebException webEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(webEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException stEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(stEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
        }

        /// <summary>
        /// Builds the signature-deletion file without saving a prevalidator code, sends it through
        /// UploadFileToFTPSAAIM3 and then attaches it. UploadResponseFromValidadorPedimento runs
        /// last. If the upload throws WebException, nothing is attached and the error panel is
        /// shown.
        /// </summary>
        protected void btnConfirmSignatureDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string fileContent = string.Empty;
                string filePath = string.Empty;
                string documentType = "SAAIM3DeleteSignature";
                PedimentoBLL bll = new PedimentoBLL(LoginInfo.CurrentLoginInfo);

                UploadFileSAAIM3(IdPrepedimento, out fileContent, out filePath, "2", 0);

                UploadFileToFTPSAAIM3(IdPrepedimento, fileContent, filePath);
                bll.AttachFileToPedimento(IdPrepedimento, filePath, fileContent, "text/plain", documentType);


                UploadResponseFromValidadorPedimento(IdPrepedimento);
            }
            catch (System.Net.WebException webEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(webEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException stEx)
            {
                errorMessages.DataSource = getSupplyTrackErrorMessage(stEx.Message);
                errorMessages.DataBind();
                placeError.Visible = true;
            }
        }

        //Datagrid Partidas CheckBox CheckChanged
        protected void chkDetalleFactura_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox's NamingContainer is its DataGridItem, so each FindControl below
            // searches only that row's controls.
            DataGridItem row = (DataGridItem)((Control)sender).NamingContainer;
            CheckBox chkDetalleFactura = (CheckBox)row.FindControl("chkDetalleFactura");
            BaseValidator compUMT = (BaseValidator)row.FindControl("compUMT");
            BaseValidator reqCantidadUMT = (BaseValidator)row.FindControl("reqCantidadUMT");
            BaseValidator compMetodoValoracion = (BaseValidator)row.FindControl("compMetodoValoracion");
            RequiredFieldValidator reqFraccion = (RequiredFieldValidator)row.FindControl("reqFraccion");
            RequiredFieldValidator reqCantidadUMC = (RequiredFieldValidator)row.FindControl("reqCantidadUMC");
            // The VINO validator is looked up by the control id "Requiredfieldvalidator1". Like
            // the other lookups, a missing id gives null and the Enabled assignment below then
            // throws.
            RequiredFieldValidator reqVINO = (RequiredFieldValidator)row.FindControl("Requiredfieldvalidator1");

            // All six validators follow the checkbox: a checked row is validated on postback, and
            // an unchecked row's fields are not.
            if (chkDetalleFactura.Checked)
            {
                compUMT.Enabled = true;
                reqCantidadUMT.Enabled = true;
                reqFraccion.Enabled = true;
                reqVINO.Enabled = true;//Agregando VINO, ID04
                reqCantidadUMC.Enabled = true;
                compMetodoValoracion.Enabled = true;
            }
            else
            {
                compUMT.Enabled = false;
                reqCantidadUMT.Enabled = false;
                reqFraccion.Enabled = false;
                reqVINO.Enabled = false;//Agregando VINO, ID04
                reqCantidadUMC.Enabled = false;
                compMetodoValoracion.Enabled = false;
            }
        }

        /// <summary>
        /// Does nothing unless the hidden field holds an integer. Otherwise it loads the remesa,
        /// replaces its Comments with the text box value, saves it, clears lblMjeError and rebinds
        /// both remesa grids for the remesa's own IdPrepedimento.
        /// </summary>
        protected void btnAplyRemesaComment_Click(object sender, EventArgs e)
        {
            RemesaBLL objRemesaBLL = new RemesaBLL(getLoginInfo());
            int idRemesa;
            if (int.TryParse(hdnIdRemesaComment.Value, out idRemesa))
            {
                Remesa remesa = objRemesaBLL.Select(idRemesa);
                remesa.Comments = txtCommentRemesa.Text;
                objRemesaBLL.Update(remesa);
                lblMjeError.Text = string.Empty;
                this.CargaGrdRemesas(remesa.IdPrepedimento);
                this.CargaGrdRemesasDetail(remesa.IdPrepedimento);
            }
        }

        /// <summary>
        /// Only a consolidated record changes the page. Clave keys are looked up by the real clave
        /// id and the first character of TipoOperacion's string form, so 1 gives '1' and 12 also
        /// gives '1'.
        /// </summary>
        private void ConfiguratePedimentoForVirtualOperation(int IdPrepedimento)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            Pedimento pedimento = new Pedimento();
            // This local objPedimentoBLL hides the class-level field of the same name that the
            // other methods use.
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(objLoginInfo);
            IList<ClavePedimento> objClavePedimentoList = new List<ClavePedimento>();

            pedimento = objPedimentoBLL.Select(IdPrepedimento);
            if (pedimento != null && pedimento.Consolidated)
            {
                objClavePedimentoList = objPedimentoBLL.SelectClavesPedimento(new ClavePedimento {
                    IdClave = pedimento.IdClavePedimentoReal,
                    TipoOperacion = pedimento.TipoOperacion.ToString().ToCharArray(0, 1)[0]
                });
                // Both branches need exactly one matching clave marked Virtual. With an electronic
                // acknowledgment, partidas are enabled, remesas are disabled and the partner
                // number is shown. Without one, the partner number is shown and made editable.
                if (objClavePedimentoList.Count == 1 && objClavePedimentoList[0].Virtual && !string.IsNullOrEmpty(pedimento.ElectronicAcknowledge))
                {
                    this.EnableDisableDivPartidas(true);
                    this.EnableDisableDivRemesas(false);
                    this.lblPartnerPedimentoNumber.Visible = true;
                    this.txtPartnerPedimentoNumber.Visible = true;
                }
                else if (objClavePedimentoList.Count == 1 && objClavePedimentoList[0].Virtual && string.IsNullOrEmpty(pedimento.ElectronicAcknowledge))
                {
                    this.lblPartnerPedimentoNumber.Visible = true;
                    txtPartnerPedimentoNumber.Visible = true;
                    txtPartnerPedimentoNumber.Enabled = true;
                }
                // The label text is set for every consolidated record, even when neither branch
                // above made it visible: TipoOperacion 1 picks the import text and any other value
                // picks the export text.
                if (pedimento.TipoOperacion == 1)
                {
                    this.lblPartnerPedimentoNumber.Text = Resources.SupplyTrack.PartnerPedimentoNumberImp;
                }
                else
                {
                    this.lblPartnerPedimentoNumber.Text = Resources.SupplyTrack.PartnerPedimentoNumberExp;
                }
            }
        }
    }
}
