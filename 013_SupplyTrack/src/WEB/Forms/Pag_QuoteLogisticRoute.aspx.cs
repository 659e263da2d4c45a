/*
 * Lists quotes for logistic routes in a paged grid, filtered by route, equipment, supplier, date
 * range and an in-force choice. Users can edit quote dates and detail unit prices, copy a quote,
 * and open quote and time-variance popups. The first load checks a role, fills the equipment list
 * and runs the search. Paging, editing, cancelling, updating and copying set the grid's page or
 * edit index and then call SearchQuotes to rebind from the business layer. Each quote row binds
 * its own nested services grid, and a static page method serves route suggestions using the login
 * kept in session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_QuoteLogisticRoute : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Scripts.Script oScript = new Scripts.Script();
            // Registered once per page; the rows' view-more links call OpenWindow with an 800x600
            // size, so the script must be on the client before they are clicked.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindow"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindow", oScript.OpenPopUpWindowUnknowUrl("OpenWindow", 800, 600), true);
            

            if (!IsPostBack)
            {
                SecurityBLL oSecurityBLL = new SecurityBLL(getLoginInfo());

                // Users without role "1334" go to the no-access page; this Redirect overload ends
                // the response, so nothing below runs for them.
                if (!oSecurityBLL.IsInRole("1334"))
                    Response.Redirect("~/formas/noacceso.aspx?");

                lblTitulo.InnerText = Resources.SupplyTrack.QuoteLogRoutes;
                // Filters are filled before the search because SearchQuotes parses the equipment
                // dropdown's selected value.
                loadFilters();
                SearchQuotes();
                trGrdQuotes.Visible = true;

                
            }
 
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // The route control's inner text box and hidden id are both cleared, so the next
            // search no longer filters by the old route.
            TextBox txtAutoCompleteAdd = (TextBox)ctrlRoute.FindControl("txtAutoCompleteAdd");
            txtAutoCompleteAdd.Text = string.Empty;
            HiddenField hfdId = (HiddenField)ctrlRoute.FindControl("hfdId");
            hfdId.Value = string.Empty;
            // "-1" is passed straight through by SearchQuotes as the equipment id.
            ddlEquipment.SelectedValue = "-1";
            searchSupplier.Clear();
            txtFrom.Text = string.Empty;
            txtTo.Text = string.Empty;
            // new DateTime() is DateTime.MinValue, which blanks the calendars alongside their text
            // boxes.
            calFrom.SelectedDate = new DateTime();
            calTo.SelectedDate = new DateTime();
            rbInForce.SelectedValue = "0";
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            SearchQuotes();
        }

        protected void loadFilters()
        {
            // The catalog lookup uses a new LoginInfo rather than the session login; entries of
            // catalog domain 13 feed the equipment dropdown.
            LoginInfo oLogin = new LoginInfo();
            Catalogo oCatalogo = new Catalogo();
            CatalogoBLL oCatalogoBLL = new CatalogoBLL(oLogin);

            oCatalogo.IdDominio = 13;
            IList<Catalogo> lstEquipments = oCatalogoBLL.SelectCat(oCatalogo);
            ddlEquipment.DataSource = lstEquipments;
            ddlEquipment.DataBind();

        }

        protected void SearchQuotes()
        {
            try
            {
                LoginInfo oLoginInfo = getLoginInfo();
                QuoteLogisticRouteBLL oQuoteLogRouteBLL = new QuoteLogisticRouteBLL(oLoginInfo);
				IList<QuoteLogisticRoute> lstQuotesLogRoutes = new List<QuoteLogisticRoute>();
                QuoteLogisticRouteFinder oQuoteLogRouteFinder = new QuoteLogisticRouteFinder();

                oQuoteLogRouteFinder.Culture = oLoginInfo.Culture;
                oQuoteLogRouteFinder.IdCompany = oLoginInfo.IdCompany;

                // The route filter applies only when the control shows text and its hidden id
                // holds a value, so typed text without a chosen suggestion leaves the route
                // unfiltered.
                if (ctrlRoute.Text != string.Empty)
                {
                    HiddenField hfdId = (HiddenField)ctrlRoute.FindControl("hfdId");
                    if (hfdId.Value != string.Empty)
                        oQuoteLogRouteFinder.IdLogisticRoute = int.Parse(hfdId.Value);
                }

                // Each date bound is set only when its box is non-empty, and the text is parsed
                // with the current culture.
                if (txtFrom.Text != string.Empty)
                    oQuoteLogRouteFinder.StartDate = DateTime.Parse(txtFrom.Text);
                if (txtTo.Text != string.Empty)
                    oQuoteLogRouteFinder.EndDate = DateTime.Parse(txtTo.Text);

                oQuoteLogRouteFinder.IdSupplier = searchSupplier.ObjectId;  
                oQuoteLogRouteFinder.IdEquipment = int.Parse(ddlEquipment.SelectedValue);
                oQuoteLogRouteFinder.InForce = rbInForce.SelectedValue;

                // The bind uses whatever PageIndex and EditIndex the caller set beforehand, which
                // is how paging, editing and copying take effect.
                lstQuotesLogRoutes = oQuoteLogRouteBLL.SelectQuotesLogisticRoute(oQuoteLogRouteFinder);
                    grdQuotes.DataSource = lstQuotesLogRoutes;
                    grdQuotes.DataBind();

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdQuotes_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            try
            {

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    SecurityBLL oSecurityBLL = new SecurityBLL(getLoginInfo());

                    Label lblTotalHeader = (Label)e.Row.Cells[0].FindControl("lblTotalHeader");
                    decimal total = ((QuoteLogisticRoute)e.Row.DataItem).Total;
                    // The total is shown only when positive; a Total of 1500.5 in USD renders
                    // "TOTAL $1500.5 USD".
                    if (total > 0)
                        lblTotalHeader.Text = "TOTAL $" + ((QuoteLogisticRoute)e.Row.DataItem).Total + " " + ((QuoteLogisticRoute)e.Row.DataItem).Currency;
                    
                    LinkButton lbViewMore = (LinkButton)e.Row.Cells[0].FindControl("lbViewMore");
                    if (lbViewMore != null)
                    {
                        int idQuote = ((QuoteLogisticRoute)e.Row.DataItem).IdQuote;
						string url = "Pag_Quote.aspx?IdQuote=" + idQuote.ToString();

                        // The quote page opens through the registered OpenWindow script rather
                        // than a postback.
                        lbViewMore.Attributes.Add("onclick", "OpenWindow('" + url + "')");
                    }

                    DateTime end = ((QuoteLogisticRoute)e.Row.DataItem).EndQuoteDate;
                    DateTime start = ((QuoteLogisticRoute)e.Row.DataItem).StartQuoteDate;
                    Button btnEdit = (Button)e.Row.Cells[0].FindControl("btnEdit");
                    if (btnEdit != null)
                    {
                        // Either condition hides Edit: the quote ended before today, or the user
                        // lacks role "1335". A quote ending today stays editable.
                        if (end < DateTime.Today)
                            btnEdit.Visible = false;
                        if(!oSecurityBLL.IsInRole("1335"))
                            btnEdit.Visible = false;
                    }

                    Button btnCopy = (Button)e.Row.Cells[0].FindControl("btnCopy");
                        // Copy is hidden for users without role "1336".
                        if (!oSecurityBLL.IsInRole("1336"))
                            btnCopy.Visible = false;

                    // Each quote carries its own detail list, which is bound to its nested
                    // grdServices grid, and every detail row then passes through
                    // grdServices_RowDataBound.
                    IList<QuoteLogisticRoute> lstQuotes = ((QuoteLogisticRoute)e.Row.DataItem).lstQuotes;

                    GridView grdEventosService = (GridView)e.Row.Cells[0].FindControl("grdServices");

                    grdEventosService.DataSource = lstQuotes;
                    grdEventosService.DataBind();


                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdQuotes_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid is bound by hand, so changing the page only takes effect after SearchQuotes
            // binds it again.
            grdQuotes.PageIndex = e.NewPageIndex;
            SearchQuotes();
        }

        protected void grdQuotes_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // Setting EditIndex to -1 leaves edit mode, and the rebind restores the read-only
            // templates.
            grdQuotes.EditIndex = -1;
            SearchQuotes();
        }

        protected void grdQuotes_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdQuotes.EditIndex = e.NewEditIndex;
            SearchQuotes();
        }

        protected void grdQuotes_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo oLoginInfo = getLoginInfo();

            // Values are read from the row at EditIndex: the hidden quote id plus the start and
            // end date boxes, parsed with the current culture.
            int idQuote = int.Parse(((HiddenField)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("hdnIdQuote")).Value);
            DateTime startDate = DateTime.Parse(((TextBox)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("txtQuoteStartDate")).Text);
            DateTime endDate = DateTime.Parse(((TextBox)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("txtQuoteEndDate")).Text);

            QuoteLogisticRoute oQuoteLogRoute = new QuoteLogisticRoute();
            QuoteLogisticRouteBLL oQuoteLogRouteBLL = new QuoteLogisticRouteBLL(oLoginInfo);

            oQuoteLogRoute.StartQuoteDate = startDate;
            oQuoteLogRoute.EndQuoteDate = endDate;
            oQuoteLogRoute.IdQuote = idQuote;

            // Dates are updated first, then each detail's unit price, with one business call per
            // nested row.
            oQuoteLogRouteBLL.UpdateQuoteDates(oQuoteLogRoute);

            GridView grdEventosService = (GridView)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("grdServices");

            foreach (GridViewRow rowDetail in grdEventosService.Rows)
            {
                QuoteLogisticRoute oQuoteLogRouteDetail = new QuoteLogisticRoute();
                Label hdnIdQuoteDetail = (Label)rowDetail.FindControl("hdnIdQuoteDetail");
                int idQuoteDetail = int.Parse(hdnIdQuoteDetail.Text);               
                TextBox txtUnitPrice = (TextBox)rowDetail.FindControl("txtUnitPrice");
                oQuoteLogRouteDetail.IdQuoteDetail = idQuoteDetail;
                // The unit price is parsed as a decimal from the row's text box, and the detail id
                // comes from a label's text.
                oQuoteLogRouteDetail.UnitPrice = decimal.Parse(txtUnitPrice.Text);
                oQuoteLogRouteBLL.UpdateQuoteDetailCost(oQuoteLogRouteDetail);
            }

            grdQuotes.EditIndex = -1;
            // Edit mode is cleared before rebinding so the saved values show read-only.
            SearchQuotes();
        
        }

        protected void btnCopy_Click(object sender, EventArgs e)
        {
            Button btnCopy = (Button) sender;
            // The quote to copy is identified by the clicked button's CommandArgument.
            int idQuote = int.Parse(btnCopy.CommandArgument); 
            

            //Copy Quote and its details
            LoginInfo oLoginInfo = getLoginInfo();
            QuoteLogisticRouteBLL oQuoteLogRouteBLL = new QuoteLogisticRouteBLL(oLoginInfo);
            QuoteLogisticRoute oQuoteLogRoute = new QuoteLogisticRoute();
            oQuoteLogRoute.IdQuote = idQuote;
            // The insert copies the quote with its details and returns the new quote's id.
            int idNewQuote = oQuoteLogRouteBLL.InsertCopyQuoteLogisticRoute(oQuoteLogRoute); 
            SearchQuotesCopy(idNewQuote);
        }

        /// <summary>
        /// Re-runs the filter and jumps to the page given by integer division of the result count
        /// by 5; for example, 12 results give page index 2. It binds that page, marks its last row
        /// for editing, and binds again so the edit template renders.
        /// </summary>
        protected void SearchQuotesCopy(int idNewQuote)
        {
            try
            {
                LoginInfo oLoginInfo = getLoginInfo();
                QuoteLogisticRouteBLL oQuoteLogRouteBLL = new QuoteLogisticRouteBLL(oLoginInfo);
                IList<QuoteLogisticRoute> lstQuotesLogRoutes = new List<QuoteLogisticRoute>();
                QuoteLogisticRouteFinder oQuoteLogRouteFinder = new QuoteLogisticRouteFinder();

                oQuoteLogRouteFinder.Culture = oLoginInfo.Culture;

                if (ctrlRoute.Text != string.Empty)
                {
                    HiddenField hfdId = (HiddenField)ctrlRoute.FindControl("hfdId");
                    if (hfdId.Value != string.Empty)
                        oQuoteLogRouteFinder.IdLogisticRoute = int.Parse(hfdId.Value);
                }

                if (txtFrom.Text != string.Empty)
                    oQuoteLogRouteFinder.StartDate = DateTime.Parse(txtFrom.Text);
                if (txtTo.Text != string.Empty)
                    oQuoteLogRouteFinder.EndDate = DateTime.Parse(txtTo.Text);

                oQuoteLogRouteFinder.IdSupplier = searchSupplier.ObjectId;
                oQuoteLogRouteFinder.IdEquipment = int.Parse(ddlEquipment.SelectedValue);
                oQuoteLogRouteFinder.InForce = rbInForce.SelectedValue;

                lstQuotesLogRoutes = oQuoteLogRouteBLL.SelectQuotesLogisticRoute(oQuoteLogRouteFinder);
               

                int pgIndex = lstQuotesLogRoutes.Count / 5;
                grdQuotes.PageIndex = pgIndex;

                SearchQuotes();

                // Rows.Count reflects only the page just bound, so this index is read after the
                // first bind; for example, 2 rows on the page give edit index 1.
                int editIndex = grdQuotes.Rows.Count - 1;
                grdQuotes.EditIndex = editIndex;

                SearchQuotes();

                
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdServices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                bool timeVariance = ((QuoteLogisticRoute)e.Row.DataItem).TimeVariance;

                // A detail with time variance gets a link that opens Pop_VarianceInTime with
                // History=Y in a 500x300 window named TimeVariance; otherwise the plain label is
                // shown.
                if (timeVariance)
                {
                    int idQuoteDetail = ((QuoteLogisticRoute)e.Row.DataItem).IdQuoteDetail;
					string url = "Pop_VarianceInTime.aspx?IdQuoteDetail=" + idQuoteDetail.ToString() + "&History=Y";

                    LinkButton lbVariance = (LinkButton)e.Row.Cells[2].FindControl("lbVariance");
                    lbVariance.Visible = true;
                    
                    lbVariance.Attributes.Add("onclick", "window.open('" + url + "','TimeVariance','width=500,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");

                }
                else
                {
                    Label lblVariance = (Label)e.Row.Cells[2].FindControl("lblVariance");
                    lblVariance.Visible = true;
                }

            
            }        
            
        }

        /// <summary>
        /// EnableSession is required because this static method has no page instance and reads the
        /// login from the session key "objLoginInfo".
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static List<AutoCompleteResult> getRoutes(string value)
        {
            try
            {
                LoginInfo oLoginInfo = (LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];

                RutaLogisticaBLL oRutaLogisticaBLL = new RutaLogisticaBLL(oLoginInfo);
                List<AutoCompleteResult> lstResultado = new List<AutoCompleteResult>();
                IList<RutaLogistica> lstRuta = new List<RutaLogistica>();

                // The same typed value is matched against origin city, destination city and route
                // number at once, within the user's company.
                lstRuta = oRutaLogisticaBLL.GetRoutesByOriginCityORdestinationCity(new RutaLogisticaFinder
                {
                    IdCompania = oLoginInfo.IdCompany,
                    OriginCity = value,
                    DestinationCity = value,
                    Numero = value
                });


                foreach (RutaLogistica itemRuta in lstRuta)
                {

                    AutoCompleteResult oResultado = new AutoCompleteResult();

                    oResultado.ID = itemRuta.IdRutaLogistica;
                    // Suggestions read like "R-10 [Origin (AA) - Destination (BB)]", and the route
                    // id is carried for the control's hidden field.
                    oResultado.Value = itemRuta.Numero + " [" + itemRuta.OriginCity + " (" + itemRuta.ISOOriginCountry + ") - " + itemRuta.DestinationCity + " (" + itemRuta.ISODestinationCountry + ")]";
                    lstResultado.Add(oResultado);

                }

                return lstResultado;

            }
            catch (SupplyTrackValidationException e)
            {
                throw e;
            }

        }
  
    }
}
