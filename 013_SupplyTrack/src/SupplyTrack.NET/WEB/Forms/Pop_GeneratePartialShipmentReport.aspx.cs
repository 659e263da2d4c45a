/*
 * Popup page that sends the user to the printing page for one pedimento of a partial shipment. On
 * every load it reads IdPartialShipment from the query string and fetches the linked pedimentos.
 * With exactly one it redirects straight to ImpresionDocumentos.aspx; with several it fills the
 * grid so the user can pick; with none it shows a message over an empty grid. Selecting a grid row
 * redirects to the same printing page with that row's IdPrepedimento.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Obout.Grid;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GeneratePartialShipmentReport : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected System.Web.UI.WebControls.Button btnClose;
        protected System.Web.UI.UpdatePanel udpGeneral;
        protected Obout.Grid.Grid grdPrepedimentosForPartialShipmentReport;
        protected Obout.Grid.GridTemplate IdPrepedimento;

        /// <summary>
        /// Returns the query string value when it parses as an int, otherwise -1. A missing or
        /// non-numeric value such as "abc" becomes -1, and callers treat anything not above 0 as no
        /// shipment.
        /// </summary>
        private int IdPartialShipment
        {
            get
            {
                if (Request.QueryString["IdPartialShipment"] != null)
                {
                    int intIdPartialShipment;

                    if (Int32.TryParse(Request.QueryString["IdPartialShipment"], out intIdPartialShipment))
                        return intIdPartialShipment;
                    else
                        return -1;
                }
                else
                    return -1;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs on postbacks too, so the grid is refilled on each one, and with a single
            // pedimento the redirect happens again.
            ConsultarPedimentosParaReporte();

        }

        protected void grdPrepedimentosForPartialShipmentReport_Select(object sender, GridRecordEventArgs e)
        {
            try
            {
                // Only the first record of the selection is used. Its IdPrepedimento must parse as
                // an int and IdPartialShipment must be positive, or the handler does nothing.
                Hashtable rowValues = (Hashtable)e.RecordsCollection[0];

                int intIdPrepedimento;

                if (rowValues["IdPrepedimento"] != null && int.TryParse(rowValues["IdPrepedimento"].ToString(), out intIdPrepedimento) && this.IdPartialShipment > 0)
                {
                    // Passing true ends the response right after the redirect is issued.
                    Response.Redirect("../../Formas/ImpresionDocumentos.aspx?Tipo=PPD&Format=1&Id=" + this.IdPartialShipment + "&IdPrepedimento=" + intIdPrepedimento, true);
                }
            }
            catch (SupplyTrackValidationException SupplyValidationErrors)
            {
                throw SupplyValidationErrors;
            }
        }


        private void ConsultarPedimentosParaReporte()
        {
            PartialShipmentBLL partialShipmentBLL = new PartialShipmentBLL(SupplyTrackPage.getLoginInfo());

            if (IdPartialShipment > 0)
            {
                IList<Pedimento> pedimentosList = partialShipmentBLL.SearchPedimentosForPartialShipmentsReport(IdPartialShipment);

                if (pedimentosList.Count == 1) //Un solo pedimento asociado.
                {
                    //Mostrar reporte
                    Response.Redirect("../../Formas/ImpresionDocumentos.aspx?Tipo=PPD&Format=1&Id=" + this.IdPartialShipment + "&IdPrepedimento=" + pedimentosList[0].IdPrepedimento, true);
                }
                else if (pedimentosList.Count > 1) //Mas de un pedimento asociado
                {
                    //Mostrar grid para elegir pediemnto
                    lblTitulo.InnerText = Resources.SupplyTrack.SelectPedimentoForPartialShipmentReport;

                    // Session["culture"] must be set, since ToString is called on it directly.
                    FillObjects.FillOboutGrid(grdPrepedimentosForPartialShipmentReport, pedimentosList, Session["culture"].ToString());
                }
                else //Ningún pedimento asociado
                {
                    //No mostrar grid para elegir pediemnto
                    lblTitulo.InnerText = Resources.SupplyTrack.NotExistsPedimentoForPartialShipmentReport;

                    FillObjects.FillOboutGrid(grdPrepedimentosForPartialShipmentReport, null, Session["culture"].ToString());

                }

            }
        }

    }
}
