/*
 * Searches manual discharge records in one of two modes, regime change or returns, chosen by the
 * Mode query string, and shows them in an Obout grid. The Interface property picks a
 * SearchInterface strategy that supplies the page title, the status choices and the BLL search.
 * Page_Load fills the title and status list on the first request, and btnSearch_Click turns the
 * filter boxes into a SearchFilter for the strategy. An unknown mode makes Interface throw, and
 * Page_Load turns that into a message while hiding the page controls.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DischargeManual : SupplyTrackPage
    {
        protected Label lblTitle;

        protected Button btnClearFields;
        protected Label lblIncorrectModePage;

        protected HtmlTableRow trControlsPage;

        protected Label lblPatente;
        protected TextBox txtPatente;
        protected Label lblClaveDocumento;
        protected TextBox txtClaveDocumento;
        protected Label lblPedimento;
        protected TextBox txtPedimento;
        protected Label lblStatus;
        protected DropDownList ddlStatus;
        protected Label lblAduana;
        protected TextBox txtAduana;

        protected Button btnSearch;
        protected Label lblSearchError;
        protected Label lblResults;

        protected Grid tblResults;

        protected GridTemplate griTempTPAction;

        #region Search Interface

        /// <summary>
        /// A new strategy object is built on every read. The mode must be exactly "regime" or
        /// "returns", compared case-sensitively; any other value, including a missing parameter,
        /// throws.
        /// </summary>
        public SearchInterface Interface
        {
            get
            {
                string mode = Request.QueryString["Mode"];
                if (mode == "regime")
                    return new SearchByRegimeChange();
                else if (mode == "returns")
                    return new SearchByReturns();
                else
                    throw new Exception(Resources.Errors.IncorrectModePage);
            }
        }

        /// <summary>
        /// Each mode supplies a title, the status texts that follow the (---) entry, and a search
        /// that maps StatusIndex onto its own finder flags.
        /// </summary>
        public abstract class SearchInterface
        {
            #region Methods

            public abstract string GetTitle();

            public abstract IList<string> GetStatusList();

            public abstract IList<DischargeManualResult> SearchResults(SearchFilter filter);

            #endregion
        }

        public class SearchByRegimeChange : SearchInterface
        {
            #region SearchInterface Members

            public override string GetTitle()
            {
                return Resources.SupplyTrack.DischargeManualTitle;
            }

            public override IList<string> GetStatusList()
            {
                IList<string> result = new List<string>()
                {
                    Resources.SupplyTrack.Available,
                    Resources.SupplyTrack.NotClosed,
                    Resources.SupplyTrack.LinkedtoTempImpoExpoForm
                };
                return result;
            }

            /// <summary>
            /// Status 0, the (---) entry, sets no status flag; 1 sets Closed to true, 2 sets Closed
            /// to false, and 3 sets ContainsLinkedWithTemporal. Only one status condition is set
            /// per search.
            /// </summary>
            public override IList<DischargeManualResult> SearchResults(SearchFilter filter)
            {
                SupplyTrack.BLL.DischargeManualBLL bll = new SupplyTrack.BLL.DischargeManualBLL(LoginInfo.CurrentLoginInfo);
                DischargeManualFinder finder = new DischargeManualFinder();
                finder.ContainsPatente = filter.Patente;
                finder.ContainsPedimento = filter.Pedimento;
                finder.ContainsAduana = filter.Aduana;
                finder.ContainsClaveDocumento = filter.ClaveDocumento;
                finder.IdCompany = filter.IdCompany;
                switch (filter.StatusIndex)
                {
                    case 1:
                        finder.Closed = true;
                        break;
                    case 2:
                        finder.Closed = false;
                        break;
                    case 3:
                        finder.ContainsLinkedWithTemporal = true;
                        break;
                    default:
                        break;
                }
                return bll.SelectManualReconciliationByRegimeChangeAndRegularizationSearchResults(finder);
            }

            #endregion
        }

        public class SearchByReturns : SearchInterface
        {
            #region SearchInterface Members

            public override string GetTitle()
            {
                return Resources.SupplyTrack.DischargeManualReturnsTitle;
            }

            public override IList<string> GetStatusList()
            {
                IList<string> result = new List<string>()
                {
                    Resources.SupplyTrack.Available,
                    Resources.SupplyTrack.NotClosed,
                    Resources.SupplyTrack.Reconciled
                };
                return result;
            }

            /// <summary>
            /// Same mapping as the regime-change search, except that index 3 sets Reconciled
            /// instead of the temporary-form link.
            /// </summary>
            public override IList<DischargeManualResult> SearchResults(SearchFilter filter)
            {
                SupplyTrack.BLL.DischargeManualBLL bll = new SupplyTrack.BLL.DischargeManualBLL(LoginInfo.CurrentLoginInfo);
                DischargeManualFinder finder = new DischargeManualFinder();
                finder.ContainsPatente = filter.Patente;
                finder.ContainsPedimento = filter.Pedimento;
                finder.ContainsAduana = filter.Aduana;
                finder.ContainsClaveDocumento = filter.ClaveDocumento;
                finder.IdCompany = filter.IdCompany;
                switch (filter.StatusIndex)
                {
                    case 1:
                        finder.Closed = true;
                        break;
                    case 2:
                        finder.Closed = false;
                        break;
                    case 3:
                        finder.Reconciled = true;
                        break;
                    default:
                        break;
                }
                return bll.SelectManualReconciliationByReturnSearchResults(finder);
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Carries the page's filter values to a strategy; btnSearch_Click stores empty text boxes
        /// here as null.
        /// </summary>
        public class SearchFilter
        {
            #region Attributes

            public int IdCompany { get; set; }

            public string Patente { get; set; }

            public string Pedimento { get; set; }

            public string Aduana { get; set; }

            public string ClaveDocumento { get; set; }

            /// <summary>
            /// Index in ddlStatus, where 0 is the inserted (---) entry, so 1 to 3 match the
            /// strategy's status list in order.
            /// </summary>
            public int StatusIndex { get; set; }

            #endregion
        }

        #region Form Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Grid style paths are set on every request, before the postback check.
                tblResults.FolderLocalization = "~/WEB/Resources/GridStyle/Localization";
                tblResults.FolderStyle = "~/WEB/Resources/GridStyle";
                if(!IsPostBack)
                {
                    lblTitle.Text = Interface.GetTitle();

                    IList<string> statusList = Interface.GetStatusList();
                    // Clearing first keeps the status texts from being added twice if the list
                    // already holds entries.
                    if (ddlStatus.Items.Count > 0)
                        ddlStatus.Items.Clear();
                    ddlStatus.DataSource = statusList;
                    ddlStatus.DataBind();
                    // The (---) placeholder takes index 0 and shifts the status texts to 1 to 3;
                    // setting SelectedIndex to 0 afterwards leaves the placeholder selected.
                    ddlStatus.Items.Insert(0, new ListItem("(---)"));
                    ddlStatus.Items[1].Selected = true;
                    ddlStatus.SelectedIndex = 0;
                }
                else
                {
                    // On every postback the search runs again with the current filters, so the
                    // grid is rebound before any click handler of the request runs.
                    btnSearch_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception here, such as the invalid mode from Interface, hides the title,
                // the clear button and the filter row, leaving only the message.
                HideControls();

                lblIncorrectModePage.Visible = true;
                lblIncorrectModePage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Only SupplyTrackException is caught here; other exceptions propagate, and when this is
        /// called from Page_Load they reach its catch.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchFilter filter = new SearchFilter();
                filter.Patente = String.IsNullOrEmpty(txtPatente.Text) ? null : txtPatente.Text;
                filter.Pedimento = String.IsNullOrEmpty(txtPedimento.Text) ? null : txtPedimento.Text;
                filter.Aduana = String.IsNullOrEmpty(txtAduana.Text) ? null : txtAduana.Text;
                filter.ClaveDocumento = String.IsNullOrEmpty(txtClaveDocumento.Text) ? null : txtClaveDocumento.Text;
                filter.StatusIndex = ddlStatus.SelectedIndex;
                filter.IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;

                IList<DischargeManualResult> finalList = Interface.SearchResults(filter);

                tblResults.DataSource = finalList;
                tblResults.DataBind();
                tblResults.Visible = true;
                lblResults.Text = Resources.SupplyTrack.ResultsFound + ": " + finalList.Count;
                lblResults.Visible = true;
                lblSearchError.Visible = false;
            }
            catch (SupplyTrackException ex)
            {
                lblSearchError.Text = "Error: " + ex.Message.ToString();
                lblSearchError.Visible = true;
            }
        }

        /// <summary>
        /// Resets the filter boxes and the status to the placeholder; the grid's data source is set
        /// to null but not rebound here.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            txtPatente.Text = string.Empty;
            txtPedimento.Text = string.Empty;
            txtAduana.Text = string.Empty;
            txtClaveDocumento.Text = string.Empty;
            ddlStatus.SelectedIndex = 0;
            tblResults.DataSource = null;
        }

        #endregion

        #region Grid Events

        protected void oboutActionIndex_Click(object sender, EventArgs e) { }

        #endregion

        #region Private

        /// <summary>
        /// Hides the title, the clear button and the table row that holds the filter controls.
        /// </summary>
        private void HideControls()
        {
            lblTitle.Visible = false;
            btnClearFields.Visible = false;
            trControlsPage.Visible = false;
        }

        #endregion
    }
}
