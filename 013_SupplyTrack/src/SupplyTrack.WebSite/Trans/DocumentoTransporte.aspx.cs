using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Collections.Generic;

using SupplyTrack.Tools;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using Brimelor.Shared.Enums;
#if false // a namespace no part or package provides; nothing in this file uses it
using SupplyTrack.EventArgs;
#endif
using System.Resources;
#if false // a namespace no part or package provides; nothing in this file uses it
using SupplyTrack.Shipment.Services;
#endif

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {
        private void btnSiguienteDI_Click(Object sender, System.EventArgs e)
        {
            try
            {
                if (!this.Page.IsValid) return;

                if (cmbProveedoresTransporte.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("SeleccionaProveedorTransporte");
                    custError.IsValid = false;
                    return;
                }
                else if (txtGuia1.Text.Trim() == string.Empty && txtGuia2.Text.Trim() == string.Empty && txtGuia3.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("GuiaReq");
                    custError.IsValid = false;
                    return;
                }
                else if (chkIsMaster.Checked && txtMaster.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("MasterBLReq");
                    custError.IsValid = false;
                    return;
                }
                Aplicar();

                txtDesplegarDG.Value = "0";
                txtDesplegarDI.Value = "0";
                EncabezadoRT.Visible = true;
                txtDesplegarRT.Value = "1";
                btnSiguienteDI.Visible = false;
                btnImagen.Visible = true;
                updateInstructionLetterButton();
                btnRuta.Value = LocRM.GetString("lnkRutaLogistica");

                //Se agrega la ubicación final
                try
                {
                    if (Request.QueryString["IdUbicacionDestino"] != null && Request.QueryString["IdUbicacionDestino"].ToString().Trim() != "")
                    {
                        DataTable dtUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacionDestino"].ToString()), Session["culture"].ToString()).Tables[0];

                        if (dtUbicacion.Rows.Count > 0)
                        {
                            this.txtUbicacionFinal.Value = dtUbicacion.Rows[0]["NumeroUbicacion"].ToString().Trim();
                            int IdUbicacionFinalNueva = int.Parse(dtUbicacion.Rows[0]["IdUbicacion"].ToString());
                            this.ValUbicacionFinal(IdUbicacionFinalNueva);
                        }
                    }
                }
                catch { }

                ScriptManager.RegisterStartupScript(udpDivGeneral, this.GetType(), "me", "javascript:Respuesta=confirm('" + LocRM.GetString("AgregarImagen") + "');" +
                "if (Respuesta==true)window.open('../Web/Forms/Pag_AttachFile.aspx?DocType=" + DocumentGeneralType.DocumentoTransporte + "&Id=" + txtIdDocumento.Value.Trim() + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);


                int IdRutaOrigen = -1;
                if(Request.QueryString["IdRuta"] != null) {
                    IdRutaOrigen = Int32.Parse(Request.QueryString["IdRuta"]);
                }

                if (Request.QueryString["IdFactura"] != null)
                {
                    FacturaBLL blFactura = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    Factura factura = blFactura.Select(Int32.Parse(Request.QueryString["IdFactura"].ToString()));
                    IdRutaOrigen = blFactura.GetDefaultRoute(factura).IdRutaLogistica;
                }

                if (IdRutaOrigen > 0)
                {
                    txtIdRutaNueva.Value = IdRutaOrigen.ToString();
                    DesplegarDatosRuta(lblDatosRuta, IdRutaOrigen);
                    tblMasterNumber.Visible = true;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        private void btnSiguienteRT_Click(Object sender, System.EventArgs e)
        {
            try
            {
                DocumentoTransporteBLL blDato = new DocumentoTransporteBLL(new LoginInfo());
                SupplyTrack.Objects.DocumentoTransporte objDato = new SupplyTrack.Objects.DocumentoTransporte();
                String strBLMasterChecked = String.Empty;

                if (txtIdRuta.Value.Trim() == String.Empty || txtIdRuta.Value.Trim() == "0")
                {
                    custError.ErrorMessage = LocRM.GetString("NoSeRegistroRuta");
                    custError.IsValid = false;
                    return;
                }

                if (grdUbicacionFinal.Items.Count.Equals(0))
                {
                    custError.ErrorMessage = LocRM.GetString("UbicacionDestinoRequerido");
                    custError.IsValid = false;
                    return;
                }

                if (chkIsMaster.Checked && txtMaster.Text.Trim() == String.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("MasterBLReq");
                    custError.IsValid = false;
                    return;
                }

                if (Request.QueryString["IdMoneda"] != null)
                {
                    try
                    {
                        this.BuscarEnCombo(cmbMonedas, Request.QueryString["IdMoneda"].ToString().Trim());
                    }
                    catch { }
                }

                if (Request.QueryString["IdEquipo"] != null)
                {
                    if(Request.QueryString["IdEquipo"] != "-1")
                        this.BuscarEnCombo(cmbEquipos, Request.QueryString["IdEquipo"].ToString().Trim());
                }

                ConsultarFacturas();
                txtDesplegarDG.Value = "0";
                txtDesplegarDI.Value = "0";
                txtDesplegarRT.Value = "0";
                EncabezadoPL.Visible = true;
                this.Aplicar();
                txtDesplegarPL.Value = "1";
                btnSiguienteRT.Visible = false;
                btnImprimir.Visible = true;
                btnImprimir.Attributes.Add("onclick", "window.open('ImpresionDocumentos.aspx?Tipo=DT&Id=" + txtIdDocumento.Value + "','DocumentoTransporte','location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                
                String strIdCargoreleases;
                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    strIdCargoreleases = Request.QueryString["IdCargoRelease"].ToString().Replace('|', ',');

                    if (MELTEMEX.SupplyTrack.Clases.clsCargoRelease.DeterminaCargoReleaseCrossDocking(ApplicationSettings.ConnectionString, strIdCargoreleases))
                        ScriptManager.RegisterStartupScript(udpDivGeneral, this.GetType(), "me", "javascript: var w =window.open('../Web/Forms/Pop_SearchNotShippedMerchandise.aspx?idDocumentoTransporte=" + this.txtIdDocumento.Value + "&IdCargorelease=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Request.QueryString["IdCargoRelease"].ToString())) + "'  ,null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                }

                if (!chkIsMaster.Checked)
                {
                    foreach (ListItem li in chlBLMaster.Items)
                    {
                        if (li.Selected)
                        {
                            strBLMasterChecked = strBLMasterChecked + li.Value + ",";
                        }
                    }

                    if (!strBLMasterChecked.Equals(String.Empty)) {
                        objDato.IdDocumentoTransporte = Int32.Parse(txtIdDocumento.Value);
                        objDato.StrListIdBLMaster = strBLMasterChecked;
                        blDato.InsertRelBL(objDato);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void cmbProveedoresTransporte_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            try
            {
                if (cmbProveedoresTransporte.SelectedValue == "-1")
                {
                    lblDatosTransportista.InnerHtml = String.Empty;
                }
                else this.DesplegarDatosEntidad(lblDatosTransportista, Int32.Parse(cmbProveedoresTransporte.SelectedValue), true);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void radFiltrarPor_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            try
            {
                this.DesplegarTransportistas();
                lblFiltrarPor.InnerHtml = radFiltrarPor.SelectedItem.Text;
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        private void btnSiguientePL_Click(Object sender, System.EventArgs e)
        {
            try
            {
                txtDesplegarDG.Value = "0";
                txtDesplegarDI.Value = "0";
                txtDesplegarRT.Value = "0";
                txtDesplegarPL.Value = "0";
                txtDesplegarDE.Value = "1";
                EncabezadoDE.Visible = true;
                btnAplicar.Visible = true;
                btnCloseSend.Visible = true;
                btnEnviarNotificacion.Visible = true;
                ButtonCancelBL.Visible = true;
                tblMostrarOcultarTodo.Visible = true;

                btnSiguientePL.Visible = false;

                if (this.txtIdTabuladorNuevo.Value.Trim() != String.Empty)
                {
                    LoginInfo objLogin = SupplyTrackPage.getLoginInfo();
                    CargoExtraBLL BLDato = new CargoExtraBLL(objLogin);
                    CargoExtra objDato = new CargoExtra();
                    IList<CargoExtra> colDatos = new List<CargoExtra>();

                    objDato.IdDocumentoTransporte = Int32.Parse(txtIdDocumento.Value);
                    objDato.Culture = objLogin.Culture;

                    colDatos = BLDato.SelectCargoExtraXDocumento(objDato);

                    grdServices.DataSource = colDatos;
                    grdServices.DataBind();
                }

                //Estableciendo Tipo de recepción del embarque
                this.SetReceptionType();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }


        protected void btnAplicar_Click(Object sender, System.EventArgs e)
        {
            try
            {
                if (!this.Page.IsValid) return;

                if (!this.IsDocumentUpdatable(true)) return;

                if (cmbProveedoresTransporte.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("SeleccionaProveedorTransporte");
                    custError.IsValid = false;
                    return;
                }
                else if (txtGuia1.Text.Trim() == string.Empty && txtGuia2.Text.Trim() == string.Empty && txtGuia3.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("SeleccionaGuia");
                    custError.IsValid = false;
                    return;
                }
                else if (this.grdEmbarcadores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionOrigen");
                    custError.IsValid = false;
                    return;
                }
                else if (this.grdReceptores.Items.Count < 1)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaUbicacionDestino");
                    custError.IsValid = false;
                    return;
                }
                
                Aplicar();

                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1248"))
                {
                    //Se despliega ventana de los servicios.
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "OrdersService",
                        "javascript:OpenOrdersServices('" + Int32.Parse(txtIdDocumento.Value) + "');", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnValidateBLHouse_Click(Object sender, System.EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnCloseSend_Click(Object sender, System.EventArgs e)
        {
            DocumentoTransporteBLL BLDato = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());

            try
            {
                String strAction = "Generar";
                Int32 iIdempaque = Int32.MinValue;
                if (txtIdDocumento.Value.Trim() != string.Empty)
                {
                    iIdempaque = Int32.Parse(txtIdDocumento.Value.Trim());
                    strAction = "Modificar";
                }

                if (!cheActivo.Checked)
                    strAction = "Cancelar";

                if (this.EnviarNotificacion(strAction, Int32.Parse(txtIdDocumento.Value)))
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), Resources.SupplyTrack.NotificationSent, "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);

                bool bIsPackingListTipoPago = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.IsPackingListTipoPago(ApplicationSettings.ConnectionString, Int32.Parse(this.txtIdDocumento.Value), "P");

                if (Session["Tipo"].ToString().Equals("P") && bIsPackingListTipoPago)
                {
                    EnviarNotificacionAutorizacion(Int32.Parse(this.txtIdDocumento.Value), "Autorizar");
                }

                BLDato.CloseBL(Int32.Parse(txtIdDocumento.Value));

                if (this.isClose(Int32.Parse(txtIdDocumento.Value)) == 1)
                {
                    btnCloseSend.Enabled = false;
                }

                DisableUpdating();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        private int isClose(int IdDocumento)
        {
            DocumentoTransporteBLL BLDato = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());
            return BLDato.isClose(IdDocumento);
        }

        protected void btnNuevoEquipo_Click(Object sender, System.EventArgs e)
        {
            try
            {
                this.NuevoEquipo();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnAgregarEquipo_Click(Object sender, System.EventArgs e)
        {
            try
            {
                if (!this.Page.IsValid) return;
                if (!this.IsDocumentUpdatable(true)) return;

                valError2.Visible = true;

                if (cmbEquipos.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicarTipoEquipo");
                    custError.IsValid = false;
                    return;
                }
                else if (cmbTipoPago.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicarTipoPago");
                    custError.IsValid = false;
                    return;
                }
                else if (txtNumeroEquipo.Text == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaNumeroEquipo");
                    custError.IsValid = false;
                    return;
                }
                else if (!IsCorrectEquipmentNumber(txtNumeroEquipo.Text))
                {
                    custError.ErrorMessage = Resources.SupplyTrack.BLEquipmentNumber;
                    custError.IsValid = false;
                    return;
                }
                else if (txtTotalImporteEquipo.Text.Trim() == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaImporteEquipo");
                    custError.IsValid = false;
                    return;
                }
                else if (ddlBLCurrency.SelectedValue == "-1" && validaPerfilTipoPago())
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaMoneda");
                    custError.IsValid = false;
                    return;
                }
                else if (cmbTiposCarga.SelectedValue == "-1")
                {
                    custError.ErrorMessage = Resources.Errors.CargoTypeRequired;
                    custError.IsValid = false;
                    return;
                }

                AplicarEquipo(false);
                CalcularTotales();
                btnEliminarEquipos.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void lnkLigarFactura_Click(Object sender, System.EventArgs e)
        {
            try
            {
                this.LigarFactura();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void cmbFacturas_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            try
            {
                this.SeleccionarFactura();

                if (cmbUbicacionOrigen.Items.Count == 0)
                {
                    try
                    {
                        ActualizarComboUbicacionOrigen();
                    }
                    catch { }

                    try
                    {
                        this.DesplegarUbicacionesXRuta();
                    }
                    catch { }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnLigarFactura_Click(Object sender, System.EventArgs e)
        {
            try
            {
                if(!this.IsDocumentUpdatable(true)) return;

                int IdPackingListOrigen = int.Parse(txtIdPackingList.Value);
                int iIdDetallePrePackingList;
                int iIdPacking = -1;
                int iIdDespacho, iIdConsolidado;              
                float fPesoBruto;
                int IdAlmacenOrigen, IdPaisOrigen;
                
                Int32 IdUbicacionDestination;

                if (Int32.TryParse(this.cmbUbicacionesEntrega.SelectedValue, out IdUbicacionDestination) && IdUbicacionDestination > 0)
                {
                    float fCostoOriginal;
                    int iContador = 0;

                    while (iContador < this.grdDetalleFactura.Items.Count)
                    {
                        CheckBox chkAsociar = (CheckBox)this.grdDetalleFactura.Items[iContador].Cells[15].Controls[1];
                        if (chkAsociar.Checked)
                        {
                            iIdDetallePrePackingList = int.Parse(this.grdDetalleFactura.Items[iContador].Cells[0].Text);
                            iIdDespacho = int.Parse(this.grdDetalleFactura.Items[iContador].Cells[11].Text);
                            iIdConsolidado = int.Parse(this.grdDetalleFactura.Items[iContador].Cells[10].Text);
                        
                            Int32 iIdOrden = Int32.MinValue, iIdParteOrden = Int32.MinValue;

                            if (this.grdDetalleFactura.Items[iContador].Cells[13].Text.Trim() != "&nbsp;" && this.grdDetalleFactura.Items[iContador].Cells[13].Text.Trim() != string.Empty)
                                iIdOrden = Int32.Parse(this.grdDetalleFactura.Items[iContador].Cells[13].Text.Trim());

                            int idTipoFactura = int.MinValue;

                            if (!String.IsNullOrEmpty(Server.HtmlDecode(this.grdDetalleFactura.Items[iContador].Cells[Col_GrdPackingList_TipoFactura].Text).Trim()))
                                idTipoFactura = int.Parse(Server.HtmlDecode(this.grdDetalleFactura.Items[iContador].Cells[Col_GrdPackingList_TipoFactura].Text).Trim());

                            IdAlmacenOrigen = Int32.MinValue;
                            if (this.cmbUbicacionOrigen.SelectedValue != "-1")
                                IdAlmacenOrigen = Int32.Parse(this.cmbUbicacionOrigen.SelectedValue);

                            IdPaisOrigen = IdUbicacionDestination;
                                                                                
                            #region Calculo de Peso Bruto
                            float fCantidadXPacking = 0;

                            TextBox txtCantidadXPacking = (TextBox)this.grdDetalleFactura.Items[iContador].Cells[9].Controls[1];
                            fPesoBruto = float.Parse(this.grdDetalleFactura.Items[iContador].Cells[12].Text) * float.Parse(txtCantidadXPacking.Text.ToString());

                            fCantidadXPacking = float.Parse(txtCantidadXPacking.Text);
                            #endregion Calculo de Peso Bruto

                            if (fCantidadXPacking > 0)
                            {
                                String strPiezas = this.grdDetalleFactura.Items[iContador].Cells[18].Text;
                                String strBultos = this.grdDetalleFactura.Items[iContador].Cells[19].Text;
                                String strIdParteXOC = this.grdDetalleFactura.Items[iContador].Cells[Col_GrdPackingList_IdPartesXOrdenCompra].Text;

                                float fPiezas, fBultos, fIdParteXOC;

                                fPiezas = float.Parse((strPiezas == "&nbsp;" || string.IsNullOrEmpty(strPiezas)) ? "0" : strPiezas);
                                fBultos = float.Parse((strBultos == "&nbsp;" || string.IsNullOrEmpty(strBultos)) ? "0" : strBultos);
                                fIdParteXOC = float.Parse((strIdParteXOC == "&nbsp;" || string.IsNullOrEmpty(strIdParteXOC)) ? "0" : strIdParteXOC);

                                fCostoOriginal = float.Parse(this.grdDetalleFactura.Items[iContador].Cells[5].Text);
                                float AssociatedValueEstimated;
                                float fTotalPartidaOriginal;
                                float fTotalPartida;

                                AssociatedValueEstimated = float.Parse(grdDetalleFactura.Items[iContador].Cells[17].Text);

                                fTotalPartidaOriginal = fCantidadXPacking * (AssociatedValueEstimated / fCostoOriginal);

                                #region Se obtiene el Costo
                                TextBox txtFTotalPartida = (TextBox)this.grdDetalleFactura.Items[iContador].Cells[14].Controls[1];

                                fTotalPartida = float.Parse(txtFTotalPartida.Text) * fCantidadXPacking;

                                #endregion Se obtiene el Costo

                                #region Se obtiene el Maximo y Valor declarado
                                
                                LinkButton hyMaxEvent = this.grdDetalleFactura.Items[iContador].FindControl("lkbMaxMinEvent") as LinkButton;
                                int iMaxEvent = hyMaxEvent.Text != string.Empty ? Int32.Parse(hyMaxEvent.Text) : -1;

                                int iDeclareValue = -1;
                                #endregion Se obtiene el Maximo y Valor declarado

                                #region Se inserta el Registro en el Detalle del Packing List
                                iDeclareValue = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.InsertarDetallePackingList(ApplicationSettings.ConnectionString, IdPackingListOrigen, iIdDetallePrePackingList, iIdPacking, 
                                                                                                                          iIdDespacho, iIdConsolidado, fTotalPartidaOriginal, fPesoBruto, IdUbicacionDestination, 0, 0f, 0f
                                                                                                                           , fTotalPartida, iIdOrden, iIdParteOrden, IdAlmacenOrigen, float.Parse(txtFTotalPartida.Text)
                                                                                                                           , int.Parse(this.grdDetalleFactura.Items[iContador].Cells[16].Text), fCantidadXPacking, fCantidadXPacking, fPiezas, fBultos, fIdParteXOC
                                                                                                                           , idTipoFactura, iMaxEvent, IdPaisOrigen);
                                #endregion Se inserta el Registro en el Detalle del Packing List

                                LoginInfo objLogin = SupplyTrackPage.getLoginInfo();
                                BLPackageBLL blPackage = new BLPackageBLL(objLogin);
                                blPackage.AssociatePrePackingList(IdPackingListOrigen, iDeclareValue, iIdDetallePrePackingList, iIdConsolidado, iIdOrden, idTipoFactura);
                            }

                            float fCantidadFactura = float.Parse(this.grdDetalleFactura.Items[iContador].Cells[8].Text);
                        }
                        ++iContador;
                    }

                    PackingListBLL objBLDato = new PackingListBLL(new LoginInfo());
                    objBLDato.UpdateTotals(IdPackingListOrigen);

                    //Se despliegan los equipos del documento
                    ConsultarEquipos(Int32.Parse(txtIdDocumento.Value));

                    //Se despliegan los cargos extra del Documento
                    this.ConsultarCargosExtra();

                    if (!MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarBitacoraNotificaciones(ApplicationSettings.ConnectionString, Int32.Parse(this.cmbFacturas.SelectedValue)))
                    {
                        DataTable dtFactura = MELTEMEX.SupplyTrack.Clases.clsFacturas.ConsultarFacturaXId(ApplicationSettings.ConnectionString, Int32.Parse(this.cmbFacturas.SelectedValue), Session["culture"].ToString()).Tables[0];

                        if (dtFactura.Rows.Count > 0)
                        {
                            String strTipoFactura = dtFactura.Rows[0]["Compra"].ToString().Equals("True") ? "FC" : "FV";
                        }
                    }

                    this.ConsultarPackingList();

                    ConsultarFacturas();

                    grdDetalleFactura.Visible = false;
                    trGridFacturas.Visible = false;
                    trLigarFactura0.Visible = false;
                    trLigarFactura.Visible = false;
                    trLigarFacturaDestinationData.Visible = false;
                    lblMensajesFactura.Text = string.Empty;
                    btnLigarFactura.Enabled = false;

                    //Estableciendo Tipo de recepción del embarque
                    this.SetReceptionType();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnNuevoCargo_Click(Object sender, System.EventArgs e)
        {
            try
            {
                if (!this.IsDocumentUpdatable(true)) return;

                if (ddlBLCurrency.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaMoneda");
                    custError.IsValid = false;
                    return;
                }

                grdCargosExtra.Visible = true;
                this.tblSurcharges.Visible = true;
               
                grdCargosExtra.SelectedIndex = -1;
                grdCargosExtra.EditItemIndex = -1;
                grdCargosExtra.CurrentPageIndex = 0;
                DataTable dtDatos = new DataTable();

                dtDatos.Columns.Add(new DataColumn("IdCargoXDocumento", typeof(int)));
                dtDatos.Columns.Add(new DataColumn("IdCargoExtra", typeof(int)));
                dtDatos.Columns.Add(new DataColumn("IdMoneda", typeof(int)));
                dtDatos.Columns.Add(new DataColumn("Monto", typeof(float)));
                dtDatos.Columns.Add(new DataColumn("Fecha", typeof(string)));
                dtDatos.Columns.Add(new DataColumn("TipoCargo", typeof(string)));
                dtDatos.Columns.Add(new DataColumn("Moneda", typeof(string)));
                dtDatos.Columns.Add(new DataColumn("TipoPago", typeof(string)));
                dtDatos.Columns.Add(new DataColumn("TipoPago_", typeof(string)));
                dtDatos.Columns.Add(new DataColumn("Total", typeof(float)));
                dtDatos.Columns.Add(new DataColumn("NumeroEquipo", typeof(string)));
                dtDatos.Columns.Add(new DataColumn("IdAnexo", typeof(int)));
                dtDatos.Columns.Add(new DataColumn("IdPackingList", typeof(int)));
                dtDatos.Columns.Add(new DataColumn("Tipo", typeof(string)));
                dtDatos.Columns.Add(new DataColumn("MontoOriginal", typeof(float)));
                dtDatos.Columns.Add(new DataColumn("EstimatedTotal", typeof(float)));
                dtDatos.Columns.Add(new DataColumn("TotalDifference", typeof(float)));

                DataRow drNuevo = dtDatos.NewRow();

                drNuevo[0] = Int32.MinValue;
                drNuevo[1] = -1;
                drNuevo[2] = -1;
                drNuevo[3] = "0.00";
                drNuevo[4] = "";
                drNuevo[5] = "C";
                drNuevo[6] = "";
                drNuevo[7] = "";
                drNuevo[8] = "";
                drNuevo[9] = "0.00";
                drNuevo[10] = "";
                drNuevo[11] = -1;
                drNuevo[12] = -1;
                drNuevo[13] = "";
                drNuevo[14] = "0.00";
                drNuevo[15] = "0.00";
                drNuevo[16] = "0.00";

                dtDatos.Rows.Add(drNuevo);
                grdCargosExtra.EditItemIndex = 0;
                grdCargosExtra.DataSource = dtDatos;
                grdCargosExtra.DataBind();

                DropDownList ddlService = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[2].FindControl("ddlService");
                ddlService.SelectedValue = "-1";

                DropDownList cmbMoneda = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[3].FindControl("cmbMoneda");

                if(grdEquipos.Items.Count > 0)
                    BuscarEnCombo(cmbMoneda, ddlBLCurrency.SelectedValue);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        private void cmbUbicacionesEntrega_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            try
            {
                if (cmbUbicacionesEntrega.SelectedValue != "-1")
                    this.DesplegarDatosUbicacion(lblUbicacionEntrega, int.Parse(cmbUbicacionesEntrega.SelectedValue));
                else
                    lblUbicacionEntrega.InnerHtml = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
    }
}
