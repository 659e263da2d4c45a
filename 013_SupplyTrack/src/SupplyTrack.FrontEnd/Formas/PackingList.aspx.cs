/*
 * Computes and stores extra charges for the equipment rows of a transport document, converting
 * amounts between a tariff's currency and the currency chosen in ddlBLCurrency, and controls what
 * the session user may edit. UpdateOld and Update both act only on the row selected in grdEquipos
 * and write charges through clsDocumentoTransporte. Both then refresh in a fixed order:
 * ConsultarCargosExtra, CalcularTotales, recalcularMontoEquipo (only when ViewState "hdnUpdate" is
 * false), then ConsultarEquipos. State is shared through hidden fields (txtIdDocumento,
 * txtIdTabulador, txtIdRuta, txtFechaS, txtUbicacionPagina), ViewState "hdnUpdate" and Session
 * "Tipo", "culture", "IdCompania" and "objLoginInfo". Edit rights compare Session "Tipo" with a
 * row's type or the chosen payment type, and pre-render hides row controls and locks the currency
 * dropdown once equipment rows exist.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Drawing;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;

using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
    public partial class PackingList : SupplyTrackPage
    {
        /// <summary>
        /// Builds one charge as route distance times the tariff's per-kilometre cost. It needs a
        /// selected row in grdEquipos, because row.Cells is read without a null check. It also
        /// needs ViewState "hdnUpdate" to hold a bool, since unboxing a null there throws
        /// NullReferenceException.
        /// </summary>
        private void UpdateOld(int IdEquipment)
        {
            int CurrencyLocal=0;
            double Total;
            double ganancia;
            DataGridItem row;
            
            row = grdEquipos.SelectedItem;
            
            // Cell 2 of the selected row must match IdEquipment, or no charge is written. The
            // refresh steps after this block still run in either case.
            if (int.Parse(row.Cells[2].Text.Trim()) == IdEquipment)
            {
                DataSet ds;
                DataSet dsRuta;
                DataSet dsTabuladorCostoKmvacio;
                DataSet dsTabuladorCargoExtra;

                ds = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarTabulador(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdTabulador.Value), Session["culture"].ToString());
                dsRuta = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdRuta.Value), Session["culture"].ToString());
                dsTabuladorCostoKmvacio = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarCostosXTabulador(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdTabulador.Value));
                dsTabuladorCargoExtra = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarCargosExtraXTabulador(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(txtIdTabulador.Value));

                ganancia = 0;
                // Adds up column 6 of every extra-charge row of the tariff. No row gives 0.
                foreach (DataRow cargoextra in dsTabuladorCargoExtra.Tables[0].Rows)
                {
                    ganancia += double.Parse(cargoextra.ItemArray[6].ToString());
                }
                // Column 18 of the first tariff row is treated as the local currency id. An empty
                // tariff result throws here, before any charge is written.
                CurrencyLocal = int.Parse(ds.Tables[0].Rows[0].ItemArray[18].ToString());
                // In update mode the BL currency is forced to the tariff's currency and Aplicar
                // runs before the rates are looked up. After that the two currencies are equal and
                // both factors become 1.
                if ((bool)this.ViewState["hdnUpdate"])
                {
                    ddlBLCurrency.SelectedValue = ds.Tables[0].Rows[0].ItemArray[18].ToString();
                    Aplicar();
                }

                // Exchange rates are looked up in both directions, BL to local and local to BL.
                // The check below needs both to exist unless the currencies are the same.
                DataSet ObtenerTCDefaultMonedaLocal = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarTipoCambio(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                                                                                                , int.Parse(ddlBLCurrency.SelectedValue)
                                                                                                , CurrencyLocal
                                                                                                , string.Empty
                                                                                                , string.Empty
                                                                                                , Session["culture"].ToString(), int.MinValue);
                DataSet ObtenerTCDefaultMonedaEntrada = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarTipoCambio(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                                                                                                , CurrencyLocal
                                                                                                , int.Parse(ddlBLCurrency.SelectedValue)
                                                                                                , string.Empty
                                                                                                , string.Empty
                                                                                                , Session["culture"].ToString(), int.MinValue);
                if ((int.Parse(ddlBLCurrency.SelectedValue) == CurrencyLocal) ||
                    (ObtenerTCDefaultMonedaLocal.Tables[0].Rows.Count > 0 &&
                    ObtenerTCDefaultMonedaEntrada.Tables[0].Rows.Count > 0))
                {
                    float FactorConversionMoneda;
                    float FactorConversionEquipoMovimiento;

                    // The factor is 1 when the currencies match, and no rate row is read then. For
                    // example, distance 120 and cost 2.5 give Total 300, and with a rate of 20 the
                    // converted amount passed on is 6000.
                    FactorConversionMoneda = int.Parse(ddlBLCurrency.SelectedValue) == CurrencyLocal ? 1 : float.Parse(ObtenerTCDefaultMonedaLocal.Tables[0].Rows[0]["TipoCambio"].ToString());
                    FactorConversionEquipoMovimiento = int.Parse(ddlBLCurrency.SelectedValue) == CurrencyLocal ? 1 : float.Parse(ObtenerTCDefaultMonedaEntrada.Tables[0].Rows[0]["TipoCambio"].ToString());

                    Total = float.Parse(dsRuta.Tables[0].Rows[0]["Distancia"].ToString()) * float.Parse(dsTabuladorCostoKmvacio.Tables[0].Rows[0]["Costo"].ToString());
                    // The id in the first argument is int.MinValue, and the document, cost-row
                    // columns 4 and 5 and the selected row's cell 1 identify the charge. Total is
                    // passed unconverted twice and once multiplied by FactorConversionMoneda.
                    MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.AplicarCargosExtraXDocumento(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                                                                                , int.MinValue
                                                                                , int.Parse(txtIdDocumento.Value)
                                                                                , int.Parse(dsTabuladorCostoKmvacio.Tables[0].Rows[0].ItemArray[4].ToString())
                                                                                , Total
                                                                                , CurrencyLocal
                                                                                , "F"
                                                                                , "T"
                                                                                , int.Parse(dsTabuladorCostoKmvacio.Tables[0].Rows[0].ItemArray[5].ToString())
                                                                                , Total * FactorConversionMoneda
                                                                                , int.Parse(row.Cells[1].Text.Trim())
                                                                                , Total);
                    
                }
                else
                {
                    // Reached when the currencies differ and either rate lookup returned no rows.
                    // Callers on this page turn this exception type into a validator message.
                    throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);
                }
            }
            ConsultarCargosExtra();
            
            CalcularTotales();
            if (!(bool) this.ViewState["hdnUpdate"])
                recalcularMontoEquipo(int.Parse(row.Cells[1].Text.Trim()));
            ConsultarEquipos(int.Parse(txtIdDocumento.Value.ToString()));
            txtUbicacionPagina.Value = "DE";
        }

        /// <summary>
        /// Imports the tariff's extra charges for the selected equipment, using the exchange rate
        /// in force on the date in txtFechaS for the user's company. It has the same precondition
        /// on a selected grid row and a bool in ViewState "hdnUpdate" as UpdateOld.
        /// </summary>
        private void Update(int IdEquipment)
        {
            DataGridItem row;

            row = grdEquipos.SelectedItem;

            if (int.Parse(row.Cells[2].Text.Trim()) == IdEquipment)
            {
                DataRow tabuladorPointer;

                tabuladorPointer = MELTEMEX.SupplyTrack.Clases.clsRutasLogisticas.ConsultarTabulador(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                    , int.Parse(txtIdTabulador.Value), Session["culture"].ToString()).Tables[0].Rows[0];

                // The BL currency is only defaulted to the tariff currency when none has been
                // chosen ("-1"). An existing choice is kept and converted to.
                if ((bool)this.ViewState["hdnUpdate"] && ddlBLCurrency.SelectedValue == "-1")
                {
                    ddlBLCurrency.SelectedValue = tabuladorPointer["IdMoneda"].ToString();
                    Aplicar();
                }

                // The date is sent as yyyyMMdd text. The rate goes from the tariff currency to the
                // BL currency.
                decimal conversionFactor = MELTEMEX.SupplyTrack.Clases.clsCatalogos.TipoCambioVigente(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                                                                                                , int.Parse(tabuladorPointer["IdMoneda"].ToString())
                                                                                                , int.Parse(ddlBLCurrency.SelectedValue)
                                                                                                , Convert.ToDateTime(txtFechaS.Value).ToString("yyyyMMdd")
                                                                                                , int.Parse(Session["IdCompania"].ToString())
                                                                                                );

                // A factor of zero is taken to mean no rate exists. The import is stopped before
                // anything is written.
                if (conversionFactor == 0)
                {
                    throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.ConversionFactorNeeded);
                }

                MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ImportarCargosExtraXTabulador(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                                                                                                , int.Parse(txtIdTabulador.Value)
                                                                                                , IdEquipment
                                                                                                , int.Parse(txtIdDocumento.Value)
                                                                                                , DateTime.Parse(txtFechaS.Value)
                                                                                                , int.Parse(row.Cells[1].Text.Trim())
                                                                                                , float.Parse(conversionFactor.ToString())
                                                                                                , int.Parse(tabuladorPointer["IdMoneda"].ToString()));
            }

            ConsultarCargosExtra();
            CalcularTotales();
            if (!(bool) this.ViewState["hdnUpdate"])
                recalcularMontoEquipo(int.Parse(row.Cells[1].Text.Trim()));
            ConsultarEquipos(int.Parse(txtIdDocumento.Value.ToString()));
            txtUbicacionPagina.Value = "DE";
        }

        /// <summary>
        /// Runs after data binding and sets per-row visibility of the edit controls and the amount
        /// label. Only SupplyTrackValidationException is caught, so a FormatException from a
        /// non-numeric amount escapes the handler.
        /// </summary>
        protected void grdEquipos_PreRender(object sender, System.EventArgs e)
        {
            try
            {
                bool canBeEdited;
                Label amountLabel;
                foreach (DataGridItem ithrow in grdEquipos.Items)
                {
                    // A row is editable when Session "Tipo" equals the row's type in cell 16, or
                    // when the user is "T", or when a "C" user holds role "1092" on a "P" row. For
                    // example, a "C" user without that role sees no edit controls on "P" rows.
                    canBeEdited = ((Session["Tipo"].ToString() == "P" && ithrow.Cells[16].Text.Trim() == "P") || (Session["Tipo"].ToString() == "C" && ithrow.Cells[16].Text.Trim() == "C") || (Session["Tipo"].ToString() == "C" && ithrow.Cells[16].Text.Trim() == "P" && new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1092"))) || Session["Tipo"].ToString() == "T";
                    ithrow.Cells[7].Controls[1].Visible = canBeEdited;
                    ithrow.Cells[7].Controls[3].Visible = canBeEdited;
                    ithrow.Cells[12].Controls[1].Visible = canBeEdited;
                    ithrow.Cells[23].FindControl("hlkQuotation").Visible = canBeEdited;
                    amountLabel = ((Label)ithrow.Cells[13].Controls[1]);
                    amountLabel.Visible = canBeEdited;
                    // An empty label is skipped before parsing. Negative amounts are shown in red,
                    // and zero stays the default colour.
                    if (amountLabel.Text != string.Empty && double.Parse(amountLabel.Text) < 0)
                    {
                        amountLabel.ForeColor = Color.Red;
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Maps Session "Tipo" to "C" or "P". Any other value, "T" included, gives an empty string,
        /// and a missing session entry throws NullReferenceException on ToString.
        /// </summary>
        private string tipoPago() {
            string tipo = Session["Tipo"].ToString();

            switch (tipo) { 
               case ("C"):
                    return "C";
               case ("P"):
                    return "P";
            }

            return string.Empty;
        }

        /// <summary>
        /// Int32.MinValue stands for no equipment row, and then nothing runs. Otherwise it walks
        /// grdCargosExtra, takes only rows whose cell 19 equals the given id, and sums cell 14 into
        /// ingresosCliente for type "F" and into costoProveedor for any other type. After that it
        /// reloads the equipment grid.
        /// </summary>
        private void recalcularMontoEquipo(int idPakingList) {
            if (idPakingList != Int32.MinValue)
            {
                try
                {
                    double ingresosCliente = 0;
                    double costoProveedor = 0;
                    foreach (DataGridItem ithrow in this.grdCargosExtra.Items)
                    {
                        if (int.Parse(ithrow.Cells[19].Text.Trim()) == idPakingList)
                        {
                            switch (ithrow.Cells[9].Text.Trim()
                                )
                            {
                                case ("F"):
                                    ingresosCliente += double.Parse(ithrow.Cells[14].Text.Trim());
                                    break;
                                default:
                                    costoProveedor += double.Parse(ithrow.Cells[14].Text.Trim());
                                    break;

                            }
                        }
                    }

                    ConsultarEquipos(int.Parse(txtIdDocumento.Value.ToString()));

                }
                catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
                {
                    this.custError.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                    this.custError.IsValid = false;
                }
            }
        }

        protected void btnCreateSCMInvoice_Click(object sender, EventArgs e) {
            // Passing true ends processing of the current request after the redirect, so no later
            // page events run.
            Response.Redirect("../web/forms/pag_purchaseinvoicefrombl.aspx?idBl=" + this.txtIdDocumento.Value, true);                                          
        }

        /// <summary>
        /// Uses the same rule as grdEquipos_PreRender, applied to the payment type chosen in
        /// cmbTipoPago instead of a grid row.
        /// </summary>
        private bool validaPerfilTipoPago()
        {
            return ((Session["Tipo"].ToString() == "P" && cmbTipoPago.SelectedValue.ToString() == "P") || 
                     (Session["Tipo"].ToString() == "C" && cmbTipoPago.SelectedValue.ToString() == "C") || 
                     (Session["Tipo"].ToString() == "C" && cmbTipoPago.SelectedValue.ToString() == "P" && new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1092"))) || Session["Tipo"].ToString() == "T";
        }

        #region Eventos

        protected override void OnPreRender(EventArgs e)
        {
            // Pre-render runs after postback event handlers, so this reflects any equipment rows
            // added or removed in this request. The dropdown stays editable only while no currency
            // is chosen or the document has no equipment.
            this.ddlBLCurrency.Enabled = (this.ddlBLCurrency.SelectedValue == "-1" || this.grdEquipos.Items.Count == 0);
            base.OnPreRender(e);
        }

        protected void ddlBLCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The page location is set to "DI" even when Aplicar is skipped. Aplicar runs only
                // once a document id exists, meaning neither empty nor "-1".
                txtUbicacionPagina.Value = "DI";
                if (txtIdDocumento.Value != string.Empty && txtIdDocumento.Value != "-1")
                    Aplicar();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                this.custError.ErrorMessage = this.getSupplyTrackErrorMessage(ex.Message);
                this.custError.IsValid = false;
            }
        }

        /// <summary>
        /// Recalculates every percentage charge ("%" in lblTipo) that shares a tariff package with
        /// the given charge, using that charge's amount as the base.
        /// </summary>
        private void recalcular_CargosExtras(int IdCargoXDocumento)
        {
            float MontoTabulador = 0;
            int IdPaqueteTabulador = -1;

            // Finds the base amount (cell 14) and package id (cell 19) of the charge being
            // changed. If it is not found, MontoTabulador stays 0 and only rows whose package cell
            // is -1 are recalculated, each to a total of 0.
            foreach (DataGridItem row in grdCargosExtra.Items)
            {
                if (int.Parse(row.Cells[0].Text) == IdCargoXDocumento)
                {
                    MontoTabulador = float.Parse(row.Cells[14].Text);
                    IdPaqueteTabulador = int.Parse(row.Cells[19].Text);
                    break;
                }
            }


            foreach (DataGridItem row in grdCargosExtra.Items)
            {
                if (row.FindControl("lblTipo") != null &&((Label)row.FindControl("lblTipo")).Text == "%" && int.Parse(row.Cells[19].Text) == IdPaqueteTabulador)
                {
                    float FactorConversionMoneda;
                    float CalcularPorcentaje;
                    float Total;

                    // The factor is 1 when the row's currency (cell 7) equals the BL currency.
                    // Otherwise the first rate row is read, and an empty result throws
                    // IndexOutOfRangeException.
                    FactorConversionMoneda = int.Parse(ddlBLCurrency.SelectedValue) == int.Parse(row.Cells[7].Text) ? 1 : float.Parse(MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarTipoCambio(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                                                                                                , int.Parse(row.Cells[7].Text)
                                                                                                , int.Parse(ddlBLCurrency.SelectedValue)
                                                                                                , string.Empty
                                                                                                , string.Empty
                                                                                                , Session["culture"].ToString(), int.MinValue).Tables[0].Rows[0]["TipoCambio"].ToString());

                    CalcularPorcentaje = float.Parse(((Label)row.Cells[3].Controls[1]).Text);

                    // For example, 10% with factor 1 on a base of 500 gives Total 50. Total is
                    // stored, and so is Total multiplied again by the factor.
                    Total = (CalcularPorcentaje * FactorConversionMoneda) / 100 * MontoTabulador;
                    // Only the existing charge id (cell 0) and package are identified, and the
                    // other key and type arguments are passed as Int32.MinValue, -1 or empty
                    // strings.
                    MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.AplicarCargosExtraXDocumento(SupplyTrack.Tools.ApplicationSettings.ConnectionString
                                                                                                , int.Parse(row.Cells[0].Text)
                                                                                                , Int32.MinValue
                                                                                                , -1
                                                                                                , CalcularPorcentaje
                                                                                                , -1
                                                                                                , string.Empty
                                                                                                , string.Empty
                                                                                                , Int32.MinValue
                                                                                                , Total * FactorConversionMoneda
                                                                                                , int.Parse(row.Cells[19].Text)
                                                                                                , Total);
                }
            }
            // The charge grid is rebound only after all matching rows are saved, because the loop
            // above reads cells from the grid as currently bound.
            ConsultarCargosExtra();
        }

        protected void btnEnviarNotificacionEquipos_Click(object sender, System.EventArgs e)
        {
            string NTipoMensaje = "Solicitud";
            // The message type "Solicitud" and the current document id are passed to
            // EnviarNotificacion, and int.Parse throws if txtIdDocumento is empty.
            EnviarNotificacion(NTipoMensaje, int.Parse(txtIdDocumento.Value));
        }

        #endregion
    }
}
