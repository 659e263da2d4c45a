/*
 * Renders a popup page that loads the landed-cost detail rows for one invoice line, grouped by
 * concept. It shows the first row's price figures as a header and plots every row as a chart
 * point. On first load, Page_Load checks the user's role, then calls getData with the query-string
 * values, then loadHeaderData and loadChart. loadChart keeps the bound list in ViewState so that
 * the chart's legend event can put each row's cost beside its legend entry. Validation and binding
 * errors are shown in lblMessages and do not stop the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LandedCostDetailChartConcept : SupplyTrackPage
    {
        #region Private Methods
        protected int IdInvoice
        {
            // A missing parameter yields -1, and a non-numeric value makes int.Parse throw.
            get { return int.Parse(Request.QueryString["IdInvoice"] ?? "-1"); }
        }

        protected int IdInvoiceDetail
        {
            get { return int.Parse(Request.QueryString["IdInvoiceDetail"] ?? "-1"); }
        }

        protected string CalculationMethod
        {
            // Defaults to "P", which makes loadChart plot PctByPrice; any other value plots
            // PctByWeight.
            get { return Request.QueryString["CalculationMethod"] ?? "P"; }
        }

        protected bool PurchaseInvoice
        {
            // True when Purchase is absent or exactly "1", and it decides which role
            // isUserAllowedInPage checks.
            get { return (Request.QueryString["Purchase"] ?? "1") == "1"; }
        }

        protected List<LandedCostDetail> LstDetails
        {
            // Kept in ViewState so the legend handler can read the rows during chart rendering;
            // the getter never returns null.
            get { return ((List<LandedCostDetail>)(this.ViewState["LstDetails"] ?? new List<LandedCostDetail>())); }
            set { this.ViewState["LstDetails"] = (value ?? new List<LandedCostDetail>()); }
        }

        private bool isUserAllowedInPage()
        {
            SecurityBLL sbll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            return PurchaseInvoice ? sbll.IsInRole("1153") : sbll.IsInRole("1154");
        }

        private IList<LandedCostDetail> getData()
        {
            LoginInfo li = SupplyTrackPage.getLoginInfo();
            LandedCostDetailBLL llcb = new LandedCostDetailBLL(li);
            LandedCostDetailFinder f = new LandedCostDetailFinder();
            IList<LandedCostDetail> lstDetails = null;

            f.IdInvoice = IdInvoice;
            f.IdInvoiceDetail = IdInvoiceDetail;
            f.CalculationMethod = CalculationMethod;
            f.Culture = li.Culture;
            f.ByConcept = true;

            try
            {
                // Only validation exceptions are caught here, so any other exception from Select
                // propagates to the page.
                lstDetails = llcb.Select(f);
            }
            catch (SupplyTrackValidationException e)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(e.Message);
            }

            // Returns an empty list instead of null, because Page_Load reads Count directly.
            return lstDetails ?? new List<LandedCostDetail>();
        }

        private void loadHeaderData(LandedCostDetail detail)
        {
            lblPartNumber.Text = detail.PartNumber;
            lblUnitPrice.Text = detail.UnitPrice.ToString("N5");
            lblAfterLandedCost.Text = detail.FinalUnitPrice.ToString("N5");
            lblPercentageIncrease.Text = detail.PercentageIncrease.ToString("P2");
            lblCurrency.Text = detail.Currency;
        }

        private void loadChart(IList<LandedCostDetail> lstDetails)
        {
            try
            {
                // Cleared first so that, if binding throws, the legend handler sees an empty list
                // and leaves the legend as drawn.
                LstDetails = null;
                crtLandedCost.Series["Default"].Points.DataBind(GenericBLL<LandedCostDetail, DAL.LandedCostDetailDAL, int, LandedCostDetailFinder>.listToDataTable(lstDetails).CreateDataReader(), "ServiceDescription", CalculationMethod == "P" ? "PctByPrice" : "PctByWeight", "ToolTip=CostDetail {N5}");
                // If the list is not a List<LandedCostDetail>, the cast yields null and the setter
                // stores an empty list.
                LstDetails = lstDetails as List<LandedCostDetail>;
            }
            catch (Exception e)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(e.Message);
            }
        }
        #endregion

        #region Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            // Data is loaded only on the first request, so postbacks neither reload the rows nor
            // rebind the chart.
            if (!IsPostBack) 
            {
                if (!isUserAllowedInPage())
                    Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");

                IList<LandedCostDetail> lstDetails = getData();
                if (lstDetails.Count > 0)
                    loadHeaderData(lstDetails[0]);

                loadChart(lstDetails);
            }
        }

        protected void crtLandedCost_CustomizeLegend(Dundas.Charting.WebControl.Chart chart, Dundas.Charting.WebControl.CustomizeLegendEventArgs e)
        {
            // Rewrites the legend only when every legend item has a stored row, because
            // SeriesPointIndex is used as an index into LstDetails.
            if (e.LegendName == "Default" && LstDetails != null && LstDetails.Count == e.LegendItems.Count)
            {
                string[] descToks;
                int i;

                foreach (Dundas.Charting.WebControl.LegendItem li in e.LegendItems)
                {
                    i = li.SeriesPointIndex;
                    // The cell text must split into at least two non-empty lines; for "A\nB", cell
                    // 1 gets "A", cell 3 gets "B", and cell 2 gets the row's CostDetail.
                    descToks = li.Cells[1].Text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    li.Cells[1].Text = descToks[0];
                    li.Cells[2].Text = LstDetails[i].CostDetail.ToString("N5");
                    li.Cells[3].Text = descToks[1];
                }

                chart.ChartAreas["Default"].ReCalc();
            }
        }
        #endregion
    }
}
