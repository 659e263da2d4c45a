/*
 * Saves the A24 invoice settings entered on the company settings page for the logged-in user's
 * company. The click handler copies the form controls onto a new Settings object, resolves the
 * entry/exit port and hands the object to SettingsBLL in one update call. Validation errors from
 * the business layer are shown in lblError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Controls;
using System.Web.Security;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanySettings : SupplyTrack.SupplyTrackPage
    {
        protected void btnApplyA24_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                Settings objSettings = new Settings();
                SettingsBLL settingsBLL = new SettingsBLL(loginInfo);
                UbicacionBLL edBll = new UbicacionBLL(loginInfo);

                objSettings.IdCompany = loginInfo.IdCompany;
                int idtmp = 0;

                // Only the first character of the selected value is stored, so option values
                // longer than one character are cut to their first letter.
                objSettings.IdTipoFacturaA24 = ddlTipoFacturaA24.SelectedValue[0];
                objSettings.FactorMonedaA24 = Convert.ToDecimal(txtFactorMonedaA24.Text);
                objSettings.FormaPagoA24 = Convert.ToInt32(ddlFormaPagoA24.SelectedValue);
                objSettings.EmailBuyerSellerA24 = txtEmailA24.Text;
                // ToCharArray(0, 1)[0] also keeps just the first character of the selected radio
                // value, as for the two fields above.
                objSettings.IndicadorEstadoA24 = rblIndicadoEstadoA24.SelectedValue.ToCharArray(0, 1)[0];
                objSettings.EstadoFacturaA24 = rblEstatusA24.SelectedValue.ToCharArray(0, 1)[0];

                // The port is set only when the autocomplete holds a positive numeric id;
                // otherwise PuertoEntradaSalida keeps its default and the update still runs.
                if (int.TryParse(txtEntradaSalidaA24.valueID, out idtmp) && idtmp>0)
                {
                    IList<Ubicacion> lstEdUbicacion = edBll.Select(new UbicacionFinder()
                    {
                        IdUbicacion = idtmp,
                        IdCompany = loginInfo.IdCompany
                    });
                    if (lstEdUbicacion.Count > 0)
                    {
                        // Stores the first match's IdEntidad, not the location id the user picked,
                        // so a location with id 12 pointing at entity 5 saves 5.
                        objSettings.PuertoEntradaSalida = lstEdUbicacion[0].IdEntidad;
                    }
                }

                // True only when the first radio option is selected; any other option, or no
                // selection (index -1), gives false.
                objSettings.UpdateRelationshipA24 = rblRelationshipA24.SelectedIndex == 0;

                settingsBLL.UpdateDMLFacturaPedimentoA24(objSettings);
            }
            catch (SupplyTrackValidationException ve)
            {
                // Only SupplyTrackValidationException is handled; other exceptions, such as a
                // FormatException from Convert.ToDecimal on non-numeric text, leave this handler.
                lblError.Text = ve.Message;
            }
        }
    }
}
