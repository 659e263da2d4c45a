/*
 * Code-behind for a quote search page. The first request shows the New button by role, fills the
 * annex and transport lists, and for a session of type "P" pins the supplier filter to the session
 * entity. startConsult shows the filter controls, sets status "O" and premium "A", and runs a
 * first search. Search, paging and clear each build a ServiceQuoteFinder and pass it to fillGrid,
 * which queries ServiceQuoteBLL and binds grdQuote, adding the "P" supplier restriction on every
 * path. A row handler fills the premium column from quote details, and a static web method serves
 * route autocomplete suggestions.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlTypes;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.ServiceModel;
using DrameTec.Calendar2;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_QuoteMenu : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {            
            // Setup runs only on the first request, so postbacks do not rebind the drop-downs or
            // reset what the user picked.
            if (!IsPostBack)
            {
                SecurityControls();
                loadFilters();
                // Session["Tipo"] must be present, since ToString on a missing entry throws; for
                // "P" the session entity id becomes the supplier of the part search control.
                if (Session["Tipo"].ToString() == "P")                
                {                    
                    sspService.IdSupplier = (int)Session["IdEntidad"];                    
                }

                ctrlSupplier.Type = UserControls.SupplyTrackEntityType.ServiceSuppliers;
                
                // Convert.ToInt32 turns a missing parameter into 0, so only an explicit start=1 in
                // the query string starts a search at once; non-numeric text throws.
                if (Convert.ToInt32(Request.Params["start"]) == 1)
                    startConsult();
            }
        }
        private void SecurityControls()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            // The New button is shown only to users holding role code "1315".
            ButtonNuevo.Visible = objSecurityBLL.IsInRole("1315");
        }        
        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_Quote.aspx");
        }        
        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            startConsult();
        }

        /// <summary>
        /// Reveals the hidden filter panel, swaps ButtonConsultar for the search and clear buttons,
        /// and runs an initial search filtered only by status, premium, company and, for "P"
        /// sessions, supplier.
        /// </summary>
        public void startConsult()
        {
            ctrlQuote.Visible = true;
            ctrlReference.Visible = true;
            ctrlRoute.Visible = true;
            ctrlSupplier.Visible = true;
            ctrlReference.Visible = true;
            lblAnnex.Visible = true;
            ddlAnnex.Visible = true;
            sspService.Visible = true;
            lblLogisticRoute.Visible = true;
            lblTransport.Visible = true;
            ddlTransport.Visible = true;
            txtValFrom.Visible = true;
            txtValTo.Visible = true;
            calValFrom.Visible = true;
            calValTo.Visible = true;
            lblValQuote.Visible = true;
            lblFrom.Visible = true;
            lblTo.Visible = true;
            lblFormatoFrom.Visible = true;
            lblFormatoTo.Visible = true;
            lblQuoteStatus.Visible = true;
            lblPremium.Visible = true;
            rblStatus.Visible = true;
            rblPremium.Visible = true;
            // These values must exist among the radio list items, or the SelectedValue assignment
            // throws.
            rblStatus.SelectedValue = "O";
            rblPremium.SelectedValue = "A";
            btnSearch.Visible = true;
            ButtonConsultar.Visible = false;
            btnClearFields.Visible = true;
            ctrlReference.Clear();
            ServiceQuoteFinder serviceQuoteFinder = new ServiceQuoteFinder();

            // result[0] assumes the entity lookup returns at least one row; the supplier control
            // is filled and locked only when that entity has a NumeroEntidad.
            if (Session["Tipo"].ToString() == "P")
            {
                LoginInfo objLoginInfo = new LoginInfo();
                EntidadFinder finder = new EntidadFinder();
                finder.IdEntidad = Convert.ToInt32(Session["IdEntidad"].ToString());
                EntidadBLL entidadBLL = new EntidadBLL(objLoginInfo);
                IList<Entidad> result = entidadBLL.SelectentityById(finder);
                if (result[0].NumeroEntidad != null)
                {

                    ctrlSupplier.ValidateAndFill(Convert.ToInt32(Session["IdEntidad"].ToString()));
                    serviceQuoteFinder.IdSupplier = Convert.ToInt32(Session["IdEntidad"].ToString());
                    ctrlSupplier.Enabled = false;
                }
                else
                {
                    ctrlSupplier.Clear();
                }
            }

            // Runs whatever the branch above decided, so a "P" session always searches by its own
            // entity and the supplier control stays disabled even after Clear.
            if (Session["Tipo"].ToString() == "P")
            {
                serviceQuoteFinder.IdSupplier = Convert.ToInt32(Session["IdEntidad"]);
                ctrlSupplier.Enabled = false;
            }
            serviceQuoteFinder.Premium = rblPremium.SelectedValue;
            // char.Parse needs exactly one character, so "O" becomes 'O'; an empty selection would
            // throw.
            serviceQuoteFinder.StatusQuote = char.Parse(rblStatus.SelectedValue);            
            serviceQuoteFinder.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;            
            fillGrid(serviceQuoteFinder);

            
        }

        /// <summary>
        /// Resets the filters and rebinds with a fresh finder that sets no company, status or
        /// premium here; the radio lists keep their current choice, and fillGrid still adds the
        /// supplier for "P" sessions.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            ServiceQuoteFinder serviceQuoteFinder = new ServiceQuoteFinder();            
            ctrlSupplier.Clear();
            ctrlReference.Clear();
            sspService.Clear();
            // Assumes the lists hold items with the values "" and "-1"; assigning a value not in a
            // list throws.
            ddlAnnex.SelectedValue = string.Empty;
            ddlTransport.SelectedValue = "-1";
            txtValFrom.Text = string.Empty;
            txtValTo.Text = string.Empty;
            calValFrom.SelectedDate = DateTime.MinValue;
            calValTo.SelectedDate = DateTime.MinValue;
            lblReqValFrom.Visible = false;
            lblReqValTo.Visible = false;
            fillGrid(serviceQuoteFinder);
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            lblReqValFrom.Visible = false;
            lblReqValTo.Visible = false;
            // A search runs only when both dates or neither are filled; otherwise the matching
            // required label stays visible.
            bool datesValidated = validDatesRequired();
            if (datesValidated)
            {
                ServiceQuoteFinder serviceQuoteFinder = new ServiceQuoteFinder();
                fillGrid(getFinderValues(serviceQuoteFinder));
            }
        }

        // Get finder values from the form
        protected ServiceQuoteFinder getFinderValues(ServiceQuoteFinder finderServiceQuote)
        {
            finderServiceQuote.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;

            // The search controls report -1 when nothing is selected, in which case the finder
            // field is left unset.
            if (ctrlReference.ObjectId != -1)
            {
                finderServiceQuote.IdQuote = ctrlReference.ObjectId;
            }
            if (ctrlSupplier.ObjectId != -1)
            {
                finderServiceQuote.IdSupplier = ctrlSupplier.ObjectId;
            }
            
            // Copied without a -1 check, so an empty part selection reaches the finder as whatever
            // ObjectId holds.
            finderServiceQuote.IdServicePart = sspService.ObjectId;
            finderServiceQuote.Anexo = ddlAnnex.SelectedValue;
            // int.Parse needs a numeric value; "-1", as set by the clear button, passes through as
            // the transport id.
            finderServiceQuote.IdTipoTransporte = int.Parse (ddlTransport.SelectedValue);

            // The check uses the selected quote's ObjectId, but the finder is given its
            // ReferenceNumber text.
            if (ctrlQuote.ObjectId != -1)            
            {                
                finderServiceQuote.SupplierQuotation = ctrlQuote.ReferenceNumber;              
            }
            finderServiceQuote.Premium = rblPremium.SelectedValue;
            finderServiceQuote.StatusQuote = char.Parse(rblStatus.SelectedValue);
            if(txtValFrom.Text != string.Empty){
                // DateTime.Parse follows the current culture and throws on text it cannot read, so
                // it depends on the masked-edit input matching that culture's format.
                finderServiceQuote.DateStart = DateTime.Parse(txtValFrom.Text);
            }
            if (txtValTo.Text != string.Empty)
            {
                finderServiceQuote.DateEnd = DateTime.Parse(txtValTo.Text);
            }
            if (ctrlRoute.Text != string.Empty)
            {
                // The chosen route id lives in a hidden field inside the autocomplete control;
                // text typed without picking a suggestion leaves it empty and gives -1.
                HiddenField hfdID = (HiddenField)ctrlRoute.FindControl("hfdID");
                finderServiceQuote.IdLogisticRoute = !string.IsNullOrEmpty(hfdID.Value) ? int.Parse(hfdID.Value) : -1;
            }
            return finderServiceQuote;
        }

        /// <summary>
        /// Example: From filled and To empty shows lblReqValTo and returns false; both empty or
        /// both filled returns true.
        /// </summary>
        protected bool validDatesRequired() {
            if (txtValFrom.Text != string.Empty && txtValTo.Text == string.Empty)
            {
                lblReqValTo.Visible = true;
                return false;
            }
            else if (txtValTo.Text != string.Empty && txtValFrom.Text == string.Empty)            
            {
                lblReqValFrom.Visible = true;
                return false;
            }
            else {
                return true; 
            }
        }        



        // Method WebService for autocomplete
        [System.Web.Services.WebMethod(EnableSession = true)]
        public static List<AutoCompleteResult> getRoutes(string value)
        {
            try
            {
                // EnableSession lets this static method read the login stored in session, which
                // must be present or the property access throws.
                LoginInfo objLoginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
                SupplyTrack.BLL.RutaLogisticaBLL objRutaLogisticaBLL = new SupplyTrack.BLL.RutaLogisticaBLL(objLoginInfo);
                List<AutoCompleteResult> listaResultados = new List<AutoCompleteResult>();
                IList<RutaLogistica> lstRoutelogis = new List<RutaLogistica>();
                // The same typed text is sent as origin city, destination city and number, so one
                // input can match a route by any of them.
                lstRoutelogis = objRutaLogisticaBLL.GetRoutesByOriginCityORdestinationCity (new RutaLogisticaFinder { IdCompania = objLoginInfo.IdCompany, OriginCity = value, DestinationCity = value, Numero = value });
                AutoCompleteResult ob;
                foreach (RutaLogistica rutalogis in lstRoutelogis)
                {
                    ob = new AutoCompleteResult();
                    ob.ID = rutalogis.IdRutaLogistica;
                    // Builds a display string such as "R10 [Monterrey (MX) - Laredo (US)]", with
                    // the route id carried separately in ID.
                    ob.Value = rutalogis.Numero + " [" + rutalogis.OriginCity + " (" + rutalogis.ISOOriginCountry + ") - " + rutalogis.DestinationCity + " (" + rutalogis.ISODestinationCountry + ")]";
                    listaResultados.Add(ob);
                }

                return listaResultados;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
       }
        
        protected void fillGrid(ServiceQuoteFinder finder)
        {
            // Every search path ends here, so this is where a "P" session's supplier restriction
            // is enforced, overriding any supplier picked in the form.
            if (Session["Tipo"].ToString() == "P")
            {
                finder.IdSupplier = Convert.ToInt32(Session["IdEntidad"]);
            }
            LoginInfo objLoginInfo = new LoginInfo();
            ServiceQuoteBLL serviceQuoteBLL = new ServiceQuoteBLL(objLoginInfo);
            IList<ServiceQuote> lstServiceQuote = new List<ServiceQuote>();
            lstServiceQuote = serviceQuoteBLL.searchQuote(finder);
            grdQuote.DataSource = lstServiceQuote;
            grdQuote.DataBind();
            grdQuote.Visible = true;
            
        }       

        protected void grdQuote_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            ServiceQuoteFinder finder = new ServiceQuoteFinder();
            // The page index is set before binding, and the finder is rebuilt from the current
            // controls, so filters edited but not searched also apply to the new page.
            grdQuote.PageIndex = e.NewPageIndex;

            fillGrid(getFinderValues(finder));
            
        }

        protected void grdQuote_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow row = grdQuote.SelectedRow;
            // The grid's first data key is the quote id; id 42 redirects to
            // "Pag_Quote.aspx?&IdQuote=42".
            int idQuote = Convert.ToInt32(grdQuote.DataKeys[row.RowIndex].Value);            
            Response.Redirect("Pag_Quote.aspx?&IdQuote=" + idQuote);
            
        }

        /// <summary>
        /// Runs per bound row and issues one detail query per data row; header and footer rows are
        /// skipped.
        /// </summary>
        protected void grdQuote_DataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                LoginInfo objLoginInfo = new LoginInfo();
                ServiceQuoteDetail quoteDetail = new ServiceQuoteDetail();
                quoteDetail.IdQuote = int.Parse(grdQuote.DataKeys[e.Row.RowIndex][0].ToString());
                ServiceQuoteDetailBLL quoteDetailBLL = new ServiceQuoteDetailBLL(objLoginInfo);
                IList<ServiceQuoteDetail> lstQuoteDetail = quoteDetailBLL.QuoteDetailSelect(quoteDetail);
                bool premium = false;
                foreach (ServiceQuoteDetail item in lstQuoteDetail)
                {
                    if (item.Premium)
                    {
                        premium = true;
                        break;
                    }
                    
                }

                // Column 7 is overwritten with Yes when any detail line of the quote is premium,
                // and with No otherwise, including when there are no details.
                if (premium)                
                    e.Row.Cells[7].Text = Resources.SupplyTrack.Yes;
                else
                    e.Row.Cells[7].Text = Resources.SupplyTrack.No;
            }

        }

        protected void loadFilters()
        {

            LoginInfo objLoginInfo = new LoginInfo();

            CatAnnexeBLL serviceAnnexe = new CatAnnexeBLL(objLoginInfo);
            IList<CatAnnexe> listServiceAnnexe = serviceAnnexe.SelectServiceAnnexe();

            // The annex list is bound only when the catalog returns items, leaving any markup
            // items in place otherwise.
            if (listServiceAnnexe.Count > 0)
            {
                ddlAnnex.DataSource = listServiceAnnexe;
                ddlAnnex.DataBind();
            }


            CatTransportModeBLL transportType = new CatTransportModeBLL(objLoginInfo);
            SupplyTrack.Objects.CatalogFinder finderTransport = new SupplyTrack.Objects.CatalogFinder();
            // Session["culture"] must be set; it selects the language of the transport mode names.
            finderTransport.Culture = Session["culture"].ToString();
            ddlTransport.DataSource = transportType.Select(finderTransport);
            ddlTransport.DataBind();

            lblTransport.Text = Resources.SupplyTrack.TransportType + ":";
            lblValQuote.Text = Resources.SupplyTrack.ValidityOfCuote + ":";
            lblQuoteStatus.Text = Resources.SupplyTrack.QuoteStatus + ":";
            lblPremium.Text = Resources.SupplyTrack.Premium + ":";
            lblAnnex.Text = Resources.SupplyTrack.Annex + ":";

        }
        

    }
}
