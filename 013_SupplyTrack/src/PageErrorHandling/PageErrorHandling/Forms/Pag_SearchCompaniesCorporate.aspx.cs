/*
 * A search page for corporates. Each request first sets the thread cultures from the session and
 * loads a resource manager. On the first request it also checks a role and redirects users who
 * lack it. Search, paging and the row command all pass through the grid: LoadGrid builds a
 * CorporateFinder from the current filter boxes, asks CorporateBLL for matches and binds them. A
 * row's "ViewCorp" command and the New button both go to the add/edit page, the first with the
 * chosen id in the query string.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Collections.Generic;
    using SupplyTrack.BLL;
    using System.Linq;
    using SupplyTrack.Objects;
    using System.Resources;
    using System.Reflection;
    using SupplyTrack.Exceptions;
    using System.Configuration;
    using System.Threading;
    using System.Globalization;

    public class Pag_SearchCompaniesCorporate : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every request in Page_Load from the resource base name held in app settings
        /// and the executing assembly.
        /// </summary>
        protected ResourceManager LocRM;
        protected ScriptManager ScriptManager1;
        protected Label lblTitle;
        protected Button btnNew;
        protected Button btnClear;
        protected Label lblCorporateNumber;
        protected TextBox txtCorporateNumber;
        protected Label lblNumberCompany;
        protected TextBox txtNumberNameCompany;
        protected Label lblCorporateName;
        protected TextBox txtCorporateName;
        protected Label lblCompanyName;
        protected TextBox txtCompanyName;
        protected Label lblActive;
        protected CheckBox chkActive;
        protected Label lblExceptions;
        protected Button btnSearch;
        protected GridView grdCorporateResult;
               
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs on postbacks too, so every handler below formats and parses with the
                // user's culture; only SupplyTrackValidationException is caught, so a missing
                // session culture surfaces as an unhandled error.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                                
                // The role check runs on the first request only; postbacks rely on it having
                // passed then.
                if (!IsPostBack)
                {
                    SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                    // Response.Redirect with a single argument ends the response, so nothing after
                    // it runs for a user without the role.
                    if (!securityBLL.IsInRole("1767"))
                        Response.Redirect("~/formas/noacceso.aspx");
                    // Reads the session keys "culture", "Login" and "IdCompania"; a missing key
                    // makes ToString throw, and a non-numeric company id makes Int32.Parse throw.
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
                }
                
            }
            catch (SupplyTrackValidationException ex)
            {
                // The exception message is passed through getSupplyTrackErrorMessage from the base
                // page, not shown raw.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }        

        protected void LoadGrid() 
        {
            try
            {
                // Unbinding first means a failing query below leaves an empty grid rather than the
                // previous results.
                this.grdCorporateResult.DataSource = null;
                this.grdCorporateResult.DataBind();
                IList<Corporate> CorporateLst = new List<Corporate>();
                CorporateBLL objCorporateBLL = new CorporateBLL();
                CorporateFinder objFinder = new CorporateFinder();
                
                objFinder.CorporateName = txtCorporateName.Text.Trim();
                objFinder.CorporateNumber = txtCorporateNumber.Text.Trim();
                objFinder.CompanyNumber = txtNumberNameCompany.Text.Trim();                
                objFinder.RazonSocial = txtCompanyName.Text.Trim();
                // Active is always sent as 1 or 0, so the search has no "any status" option.
                if (chkActive.Checked)
                {
                    objFinder.Active = 1;
                }
                else 
                {
                    objFinder.Active = 0;
                }
                

                
                CorporateLst = objCorporateBLL.SelectAllCorporate(objFinder);
                
                // With no matches the message is set, but the empty list is still bound so the
                // grid shows no rows.
                if (!(CorporateLst.Count() > 0))
                {
                    lblExceptions.Text = Resources.SupplyTrack.NoResults;                    
                }

                this.grdCorporateResult.DataSource = CorporateLst;
                this.grdCorporateResult.DataBind();


            }
            catch (Exception ex)
            {
                // Any failure, including in the BLL, is shown as its raw message in the label.
                lblExceptions.Text = ex.Message;                
            }
        }

        protected void btnBuscar_OnClick(Object sender, EventArgs e)
        {
            try
            {
                // Clears an earlier message so it does not stay visible after a successful search.
                lblExceptions.Text = string.Empty;
                                
                LoadGrid();
            }
            catch (Exception ex)
            {
                lblExceptions.Text = ex.Message;
            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {

            Response.Redirect("~/WEB/Forms/Pag_AddCompaniesCorporate.aspx");
        }

        protected void OnPageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // The new index must be set before LoadGrid binds. Filters are re-read from the text
            // boxes, so edits made without pressing Search change the pages shown.
            this.grdCorporateResult.PageIndex = e.NewPageIndex;
            this.LoadGrid();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtCompanyName.Text = string.Empty;
            txtCorporateName.Text = string.Empty;
            txtCorporateNumber.Text = string.Empty;
            txtNumberNameCompany.Text = string.Empty;
            // The Active filter goes back to checked, which LoadGrid sends as 1.
            chkActive.Checked = true;
            // On a postback the DataSource is not restored from view state, so this bind leaves
            // the grid empty.
            grdCorporateResult.DataBind();

        }

        protected void grdCorporateResult_ItemCommand(object sender, GridViewCommandEventArgs e)
        {
            try
            {
                int idCorporate;

                // All three tests must pass: argument "17" redirects with IdCorporate=17, while
                // "0" or "abc" does nothing.
                if (e.CommandName == "ViewCorp" && int.TryParse(e.CommandArgument.ToString(), out idCorporate) && idCorporate > 0 )
                {
                    Response.Redirect("../Forms/Pag_AddCompaniesCorporate.aspx?IdCorporate="+idCorporate.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ex.Message;
            }
        }
               
    }
}
