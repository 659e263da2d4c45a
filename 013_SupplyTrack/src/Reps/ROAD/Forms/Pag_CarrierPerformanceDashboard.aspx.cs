/*
 * Builds a yearly carrier performance dashboard: a grid of monthly KPI rows and a chart of
 * required points, fill rate and average fill rate for one carrier. On first load it fills the
 * load-type tabs, year, carrier and location lists, taking initial picks from the query string. It
 * then calls updateDashboard, which reads those selections into a CarrierPerformanceFinder and
 * rebinds the grid and chart. Every later filter change reruns updateDashboard. The chosen load
 * type is kept in ViewState across postbacks. Each grid row is coloured and reformatted while it
 * binds, based on its indicator key.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using System.Drawing;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using FR = Resources.SupplyTrack;
using System.Xml.Linq;

#endregion
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CarrierPerformanceDashboard : SupplyTrackPage
    {
        #region Attributes

        #region Public

        /// <summary>
        /// Defaults to -1 ("All") the first time it is read and stores that default in ViewState.
        /// The setter maps zero and negative ids to -1, so only positive ids or -1 are ever stored.
        /// </summary>
        public int IdSelectedLoadType
        {
            get { return (int)(ViewState["IdSelectedLoadType"] ?? (ViewState["IdSelectedLoadType"] = -1)); }
            set { ViewState["IdSelectedLoadType"] = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Never returns null: a missing entry or a null assigned value is stored as an empty
        /// string.
        /// </summary>
        public string SelectedLoadTypeText
        {
            get { return (string)(ViewState["SelectedLoadTypeText"] ?? (ViewState["SelectedLoadTypeText"] = string.Empty)); }
            set { ViewState["SelectedLoadTypeText"] = value ?? string.Empty; }
        }

        /// <summary>
        /// Backed directly by the radio list rather than ViewState. The setter trims the value and
        /// keeps only "P" or "S"; anything else, including null or " p", becomes "X". For example,
        /// " S " selects "S".
        /// </summary>
        public string OperationType
        {
            get { return rblType.SelectedValue; }
            set { rblType.SelectedValue = value != null && (value.Trim() == "P" || value.Trim() == "S") ? value.Trim() : "X"; }
        }

        #endregion

        #endregion

        #region Enums

        /// <summary>
        /// Explicit numbering starts at 1, so FinalFillRate is 22. The grid's DataKeys hold these
        /// numbers, and the names are also used as resource keys for the row labels.
        /// </summary>
        public enum Indicator
        {
            Quoted = 1,
            Overcharges,
            FreightCost,
            PercentageOvercharges,
            Miles,
            CostPerMile,
            ShipmentQuantity,
            WeightInKg,
            CostPerKg,
            FuelSurcharge,
            FSCPerMile,
            LateShipments,
            PercentageLateShipments,
            Points,
            MinusOvercharges,
            MinusLateShipments,
            FillRate,
            DownOverRequiredPoints,
            FillRateAvg,
            DownAvg,
            Disputes,
            FinalFillRate
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // The lists must be loaded before updateDashboard, because it parses their
                // selected values.
                OperationType = Request.QueryString["Type"];

                this.btnFullScreen.Visible = !FullScreen;
                this.btnExitFullScreen.Visible = FullScreen;

                this.loadLoadTypesTabs();
                this.loadYears();
                this.loadTransportSuppliers();
                this.loadLocations();

                this.updateDashboard();
                this.setDynamicLabelsText();
            }
        }

        protected void btnChangeLoadType_Click(object sender, EventArgs e)
        {
            // The posted argument is expected as "id,text". With no argument, the default "-1,"
            // gives id -1 and empty text. For example, "3,Dry Van" gives id 3 and text "Dry Van";
            // with "3,A,B" only "A" is kept as text. A non-numeric id makes int.Parse throw.
            string[] typeOfLoad = (Request.Params[postEventArgumentID] ?? "-1,").Split(',');

            IdSelectedLoadType = int.Parse(typeOfLoad[0]); //0: Id; 1: Text

            this.hdnTypeOperation.Value = typeOfLoad[0]; //0: Id; 1: Text

            SelectedLoadTypeText = typeOfLoad[1];

            this.updateDashboard();
        }

        protected void ddlYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each filter handler simply rebuilds the grid and chart from the current control
            // values.
            this.updateDashboard();
        }

        protected void ddlTransportSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateDashboard();
        }

        protected void ddlLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateDashboard();
        }

        protected void rblType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateDashboard();
        }

        #endregion

        #region Methods

        protected void grdFreightAnalysis_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            decimal d;
            // Read once per row event, including header rows. The setting must be a whole number
            // because int.Parse is used before it is widened to decimal.
            decimal minApprovedFillRate = int.Parse(ConfigurationSettings.AppSettings["MinApprovedFillRate"]);

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Colours are chosen here from the raw bound text, before the second switch
                // overwrites that text with formatted values. When a parse fails, d is left at 0:
                // blue for DownAvg, and red for fill rates whenever the minimum is above 0.
                switch ((Indicator)grdFreightAnalysis.DataKeys[e.Row.RowIndex].Value)
                {
                    case Indicator.Quoted:
                        e.Row.ForeColor = Color.Blue;
                        break;
                    case Indicator.Overcharges:
                    case Indicator.PercentageOvercharges:
                    case Indicator.LateShipments:
                    case Indicator.PercentageLateShipments:
                    case Indicator.MinusOvercharges:
                    case Indicator.MinusLateShipments:
                    case Indicator.DownOverRequiredPoints:
                        e.Row.ForeColor = Color.Red;
                        break;
                    case Indicator.DownAvg:
                        // Cells 0 to 11 hold the twelve monthly values. A negative month is red;
                        // zero or positive is blue.
                        for (int i = 0; i <= 11; i++)
                        {
                            decimal.TryParse(e.Row.Cells[i].Text, out d);
                            e.Row.Cells[i].ForeColor = d < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
                        }
                        break;
                    case Indicator.FillRate:
                    case Indicator.FinalFillRate:
                        for (int i = 0; i <= 11; i++)
                        {
                            decimal.TryParse(e.Row.Cells[i].Text, out d);
                            // With MinApprovedFillRate 90, a cell of "87.4" turns red and "90"
                            // turns blue.
                            e.Row.Cells[i].ForeColor = d < minApprovedFillRate ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
                        }
                        break;
                }

                // Picks the display format: currency for cost rows, percent for the two ratio
                // rows, and whole numbers for everything else. For example, 0.125 under "P2" shows
                // as 12.50 % in the current culture, and 87.4 under "N0" shows as 87.
                switch ((Indicator)grdFreightAnalysis.DataKeys[e.Row.RowIndex].Value)
                {
                    case Indicator.Quoted:
                    case Indicator.Overcharges:
                    case Indicator.FreightCost:
                    case Indicator.CostPerMile:
                    case Indicator.CostPerKg:
                    case Indicator.FuelSurcharge:
                    case Indicator.FSCPerMile:
                        for (int i = 0; i <= 11; i++)
                        {
                            decimal value;
                            decimal.TryParse(e.Row.Cells[i].Text, out value);

                            e.Row.Cells[i].Text = value.ToString("C2");
                        }
                        break;
                    case Indicator.PercentageOvercharges:
                    case Indicator.PercentageLateShipments:
                        for (int i = 0; i <= 11; i++)
                        {
                            decimal value;
                            decimal.TryParse(e.Row.Cells[i].Text, out value);

                            e.Row.Cells[i].Text = value.ToString("P2");
                        }
                        break;
                    default:
                        for (int i = 0; i <= 11; i++)
                        {
                            decimal value;
                            decimal.TryParse(e.Row.Cells[i].Text, out value);

                            e.Row.Cells[i].Text = value.ToString("N0");
                        }
                        break;
                }

                // Cell 12 holds the row label. It is looked up in the resources by the enum
                // member's name, such as "CostPerKg".
                e.Row.Cells[12].Text = FR.ResourceManager.GetString(((Indicator)grdFreightAnalysis.DataKeys[e.Row.RowIndex].Value).ToString());
            }
        }

        private void loadTransportSuppliers()
        {
            LoginInfo loginInfo = getLoginInfo();
            EntidadFinder finder = new EntidadFinder() { Culture = loginInfo.Culture, IdCompania = loginInfo.IdCompany };
            var transSupplierBLL = new TransportistaBLL(loginInfo);

            // Carriers are sorted by RazonSocial, and the list keeps only the display name and the
            // IdEntidad value.
            var transportSuppliers = transSupplierBLL.Select(finder)
                .OrderBy(e => e.RazonSocial)
                .Select(e => new
                {
                    RazonSocial = e.RazonSocial,
                    IdTransportSupplier = e.IdEntidad
                });

            this.ddlTransportSupplier.DataSource = transportSuppliers;
            this.ddlTransportSupplier.DataBind();

            int idCarrier;
            // An IdCarrier query value is selected only if it parses and matches a listed carrier.
            // Otherwise the first carrier, alphabetically, is selected.
            if (int.TryParse(Request.QueryString["IdCarrier"] ?? "-1", out idCarrier)
                && transportSuppliers.Any(t => t.IdTransportSupplier == idCarrier))
            {
                this.ddlTransportSupplier.SelectedValue = idCarrier.ToString();
            }
            else
            {
                this.ddlTransportSupplier.SelectedIndex = 0;
            }

            if (this.ddlTransportSupplier.SelectedItem != null)
                this.h1Title.InnerText = FR.CarrierPerformanceKPIs.Replace("{C}", this.ddlTransportSupplier.SelectedItem.Text);
        }

        private void loadLocations()
        {
            LoginInfo loginInfo = getLoginInfo();
            UbicacionFinder finder = new UbicacionFinder() { Culture = loginInfo.Culture, IdCompany = loginInfo.IdCompany };
            var locationBLL = new UbicacionBLL(loginInfo);

            // Session["IdEntidad"] must be set and numeric here, or int.Parse throws.
            finder.IdEntidadUbicacion = int.Parse(this.Session["IdEntidad"].ToString());

            // Sorting uses the same composed "City, State, Country / Number" string as the label,
            // so the list appears in plain string order of its text.
            var locations = locationBLL.Select(finder)
                .OrderBy(l => l.Ciudad + ", " + l.Estado + ", " + l.Pais + " / " + l.NumeroUbicacion)
                .Select(l => new
                {
                    UbicacionText = l.Ciudad + ", " + l.Estado + ", " + l.Pais + " / " + l.NumeroUbicacion,
                    IdLocation = l.IdUbicacion
                });

            this.ddlLocation.DataSource = locations;
            this.ddlLocation.DataBind();

            // An IdLocation query value is used only when it matches a listed location. Otherwise
            // the list falls back to the "-1" value.
            int idLocation;
            if (int.TryParse(Request.QueryString["IdLocation"] ?? "-1", out idLocation)
                && locations.Any(l => l.IdLocation == idLocation))
            {
                this.ddlLocation.SelectedValue = idLocation.ToString();
            }
            else
            {
                this.ddlLocation.SelectedValue = "-1";
            }
        }

        private void loadYears()
        {
            int minYear = DateTime.Parse(ConfigurationSettings.AppSettings["MinDateRange"]).Year;
            int currentYear = DateTime.Now.Year;

            // If the configured minimum is later than today, it is clamped to the current year, so
            // the list still holds at least that year.
            minYear = minYear > currentYear ? currentYear : minYear;

            // Years are added from the current year down to minYear, newest first. For example, a
            // minimum five years back gives six entries, with the current year on top and selected
            // by default.
            while (minYear <= currentYear)
            {
                this.ddlYear.Items.Add(new ListItem() { Text = currentYear.ToString(), Value = currentYear.ToString() });

                currentYear--;
            }

            string month = Request.QueryString["Year"];
            if (month == null)
            {
                month = DateTime.Now.Month.ToString();
            }

            int y;
            if (int.TryParse(month, out y) && this.ddlYear.Items.FindByValue(y.ToString()) != null)
            {
                this.ddlYear.SelectedValue = y.ToString();
            }
        }

        private void loadLoadTypesTabs()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatTypeOfLoadBLL catTypeOfLoadBLL = new CatTypeOfLoadBLL(loginInfo);
            List<CatTypeOfLoad> catOperationTypes = new List<CatTypeOfLoad>();

            // An "All" entry with id -1 is placed first, ahead of the catalog entries, so it
            // appears as the first tab.
            catOperationTypes.Add(new CatTypeOfLoad() { IdCatalog = -1, TypeOfLoadShort = FR.All });
            catOperationTypes.AddRange(catTypeOfLoadBLL.Select(new CatalogFinder() { Culture = loginInfo.Culture }));

            int idLoadType;
            if (int.TryParse(Request.QueryString["IdOperationType"] ?? "-1", out idLoadType) && catOperationTypes.Exists(tol => (int)tol.IdCatalog == idLoadType))
            {
                this.IdSelectedLoadType = idLoadType;
                // The IdSelectedLoadType > 0 guard stops Find from matching the "All" entry. For
                // -1 the text is therefore taken from a blank CatTypeOfLoad, and the setter turns
                // a null there into an empty string.
                this.SelectedLoadTypeText = (catOperationTypes.Find(tol => this.IdSelectedLoadType > 0 && (int)tol.IdCatalog == idLoadType) ?? new CatTypeOfLoad()).TypeOfLoadShort;
            }
            else
            {
                this.IdSelectedLoadType = -1;
                this.SelectedLoadTypeText = string.Empty;
            }
            
            this.lvLoadTypes.DataSource = catOperationTypes;
            this.lvLoadTypes.DataBind();
        }

        private void setDynamicLabelsText()
        {
            // Replaces the "{C}" token in the localized title with the selected carrier's name.
            this.h1Title.InnerText = FR.CarrierPerformanceKPIs.Replace("{C}", this.ddlTransportSupplier.SelectedItem.Text);
        }

        private void updateDashboard()
        {
            this.setDynamicLabelsText();

            CarrierPerformanceFinder cpFinder = new CarrierPerformanceFinder();

            // Each filter is parsed from its control's selected value, so every list needs a
            // numeric selection at this point.
            cpFinder.IdCompany = getLoginInfo().IdCompany;
            cpFinder.IdTransportSupplier = int.Parse(this.ddlTransportSupplier.SelectedValue);
            cpFinder.Year = int.Parse(this.ddlYear.SelectedValue);
            cpFinder.Type = OperationType;
            cpFinder.IdLocation = int.Parse(this.ddlLocation.SelectedValue);
            cpFinder.IdOperationType = this.IdSelectedLoadType;

            IList<CarrierPerformance> carrierPerformances = new CarrierPerformanceBLL(getLoginInfo()).Select(cpFinder);

            this.grdFreightAnalysis.DataSource = carrierPerformances;
            this.grdFreightAnalysis.DataBind();

            // First throws InvalidOperationException if the result has no Points, FillRate or
            // FillRateAvg row. The Points row supplies the "Required" series.
            var required = carrierPerformances.First(cp => cp.Indicator == (int)Indicator.Points);
            var fillRate = carrierPerformances.First(cp => cp.Indicator == (int)Indicator.FillRate);
            var fillRateAvg = carrierPerformances.First(cp => cp.Indicator == (int)Indicator.FillRateAvg);

            // Turns the twelve month properties of those three rows into twelve points, one per
            // month. Each point is dated the first day of that month in the selected year; for
            // example, n = 3 reads the March column.
            var dlst = Enumerable.Range(1, 12).Select(n => new
            {
                Date = new DateTime(int.Parse(this.ddlYear.SelectedValue), n, 1).Date,
                Required = n == 1 ? required.January : n == 2 ? required.February : n == 3 ? required.March : n == 4 ? required.April : n == 5 ? required.May : n == 6 ? required.June : n == 7 ? required.July : n == 8 ? required.August : n == 9 ? required.September : n == 10 ? required.October : n == 11 ? required.November : required.December,
                FillRate = n == 1 ? fillRate.January : n == 2 ? fillRate.February : n == 3 ? fillRate.March : n == 4 ? fillRate.April : n == 5 ? fillRate.May : n == 6 ? fillRate.June : n == 7 ? fillRate.July : n == 8 ? fillRate.August : n == 9 ? fillRate.September : n == 10 ? fillRate.October : n == 11 ? fillRate.November : fillRate.December,
                FillRateAvg = n == 1 ? fillRateAvg.January : n == 2 ? fillRateAvg.February : n == 3 ? fillRateAvg.March : n == 4 ? fillRateAvg.April : n == 5 ? fillRateAvg.May : n == 6 ? fillRateAvg.June : n == 7 ? fillRateAvg.July : n == 8 ? fillRateAvg.August : n == 9 ? fillRateAvg.September : n == 10 ? fillRateAvg.October : n == 11 ? fillRateAvg.November : fillRateAvg.December
            });

            // Dundas Charts
            this.crtCarrierPerformance.Series["Required"].Points.DataBind(dlst.ToList(), "Date", "Required", null);
            // Each series uses Date for X and the named property for Y, and each binds its own
            // fresh list of the same twelve points.
            this.crtCarrierPerformance.Series["FillRate"].Points.DataBind(dlst.ToList(), "Date", "FillRate", null);
            this.crtCarrierPerformance.Series["Average"].Points.DataBind(dlst.ToList(), "Date", "FillRateAvg", null);
            // #VALY{N2} is a chart keyword that is replaced with the point's Y value to two
            // decimals, placed after the localized series name.
            this.crtCarrierPerformance.Series["Required"].ToolTip = FR.Required + ": #VALY{N2}";
            this.crtCarrierPerformance.Series["FillRate"].ToolTip = FR.FillRate + ": #VALY{N2}";
            this.crtCarrierPerformance.Series["Average"].ToolTip = FR.FillRateAvg + ": #VALY{N2}";
        }

        #endregion
    }
}
