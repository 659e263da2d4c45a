// Written for the build: members of the page Pop_PartialShipments that its fragments (src/AWBPartialShipments,
// src/C_/.../PartialShipment, src/SupplyTrack.WEB/Forms, src/SupplyTrack/Web/Forms, src/SupplyTrackWEB/Forms) call and none
// of them holds; each one follows the same member of the sibling pages (Pag_SearchShipment, Pag_AddPurchaseInvoice.3,
// Pag_AddShippingNotice, Pop_USAShipment, Prepedimento) on the controls of this page.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PartialShipments
    {
        #region Combos

        /// <summary>Countries of origin (catalogue 1) in ddlCountryOrigin, selectedValue selected.</summary>
        private void LoadDropDownCountryOrigin(string selectedValue)
        {
            // The catalogue is read in the user's culture, and the same culture picks the text
            // column below: "es-MX" shows the "Nombre" column, any other culture the "Name"
            // column.
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            DataTable catalogoPaises = clsCodigo.Consultar(ApplicationSettings.ConnectionString, li.Culture, 1).Tables[0];

            // The items and every form of selection are reset before binding, so a selection from
            // an earlier load cannot carry over into the rebound list.
            ddlCountryOrigin.Items.Clear();
            ddlCountryOrigin.SelectedIndex = -1;
            ddlCountryOrigin.SelectedValue = null;
            ddlCountryOrigin.ClearSelection();

            ddlCountryOrigin.DataSource = catalogoPaises;
            ddlCountryOrigin.DataTextField = li.Culture == "es-MX" ? "Nombre" : "Name";
            ddlCountryOrigin.DataValueField = "IdCatalogo";
            ddlCountryOrigin.DataBind();

            // The placeholder goes in after DataBind, which replaces the items with the catalogue
            // rows. Its value "-1" is what the other lists of this page also treat as nothing
            // chosen.
            ddlCountryOrigin.Items.Insert(0, "(---)");
            ddlCountryOrigin.Items[0].Value = "-1";
            // selectedValue is applied only when a bound item has it, because setting
            // SelectedValue to a value the list lacks throws; an unknown id leaves the placeholder
            // selected.
            if (ddlCountryOrigin.Items.FindByValue(selectedValue) != null)
                ddlCountryOrigin.SelectedValue = selectedValue;
        }

        /// <summary>Customs brokers with FTP settings of the company in ddlCustomBrokers, selectedValue selected.</summary>
        private void LoadDropDownCustomBrokers(string selectedValue)
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            CustomBrokerConfigFTP finder = new CustomBrokerConfigFTP();
            finder.IdCompany = li.IdCompany;
            // A null result from the BLL becomes an empty list, so the list still binds and shows
            // only the placeholder. Brokers are sorted by EntidadDespacho before binding.
            IList<CustomBrokerConfigFTP> brokers = new CustomBrokerConfigFTPBLL(li).SelectCustomBrokerConfigFTP(finder) ?? new List<CustomBrokerConfigFTP>();

            ddlCustomBrokers.Items.Clear();
            ddlCustomBrokers.ClearSelection();
            ddlCustomBrokers.DataSource = brokers.OrderBy(b => b.EntidadDespacho);
            ddlCustomBrokers.DataTextField = "EntidadDespacho";
            ddlCustomBrokers.DataValueField = "IdEntidadDespacho";
            ddlCustomBrokers.DataBind();

            ddlCustomBrokers.Items.Insert(0, new ListItem("(---)", "-1"));
            if (ddlCustomBrokers.Items.FindByValue(selectedValue) != null)
                ddlCustomBrokers.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Binds the view to the list with the given text and value columns. With AgregarItem a
        /// "(---)" item with value "-1" is put first, after DataBind so binding does not replace
        /// it, and is selected. When the view has no rows its text becomes the NoRecords resource,
        /// so an empty catalogue shows as such rather than as an unchosen list.
        /// </summary>
        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            cbo.DataTextField = strTexto;
            cbo.DataValueField = strValor;
            cbo.DataSource = dv;
            cbo.DataBind();

            if (AgregarItem)
            {
                ListItem itm = new ListItem("(---)", "-1");
                if (dv.Count == 0) itm.Text = Resources.SupplyTrack.NoRecords;
                cbo.Items.Insert(0, itm);
                cbo.SelectedValue = "-1";
            }
        }

        /// <summary>States of the country (catalogue 23) in the carrier's location dialog.</summary>
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            // Clearing first means no country (-1) leaves a single "(---)" item with no query, and
            // a new country never shows states of an earlier one.
            ddlEditTransportistaIdEstado.Items.Clear();
            if (idPais == -1)
            {
                ddlEditTransportistaIdEstado.Items.Add(new ListItem("(---)", "-1"));
                return;
            }
            // States are catalogue 23 filtered by the country id, sorted by Nombre.
            // Session["culture"] must hold a value, since ToString on a missing entry throws.
            DataView dw = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dw.Sort = " Nombre asc ";
            LlenarCombo(ddlEditTransportistaIdEstado, dw, "Nombre", "IdCatalogo", true);
            // When idEstado is not among the states, the "-1" placeholder that LlenarCombo
            // selected stays selected.
            if (ddlEditTransportistaIdEstado.Items.FindByValue(idEstado.ToString()) != null)
                ddlEditTransportistaIdEstado.SelectedValue = idEstado.ToString();
            // Cities are reloaded for whichever state ended up selected, so the placeholder gives
            // LlenarComboCiudad -1 and a lone "(---)". The city is always reset to -1 here, so a
            // caller that wants a specific city calls LlenarComboCiudad again afterwards.
            LlenarComboCiudad(int.Parse(ddlEditTransportistaIdEstado.SelectedValue), -1);
        }

        /// <summary>Cities of the state (catalogue 10) in the carrier's location dialog.</summary>
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            ddlEditTransportistaIdCiudad.Items.Clear();
            if (idEstado == -1)
            {
                ddlEditTransportistaIdCiudad.Items.Add(new ListItem("(---)", "-1"));
                return;
            }
            // Cities are catalogue 10 filtered by the state id, with the same sorting and
            // placeholder as the states.
            DataView dw = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
            dw.Sort = " Nombre asc ";
            LlenarCombo(ddlEditTransportistaIdCiudad, dw, "Nombre", "IdCatalogo", true);
            if (ddlEditTransportistaIdCiudad.Items.FindByValue(idCiudad.ToString()) != null)
                ddlEditTransportistaIdCiudad.SelectedValue = idCiudad.ToString();
        }

        #endregion

        #region Grids

        /// <summary>Containers of the shipment in grdContainers (an empty hidden row when it has none).</summary>
        protected void LoadTableContainers()
        {
            // An unsaved shipment (IdPartialShipment 0 or less) makes no query and leaves the list
            // empty.
            LoginInfo log = getLoginInfo();
            IList<Container> lstContainer = new List<Container>();
            if (IdPartialShipment > 0)
            {
                Container pContainer = new Container();
                pContainer.IdPartialShipment = IdPartialShipment;
                pContainer.Culture = log.Culture;
                lstContainer = new ContainerBLL(log).SelectListContainerByIdPartialShippment(pContainer);
            }
            CatalogoBLL b_Cat = new CatalogoBLL(log);
            // Each container with a type id gets its display name from one catalogue lookup per
            // container. A type the catalogue does not return shows an empty name.
            foreach (Container cont in lstContainer)
            {
                int se = cont.IdContainerType ?? -1;
                if (se > 0)
                {
                    Catalogo c = b_Cat.SelectCatalogoEquipmentByIdCatalogo(se);
                    cont.Nombre = c == null ? "" : (log.Culture == "es-MX" ? c.Nombre : c.Name);
                }
            }
            // A GridView bound to an empty list renders no data rows, so one blank Container is
            // bound and its row hidden. This keeps the grid and its columns on the page.
            if (lstContainer.Count == 0)
            {
                lstContainer.Add(new Container());
                grdContainers.DataSource = lstContainer;
                grdContainers.DataBind();
                grdContainers.Visible = true;
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = lstContainer;
                grdContainers.DataBind();
                grdContainers.Visible = true;
            }
            // The dialog grows 20 per row from 150. For example, 3 containers give 150 + 3 * 20 =
            // 210; the hidden placeholder counts too, so a shipment with no containers gives 170.
            dlgContainer.Height = 150 + (lstContainer.Count * 20);
        }

        /// <summary>Checks the header box of grdMerchandise when every detail of it is checked.</summary>
        private void AllItemsCheked_grdMerchandise()
        {
            // An empty grid leaves the header box unchecked. Otherwise the first unchecked row
            // ends the scan, and rows without a grdchkActive control are ignored.
            bool all = grdMerchandise.Rows.Count > 0;
            foreach (GridViewRow row in grdMerchandise.Rows)
            {
                CheckBox chkActive = (CheckBox)row.FindControl("grdchkActive");
                if (chkActive != null && !chkActive.Checked)
                {
                    all = false;
                    break;
                }
            }
            // Every CheckBox placed directly in a header cell is set to the result, not one looked
            // up by id.
            if (grdMerchandise.HeaderRow != null)
                foreach (TableCell cell in grdMerchandise.HeaderRow.Cells)
                    foreach (System.Web.UI.Control control in cell.Controls)
                        if (control is CheckBox)
                            ((CheckBox)control).Checked = all;
        }

        /// <summary>Details of the invoice that can still be shipped, added to the merchandise of the shipment.</summary>
        private void GetInvoiceDetailsAvailablesToShip(int idInvoice)
        {
            // A detail whose IdDetalleFactura is already in the page's list is skipped. Loading
            // the same invoice twice therefore adds nothing, and the merged list is stored back
            // through LstInvoiceDetailsAvailablesToShip.
            IList<PartialShipmentDetail> details = new FacturaDetalleBLL(getLoginInfo()).GetInvoiceDetailsAvailablesToShip(idInvoice);
            List<PartialShipmentDetail> available = LstInvoiceDetailsAvailablesToShip ?? new List<PartialShipmentDetail>();
            foreach (PartialShipmentDetail detail in details)
                if (!available.Any(d => d.IdDetalleFactura == detail.IdDetalleFactura))
                    available.Add(detail);
            LstInvoiceDetailsAvailablesToShip = available;
        }

        #endregion

        #region Form

        /// <summary>
        /// Parsing follows the current culture's number format: "-2.5" or "1e3" count as numeric,
        /// while null or empty text does not.
        /// </summary>
        private bool isNumeric(string value)
        {
            double number;
            return double.TryParse(value, out number);
        }

        /// <summary>Shows the shipment in the form (the reverse of obtenerObjetoDeFormulario).</summary>
        private void CargarControlesFormualrio(PartialShipment objPartialShipment)
        {
            // A null shipment leaves every control as it was.
            if (objPartialShipment == null)
                return;
            txtPlateNumber.Text = objPartialShipment.PlateNumber;
            txtVehicleModel.Text = objPartialShipment.VehicleModel;
            txtSerieNo.Text = objPartialShipment.SerialNumber;
            txtDatosVehiculo.Text = objPartialShipment.DatosVehiculo;
            txtPartIINumber.Text = objPartialShipment.ShipmentNumber.HasValue ? objPartialShipment.ShipmentNumber.Value.ToString() : string.Empty;
            txtBoxComentarios.Text = objPartialShipment.Comentario;
            Txttotalbulks.Text = objPartialShipment.Bultos.HasValue ? objPartialShipment.Bultos.Value.ToString() : string.Empty;

            // The carrier's hidden fields and labels are filled only when the shipment points to a
            // carrier record. bPermisoCongelados reads these hidden fields later in this method to
            // decide whether the location can still be edited.
            if (objPartialShipment.IdTransportista.HasValue && objPartialShipment.IdTransportista.Value > 0)
            {
                txtCarrier.valueID = objPartialShipment.IdTransportista.Value.ToString();
                txtCarrier.Text = objPartialShipment.TransportistaRazonSocial;
                hdfIdTransportista.Value = objPartialShipment.IdTransportista.Value.ToString();
                hdfTransportistaCAAT.Value = objPartialShipment.TransportistaCAAT;
                hdfTransportistaCurp.Value = objPartialShipment.TransportistaCurp;
                hdfTransportistaDireccion.Value = objPartialShipment.TransportistaDireccion;
                hdfTransportistaIdCiudad.Value = objPartialShipment.TransportistaIdCiudad.ToString();
                hdfTransportistaIdEstado.Value = objPartialShipment.TransportistaIdEstado.ToString();
                hdfTransportistaRazonSocial.Value = objPartialShipment.TransportistaRazonSocial;
                hdfTransportistaRFC.Value = objPartialShipment.TransportistaRFC;
                lblEntityCarrier.Text = objPartialShipment.TransportistaRazonSocial;
                lblAddressEntityCarrier.Text = objPartialShipment.TransportistaDireccion;
            }
            else
            {
                // Without a carrier record, only the free-text NombreTransportista goes into the
                // carrier box.
                txtCarrier.Text = objPartialShipment.NombreTransportista;
            }

            hdnIdEntryNumber.Value = objPartialShipment.IdEntryNumber.ToString();
            txtEntryNumber.Text = objPartialShipment.EntryNumber;
            txtITNValue.Text = objPartialShipment.ITN;
            txtTransportID.Text = objPartialShipment.IdentificadorTransporte;
            txtInvoiceNumber.Text = objPartialShipment.NumeroFactura;
            // The country list is rebound here rather than only selected, using the guarded
            // selection of LoadDropDownCountryOrigin.
            LoadDropDownCountryOrigin(objPartialShipment.IdCountry.ToString());
            if (objPartialShipment.IdPrepedimento > 0)
                hdnIdPrepedimento.Value = objPartialShipment.IdPrepedimento.ToString();

            // The grids and permissions load after the fields are filled. The container grid reads
            // IdPartialShipment, not the object passed in, so that property must already name this
            // shipment.
            loadGridMerchandises();
            LoadTableContainers();
            LoadTableSalesXContainer();
            bPermisoCongelados(txtCarrier.Text);
            mostrarBotones();
        }

        /// <summary>
        /// The carrier's data frozen in the shipment (role 1681, as permisoEditarCongelados of Prepedimento): with it the carrier's
        /// location can no longer be edited. Returns whether it can be edited.
        /// </summary>
        private bool bPermisoCongelados(string carrier)
        {
            // Users without role 1681 can always edit. With the role, any non-empty carrier text
            // field, or a state or city other than "" and "-1", locks the location. For example,
            // all texts empty with state "-1" stays editable, while an RFC alone locks it.
            bool editable = true;
            if (editable && new SecurityBLL(getLoginInfo()).IsInRole("1681"))
            {
                if (hdfTransportistaRazonSocial.Value != "" || hdfTransportistaDireccion.Value != "" || hdfTransportistaRFC.Value != "" ||
                    hdfTransportistaCurp.Value != "" || hdfTransportistaCAAT.Value != "" ||
                    (hdfTransportistaIdEstado.Value != "" && hdfTransportistaIdEstado.Value != "-1") ||
                    (hdfTransportistaIdCiudad.Value != "" && hdfTransportistaIdCiudad.Value != "-1"))
                    editable = false;
            }
            // Visibility is set from the result on every call, so calling again after the hidden
            // fields change shows the button again.
            btnEditarUbicacionTransportista.Visible = editable;
            return editable;
        }

        /// <summary>Once the merchandise of the shipment is released (modulated) its data can no longer change.</summary>
        public void BloquearCamposMercanciaLiberada()
        {
            // Each control is only disabled here. txtCarrier is a user control and is disabled
            // through its Enabled method rather than a property.
            txtPlateNumber.Enabled = false;
            txtVehicleModel.Enabled = false;
            txtSerieNo.Enabled = false;
            txtDatosVehiculo.Enabled = false;
            txtPartIINumber.Enabled = false;
            txtTransportID.Enabled = false;
            txtCarrier.Enabled(false);
            btnEditarUbicacionTransportista.Enabled = false;
            txtInvoiceNumber.Enabled = false;
            ddlCountryOrigin.Enabled = false;
            txtBoxComentarios.Enabled = false;
            Txttotalbulks.Enabled = false;
            btnContainers.Enabled = false;
            btnApplyContainer.Enabled = false;
            btnApplySeal.Enabled = false;
            grdMerchandise.Enabled = false;
            btnApply.Enabled = false;
            btnDelete.Enabled = false;
            btnLiberacionMercancia.Enabled = false;
        }

        /// <summary>Whether the shipment, with its entry number, has already been sent to the customs broker (it has an ITN process).</summary>
        private bool IsEntryNumberSent()
        {
            // A shipment with id 0 or less counts as not sent without querying. Otherwise any ITN
            // process row returned for the shipment id counts as sent.
            if (IdPartialShipment <= 0)
                return false;
            return new ITNProcessBLL(getLoginInfo()).Select(new ITNProcess() { IdPartialShipment = IdPartialShipment }).Count > 0;
        }

        #endregion

        #region Transport of the details

        // Whether the transport of a document (carrier, transport identifier) agrees with the one of the shipment in the form;
        // null when the document gives none. A value missing on either side does not disagree.
        private bool? SameTransport(int? idCarrier, string transportId)
        {
            // A carrier id of 0 or less, or blank text, counts as not given. With neither given
            // the result is null, so the caller can tell no transport apart from a mismatch.
            bool hasCarrier = idCarrier.HasValue && idCarrier.Value > 0;
            bool hasTransportId = !string.IsNullOrEmpty(transportId) && transportId.Trim().Length > 0;
            if (!hasCarrier && !hasTransportId)
                return null;

            // A form carrier that is empty, "0" or "-1" means none chosen, so it never disagrees.
            // For example, document carrier 12 against form "15" gives false, while against "-1"
            // the check falls through to the transport ids.
            string formCarrier = txtCarrier.valueID;
            if (hasCarrier && !string.IsNullOrEmpty(formCarrier) && formCarrier != "0" && formCarrier != "-1" &&
                formCarrier != idCarrier.Value.ToString())
                return false;
            // Transport ids are compared trimmed and case-insensitively, so "abc1 " matches
            // "ABC1". An empty form id never disagrees.
            if (hasTransportId && !string.IsNullOrEmpty(txtTransportID.Text.Trim()) &&
                !string.Equals(txtTransportID.Text.Trim(), transportId.Trim(), StringComparison.OrdinalIgnoreCase))
                return false;
            return true;
        }

        /// <summary>The transport given for the invoice of the detail in its instructions to the pedimento (FacturaXPedimento).</summary>
        private bool? CheckForInstructionsTransportInfo(int idDetalleFactura)
        {
            // A detail without instructions gives null, the same result as instructions that name
            // no transport.
            FacturaXPedimento instructions = new FacturaXPedimentoBLL().SelectFacturaXPedimentoByIdDetalleFactura(idDetalleFactura);
            if (instructions == null)
                return null;
            return SameTransport(instructions.IdTransportista, instructions.IdentificadorTransporte);
        }

        /// <summary>The transport of the cargo release of the (purchase) invoice of the detail.</summary>
        private bool? CheckForCargoReleaseTransportInfo(int idDetalleFactura)
        {
            LoginInfo li = getLoginInfo();
            // An invoice with no number gives null before any cargo release is read.
            Factura invoice = new FacturaDAL().SelectFacturaByIdDetalleFactura(idDetalleFactura);
            if (invoice == null || string.IsNullOrEmpty(invoice.NumeroFactura))
                return null;
            CargoReleaseFinder finder = new CargoReleaseFinder();
            finder.InvoiceNumber = invoice.NumeroFactura;
            // When several cargo releases share the invoice number, the last one returned is
            // compared.
            CargoRelease cargoRelease = new CargoReleaseBLL(li).SelectHeader(finder).LastOrDefault();
            if (cargoRelease == null)
                return null;
            return SameTransport(cargoRelease.IdTransportSupplier, cargoRelease.IdentificadorTransporte);
        }

        /// <summary>The transport of the shipping notice of the (sales) invoice detail.</summary>
        private bool? CheckForShippingNoticeTransportInfo(int idDetalleFactura)
        {
            ShippingNotice notice = new ShippingNoticeBLL(getLoginInfo()).SelectShippingNoticeByIdDetalleFactura(idDetalleFactura);
            if (notice == null)
                return null;
            // Only the transport identifier of the notice is compared; the carrier side is passed
            // as null, so it can never disagree.
            return SameTransport(null, notice.IdentificadorTransporte);
        }

        #endregion
    }
}
