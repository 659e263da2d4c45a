/*
 * Shows, clears and edits data for one sale invoice on this page. It shows and clears discharge
 * results, and edits the location details of the customer, carrier and deliver-to parties.
 * Discharges reads the discharged and not-discharged results for an invoice and joins them to the
 * invoice items for two grids in a dialog. DeleteDischarges removes those results for each invoice
 * detail whose ERP check is false, then updates the invoice. The three edit handlers copy a
 * party's hdn-prefixed values into one shared dialog and store the party name in the dialog Title.
 * The close handler uses that Title to decide which party's hdn values and labels to write back.
 * Country, state and city drop-downs are filled in cascade from catalog queries, with "-1" meaning
 * nothing selected.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using System.Xml.Serialization;
using SiiUtilities;
using WebControlsEx;
using BrimelorD.Logic;
using Brimelor.Product.WMS.Logic;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        #region Discharges
        /// <summary>
        /// Borrar resultados de los dicharges
        /// </summary>
        /// <param name="IdFactura"></param> 
        public void DeleteDischarges(int IdFactura)
        {
            // Used only as a filter that carries the invoice id into the detail lookup.
            FacturaDetalle item = new FacturaDetalle();
            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            FacturaDetalleBLL itemsInvFacturaBLL = new FacturaDetalleBLL(getLoginInfo());
            ResultDischargeBLL resultDischargeBLL = new ResultDischargeBLL(getLoginInfo());
            IList<ResultDischarge> resultDischarges = new List<ResultDischarge>();
            ResultNotDischargeBLL resultNotDischargeBLL = new ResultNotDischargeBLL(getLoginInfo());
            IList<ResultNotDischarge> resultNotDischarges = new List<ResultNotDischarge>();

            IList<FacturaDetalle> lstItemsByInvoice = new List<FacturaDetalle>();

            item.IdFactura = IdFactura;
            // When the invoice has no details the loop does nothing and only the invoice update at
            // the end runs.
            lstItemsByInvoice = itemsInvFacturaBLL.SelectIdInvoiceDetailbyInvoice(item);

            foreach (FacturaDetalle fd in lstItemsByInvoice)
            {
                // Discharge results are fetched per invoice detail, so each detail is checked and
                // cleared on its own.
                resultDischarges = resultDischargeBLL.SelectResultDischarge(fd.IdDetalleFactura);
                if (resultDischarges.Count > 0)
                {
                    //Verifica si la factura es enviada al ERP o no, si es enviada no se borra, ya que es lo que muestra la correccion de discharges
                    if (!facturaBLL.CheckIfSentERP(fd.IdDetalleFactura))
                    {
                        // Results are deleted one at a time; a failure partway leaves the earlier
                        // deletions done and the later ones in place.
                        foreach (ResultDischarge resultadoCargaDescarga in resultDischarges)
                        {
                            resultDischargeBLL.DeleteResultDischarge(resultadoCargaDescarga);
                        }
                    }

                }

                // Not-discharged results follow the same rule as discharged ones, with a separate
                // ERP check, so a detail can have one kind cleared whatever the other kind holds.
                resultNotDischarges = resultNotDischargeBLL.SelectResultNotDischarge(fd.IdDetalleFactura);
                if (resultNotDischarges.Count > 0)
                {
                    //Verifica si la factura es enviada al ERP o no, si es enviada no se borra, ya que es lo que muestra la correccion de discharges
                    if (!facturaBLL.CheckIfSentERP(fd.IdDetalleFactura))
                    {
                        foreach (ResultNotDischarge notDischarge in resultNotDischarges)
                        {
                            resultNotDischargeBLL.DeleteResultNotDischarge(notDischarge);
                        }
                    }

                }
            }

            //Cambiar a variable Dischargered la columna de Descargadas en la tabla Factura.
            facturaBLL.UpdateDischargedInvoice(IdFactura);
        }

        /// <summary>
        /// Despliega las descargas en la pagina
        /// </summary>
        /// <param name="IdFactura"></param> 
        public void Discharges(int IdFactura)
        {
            // The grids are built only while neither the rollback-accept nor the notification
            // button is shown; in any other state the dialog is just kept hidden.
            if (btnAcceptRollac.Visible == false && btnSendNotification.Visible == false)
            {
                ResultDischargeBLL resultDischargeBLL = new ResultDischargeBLL(getLoginInfo());
                IList<ResultDischarge> resultDischarges = new List<ResultDischarge>();
                ResultNotDischargeBLL resultNotDischargeBLL = new ResultNotDischargeBLL(getLoginInfo());
                IList<ResultNotDischarge> resultNotDischarges = new List<ResultNotDischarge>();
                IList<FacturaDetalle> itemsInvoice = new List<FacturaDetalle>();
                FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());


                // The invoice items supply the Item value shown next to each result; results with
                // no matching item do not appear in the grids.
                itemsInvoice = facturaDetalleBLL.SelectItemByidFactura(IdFactura);

                resultNotDischarges = resultNotDischargeBLL.ShowResultsNoDischargesByInvoiceId(IdFactura);
                resultDischarges = resultDischargeBLL.SelectResultsDischargesByInvoiceId(IdFactura);
                // Inner join on the detail id: a discharge result whose IdOutputInvoiceDetail
                // matches no loaded item is dropped. For example, three results of which two match
                // give two grid rows.
                var Discharges = from LRD in resultDischarges
                                 join SII in itemsInvoice
                                     on LRD.IdOutputInvoiceDetail equals SII.IdDetalleFactura
                                 select new { Item = SII.Item, Parte = LRD.NumeroParteCompania, Requerido = LRD.RequiredQty, Descargado = LRD.OriginalQuantity };

                // Same inner join for not-discharged results, here keyed on IdInvoiceDetail and
                // carrying the reason text.
                var NoDischarges = from SII in itemsInvoice
                                   join LRD in resultNotDischarges
                                       on SII.IdDetalleFactura equals LRD.IdInvoiceDetail

                                   select new { Item = SII.Item, Parte = LRD.NumeroParteCompania, Razon = LRD.Reason, Requerido = LRD.RequiredQty };

                // The LINQ queries are deferred, so the joins actually run when DataBind
                // enumerates them.
                grdDischarges.DataSource = Discharges;
                grdDischarges.DataBind();

                grdNoDischarges.DataSource = NoDischarges;
                grdNoDischarges.DataBind();

                // Counts come from the raw result lists, not from the joined rows, so results that
                // matched no item still keep the dialog visible.
                if (resultDischarges.Count <= 0 && resultNotDischarges.Count <= 0)
                {
                    dlgDischarges.VisibleOnLoad = false;
                }

                // Any not-discharged result swaps the normal accept button for btnAcceptRollac.
                // While that button stays visible, later calls take the else branch and only hide
                // the dialog.
                if (resultNotDischarges.Count > 0)
                {
                    btnAcceptRollac.Visible = true;
                    btnAccept.Visible = false;
                }
            }
            else
            {
                dlgDischarges.VisibleOnLoad = false;
            }
        }

        /// <summary>
        /// Click para cerrar el dialog de los discharges
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        protected void dialogDischarges_Click(object sender, EventArgs e)
        {
            // Only hides the dialog; the bound grids and the results are not touched.
            dlgDischarges.VisibleOnLoad = false;
        }
        #endregion

        #region Locations

        /// <summary>
        /// Property para obtener si tiene permiso de liberar la factura de venta
        /// </summary>
        public bool bPermisoLiberarFacturaVenta
        {
            // Asks the security layer on every read, so the value reflects the role at that moment
            // and is never cached.
            get
            {
                bool bResult = false;
                SecurityBLL oSecBLL = new SecurityBLL(getLoginInfo());
                if (oSecBLL.IsInRole("1666"))
                {
                    bResult = true;
                }

                return bResult;
            }
        }

        /// <summary>
        /// Only disables the header, retention and location-edit controls; their values and
        /// visibility stay as they are.
        /// </summary>
        public void BloquearCamposMercanciaLiberada()
        {
            ddlInvoiceTemplate.Enabled = false;
            chkAutogenerate.Enabled = false;
            txtUUID.Enabled(false);
            dteInvoice.Enabled = false;
            txteDocument.Enabled = false;
            CalendarEstimatePayment.Enabled = false;
            ((WebControl)ddlRetention).Enabled = false;
            txtAmountRetention.Enabled = false;
            btnAddRetention.Enabled = false;
            btnOpenInvoice.Enabled = false;
            btnMainx30.Enabled = false;
            txbNumeroAuditoria.Enabled = false;
            chkAutogenerate.Enabled = false;
            txtPedimentoConsolidated.Enabled = false;
            chkActive.Enabled = false;
            btnEditCustomerLocation.Enabled = false;
            btnEditDeliverToLocation.Enabled = false;
            btnEditCarrierLocation.Enabled = false;
        }

        //Verificar si la factura es modulada
        public bool IsFacturaModulated(int IdFactura)
        {
            // Thin pass-through to the invoice business layer for the given invoice id.
            FacturaBLL oFacturaBLL = new FacturaBLL(getLoginInfo());
            return oFacturaBLL.IsFacturaModulated(IdFactura);
        }

        /// <summary>
        /// The Title set here is the key the close handler compares against, so it must match that
        /// handler's string exactly.
        /// </summary>
        protected void btnEditLocationCustomer_Click(object sender, EventArgs e)
        {
            dlgEditLocationInfo.VisibleOnLoad = true;
            dlgEditLocationInfo.Title = "Customer/Location";
            txtRazonSocial.Text = hdnReceptorRazonSocial.Value;
            txtRFC.Text = hdnReceptorTaxId.Value;
            dropCountry.SelectedValue = hdnReceptorIdPais.Value;
            txtCP.Text = hdnReceptorCodigoPostal.Value;
            txtEditarStreet.Text = hdnReceptorStreet.Value;
            txtEditarExtNumber.Text = hdnReceptorExtNumber.Value;
            txtEditarIntNumber.Text = hdnReceptorIntNumber.Value;
            txtEditarNeighborhood.Text = hdnReceptorNeighborhood.Value;
            // Empty state or city hdn values are turned into -1 so that ShowPlace treats them as
            // not selected. The country value is parsed without that fallback.
            ShowPlace(Int32.Parse(hdnReceptorIdPais.Value), Int32.Parse((hdnReceptorIdEstado.Value != "") ? hdnReceptorIdEstado.Value.ToString() : "-1"), Int32.Parse((hdnReceptorIdCiudad.Value != "") ? hdnReceptorIdCiudad.Value.ToString() : "-1"));
            mostrarCamposDireccionSeparados(true);
            udpGeneral.Update();
        }

        /// <summary>
        /// The carrier uses a single free-text address, so the separate street fields are hidden by
        /// passing false.
        /// </summary>
        protected void btnEditLocationCarrier_Click(object sender, EventArgs e)
        {
            dlgEditLocationInfo.VisibleOnLoad = true;
            dlgEditLocationInfo.Title = "Carrier/Location";
            txtRazonSocial.Text = hdnCarrierRazonSocial.Value;
            txtRFC.Text = hdnCarrierTaxId.Value;
            txtAddress.Text = hdnCarrierDireccion.Value;
            dropCountry.SelectedValue = (hdnCarrierIdPais.Value != "-1") ? hdnCarrierIdPais.Value.ToString() : "-1";
            txtCP.Text = hdnCarrierCodigoPostal.Value;
            // TryParse sets the out value to 0 when parsing fails, so a missing carrier id reaches
            // ShowPlace as 0 rather than -1.
            int idPais = 0;
            Int32.TryParse(hdnCarrierIdPais.Value, out idPais);
            int idEstado = 0;
            Int32.TryParse(hdnCarrierIdEstado.Value, out idEstado);
            int idCiudad = 0;
            Int32.TryParse(hdnCarrierIdCiudad.Value, out idCiudad);
            ShowPlace(idPais, idEstado, idCiudad);
            mostrarCamposDireccionSeparados(false);
            udpGeneral.Update();
        }

        /// <summary>
        /// The deliver-to dialog uses the separate street, number and neighborhood fields, like the
        /// customer dialog.
        /// </summary>
        protected void btnEditLocationDeliverTo_Click(object sender, EventArgs e)
        {

            dlgEditLocationInfo.VisibleOnLoad = true;
            dlgEditLocationInfo.Title = "DeliverTo/Location";
            txtRazonSocial.Text = hdnDeliverToRazonSocial.Value;
            txtRFC.Text = hdnDeliverToTaxId.Value;
            txtEditarStreet.Text = hdnDeliverToStreet.Value;
            txtEditarExtNumber.Text = hdnDeliverToExtNumber.Value;
            txtEditarIntNumber.Text = hdnDeliverToIntNumber.Value;
            txtEditarNeighborhood.Text = hdnDeliverToNeighborhood.Value;
            dropCountry.SelectedValue = (hdnDeliverToIdPais.Value != "-1") ? hdnDeliverToIdPais.Value.ToString() : "-1";
            txtCP.Text = hdnDeliverToCodigoPostal.Value;
            ShowPlace(Int32.Parse(hdnDeliverToIdPais.Value), Int32.Parse((hdnDeliverToIdEstado.Value != "") ? hdnDeliverToIdEstado.Value.ToString() : "-1"), Int32.Parse((hdnDeliverToIdCiudad.Value != "") ? hdnDeliverToIdCiudad.Value.ToString() : "-1"));
            mostrarCamposDireccionSeparados(true);
            udpGeneral.Update();

        }

        /// <summary>
        /// The dialog Title set by the opening handler picks which party receives the edited
        /// values. A title matching none of the three strings saves nothing, but the dialog is
        /// still cleared.
        /// </summary>
        protected void btnEditLocationClose_OnClick(object sender, EventArgs e)
        {
            if (dlgEditLocationInfo.Title == "Customer/Location")
            {
                // The customer values are stored in the hdn fields first, and the labels are then
                // built from those hdn values.
                hdnReceptorRazonSocial.Value = txtRazonSocial.Text;
                hdnReceptorTaxId.Value = txtRFC.Text;
                hdnReceptorStreet.Value = txtEditarStreet.Text;
                hdnReceptorExtNumber.Value = txtEditarExtNumber.Text;
                hdnReceptorIntNumber.Value = txtEditarIntNumber.Text;
                hdnReceptorNeighborhood.Value = txtEditarNeighborhood.Text;
                hdnReceptorIdPais.Value = dropCountry.SelectedValue.ToString();
                hdnReceptorIdEstado.Value = dropState.SelectedValue.ToString();
                hdnReceptorIdCiudad.Value = dropCity.SelectedValue.ToString();
                hdnReceptorCodigoPostal.Value = txtCP.Text;

                lblInfoCustomerName.Text = hdnReceptorRazonSocial.Value.ToString();
                lblInfoCustomerTaxId.Text = hdnReceptorTaxId.Value.ToString();
                lblInfoCustomerLocationAddress.Text = hdnReceptorStreet.Value + " " + hdnReceptorExtNumber.Value + " " + hdnReceptorIntNumber.Value + " " + hdnReceptorNeighborhood.Value;
                // City and state can have no selected item when their lists were cleared or never
                // filled, so an empty label is used instead of dereferencing null.
                if (dropCity.SelectedItem == null) { lblInfoCustomerLocationCity.Text = ""; } else { lblInfoCustomerLocationCity.Text = dropCity.SelectedItem.Text; }
                lblInfoCustomerLocationZipCode.Text = hdnReceptorCodigoPostal.Value.ToString();
                if (dropState.SelectedItem == null) { lblInfoCustomerLocationState.Text = ""; } else { lblInfoCustomerLocationState.Text = dropState.SelectedItem.Text; }
                lblInfoCustomerLocationCountry.Text = dropCountry.SelectedItem.Text;

            }
            if (dlgEditLocationInfo.Title == "Carrier/Location")
            {
                // The carrier branch reads city, state and country SelectedItem directly, so it
                // assumes each list has a selection.
                lblInfoCarrierName.Text = txtRazonSocial.Text;
                lblInfoCarrierAdress.Text = txtAddress.Text;
                lblInfoCarrierCity.Text = dropCity.SelectedItem.Text;
                lblInfoCarrierZipCode.Text = txtCP.Text;
                lblInfoCarrierState.Text = dropState.SelectedItem.Text;
                lblInfoCarrierCountry.Text = dropCountry.SelectedItem.Text;
                hdnCarrierRazonSocial.Value = txtRazonSocial.Text;
                hdnCarrierTaxId.Value = txtRFC.Text;
                hdnCarrierDireccion.Value = txtAddress.Text;
                hdnCarrierIdPais.Value = dropCountry.SelectedValue.ToString();
                hdnCarrierIdEstado.Value = dropState.SelectedValue.ToString();
                hdnCarrierIdCiudad.Value = dropCity.SelectedValue.ToString();
                hdnCarrierCodigoPostal.Value = txtCP.Text;
            }
            if (dlgEditLocationInfo.Title == "DeliverTo/Location")
            {
                // Deliver-to summary values go into the inp controls; street, numbers and
                // neighborhood are joined into one address line.
                inpInfoDeliverToName.Value = txtRazonSocial.Text;
                inpDeliverToAddress.Value = txtEditarStreet.Text + " " + txtEditarExtNumber.Text + " " + txtEditarIntNumber.Text + " " + txtEditarNeighborhood.Text;
                // City and postal code share one field. City "X" with code "12345" gives "X
                // 12345"; with no city selected only "12345" is kept.
                if (dropCity.SelectedItem == null) { inpDeliverToCity.Value = txtCP.Text; } else { inpDeliverToCity.Value = dropCity.SelectedItem.Text + " " + txtCP.Text; }
                if (dropState.SelectedItem == null) { inpDeliverToState.Value = ""; } else { inpDeliverToState.Value = dropState.SelectedItem.Text; }
                inpDeliverToCountry.Value = dropCountry.SelectedItem.Text;
                hdnDeliverToRazonSocial.Value = txtRazonSocial.Text;
                hdnDeliverToTaxId.Value = txtRFC.Text;
                hdnDeliverToStreet.Value = txtEditarStreet.Text;
                hdnDeliverToExtNumber.Value = txtEditarExtNumber.Text;
                hdnDeliverToIntNumber.Value = txtEditarIntNumber.Text;
                hdnDeliverToNeighborhood.Value = txtEditarNeighborhood.Text;
                hdnDeliverToIdPais.Value = dropCountry.SelectedValue.ToString();
                hdnDeliverToIdEstado.Value = dropState.SelectedValue.ToString();
                hdnDeliverToIdCiudad.Value = dropCity.SelectedValue.ToString();
                hdnDeliverToCodigoPostal.Value = txtCP.Text;

            }
            // Clears every dialog input and drop-down list, so the next edit handler starts empty
            // and ShowPlace refills the lists.
            txtRazonSocial.Text = "";
            txtRFC.Text = "";
            txtAddress.Text = "";
            txtCP.Text = "";
            dropCountry.Items.Clear();
            dropState.Items.Clear();
            dropCity.Items.Clear();
            txtEditarStreet.Text = "";
            txtEditarExtNumber.Text = "";
            txtEditarIntNumber.Text = "";
            txtEditarNeighborhood.Text = "";
            udpGeneral.Update();
            dlgEditLocationInfo.VisibleOnLoad = false;



        }


        /// <summary>
        /// Rebinds the country list on each call, then applies the posted event argument as the
        /// country when the list contains it. State and city are rebuilt only when the country ends
        /// up different from the value captured before the rebind.
        /// </summary>
        public void ShowPlace(int idPais, int idEstado, int idCiudad)
        {
            DataView dv;
            string strConnection = ApplicationSettings.ConnectionString;
            // Captured before LlenarCombo rebinds the list, because the comparison further down
            // needs the selection as it stood on entry.
            string idPaisActual = dropCountry.SelectedValue;
            dv = clsCatalogos.ConsultaCatalogo(
                           strConnection, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dv.Sort = " nombre asc ";
            LlenarCombo(dropCountry, dv, "Nombre", "IdCatalogo", true);
            if (dropCountry.Items.FindByValue(Request.Params[this.postEventArgumentID]) != null)
                dropCountry.SelectedValue = Request.Params[this.postEventArgumentID];
            if (dropCountry.SelectedValue != idPaisActual)
            {
                // Reloads states with no preselection; LlenarComboEstado then also clears the city
                // list through its -1 cascade.
                LlenarComboEstado(int.Parse(dropCountry.SelectedValue), -1);
                // Both idEstado branches, and both idCiudad branches inside them, run the same
                // steps: select the state if it is listed, load its cities, and select the city if
                // it is listed or else -1. For example, a carrier state id of 0 after a failed
                // TryParse sets the state to -1 unless some item has the value "0".
                if (idEstado > 0)
                {
                    if (dropState.Items.FindByValue(idEstado.ToString()) != null)
                    {
                        dropState.SelectedValue = idEstado.ToString();
                        if (idCiudad > 0)
                        {
                            // Cities are loaded for the state that is now selected, so the
                            // requested city can only be found among that state's cities.
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else { dropCity.SelectedValue = "-1"; }
                        }
                        else
                        {
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else { dropCity.SelectedValue = "-1"; }
                        }
                    }
                    else { dropState.SelectedValue = "-1"; }
                }
                else
                {
                    if (dropState.Items.FindByValue(idEstado.ToString()) != null)
                    {
                        dropState.SelectedValue = idEstado.ToString();
                        if (idCiudad > 0)
                        {
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else { dropCity.SelectedValue = "-1"; }
                        }
                        else
                        {
                            LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
                            if (dropCity.Items.FindByValue(idCiudad.ToString()) != null)
                            {
                                dropCity.SelectedValue = idCiudad.ToString();
                            }
                            else { dropCity.SelectedValue = "-1"; }
                        }
                    }
                    else { dropState.SelectedValue = "-1"; }
                }
            }
        }

        /// <summary>
        /// Binds the view and can insert a "(---)" placeholder with value -1 at index 0. The -1
        /// value is the sentinel the state and city loaders treat as "clear the next list". When
        /// the view has no rows, the placeholder shows the localized no-records text instead.
        /// </summary>
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            // A validation exception during binding is swallowed, leaving the list as far as it
            // got.
            try
            {
                cbo.DataTextField = strTexto;
                cbo.DataValueField = strValor;
                cbo.DataSource = dv;
                cbo.DataBind();
                if (AgregarItem)
                {
                    ListItem item = new ListItem("(---)", "-1");

                    if (dv.Count == 0)
                        item.Text = LocRM.GetString("NoRegistros");
                    cbo.Items.Insert(0, item);
                }
            }

            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Fills the state list for one country and then resets the city list for the chosen state.
        /// </summary>
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            try
            {
                // The -1 placeholder clears the state list and returns early, so the city list is
                // left as it was.
                if (idPais == -1)
                {
                    dropState.Items.Clear();
                    return;
                }

                // Catalog query filtered by the parent country id; rows are sorted by name before
                // binding.
                DataView dv = clsCatalogos.ConsultaCatalogo(
                    ApplicationSettings.ConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dv.Sort = " Nombre asc ";
                LlenarCombo(dropState,
                    dv, "Nombre", "IdCatalogo", true);
                // When called with -1 this selects the placeholder, and the following
                // LlenarComboCiudad(-1, ...) then empties the city list.
                dropState.SelectedValue = idEstado.ToString();
                //Limpiar Combo de Ciudad
                LlenarComboCiudad(idEstado, -1);
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Fills the city list for one state; the idCiudad argument is not used for selection here.
        /// </summary>
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            try
            {
                // The -1 placeholder empties the city list and returns early, without running a
                // catalog query.
                if (idEstado == -1)
                {
                    dropCity.Items.Clear();
                    return;
                }

                DataView dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString
                                                      , int.MinValue, idEstado, 10
                                                      , true, Session["culture"].ToString()).Tables[0].DefaultView;
                dv.Sort = " Nombre asc ";

                LlenarCombo(dropCity, dv, "Nombre", "IdCatalogo", true);
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// A country change reloads states and, through the -1 cascade, empties cities.
        /// </summary>
        protected void dropCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboEstado(int.Parse(dropCountry.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// A state change reloads the city list with only the placeholder selected.
        /// </summary>
        protected void dropState_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LlenarComboCiudad(int.Parse(dropState.SelectedValue), -1);
            }
            catch (SupplyTrackValidationException)
            {
            }
        }

        /// <summary>
        /// Looks up the chosen deliver-to location by its id, takes that location's entity, and
        /// uses the entity's dummy flag to set the deliver-to edit button.
        /// </summary>
        protected void hdnDeliverToChange_event(object sender, EventArgs e)
        {
            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            IList<Entidad> lstEntidad = new List<Entidad>();

            UbicacionFinder ubicacionFinder = new UbicacionFinder();
            ubicacionFinder.IdUbicacion = Int32.Parse(hdnDeliverTo.Value);

            UbicacionBLL ubicacionBll = new UbicacionBLL(getLoginInfo());
            IList<Ubicacion> lstUbicacion;
            lstUbicacion = lstUbicacion = ubicacionBll.Select(ubicacionFinder);

            EntidadFinder entidadFinder = new EntidadFinder();
            // Reads the first location found for the id; its IdEntidad is the key for the entity
            // lookup.
            entidadFinder.IdEntidad = lstUbicacion[0].IdEntidad;

            try
            {
                lstEntidad = entidadBLL.Select(entidadFinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                // On a validation error the message is shown and lstEntidad stays empty, so the
                // permission step below is skipped.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // The permission update runs only when exactly one entity comes back; otherwise the
            // button keeps its current display state.
            if (lstEntidad.Count == 1)
                permisosEditLocation(2, lstEntidad[0].IsDummy);
            // Also hides the invoice template dialog after a deliver-to change.
            dlgInvoiceTemplate.VisibleOnLoad = false;
        }

        /// <summary>
        /// Resets the issuer hdn values; ids go to "-1" to match the drop-down placeholder, and
        /// text fields go to empty.
        /// </summary>
        public void inicializarHdnSupplierLocation()
        {
            hdnEmisorRazonSocial.Value = string.Empty;
            hdnEmisorTaxId.Value = string.Empty;
            hdnEmisorIdPais.Value = "-1";
            hdnEmisorIdEstado.Value = "-1";
            hdnEmisorEstado.Value = string.Empty;
            hdnEmisorIdCiudad.Value = "-1";
            hdnEmisorCiudad.Value = string.Empty;
            hdnEmisorCodigoPostal.Value = string.Empty;
            hdnEmisorStreet.Value = string.Empty;
            hdnEmisorExtNumber.Value = string.Empty;
            hdnEmisorIntNumber.Value = string.Empty;
            hdnEmisorNeighborhood.Value = string.Empty;

            btnEditCustomerLocation.Visible = false;

            udpGeneral.Update();
        }

        /// <summary>
        /// Same reset for the receptor values that the customer dialog reads; this method does not
        /// refresh the update panel itself.
        /// </summary>
        public void inicializarHdnCostumerLocation()
        {
            hdnReceptorRazonSocial.Value = string.Empty;
            hdnReceptorTaxId.Value = string.Empty;
            hdnReceptorIdPais.Value = "-1";
            hdnReceptorIdEstado.Value = "-1";
            hdnReceptorEstado.Value = string.Empty;
            hdnReceptorIdCiudad.Value = "-1";
            hdnReceptorCiudad.Value = string.Empty;
            hdnReceptorCodigoPostal.Value = string.Empty;
            hdnReceptorStreet.Value = string.Empty;
            hdnReceptorExtNumber.Value = string.Empty;
            hdnReceptorIntNumber.Value = string.Empty;
            hdnReceptorNeighborhood.Value = string.Empty;
        }

        /// <summary>
        /// Same reset for the company shipper values, followed by a panel refresh.
        /// </summary>
        public void inicializarHdnCompanyShipLocation()
        {
            hdnCompanyShipperRazonSocial.Value = string.Empty;
            hdnCompanyShipperTaxId.Value = string.Empty;
            hdnCompanyShipperIdPais.Value = "-1";
            hdnCompanyShipperIdEstado.Value = "-1";
            hdnCompanyShipperEstado.Value = string.Empty;
            hdnCompanyShipperIdCiudad.Value = "-1";
            hdnCompanyShipperCiudad.Value = string.Empty;
            hdnCompanyShipperCodigoPostal.Value = string.Empty;
            hdnCompanyShipperStreet.Value = string.Empty;
            hdnCompanyShipperExtNumber.Value = string.Empty;
            hdnCompanyShipperIntNumber.Value = string.Empty;
            hdnCompanyShipperNeighborhood.Value = string.Empty;

            udpGeneral.Update();
        }

        /// <summary>
        /// Resets the deliver-to values and hides its edit button with CSS display, so the button
        /// is still rendered and can be shown again through its style.
        /// </summary>
        public void inicializarHdnDeliverLocation()
        {
            hdnDeliverToRazonSocial.Value = string.Empty;
            hdnDeliverToTaxId.Value = string.Empty;
            hdnDeliverToIdPais.Value = "-1";
            hdnDeliverToIdEstado.Value = "-1";
            hdnDeliverToEstado.Value = string.Empty;
            hdnDeliverToIdCiudad.Value = "-1";
            hdnDeliverToCiudad.Value = string.Empty;
            hdnDeliverToCodigoPostal.Value = string.Empty;
            hdnDeliverToStreet.Value = string.Empty;
            hdnDeliverToExtNumber.Value = string.Empty;
            hdnDeliverToIntNumber.Value = string.Empty;
            hdnDeliverToNeighborhood.Value = string.Empty;

            btnEditDeliverToLocation.Style.Add("display", "none");

            udpGeneral.Update();
        }

        /// <summary>
        /// Besides resetting the carrier values, this reloads the country list so the shared dialog
        /// has countries to choose from.
        /// </summary>
        public void inicializarHdnCarrierLocation()
        {
            hdnCarrierRazonSocial.Value = string.Empty;
            hdnCarrierTaxId.Value = string.Empty;
            hdnCarrierDireccion.Value = string.Empty;
            hdnCarrierIdPais.Value = "-1";
            hdnCarrierIdEstado.Value = "-1";
            hdnCarrierEstado.Value = string.Empty;
            hdnCarrierIdCiudad.Value = "-1";
            hdnCarrierCiudad.Value = string.Empty;
            hdnCarrierCodigoPostal.Value = string.Empty;

            DataView dv;
            string strConnection = ApplicationSettings.ConnectionString;
            dv = clsCatalogos.ConsultaCatalogo(
                           strConnection, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dv.Sort = " nombre asc ";
            LlenarCombo(dropCountry, dv, "Nombre", "IdCatalogo", true);
            btnEditCarrierLocation.Visible = false;

            udpGeneral.Update();
        }

        /// <summary>
        /// The entidad code selects the party: 1 is customer, 2 is deliver-to and 3 is carrier. Any
        /// other value changes no button and only refreshes the panel.
        /// </summary>
        public void permisosEditLocation(int entidad, bool isdummy)
        {
            switch (entidad)
            {
                case 1:
                    // && binds tighter than ||, so the button is shown when (id set, role 1676 and
                    // a dummy entity) or (role 1677 and id set). For example, role 1677 alone with
                    // a non-dummy entity shows it, while role 1676 alone with a non-dummy entity
                    // hides it.
                    if ((hdnCustomerLocationId.Value != "") && (hdnCustomerLocationId.Value != null)
                      && (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1676")) && (isdummy)
                      || (
                          (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1677")
                          && (hdnCustomerLocationId.Value != "")) && (hdnCustomerLocationId.Value != null)
                      )
                      )
                    { btnEditCustomerLocation.Visible = true; }
                    else btnEditCustomerLocation.Visible = false;
                    break;

                case 2:
                    // Deliver-to toggles the CSS display style rather than Visible, which keeps
                    // the button rendered either way.
                    if ((hdnDeliverTo.Value != "") && (hdnDeliverTo.Value != null)
                      && (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1676")) && (isdummy)
                      || (
                          (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1677")
                          && (hdnDeliverTo.Value != "")) && (hdnDeliverTo.Value != null)
                      )
                      )
                    { btnEditDeliverToLocation.Style.Add("display", ""); }
                    else btnEditDeliverToLocation.Style.Add("display", "none");
                    break;

                case 3:
                    // The carrier uses hdnCarrierLocationNumber as its id check and otherwise
                    // applies the same role rule as the other two parties.
                    if ((hdnCarrierLocationNumber.Value != "") && (hdnCarrierLocationNumber.Value != null)
                      && (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1676")) && (isdummy)
                      || (
                          (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1677")
                          && (hdnCarrierLocationNumber.Value != "")) && (hdnCarrierLocationNumber.Value != null)
                      )
                      )
                    { btnEditCarrierLocation.Visible = true; }
                    else btnEditCarrierLocation.Visible = false;
                    break;
            }
            // Refreshed after every call, including when entidad matches no case.
            udpGeneral.Update();
        }
        #endregion
    }
}
