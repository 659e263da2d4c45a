/*
 * Drives the packing-list section of a transport-document page. It links selected invoice lines to
 * a packing list, lists the resulting packing-list rows, and manages extra charges split into
 * collect and prepaid totals. Most handlers read values by column index from the cells of bound
 * DataGrids and from hidden fields such as txtIdDocumento and txtIdPackingList, call static data
 * methods, and then rebind the grids in a fixed order. CalcularTotales and
 * CalcularTotalCargosExtra read grdEquipos, grdPackingList and grdCargosExtra, so those grids must
 * be bound before totals are computed. A SupplyTrackValidationException becomes an error message
 * on the custError validator.
 */
#region Namespace

using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MELTEMEX.SupplyTrack.Clases;

using Microsoft.Reporting.WebForms;

using SupplyTrack.BLL;
using SupplyTrack.BLL.Delivery;
using SupplyTrack.BLL.DTOModel;
using SupplyTrack.Exceptions;
using SupplyTrack.Integrations.BLL;
using SupplyTrack.Integrations.TalmeRo.Connector;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using SupplyTrack.BLL.Shipments;

#endregion Namespace Statements

namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrackPage
    {

        #region Methods
       

        /// <summary>
        /// Links each checked invoice-detail row in grdDetalleFactura to the packing list whose id
        /// is in txtIdPackingList. It then recomputes that list's totals and rebinds the equipment,
        /// extra-charge, packing-list and invoice views. Only SupplyTrackValidationException is
        /// caught, so a malformed number in any parsed cell or field surfaces as an unhandled
        /// exception.
        /// </summary>
        protected void btnLigarFactura_Click(object sender, EventArgs e)
        {
            try
            {
                int IdPackingList = int.Parse(txtIdPackingList.Value);
                int IdDetalleFactura;
                int IdFactura;
                // The purchase-order id is always sent as -1 from this handler.
                int IdPO = -1;
                int IdUMP;
                int IdZona;
                int IdAlmacen;
                float CantidadUMP;
                float PrecioUnitario;
                int IdPais = int.Parse(cmbUbicacionesEntrega.SelectedValue);
                int IdUbicacionEntrega = int.Parse(cmbUbicacionesEntrega.SelectedValue);
                int IdTipoUbicacion = 0;
                float CostoTotal;
                float GrossWeight;
                int Indice = 0;

                //recorre todas las facturas seleccionadas y las liga al equipo 
                for (; Indice < grdDetalleFactura.Items.Count; Indice++)
                {

                    // Column 21 holds the selection checkbox, and the code expects it at position
                    // 1 of that cell's controls.
                    CheckBox chkOk = (CheckBox)grdDetalleFactura.Items[Indice].Cells[21].Controls[1];

                    if (chkOk.Checked)
                    {
                        // Fixed column positions are used: 0 for the detail id, 13 for the invoice
                        // id, 11 for the handling unit and 14 for the quantity. Reordering the
                        // grid's columns breaks these parses.
                        IdDetalleFactura = int.Parse(grdDetalleFactura.Items[Indice].Cells[0].Text);
                        IdFactura = int.Parse(grdDetalleFactura.Items[Indice].Cells[13].Text);
                        IdUMP = int.Parse(grdDetalleFactura.Items[Indice].Cells[11].Text);
                        CantidadUMP = float.Parse(grdDetalleFactura.Items[Indice].Cells[14].Text);

                        // DataGrid renders an empty bound cell as "&nbsp;", so that text means
                        // there is no unit price and the price falls back to 0.
                        if (grdDetalleFactura.Items[Indice].Cells[16].Text != "&nbsp;")
                            PrecioUnitario = float.Parse(grdDetalleFactura.Items[Indice].Cells[16].Text);
                        else
                            PrecioUnitario = 0;

                        TextBox txtLargo = (TextBox)grdDetalleFactura.Items[Indice].Cells[17].Controls[1];
                        TextBox txtAncho = (TextBox)grdDetalleFactura.Items[Indice].Cells[18].Controls[1];
                        // The length and width boxes are reset to "0" before they are parsed for
                        // the insert, so every linked row is stored with zero dimensions.
                        txtLargo.Text = "0";
                        txtAncho.Text = "0";
                        // int.MinValue marks an unset zone or warehouse, and the warehouse is
                        // never filled in by this handler.
                        IdZona = int.MinValue;
                        IdAlmacen = int.MinValue;

                        // The zone is parsed only when column 19 is neither "&nbsp;" nor blank
                        // after trimming.
                        if (grdDetalleFactura.Items[Indice].Cells[19].Text.Trim() != "&nbsp;" && grdDetalleFactura.Items[Indice].Cells[19].Text.Trim() != string.Empty)
                            IdZona = int.Parse(grdDetalleFactura.Items[Indice].Cells[19].Text.Trim());

                        int IdUbicacionOrigen = int.MinValue;
                        // "-1" is the placeholder of the origin combo; while it is selected, the
                        // origin id stays int.MinValue.
                        if (cmbUbicacionOrigen.SelectedValue != "-1") //Propietario del Material
                            IdUbicacionOrigen = int.Parse(cmbUbicacionOrigen.SelectedValue);

                        GrossWeight = 0;
                        TextBox txtPesoNeto = (TextBox)grdDetalleFactura.Items[Indice].Cells[7].Controls[1];
                        // The weight typed into the row's text box in column 7 drives the
                        // proportion below, and it must parse as a float.
                        GrossWeight = float.Parse(txtPesoNeto.Text);

                        // Rows whose entered weight is zero or negative are not inserted, even
                        // when they are checked.
                        if (GrossWeight > 0)
                        {
                            string TareaEquipo = grdDetalleFactura.Items[Indice].Cells[24].Text;
                            string PesoBrutoEquipo = grdDetalleFactura.Items[Indice].Cells[25].Text;
                            string VolumenEquipo = grdDetalleFactura.Items[Indice].Cells[26].Text;
                            // The double negation reduces to this rule: use "0" when the cell is
                            // "&nbsp;" or empty, otherwise parse the cell text. The same rule
                            // applies to the per-equipment gross weight and volume on the next
                            // lines.
                            float TareaXEquipo = float.Parse(!(!(TareaEquipo == "&nbsp;") && !string.IsNullOrEmpty(TareaEquipo)) ? "0" : TareaEquipo);
                            float PesoBrutoXEquipo = float.Parse(!(!(PesoBrutoEquipo == "&nbsp;") && !string.IsNullOrEmpty(PesoBrutoEquipo)) ? "0" : PesoBrutoEquipo);
                            float VolumenXEquipo = float.Parse(!(!(VolumenEquipo == "&nbsp;") && !string.IsNullOrEmpty(VolumenEquipo)) ? "0" : VolumenEquipo);
                            float NetWeightFactura = float.Parse(grdDetalleFactura.Items[Indice].Cells[3].Text);
                            float GrossWeightFactura = float.Parse(grdDetalleFactura.Items[Indice].Cells[23].Text);
                            // Scales the entered weight by the invoice's gross-to-net ratio. For
                            // example, an entered 100 with an invoice net of 200 (column 3) and a
                            // gross of 220 (column 23) gives 100 × 1.1 = 110.
                            float BrutoXProporcion = GrossWeight * (GrossWeightFactura / NetWeightFactura);
                            TextBox txtValorMercancia = (TextBox)grdDetalleFactura.Items[Indice].Cells[20].Controls[1];

                            // After the merchandise value from column 20 and the id in column 22,
                            // the entered weight is passed twice. It is followed by the
                            // per-equipment tare, gross weight and volume, two -1 values and the
                            // delivery location.
                            MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.InsertarDetallePackingList(ApplicationSettings.ConnectionString
                                , IdPackingList
                                , IdDetalleFactura
                                , IdPO //Compra
                                , IdFactura
                                , IdUMP //Unidad de Manejo del Material
                                , BrutoXProporcion //Peso Bruto
                                , CantidadUMP
                                , IdPais //Pais de origen
                                , IdTipoUbicacion
                                , PrecioUnitario
                                , float.Parse(txtLargo.Text.Trim()), float.Parse(txtAncho.Text)
                                , IdZona, IdAlmacen, IdUbicacionOrigen
                                , float.Parse(txtValorMercancia.Text)
                                , int.Parse(grdDetalleFactura.Items[Indice].Cells[22].Text)
                                , GrossWeight
                                , GrossWeight
                                , TareaXEquipo, PesoBrutoXEquipo, VolumenXEquipo, -1, -1, IdUbicacionEntrega);
                        }

                        CostoTotal = float.Parse(grdDetalleFactura.Items[Indice].Cells[15].Text);
                    }
                }

                // Totals are recomputed once, after all rows are inserted, rather than once per
                // row.
                SupplyTrack.BLL.PackingListBLL oPackingListBLL = new SupplyTrack.BLL.PackingListBLL(new LoginInfo());
                oPackingListBLL.UpdateTotals(IdPackingList);

                // Rebinding the equipment and extra charges here shows the values for the packing
                // list that was just updated.
                ConsultarEquipos(int.Parse(txtIdDocumento.Value));
                ConsultarCargosExtra();
                // The notification-log check and the invoice-type lookup use the invoice selected
                // in cmbFacturas. The "FC" code is chosen only when the Compra column is the text
                // "True".
                bool BitacoraNotificaciones = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarBitacoraNotificaciones(ApplicationSettings.ConnectionString, int.Parse(cmbFacturas.SelectedValue));
                if (!BitacoraNotificaciones)
                {
                    DataTable dtTipoFactura = clsFacturas.ConsultarFacturaXId(ApplicationSettings.ConnectionString, int.Parse(cmbFacturas.SelectedValue), Session["culture"].ToString()).Tables[0];
                    string TipoFactura = (dtTipoFactura.Rows[0]["Compra"].ToString().Equals("True")) ? "FC" : "FV";
                   
                }

                ConsultarPackingList();
                ConsultarFacturas();
                // After linking, the invoice detail grid is hidden and the link button is
                // disabled.
                grdDetalleFactura.Visible = false;
                lblMensajesFactura.Text = string.Empty;
                btnLigarFactura.Enabled = false;
                txtUbicacionPagina.Value = "PL";

                // A result of 1 labels the button with the RecepcionAlmacen text and requires role
                // 859. Any other value uses the YMSRecepcion text and requires role 1060. In both
                // cases a Desactivar query-string parameter disables the button.
                if (clsDocumentoTransporte.DeterminarRecepcion(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), Session["culture"].ToString()).Equals(1))
                {
                    btnRecepción.Text = LocRM.GetString("RecepcionAlmacen");
                    btnRecepción.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("859") && Request.QueryString["Desactivar"] == null;
                }
                else
                {
                    btnRecepción.Text = LocRM.GetString("YMSRecepcion");
                    btnRecepción.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1060") && Request.QueryString["Desactivar"] == null;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Fills the delivery-location combo for the route in txtIdRuta and shows the chosen
        /// location's details. It requires a non-empty, non-zero route id and at least one row in
        /// grdUbicacionFinal. Otherwise both invoice-linking rows are hidden and an error is set on
        /// custError.
        /// </summary>
        private void DesplegarUbicacionesXRuta()
        {
            if (txtIdRuta.Value.Trim() == string.Empty || txtIdRuta.Value == "0")
            {
                trLigarFactura.Visible = false; trLigarFactura0.Visible = false;
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("ErrorAgregarFacturasPL");
                custError.IsValid = false;

            }
            else if (grdUbicacionFinal.Items.Count < 1)
            {
                trLigarFactura.Visible = false; trLigarFactura0.Visible = false;
                custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + LocRM.GetString("ErrorAgregarFacturasPL2");
                custError.IsValid = false;

            }
            else
            {
                // Builds a comma-terminated id list from column 10 of every shipper row plus the
                // first final-location row, for example "12,15,20,".
                string IdUbicacionEmb = string.Empty;
                //el primer grid es de centros embarcadores
                foreach (DataGridItem gridItemFT in grdEmbarcadores.Items)
                {
                    IdUbicacionEmb = IdUbicacionEmb + gridItemFT.Cells[10].Text + ",";
                }

                //Bodega Inicio
                IdUbicacionEmb = IdUbicacionEmb + grdUbicacionFinal.Items[0].Cells[10].Text + ",";

                DataTable dtUbicaciones = clsDocumentoTransporte.ConsultarUbicacionesXRuta(ApplicationSettings.ConnectionString, IdUbicacionEmb, int.Parse(txtIdRuta.Value.Trim())).Tables[0];
                LlenarCombo(cmbUbicacionesEntrega, dtUbicaciones, "Descripcion", "IdUbicacion", false);

                bool EncontroUbicacion = false;
                // The first final-location row's id from column 11 is preselected when the route
                // query returned it. Otherwise an item built from columns 4 and 2 of that row is
                // appended with that id.
                if (cmbUbicacionesEntrega.Items.FindByValue(grdUbicacionFinal.Items[0].Cells[11].Text) != null)
                {
                    EncontroUbicacion = true;
                    cmbUbicacionesEntrega.SelectedValue = grdUbicacionFinal.Items[0].Cells[11].Text;
                }

                if (!EncontroUbicacion)
                    AgregarItem(cmbUbicacionesEntrega, grdUbicacionFinal.Items[0].Cells[4].Text + " (" + grdUbicacionFinal.Items[0].Cells[2].Text + ")", grdUbicacionFinal.Items[0].Cells[11].Text, true);

                // Details are shown for whatever value ends up selected, so the combo must hold a
                // numeric selection at this point.
                DesplegarDatosUbicacion(lblUbicacionEntrega, int.Parse(cmbUbicacionesEntrega.SelectedValue));
            }
        }

        /// <summary>
        /// Binds grdPackingList with the packing-list rows of the document in txtIdDocumento. When
        /// there are none, it hides the grid, the header, the received label and the package and
        /// delete buttons, and shows the DocumentoSinPL text.
        /// </summary>
        private void ConsultarPackingList()
        {
            grdPackingList.Visible = true;
            EncabezadoGrid.Visible = true;
            int IdDocumentoTransporte = int.Parse(txtIdDocumento.Value);
            DataTable dtPL = clsDocumentoTransporte.ConsultarPackingList(ApplicationSettings.ConnectionString, IdDocumentoTransporte, Session["culture"].ToString()).Tables[0];

            if (dtPL.Rows.Count > 0)
            {
                string Equipo = string.Empty;
                string EntregarEn = string.Empty;
                // Blanks NumeroEquipo and EntregarEn when they equal the last distinct value seen,
                // so each group shows its label once; for example, equipment values A, A, B
                // display as A, blank, B. The rows must arrive ordered by these columns for the
                // grouping to hold.
                for (int i = 0; i < dtPL.Rows.Count; i++)
                {
                    if (dtPL.Rows[i]["NumeroEquipo"].ToString() != Equipo)
                        Equipo = dtPL.Rows[i]["NumeroEquipo"].ToString();
                    else
                        dtPL.Rows[i]["NumeroEquipo"] = string.Empty;

                    if (dtPL.Rows[i]["EntregarEn"].ToString() != EntregarEn)
                        EntregarEn = dtPL.Rows[i]["EntregarEn"].ToString();
                    else
                        dtPL.Rows[i]["EntregarEn"] = string.Empty;

                    btnEliminarPL.Visible = true;
                }

                grdPackingList.DataSource = dtPL;
                grdPackingList.DataBind();

                lblMensajePackingList.Text = LocRM.GetString("DetailsEmbarkationInvoice");

                txtIdProveedor.Value = dtPL.Rows[0]["IdProveedor"].ToString();
            }
            else
            {
                grdPackingList.Visible = false;
                lblMercanciaRecibida.Visible = false;
                EncabezadoGrid.Visible = false;
                lblMensajePackingList.Text = LocRM.GetString("DocumentoSinPL");
                btnEmpaques.Visible = false;

                btnEliminarPL.Visible = false;
            }
        }

        /// <summary>
        /// Returns the service catalog for the session's company, filtered to type 3 and the
        /// IdTipoTransporte query value, with a "(------)" placeholder of value "-1" inserted
        /// first. The language is the first two characters of the session culture, for example "es"
        /// from "es-MX". A missing IdTipoTransporte is sent as -1.
        /// </summary>
        public DataTable DesplegarTiposCargo()
        {
            DataTable dtCargos = clsServiciosTransporte.ConsultarServicios(ApplicationSettings.ConnectionString, int.Parse(Session["IdCompania"].ToString()), true
                , Session["culture"].ToString().Substring(0, 2)
                , 3, int.Parse(Request.QueryString["IdTipoTransporte"] ?? "-1"));//3=LCL solo se despliegan los cargos extra de LCL.

            DataRow dr1 = dtCargos.NewRow();
            dr1[0] = "-1";
            dr1[1] = "(------)";
            dtCargos.Rows.InsertAt(dr1, 0);
            return dtCargos;
        }

        /// <summary>
        /// Returns catalog 2 with the same "-1" placeholder row. Here the display text goes in
        /// column 2, so the placeholder relies on that catalog's column layout.
        /// </summary>
        public DataTable DesplegarMonedas()
        {
            DataTable dtCargos = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, 2, string.Empty, true, Session["culture"].ToString()).Tables[0];
            DataRow dr1 = dtCargos.NewRow();
            dr1[0] = "-1";
            dr1[2] = "(------)";
            dtCargos.Rows.InsertAt(dr1, 0);
            return dtCargos;
        }

        /// <summary>
        /// Binds grdCargosExtra for the current document and payment type, then shows either the
        /// collect/prepaid summary or a no-charges message. The message is written only when the
        /// page was opened with IdDocumentoTransporte in the query string.
        /// </summary>
        private void ConsultarCargosExtra()
        {
            DataTable dtCargosExtra = clsDocumentoTransporte.ConsultarCargosXDocumento(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), Session["culture"].ToString(), tipoPago()).Tables[0];
            grdCargosExtra.DataSource = dtCargosExtra;
            grdCargosExtra.DataBind();
            if (dtCargosExtra.Rows.Count > 0)
            {
                grdCargosExtra.Visible = true;
                CalcularTotalCargosExtra(dtCargosExtra);
            }
            else
            {
                grdCargosExtra.Visible = false;
                if (Request.QueryString["IdDocumentoTransporte"] != null)
                    lblCargosExtra.InnerText = LocRM.GetString("NoHayCargosExtra");
            }
        }

        /// <summary>
        /// Adds each charge's Total to prepaid when its IdPackingList matches an equipment row
        /// whose column 16 is "P", and to collect for any other matched row. A charge with no
        /// matching equipment row adds to neither total, and a charge matching several rows is
        /// added once per match. Totals are shown with three decimals followed by the BL currency
        /// text, so ddlBLCurrency must have a selected item.
        /// </summary>
        private void CalcularTotalCargosExtra(DataTable tblCargos)
        {
            if (tblCargos.Rows.Count < 1)
                return;

            double TotalPorCobrar = 0, TotalPrepagado = 0, TotalCargo = 0;
            for (int Fila = 0; Fila < tblCargos.Rows.Count; Fila++)
            {
                TotalCargo = double.Parse(tblCargos.Rows[Fila]["Total"].ToString());
                foreach (DataGridItem gridItem in grdEquipos.Items)
                {
                    if (tblCargos.Rows[Fila]["IdPackingList"].ToString() == gridItem.Cells[1].Text.Trim())
                    {
                        if (gridItem.Cells[16].Text.Trim() == "P") TotalPrepagado += TotalCargo; else TotalPorCobrar += TotalCargo;
                    }
                }
            }
            lblCargosExtra.InnerHtml = "<b> " + LocRM.GetString("CargosExtra") + "</b> " + LocRM.GetString("PorCobrar") + ": <font color='#1F4F73'>" + TotalPorCobrar.ToString("F3") + "</font> " + LocRM.GetString("Prepagado") + ": <font color='#1F4F73'>" +
            TotalPrepagado.ToString("F3") + " (" + ddlBLCurrency.SelectedItem.Text.Trim() + ")";
        }

        /// <summary>
        /// Adds a blank extra-charge row in edit mode, but only after a BL currency has been
        /// chosen.
        /// </summary>
        protected void btnNuevoCargo_Click(object sender, EventArgs e)
        {
            try
            {
                if (ddlBLCurrency.SelectedValue == "-1")
                {
                    custError.ErrorMessage = LocRM.GetString("IndicaMoneda");
                    custError.IsValid = false;
                    return;
                }

                grdCargosExtra.Visible = true;
                grdCargosExtra.SelectedIndex = -1;
                grdCargosExtra.EditItemIndex = -1;
                grdCargosExtra.CurrentPageIndex = 0;

                // The columns mirror the fields the charge grid binds to, so the blank row can
                // render through the same templates.
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("IdCargoXDocumento", typeof(int)));
                dt.Columns.Add(new DataColumn("IdCargoExtra", typeof(int)));
                dt.Columns.Add(new DataColumn("IdMoneda", typeof(int)));
                dt.Columns.Add(new DataColumn("Monto", typeof(float)));
                dt.Columns.Add(new DataColumn("Fecha", typeof(string)));
                dt.Columns.Add(new DataColumn("TipoCargo", typeof(string)));
                dt.Columns.Add(new DataColumn("Moneda", typeof(string)));
                dt.Columns.Add(new DataColumn("TipoPago", typeof(string)));
                dt.Columns.Add(new DataColumn("TipoPago_", typeof(string)));
                dt.Columns.Add(new DataColumn("Total", typeof(float)));
                dt.Columns.Add(new DataColumn("NumeroEquipo", typeof(string)));
                dt.Columns.Add(new DataColumn("IdAnexo", typeof(int)));
                dt.Columns.Add(new DataColumn("IdPackingList", typeof(int)));
                dt.Columns.Add(new DataColumn("Tipo", typeof(string)));
                dt.Columns.Add(new DataColumn("MontoOriginal", typeof(float)));

                dt.Columns.Add(new DataColumn("EstimatedTotal", typeof(float)));
                dt.Columns.Add(new DataColumn("TotalDifference", typeof(float)));
                

                DataRow dr;
                dr = dt.NewRow();
                // int.MinValue as the charge id, and -1 for the service, currency, attachment and
                // packing-list ids, mark the row as new and unselected.
                dr[0] = int.MinValue;
                dr[1] = -1;
                dr[2] = -1;
                dr[3] = "0.00";
                dr[4] = "";
                dr[5] = "C"; //"C":por cobrar, "P":Pagar
                dr[6] = "";
                dr[7] = "";
                dr[8] = "";
                dr[9] = "0.00";
                dr[10] = "";
                dr[11] = -1;
                dr[12] = -1;
                dr[13] = "";
                dr[14] = "0.00";
                dr[15] = "0.00";
                dr[16] = "0.00";
                dt.Rows.Add(dr);

                // EditItemIndex must be set before DataBind so that row 0 is created with its edit
                // template, whose dropdowns are looked up next.
                grdCargosExtra.EditItemIndex = 0;

                grdCargosExtra.DataSource = dt;
                grdCargosExtra.DataBind();
                DropDownList ddlService = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[2].FindControl("ddlService");
                ddlService.SelectedValue = "-1";
                DropDownList cmbMoneda = (DropDownList)grdCargosExtra.Items[grdCargosExtra.EditItemIndex].Cells[3].FindControl("cmbMoneda");
                // The BL currency is preselected in the row's currency combo only when the
                // document already has equipment rows.
                if (grdEquipos.Items.Count > 0) BuscarEnCombo(cmbMoneda, ddlBLCurrency.SelectedValue);

                txtUbicacionPagina.Value = "DE";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Builds the equipment/invoice summary and the collect and prepaid totals, shows them, and
        /// writes the totals back to the document through ActualizarTotalPrepaidCollect. The
        /// displayed totals come from extra-charge rows matched to equipment.
        /// </summary>
        private void CalcularTotales()
        {
            try
            {
                double CostoPorCobrar = 0,
                    CostoPrepagado = 0;

                string StrCurrency = string.Empty;

                // With no BL currency chosen, the currency suffix stays empty.
                if (ddlBLCurrency.SelectedValue != "-1")
                    StrCurrency = " (" + ddlBLCurrency.SelectedItem.Text.ToString() + ")";

                //facturas
                if (grdPackingList.Items.Count > 0)
                {
                    string strFacturas, strFacturasFinal, strEquipo, strEquiposFinal, strRenglonFA;
                    string cellText1, cellText2;
                    int i;
                    strFacturas = "<table border='1' width='100%' id='table1' cellspacing=0><tr  bgcolor='#dbdfe6'><td width=60%><b>" + LocRM.GetString("Equipo") + "</b></td><td width=40%><b>" + LocRM.GetString("Factura") + "</b></td></tr>";
                    strFacturasFinal = string.Empty;
                    strEquipo = string.Empty;
                    cellText2 = string.Empty;
                    strEquiposFinal = "</Table>";
                    strRenglonFA = string.Empty;

                    // Adds a table row only when the invoice text in column 20 differs from the
                    // last one added, so consecutive lines of one invoice appear once. For
                    // example, invoices F1, F1, F2 produce two rows, each paired with the
                    // equipment text from column 2.
                    for (i = 0; i < grdPackingList.Items.Count; i++)
                    {
                        if (grdPackingList.Items[i].Cells[20].Text.Trim() != cellText2)
                        {
                            cellText1 = grdPackingList.Items[i].Cells[2].Text;
                            cellText2 = grdPackingList.Items[i].Cells[20].Text;
                            strFacturasFinal = strFacturasFinal + "<tr><td>" + cellText1 + "</td><td>" + cellText2 + "</td></tr>";
                        }
                    }

                    strRenglonFA = strFacturas + strFacturasFinal + strEquiposFinal;

                    string Mensaje = string.Empty;

                    if (Request.QueryString["IdDocumentoTransporte"] != null)
                    {
                        // When the destination-location query for the document returns no rows,
                        // the summary includes the MercanciaRecibida text.
                        DataTable dt = clsDocumentoTransporte.ConsultarUbicacionesDestinoXDocumentoTransporte(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdDocumentoTransporte"].ToString()), Session["culture"].ToString(), true);
                        if (dt.Rows.Count.Equals(0))
                        {
                            Mensaje = LocRM.GetString("MercanciaRecibida");
                        }
                    }

                    lblPL.Text = LocRM.GetString("TotalEquipos") + ": <b>" + grdEquipos.Items.Count.ToString() +
                        "</b><br>" + Mensaje + "<br>" + strRenglonFA;
                }
                else
                    lblPL.Text = LocRM.GetString("DocumentoNoTienePL");

                double TotalPorCobrarCE = 0, TotalPrepagadoCE = 0;

                // Charge amounts come from column 14 and the charge's packing-list id from column
                // 19 of the charge grid. That id is matched against column 1 of the equipment
                // grid, where a column 16 value of "P" counts as prepaid and anything else as
                // collect.
                foreach (DataGridItem gridItemCE in grdCargosExtra.Items)
                {
                    foreach (DataGridItem gridItem in grdEquipos.Items)
                    {
                        if (gridItemCE.Cells[19].Text.Trim() == gridItem.Cells[1].Text.Trim())
                        {
                            if (gridItem.Cells[16].Text.Trim() == "P") TotalPrepagadoCE += double.Parse(gridItemCE.Cells[14].Text.Trim()); else TotalPorCobrarCE += double.Parse(gridItemCE.Cells[14].Text.Trim());
                        }
                    }
                }

                // The totals are formatted with four decimals, and those texts are parsed back for
                // the database update, so the stored amounts are the rounded ones; for example,
                // 12.34567 is stored as 12.3457.
                double TotalPorCobrar = CostoPorCobrar + TotalPorCobrarCE;
                double TotalPrepaid = CostoPrepagado + TotalPrepagadoCE;

                lblCostoTotal.Text = LocRM.GetString("TotalCollect") + ": <b><font size='2'>" + TotalPorCobrar.ToString("F4") +
                    "</font></b> " + LocRM.GetString("Prepagado") + ": <b><font size='2'>" + TotalPrepaid.ToString("F4") + StrCurrency;
                txtTotalCollect.Text = TotalPorCobrar.ToString("F4");
                txtTotalPrepaid.Text = TotalPrepaid.ToString("F4");
                lblMoneda.Text = StrCurrency;

                //Actualizando los montos
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ActualizarTotalPrepaidCollect(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), float.Parse(txtTotalPrepaid.Text), float.Parse(txtTotalCollect.Text));
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
                // On a validation error, the collect-total box becomes editable with a solid
                // border.
                txtTotalCollect.ReadOnly = false;
                txtTotalCollect.BorderStyle = BorderStyle.Solid;
            }
        }

        /// <summary>
        /// Renders a location's number, type, name, address, postal code, country and city as an
        /// HTML table into the given element, and clears the element when the id returns no row.
        /// Database values are HTML-encoded before concatenation, while resource texts are inserted
        /// as they are.
        /// </summary>
        private void DesplegarDatosUbicacion(HtmlGenericControl Etiqueta, int IdUbicacion)
        {
            DataTable dt = clsUbicacion.ConsultarUbicacionXId(ApplicationSettings.ConnectionString, IdUbicacion, Session["culture"].ToString()).Tables[0];

            if (dt.Rows.Count == 0)
            {
                Etiqueta.InnerHtml = string.Empty;
            }
            else
            {
                string NumeroUbicacion = Server.HtmlEncode(dt.Rows[0]["NumeroUbicacion"].ToString());
                string NombreTipoUbicacion = Server.HtmlEncode(dt.Rows[0]["NombreTipoUbicacion"].ToString());
                string Descripcion = Server.HtmlEncode(dt.Rows[0]["Descripcion"].ToString());
                string Domicilio = Server.HtmlEncode(dt.Rows[0]["Domicilio"].ToString());
                string CP = Server.HtmlEncode(dt.Rows[0]["CP"].ToString());
                string Pais = Server.HtmlEncode(dt.Rows[0]["NombrePais"].ToString());
                string Ciudad = Server.HtmlEncode(dt.Rows[0]["Ciudad"].ToString());

                Etiqueta.InnerHtml = "<table border='0'cellSpacing='0' width='100%'><tr><td width='50%'>" + LocRM.GetString("Ubicacion") + ":</td><td width='50%'><font color='#1F4F73'>" + NumeroUbicacion
                    + "</font></td></tr><tr><td width='50%'>" + LocRM.GetString("TipoUbicacion") + ":</td><td width='50%'><font color='#1F4F73'>" + NombreTipoUbicacion

                    + "</font></td></tr><tr><td width='50%'>" + LocRM.GetString("Nombre") + ":</td><td width='50%'><font color='#1F4F73'>" + Descripcion
                    + "</font></td></tr>"

                    + " <tr><td width='50%'>" + LocRM.GetString("Domicilio") + ":</td><td width='50%'><font color='#1F4F73'>" + Domicilio
                    + "</font></td></tr><tr><td width='50%'>" + LocRM.GetString("CP") + ":</td><td width='50%'><font color='#1F4F73'>" + CP
                    + "</font></td></tr>"

                    + " <tr><td width='50%'>" + LocRM.GetString("Pais") + ":</td><td width='50%'><font color='#1F4F73'>" + Pais
                    + "</font></td></tr><tr><td width='50%'>" + LocRM.GetString("Ciudad") + ":</td><td width='50%'><font color='#1F4F73'>" + Ciudad
                    + "</font></td></tr></table>";
            }
        }

        /// <summary>
        /// Shows the details for the chosen delivery location; the "-1" placeholder clears the
        /// panel instead of being looked up.
        /// </summary>
        private void cmbUbicacionesEntrega_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbUbicacionesEntrega.SelectedValue != "-1")
                    DesplegarDatosUbicacion(lblUbicacionEntrega, int.Parse(cmbUbicacionesEntrega.SelectedValue));
                else
                    lblUbicacionEntrega.InnerHtml = string.Empty;

                txtUbicacionPagina.Value = "PL";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes the packing-list line at the given grid index unless it is already received or
        /// has a nonzero crossed quantity, then rebinds the grids and recomputes totals. The column
        /// 0 value identifies the line for both the check and the delete.
        /// </summary>
        private void EliminarDetallePackingList(int Indice)
        {
            try
            {
                DataTable dtRecibida = clsDocumentoTransporte.ValidarPackingRecibido(ApplicationSettings.ConnectionString, int.Parse(grdPackingList.Items[Indice].Cells[0].Text.Trim())).Tables[0];
                if (dtRecibida.Rows.Count > 0)
                {
                    string Recibida = dtRecibida.Rows[0]["Recibida"].ToString().Trim();
                    // The received flag is accepted as either "1" or "True", so both a numeric and
                    // a boolean column value block the deletion.
                    if (Recibida == "1" || Recibida == "True")
                    {
                        // The alert is registered with script tags added by the framework and
                        // calls the page's Cargar function first. Both alerts use the key "me".
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "Cargar(); alert('" + LocRM.GetString("ErrorEliminarPL") + "');", true);
                        return;
                    }

                    float cantCruzadaUMP = float.Parse(dtRecibida.Rows[0]["CantCruzadaUMP"].ToString().Trim());

                    if (cantCruzadaUMP != 0)
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "Cargar(); alert('" + LocRM.GetString("ErrorEliminarPL2") + "');", true);
                        return;
                    }
                }
                // If the check returns no rows, nothing blocks the deletion.
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.EliminarDetallePackingList(ApplicationSettings.ConnectionString, int.Parse(grdPackingList.Items[Indice].Cells[0].Text.Trim()), int.Parse(grdPackingList.Items[Indice].Cells[19].Text.Trim()));
                ConsultarPackingList();
                ConsultarFacturas();
                CalcularTotales();
                trFacturas.Visible = false;
                trGridFacturas.Visible = false;
                btnLigarFactura.Visible = false;
                txtUbicacionPagina.Value = "PL";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Deletes an invoice from a packing list given "IdPackingList,IdFactura", for example
        /// "45,978". Checks run in order: related packages block unless cargoRelease is true, then
        /// YMS reception blocks, then WMS reception; each shows its own alert and stops. Unlike
        /// EliminarDetallePackingList, the delete runs only when the check returns a row, and no
        /// grids are rebound here.
        /// </summary>
        private void Eliminar_DetallePackingList(string Valores, bool cargoRelease)
        {
            try
            {
                string[] tableIds = Valores.Split(',');
                int IdPackingList = int.Parse(tableIds[0]);
                int IdFactura = int.Parse(tableIds[1]);
                DataTable dt = clsDocumentoTransporte.ValidarPackingRecibido(ApplicationSettings.ConnectionString, IdPackingList).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (int.Parse(dt.Rows[0]["EmpaquesRelacionados"].ToString()) > 0 && !cargoRelease)
                    {
                        // This overload takes the script text as given, so the script tags are
                        // written into the string itself.
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:Cargar(); alert('" + LocRM.GetString("1BLL194") + "');</script>");
                        return;
                    }
                    if  ((bool)dt.Rows[0]["RecepcionYMS"])
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:Cargar(); alert('" + LocRM.GetString("1BLL195") + "');</script>");
                        return;
                    }
                    if ((bool)dt.Rows[0]["RecepcionWMS"])
                    {
                        ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:Cargar(); alert('" + LocRM.GetString("1BLL196") + "');</script>");
                        return;
                    }

                    MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.EliminarDetallePackingList(ApplicationSettings.ConnectionString, IdPackingList, IdFactura);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Rebinds the packing list and invoices before CalcularTotales, which reads
        /// grdPackingList, then hides the invoice-selection rows. This matches the refresh that
        /// follows a single-line delete.
        /// </summary>
        private void ConsultarGrid_DetallePackingList()
        {
            ConsultarPackingList();
            ConsultarFacturas();
            CalcularTotales();
            trFacturas.Visible = false;
            trGridFacturas.Visible = false;
            btnLigarFactura.Visible = false;
            txtUbicacionPagina.Value = "PL";
        }

        /// <summary>
        /// Deletes the packing list in txtIdPackingList and then its extra charges. The delete call
        /// returns YMS and WMS reception flags, and a set flag raises a validation exception that
        /// is caught below and shown. The charges are therefore removed only when neither flag is
        /// set.
        /// </summary>
        private void EliminarPackingList()
        {
            try
            {
                if (txtIdPackingList.Value == string.Empty)
                {
                    custError.ErrorMessage = LocRM.GetString("ErrorBorrarEquipos");
                    custError.IsValid = false;
                    return;
                }

                string EquipmentNo = string.Empty;
                int IdPackingList = -1;
                // Looks up the equipment row with the same id; if none matches, IdPackingList
                // stays -1 for the charge removal.
                foreach (DataGridItem grd in grdEquipos.Items)
                    if (grd.Cells[1].Text.Trim() == txtIdPackingList.Value.Trim())
                    {
                        EquipmentNo = grd.Cells[3].Text.Trim();
                        IdPackingList = int.Parse(grd.Cells[1].Text.Trim());
                        break;
                    }
                // Rows[0] is read without a count check, so the call must return at least one row.
                DataTable dtRecepcion = clsDocumentoTransporte.EliminarPackingList(ApplicationSettings.ConnectionString, int.Parse(txtIdPackingList.Value)).Tables[0];
                if ((bool)dtRecepcion.Rows[0]["RecepcionYMS"]) throw new SupplyTrackValidationException("1BLL192");
                if ((bool)dtRecepcion.Rows[0]["RecepcionWMS"]) throw new SupplyTrackValidationException("1BLL193");
                clsDocumentoTransporte.EliminiarCargosExtraXEquipo(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value.Trim()), IdPackingList);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Refreshes every section after an equipment change. Equipment is bound first, then the
        /// packing list and invoices, then totals, because CalcularTotales reads the equipment and
        /// packing-list grids. It then clears the equipment selection and hides the invoice-linking
        /// controls before calling NuevoEquipo.
        /// </summary>
        private void ConsultarGridEquipos()
        {
            ConsultarEquipos(int.Parse(txtIdDocumento.Value));
            ConsultarPackingList();
            ConsultarFacturas();
            CalcularTotales();
            grdEquipos.SelectedIndex = -1;
            lnkLigarFactura.Visible = false;
            trFacturas.Visible = false;
            trGridFacturas.Visible = false;
            NuevoEquipo();
            txtUbicacionPagina.Value = "E";
        }

        /// <summary>
        /// Deletes an extra charge, then recalculates the amount of its equipment and the document
        /// totals.
        /// </summary>
        private void EliminarCargoExtra(int IdCargoExtra)
        {
            try
            {
                int IdPackingList = int.MinValue;
                // The charge is deleted first, but its packing-list id is read from the grid
                // afterwards, before ConsultarCargosExtra rebinds it; after the rebind the deleted
                // row would be gone. If no row matches, int.MinValue is passed on.
                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.EliminarCargosExtra(ApplicationSettings.ConnectionString, IdCargoExtra);
                //Busca el Idpacking List del cargo que se eliminó
                foreach (DataGridItem gridItem in grdCargosExtra.Items)
                    if (int.Parse(gridItem.Cells[0].Text.Trim()) == IdCargoExtra)
                    {
                        IdPackingList = int.Parse(gridItem.Cells[19].Text.Trim());
                        break;
                    }

                ConsultarCargosExtra();
                recalcularMontoEquipo(IdPackingList);
                CalcularTotales();
                txtUbicacionPagina.Value = "DE";
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Builds the payment-type list with "C" labelled PorCobrar and "P" labelled Prepagado. "P"
        /// is the same code the totals compare against in column 16 of the equipment grid.
        /// </summary>
        public DataTable dtTiposPago()
        {
            DataTable dtTipoPago = new DataTable();
            dtTipoPago.Columns.Add(new DataColumn("Clave", System.Type.GetType("System.String")));
            dtTipoPago.Columns.Add(new DataColumn("Nombre", System.Type.GetType("System.String")));
            DataRow drTipoPago;
            drTipoPago = dtTipoPago.NewRow();
            drTipoPago["Clave"] = "C";
            drTipoPago["Nombre"] = LocRM.GetString("PorCobrar");
            dtTipoPago.Rows.Add(drTipoPago);

            drTipoPago = dtTipoPago.NewRow();
            drTipoPago["Clave"] = "P";
            drTipoPago["Nombre"] = LocRM.GetString("Prepagado");
            dtTipoPago.Rows.Add(drTipoPago);

            return dtTipoPago;
        }
        #endregion Methods
    }
}
