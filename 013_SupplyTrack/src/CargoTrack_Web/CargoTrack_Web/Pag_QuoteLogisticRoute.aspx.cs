/*
 * Lists logistic-route quotes in a paged grid, filtered by route, equipment, supplier,
 * effective-date range and in-force flag, and lets users with the right roles edit a quote's dates
 * and unit prices or copy a quote. Every redraw goes through SearchQuotes, which reads the current
 * filter controls and rebinds grdQuotes. The paging, edit, cancel, update and copy handlers first
 * change PageIndex or EditIndex and then call it. grdQuotes_RowDataBound decorates each bound row,
 * and getRoutes is a static page method that serves route-number lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using SupplyTrack.DataMapper;
using DrameTec.Window;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_QuoteLogisticRouteOld : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, including postbacks, because each grid row's link calls
            // OpenWindow; the registration check keeps the 800x600 popup script from being emitted
            // twice.
            Script scriptFunctions = new Script();
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindow"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindow", scriptFunctions.OpenPopUpWindowUnknowUrl("OpenWindow", 800, 600), true);
            
            if(!IsPostBack)
            {
                // Only on the first load: a user without role "1334" is redirected, and
                // Response.Redirect ends the request, so the filters and search below are never
                // run for them.
                SecurityBLL security = new SecurityBLL(SupplyTrackPage.getLoginInfo());
                if (!security.IsInRole("1334"))
                    Response.Redirect("~/formas/noacceso.aspx?");

                lblTitulo.InnerText = Resources.SupplyTrack.QuoteLogRoutes;

                // The equipment dropdown must be bound before SearchQuotes, which parses
                // ddlEquipment.SelectedValue as an int.
                loadFilters();
                SearchQuotes();

                trGrdQuotes.Visible = true;
            }
        }
        
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // The route autocomplete exposes its text box and hidden id only through FindControl;
            // both are cleared because SearchQuotes tests the control's text and then parses the
            // id from hfdId.
            TextBox txtAutoCompleteAdd = (TextBox)ctrlRoute.FindControl("txtAutoCompleteAdd");
            txtAutoCompleteAdd.Text = string.Empty;
            HiddenField hfdId = (HiddenField)ctrlRoute.FindControl("hfdId");
            hfdId.Value = string.Empty;

            // Resets equipment to the "-1" item, which SearchQuotes then passes through unchanged
            // as IdEquipment.
            ddlEquipment.SelectedValue = "-1";
            searchSupplier.Clear();
            txtFrom.Text = string.Empty;
            txtTo.Text = string.Empty;

            // DateTime.MinValue serves as the calendars' cleared value; the text boxes, not the
            // calendars, are what SearchQuotes reads.
            calFrom.SelectedDate = DateTime.MinValue;
            calTo.SelectedDate = DateTime.MinValue;

            rbInForce.SelectedValue = "0";
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Reruns the query with the current filters; PageIndex is left as it was.
            SearchQuotes();
        }

        protected void loadFilters()
        {
            // The catalog is queried with a newly constructed LoginInfo, not the session login
            // returned by getLoginInfo.
            LoginInfo loginInfo = new LoginInfo();
            Catalogo catalogoObj; CatalogoBLL catalogoClass;
            catalogoObj = new Catalogo();
            catalogoClass = new CatalogoBLL(loginInfo);
            
            // Aqui llena el DropDownList de Tipo Equipment
            catalogoObj.IdDominio = 13;
            IList<Catalogo> lstEquip = catalogoClass.SelectCat(catalogoObj);
            ddlEquipment.DataSource = lstEquip;
            ddlEquipment.DataBind();
        }

        /// <summary>
        /// Builds a fresh finder from the current control values on every call, so paging and edit
        /// rebinds always apply the filters as they stand on the page.
        /// </summary>
        protected void SearchQuotes()
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                QuoteLogisticRouteBLL quoteLogRouteClass = new QuoteLogisticRouteBLL(loginInfo);
                IList<QuoteLogisticRoute> lstQuotes = new List<QuoteLogisticRoute>();
                QuoteLogisticRouteFinder quoteLR = new QuoteLogisticRouteFinder();

                quoteLR.Culture = loginInfo.Culture;

                // A route id is sent only when the autocomplete shows text, and hfdId must then
                // hold an integer for int.Parse.
                if (ctrlRoute.Text != string.Empty)
                {
                    HiddenField hfdId = (HiddenField)ctrlRoute.FindControl("hfdId");
                    quoteLR.IdLogisticRoute = int.Parse(hfdId.Value);
                }
                // Convert.ToDateTime parses with the current thread culture; an empty box leaves
                // that end of the range unset.
                if(txtFrom.Text != string.Empty)
                    quoteLR.StartDate = Convert.ToDateTime(txtFrom.Text);
                if(txtTo.Text != string.Empty)
                    quoteLR.EndDate = Convert.ToDateTime(txtTo.Text);
                quoteLR.IdSupplier = searchSupplier.ObjectId;
                quoteLR.IdEquipment = int.Parse(ddlEquipment.SelectedValue);
                quoteLR.InForce = rbInForce.SelectedValue;

                lstQuotes = quoteLogRouteClass.SelectQuotesLogisticRoute(quoteLR);

                grdQuotes.DataSource = lstQuotes;
                grdQuotes.DataBind();

                // The header row is shown only when at least one quote comes back.
                if (lstQuotes.Count > 0)
                    trGrdHeader.Visible = true;
                else
                    trGrdHeader.Visible = false;

            }
            catch (SupplyTrackValidationException exc)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Called once per bound row; header, footer and pager rows pass the RowType check
        /// untouched.
        /// </summary>
        protected void grdQuotes_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    SecurityBLL security = new SecurityBLL(SupplyTrackPage.getLoginInfo());

                    LinkButton lbViewMore = (LinkButton)e.Row.Cells[0].FindControl("lbViewMore");
                    if (lbViewMore != null)
                    {
                        int idQuote = ((QuoteLogisticRoute)e.Row.DataItem).IdQuote;                        

                        // The detail page receives the quote id in its query string and opens
                        // through the OpenWindow script registered in Page_Load.
                        string quoteLogisticRouteDetail = "Pag_Quote.aspx?IdQuote=" + idQuote;
                        // Attach window
                        lbViewMore.Attributes.Add("onclick", "OpenWindow('" + quoteLogisticRouteDetail + "')");
                    }

                    DateTime endDate = ((QuoteLogisticRoute)e.Row.DataItem).EndQuoteDate;
                    DateTime startDate = ((QuoteLogisticRoute)e.Row.DataItem).StartQuoteDate;

                    Button btnEdit = (Button)e.Row.Cells[0].FindControl("btnEdit");
                    if (btnEdit != null)
                    {
                        // Either condition on its own hides Edit: a quote whose end date was
                        // yesterday cannot be edited even by a user holding role "1335".
                        if( endDate < DateTime.Today)
                            btnEdit.Visible = false;

                        if (!security.IsInRole("1335"))
                            btnEdit.Visible = false;
                    }

                    Button btnCopy = (Button)e.Row.Cells[0].FindControl("btnCopy");
                    // Copy depends on the role alone; the quote's dates play no part.
                    if (!security.IsInRole("1336"))
                    btnCopy.Visible = false;
                    
                    // Set Dates

                    DrameTec.Calendar2.Calendar calQuoteStartDate = (DrameTec.Calendar2.Calendar)e.Row.Cells[0].FindControl("calQuoteStartDate");
                    DrameTec.Calendar2.Calendar calQuoteEndDate = (DrameTec.Calendar2.Calendar)e.Row.Cells[0].FindControl("calQuoteEndDate");
                    // Both calendars must be present in the row's current template; DateFirstMonth
                    // makes each calendar open on the month of its own date.
                    if (calQuoteStartDate != null && calQuoteEndDate != null)
                    {
                        calQuoteStartDate.SelectedDate = startDate;
                        calQuoteEndDate.SelectedDate = endDate;
                        calQuoteStartDate.DateFirstMonth = startDate;
                        calQuoteEndDate.DateFirstMonth = endDate;
                    }

                   

                    // Each quote carries its service lines in lstQuotes, and these are bound to
                    // the nested grid in the same row.
                    IList<QuoteLogisticRoute> lstServices = ((QuoteLogisticRoute)e.Row.DataItem).lstQuotes;
                    GridView _grdServices = (GridView)e.Row.Cells[0].FindControl("grdServices");
                    _grdServices.DataSource = lstServices;
                    _grdServices.DataBind();

                }
            }
            catch (SupplyTrackValidationException exc)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }

        protected void grdQuotes_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid's data is set manually, so changing the page only takes effect after
            // SearchQuotes rebinds.
            grdQuotes.PageIndex = e.NewPageIndex;
            SearchQuotes();
        }

        protected void grdQuotes_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdQuotes.EditIndex = e.NewEditIndex;
            SearchQuotes();
        }

        protected void grdQuotes_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // An EditIndex of -1 puts every row back in display mode.
            grdQuotes.EditIndex = -1;
            SearchQuotes();
        }

        /// <summary>
        /// Reads the edited values from Rows[EditIndex], the row that grdQuotes_RowEditing put in
        /// edit mode. It saves the quote's dates first, then the unit price of each service line
        /// one call at a time, and finally leaves edit mode and rebinds.
        /// </summary>
        protected void grdQuotes_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            // IdQuote
            int idQuote = int.Parse(((HiddenField)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("hdnIdQuote")).Value);

            // GetDates to update
            DateTime startDate = DateTime.Parse(((TextBox)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("txtQuoteStartDate")).Text);
            // DateTime.Parse uses the current culture, as the filter boxes do.
            DateTime endDate = DateTime.Parse(((TextBox)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("txtQuoteEndDate")).Text);

            // Update Dates 
            QuoteLogisticRoute objQLogRouteId = new QuoteLogisticRoute();
            QuoteLogisticRouteBLL quoteClass = new QuoteLogisticRouteBLL(loginInfo);

            objQLogRouteId.StartQuoteDate = startDate;
            objQLogRouteId.EndQuoteDate = endDate;
            objQLogRouteId.IdQuote = idQuote;
            quoteClass.UpdateQuoteDates(objQLogRouteId);

            GridView grdServicesEdit = (GridView)grdQuotes.Rows[grdQuotes.EditIndex].FindControl("grdServices");

            foreach (GridViewRow row in grdServicesEdit.Rows)
            {
                QuoteLogisticRoute objQLRId = new QuoteLogisticRoute();
                // The detail id is read from a Label's text and must parse as an int.
                Label lblIdPQD = (Label)row.FindControl("hdnIdQuoteDetail");
                int idPQD = int.Parse(lblIdPQD.Text);
                TextBox txtUnitPrice = (TextBox)row.FindControl("txtUnitPrice");

                objQLRId.IdQuoteDetail = idPQD;
                objQLRId.UnitPrice = decimal.Parse(txtUnitPrice.Text);

                quoteClass.UpdateQuoteDetailCost(objQLRId);
            }

            grdQuotes.EditIndex = -1;
            SearchQuotes();

        }

        protected void btnCopy_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The quote id travels in the button's CommandArgument.
            int idQuote = int.Parse(button.CommandArgument);

            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            QuoteLogisticRouteBLL quoteLogisticRouteClass = new QuoteLogisticRouteBLL(loginInfo);
            QuoteLogisticRoute objIdQuote = new QuoteLogisticRoute();

            objIdQuote.IdQuote = idQuote;

            // Returns the id of the newly inserted copy.
            int IdNewQuote = quoteLogisticRouteClass.InsertCopyQuoteLogisticRoute(objIdQuote);

            SearchQuotesCopy(IdNewQuote); 
        }

        /// <summary>
        /// Repeats the filter query only to count the matches, moves the grid to the page that
        /// count points to, binds once so Rows reflects that page, and then puts the page's last
        /// row in edit mode. The second bind is needed to render that edit template.
        /// </summary>
        protected void SearchQuotesCopy(int idNewQuote)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                QuoteLogisticRouteBLL quoteLogRouteClass = new QuoteLogisticRouteBLL(loginInfo);
                IList<QuoteLogisticRoute> lstQuotes = new List<QuoteLogisticRoute>();
                QuoteLogisticRouteFinder quoteLR = new QuoteLogisticRouteFinder();

                quoteLR.Culture = loginInfo.Culture;

                if (ctrlRoute.Text != string.Empty)
                {
                    HiddenField hfdId = (HiddenField)ctrlRoute.FindControl("hfdId");
                    quoteLR.IdLogisticRoute = int.Parse(hfdId.Value);
                }
                if (txtFrom.Text != string.Empty)
                    quoteLR.StartDate = Convert.ToDateTime(txtFrom.Text);
                if (txtTo.Text != string.Empty)
                    quoteLR.EndDate = Convert.ToDateTime(txtTo.Text);
                quoteLR.IdSupplier = searchSupplier.ObjectId;
                quoteLR.IdEquipment = int.Parse(ddlEquipment.SelectedValue);
                quoteLR.InForce = rbInForce.SelectedValue;

                lstQuotes = quoteLogRouteClass.SelectQuotesLogisticRoute(quoteLR);

                // The arithmetic assumes five quotes per page: with 12 matches, 12 / 5 = 2 selects
                // the third page, which holds quotes 11 and 12.
                int newPageIndex = lstQuotes.Count / 5;
                grdQuotes.PageIndex = newPageIndex;

                SearchQuotes();

                // After that bind, the page above has 2 rows, so EditIndex becomes 1, its last
                // row.
                int editIndex = grdQuotes.Rows.Count-1;
                grdQuotes.EditIndex = editIndex;

                SearchQuotes();

            }
            catch (SupplyTrackValidationException exc)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// A static page method called from the client, with no page instance. It prefix-matches
        /// route numbers through a parameterized LIKE, so "12" matches "120" and "12A", and returns
        /// each route's id and number; the using block disposes the connection.
        /// </summary>
        [WebMethod]
        public static List<AutoCompleteResult> getRoutes(string value)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ApplicationSettings.ConnectionString))
                {
                    List<AutoCompleteResult> list = new List<AutoCompleteResult>();
                    SqlCommand cmd = new SqlCommand("Select IdRutaLogistica,Numero,IdOrigen,IdDestinoFinal from ST_RutasLogisticas where Numero like @Param1+'%'", cn);
                    cmd.Parameters.AddWithValue("@Param1", value);
                    SqlDataReader dr = null;
                    cmd.Connection.Open();
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        var resu = new AutoCompleteResult();
                        resu.ID = Convert.ToInt32(dr["IdRutaLogistica"]);
                        resu.Value = dr["Numero"].ToString();
                        list.Add(resu);
                    }
                    cmd.Connection.Close();
                    return list.ToList();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                throw exc;
            }
        }
}
}
