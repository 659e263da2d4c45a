// Written for the build: members of Pop_PartialShipments that its fragments (src/AWBPartialShipments, src/C_/.../PartialShipment,
// src/SupplyTrack.WEB/Forms, src/SupplyTrack/Web/Forms, src/SupplyTrackWEB/Forms) call and none of them holds. Each one does what
// the same-named member of the sibling pages does, on this page's controls (declared in src/AWBPartialShipments/Pop_PartialShipments.aspx.cs):
// the country list as Pag_SearchShipment.LoadDropDownCountryOrigin, the state/city lists of the carrier-location dialog as
// Pag_AddPurchaseInvoice.LlenarCombo/LlenarComboEstado/LlenarComboCiudad, the container grid as Pop_LinkInvoicePedimento.LoadTableContainers
// (here the containers of the shipment, as LoadTableSalesXContainer reads them).
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PartialShipments
    {
        /// <summary>Fills the country of origin list (catalogue domain 1) and selects <paramref name="selectedValue"/>.</summary>
        private void LoadDropDownCountryOrigin(string selectedValue)
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            DataTable catalogoPaises = clsCodigo.Consultar(ApplicationSettings.ConnectionString, li.Culture, 1).Tables[0];

            ddlCountryOrigin.Items.Clear();
            ddlCountryOrigin.SelectedIndex = -1;
            ddlCountryOrigin.SelectedValue = null;
            ddlCountryOrigin.ClearSelection();

            ddlCountryOrigin.DataSource = catalogoPaises;
            ddlCountryOrigin.DataTextField = li.Culture == "es-MX" ? "Nombre" : "Name";
            ddlCountryOrigin.DataValueField = "IdCatalogo";
            ddlCountryOrigin.DataBind();

            ddlCountryOrigin.Items.Insert(0, "(---)");
            ddlCountryOrigin.Items[0].Value = "-1";
            ddlCountryOrigin.SelectedValue = selectedValue;
        }

        private void LlenarCombo(DropDownList cbo, DataView dv, string strTexto, string strValor, bool AgregarItem)
        {
            cbo.DataTextField = strTexto;
            cbo.DataValueField = strValor;
            cbo.DataSource = dv;
            cbo.DataBind();

            if (AgregarItem)
                cbo.Items.Insert(0, new ListItem("(---)", "-1"));
        }

        /// <summary>Fills the states of country <paramref name="idPais"/> (catalogue domain 23) in the carrier-location dialog.</summary>
        private void LlenarComboEstado(int idPais, int idEstado)
        {
            if (idPais == -1)
            {
                ddlEditTransportistaIdEstado.Items.Clear();
                ddlEditTransportistaIdEstado.Items.Insert(0, new ListItem("(---)", "-1"));
            }
            else
            {
                DataView dw = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idPais, 23, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dw.Sort = " Nombre asc ";
                LlenarCombo(ddlEditTransportistaIdEstado, dw, "Nombre", "IdCatalogo", true);
                if (ddlEditTransportistaIdEstado.Items.FindByValue(idEstado.ToString()) != null)
                    ddlEditTransportistaIdEstado.SelectedValue = idEstado.ToString();
                LlenarComboCiudad(idEstado, -1);
            }
        }

        /// <summary>Fills the cities of state <paramref name="idEstado"/> (catalogue domain 10) in the carrier-location dialog.</summary>
        private void LlenarComboCiudad(int idEstado, int idCiudad)
        {
            if (idEstado == -1)
            {
                ddlEditTransportistaIdCiudad.Items.Clear();
                ddlEditTransportistaIdCiudad.Items.Insert(0, new ListItem("(---)", "-1"));
            }
            else
            {
                DataView dw = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, idEstado, 10, true, Session["culture"].ToString()).Tables[0].DefaultView;
                dw.Sort = " Nombre asc ";
                LlenarCombo(ddlEditTransportistaIdCiudad, dw, "Nombre", "IdCatalogo", true);
                if (ddlEditTransportistaIdCiudad.Items.FindByValue(idCiudad.ToString()) != null)
                    ddlEditTransportistaIdCiudad.SelectedValue = idCiudad.ToString();
            }
        }

        /// <summary>True when <paramref name="value"/> is a whole number.</summary>
        private bool isNumeric(string value)
        {
            long number;
            return long.TryParse(value, out number);
        }

        /// <summary>Checks the merchandise grid's header check box when every row is selected.</summary>
        private void AllItemsCheked_grdMerchandise()
        {
            if (grdMerchandise.HeaderRow == null) return;

            bool all = grdMerchandise.Rows.Count > 0;
            foreach (GridViewRow row in grdMerchandise.Rows)
            {
                CheckBox chkActive = row.FindControl("grdchkActive") as CheckBox;
                if (chkActive == null || !chkActive.Checked)
                {
                    all = false;
                    break;
                }
            }

            CheckBox chkAll = grdMerchandise.HeaderRow.FindControl("chkAll") as CheckBox;
            if (chkAll != null) chkAll.Checked = all;
            chkHeader.Value = all ? "true" : string.Empty;
        }

        /// <summary>Adds the details of invoice <paramref name="idInvoice"/> that can still be shipped to the details offered in the grid.</summary>
        private void GetInvoiceDetailsAvailablesToShip(int idInvoice)
        {
            List<PartialShipmentDetail> available = LstInvoiceDetailsAvailablesToShip ?? new List<PartialShipmentDetail>();
            IList<PartialShipmentDetail> details = new FacturaDetalleBLL(getLoginInfo()).GetInvoiceDetailsAvailablesToShip(idInvoice);

            foreach (PartialShipmentDetail detail in details ?? new List<PartialShipmentDetail>())
            {
                if (!available.Exists(d => d.IdDetalleFactura == detail.IdDetalleFactura))
                    available.Add(detail);
            }
            LstInvoiceDetailsAvailablesToShip = available;
        }

        /// <summary>Loads the containers of the shipment into the container grid (an empty hidden row when there are none).</summary>
        protected void LoadTableContainers()
        {
            LoginInfo loginInfo = getLoginInfo();
            int idPartialShipment;
            if (!int.TryParse(hdnIdPartialShipment.Value, out idPartialShipment)) idPartialShipment = -1;

            IList<Container> lstContainers = new List<Container>();
            if (idPartialShipment > 0)
            {
                Container finder = new Container();
                finder.IdPartialShipment = idPartialShipment;
                finder.Culture = loginInfo.Culture;
                lstContainers = new ContainerBLL(loginInfo).SelectListContainerByIdPartialShippment(finder);
            }

            hdnLstContainers.Value = JsonConvert.SerializeObject(lstContainers);

            if (lstContainers.Count == 0)
            {
                List<Container> empty = new List<Container>();
                empty.Add(new Container());
                grdContainers.DataSource = empty;
                grdContainers.DataBind();
                grdContainers.Rows[0].Visible = false;
            }
            else
            {
                grdContainers.DataSource = lstContainers;
                grdContainers.DataBind();
            }
            grdContainers.Visible = true;
        }
            /// <summary>Shows a saved shipment in the form: the inverse of obtenerObjetoDeFormulario.</summary>
        private void CargarControlesFormualrio(PartialShipment objPartialShipment)
        {
            if (objPartialShipment == null) return;

            txtPlateNumber.Text = objPartialShipment.PlateNumber;
            txtVehicleModel.Text = objPartialShipment.VehicleModel;
            txtSerieNo.Text = objPartialShipment.SerialNumber;
            txtDatosVehiculo.Text = objPartialShipment.DatosVehiculo;
            txtPartIINumber.Text = objPartialShipment.ShipmentNumber.HasValue ? objPartialShipment.ShipmentNumber.Value.ToString() : string.Empty;
            txtBoxComentarios.Text = objPartialShipment.Comentario;
            Txttotalbulks.Text = objPartialShipment.Bultos.HasValue ? objPartialShipment.Bultos.Value.ToString() : string.Empty;

            if (objPartialShipment.IdTransportista.HasValue && objPartialShipment.IdTransportista.Value > 0)
            {
                txtCarrier.valueID = objPartialShipment.IdTransportista.Value.ToString();
                txtCarrier.Text = string.IsNullOrEmpty(objPartialShipment.TransportistaRazonSocial) ? objPartialShipment.NombreTransportista : objPartialShipment.TransportistaRazonSocial;
                hdfIdTransportista.Value = txtCarrier.valueID;
                hdfTransportistaCAAT.Value = objPartialShipment.TransportistaCAAT;
                hdfTransportistaCurp.Value = objPartialShipment.TransportistaCurp;
                hdfTransportistaDireccion.Value = objPartialShipment.TransportistaDireccion;
                hdfTransportistaIdCiudad.Value = objPartialShipment.TransportistaIdCiudad > 0 ? objPartialShipment.TransportistaIdCiudad.ToString() : string.Empty;
                hdfTransportistaIdEstado.Value = objPartialShipment.TransportistaIdEstado > 0 ? objPartialShipment.TransportistaIdEstado.ToString() : string.Empty;
                hdfTransportistaRazonSocial.Value = objPartialShipment.TransportistaRazonSocial;
                hdfTransportistaRFC.Value = objPartialShipment.TransportistaRFC;
            }
            else
            {
                txtCarrier.valueID = string.Empty;
                txtCarrier.Text = objPartialShipment.NombreTransportista;
            }

            hdnIdEntryNumber.Value = objPartialShipment.IdEntryNumber.ToString();
            if (objPartialShipment.IdEntryNumber > 0)
            {
                txtEntryNumber.Text = objPartialShipment.EntryNumber;
                txtEntryNumber.Enabled = false;
            }
            txtITNValue.Text = objPartialShipment.ITN;
            txtTransportID.Text = objPartialShipment.IdentificadorTransporte;

            if (ddlCountryOrigin.Items.FindByValue(objPartialShipment.IdCountry.ToString()) != null)
                ddlCountryOrigin.SelectedValue = objPartialShipment.IdCountry.ToString();
        }

        /// <summary>Locks the shipment's data once its merchandise has been released (the shipment is modulated).</summary>
        private void BloquearCamposMercanciaLiberada()
        {
            txtPlateNumber.Enabled = false;
            txtVehicleModel.Enabled = false;
            txtSerieNo.Enabled = false;
            txtDatosVehiculo.Enabled = false;
            txtPartIINumber.Enabled = false;
            txtTransportID.Enabled = false;
            txtBoxComentarios.Enabled = false;
            Txttotalbulks.Enabled = false;
            ddlCountryOrigin.Enabled = false;
            txtCarrier.Enabled(false);
            btnEditarUbicacionTransportista.Enabled = false;
            grdMerchandise.Enabled = false;
            btnApply.Enabled = false;
            btnDelete.Enabled = false;
            btnApplyContainer.Enabled = false;
            btnApplySeal.Enabled = false;
            btnLiberacionMercancia.Visible = false;
            btnClearFields.Visible = false;
        }
            /// <summary>
        /// The frozen ("congelados") carrier data of the shipment, as Prepedimento.permisoEditarCongelados treats the frozen entity data:
        /// for a user with permission 1681, once the shipment holds carrier data the button that edits it is hidden.
        /// </summary>
        private void bPermisoCongelados(string carrier)
        {
            SecurityBLL objSecurityBLL = new SecurityBLL(getLoginInfo());
            if (objSecurityBLL.IsInRole("1681"))
            {
                if (!string.IsNullOrEmpty(carrier) || hdfTransportistaRazonSocial.Value != "" || hdfTransportistaRFC.Value != "" ||
                    hdfTransportistaDireccion.Value != "" || hdfTransportistaCurp.Value != "" || hdfTransportistaCAAT.Value != "")
                    btnEditarUbicacionTransportista.Visible = false;
            }
        }
            /// <summary>True when the shipment's entry number has already been sent to the customs broker.</summary>
        private bool IsEntryNumberSent()
        {
            int idEntryNumber;
            if (!int.TryParse(hdnIdEntryNumber.Value, out idEntryNumber) || idEntryNumber <= 0) return false;

            clsEntryNumber entryNumber = new EntryNumberBLL(getLoginInfo()).Select(idEntryNumber);
            return entryNumber != null && entryNumber.SentToBroker;
        }

        /// <summary>
        /// Fills the customs brokers the shipment file can be sent to: the company's brokers that have an FTP configuration
        /// (CustomBrokerConfigFTP, the upload/response directories the file goes through), and selects <paramref name="selectedValue"/>.
        /// </summary>
        private void LoadDropDownCustomBrokers(string selectedValue)
        {
            CustomBrokerConfigFTP finder = new CustomBrokerConfigFTP();
            finder.IdCompany = getLoginInfo().IdCompany;
            IList<CustomBrokerConfigFTP> brokers = new CustomBrokerConfigFTPBLL(getLoginInfo()).SelectCustomBrokerConfigFTP(finder);

            ddlCustomBrokers.Items.Clear();
            ddlCustomBrokers.DataSource = brokers;
            ddlCustomBrokers.DataTextField = "EntidadDespacho";
            ddlCustomBrokers.DataValueField = "IdEntidadDespacho";
            ddlCustomBrokers.DataBind();
            ddlCustomBrokers.Items.Insert(0, new ListItem("(---)", "-1"));

            if (ddlCustomBrokers.Items.FindByValue(selectedValue) != null)
                ddlCustomBrokers.SelectedValue = selectedValue;
        }
    }
}
