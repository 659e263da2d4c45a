/*
 * Implements a popup page that shows one release configuration in detail and, when the query
 * string allows changing, lists the other configurations that match the query-string filters in a
 * paged grid. On the first request, Page_Load reads the current configuration id and the
 * AllowChanging flag from the query string. It fills the detail labels through
 * showReleaseConfiguration and binds the grid from getSuitableReleaseConfigurations. The search
 * results are kept in ViewState, so a later row selection can show that row's details and write
 * its id into hdnSelectedConfigurationId without querying again. Validation errors from the
 * business layer appear in lblMessage, and any other exception propagates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms {
    public partial class Pop_ChangeReleaseConfiguration : SupplyTrackPage {
        #region Properties

        /// <summary>
        /// A missing parameter gives -1. A value that is not an integer makes int.Parse throw, and
        /// the same holds for the other id properties below.
        /// </summary>
        public int IdSupplierLocation {
            get { return int.Parse(Request.QueryString["IdSupplierLocation"] ?? "-1"); }
        }

        public int IdCustomerLocation {
            get { return int.Parse(Request.QueryString["IdCustomerLocation"] ?? "-1"); }
        }

        public int IdOriginLocation {
            get { return int.Parse(Request.QueryString["IdOriginLocation"] ?? "-1"); }
        }

        public int IdDestinationLocation {
            get { return int.Parse(Request.QueryString["IdDestinationLocation"] ?? "-1"); }
        }

        public int IdPartModel {
            get { return int.Parse(Request.QueryString["IdPartModel"] ?? "-1"); }
        }
        
        public char ReleaseType {
            get {
                string releaseType = Request.QueryString["ReleaseType"];
                // A missing or empty parameter falls back to "P". The match is case-sensitive, so
                // "S" gives 'S' while "s" or "X" gives 'P'. Only the first character after
                // trimming counts, so "Raw" gives 'R'.
                char type = (!string.IsNullOrEmpty(releaseType) ? releaseType : "P").Trim()[0];
                switch (type) {
                    case 'P':
                    case 'S':
                    case 'R':
                        break;
                    default:
                        type = 'P';
                        break;
                }

                return type;
            }
        }

        public DateTime? ReleaseDate {
            get {

                DateTime dt;
                // Underscores are turned into slashes before parsing with the current culture, so
                // a slash-separated date can be passed with underscores. A missing or unparsable
                // value gives null.
                if (Request.QueryString["ReleaseDate"] != null && DateTime.TryParse((Request.QueryString["ReleaseDate"]).Replace('_', '/'), out dt))
                    return dt;

                return null;
            }
        }

        public int IdCurrentReleaseConfiguration {
            get { return int.Parse(Request.QueryString["IdCurrentReleaseConfiguration"] ?? "-1"); }
        }
        
        public bool AllowChanging {
            // A missing value means false. Only text that bool.Parse accepts, such as "true" or
            // "False", is valid, and anything else throws.
            get { return bool.Parse(Request.QueryString["AllowChanging"] ?? "false"); }
        }

        /// <summary>
        /// The list is kept in ViewState so it survives postbacks, which means its items must be
        /// serializable. Reading before anything is stored, or storing null, yields an empty list.
        /// </summary>
        protected IList<ReleaseConfiguration> SearchResults {
            get { return (IList<ReleaseConfiguration>)(ViewState["SearchResults"] ?? new List<ReleaseConfiguration>()); }
            set { ViewState["SearchResults"] = value ?? new List<ReleaseConfiguration>(); }
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e) {
            // The message is cleared on every request, so an error shows only for the request that
            // produced it.
            lblMessage.Text = string.Empty;
            if (!IsPostBack) {
                // Only a positive id is loaded. The hidden field is preset so the current
                // configuration counts as selected until the user picks another row.
                if (IdCurrentReleaseConfiguration > 0) {
                    loadCurrentReleaseConfiguration(IdCurrentReleaseConfiguration);
                    hdnSelectedConfigurationId.Value = IdCurrentReleaseConfiguration.ToString();
                }

                if (AllowChanging) {
                    loadReleaseConfigurationsGrid();
                    tblReleaseConfigurations.Visible = true;
                }
            }
        }
        
        /// <summary>
        /// SelectedIndex is relative to the visible page, so it is offset by the rows on earlier
        /// pages. For example, row 2 on zero-based page 3 with a PageSize of 10 maps to
        /// SearchResults[2 + 3 * 10], which is item 32. This relies on the grid being bound in the
        /// same order as SearchResults.
        /// </summary>
        protected void grdReleaseConfiguration_SelectedIndexChanged(object sender, EventArgs e) {
            //Mostra a configuraçao
            ReleaseConfiguration releaseConfiguration = SearchResults[grdReleaseConfigurations.SelectedIndex + grdReleaseConfigurations.PageIndex * grdReleaseConfigurations.PageSize];
            showReleaseConfiguration(releaseConfiguration);
            hdnSelectedConfigurationId.Value = releaseConfiguration.IdReleaseConfiguration.ToString();
        }

        protected void grdReleaseConfigurations_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e) {
            // The selection is cleared so a row index from the old page does not highlight an
            // unrelated row on the new page. The hidden field keeps the last chosen id.
            grdReleaseConfigurations.SelectedIndex = -1;
            grdReleaseConfigurations.PageIndex = e.NewPageIndex;
            grdReleaseConfigurations.DataBind();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The finder filters only by the given id, and only the first returned row is displayed.
        /// If there are no results, the labels keep their markup defaults.
        /// </summary>
        private void loadCurrentReleaseConfiguration(int idReleaseConfiguration) {
            LoginInfo loginInfo = getLoginInfo();
            ReleaseConfigurationBLL releaseConfigurationBLL = new ReleaseConfigurationBLL(loginInfo);
            ReleaseConfigurationFinder releaseConfigurationFinder = new ReleaseConfigurationFinder();
            IList<ReleaseConfiguration> results = null;

            releaseConfigurationFinder.IdReleaseConfiguration = idReleaseConfiguration;
            try {
                results = releaseConfigurationBLL.Select(releaseConfigurationFinder);
                if (results != null && results.Count > 0)
                    showReleaseConfiguration(results[0]);

            } catch (SupplyTrackValidationException e) {
                lblMessage.Text = getSupplyTrackErrorMessage(e.Message);
            }
        }

        private void showReleaseConfiguration(ReleaseConfiguration releaseConfiguration) {
            // A null configuration leaves every label unchanged. Empty text fields show "--",
            // while numeric counts are always printed.
            if (releaseConfiguration != null) {
                //Fornecedor
                lblSupplierLocation.Text = !string.IsNullOrEmpty(releaseConfiguration.Supplier) ? releaseConfiguration.Supplier : "--";

                //Cliente
                lblCustomerLocation.Text = !string.IsNullOrEmpty(releaseConfiguration.Customer) ? releaseConfiguration.Customer : "--";

                //Origem
                lblOriginLocation.Text = !string.IsNullOrEmpty(releaseConfiguration.Origin) ? releaseConfiguration.Origin : "--";

                //Destino
                lblDestinationLocation.Text = !string.IsNullOrEmpty(releaseConfiguration.Destination) ? releaseConfiguration.Destination : "--";

                //Modelo de peça
                lblPartModel.Text = !string.IsNullOrEmpty(releaseConfiguration.PartModelNumberDescription) ? releaseConfiguration.PartModelNumberDescription : "--";

                //Configuração de embalagem
                lblPackageSetting.Text = !string.IsNullOrEmpty(releaseConfiguration.PackageSettingDescription) ? releaseConfiguration.PackageSettingDescription : "--";

                //Eventos firmes
                lblFirmEvents.Text = releaseConfiguration.NumberFirmEvents.ToString();

                //Forecast
                lblForecastEvents.Text = releaseConfiguration.NumberForecastEvents.HasValue ? releaseConfiguration.NumberForecastEvents.ToString() : "--";

                //Tempo max. entre eventos:
                lblMaxTimeBetweenEvents.Text = releaseConfiguration.MaxTimeBetweenEvents.ToString() + " " + getTimeUnitDescription(releaseConfiguration.UMTime);

                //Qte p/evento
                lblQuantityPerEvent.Text = releaseConfiguration.QuantityPerEvent.ToString();

                //Qte p/Embalagem
                lblQuantityPerPackage.Text = releaseConfiguration.QuantityPerPackage > 0 ? releaseConfiguration.QuantityPerPackage.ToString() : "--";

                //Gerar Números Consecutivos
                lblGenerateConsecutiveNumbers.Text = releaseConfiguration.GenerateNumberConsecutives ? Resources.SupplyTrack.Yes : "No";

                //Gerar Nova Release a partir da fatura
                lblGenerateFromInvoice.Text = releaseConfiguration.GenerateNewRelease ? Resources.SupplyTrack.Yes : "No";

                //Válida a partir de:
                lblValidFrom.Text = releaseConfiguration.InitialDate.Value.ToString(Resources.SupplyTrack.DateFormat);

                //Válida até:
                if (releaseConfiguration.FinalDate.HasValue)
                    lblValidTo.Text = releaseConfiguration.FinalDate.Value.ToString(Resources.SupplyTrack.DateFormat);
                else
                    lblValidTo.Text = "--";
            }
        }

        /// <summary>
        /// Maps 'H', 'D' and 'W' to localized hours, days and weeks. Any other unit gives an empty
        /// string, so the label then shows the number followed by a trailing space.
        /// </summary>
        private string getTimeUnitDescription(char timeUnit) {
            string unitDescription = string.Empty;
            switch (timeUnit) {
                case 'H':
                    unitDescription = Resources.SupplyTrack.Hours;
                    break;
                case 'D':
                    unitDescription = Resources.SupplyTrack.Days;
                    break;
                case 'W':
                    unitDescription = Resources.SupplyTrack.Weeks;
                    break;
            }
            return unitDescription;
        }

        /// <summary>
        /// The results are stored before DataBind so that the selection handler can index the same
        /// list later.
        /// </summary>
        private void loadReleaseConfigurationsGrid() {
            SearchResults = getSuitableReleaseConfigurations();
            grdReleaseConfigurations.DataBind();
        }

        private IList<ReleaseConfiguration> getSuitableReleaseConfigurations() {
            LoginInfo loginInfo = getLoginInfo();
            ReleaseConfigurationBLL releaseConfigurationBLL = new ReleaseConfigurationBLL(loginInfo);
            ReleaseConfigurationFinder releaseConfigurationFinder = new ReleaseConfigurationFinder();
            IList<ReleaseConfiguration> results = new List<ReleaseConfiguration>();

            // The company always comes from the logged-in user. The other filters come from the
            // query string, where an absent id arrives as -1.
            releaseConfigurationFinder.IdCompany = loginInfo.IdCompany;
            releaseConfigurationFinder.IdSupplierLocation = IdSupplierLocation;
            releaseConfigurationFinder.IdCustomerLocation = IdCustomerLocation;
            releaseConfigurationFinder.IdOriginLocation = IdOriginLocation;
            releaseConfigurationFinder.IdDestinationLocation = IdDestinationLocation;
            releaseConfigurationFinder.IdPartModel = IdPartModel;
            releaseConfigurationFinder.SearchConfiguration = true;
            releaseConfigurationFinder.FindAll = true;

            releaseConfigurationFinder.Type = ReleaseType;
            // The chained assignment gives both ends of the validity range the same value, so the
            // search targets configurations valid on that single release date. If the parameter is
            // missing or invalid, both ends are null.
            releaseConfigurationFinder.InitialDate = releaseConfigurationFinder.FinalDate =ReleaseDate;

            try {
                // A validation failure is reported in lblMessage, and the method then returns the
                // empty list it started with, so the grid binds with no rows. Any other exception
                // is rethrown to the caller.
                results = releaseConfigurationBLL.Select(releaseConfigurationFinder);
            } catch (SupplyTrackValidationException e) {
                if (results == null)
                    results = new List<ReleaseConfiguration>();

                lblMessage.Text = getSupplyTrackErrorMessage(e.Message);
            } catch (Exception e) {
                if (results == null)
                    results = new List<ReleaseConfiguration>();

                throw e;
            }
            return results;
        }
        #endregion
    }
}
