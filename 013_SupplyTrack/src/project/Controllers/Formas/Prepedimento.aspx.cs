using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.SupplyTrack.LogonSys;

using SupplyTrack.Attributes;
using SupplyTrack.BLL;
using SupplyTrack.Data;
using SupplyTrack.Exceptions;
using SupplyTrack.Facade.Objects;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Tools;

#if false // alias of a type clsPrepedimento (007_Logic) does not declare; nothing in this file uses it
using Capitulo = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.Capitulo;
#endif
using Globals = SupplyTrack.Tools.Globals;
using ICPresentation = SupplyTrack.TradeLaneAdapter.ICPresentation;
#if false // alias of a type clsPrepedimento (007_Logic) does not declare; nothing in this file uses it
using Partida = MELTEMEX.SupplyTrack.Clases.clsPrepedimento.Partida;
#endif
using User = SupplyTrack.Tools.User;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Pedimentos de Importación/Exportación
    /// </summary>
    public partial class Prepedimento : SupplyTrackPage
    {
        #region private Methods

        private void DesplegarDatosUbicacion2(HtmlGenericControl Etiqueta, int IdUbicacion)
        {
            DataTable dtDatosUbicacion = clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, IdUbicacion, Session["culture"].ToString()).Tables[0];

            if (dtDatosUbicacion.Rows.Count == 0)
            {
                Etiqueta.InnerHtml = string.Empty;
                return;
            }

            string NumeroUbicacion = dtDatosUbicacion.Rows[0]["NumeroUbicacion"].ToString();
            string TipoUbicacion = dtDatosUbicacion.Rows[0]["NombreTipoUbicacion"].ToString();
            string Nombre = dtDatosUbicacion.Rows[0]["Descripcion"].ToString();
            string Domicilio = dtDatosUbicacion.Rows[0]["Domicilio"].ToString();
            string CP = dtDatosUbicacion.Rows[0]["CP"].ToString();
            string Pais = dtDatosUbicacion.Rows[0]["NombrePais"].ToString();
            string Ciudad = dtDatosUbicacion.Rows[0]["Ciudad"].ToString();

            hdfUbicacionPedimentoNumeroUbicacion.Value = NumeroUbicacion;
            hdfUbicacionPedimentoTipoUbicacion.Value = TipoUbicacion;
            hdfUbicacionPedimentoDescripcion.Value = Nombre;
            hdfUbicacionPedimentoDireccion.Value = Domicilio;
            hdfUbicacionPedimentoCP.Value = CP;
            hdfUbicacionPedimentoIdPais.Value = dtDatosUbicacion.Rows[0]["IdPais"].ToString();
            hdfUbicacionPedimentoIdEstado.Value = dtDatosUbicacion.Rows[0]["IdEstado"].ToString();
            hdfUbicacionPedimentoEstado.Value = dtDatosUbicacion.Rows[0]["Estado"].ToString();
            hdfUbicacionPedimentoIdCiudad.Value = dtDatosUbicacion.Rows[0]["IdCiudad"].ToString();
            hdfUbicacionPedimentoCiudad.Value = dtDatosUbicacion.Rows[0]["Ciudad"].ToString();

            Etiqueta.InnerHtml = "<table border='0' cellpadding='0' cellspacing='0' width='430px'>" +
                                 "<tr><td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label></td>" +
                                 "<td width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(NumeroUbicacion) + "</label></td></tr>" +
                                 "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td><td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(TipoUbicacion) + "</label></td></tr>" +
                                 "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td>" +
                                 "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Nombre) + "</label></td></tr> " +
                                 "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></label></td>" +
                                 "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Domicilio) + "</label></td></tr>" +
                                 "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td>" +
                                 "<td><label class='labelDsitribution'>" + HttpUtility.HtmlEncode(CP) + "</label></td></tr> <tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td>" +
                                 "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Pais) + "</label></td></tr>" +
                                 "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td>" +
                                 "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Ciudad) + "</label></td></tr></table><br>";
        }

        private void DesplegarDatosUbicacion(HtmlGenericControl Etiqueta, int IdUbicacion)
        {
            DataTable dtDatosUbicacion = clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, IdUbicacion, Session["culture"].ToString()).Tables[0];
            if (dtDatosUbicacion.Rows.Count == 0)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                txtNumUbicacionMerc.Value = dtDatosUbicacion.Rows[0]["NumeroUbicacion"].ToString();
                string NumeroUbicacion = dtDatosUbicacion.Rows[0]["NumeroUbicacion"].ToString();
                string TipoUbicacion = dtDatosUbicacion.Rows[0]["NombreTipoUbicacion"].ToString();
                string Nombre = dtDatosUbicacion.Rows[0]["Descripcion"].ToString();
                string Domicilio = dtDatosUbicacion.Rows[0]["Domicilio"].ToString();
                string CP = dtDatosUbicacion.Rows[0]["CP"].ToString();
                string Pais = dtDatosUbicacion.Rows[0]["NombrePais"].ToString();
                string Ciudad = dtDatosUbicacion.Rows[0]["Ciudad"].ToString();

                hdfUbicacionMercanciaNumeroUbicacion.Value = NumeroUbicacion;
                hdfUbicacionMercanciaTipoUbicacion.Value = TipoUbicacion;
                hdfUbicacionMercanciaDescripcion.Value = Nombre;
                hdfUbicacionMercanciaDireccion.Value = Domicilio;
                hdfUbicacionMercanciaCP.Value = CP;
                hdfUbicacionMercanciaIdPais.Value = dtDatosUbicacion.Rows[0]["IdPais"].ToString();
                hdfUbicacionMercanciaIdEstado.Value = dtDatosUbicacion.Rows[0]["IdEstado"].ToString();
                hdfUbicacionMercanciaIdCiudad.Value = dtDatosUbicacion.Rows[0]["IdCiudad"].ToString();
                hdfUbicacionMercanciaEstado.Value = dtDatosUbicacion.Rows[0]["Estado"].ToString();
                hdfUbicacionMercanciaCiudad.Value = dtDatosUbicacion.Rows[0]["Ciudad"].ToString();

                Etiqueta.InnerHtml = "<table border='0'cellspacing='0' cellpadding='0' width='100%'><tr>" +
            "<td width='150px'><label class='labelEtiquetas'>" + LocRM.GetString("Ubicacion") + ":</label>" + "</td><td width='280px'><label class='labelDistribution'>" + HttpUtility.HtmlEncode(NumeroUbicacion) + "</label></td></tr>" +
            "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("TipoUbicacion") + ":</label></td>" +
            "<td> <label class='labelDistribution'>" + HttpUtility.HtmlEncode(TipoUbicacion) + "</label></td></tr>" +
            "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Nombre") + ":</label></td>" +
            "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Nombre) + "</label></td></tr> " +
            "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Domicilio") + ":</label></td>" +
            "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Domicilio) + "</label></td></tr>" +
            "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("CP") + ":</label></td>" +
            "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(CP) + "</label></td></tr> " +
            "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Pais") + ":</label></td>" +
            "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Pais) + "</label></td></tr>" +
            "<tr><td><label class='labelEtiquetas'>" + LocRM.GetString("Ciudad") + ":</label></td>" +
            "<td><label class='labelDistribution'>" + HttpUtility.HtmlEncode(Ciudad) + "</label></td></tr></table><br>";

                if (grdDetalleTrafico.Items.Count > 0)
                {
                    txtIdRecepcion.Value = "";
                    txtNumeroTrafico.Value = "";
                    grdDetalleTrafico.DataSource = null;
                    grdDetalleTrafico.DataBind();
                    grdDetalleTrafico.Visible = false;
                    tblGrdDetalleTrafico.Visible = false;
                    upDetails.Update();
                }
            }
        }
        #endregion private Methods

        #region protected Methods

        protected void btnValUbicacionMerc_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarUbicacion(txtNumUbicacionMerc, txtIdUbicacionMerc))
                    DesplegarDatosUbicacion(lblDatosUbicacion, Int32.Parse(txtIdUbicacionMerc.Value.Trim()));

                //Se habilitará para modificar los bultos siempre y cuando tenga mercancía su Pedimento y esta no este Validada.
                permisoEditarCongelados();
            }
            catch (SupplyTrackValidationException SupplyTrackExcep)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(SupplyTrackExcep.Message);
                custError.IsValid = false;
            }
        }
        protected void validateautocomplete_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarUbicacion(hdnNumUbicacionMerc, txtIdUbicacionMerc))
                    DesplegarDatosUbicacion(lblDatosUbicacion, Int32.Parse(txtIdUbicacionMerc.Value.Trim()));

                //Se habilitará para modificar los bultos siempre y cuando tenga mercancía su Pedimento y esta no este Validada.
                permisoEditarCongelados();
            }
            catch (SupplyTrackValidationException SupplyTrackExcep)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(SupplyTrackExcep.Message);
                custError.IsValid = false;
            }
        }

        protected void validateautocompleteDespacho_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarEntidad(hdnnumDespacho, txtIdEntidadDespacho, "A"))
                {
                    txtNumEntidadDespacho.Value = hdnnumDespacho.Value;
                    DesplegarDatosEntidad(lblDatosEntidadDespacho, int.Parse(txtIdEntidadDespacho.Value), txtNumEntidadDespacho);
                    // Consultar las patentes y cargarlas en el control de patente para el pediemento.
                    ConsultarPatentes();
                    if (Request.QueryString["GLOSA"] == null)
                    {
                        txtNumero.Text = "";
                        txtNumero.ReadOnly = false;
                    }
                    FillObjects.LimpiarCombo(cmbAduanas);
                    //Se habilitará para modificar los bultos siempre y cuando tenga mercancía su Pedimento y esta no este Validada.
                    permisoEditarCongelados();
                }
            }
            catch (SupplyTrackValidationException SupplyTrackExcep)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(SupplyTrackExcep.Message);
                custError.IsValid = false;
            }
        }

        protected void btnValNumeroTrafico_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtNumeroTrafico.Value.Trim() == "")
                {
                    custError.ErrorMessage = LocRM.GetString("NoTraficoReq");
                    custError.IsValid = false;
                    return;
                }
                ConsultarDetalleTrafico(int.MinValue, int.MinValue);
            }
            catch (SupplyTrackValidationException SupplyTrackExcep)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(SupplyTrackExcep.Message);
                custError.IsValid = false;
            }
        }

        private void ConsultarDetalleTrafico(int idTrafico, int idFactura)
        {
            lblerrorMessagesGrid.Text = string.Empty;
            if (txtIdImpoExpo.Value.Trim() == "")
            {
                custError.ErrorMessage = LocRM.GetString("EntOperacionReq");
                custError.IsValid = false;
            }
            else
            {
                //Parámetros de entrada
                string numeroTrafico = txtNumeroTrafico.Value.Trim();
                string numeroFactura = txtNumeroFactura.Value.Trim();
                int IdEmbarqueLocal = -1;
                int intIdUbicacion = Int32.MinValue;
                if (txtIdUbicacionMerc.Value != string.Empty)
                    intIdUbicacion = int.Parse(txtIdUbicacionMerc.Value.ToString());

                int intIdPaisOperacion = Int32.MinValue;
                if (ViewState["IdPaisOperacion"] != null)
                    intIdPaisOperacion = int.Parse(ViewState["IdPaisOperacion"].ToString());

                String CadConexion = ApplicationSettings.ConnectionString;
                string fecha = DateTime.Today.ToString("yyyyMMdd");
                if (txtFechaPago.Text != string.Empty)
                    fecha = Convert.ToDateTime(txtFechaPago.Text).ToString("yyyyMMdd");

                string ClavePedimento = cmbClavesPedimentos.Items[cmbClavesPedimentos.SelectedIndex].ToString();
                DataSet dsDetalle = null;
                bool MultiLocation = chkMultiLocation.Checked;

                if (idFactura == Int32.MinValue && numeroFactura == string.Empty && hdnIdEmbarque.Value == "-1")
                {
                    dsDetalle = clsPrepedimento.ConsultarDetalleTraficoParaPrepedimento(CadConexion, int.Parse(Session["IdCompania"].ToString()), int.Parse(txtIdImpoExpo.Value.Trim()), idTrafico, numeroTrafico, idFactura, numeroFactura, intIdUbicacion, "", ViewState["IdTipoOperacion"].ToString(), fecha, Session["culture"].ToString(), intIdPaisOperacion, ClavePedimento, MultiLocation);

                    dsDetalle.Tables[1].Columns.Add("IdPartialShipment", typeof(string), string.Empty);
                    dsDetalle.Tables[1].Columns.Add("IdPartialShipmentDetail", typeof(int), "-1");
                }
                else
                {
                    Settings oSettings = new SettingsBLL(getLoginInfo()).SelectCompany(getLoginInfo().IdCompany);

                    if (oSettings == null)
                    {
                        custError.ErrorMessage = Resources.SupplyTrack.ThereAreNotCompanySettings;
                        custError.IsValid = false;
                        return;
                    }
                    else
                    {
                        if (oSettings.DefaultUnitMeasureKg <= 0)
                        {
                            custError.ErrorMessage = Resources.SupplyTrack.DefaultUnitMeasureKgIsNotConfigured;
                            custError.IsValid = false;
                            return;
                        }
                    }

                    BLL.PedimentoBLL bPedimento = new BLL.PedimentoBLL(getLoginInfo());
                    PedimentoParams oParams = new PedimentoParams();
                    oParams.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    if (int.Parse(txtIdImpoExpo.Value.Trim()) > 0) oParams.IdEntidadOperacion = int.Parse(txtIdImpoExpo.Value.Trim());
                    if (idTrafico > 0) oParams.IdTrafico = idTrafico;
                    if (!string.IsNullOrEmpty(numeroTrafico)) oParams.Trafico = numeroTrafico;
                    if (idFactura > 0) oParams.IdFactura = idFactura;
                    if (!string.IsNullOrEmpty(numeroFactura)) oParams.Factura = numeroFactura;
                    if (intIdUbicacion > 0) oParams.IdUbicacion = intIdUbicacion;
                    if (!string.IsNullOrEmpty(ViewState["IdTipoOperacion"].ToString())) oParams.TipoOperacion = ViewState["IdTipoOperacion"].ToString();
                    if (!string.IsNullOrEmpty(fecha)) oParams.FechaPago = DateTime.Today;
                    if (!string.IsNullOrEmpty(Session["culture"].ToString())) oParams.Culture = Session["culture"].ToString();
                    if (intIdPaisOperacion > 0) oParams.IdPaisOperacion = intIdPaisOperacion;
                    if (!string.IsNullOrEmpty(ClavePedimento)) oParams.Code = ClavePedimento;
                    oParams.MultiLocation = MultiLocation;
                    if (oSettings != null && !string.IsNullOrEmpty(oSettings.DefaultUnitMeasureKg.ToString())) oParams.DefaultUM = oSettings.DefaultUnitMeasureKg.ToString();
                    if (IdPrepedimento > 0) oParams.IdPrepedimento = IdPrepedimento;
                    if (Int32.TryParse(hdnIdEmbarque.Value, out IdEmbarqueLocal) && IdEmbarqueLocal > 0)
                    {
                        oParams.IdPartialShipment = IdEmbarqueLocal;
                        dsDetalle = bPedimento.ConsultarDetalleParaPrepedimentoXEmbarque(oParams);
                    }
                    else
                    {
                        dsDetalle = bPedimento.ConsultarDetalleParaPrepedimentoXFactura(oParams);
                        dsDetalle.Tables[1].Columns.Add("IdPartialShipment", typeof(string), string.Empty);
                        dsDetalle.Tables[1].Columns.Add("IdPartialShipmentDetail", typeof(int), "-1");
                    }
                }

                if (dsDetalle.Tables.Count < 2)
                {
                    custError.ErrorMessage = LocRM.GetString("TraficoSinDetalles");
                    custError.IsValid = false;
                }
                else
                {
                    DataTable dtConsecutivo = dsDetalle.Tables[0];
                    DataTable dtTraficos = dsDetalle.Tables[1];
                    DataTable dtEntradaMistake = dsDetalle.Tables[2];
                    btnActualizarTasas.Visible = false;
                    btnActualizarUMCPedimento.Visible = false;
                    lblLeyendaPS.Visible = false;
                    grdDetalleTrafico.Visible = false;

                    if (dtEntradaMistake.Rows.Count > 0)
                    {
                        foreach (DataRow drMistake in dtEntradaMistake.Rows)
                        {
                            switch (drMistake[0].ToString())
                            {
                                case "FacturaInexistente":
                                    custError.ErrorMessage = Resources.SupplyTrack.InvalidInvoice;
                                    break;
                                case "ParteYProveedorIncorrecto":
                                    custError.ErrorMessage = Resources.SupplyTrack.ParteProveedorIncorrecto;
                                    break;
                                case "FacturasMismoNumeroProveedor":
                                    custError.ErrorMessage = Resources.SupplyTrack.FacturasMismoNumeroProveedor;
                                    break;
                            }

                            custError.IsValid = false;


                        }
                    }
                    else
                    {
                        //si no se tiene el ID de ubicacion se debe llenar. Caso: cuando se hace el match no sabemos cual es la ubicacion
                        if (dtConsecutivo.Rows.Count > 0 && txtIdUbicacionMerc.Value.Trim() == "")
                        {
                            if (dtConsecutivo.Rows.Count > 1)
                            {
                                grdDetalleTrafico.Visible = false;
                                custError.ErrorMessage = LocRM.GetString("AfinaBusquedaTraficoFactura");
                                custError.IsValid = false;
                                return;
                            }

                            if (txtIdUbicacionMerc.Value.Trim() != dtConsecutivo.Rows[0]["IdUbicacion"].ToString().Trim())
                            {
                                txtIdUbicacionMerc.Value = dtConsecutivo.Rows[0]["IdUbicacion"].ToString().Trim();
                                if (Request.QueryString["IdPrepedimento"] != null)
                                    DesplegarDatosUbicacionAplicarCongelados(lblDatosUbicacion, Int32.Parse(txtIdUbicacionMerc.Value), 2);
                                else
                                    DesplegarDatosUbicacion(lblDatosUbicacion, Int32.Parse(txtIdUbicacionMerc.Value.Trim()));
                            }
                        }

                        //si el trafico no tiene detalles no mandamos a llenar el datatble
                        if (dtTraficos.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtTraficos.Rows.Count; i++)
                            {
                                if (hdnIdParteMetodoVal.Value == "" || hdnIdParteMetodoVal.Value == null)
                                {
                                    hdnIdParteMetodoVal.Value = hdnIdParteMetodoVal.Value + dtTraficos.Rows[i]["IdParteProveedor"].ToString();
                                }
                                else
                                {
                                    hdnIdParteMetodoVal.Value = hdnIdParteMetodoVal.Value + "," + dtTraficos.Rows[i]["IdParteProveedor"].ToString();
                                }
                            }

                            btnActualizarTasas.Visible = true;
                            btnActualizarUMCPedimento.Visible = true;
                            if (ViewState["IdTipoOperacion"].ToString() == "1") lblLeyendaPS.Visible = true;
                            txtNumeroTrafico.Value = dtTraficos.Rows[0]["Trafico"].ToString();
                            tblGrdDetalleTrafico.Visible = dtTraficos.Rows.Count > 0;
                            grdDetalleTrafico.DataSource = dtTraficos;
                            grdDetalleTrafico.DataBind();
                            grdDetalleTrafico.Visible = true;
                            
                            FormatoGridDetTrafico();
                            upDetails.Update();

                            if (txtReferencia.Text.Trim() == "")
                                txtReferencia.Text = txtNumeroTrafico.Value;

                            //para no estar llenando los datos de la nota 
                            //si ya se tienen una o más partidas ya no llenamos aqui esos datos puesto que por default se tienen que llenar
                            if (grdPartidas.Items.Count == 0)
                                loadValores(dtTraficos);
                        }
                        else
                        {
                            custError.ErrorMessage = LocRM.GetString("TraficoFacturaNoExiste");
                            custError.IsValid = false;
                        }
                    }
                }
            }
        }


        /// <summary>
        ///  Formato al Grid de Detalle De Traficos
        /// </summary>
        private void FormatoGridDetTrafico()
        {
            int intIndex = 0;
            string strBgColor = string.Empty;
            string strInvoice = string.Empty;
            string strInvoiceBgColor = string.Empty;
            int intIndexInvoice = 0;
            string strShipment = string.Empty;
            string strShipmentBgColor = string.Empty;
            string strDocument = string.Empty;
            int intIndexShipment = 0;
            string strBgColorDocument = string.Empty;

            for (int i = 0; i < grdDetalleTrafico.Items.Count; i++)
            {
                Label LblDocument = grdDetalleTrafico.Items[i].FindControl("lbleDocumentTrafico") as Label;
                string strDocumentNumber = string.Empty;

                if (LblDocument != null)
                {
                    strDocumentNumber = LblDocument.Text;
                }

                LinkButton LkbInvoice = grdDetalleTrafico.Items[i].FindControl("lkbInvoiceTrafico") as LinkButton;
                string strInvoiceNumber = string.Empty;

                if (LkbInvoice != null)
                {
                    strInvoiceNumber = LkbInvoice.Text;
                }

                LinkButton LkbShipment = grdDetalleTrafico.Items[i].FindControl("lkbShipmentTrafico") as LinkButton;
                string strShipmentName = string.Empty;

                if (LkbShipment != null)
                {
                    strShipmentName = string.IsNullOrEmpty(LkbShipment.Text) ? "&nbsp;" : LkbShipment.Text;
                }


                if (grdDetalleTrafico.Items[i].Cells[0].Text == strDocument)
                {
                    grdDetalleTrafico.Items[i].Cells[0].Visible = false;
                    grdDetalleTrafico.Items[intIndex].Cells[0].RowSpan += 1;
                }
                else
                {
                    intIndex = grdDetalleTrafico.Items[i].ItemIndex;
                    strDocument = grdDetalleTrafico.Items[i].Cells[0].Text;
                    grdDetalleTrafico.Items[intIndex].Cells[0].RowSpan += 1;
                    if (strBgColor == "White")
                        strBgColor = "#f6f6f6";
                    else
                        strBgColor = "White";
                }

                if (strInvoice == strInvoiceNumber && strDocumentNumber == strBgColorDocument)
                {
                    grdDetalleTrafico.Items[i].Cells[2].Visible = false;
                    grdDetalleTrafico.Items[intIndexInvoice].Cells[2].RowSpan += 1;
                }
                else
                {
                    intIndexInvoice = grdDetalleTrafico.Items[i].ItemIndex;
                    strInvoice = strInvoiceNumber;
                    strBgColorDocument = strDocumentNumber;
                    grdDetalleTrafico.Items[intIndexInvoice].Cells[2].RowSpan += 1;
                    if (strInvoiceBgColor == "White")
                        strInvoiceBgColor = "#f6f6f6";
                    else
                        strInvoiceBgColor = "White";
                }

                if (strShipment == strShipmentName)
                {
                    grdDetalleTrafico.Items[i].Cells[3].Visible = false;
                    grdDetalleTrafico.Items[intIndexShipment].Cells[3].RowSpan += 1;
                }
                else
                {
                    intIndexShipment = grdDetalleTrafico.Items[i].ItemIndex;
                    strShipment = strShipmentName;
                    grdDetalleTrafico.Items[intIndexShipment].Cells[3].RowSpan += 1;
                    if (strShipmentBgColor == "White")
                        strShipmentBgColor = "#f6f6f6";
                    else
                        strShipmentBgColor = "White";
                }
            }
        }

        protected void btnValFactura_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtNumUbicacionMerc.Value.Trim() != "")
                {
                    if (txtNumeroFactura.Value.Trim() == "")
                    {
                        custError.IsValid = false;
                        custError.ErrorMessage = LocRM.GetString("FacReq");
                        return;
                    }

                    //Parámetros de entrada
                    string numeroFactura = txtNumeroFactura.Value.Trim();

                    int intIdUbicacion = Int32.MinValue;
                    if (txtIdUbicacionMerc.Value != string.Empty)
                        intIdUbicacion = int.Parse(txtIdUbicacionMerc.Value.ToString());

                    int intIdPaisOperacion = Int32.MinValue;
                    if (ViewState["IdPaisOperacion"] != null)
                        intIdPaisOperacion = int.Parse(ViewState["IdPaisOperacion"].ToString());

                    string CadConexion = ApplicationSettings.ConnectionString;
                    string fecha = DateTime.Today.ToString("yyyyMMdd");
                    if (txtFechaPago.Text != string.Empty)
                        fecha = Convert.ToDateTime(txtFechaPago.Text).ToString("yyyyMMdd");

                    string ClavePedimento = cmbClavesPedimentos.Items[cmbClavesPedimentos.SelectedIndex].ToString();

                    Settings oSettings = new SettingsBLL(getLoginInfo()).SelectCompany(getLoginInfo().IdCompany);

                    if (oSettings == null)
                    {
                        custError.ErrorMessage = Resources.SupplyTrack.ThereAreNotCompanySettings;
                        custError.IsValid = false;
                        return;
                    }
                    else
                    {
                        if (oSettings.DefaultUnitMeasureKg <= 0)
                        {
                            custError.ErrorMessage = Resources.SupplyTrack.DefaultUnitMeasureKgIsNotConfigured;
                            custError.IsValid = false;
                            return;
                        }
                    }
                    DataSet dsDetalle = null;
                    bool MultiLocation = chkMultiLocation.Checked;
                    BLL.PedimentoBLL bFactura = new BLL.PedimentoBLL(getLoginInfo());
                    PedimentoParams oParams = new PedimentoParams();
                    oParams.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    if (int.Parse(txtIdImpoExpo.Value.Trim()) > 0) oParams.IdEntidadOperacion = int.Parse(txtIdImpoExpo.Value.Trim());
                    if (!string.IsNullOrEmpty(numeroFactura)) oParams.Factura = numeroFactura;
                    if (intIdUbicacion > 0) oParams.IdUbicacion = intIdUbicacion;
                    if (!string.IsNullOrEmpty(ViewState["IdTipoOperacion"].ToString())) oParams.TipoOperacion = ViewState["IdTipoOperacion"].ToString();
                    if (!string.IsNullOrEmpty(fecha)) oParams.FechaPago = DateTime.Today;
                    if (!string.IsNullOrEmpty(Session["culture"].ToString())) oParams.Culture = Session["culture"].ToString();
                    if (intIdPaisOperacion > 0) oParams.IdPaisOperacion = intIdPaisOperacion;
                    if (!string.IsNullOrEmpty(ClavePedimento)) oParams.Code = ClavePedimento;
                    oParams.MultiLocation = MultiLocation;
                    if (oSettings != null && !string.IsNullOrEmpty(oSettings.DefaultUnitMeasureKg.ToString())) oParams.DefaultUM = oSettings.DefaultUnitMeasureKg.ToString();
                    if (IdPrepedimento > 0) oParams.IdPrepedimento = IdPrepedimento;
                    dsDetalle = bFactura.ConsultarDetalleParaPrepedimentoXFactura(oParams);

                    DataTable dtTraficos = dsDetalle.Tables[1];
                    int intIdFactura = 0;

                    if (dtTraficos.Rows.Count > 0)
                        intIdFactura = Int32.Parse(dtTraficos.Rows[0]["IdFactura"].ToString());
                    else
                    {
                        custError.ErrorMessage = LocRM.GetString("TraficoFacturaNoExiste");
                        custError.IsValid = false;
                        return;
                    }

                    BLL.PartialShipmentBLL bllPartialShipment = new BLL.PartialShipmentBLL(getLoginInfo());
                    FacturaDetalleFinder oFinder = new FacturaDetalleFinder();
                    oFinder.IdFactura = intIdFactura;
                    IList<PartialShipment> loResultado = bllPartialShipment.SelectShipmentsByInvoice(oFinder);

                    if (loResultado.Count == 1)
                    {
                        hdnIdEmbarque.Value = loResultado[0].IdPartialShipment.ToString();
                        ConsultarDetalleTrafico(Int32.MinValue, Int32.MinValue);
                    }
                    else if (loResultado.Count > 1)
                    {
                        grdShipments.DataSource = loResultado;
                        grdShipments.DataBind();
                        dlgShipments.VisibleOnLoad = true;
                        hdnShowDlgShipments.Value = "1";
                        UpdShipments.Update();
                    }
                    else
                    {
                        ConsultarDetalleTrafico(Int32.MinValue, Int32.MinValue);
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackExcep)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(SupplyTrackExcep.Message);
                custError.IsValid = false;
            }
        }

        protected void btnAddEmbarque_Click(object sender, EventArgs e)
        {
            try
            {
                ConsultarDetalleTrafico(Int32.MinValue, Int32.MinValue);
            }
            catch (SupplyTrackValidationException SupplyTrackExcep)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(SupplyTrackExcep.Message);
                custError.IsValid = false;
            }
        }
        #endregion

        #region public Methods

        public DataTable ConsultarSectores()
        {
            if (ConsultarSectoresCache == null)
            {
                DataTable dt = clsEntidad.ConsultarCatalogoXEntidad(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), 16, Session["culture"].ToString()).Tables[0];
                DataRow newRow = dt.NewRow();
                newRow["IdCatalogo"] = "-1";
                newRow["StringVar1"] = Resources.SupplyTrack.AllItemsCmb;
                dt.Rows.Add(newRow);
                ConsultarSectoresCache = dt;
            }

            return ConsultarSectoresCache;
        }

        public DataTable ConsultarPaises()
        {
            if (ConsultarPaisesCache == null)
            {
                DataTable dt = clsCatalogos.ConsultaCatalogoCodigoAduana(ApplicationSettings.ConnectionString, 1, true).Tables[0];
                DataRow newRow = dt.NewRow();
                newRow["IdCatalogo"] = "-1";
                newRow["StringVar2"] = Resources.SupplyTrack.AllItemsCmb;
                dt.Rows.Add(newRow);
                ConsultarPaisesCache = dt;
            }

            return ConsultarPaisesCache;
        }

        public DataTable ConsultarUnidadesMedida()
        {
            if (ConsultarUnidadesMedidaCache == null)
            {
                DataTable unidadesMedida = clsPrepedimento.ConsultarUnidadesMedida(ApplicationSettings.ConnectionString, IdTransactionCountry, "A", getLoginInfo().Culture);

                DataRow r = unidadesMedida.NewRow();
                r["IdCatalogo"] = "-1";
                r["Nombre"] = Resources.SupplyTrack.AllItemsCmb;
                unidadesMedida.Rows.InsertAt(r, 0);

                ConsultarUnidadesMedidaCache = unidadesMedida;
            }
            return ConsultarUnidadesMedidaCache;
        }

        public DataTable ConsultarMetodoValoracion()
        {
            DataTable metodoValoracion = clsPrepedimento.ConsultarMetodoValoracion(ApplicationSettings.ConnectionString, IdTipoOperacion, getLoginInfo().Culture);

            DataRow r = metodoValoracion.NewRow();
            r["IdMetodoValoracion"] = "-1";
            r["Nombre"] = Resources.SupplyTrack.AllItemsCmb;
            metodoValoracion.Rows.InsertAt(r, 0);

            return metodoValoracion;
        }

        public DataTable ConsultarFormasPago()
        {
            DataTable formasPago = clsPrepedimento.ConsultarCodigosXDominioCatalogo(ApplicationSettings.ConnectionString, 43, int.Parse(txtIdImpoExpo.Value.Trim()), "A").Tables[0];
            DataRow r = formasPago.NewRow();
            r["IdCodigo"] = "-1";
            r["Codigo"] = Resources.SupplyTrack.AllItemsCmb;
            formasPago.Rows.Add(r);
            return formasPago;
        }

        #endregion

        #region Properties
        private Int32 IdPrepedimentoSession
        {
            get
            {
                if (Session["IdPrepedimento"] != null)
                    return Int32.Parse(Session["IdPrepedimento"].ToString());
                else
                    return Int32.MinValue;
            }
            set { Session["IdPrepedimento"] = value; }
        }
        #endregion

    }
}
