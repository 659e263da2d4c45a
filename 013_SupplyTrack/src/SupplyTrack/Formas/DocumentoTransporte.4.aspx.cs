/*
 * Code-behind for the transport document page. It prices the selected equipment row from its
 * tariff, route distance and exchange rate, and writes the freight charge and packing-list amount.
 * It loads the master BL, payment type, cause and cause factor lists, and handles editing of the
 * extra-charges grid. It switches the page to read-only when the document already has receptions
 * or is closed, and exposes two JSON page methods that link insurances to the document. The
 * methods share the hidden fields for the document, tariff and route ids, ViewState["hdnUpdate"],
 * session values for culture, company and user type, and the BLReadOnly flag. Every pricing path
 * refreshes in the same order: rebind the charges, recompute totals, recompute the equipment
 * amount from the rebound charges grid, then rebind the equipment grid.
 */
#region Includes
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MELTEMEX.SupplyTrack.Clases;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

using System.Web.Services;
using System.Web.Script.Services;
using InventoryEngine.Business;

using SupplyTrack.DAL;
using SupplyTrack.Formas;
using System.Data.SqlClient;
using SupplyTrack.BLL;
using Microsoft.Web.GeneratedImage;
using SupplyTrack.Comunes.SysAuditorSearch;
#endregion

namespace SupplyTrack.Formas
{
    public partial class DocumentoTransporte : SupplyTrackPage
    {
        /// <summary>
        /// Prices the equipment row selected in grdEquipos. The freight is route distance times
        /// tariff cost, and the tariff's extra charges are added on top. Example: distance 120 and
        /// cost 2.5 give ITotal 300; extra charges of 50 with a factor of 1 give a packing-list
        /// amount of 350. It throws a validation exception when the tariff currency differs from
        /// the header currency and an exchange rate is missing in either direction.
        /// </summary>
        private void UpdateOld(int IdEquipment)
        {          
            int IdCurrency = 0;
            double IAmount, ITotal;
            float IDecVol = 0, IDecWeg = 0, IDecCan = 0;
            DataGridItem grdItemE;       
            // SelectedItem is null when no row is selected, so callers must select the equipment
            // row before calling.
            grdItemE = grdEquipos.SelectedItem;

            // Cell 2 of the equipment row holds its equipment id. When it does not match, pricing
            // is skipped but the grids are still refreshed below.
            if (int.Parse(grdItemE.Cells[2].Text.Trim()) == IdEquipment)
            {                
                DataSet dstariff = clsRutasLogisticas.ConsultarTabulador(ApplicationSettings.ConnectionString, 
                                    int.Parse(this.txtIdTabulador.Value), Session["culture"].ToString());
                DataSet dsRuta = clsRutasLogisticas.Consultar(ApplicationSettings.ConnectionString, int.Parse(this.txtIdRuta.Value), Session["culture"].ToString());
                DataSet dsCfgTarifario = clsRutasLogisticas.ConsultarCostosXTabulador(ApplicationSettings.ConnectionString, int.Parse(txtIdTabulador.Value));
                DataSet dsCargoExtraXTabulador = clsRutasLogisticas.ConsultarCargosExtraXTabulador(ApplicationSettings.ConnectionString, int.Parse(txtIdTabulador.Value));

                // Volume, weight and quantity stay zero and are sent as zeros to
                // AplicarPackingList; only the amounts are computed here.
                IAmount = IDecWeg = IDecCan = IDecVol = 0;

                // Column 6 of each extra-charge row is summed into IAmount. It is added to the
                // freight only in the packing-list amount, not in the freight charge itself.
                foreach (DataRow rowExtra in dsCargoExtraXTabulador.Tables[0].Rows)
                    IAmount += double.Parse(rowExtra.ItemArray[6].ToString());

                // Column 18 of the first tariff row is the tariff currency; the method assumes the
                // tariff query returns at least one row.
                IdCurrency = int.Parse(dstariff.Tables[0].Rows[0].ItemArray[18].ToString());

                // When hdnUpdate is set, the header currency is forced to the tariff currency
                // before the rates are read. The two currencies then match and the factor becomes
                // 1.
                if ((bool)this.ViewState["hdnUpdate"])//Se valida que se asigne la moneda correspondiente de la tarifa a la cabecera
                {
                    this.ddlBLCurrency.SelectedValue = dstariff.Tables[0].Rows[0].ItemArray[18].ToString();
                    Aplicar();
                }
                
                // Rates are queried in both directions, tariff currency to header currency and
                // back. Both must exist unless the currencies are equal.
                DataSet dsCambioMoneda = clsCatalogos.ConsultarTipoCambio(ApplicationSettings.ConnectionString, IdCurrency, int.Parse(this.ddlBLCurrency.SelectedValue),
                    string.Empty, string.Empty, Session["culture"].ToString(), int.MinValue);
                DataSet dsCambioMonedaInverso = clsCatalogos.ConsultarTipoCambio(ApplicationSettings.ConnectionString, int.Parse(this.ddlBLCurrency.SelectedValue), IdCurrency,
                    string.Empty, string.Empty, Session["culture"].ToString(), int.MinValue);

                float tipoCambio, tipoCambioInverso;

                //Si se requiere convertir la moneda, el factor de cambio debe existir, de lo contrario se muestra un mensaje de error
                if (int.Parse(this.ddlBLCurrency.SelectedValue) == IdCurrency || (dsCambioMoneda.Tables[0].Rows.Count > 0 && dsCambioMonedaInverso.Tables[0].Rows.Count > 0))
                {
                    // Equal currencies short-circuit to 1, so no rate row is read in that case.
                    tipoCambio = int.Parse(this.ddlBLCurrency.SelectedValue) == IdCurrency ? 1 :
                        float.Parse(dsCambioMoneda.Tables[0].Rows[0]["TipoCambio"].ToString());
                    tipoCambioInverso = int.Parse(this.ddlBLCurrency.SelectedValue) == IdCurrency ? 1 :
                        float.Parse(dsCambioMonedaInverso.Tables[0].Rows[0]["TipoCambio"].ToString());

                    // Freight in tariff currency, from the first route row's Distancia and the
                    // first cost-configuration row's Costo.
                    ITotal = (float.Parse(dsRuta.Tables[0].Rows[0]["Distancia"].ToString()) * float.Parse(dsCfgTarifario.Tables[0].Rows[0]["Costo"].ToString()));
                    // Records the freight as an extra charge on the document for this packing
                    // list. It passes the unconverted amount, the tariff currency and the amount
                    // converted with tipoCambio.
                    clsDocumentoTransporte.AplicarCargosExtraXDocumento(ApplicationSettings.ConnectionString,
                        int.MinValue, int.Parse(this.txtIdDocumento.Value),
                        int.Parse(dsCfgTarifario.Tables[0].Rows[0].ItemArray[4].ToString()), ITotal, IdCurrency, "F", "T",
                        int.Parse(dsCfgTarifario.Tables[0].Rows[0].ItemArray[5].ToString()), (ITotal * tipoCambio),
                        int.Parse(grdItemE.Cells[1].Text.Trim()), //IdPackingList
                        (ITotal));

                    // The packing-list amount is freight plus extra charges, converted to the
                    // header currency. The freight alone, converted, goes in the later amount
                    // argument, along with the selected cargo and service types.
                    clsDocumentoTransporte.AplicarPackingList(ApplicationSettings.ConnectionString,
                        int.Parse(grdItemE.Cells[1].Text.Trim()), int.MinValue, IdEquipment,
                        IDecVol, IDecWeg,
                        (ITotal + IAmount) * tipoCambio, IDecCan, int.Parse(this.ddlBLCurrency.SelectedValue),
                        grdItemE.Cells[3].Text, int.Parse(txtIdTabulador.Value), grdItemE.Cells[16].Text,
                        string.Empty, string.Empty, int.MinValue, (ITotal * tipoCambio), int.Parse(cmbTiposCarga.SelectedValue), int.Parse(cmbTiposServicios.SelectedValue));
                }
                else
                    throw new SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);
            }

            // Rebinding the charges first matters: recalcularMontoEquipo reads grdServices, so it
            // must see the charges just written.
            ConsultarCargosExtra();
            CalcularTotales();
            // When hdnUpdate is false, the equipment amount is rebuilt from the charge rows
            // instead of the value written above.
            if (!(bool)this.ViewState["hdnUpdate"])
                this.recalcularMontoEquipo(int.Parse(grdItemE.Cells[1].Text.Trim()));

            //Recargando los equipos para la actualización de las cantidades
            ConsultarEquipos(int.Parse(this.txtIdDocumento.Value.ToString()));
        }
        
        /// <summary>
        /// Prices the selected equipment row on the server side. It picks the exchange rate in
        /// force on the shipment date for the session company, then imports the tariff's extra
        /// charges into the document for that packing list. It returns without changes when the
        /// document is locked.
        /// </summary>
        private void Update(int IdEquipment)
        {
            if (!this.IsDocumentUpdatable(true))
                return;
            
            DataGridItem grdItemE;
            grdItemE = grdEquipos.SelectedItem;

            if (int.Parse(grdItemE.Cells[2].Text.Trim()) == IdEquipment)
            {
                DataSet dstariff = clsRutasLogisticas.ConsultarTabulador(ApplicationSettings.ConnectionString, 
                    int.Parse(this.txtIdTabulador.Value), Session["culture"].ToString());
                // Only the first tariff row is used; an empty result throws when indexing Rows[0].
                DataRow row_tariff = dstariff.Tables[0].Rows[0];

                // Unlike the currency step above, the header currency is taken from the tariff
                // only when the user has not chosen one, shown by "-1".
                if ((bool)this.ViewState["hdnUpdate"] && this.ddlBLCurrency.SelectedValue == "-1")//Se valida que se asigne la moneda correspondiente de la tarifa a la cabecera
                {
                    this.ddlBLCurrency.SelectedValue = row_tariff["IdMoneda"].ToString();
                    Aplicar();
                }

                decimal factor;

                // The shipment date in company time is passed as a yyyyMMdd string, together with
                // the company id from the session.
                factor = clsCatalogos.TipoCambioVigente(ApplicationSettings.ConnectionString,
                    int.Parse(row_tariff["IdMoneda"].ToString()),
                    int.Parse(ddlBLCurrency.SelectedValue),
                    tzShipmentDate.CompanyDateTime.Date.ToString("yyyyMMdd"),
                    int.Parse(Session["IdCompania"].ToString()));

                // A factor of 0 is treated as "no rate available" and stops the import before
                // anything is written.
                if (factor == 0)
                {
                    throw new SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);
                }

                clsDocumentoTransporte.ImportarCargosExtraXTabulador(ApplicationSettings.ConnectionString,
                    int.Parse(this.txtIdTabulador.Value), IdEquipment, int.Parse(this.txtIdDocumento.Value),
                    tzShipmentDate.CompanyDateTime.Date, int.Parse(grdItemE.Cells[1].Text.Trim()), Single.Parse(factor.ToString()),
                    int.Parse(row_tariff["IdMoneda"].ToString()));                
            }

            // Same refresh order as the other pricing path, so the equipment amount is computed
            // from the freshly rebound charges.
            ConsultarCargosExtra();
            CalcularTotales();
            if (!(bool)this.ViewState["hdnUpdate"])
                this.recalcularMontoEquipo(int.Parse(grdItemE.Cells[1].Text.Trim()));

            //Recargando los equipos para la actualización de las cantidades
            ConsultarEquipos(int.Parse(this.txtIdDocumento.Value.ToString()));
        }

        /// <summary>
        /// Maps the session user type to a payment code. "C" and "P" are returned unchanged; any
        /// other type, for example "T", yields an empty string.
        /// </summary>
        private string tipoPago()
        {
            string type= Session["Tipo"].ToString();
            switch (type)
            {
                case "C":
                    return "C";
                case "P":
                    return "P";
            }
            return string.Empty;
        }

        /// <summary>
        /// Recalcúla el monto del equipo
        /// </summary>
        private void recalcularMontoEquipo(int idPakingList)
        {

            // int.MinValue means no packing list, and nothing is recalculated. Otherwise cell 10
            // of each charge row whose cell 12 matches is summed. Rows with cell 11 "F" count as
            // weight and all others as volume. Example: rows F 100 and V 40 give an amount of 140,
            // and 100 as the weight amount.
            if (idPakingList != int.MinValue)
            {

                try
                {
                    double volumeCargo = 0.0;
                    double weightCargo = 0.0;

                    // The grid is read as currently bound, so ConsultarCargosExtra must have run
                    // first for the sums to reflect stored charges.
                    foreach (DataGridItem item in this.grdServices.Items)
                    {
                        if (int.Parse(item.Cells[12].Text.Trim()) == idPakingList)
                        {
                            switch (item.Cells[11].Text.Trim())
                            {
                                case "F":
                                    weightCargo += double.Parse(item.Cells[10].Text.Trim());
                                    break;
                                default:
                                    volumeCargo += double.Parse(item.Cells[10].Text.Trim());
                                    break;
                            }
                        }
                    }

                    // Only the total amount, the weight amount and the cargo and service types are
                    // meaningful here; the remaining arguments are MinValue or empty values.
                    clsDocumentoTransporte.AplicarPackingList(ApplicationSettings.ConnectionString,
                        idPakingList, int.MinValue, int.MinValue, Single.MinValue, Single.MinValue,
                        (weightCargo + volumeCargo), Single.MinValue, int.MinValue, string.Empty,
                        int.MinValue, string.Empty, string.Empty, string.Empty,
                        int.MinValue,
                        weightCargo, int.Parse(cmbTiposCarga.SelectedValue), int.Parse(cmbTiposServicios.SelectedValue));

                    //Recargando los equipos para la actualización de las cantidades
                    ConsultarEquipos(int.Parse(this.txtIdDocumento.Value.ToString()));

                }
                catch (Exception ex)
                {
                    // Any failure is shown through the custom validator with the error image
                    // prefix instead of propagating.
                    this.custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + ex.Message;
                    this.custError.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Decides whether the user type may use the selected payment type. Provider with Prepaid
        /// and Client with Collect always pass; Client with Prepaid passes only with role "1092".
        /// Types "T" and "2" pass with any payment type. Every other pair, for example Provider
        /// with Collect, fails.
        /// </summary>
        private bool validaPerfilTipoPago()
        {
            if ((Session["Tipo"].ToString() == "P" && cmbTipoPago.SelectedValue.ToString() == "P") //Proveedor y Tipo de Pago Pre-Paid -> No hace falta permiso 
                || (Session["Tipo"].ToString() == "C" && cmbTipoPago.SelectedValue.ToString() == "C") //Cliente y Tipo de Pago Collect -> No hace falta permiso
                || (Session["Tipo"].ToString() == "C" && cmbTipoPago.SelectedValue.ToString() == "P" //Cliente Collect -> Acceso a módulo Control de Perfiles/Cliente Collect
                && new SupplyTrack.BLL.SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1092"))
                || Session["Tipo"].ToString() == "T" // Transportista
                || Session["Tipo"].ToString() == "2" //Fabricante
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the master BL list from the transport type, route, company, document and
        /// selected carrier. Values that fail to parse stay 0, and an unselected carrier is sent as
        /// -1.
        /// </summary>
        private void loadDropDownListMasterBLs()
        {
            try
            {
                int tariffType;
                int.TryParse(this.txtTipoTransporte.Value, out tariffType);

                int IdRoute;
                int.TryParse(this.txtIdRuta.Value, out IdRoute);

                int idCompany;
                int.TryParse(Session["IdCompania"].ToString(), out idCompany);

                int idBillLading;
                int.TryParse(this.txtIdDocumento.Value, out idBillLading);

                //Obteniendo idProvider seleccionado
                int idProvider = -1;
                if (this.cmbProveedoresTransporte.SelectedValue != "-1")
                    idProvider = int.Parse(this.cmbProveedoresTransporte.SelectedValue);

                DataTable dtBLMasters = clsDocumentoTransporte.ConsultarBLMastersDisponibles(ApplicationSettings.ConnectionString, tariffType,
                    IdRoute, idCompany, idBillLading, idProvider).Tables[0];
                
                //Actualizando el dropdown de Masters
                this.ddlMasterNumber.Items.Clear();
                // This leading entry survives DataBind only if the list's AppendDataBoundItems is
                // true; otherwise binding replaces the items.
                this.ddlMasterNumber.Items.Add(new ListItem(this.LocRM.GetString("AllItemsCmb"), "-1"));

                this.ddlMasterNumber.DataSource = dtBLMasters;
                this.ddlMasterNumber.DataTextField = "BLMasterNumber";
                this.ddlMasterNumber.DataValueField = "IdBLMaster";
                this.ddlMasterNumber.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are caught here; other errors propagate to the page.
                this.custError.ErrorMessage = ex.Message;
                this.custError.IsValid = false;
            }
        }      

        /// <summary>
        /// Links the document to the master BL selected in the list once the document passes the
        /// lock check. The selected value is sent unchanged, so "-1" reaches AplicarRelBLMaster as
        /// is.
        /// </summary>
        private void ApplyRelBLMaster()
        {
            if (!this.IsDocumentUpdatable(true))
                return;

            int idBLMaster = int.Parse(this.ddlMasterNumber.SelectedValue);
            int idDocumento = int.Parse(this.txtIdDocumento.Value);

            clsDocumentoTransporte.AplicarRelBLMaster(ApplicationSettings.ConnectionString, idBLMaster, idDocumento);
        }

        /// <summary>
        /// Finds the first charge row whose cell 0 matches the given id, reading its price (cell 9)
        /// and packing list (cell 12), then rebinds the charges grid.
        /// </summary>
        private void recalcular_CargosExtras(int IdCargoXDocumento)
        {
            float Monto = 0;
            int IdPakingList = -1;
            foreach (DataGridItem item in this.grdServices.Items)
            {
                if (int.Parse(item.Cells[0].Text) == IdCargoXDocumento)
                {
                    Monto = float.Parse(item.Cells[9].Text);
                    IdPakingList = int.Parse(item.Cells[12].Text);
                    break;
                }
            }
            ConsultarCargosExtra();
        }

        /// <summary>
        /// Sets BLReadOnly and returns whether the document may be changed. A missing, non-numeric
        /// or non-positive id, such as a new document, counts as updatable. When receptions exist
        /// it returns false, optionally showing a message. A closed document returns false without
        /// a message. When Select returns null the document is treated as open.
        /// </summary>
        private bool IsDocumentUpdatable(bool showMessage)
        {
            int idDocumentoTransporte;
            if (Int32.TryParse(this.txtIdDocumento.Value, out idDocumentoTransporte) && idDocumentoTransporte > 0)
            {
                int existence = clsDocumentoTransporte.ExistenciaRecepcionesBL(idDocumentoTransporte, ApplicationSettings.ConnectionString);
                // The empty branch means any status other than Existente falls through to the
                // closed check.
                if (existence != (int)EnumExistenceRecepcion.Existente)
                {
                }
                else
                {
                    if (showMessage)
                    {
                        this.custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + Resources.Errors.CantModifyBLError;
                        this.custError.IsValid = false;
                    }
                    BLReadOnly = true;
                    return false;
                }

                DocumentoTransporteBLL dtBLL = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());
                SupplyTrack.Objects.DocumentoTransporte dt = dtBLL.Select(idDocumentoTransporte);
                if (dt != null)
                {
                    if (dt.Closed)
                    {
                        BLReadOnly = true;
                        return false;
                    }
                }

            }
            
            BLReadOnly = false;
            return true;
        }

        /// <summary>
        /// Disables every editing control once the document is locked. The grid parts assume the
        /// address grids have been bound, so their child table and last row exist and hold the
        /// named link buttons. They also assume the extra-charges rows carry btnEdit and btnDelete
        /// in cells 15 and 16.
        /// </summary>
        private void DisableUpdating()
        {
            this.btnValUbicacionEmb.Enabled = false;
            this.btnUbicacionEmb.Disabled = true;
            this.btnValUbicacionRec.Enabled = false;
            this.btnUbicacionRec.Disabled = true;
            this.btnNotificar_1.Disabled = true;
            this.btnNotificar2.Disabled = true;
            this.btnTransportista.Disabled = true;
            this.cmbProveedoresTransporte.Enabled = false;
            this.btnValUbicacionFinal.Enabled = false;
            this.btnUbicacionFinal.Disabled = true;
            this.ckbSameLocation.Enabled = false;
            this.ddlMasterNumber.Enabled = false;
            this.btnNuevoEquipo.Enabled = false;
            this.btnAgregarEquipo.Enabled = false;
            this.btnLinkToCargoRelease.Enabled = false;
            this.btnEliminarEquipos.Enabled = false;
            this.btnNuevoCargo.Enabled = false;
            this.btnAddService.Enabled = false;
            this.btnAddServiceOrder.Enabled = false;
            this.btnAddInsurance.Disabled = true;
            this.ddlBLCurrency.Enabled = false;
            this.btnLigarFactura.Enabled = false;
            this.btnStatusRuta.Enabled = false;
            this.tzShipmentDate.Enabled = false;
            this.tzETA.Enabled = false;
            
            //Disabling the last detail record in the Addresses grid
            DataGridItem lastBlShipaddress = (DataGridItem)this.grdEmbarcadores.Controls[0].Controls[this.grdEmbarcadores.Controls[0].Controls.Count - 1];
            ((LinkButton)lastBlShipaddress.FindControl("lnkEliminar")).Enabled = false;
            
            //Disabling the last detail record in the Addresses grid
            DataGridItem lastBlConsignee = (DataGridItem)this.grdReceptores.Controls[0].Controls[this.grdReceptores.Controls[0].Controls.Count - 1];
            ((LinkButton)lastBlConsignee.FindControl("lnkEliminarReceptor")).Enabled = false;

            //Disabling all the quotation helper links in the items grid
            foreach (DataGridItem gridItemEquipo in grdEquipos.Items)
            {
                ((HyperLink)gridItemEquipo.FindControl("hlkQuotation")).Enabled = false;
            }

            //Disabling all the edit and delete buttons in the extra charges
            foreach (DataGridItem gridItemCargoExtra in grdCargosExtra.Items)
            {
                ((Button)gridItemCargoExtra.Cells[15].FindControl("btnEdit")).Enabled = false;
                ((Button)gridItemCargoExtra.Cells[16].FindControl("btnDelete")).Enabled = false;
            }            
        }

        /// <summary>
        /// Method for setting type of reception and setting for not modify Closed bill lading
        /// </summary>
        protected void SetReceptionType()
        {
            // The reception button gets the warehouse or the YMS label depending on the reception
            // type. It is enabled only with the matching role and only when the Desactivar query
            // parameter is absent.
            if (clsDocumentoTransporte.DeterminarRecepcion(ApplicationSettings.ConnectionString, int.Parse(txtIdDocumento.Value), Session["culture"].ToString()) == (int)EnumTipoRecepcion.Almacen)
            {
                this.btnRecepción.Text = this.LocRM.GetString("RecepcionAlmacen");
                this.btnRecepción.Enabled = new SupplyTrack.BLL.SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("859") && (Request.QueryString["Desactivar"] == null);
            }
            else
            {
                this.btnRecepción.Text = this.LocRM.GetString("YMSRecepcion");
                this.btnRecepción.Enabled = new SupplyTrack.BLL.SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1060") && (Request.QueryString["Desactivar"] == null);
            }

            // Visibility is only switched on here; when YMS is not allowed, the button keeps
            // whatever visibility it already had.
            if (AllowedYms(txtGuia1.Text))
            {
                this.btnRecepción.Visible = true;
            }
        }

        /// <summary>
        /// Method that verifies if the BL belongs to the user area for working with YMS
        /// </summary>
        /// <param name="strBLNumber">string of BL Number</param>
        /// <returns>bool</returns>
        private bool AllowedYms(string strBLNumber)
        {
            // Looks up the document by exact BL number. It takes the first match's final location
            // and allows YMS when that location is among the current user's locations. No match,
            // or no user location, gives false.
            bool ymsAllowed = false;
            DocumentoTransporteBLL bllBillLading = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo());
            DocumentoTransporteFinder finderBillLading = new DocumentoTransporteFinder();
            IList<SupplyTrack.Objects.DocumentoTransporte> lstBillLadings = new List<SupplyTrack.Objects.DocumentoTransporte>();
            UbicacionBLL bllLocation = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
            UbicacionFinder finderLocation = new UbicacionFinder();
            IList<Ubicacion> lstUbications = new List<Ubicacion>();

            finderBillLading.NumeroGuia = strBLNumber;
            finderBillLading.ExactBLNumber = true;
            lstBillLadings = bllBillLading.Select(finderBillLading);

            if (lstBillLadings.Count > 0)
            {
                finderLocation.IdUbicacion = lstBillLadings[0].IdUbicacionFinal;
                lstUbications = bllLocation.SelectLocationByUser(finderLocation);
                if (lstUbications.Count > 0)
                {
                    ymsAllowed = true;
                }
            }
            return ymsAllowed;
        }

        #region InsuranceBL
        /// <summary>
        /// Binds the document's insurances; a missing or non-numeric document id is sent as 0.
        /// </summary>
        private void LoadInsurances()
        {
            InsuranceXBillLadingBLL insuranceBLL = new InsuranceXBillLadingBLL(getLoginInfo());
            InsuranceXBillLadingFinder insuranceFinder = new InsuranceXBillLadingFinder();
            int idDocumentoTransporte;
            Int32.TryParse(this.txtIdDocumento.Value, out idDocumentoTransporte);
            insuranceFinder.IdDocumentoTransporte = idDocumentoTransporte;
            grdInsurances.DataSource = insuranceBLL.Select(insuranceFinder);
            grdInsurances.DataBind();
        }
        /// <summary>
        /// JSON page method for client-side POST calls. Being static, it has no access to page
        /// controls or ViewState. It needs both ids positive, and any exception during the insert
        /// is turned into false.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static bool AddInsuranceToBillLading(int idInsurance, int idBillLading)
        {
            if (idInsurance > 0 && idBillLading > 0)
            {
                try
                {
                    InsuranceXBillLadingBLL insuranceBLL = new InsuranceXBillLadingBLL(getLoginInfo());
                    InsuranceXBillLading insurance = new InsuranceXBillLading();
                    insurance.IdInsurance = idInsurance;
                    insurance.IdDocumentoTransporte = idBillLading;
                    insuranceBLL.Insert(insurance);
                    return true;
                }
                catch(Exception ex)
                {
                    return false;
                }                
            }
            return false;
        }
        /// <summary>
        /// Permanently removes one insurance link by its id; a non-positive id or any exception
        /// returns false.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = false, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static bool DeleteInsuranceToBillLading(int idInsuranceBillLading)
        {
            if (idInsuranceBillLading > 0)
            {
                try
                {
                    InsuranceXBillLadingBLL insuranceBLL = new InsuranceXBillLadingBLL(getLoginInfo());
                    insuranceBLL.PhysicalDelete(idInsuranceBillLading);
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Rebuilds the payment list. A default of "P" hides Collect and a default of "C" hides
        /// Prepaid, unless that option is the one being selected. Example: default "P" and selected
        /// "-1" give All and Prepaid. selectedValue must be one of the added values, or setting
        /// SelectedValue throws.
        /// </summary>
        private void LoadPaymentType(string selectedValue)
        {
            this.cmbTipoPago.ClearSelection();
            this.cmbTipoPago.Items.Clear();
            this.cmbTipoPago.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            if (DefaultPaymentType != "P" || selectedValue == "C")
                this.cmbTipoPago.Items.Add(new ListItem(Resources.SupplyTrack.Collect, "C"));
            if (DefaultPaymentType != "C" || selectedValue == "P")
                this.cmbTipoPago.Items.Add(new ListItem(Resources.SupplyTrack.Prepaid, "P"));
            this.cmbTipoPago.SelectedValue = selectedValue;
        }        

        //Armando combobox con todas las causas
        private void loadCauses()
        {
            // Loads causes for the DT module. Any Spanish culture is queried as es-MX and
            // everything else as en-US. The all-items entry is appended after binding, so it
            // appears last and is preselected.
            try
            {
                LoginInfo oLogin = getLoginInfo();

                CausaBLL cause = new CausaBLL(oLogin);
                Causa causaFinder = new Causa();
                cause.Culture = oLogin.Culture;

                string codigoISO = getLoginInfo().Culture;
                if (codigoISO.StartsWith("es")) { codigoISO += "-MX"; causaFinder.Culture = "es-MX"; } else { causaFinder.Culture = "en-US"; }

                causaFinder.IdModule = "DT";

                IList<Causa> lstCausas = cause.GetAllCausasLng(causaFinder);
                ddlCausa.DataSource = lstCausas;
                ddlCausa.DataTextField = "description";
                ddlCausa.DataValueField = "IdCausa";
                ddlCausa.DataBind();
                ddlCausa.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                ddlCausa.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.ErrorMessage = ex.Message;
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Loads cause factors for the DT module in the session culture, with the all-items entry
        /// appended last and preselected. It has no exception handling, so errors propagate.
        /// </summary>
        private void loadCauseFactor()
        {
            IList<CauseFactor> lstCauseFactor = new List<CauseFactor>();
            CauseFactorDAL Cfactor = new CauseFactorDAL();
            CauseFactor FindCfactor = new CauseFactor();
            FindCfactor.Culture = Session["Culture"].ToString();
            FindCfactor.IdModule = "DT";
            lstCauseFactor = Cfactor.Select(FindCfactor);

            DropDownCauseFactor.DataSource = lstCauseFactor;
            DropDownCauseFactor.DataSource = lstCauseFactor;
            DropDownCauseFactor.DataTextField = "description";
            DropDownCauseFactor.DataValueField = "IdCauseFactor";
            DropDownCauseFactor.DataBind();
            DropDownCauseFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            DropDownCauseFactor.SelectedValue = "-1";
        }

        /// <summary>
        /// Puts the clicked charge row into edit mode only when the document is updatable. It
        /// rebinds so the edit template and its quantity and price boxes are created.
        /// </summary>
        protected void grdServices_EditCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (!IsDocumentUpdatable(true))
                    return;
                this.grdServices.EditItemIndex = e.Item.ItemIndex;
                ConsultarCargosExtra();

                TextBox txtQuantity = (TextBox)this.grdServices.Items[this.grdServices.EditItemIndex].Cells[8].FindControl("txtQuantity");
                TextBox txtUnitaryPrice = (TextBox)this.grdServices.Items[this.grdServices.EditItemIndex].Cells[9].FindControl("txtUnitaryPrice");
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.ErrorMessage = ex.Message;
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Leaves edit mode and rebinds the charges so the row shows its read-only template again.
        /// </summary>
        protected void grdServices_CancelCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                this.grdServices.EditItemIndex = -1;
                ConsultarCargosExtra();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.ErrorMessage = ex.Message;
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Saves quantity and unit price for the edited charge and stores Total as price times
        /// quantity, for example 3 × 12.50 = 37.50. Empty boxes stop with a message. Non-numeric
        /// text makes decimal.Parse throw a FormatException, which is not caught here.
        /// </summary>
        protected void grdServices_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                LoginInfo oLogin = getLoginInfo();
                CargoExtra cargoTofind = new CargoExtra();
                CargoExtraBLL cargo_blo = new CargoExtraBLL(oLogin);

                int idCargoXDoc = Int32.Parse(e.Item.Cells[0].Text.Trim());

                TextBox txtQty = (TextBox)e.Item.FindControl("txtQuantity");
                if (txtQty.Text == string.Empty)
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + Resources.SupplyTrack.ServiceRequired + "</img>";
                    custError.IsValid = false;
                    return;
                }
                decimal qty = decimal.Parse(txtQty.Text);

                TextBox txtPrice = (TextBox)e.Item.FindControl("txtUnitaryPrice");
                if (txtPrice.Text == string.Empty)
                {
                    custError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'>" + Resources.SupplyTrack.ServiceRequired + "</img>";
                    custError.IsValid = false;
                    return;
                }
                decimal price = decimal.Parse(txtPrice.Text);
                //aqui el backend para enviar modificación

                cargoTofind.Quantity = qty;
                cargoTofind.Monto = price;
                cargoTofind.Total = price * qty;
                cargoTofind.IdCargoExtraDocumento = idCargoXDoc;
                cargo_blo.Update(cargoTofind);


                this.grdServices.EditItemIndex = -1;
                ConsultarCargosExtra();
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.ErrorMessage = ex.Message;
                this.custError.IsValid = false;
            }

        }

        /// <summary>
        /// Deletes the charge only when the document is updatable and cell 0 parses to a positive
        /// id.
        /// </summary>
        protected void grdServices_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            try
            {
                if (!IsDocumentUpdatable(true))
                    return;
                int IdCargoXDocumento;
                if(Int32.TryParse(e.Item.Cells[0].Text.Trim(), out IdCargoXDocumento) 
                    && IdCargoXDocumento > 0)
                    EliminarCargoExtra(IdCargoXDocumento);
             
            }
            catch (SupplyTrackValidationException ex)
            {
                this.custError.ErrorMessage = ex.Message;
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Colors data rows red in cells 1–5 and 7–11 when cell 15 is "0". It does the same when
        /// cell 16 differs from cell 19 or cell 17 differs from cell 18. Header, footer and other
        /// row types are skipped because their cells do not hold numbers.
        /// </summary>
        protected void grdServices_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            DataGridItem oItem = e.Item;
            decimal DocWeight = 0;
            decimal DocVolume = 0;
            decimal CalWeight = 0;
            decimal CalVolume = 0;

            if (oItem.ItemType == ListItemType.Item || oItem.ItemType == ListItemType.AlternatingItem)
            {

                CalVolume = decimal.Parse(e.Item.Cells[16].Text.Trim());
                DocWeight = decimal.Parse(e.Item.Cells[19].Text.Trim());
                CalWeight = decimal.Parse(e.Item.Cells[17].Text.Trim());
                DocVolume = decimal.Parse(e.Item.Cells[18].Text.Trim());

                if (e.Item.Cells[15].Text.Trim() == "0")
                {
                    e.Item.Cells[1].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[2].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[3].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[4].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[5].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[7].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[8].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[9].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[10].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[11].ForeColor = System.Drawing.Color.Red;
                }

                if (CalVolume != DocWeight || CalWeight != DocVolume)
                {

                    e.Item.Cells[1].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[2].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[3].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[4].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[5].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[7].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[8].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[9].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[10].ForeColor = System.Drawing.Color.Red;
                    e.Item.Cells[11].ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        protected void btnExceptionDetail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The provider id is JavaScript-encoded, so quotes in the value cannot end the string
        /// passed to PackIssues.
        /// </summary>
        protected void btnIssues_Click(object sender, EventArgs e)
        {
            string idProvider = txtIdProveedor.Value;
            ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "PackIssues", "javascript:PackIssues('" + HttpUtility.JavaScriptStringEncode(idProvider) + "');", true);
        }

        /// <summary>
        /// Copies the invoice's details into the pre-packing list from the hidden field, then
        /// assigns package identifiers. The details must exist before the identifiers are assigned.
        /// It then rebinds packing lists and invoices, hides the invoice-linking rows and refreshes
        /// the reception button. Any error is shown through the validator.
        /// </summary>
        protected void LoadInvoiceByPrePackingList(int IdInvoice)
        {
            try
            {
                int IdPrePackingList = int.Parse(txtIdPackingList.Value);
                PackingListBLL packingBLL = new PackingListBLL(SupplyTrackPage.getLoginInfo());
                packingBLL.InsertPackingListDetailsFromInvoice(IdInvoice, IdPrePackingList);

                //Asigna la identificación de Paquete a los Prepacking
                BLPackageBLL blPackageBLL = new BLPackageBLL(SupplyTrackPage.getLoginInfo());
                blPackageBLL.InsertsPackageIdentifiersOfBLPackages(IdPrePackingList);

                this.ConsultarPackingList();
                this.ConsultarFacturas();
                grdDetalleFactura.Visible = false;
                trGridFacturas.Visible = false;
                trLigarFactura0.Visible = false;
                trLigarFactura.Visible = false;
                trLigarFacturaDestinationData.Visible = false;
                lblMensajesFactura.Text = string.Empty;
                btnLigarFactura.Enabled = false;

                SetReceptionType();
            }
            catch (Exception ex)
            {
                this.custError.ErrorMessage = ex.Message;
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Returns false when any equipment row's cell 3 equals the number exactly (untrimmed,
        /// case-sensitive), and true otherwise, including for an empty grid.
        /// </summary>
        public bool IsCorrectEquipmentNumber(string number)
        {
            bool flag = true;
            foreach (DataGridItem item in this.grdEquipos.Items)
            {
                if (item.Cells[3].Text == number)
                {
                    flag = false;
                    break;
                }
            }
            return flag;
        }

        #region Web Form Designer generated code

        /// <summary>
        /// Init requerido por el diseñador web ASP.NET.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: llamada requerida por el diseñador de Web Forms
            //
            InitializeComponent();
            // Event handlers are wired before the base Init runs, so they are attached before
            // postback events are raised.
            base.OnInit(e);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStatusRuta.Click += new System.EventHandler(this.btnStatusRuta_Click);
            // 
            // btnSiguienteDG
            // 
            this.btnSiguienteDG.Click += new System.EventHandler(this.btnSiguienteDG_Click);
            // 
            // btnSiguienteDI
            // 
            this.btnSiguienteDI.Click += new System.EventHandler(this.btnSiguienteDI_Click);
            // 
            // btnSiguienteRT
            // 
            this.btnSiguienteRT.Click += new System.EventHandler(this.btnSiguienteRT_Click);
            // 
            // btnSiguientePL
            // 
            this.btnSiguientePL.Click += new System.EventHandler(this.btnSiguientePL_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnConsultar
            // 
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
        }
        #endregion
    }
}
