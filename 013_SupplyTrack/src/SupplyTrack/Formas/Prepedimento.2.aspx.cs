using System;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using Microsoft.ApplicationBlocks.Data;
using obout_ASPTreeView_2_NET;
using WebControlsEx;
using SupplyTrack.Objects.Others;
using Resources;
using System.Text;
using System.Web.UI;
using SupplyTrack.BLL;
using SupplyTrack.Integracion;
using System.Web;
using Brimelor.SupplyTrackDocumentGen.Generator;
using System.Web.Services;
using System.ServiceModel;
using Ionic.Zip;
using Microsoft.Web.GeneratedImage;
using System.Drawing.Text;
using System.Drawing;
using Newtonsoft.Json;
#if false // a namespace no file declares (SupplyTrack.Pedimento); nothing in this file uses it
using SupplyTrack.Pedimento;
#endif

#region Alias
using Generic = SupplyTrack.Objects.Generic;
#if false // aliases of types no file declares; nothing in this file uses them
using OrdenCompraLocal = SupplyTrack.Objects.OrdenCompraLocal;
using OrdenCompraExterior = SupplyTrack.Objects.OrdenCompraExterior;
using OrdenCompraCusLoad = SupplyTrack.Objects.OrdenCompraCusLoad;
#endif
using OrdenVenta = SupplyTrack.Objects.OrdenVenta;
#if false // alias of a type no file declares; nothing in this file uses it
using Documento = SupplyTrack.Objects.Documento;
#endif
#endregion

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {

         #region Consultar

        private void ConsultarPrepedimento()
        {

            string strConecction=ApplicationSettings.ConnectionString;
          
            DataSet dsPrepedimento = clsPrepedimento.ConsultarPrepedimento(strConecction, IdPrepedimento, Session["culture"].ToString());
            PedimentoBLL PedimentoBLL = new PedimentoBLL(getLoginInfo());
            Objects.Pedimento pedimento = PedimentoBLL.Select(IdPrepedimento);
            SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());
            tbxElectronicAcknowledgePedComplete.Text = pedimento.ElectronicAcknowledgePedComplete;
            this.ViewState["IdTipoOperacion"] = dsPrepedimento.Tables[0].Rows[0]["TipoOperacion"].ToString().Trim();
            ConfiguracionImpoExpo();
            txtIdPrepedimento.Value = IdPrepedimento.ToString();
            Authorized = bool.Parse(dsPrepedimento.Tables[0].Rows[0]["Autorizado"].ToString());
            RelatedToSCM = bool.Parse(dsPrepedimento.Tables[0].Rows[0]["RelatedToSCM"].ToString());

            if (string.IsNullOrEmpty(dsPrepedimento.Tables[0].Rows[0]["MultiUbicacion"].ToString()))
            {
                chkMultiLocation.Checked = false;
            }
            else
            {
                chkMultiLocation.Checked = bool.Parse(dsPrepedimento.Tables[0].Rows[0]["MultiUbicacion"].ToString());

            }

            HabilitarBotones();
          
            DataTable dtDatos;

            dtDatos = dsPrepedimento.Tables[0];
            DataTable dtTasasCont;
            dtTasasCont = dsPrepedimento.Tables[1];
            DataTable dtDatosTotales;
            dtDatosTotales = dsPrepedimento.Tables[2];
            if (dtDatos.Rows.Count == 0)
            {
                custError.ErrorMessage = LocRM.GetString("PrepedimentoNoEx");
                custError.IsValid = false;
            }
                             
            else
                 {

                    lblConsolidado.Text = dtDatos.Rows[0]["Consolidated"].ToString().Equals("True") ? Resources.SupplyTrack.Consolidado : Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Consolidado;
                    hdConsolidado.Value = dtDatos.Rows[0]["Consolidated"].ToString();
                    if (Request.QueryString["IdPedimentoRectificar"] != null)
                    {
                        lblConsolidado.Text = Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Consolidado;
                        hdConsolidado.Value = "0";
                    }
                    txtReferencia.Text = dtDatos.Rows[0]["Referencia"].ToString();
                    PedimentoCerrado = dtDatos.Rows[0]["Cerrado"].ToString();
                    StatusCBS = dtDatos.Rows[0]["StatusCBS"].ToString();
                    if (dtDatos.Rows[0]["Rectificado"].ToString() == "False" && dtDatos.Rows[0]["Rectificacion"].ToString() == "False")
                    {
                        btnRectificacion.Disabled = true;
                    }
                    if (dtDatos.Rows[0]["Rectificacion"].ToString() == "True")
                    {
                        trMotivoRectificacion.Visible = true;
                        btnAplicarRectificacion.Visible = true;
                        btnViewTaxesDifferences.Visible = true;
                    }
                    else
                    {
                        trMotivoRectificacion.Visible = false;
                        btnAplicarRectificacion.Visible = false;
                    }
                    if (dtDatos.Rows[0]["Rectificado"].ToString() == "True")
                    {
                        tblDatosRectificacion.Visible = true;
                        lnkRectificadoPor.NavigateUrl = "Prepedimento.aspx?IdPrepedimento=" + dtDatos.Rows[0]["IdPedimentoRectificacion"].ToString() + "&IdTipoOperacion=" + pedimento.TipoOperacion.ToString();
                        lnkRectificadoPor.Text = dtDatos.Rows[0]["PedimentoRectificacion"].ToString();
                        lnkPedimentoActual.NavigateUrl = "Prepedimento.aspx?IdPrepedimento=" + dtDatos.Rows[0]["IdPedimentoActual"].ToString() + "&IdTipoOperacion=" + pedimento.TipoOperacion.ToString();
                        lnkPedimentoActual.Text = dtDatos.Rows[0]["PedimentoActual"].ToString();
                    }
                    else
                    {
                        tblDatosRectificacion.Visible = false;
                    }

                    tblGrdHistorialRectification.Visible = dsPrepedimento.Tables[7].Rows.Count > 0;
                    grdHistorialRectificacion.DataSource = dsPrepedimento.Tables[7];
                    grdHistorialRectificacion.DataBind();

                    DataTable dtFormasPago;
                    dtFormasPago = dsPrepedimento.Tables[8];

                    float ingresoEfectivo = 0, ingresoOtros = 0;
                    object objEfectivo, objOtros;

                    objEfectivo = dtFormasPago.Compute("SUM(Importe)", "FormaPago = 0 and Clave <> 'DFC'");
                    objOtros = dtFormasPago.Compute("SUM(Importe)", "FormaPago <> 0 and Clave <> 'DFC'");

                    if (objEfectivo.ToString() != string.Empty) ingresoEfectivo = float.Parse(objEfectivo.ToString());
                    if (objOtros.ToString() != string.Empty) ingresoOtros = float.Parse(objOtros.ToString());

                    dtFormasPago.Rows.Add(new object[] { LocRM.GetString("Efectivo"), null, ingresoEfectivo });
                    dtFormasPago.Rows.Add(new object[] { LocRM.GetString("Otros"), null, ingresoOtros });
                    dtFormasPago.Rows.Add(new object[] { "<b><font color='#006699'>" + LocRM.GetString("Total") + "</font><b>", null, ingresoEfectivo + ingresoOtros });

                    tblGrdDiferencias.Visible = dtFormasPago.Rows.Count > 0;
                    grdDiferencias.DataSource = dtFormasPago;
                    grdDiferencias.DataBind();
                    int size = grdDiferencias.Items.Count;
                    grdDiferencias.Items[size - 3].Cells[0].ColumnSpan = 2;
                    grdDiferencias.Items[size - 3].Cells[1].Visible = false;
                    grdDiferencias.Items[size - 2].Cells[0].ColumnSpan = 2;
                    grdDiferencias.Items[size - 2].Cells[1].Visible = false;
                    grdDiferencias.Items[size - 1].Cells[0].ColumnSpan = 2;
                    grdDiferencias.Items[size - 1].Cells[1].Visible = false;

                    txtMotivoRectificacion.Text = dtDatos.Rows[0]["MotivoRectificacion"].ToString();
                txtMotivoRectificacion.Enabled = true;
                btnAplicarRectificacion.Enabled = true;

                txtIdImpoExpo.Value = dtDatos.Rows[0]["IdEntidadOperacion"].ToString();
                DesplegarImpoExpo(false);

                txtIdEntidadDespacho.Value = dtDatos.Rows[0]["IdEntidadDespacho"].ToString();
                if (Request.QueryString["IdPrepedimento"] == null)
                    DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                else
                {
                    if (Request.QueryString["IdPedimentoRectificar"] == null)
                    {
                        DesplegarDatosEntidadAplicarCongelados(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                    }
                    else
                    {
                        if (Session["Tipo"].ToString() == "A")
                        {
                            txtIdEntidadDespacho.Value = Session["IdEntidad"].ToString();
                            DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                        }
                    }
                }

                txtIdUbicacionMerc.Value = dtDatos.Rows[0]["IdUbicacion"].ToString();
                if (txtIdUbicacionMerc.Value.Trim() != "")
                {
                    if (Request.QueryString["IdPrepedimento"] != null)
                        DesplegarDatosUbicacionAplicarCongelados(lblDatosUbicacion, int.Parse(txtIdUbicacionMerc.Value), 2);
                    else
                        DesplegarDatosUbicacion(lblDatosUbicacion, int.Parse(txtIdUbicacionMerc.Value));

                }
                int idEntidadOperacion;
                idEntidadOperacion = int.Parse(dtDatos.Rows[0]["IdEntidadOperacion"].ToString());

                bool flgMulti;
                if (string.IsNullOrEmpty(dsPrepedimento.Tables[0].Rows[0]["MultiUbicacion"].ToString()))
                {
                    flgMulti = false;
                }
                else
                {
                    flgMulti = bool.Parse(dsPrepedimento.Tables[0].Rows[0]["MultiUbicacion"].ToString());

                }

                bool valid = PedimentoBLL.ValidOperationEntity(IdPrepedimento, idEntidadOperacion, flgMulti);
                if (!valid)
                {
                    trMsgeErrorGLOSA.Visible = true;
                    btnAgregarDetalle.Enabled = false;
                    btnAplicarPartida.Enabled = false;
                    btnCreatePartidas.Enabled = false;
                    btnLigarFacturas.Enabled = false;
                }


                txtNumero.Text = dtDatos.Rows[0]["NumeroPedimento"].ToString();

                if (dtDatos.Rows[0]["IdClavePedimento"].ToString().Trim() != "") SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(cmbClavesPedimentos, dtDatos.Rows[0]["IdClavePedimento"].ToString());
                if (Request.QueryString["IdPedimentoRectificar"] != null && Request.QueryString["IdPedimentoRectificar"] != string.Empty && cmbClavesPedimentos.Items.Count > 1)
                {
                    cmbClavesPedimentos.SelectedIndex = 1;
                }
                ConsultarRegimenes();
                if (dtDatos.Rows[0]["IdRegimen"].ToString().Trim() != "") SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(cmbRegimenes, dtDatos.Rows[0]["IdRegimen"].ToString());

                if (Request.QueryString["IdPrepedimento"] == null)
                    ConsultarPatentes();
                else
                {
                    ConsultarPatenteCongelados();
                    bandComboPatenteCongelado = true;
                }
                //seleccion de patente al consultar
                if (dtDatos.Rows[0]["IdPatente"].ToString().Trim() != "")
                {
                    SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(cmbPatentes, dtDatos.Rows[0]["IdPatente"].ToString().Trim());
                    if (EnableRemesa && Consolidado)
                    {
                        bool? isPatenteAuth = PedimentoBLL.IsPatenteAutorizada(int.Parse(dtDatos.Rows[0]["IdPatente"].ToString()));
                        if (isPatenteAuth != null && !isPatenteAuth.Value)
                        {
                            PedimentoBLL clasePedimento = new PedimentoBLL(getLoginInfo());
                            Objects.Pedimento pedi = clasePedimento.Select(IdPrepedimento);
                            trNumeroAcuse.Visible = true;
                            reqTxtNumAcuseValor.Enabled = !new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("IsPedimentoValidationEnabled").BoolResult;
                            if (pedi != null)
                            {
                                txtNumAcuseValor.Text = pedi.ElectronicAcknowledge;
                                tbxElectronicAcknowledgePedComplete.Text = pedi.ElectronicAcknowledgePedComplete;
                                if (pedi.DateSAAIM3.HasValue)
                                {
                                    txtNumAcuseValor.Enabled = false;
                                    txtNumAcuseValor.ReadOnly = true;
                                }
                            }
                        }
                    }
                }

                ConsultarAduanas();
                if (dtDatos.Rows[0]["IdAduanaDespacho"].ToString().Trim() != "") SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(cmbAduanas, dtDatos.Rows[0]["IdAduanaDespacho"].ToString());

                ConsultarRecintosFiscalizados();

                if (dtDatos.Rows[0]["IdRecintoFiscalizado"].ToString().Trim() != "") SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(ddlRecintoFiscalizado, dtDatos.Rows[0]["IdRecintoFiscalizado"].ToString());

                if (dtDatos.Rows[0]["IdUbicacionPedimento"].ToString().Trim() != "")
                {
                    if (valid && flgMulti)
                    {
                        cmbUbicacionPedimento.DataSource = null;
                        cmbUbicacionPedimento.DataBind();
                        llenarcmbUbicacionPedimento(idEntidadOperacion);

                        // Configurar Boton de Descarga
                        if (idEntidadOperacion != int.Parse(Session["IdCompania"].ToString()))
                        {
                            btnValImpoExpo.Enabled = false;
                            btnImporExpor.Disabled = true;
                        }
                    }
                    SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(cmbUbicacionPedimento, dtDatos.Rows[0]["IdUbicacionPedimento"].ToString());
                    llenalstUbicacionPedimento(true);

                }
                else
                {
                    if (chkMultiLocation.Checked == true)
                    {
                        String onclickFac = btnFactura.Attributes["onclick"];
                        btnFactura.Attributes["onclick"] = onclickFac.Replace("MultiLocation=False", "MultiLocation=True");
                    }
                }
                txtAduanaES.Text = dtDatos.Rows[0]["AduanaES"].ToString();
                if (dtDatos.Rows[0]["PesoBruto"].ToString() == "")
                {
                    txtPesoBrutoTxt.Text = "0";
                }
                else
                {
                    txtPesoBrutoTxt.Text = dtDatos.Rows[0]["PesoBruto"].ToString();
                }
                if (dtDatos.Rows[0]["Bulks"].ToString() == "")
                {
                    txtBulksTxt.Text = "0";
                }
                else
                {
                    txtBulksTxt.Text = dtDatos.Rows[0]["Bulks"].ToString();
                }


                txtDestino.Text = dtDatos.Rows[0]["DestinoOrigen"].ToString();
                txtTransporteEntrada.Text = dtDatos.Rows[0]["TransporteEntrada"].ToString();
                txtTransporteArribo.Text = dtDatos.Rows[0]["TransporteArribo"].ToString();
                txtTransporteSalida.Text = dtDatos.Rows[0]["TransporteSalida"].ToString();

                if (Request.QueryString["IdPedimentoRectificar"] != null)
                {
                    hdDestino.Value = dtDatos.Rows[0]["IdDestinoOrigen"].ToString();
                    hdTransporteEntrada.Value = dtDatos.Rows[0]["IdTransporteEntrada"].ToString();
                    hdTransporteArribo.Value = dtDatos.Rows[0]["IdTransporteArribo"].ToString();
                    hdTransporteSalida.Value = dtDatos.Rows[0]["IdTransporteSalida"].ToString();
                }

                txtFechaEntrada.Text = dtDatos.Rows[0]["FechaPresentacion"].ToString();
                txtDateOriginal.Text = dtDatos.Rows[0]["FechaOriginal"].ToString();

                if (cmbClavesPedimentos.SelectedItem.ToString() == "R1")
                {
                    txtFechaPagoPedimentoOriginal.Text = dtDatos.Rows[0]["FechaPago"].ToString();
                    txtFechaPago.Text = dtDatos.Rows[0]["FechaPagoRectificacion"].ToString();
                }
                else
                {
                    txtFechaPago.Text = dtDatos.Rows[0]["FechaPago"].ToString();
                    txtFechaPagoPedimentoOriginal.Text = string.Empty;
                }
                lblFechaVencimientoTxt.Text = dtDatos.Rows[0]["FechaVencimiento"].ToString();
                if (lblFechaVencimientoTxt.Text.Trim() == "")
                    CalcularFechaVencimiento();
                lblSegurosTxt.Text = dtDatos.Rows[0]["Seguros"].ToString();
                if (lblSegurosTxt.Text.Trim() == "")
                    lblSegurosTxt.Text = "0.00";
                lblFletesTxt.Text = dtDatos.Rows[0]["Fletes"].ToString();
                lblEmbalajesTxt.Text = dtDatos.Rows[0]["Embalajes"].ToString();
                lblOtrosIncrementablesTxt.Text = dtDatos.Rows[0]["OtrosIncrementables"].ToString();
                txtValorSegurosValue.Text = dtDatos.Rows[0]["ValorSeguros"].ToString();
                if (txtValorSegurosValue.Text.Trim() == "")
                    txtValorSegurosValue.Text = "0.00";


                decimal valorComercialM3;
                valorComercialM3 = decimal.Parse(dtDatos.Rows[0]["ValorComercial"].ToString());

                if (HaveDateExtraction)
                {
                    txtDateExtraction.Text = dtDatos.Rows[0]["DateExtraction"].ToString();
                }
                else
                {
                    txtDateExtraction.Text = string.Empty;
                }
                

                SwitchFields();

                lblSegurosTxt.Text = dtDatos.Rows[0]["Seguros"].ToString();
                if (lblSegurosTxt.Text.Trim() == "")
                    lblSegurosTxt.Text = "0.00";
                lblFletesTxt.Text = dtDatos.Rows[0]["Fletes"].ToString();
                lblEmbalajesTxt.Text = dtDatos.Rows[0]["Embalajes"].ToString();
                lblOtrosIncrementablesTxt.Text = dtDatos.Rows[0]["OtrosIncrementables"].ToString();
                valorComercialM3 = decimal.Parse(dtDatos.Rows[0]["ValorComercial"].ToString());

                lblValorComercialTxt.Text = Math.Round(valorComercialM3, 0, MidpointRounding.AwayFromZero).ToString();
                lblValorComercialTxt.Text = dtDatos.Rows[0]["ValorComercial"].ToString();

                if (lblFechaVencimientoTxt.Text.Trim() == "")
                    CalcularFechaVencimiento();

                lblIncrementablesM3Txt.Text = dtDatos.Rows[0]["Incrementables"].ToString();
                if (lblIncrementablesM3Txt.Text.Trim() == "")
                    lblIncrementablesM3Txt.Text = "0.0000";

                lblIncrementablesM3_Txt.Text = lblIncrementablesM3Txt.Text;
                lblTotalDecrementablesMLValue.Text = dtDatos.Rows[0]["Decrementables"].ToString();
                cheActivo.Checked = System.Convert.ToBoolean(dtDatos.Rows[0]["Activo"].ToString());

                decimal dValorAduana = (decimal)dtDatos.Rows[0]["ValorAduana"];

                if (dtDatos.Rows[0]["CreatedBy"].ToString() == "G")
                {
                    btnTrackingNumber.Visible = true;
                    HabilitarControlesTrackingNumber(false);
                    hdCreatedBy.Value = "G";
                }

                txtMarcBult.Text = dtDatos.Rows[0]["MarcasBultos"].ToString();
                txtObservaciones.Text = dtDatos.Rows[0]["Observaciones"].ToString();
                txtTipoCambio.Text = dtDatos.Rows[0]["TipoCambio"].ToString();
                cheActivo.Checked = bool.Parse(dtDatos.Rows[0]["Activo"].ToString());
                txtPartnerPedimentoNumber.Text = dtDatos.Rows[0]["PartnerPedimentoNumber"].ToString();

                if (dtDatos.Rows.Count > 0)
                {
                    InHabilitarEncabezado();
                    this.ViewState.Add("Transferencia", "True");
                }
                else
                {
                    lblMensajeAuditoría.Text = Resources.Errors.NoDataAudit;
                    this.ViewState.Add("Transferencia", "False");
                }


                lblFactorIncM3.Text = (dtDatos.Rows[0]["FactorIncrementables"].ToString());
                decimal FactorIncrementablesST = decimal.Parse(dtDatos.Rows[0]["FactorIncrementablesST"].ToString());
                if (FactorIncrementablesST > 1)
                    lblFactorIncST.Text = FactorIncrementablesST.ToString("N4");
                else
                    lblFactorIncST.Text = string.Empty;

                lblIncrementablesSTTxt.Text = dtDatos.Rows[0]["IncrementablesST"].ToString();
                lblIncrementablesM3Txt.Text = dtDatos.Rows[0]["Incrementables"].ToString();
                lblValorUSDST.Text = dtDatos.Rows[0]["ValorUSDST"].ToString();
                lblValorUSDM3.Text = dtDatos.Rows[0]["ValorUSD"].ToString();
                if (!PedimentoBLL.AuditarCantidades(lblValorUSDST.Text, lblValorUSDM3.Text))
                    lblValorUSDST.ForeColor = System.Drawing.Color.Red;

                lblValorComercialST.Text = dtDatos.Rows[0]["ValorComercialST"].ToString().Equals(string.Empty) ? "0.0000" : decimal.Parse(dtDatos.Rows[0]["ValorComercialST"].ToString()).ToString("N4");
                lblValorComercialM3.Text = dtDatos.Rows[0]["ValorComercial"].ToString();
                if (!PedimentoBLL.AuditarCantidades(lblValorComercialST.Text, lblValorComercialM3.Text))
                    lblValorComercialST.ForeColor = System.Drawing.Color.Red;

                lblIncrementablesST.Text = dtDatos.Rows[0]["IncrementablesST"].ToString();
                lblIncrementablesM3.Text = dtDatos.Rows[0]["Incrementables"].ToString();
                if (!PedimentoBLL.AuditarCantidades(lblIncrementablesST.Text, lblIncrementablesM3.Text))
                    lblIncrementablesST.ForeColor = System.Drawing.Color.Red;

                lblValorAduanaST.Text = dtDatos.Rows[0]["ValorAduanaST"].ToString().Equals(string.Empty) ? "0.0000" : decimal.Parse(dtDatos.Rows[0]["ValorAduanaST"].ToString()).ToString("N4");
                lblValorAduanaM3.Text = dtDatos.Rows[0]["ValorAduana"].ToString();
                if (!PedimentoBLL.AuditarCantidades(lblValorAduanaST.Text, lblValorAduanaM3.Text))
                    lblValorAduanaST.ForeColor = System.Drawing.Color.Red;

                lblAdaValoremM3.Text = dtDatos.Rows[0]["ADV"].ToString();
                lblAdaValoremST.Text = dtDatos.Rows[0]["ADVST"].ToString().Equals(string.Empty) ? "0.0000" : dtDatos.Rows[0]["ADVST"].ToString();
                if (!PedimentoBLL.AuditarCantidades(lblAdaValoremM3.Text, lblAdaValoremST.Text))
                    lblAdaValoremST.ForeColor = System.Drawing.Color.Red;

                lblBanco.Text = dtDatos.Rows[0]["Banco"].ToString();
                lblCodBanco.Text = dtDatos.Rows[0]["CodigoBanco"].ToString();
                var texto = "";
                if (cmbAduanas.SelectedValue != "-1")
                    texto = " " + cmbAduanas.SelectedItem.Text;
                lblAduanPrincipal.Text = texto + dtDatos.Rows[0]["AduanaPrincipal"].ToString();
                lblCaja.Text = dtDatos.Rows[0]["Caja"].ToString();
                lblOperacion.Text = dtDatos.Rows[0]["Operacion"].ToString();
                lblRFC.Text = dtDatos.Rows[0]["RFCEntidadOperacion"].ToString();
                lblFechaPBanco.Text = dtDatos.Rows[0]["FechaPagoBanco"].ToString();
                lblHoraPBanco.Text = dtDatos.Rows[0]["HoraPagoBanco"].ToString();
                lblElectron.Text = dtDatos.Rows[0]["Electronico"].ToString();
                lblPagoEfectivo.Text = dtDatos.Rows[0]["PagoEfectivo"].ToString();
                lblPagoTotal.Text = dtDatos.Rows[0]["PagoTotal"].ToString();
                lblTurno.Text = dtDatos.Rows[0]["Turno"].ToString();
                lblSatTransactionStr.Text = dtDatos.Rows[0]["NumeroTransaccionSAT"].ToString();
                txtLineaCaptura.Text = dtDatos.Rows[0]["LineaCaptura"].ToString();
                txtImportePago.Text = dtDatos.Rows[0]["ImportePagoPECE"].ToString();

                tblDatosAutorizacion.Visible = true;
                SecurityBLL _objetoSeguridad = new SecurityBLL(getLoginInfo());
                if (!_objetoSeguridad.IsInRole("1551"))
                {
                    btnAutorizar.Visible = btnRechazar.Visible = false;
                }

                else
                {
                    btnAutorizar.Visible = btnRechazar.Visible = (!Authorized && Session["Tipo"].ToString() == "C");
                    btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Visibility, !Authorized && Session["Tipo"].ToString() == "C" ? "visible" : "hidden");
                    btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Display, !Authorized && Session["Tipo"].ToString() == "C" ? "inline-block" : "none");
                }
                if (dtDatos.Rows[0]["Autorizado"].ToString() == bool.TrueString)
                {
                    txtAuthorizedComments.Text = dtDatos.Rows[0]["MotiveAuthorize"].ToString();
                    lnkAutorizadoONo.Value = LocRM.GetString("Autorizado");
                    EsPedimento();

                }
                else
                {
                    foComments.Visible = false;
                    if (dtDatos.Rows[0]["NombreAutorizo"].ToString() != string.Empty)
                    {
                        lnkAutorizadoONo.Value = LocRM.GetString("NoAutorizado");
                        btnRechazar.Value = LocRM.GetString("CambiarObservaciones") + "...";
                        Session.Add("Observaciones", "");
                        lnkAutorizadoONo.Attributes.Add("onclick", "javascript:var w = window.open('ObservacionesNoAutorizado.aspx?IdPrepedimento=" + this.ViewState["IdPrepedimento"].ToString().Trim() + "&Accion=L',null,'width=600,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');");
                    }
                }
                if (dtDatos.Rows[0]["NombreAutorizo"].ToString() != string.Empty)
                {
                    lblDatosAutorizacion.Text = "<TABLE cellspacing='0' cellpading='0' width='100%' border='0'><TR><TD width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Responsable") + "</label>:</TD><TD width='280px'><label class='labelDistribution'>" + dtDatos.Rows[0]["NombreAutorizo"].ToString() + "</label></TD></TR><TR><TD> <label class='labelEtiquetas'>" + LocRM.GetString("Fecha") + ":</label></TD><TD><label class='labelDistribution'>" + dtDatos.Rows[0]["FechaAutorizacion"].ToString() + "</label></TD></TR></TABLE>";
                }

                switch (dtDatos.Rows[0]["Estatus"].ToString().Trim())
                {
                    case "P":
                        lblEstatus.Text = LocRM.GetString("Pendiente");
                        if (PedimentoCerrado == "True") txtTipoCambio.Enabled = false;
                        break;

                    case "C":
                        lblEstatus.Text = LocRM.GetString("Pagado");
                        txtTipoCambio.Enabled = false;
                        EsPedimento();
                        break;

                    case "S":
                        lblEstatus.Text = LocRM.GetString("PagoSolicitado");
                        break;
                }
               




                Estatus = dtDatos.Rows[0]["Estatus"].ToString().Trim();


                bool EnableShowPaymentRequisition = settingsBLL.SelectShowPaymentRequisition(int.Parse(Session["IdCompania"].ToString()));
                bool existPaymentRequisition = this.existFile("GALDARIO", IdPrepedimento, "PaymentRequisition") && EnableShowPaymentRequisition;
                VisiblebtnPaymentRequsition = false;

                if (dtDatos.Rows[0]["Cerrado"].ToString() == "True")
                {
                    switch (Estatus)
                    {

                        case "P":
                            if (!string.IsNullOrEmpty(dtDatos.Rows[0]["ElectronicAcknowledgePedComplete"].ToString()))
                            {
                                btnGeneratePaymentRequsition.Visible = !existPaymentRequisition;
                                btnPaymentRequsition.Visible = existPaymentRequisition;
                                VisiblebtnPaymentRequsition = true;
                            }
                            btnPaymentResponse.Visible = false;
                            break;

                        case "C":
                            btnPaymentRequsition.Visible = false;
                            btnPaymentResponse.Visible = false;
                            break;

                        case "S":
                            btnGeneratePaymentRequsition.Visible = !existPaymentRequisition;
                            if (EnableShowPaymentRequisition)
                            {
                                btnPaymentResponse.Visible = true;
                            }
                            btnPaymentRequsition.Visible = existPaymentRequisition;
                            VisiblebtnPaymentRequsition = true;
                            break;
                    }

                }

                if (pedimento != null)
                {
                    bool isTrackingNumber = (pedimento.CreatedBy == "G" || pedimento.CreatedBy == "S");
                    if (pedimento.Cerrado || isTrackingNumber)
                    {
                        txtObservaciones.Enabled = false;
                    }
                }

                tblGrdTasasContribuciones.Visible = dtTasasCont.Rows.Count > 0;
                grdTasasContribuciones.DataSource = dtTasasCont;
                grdTasasContribuciones.DataBind();

                float efectivoTotales = 0, otrosTotales = 0, ingresoTotal = 0;

                for (int i = 0; i < dtDatosTotales.Rows.Count; i++)
                {
                    if (dtDatosTotales.Rows[i]["FormaPago"].ToString().Trim() == "0")
                        efectivoTotales += float.Parse(dtDatosTotales.Rows[i]["Importe"].ToString());
                    else
                        otrosTotales += float.Parse(dtDatosTotales.Rows[i]["Importe"].ToString());
                }
                ingresoTotal = efectivoTotales + otrosTotales;
                dtDatosTotales.Rows.Add(new object[] { LocRM.GetString("Efectivo"), null, efectivoTotales });
                dtDatosTotales.Rows.Add(new object[] { LocRM.GetString("Otros"), null, otrosTotales });
                dtDatosTotales.Rows.Add(new object[] { "<b><font color='#006699'>Total</font><b>", null, ingresoTotal });

                tblGrdTotalesContribuciones.Visible = dtDatosTotales.Rows.Count > 0;
                grdTotalesContribuciones.DataSource = dtDatosTotales;
                grdTotalesContribuciones.DataBind();
                int tamano = grdTotalesContribuciones.Items.Count;
                grdTotalesContribuciones.Items[tamano - 1].Cells[0].ColumnSpan = 2;
                grdTotalesContribuciones.Items[tamano - 1].Cells[1].Visible = false;
                grdTotalesContribuciones.Items[tamano - 2].Cells[0].ColumnSpan = 2;
                grdTotalesContribuciones.Items[tamano - 2].Cells[1].Visible = false;
                grdTotalesContribuciones.Items[tamano - 3].Cells[0].ColumnSpan = 2;
                grdTotalesContribuciones.Items[tamano - 3].Cells[1].Visible = false;
                chkElectronicPayment.Checked = pedimento.UseElectronicPayment;
                DesplegarPartidasResumen();
                btnImagen.Visible = true;
                btnSendNotification.Visible = true;

                FacturaFinder filtros = new FacturaFinder();
                filtros.SCM = true;
                if (this.ViewState["IdTipoOperacion"].ToString() == "1")
                    filtros.IdImportDocument = int.Parse(txtIdPrepedimento.Value);
                else
                    filtros.IdExportDocument = int.Parse(txtIdPrepedimento.Value);
                IList<FacturaCompra> facturasSCM = new FacturaCompraBLL(getLoginInfo()).Select(filtros);

                if (facturasSCM.Count > 0)
                {
                    btnSCMInvoice.Visible = true;
                    grdSCMInvoice.DataSource = facturasSCM;
                    grdSCMInvoice.DataBind();
                }

                DesplegarDescargos(IdPrepedimento);

                ConsultarRFCFacturacion(false);

                ocultarBtnPagoPed();
            }
        }//consultarpedimento

        private void EsPedimento()
        {
            try
            {
                string tit;

                if (this.ViewState["IdTipoOperacion"].ToString().Trim() == "1") tit = LocRM.GetString("Importacion");
                else tit = LocRM.GetString("Exportacion");

                lblTitulo.Text = LocRM.GetString("Pedimento") + " " + tit;
            }
            catch
            { }

        }


        #endregion

        #region Funciones


        private void HabilitarBotones()
        {
            btnDestinoA.Disabled = false;
            btnGuias.Disabled = false;
            btnArribo.Enabled = true;
            btnSalida.Enabled = true;
            btnEntradaSalida.Enabled = true;
            btnFacturasXPrepedimento.Disabled = false;

            btnAuditoriaIncrementables.Disabled = false;
            btnAuditoriaTotal.Disabled = false;
            btnAuditoriaPartidas.Disabled = false;

            btnContribucionesEncabezado.Visible = true;
            btnHeaderIdentifiers.Visible = true;
        }


        #endregion


    }
}
