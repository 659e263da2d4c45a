/*
 * Serves an audit reports index page, open only to users who hold role "1602", plus a static page
 * method that returns help text for a chosen report. The method builds a ReportsIndex lookup from
 * the current login's culture and company and the report name, then asks ReportsIndexBLL for the
 * stored record. It returns a two-slot array: the first slot holds the record's description, and
 * the second holds a localized resource string chosen by matching the report name against a fixed
 * list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web.Services;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Reports
{
    public class IndiceReportesAuditoria : SupplyTrackPage
    {
        protected ScriptManager scriptManager;
        protected Label lblTitle;
        protected HtmlTable Table1;
        protected HtmlInputHidden txtWeb;
        protected HtmlInputHidden txtPreInventory;
        protected HtmlInputButton btnSummary;
        protected HtmlInputButton btnInt1;
        protected HtmlInputButton btnTransferProof;
        protected HtmlInputButton btnInt2;
        protected HtmlInputButton btnImportExportOperations;
        protected HtmlInputButton btnInt3;
        protected HtmlInputButton btnAuditSatMl;
        protected HtmlInputButton btnInt4;
        protected HtmlInputButton btnOperacionesSinBOM;
        protected HtmlInputButton btnInt5;
        protected HtmlTable Table2;
        protected HtmlInputHidden txtInventoryEngine;
        protected HtmlInputHidden txtSituacionFiscal;
        protected Label Label6;
        protected HtmlInputButton btnInt6;
        protected Label Labe7;
        protected HtmlInputButton btnInt7;
        protected HtmlInputHidden txtResultadosDescarga;
        protected Label Label8;
        protected HtmlInputButton btnInt8;
        protected Label Label9;
        protected HtmlInputButton btnInt9;
        protected Label Label10;
        protected HtmlInputButton btnInt10;
        protected Label Label11;
        protected HtmlInputButton btnInt11;
        protected Label Label12;
        protected HtmlInputButton btnInt12;
        protected Label Label13;
        protected HtmlInputButton btnInt13;
        protected Label Label14;
        protected HtmlInputButton btnInt14;
        protected HtmlTable Table3;
        protected Label Label1;
        protected HtmlInputHidden txtAnexo;
        protected Label Label15;
        protected HtmlInputButton btnInt15;
        protected Label Label16;
        protected HtmlInputButton btnInt16;
        protected Label Label7;
        protected HtmlInputButton btnInt17;
        protected DrameTec.Window.Dialog DlgInformation;

        #region Eventos
        /// <summary>
        /// Runs on every request, postbacks included, so the role check guards both the first load
        /// and each postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["objLoginInfo"] is cast directly to LoginInfo before the check.
            // Response.Redirect(string) ends the response, so a user without the role never gets
            // the rest of the page.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1602"))
            {
                Response.Redirect("~/formas/noacceso.aspx");
            }
        }
        #endregion
        #region Metodos
        /// <summary>
        /// As a static WebMethod on a page, this is callable from client script without a page
        /// instance, so it reads the login through the static SupplyTrackPage.getLoginInfo() rather
        /// than Session.
        /// </summary>
        [WebMethod]
        public static string[] MostrarAyuda(string nombreReporte)
        {
            // Both slots start null. Both stay null when no record is found, and slot 1 stays null
            // when the name matches no case below.
            string[] texto = new string[2];
            ReportsIndex li = new ReportsIndex();
            li.Culture = SupplyTrackPage.getLoginInfo().Culture;
            li.Name = nombreReporte;
            li.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;

            ReportsIndexBLL blli = new ReportsIndexBLL(SupplyTrackPage.getLoginInfo());
            // The lookup object is replaced by the result. A null result skips the switch as well,
            // so even a listed report name then gets no resource text.
            li = blli.SelectReportsIndex(li);
            if (li != null)
            {
                texto[0] = li.Description;
                // String switch matching is ordinal and case-sensitive on the raw argument. For
                // example, "SAT Audit - ML" fills both slots, but "sat audit - ml" (if its record
                // is found) gets only the description.
                switch (nombreReporte)
                {
                    case "Pre-Inventory reconciliation audit":
                        texto[1] = Resources.SupplyTrack.PreInventory;
                        break;
                    case "Transfer proof report":
                        texto[1] = Resources.SupplyTrack.TransferProofReport;
                        break;
                    case "Import-Export Operations Report Manager":
                        texto[1] = Resources.SupplyTrack.ImportExportOperationsReportManager;
                        break;
                    case "SAT Audit - ML":
                        texto[1] = Resources.SupplyTrack.AuditSatMl;
                        break;
                    case "Operations without BOM":
                        texto[1] = Resources.SupplyTrack.OperacionesSinBOM;
                        break;
                    case "Valor deuda fiscal por año":
                        texto[1] = Resources.SupplyTrack.ValorDeudaFiscalAnio;
                        break;
                    case "Saldos de Importacion":
                        texto[1] = Resources.SupplyTrack.ReportImportInventoryBalances_Title;
                        break;
                    case "Cuadro comparativo de saldos, antes y despues de descarga":
                        texto[1] = Resources.SupplyTrack.CuadroComparativoSaldosAntesDespues;
                        break;
                    case "Resumen de descarga (solo empresa comercializadora)":
                        texto[1] = Resources.SupplyTrack.ResumenDescargas;
                        break;
                    case "Descarga de exportacion/CTM/Venta nacional":
                        texto[1] = Resources.SupplyTrack.DescargaExportacion;
                        break;
                    case "Descarga de Constancias de Transferencia":
                        texto[1] = Resources.SupplyTrack.DescargaConstanciasTransferencia;
                        break;
                    case "Descarga de Venta Nacional":
                        texto[1] = Resources.SupplyTrack.DescargaVentaNacional;
                        break;
                    case "Resultados no descarga":
                        texto[1] = Resources.SupplyTrack.ResultadosNoDescarga;
                        break;
                    case "Inventario fisico":
                        texto[1] = Resources.SupplyTrack.PhisycalInventorySubject;
                        break;
                    case "Resumen de movimientos":
                        texto[1] = Resources.SupplyTrack.SummaryMovementsA31;
                        break;
                    case "Informe de descargo":
                        texto[1] = Resources.SupplyTrack.DischargeReport;
                        break;
                    case "Saldos iniciales":
                        texto[1] = Resources.SupplyTrack.SaldosIniciales;
                        break;
                }
            }
            return texto;
        }
        #endregion
    }
}
