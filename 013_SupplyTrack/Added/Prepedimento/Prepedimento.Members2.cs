// Written for the build: members of the pre-pedimento page (SupplyTrack.Formas.Prepedimento, many fragments) that its
// fragments call and no fragment declares.
// - ModuleLog: the kind of LogAction (Id_action) the SAAIM3 validation request is logged with
//   (CALBENOR_Harvest/Prepedimento.aspx.cs, InsertLogAction_RequestValidateSAAIM3File). The BLLs that log the same kind
//   of event ("Request validate MovementNotice file", "Sent Import Export file") log it as action 0.
// - SetVisibilityForFieldsConsolidados(visible): shows or hides the consolidated-pedimento indicator of the header
//   (lblConsolidado, filled by Prepedimento.2 with "Consolidado"/"No Consolidado") when OcultaCamposParaFormularioRemesas
//   (App_Code/Formas/Prepedimentico.cs) lays out the remittance form of a consolidated pedimento.
// - GeneraTraficoPrepedimentoXFactura(idPrepedimento): the traffic detail grid of a consolidated pedimento with
//   remittances, per invoice (Forms/Prepedimento.aspx.cs calls it instead of ConsultarDetalleTrafico when
//   PedimentoBLL.ConsolidadoConRemesas; Prepedimentico when a closed consolidated pedimento has no items left). It reads
//   PedimentoBLL.ConsultarDetalleParaPrepedimentoXFacturaRemesa with the parameters ConsultarDetalleTrafico gives
//   ConsultarDetalleParaPrepedimentoXFactura, and binds the grid as ConsultarDetalleTrafico does.
// - CopyContainerOfSNToRemesa(idRemesa, idInvoice): when the user asks to copy the containers (hdnCopyContainer), the
//   containers of the shipping notice of the invoice put in a remittance (WEB/Forms/Prepedimento.2.aspx.cs) are added
//   to the remittance with their seals, as Pag_DODA adds the containers of a remittance (ContainerBLL of 007_Logic).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento
    {
        public enum ModuleLog
        {
            AUTHENTICATION = 0
        }

        private void SetVisibilityForFieldsConsolidados(bool p_Visible)
        {
            lblConsolidado.Visible = p_Visible;
        }

        private void GeneraTraficoPrepedimentoXFactura(int idPrepedimento)
        {
            LoginInfo loginInfo = getLoginInfo();

            Settings oSettings = new SettingsBLL(loginInfo).SelectCompany(loginInfo.IdCompany);
            if (oSettings == null)
            {
                custError.ErrorMessage = Resources.SupplyTrack.ThereAreNotCompanySettings;
                custError.IsValid = false;
                return;
            }
            if (oSettings.DefaultUnitMeasureKg <= 0)
            {
                custError.ErrorMessage = Resources.SupplyTrack.DefaultUnitMeasureKgIsNotConfigured;
                custError.IsValid = false;
                return;
            }

            PedimentoParams oParams = new PedimentoParams();
            oParams.IdCompania = Session["IdCompania"] != null ? int.Parse(Session["IdCompania"].ToString()) : loginInfo.IdCompany;
            oParams.IdPrepedimento = idPrepedimento;
            int idEntidadOperacion;
            if (int.TryParse(txtIdImpoExpo.Value.Trim(), out idEntidadOperacion) && idEntidadOperacion > 0) oParams.IdEntidadOperacion = idEntidadOperacion;
            int idUbicacion;
            if (int.TryParse(txtIdUbicacionMerc.Value.Trim(), out idUbicacion) && idUbicacion > 0) oParams.IdUbicacion = idUbicacion;
            if (ViewState["IdTipoOperacion"] != null && !string.IsNullOrEmpty(ViewState["IdTipoOperacion"].ToString())) oParams.TipoOperacion = ViewState["IdTipoOperacion"].ToString();
            oParams.FechaPago = DateTime.Today;
            if (Session["culture"] != null && !string.IsNullOrEmpty(Session["culture"].ToString())) oParams.Culture = Session["culture"].ToString();
            int idPaisOperacion;
            if (ViewState["IdPaisOperacion"] != null && int.TryParse(ViewState["IdPaisOperacion"].ToString(), out idPaisOperacion) && idPaisOperacion > 0) oParams.IdPaisOperacion = idPaisOperacion;
            if (cmbClavesPedimentos.SelectedIndex >= 0) oParams.Code = cmbClavesPedimentos.Items[cmbClavesPedimentos.SelectedIndex].ToString();
            oParams.MultiLocation = chkMultiLocation.Checked;
            oParams.DefaultUM = oSettings.DefaultUnitMeasureKg.ToString();

            DataSet dsDetalle = new PedimentoBLL(loginInfo).ConsultarDetalleParaPrepedimentoXFacturaRemesa(oParams);

            btnActualizarTasas.Visible = false;
            btnActualizarUMCPedimento.Visible = false;
            lblLeyendaPS.Visible = false;

            if (dsDetalle == null || dsDetalle.Tables.Count < 2 || dsDetalle.Tables[1].Rows.Count == 0)
            {
                grdDetalleTrafico.DataSource = null;
                grdDetalleTrafico.DataBind();
                grdDetalleTrafico.Visible = false;
                tblGrdDetalleTrafico.Visible = false;
                upDetails.Update();
                return;
            }

            DataTable dtTraficos = dsDetalle.Tables[1];
            if (!dtTraficos.Columns.Contains("IdPartialShipment"))
                dtTraficos.Columns.Add("IdPartialShipment", typeof(string), string.Empty);
            if (!dtTraficos.Columns.Contains("IdPartialShipmentDetail"))
                dtTraficos.Columns.Add("IdPartialShipmentDetail", typeof(int), "-1");

            btnActualizarTasas.Visible = true;
            btnActualizarUMCPedimento.Visible = true;
            if (ViewState["IdTipoOperacion"] != null && ViewState["IdTipoOperacion"].ToString() == "1") lblLeyendaPS.Visible = true;
            tblGrdDetalleTrafico.Visible = true;
            grdDetalleTrafico.DataSource = dtTraficos;
            grdDetalleTrafico.DataBind();
            grdDetalleTrafico.Visible = true;

            FormatoGridDetTrafico();
            upDetails.Update();
        }

        private void CopyContainerOfSNToRemesa(int idRemesa, int idInvoice)
        {
            LoginInfo loginInfo = getLoginInfo();

            Factura invoice = new FacturaBLL(loginInfo).SelectfacturaById(idInvoice);
            if (invoice == null || invoice.IdShippingNotice <= 0)
                return;

            ContainerBLL containerBLL = new ContainerBLL(loginInfo);
            IList<Container> remesaContainers = containerBLL.SelectContainerByIdRemesa(idRemesa) ?? new List<Container>();

            foreach (Container snContainer in containerBLL.SelectContainerByIdShippingNotice(invoice.IdShippingNotice))
            {
                if (!snContainer.Active)
                    continue;
                if (remesaContainers.Any(c => c.Active && string.Equals(c.container, snContainer.container, StringComparison.OrdinalIgnoreCase)))
                    continue;

                Container remesaContainer = new Container();
                remesaContainer.IdRemesa = idRemesa;
                remesaContainer.container = snContainer.container;
                remesaContainer.IdContainerType = snContainer.IdContainerType;
                remesaContainer.Active = true;
                int idContainer = containerBLL.Insert(remesaContainer);

                foreach (SealXContainer seal in containerBLL.SelectSealsByIdContainer(snContainer.IdContainer))
                {
                    if (!seal.Active)
                        continue;
                    SealXContainer remesaSeal = new SealXContainer();
                    remesaSeal.IdContainer = idContainer;
                    remesaSeal.Seal = seal.Seal;
                    remesaSeal.Active = true;
                    containerBLL.InsertSealXContainer(remesaSeal);
                }
            }
        }
    }
}
