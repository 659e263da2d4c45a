/*
 * Loads the landed cost breakdown of one invoice line, chosen by query-string values, and shows it
 * as a chart under a header of part and price figures. On first load the page checks the user's
 * role, queries the rows through the business layer, fills the header from the first row and binds
 * the chart. The bound list is kept in view state so the legend handler can later write each
 * point's cost amount into the legend. Query and binding errors are shown in the message label
 * instead of escaping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

using Dundas.Charting.WebControl;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LandedCostDetailChart : SupplyTrackPage
    {
        #region :: Properties ::
        protected int IdInvoice
        {
            get
            {
                // A missing IdInvoice yields -1, and a non-numeric value makes Parse throw.
                return Int32.Parse(Request.QueryString["IdInvoice"] ?? "-1");
            }
        }

        protected int IdInvoiceDetail
        {
            get
            {
                return Int32.Parse(Request.QueryString["IdInvoiceDetail"] ?? "-1");
            }
        }

        protected string CalculationMethod
        {
            get
            {
                // "P" binds the chart to the by-price percentage, and any other value binds it to
                // the by-weight percentage.
                return Request.QueryString["CalculationMethod"] ?? "P";
            }
        }

        protected bool PurchaseInvoice
        {
            get
            {
                // A missing Purchase parameter counts as a purchase invoice, and only the value
                // "1" does too.
                return (Request.QueryString["Purchase"] ?? "1") == "1";
            }
        }

        protected List<LandedCostDetail> LstDetails
        {
            // Reading an empty view state returns a new empty list, and the setter stores an empty
            // list in place of null, so the property never yields null.
            get { return (List<LandedCostDetail>)(ViewState["LstDetails"] ?? new List<LandedCostDetail>()); }
            set { ViewState["LstDetails"] = value ?? new List<LandedCostDetail>(); }
        }

        #endregion

        #region :: Methods ::

        private bool isUserAllowedInPage()
        {
            // The role checked depends on PurchaseInvoice: "1153" for purchase invoices and "1154"
            // otherwise.
            return new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(PurchaseInvoice ? "1153" : "1154");
        }

        private IList<LandedCostDetail> getData()
        {
            LoginInfo login = getLoginInfo();
            LandedCostDetailBLL bll = new LandedCostDetailBLL(login);
            LandedCostDetailFinder fnd = new LandedCostDetailFinder();
            IList<LandedCostDetail> lst = null;

            //Carga filtros
            fnd.IdInvoice = IdInvoice;
            fnd.IdInvoiceDetail = IdInvoiceDetail;
            fnd.CalculationMethod = CalculationMethod;
            fnd.Culture = login.Culture;

            //Consulta
            try
            {
                lst = bll.Select(fnd);
            }
            catch (Exception ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

            // On a failed query the error stays in the label and an empty list is returned, so
            // callers can always read Count.
            return lst ?? new List<LandedCostDetail>();
        }

        private void loadHeaderData(LandedCostDetail detail)
        {
            lblPartNumber.Text = detail.PartNumber;
            lblUnitPrice.Text  = detail.UnitPrice.ToString("N5");
            lblAfterLandedCost.Text = detail.FinalUnitPrice.ToString("N5");
            lblPercentageIncrease.Text = detail.PercentageIncrease.ToString("P2");
            lblCurrency.Text = detail.Currency;
        }

        private void loadChart(IList<LandedCostDetail> lstDetails)
        {
            try
            {
                // The stored list is cleared before binding, so if binding throws, view state
                // holds an empty list and the legend handler's count check skips its changes.
                LstDetails = null;
                //Bind the points
                crtLandedCost.Series["Default"].Points.DataBind(LandedCostDetailBLL.listToDataTable(lstDetails).CreateDataReader(), "CostTypeName", (this.CalculationMethod == "P") ? "PctByPrice" : "PctByWeight", "ToolTip=CostDetail {N5}");
                //Save the data source
                LstDetails = lstDetails as List<LandedCostDetail>;
            }
            catch (Exception ex)
            {
                lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #region :: Events ::

        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the response by default, so a user who is not allowed never
            // reaches the data query.
            if (!IsPostBack)
            {
                //Validate user
                if(!this.isUserAllowedInPage())
                    Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1");

                //Load data
                IList<LandedCostDetail> lstDetails = this.getData();

                //Load header
                if (lstDetails.Count > 0)
                    this.loadHeaderData(lstDetails[0]);

                //Load chart
                this.loadChart(lstDetails);
            }
        }

        /// <summary>
        /// Replace the values on the legend
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="e"></param>
        protected void crtLandedCost_CustomizeLegend(Chart chart, CustomizeLegendEventArgs e)
        {
            // The handler edits the legend only when the stored rows match the legend items one to
            // one, because each item's point index is used to look up its row.
            if (e.LegendName == "Default" && LstDetails != null && LstDetails.Count == e.LegendItems.Count)
            {
                int index;
                LegendItem item;
                string[] arrContent;

                //Loop over the items on the legend
                foreach (object o in e.LegendItems)
                {
                    item = (LegendItem)o;
                    index = item.SeriesPointIndex;

                    // The second cell's text is split on line breaks with empty parts dropped. Its
                    // first line stays in that cell and its second line moves to the fourth cell.
                    arrContent = item.Cells[1].Text.Split(new char[]{'\n'}, StringSplitOptions.RemoveEmptyEntries);
                    item.Cells[1].Text = arrContent[0];
                    // The third cell shows the point's CostDetail amount to five decimals, taken
                    // from the list saved in view state.
                    item.Cells[2].Text = LstDetails[index].CostDetail.ToString("N5");
                    item.Cells[3].Text = arrContent[1];
                }

                chart.ChartAreas["Default"].ReCalc();
            }
        }
        #endregion
    }
}
