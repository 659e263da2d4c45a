/*
 * A popup that charts one part's landed cost per unit for a year, split by cost component. Filter
 * values arrive in the query string, and LoadChart builds a finder from them and the login. It
 * binds the returned rows to the chart's Default series and keeps them in ViewState.
 * chUnitCost_CustomizeLegend later uses those stored rows to rewrite each legend entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using Dundas.Charting.WebControl;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LandedCostYearDetailChart : SupplyTrackPage
    {
        #region Propiedades

        protected int IdPart
        {
            get
            {
                // A missing key yields -1, which LoadChart treats as no filter for supplier and
                // origin; a non-numeric value makes int.Parse throw.
                return int.Parse(Request.QueryString["IdPart"] ?? "-1");
            }
        }

        protected int Year
        {
            get
            {
                return int.Parse(Request.QueryString["Year"] ?? "-1");
            }
        }

        protected int IdSupplier
        {
            get
            {
                return int.Parse(Request.QueryString["IdSupplier"] ?? "-1");
            }
        }

        protected int IdOrigin
        {
            get
            {
                return int.Parse(Request.QueryString["IdOrigin"] ?? "-1");
            }
        }

        protected decimal Total
        {
            get
            {
                // A missing value defaults to 0; the text is parsed using the current culture's
                // number format.
                return decimal.Parse(Request.QueryString["Total"] ?? "0");
            }
        }

        protected decimal CostoUnidad
        {
            get
            {
                return decimal.Parse(Request.QueryString["CostoUnidad"] ?? "0");
            }
        }

        protected List<LandedCostYear> LstDetails
        {
            // This never returns null: a missing entry gives a new empty list, and the setter
            // stores an empty list for null, so "LstDetails = null" in LoadChart resets it to
            // empty.
            get { return (List<LandedCostYear>)(ViewState["LstDetails"] ?? new List<LandedCostYear>()); }
            set { ViewState["LstDetails"] = value ?? new List<LandedCostYear>(); }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Chart data loads only on the first request; on postbacks the legend still has the
            // rows kept in ViewState.
            if (!IsPostBack)
            {
                LoadChart();
            }
        }

        private void LoadChart()
        {
            LoginInfo lgn = getLoginInfo();
            LandedCostYearFinder finder = new LandedCostYearFinder();
            LandedCostYearBLL bll = new LandedCostYearBLL(lgn);
            IList<LandedCostYear> lstCostoUnidad = new List<LandedCostYear>();
            LstDetails = null;

            finder.IdCompany = lgn.IdCompany;
            finder.IdPart = IdPart;
            finder.Year = Year;
            finder.CostoxUnidad = CostoUnidad;
            finder.TotalParts = Total;
            // Supplier and location are set on the finder only when a real ID was passed.
            if (IdSupplier != -1)
            {
                finder.IdSupplier = IdSupplier;
            }
            if (IdOrigin != -1)
            {
                finder.IdLocation = IdOrigin;
            }

            // Only en-US and es-MX map to a short culture code; any other culture leaves
            // finder.Culture unset.
            switch (lgn.Culture)
            {
                case "en-US":
                    {
                        finder.Culture = "en";
                        break;
                    }
                case "es-MX":
                    {
                        finder.Culture = "es";
                        break;
                    }
            }
            lstCostoUnidad = bll.GetLandedCostUnitXAnnex(finder);
            
            // The list is turned into a DataTable and read as a data reader. CostDescription gives
            // each point's X value and perXAnnex its Y, and the tooltip shows CostXAnnex to five
            // decimals. Points are added in list order, so point index i matches list item i.
            chUnitCost.Series["Default"].Points.DataBind(
                GenericBLL<LandedCostYear, LandedCostYearDAL, int, LandedCostYearFinder>.listToDataTable(lstCostoUnidad).CreateDataReader(),
                "CostDescription",
                "perXAnnex",
                "ToolTip=CostXAnnex {N5}");
            // The as cast gives null if the business layer returned another IList type; the setter
            // then stores an empty list and the legend rewrite is skipped.
            LstDetails = lstCostoUnidad as List<LandedCostYear>;
        }

        protected void chUnitCost_CustomizeLegend(Dundas.Charting.WebControl.Chart chart,Dundas.Charting.WebControl.CustomizeLegendEventArgs e)
        {
            // Legend cells are rewritten only when there is one stored row per legend item, so the
            // index lookup stays in range.
            if (e.LegendName == "Default" && (LstDetails != null && LstDetails.Count == e.LegendItems.Count))
            {
                string[] strHeader;
                int index;

                foreach (LegendItem legendItem in e.LegendItems)
                {
                    index = legendItem.SeriesPointIndex;

                    // Cell 1 text is split on line breaks, and at least two parts are expected.
                    // Example: "Freight\n12%" puts "Freight" in cell 1 and "12%" in cell 3, while
                    // cell 2 shows that point's CostXAnnex, such as 0.12345. ReCalc then lays out
                    // the chart area again for the new texts.
                    strHeader = legendItem.Cells[1].Text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    legendItem.Cells[1].Text = strHeader[0];
                    legendItem.Cells[2].Text = LstDetails[index].CostXAnnex.ToString("N5");
                    legendItem.Cells[3].Text = strHeader[1];
                }
                chart.ChartAreas["Default"].ReCalc();
            }
        }
    }
}
